// Stand-in for the host's runtime: the plug-in entry interface, the start of a loaded plug-in's
// classes and the module loader. There are no module files here, so loading a module only records
// its name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Autodesk.AutoCAD.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();

        void Terminate();
    }

    public static class SystemObjects
    {
        private static readonly DynamicLinker dynamicLinker = new DynamicLinker();

        public static DynamicLinker DynamicLinker { get { return dynamicLinker; } }
    }

    public class DynamicLinker
    {
        private readonly List<string> loadedModules = new List<string>();

        public IList<string> LoadedModules { get { return loadedModules.AsReadOnly(); } }

        public void LoadApp(string moduleName, bool printIt, bool loadCommands)
        {
            if (!loadedModules.Contains(moduleName))
            {
                loadedModules.Add(moduleName);
            }
        }

        public void UnloadApp(string moduleName, bool printIt)
        {
            loadedModules.Remove(moduleName);
        }

        /// <summary>
        /// What the host does with a plug-in assembly that it loads: creates each class that
        /// implements IExtensionApplication and calls its Initialize. Classes built on WPF views
        /// don't load here and are passed over.
        /// </summary>
        public List<IExtensionApplication> StartExtensions(Assembly assembly)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types;
            }

            List<IExtensionApplication> started = new List<IExtensionApplication>();
            foreach (Type type in types.Where(IsExtension))
            {
                IExtensionApplication extension = (IExtensionApplication)Activator.CreateInstance(type, true);
                extension.Initialize();
                started.Add(extension);
            }
            return started;
        }

        private static bool IsExtension(Type type)
        {
            try
            {
                return type != null && typeof(IExtensionApplication).IsAssignableFrom(type);
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }
    }
}
