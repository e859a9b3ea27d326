/*
 * Keeps one shared list of named entries, each with a size and an integer value, in three parallel
 * static ArrayLists, so every instance reads and writes the same data. Add appends a name and a
 * size and marks the value as unset with -1, and SetValue fills it in later by position.
 * GetSumValue totals only the values that are set. The two sorted getters copy the lists into
 * typed arrays and reorder them by size, moving all three arrays together so each row stays
 * intact. SUM is a separate shared number that starts at -1.
 */
using System;
using System.Collections;

using System.Windows.Forms;

namespace WindowsFormsApplication1.Class
{
    class ClassSoil
    {
        /// <summary>
        /// Entries are matched by position across these three lists, so any change must add or
        /// remove at the same index in all of them.
        /// </summary>
        public static ArrayList ar_name = new ArrayList();
        public static ArrayList ar_size = new ArrayList();
        public static ArrayList ar_value = new ArrayList();
        /// <summary>
        /// Clear does not reset this value, so it survives a cleared list.
        /// </summary>
        public static int SUM = -1;

        public void Add(String Name,double Size)
        {
            ar_name.Add(Name);
            ar_size.Add(Size);
            // -1 means no value has been assigned yet. GetSumValue skips it.
            ar_value.Add(-1);
        }
        public string GetName(int index)
        {
            return ar_name[index].ToString();
        }
        public double GetSize(int index)
        {
             return Convert.ToDouble(ar_size[index]);
        }
        public int GetValue(int index)
        {
            return Convert.ToInt32(ar_value[index]);
        }
        public int GetSum()
        {
            return SUM;
        }
        public void SetSum(int Sum)
        {
            SUM = Sum;
        }
        public int GetCount()
        {
            return ar_name.Count;
        }
        public void Clear()
        {
            ar_name.Clear();
            ar_size.Clear();
            ar_value.Clear();
        }
        public void SetValue(int Value,int index)
        {
            // Index must be below GetCount, or ArrayList throws. Storing -1 makes the entry count
            // as unset again.
            ar_value[index] = Value;
        }
        public int GetSumValue()
        {
            int sum = 0;
            for (int i = 0; i < ar_value.Count; ++i)
            {
                // Unset entries are skipped. For example, values 3, -1 and 5 give 8, and an empty
                // list gives 0.
                if (Convert.ToInt32(ar_value[i]) != -1)
                    sum += Convert.ToInt32(ar_value[i]);
            }
            return sum;
        }
        public bool IsChecked(String Name)
        {
             // The match is exact and case-sensitive. Duplicate names still return true.
             if (ar_name.IndexOf(Name) != -1 )
                    return true;
            return false;
        }
        public void GetSortedArrays(out String[] NameArray ,out double[] SizeArray ,out int[] ValueArray)
        {
            // The shared lists are copied, so they keep their insertion order.
            int size = ar_name.Count ;
            String[] name_array = new string[size];
            int[] value_array = new int[size];
            double[] size_array = new double[size];
            for(int i = 0 ; i< size ; ++i )
            {
                name_array[i] = ar_name[i].ToString();
                size_array[i] = Convert.ToDouble( ar_size[i]);
                value_array[i] = Convert.ToInt32(ar_value[i]);

            }
            // This is a bubble sort. With fewer than two entries, limit starts below zero and
            // nothing runs. For sizes 2, 0.5 and 1, the first pass gives 0.5, 1, 2.
            for (int limit = size - 2; limit >= 0; --limit)
            {
                for (int i = 0; i <= limit; ++i)
                {
                    // Strict comparison leaves equal sizes in insertion order.
                    if (size_array[i] > size_array[i + 1])
                    {
                        string temp_s = name_array[i];
                        name_array[i] = name_array[i + 1];
                        name_array[i + 1] = temp_s;

                        int temp_i = value_array[i];
                        value_array[i] = value_array[i + 1];
                        value_array[i + 1] = temp_i;

                        double temp_d = size_array[i];
                        size_array[i] = size_array[i + 1];
                        size_array[i + 1] = temp_d;

                    }

                }
            }
            NameArray = name_array;
            SizeArray = size_array;
            ValueArray = value_array;
        }
        public void GetRevSortedArrays(out String[] NameArray, out double[] SizeArray, out int[] ValueArray)
        {
            int size = ar_name.Count;
            String[] name_array = new string[size];
            int[] value_array = new int[size];
            double[] size_array = new double[size];
            for (int i = 0; i < size; ++i)
            {
                name_array[i] = ar_name[i].ToString();
                size_array[i] = Convert.ToDouble(ar_size[i]);
                value_array[i] = Convert.ToInt32(ar_value[i]);

            }
            for (int limit = size - 2; limit >= 0; --limit)
            {
                for (int i = 0; i <= limit; ++i)
                {
                    // Using < sorts largest size first. Ties still keep insertion order.
                    if (size_array[i] < size_array[i + 1])
                    {
                        string temp_s = name_array[i];
                        name_array[i] = name_array[i + 1];
                        name_array[i + 1] = temp_s;

                        int temp_i = value_array[i];
                        value_array[i] = value_array[i + 1];
                        value_array[i + 1] = temp_i;

                        double temp_d = size_array[i];
                        size_array[i] = size_array[i + 1];
                        size_array[i + 1] = temp_d;

                    }

                }
            }
            NameArray = name_array;
            SizeArray = size_array;
            ValueArray = value_array;
        }
    }
}
