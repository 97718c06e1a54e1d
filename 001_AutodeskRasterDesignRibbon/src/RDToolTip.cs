/*
 * Ribbon tooltip that shows only the given text, with no title and with help turned off.
 */
using Autodesk.Windows;

namespace Autodesk.RasterDesign.Ribbon
{
    public class RDToolTip : RibbonToolTip
    {
        public RDToolTip(string sContent)
        {
            base.Title =null;
            base.Content =sContent;
            base.IsHelpEnabled=false;
        }
    }
}
