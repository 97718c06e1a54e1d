/*
 * Starts the plug-in the way the host would and gives the test classes shared helpers. StartPlugin
 * writes the resource assembly's path under the product's registry root, then has the dynamic
 * linker create and initialize every extension class in three assemblies. EnsureStarted runs
 * StartPlugin only until it has once completed, and Build calls EnsureStarted before it turns a
 * ribbon definition into a live item. Content reads a tooltip's text, CaptureConsole collects
 * console output around an action, and Recorder appends reactor notifications to a list that
 * callers share to check order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.RasterDesign.ApplicationServices;
using Autodesk.RasterDesign.RibbonRes;
using Autodesk.Windows;
using Microsoft.Win32;
using Xunit;

// The host, the settings store and the event table are one each per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrirodexRibbon.Tests
{
    /// <summary>
    /// Does the host's part: the installer's registry value, then each part's start.
    /// </summary>
    static class Host
    {
        /// <summary>
        /// Path of the assembly that holds RDCommand, written as the LOADER value and so the file
        /// the registry entry points to.
        /// </summary>
        public static readonly string ResourceAssembly = typeof(RDCommand).Assembly.Location;

        /// <summary>
        /// Set only after every part has started, so if an Initialize throws, the next
        /// EnsureStarted tries the whole start again.
        /// </summary>
        private static bool started;

        /// <summary>
        /// Each call writes the registry value and creates and initializes new extension objects,
        /// even if the plug-in was started before; it returns them so a caller can Terminate them.
        /// </summary>
        public static List<IExtensionApplication> StartPlugin()
        {
            string key = HostApplicationServices.Current.RegistryProductRootKey + "\\Applications\\BrirodexRibbonRes";
            using (RegistryKey appKey = Registry.LocalMachine.CreateSubKey(key))
            {
                // Written before any assembly's extensions start.
                appKey.SetValue("LOADER", ResourceAssembly);
            }

            List<IExtensionApplication> parts = new List<IExtensionApplication>();
            // Assemblies are started in this order: ribbon, then resources, then the API part.
            foreach (Assembly part in new[] { typeof(Autodesk.RasterDesign.Ribbon.RDContMgd).Assembly, typeof(RDCommand).Assembly, typeof(MgdApiArx).Assembly })
            {
                parts.AddRange(SystemObjects.DynamicLinker.StartExtensions(part));
            }
            started = true;
            return parts;
        }

        public static void EnsureStarted()
        {
            if (!started)
            {
                StartPlugin();
            }
        }

        /// <summary>
        /// Builds an item as the host builds one from its ribbon definition: initialized, then copied.
        /// </summary>
        public static T Build<T>(T definition) where T : RibbonItem, new()
        {
            EnsureStarted();
            definition.EndInit();
            // The returned item is a new object filled by CopyFrom, not the definition itself.
            T live = new T();
            live.CopyFrom(definition);
            return live;
        }

        public static string Content(object toolTip)
        {
            RibbonToolTip tip = toolTip as RibbonToolTip;
            // Gives null for anything that is not a RibbonToolTip; content that is not a string
            // makes the cast throw.
            return tip == null ? null : (string)tip.Content;
        }

        public static string CaptureConsole(Action action)
        {
            TextWriter old = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                // Restored even when the action throws; the exception then propagates and the
                // captured text is lost.
                Console.SetOut(old);
            }
            return writer.ToString();
        }
    }

    /// <summary>
    /// Records each change it is told of, as "id:name".
    /// </summary>
    class Recorder : BrirodexIValueReactor
    {
        private readonly string id;
        /// <summary>
        /// May be shared by several recorders, so the entries show the order in which all of them
        /// were called.
        /// </summary>
        private readonly List<string> log;

        public Recorder(string id, List<string> log)
        {
            this.id = id;
            this.log = log;
        }

        public void valueChange(string varName)
        {
            log.Add(id + ":" + varName);
        }
    }
}
