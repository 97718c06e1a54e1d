using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
    /// <summary>
    /// Told by the event manager when a setting it listens for has changed.
    /// </summary>
    public interface BrirodexIValueReactor
    {
        void valueChange(String varName);
    }
}
