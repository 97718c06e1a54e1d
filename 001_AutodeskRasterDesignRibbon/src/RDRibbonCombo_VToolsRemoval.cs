/*
 * Ribbon combo that differs from RDRibbonCombo only in the resource name used for its title
 * tooltip.
 */
namespace Autodesk.RasterDesign.Ribbon
{
    public class RDRibbonCombo_VToolsRemoval : RDRibbonCombo
    {
        public RDRibbonCombo_VToolsRemoval()
            : base()
        {
            titleToolTipResName = "STR_VToolsRemovalCont_TitleToolTip";
        }
    }
}
