/*
 * Remembers a resource key in a static field when constructed, and GetText looks that key up in
 * the application's resource strings for the current resource culture.
 */
using System;

namespace WindowsFormsApplication1.Class
{
    class ClassHelp
    {
        public static String PAGE = "";

        public ClassHelp(String Page)
        {
            PAGE = Page;
        }
        public static string GetText()
        {
            return Braretor.Properties.Resources.ResourceManager.GetString(PAGE, Braretor.Properties.Resources.Culture);
        }
    }
}
