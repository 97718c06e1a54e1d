/*
 * Combo boxes whose tooltip is read from a string resource when the control is initialized;
 * subclasses only set the resource name, and an empty resource string leaves the tooltip
 * unchanged.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using Autodesk.Windows;

namespace Autodesk.RasterDesign.Ribbon
{
    public class RDRibbonCombo : Autodesk.Windows.RibbonCombo
    {
        //特有的属性
        public string titleToolTipResName { get; set; }
        
        

        protected override void OnInitialized(object sender, EventArgs e)
        {
            base.OnInitialized(sender, e);

            String sDesc = null;
          
            //title
            {
                sDesc = RibbonArx.GetResourceString(titleToolTipResName);
                if (!string.IsNullOrEmpty(sDesc))
                {
                    this.ToolTip = new RDToolTip(sDesc);
                }
            }
           
        }
    }

    public class RDRibbonCombo_ImageDetach : RDRibbonCombo
    {
        public RDRibbonCombo_ImageDetach()
        {
            this.titleToolTipResName = "STR_ImageDetachCont_TitleToolTip";
		}
    }

    public class RDRibbonCombo_PromptOptions : RDRibbonCombo
    {
        public RDRibbonCombo_PromptOptions()
        {
            this.titleToolTipResName = "STR_PromptOptionsCont_TitleToolTip";
		}
    }

    
}
