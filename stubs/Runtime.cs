// Stand-in for the host's runtime: the plug-in entry interface and the module loader. There are
// no module files here, so loading a module only records its name.
using System.Collections.Generic;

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
    }
}
