/*
 * Loads the named application modules through AutoCAD's DynamicLinker when Initialize runs, and
 * unloads them by the same names when Terminate runs.
 */
using System;

using Autodesk.AutoCAD.Runtime;

namespace Autodesk.RasterDesign.ApplicationServices
{
    public class MgdApiArx
    {
        public MgdApiArx()
        {
        }

        /// <summary>
        /// Both loops walk this array in the same order, so adding a name here makes Initialize
        /// load it and Terminate unload it.
        /// </summary>
        private static String[] requiredApps = 
        {
            "BrirodexRibbonUiApi"
        };

        public static void Initialize()
        {
            LoadModule();
        }

        public static void Terminate()
        {
            for(int i=0; i<= requiredApps.Length-1; i++)
            {
               Autodesk.AutoCAD.Runtime.SystemObjects.DynamicLinker.UnloadApp(requiredApps[i], false);
            }
        }

        public static void LoadModule()
        {
            for (int i = 0; i <= requiredApps.Length - 1; i++)
            {
                Autodesk.AutoCAD.Runtime.SystemObjects.DynamicLinker.LoadApp(requiredApps[i], false, false);
            }
        }

    }
}
