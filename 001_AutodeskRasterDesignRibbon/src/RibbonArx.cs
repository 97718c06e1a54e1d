/*
 * AutoCAD extension entry point that also supplies resource strings and icons to the ribbon
 * classes. Initialize loads the resource assembly first and then calls MgdApiArx.Initialize. The
 * bool returned by LoadResAssembly is not checked, so after a failed load every lookup returns
 * null. Each lookup calls a static getter, named after the resource, on the type found in that
 * assembly.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Reflection;
using Microsoft.Win32;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Autodesk.Windows;


namespace Autodesk.RasterDesign.Ribbon
{
    /// <summary>
    /// Loaded by the host; at start-up it finds the resource assembly and loads the helper
    /// modules, which it unloads again at shutdown.
    /// </summary>
    class RibbonArx :IExtensionApplication
    {
        /// <summary>
        /// Set by LoadResAssembly. It stays null if loading fails, which makes every lookup return
        /// null.
        /// </summary>
        static Type resType = null;

        public void Initialize()
        {
            LoadResAssembly();
            Autodesk.RasterDesign.ApplicationServices.MgdApiArx.Initialize();
        }

        public void Terminate()
        {
            Autodesk.RasterDesign.ApplicationServices.MgdApiArx.Terminate();

        }

        public static string GetResourceString(string name)
        {
            return (string)GetResourceObject(name);
        }

        public static System.Drawing.Icon GetResourceIcon(string name)
        {
            return (System.Drawing.Icon)GetResourceObject(name);
        }

        static object GetResourceObject(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (resType != null)
            {
                // Calls the static method get_<name> with no target, which is the getter of a
                // static property. For example, "STR_ImageInsertionCombo_ToolTip" becomes
                // get_STR_ImageInsertionCombo_ToolTip. A missing member throws instead of
                // returning null.
                return resType.InvokeMember(
                   "get_" + name,
                   BindingFlags.InvokeMethod,
                   null,
                   null,
                   null);
            }
            return null;
        }

        static bool LoadResAssembly()
        {
            bool retCode = false;
            try
            {
                String pLibName = "";
                String strProdKey = HostApplicationServices.Current.RegistryProductRootKey;

                // The key is read from HKEY_LOCAL_MACHINE under the product's root key. Its LOADER
                // value must be the path of the assembly, and the type is then looked up there by
                // its full name.
                strProdKey += "\\Applications\\BrirodexRibbonRes";
                using (RegistryKey pAppKey = Registry.LocalMachine.OpenSubKey(strProdKey, false))
                if (pAppKey != null)
                {
                    pLibName = (String)pAppKey.GetValue("LOADER", "");
                    if (!string.IsNullOrEmpty(pLibName))
                    {
                        System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom(pLibName);
                        resType = asm.GetType("Autodesk.RasterDesign.Ribbon.RibbonResource");
                        if (resType != null) retCode = true;
                    }
                }
            }
            catch (System.Exception)
            {
                retCode = false;
            }
            return retCode;
        }

    }
}
