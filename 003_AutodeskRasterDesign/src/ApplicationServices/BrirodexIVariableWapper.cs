using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
    /// <summary>
    /// A group of named settings that the data dictionary routes reads and writes to.
    /// </summary>
    public interface BrirodexIVariableWapper
    {
        String[] valueNames();

        Object getValue(String valueName);

        void setValue(String valueName, Object value);
    }
}
