/*
 * Stores one static maximized flag, so every instance's getter and setter share the same value.
 */
using System;

namespace WindowsFormsApplication1.Class
{
    class ClassFullScreen
    {
        public static bool FULLSCREEN = false;

        public bool GetFullScreen()
        {
            return FULLSCREEN;
        }
        public void SetFullScreen(bool FullScreen)
        {
            FULLSCREEN = FullScreen;
        }
    }
}
