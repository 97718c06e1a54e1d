/*
 * Checklist ribbon buttons whose title, tooltip and item texts are filled from string resources
 * when the control is initialized. Item resource names are formed by appending each item's
 * position to a prefix, and the subclasses only choose the prefixes. A name whose resource string
 * is empty leaves the existing text or tooltip in place.
 */
namespace Autodesk.RasterDesign.Ribbon
{
    #region Using directives
    using Autodesk.RasterDesign.ApplicationServices;
    using Autodesk.Windows;
    using System;
    using System.Windows;

    #endregion

    /// <summary>
    /// Resolution happens in OnInitialized after the base initialisation, so the prefixes must
    /// already be set, as the subclass constructors do.
    /// </summary>
    public class RDChecklistButton : RibbonChecklistButton
    {

        //特有的属性

        public string titleTextResName { get; set; }
        public string titleToolTipResName { get; set; }


        /// <summary>
        /// Prefixes for per-item text and per-item tooltip resources; the item's position is
        /// appended to each.
        /// </summary>
        public string itemResName { get; set; }
        public string itemTooltipResName { get; set; }
       

        protected override void OnInitialized(object sender, EventArgs e)
        {
            base.OnInitialized(sender, e);

            String sDesc = null;
            //处理标题的名词
            //title
            {
                sDesc = RibbonArx.GetResourceString(titleTextResName);
                if (!string.IsNullOrEmpty(sDesc))
                {
                    this.Text = sDesc;
                }
            }
            //title
            {
                sDesc = RibbonArx.GetResourceString(titleToolTipResName);
                if (!string.IsNullOrEmpty(sDesc))
                {
                    this.ToolTip = new RDToolTip(sDesc);
                }
            }
            //处理列表的具体字符
            if (!String.IsNullOrEmpty(itemResName))
            {
                String sResItem = null;
                // Example: with the prefix STR_SnapOverrideCont_Item the first item reads
                // STR_SnapOverrideCont_Item0 and the third reads STR_SnapOverrideCont_Item2, so
                // resource numbering must follow item order.
                for(int n = 0; n<Items.Count;n++)
                {
                    RibbonItem item = Items[n];
                    sResItem = itemResName + n.ToString();

                    //item的名词
                    sDesc = RibbonArx.GetResourceString(sResItem);
                    if (!string.IsNullOrEmpty(sDesc))
                    {
                        item.Text = sDesc;
                        // The tooltip first repeats the item text; a non-empty resource under the
                        // tooltip prefix replaces it, so subclasses without that prefix keep
                        // tooltips equal to the item text.
                        item.ToolTip = new RDToolTip(sDesc);
                    }

                    if (!string.IsNullOrEmpty(itemTooltipResName))
                    {
                        sResItem = itemTooltipResName + n.ToString();

                        //item的提示
                        sDesc = RibbonArx.GetResourceString(sResItem);
                        if (!string.IsNullOrEmpty(sDesc))
                        {
                            item.ToolTip = new RDToolTip(sDesc);
                        }
                    }
                    
                }
            }
        }
    }
    /// <summary>
    /// 不同功能的工具组
    /// </summary>
    public class RDChecklistButton_SnapOverride : RDChecklistButton
    {
        public RDChecklistButton_SnapOverride()
        {
            this.itemResName = "STR_SnapOverrideCont_Item";
            this.titleTextResName = "STR_SnapOverrideCont_Title";
            this.titleToolTipResName = "STR_SnapOverrideCont_TitleToolTip";
		}
    }
    public class RDChecklistButton_Intersection : RDChecklistButton
    {
        public RDChecklistButton_Intersection()
        {
            this.itemResName = "STR_IntersectionCont_Item";
            this.itemTooltipResName = "STR_IntersectionCont_ItemToolTip";
            this.titleTextResName = "STR_IntersectionCont_Title";
            this.titleToolTipResName = "STR_IntersectionCont_TitleToolTip";

        }
    }
    public class RDChecklistButton_MergeOptions : RDChecklistButton
    {
        public RDChecklistButton_MergeOptions()
        {
            this.itemResName = "STR_MergeOptionsCont_Item";
            this.titleTextResName = "STR_MergeOptionsCont_Title";
            this.titleToolTipResName = "STR_MergeOptionsCont_TitleToolTip";
		}
    }
}
