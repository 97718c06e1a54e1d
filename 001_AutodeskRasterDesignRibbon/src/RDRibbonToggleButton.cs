/*
 * Concrete toggle button bound to a boolean variable: reads set IsChecked, and a check-state
 * change writes IsChecked back through OnMainPropertyChanged. It also shows an icon from
 * resources, switching between IconName and IconNameD as the dependency variable enables or
 * disables the button.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using Autodesk.Windows;
using System.Drawing;
using Autodesk.RasterDesign.ApplicationServices;

namespace Autodesk.RasterDesign.Ribbon
{
    public class RDRibbonToggleButton : RDRibbonToggleButton_abstract
    {



        /// <summary>
        /// Resource names of the icons shown while enabled and while disabled.
        /// </summary>
        public string IconName { get; set; }
        public string IconNameD { get; set; }
        public override void CopyFrom(Autodesk.Windows.RibbonItem source)
        {

            // The icon names are copied before base.CopyFrom because the base runs OnInit, which
            // loads IconName; the tooltip is then set from the text the base copied.
            RDRibbonToggleButton rdCbSrc = source as RDRibbonToggleButton;
            RDID = rdCbSrc.RDID;
            IconName = rdCbSrc.IconName;
            IconNameD = rdCbSrc.IconNameD;

            base.CopyFrom(source);

            if (!String.IsNullOrEmpty(Text))
            {
                this.ToolTip = new RDToolTip(Text);
            }
        }
        /// <summary>
        /// Converts a resource icon into a WPF BitmapSource at the icon's own size and assigns it
        /// to the item; a missing icon or any conversion error leaves the current image in place.
        /// </summary>
        private static void LoadImage(Autodesk.Windows.RibbonItem item, string iconName)
        {
            try
            {
              
                Icon image = RibbonArx.GetResourceIcon(iconName);
                if (image == null)
                {
                    return;
                }

                BitmapSource bitmapSource = Imaging.CreateBitmapSourceFromHIcon(
                  image.Handle,
                  new System.Windows.Int32Rect(0, 0, image.Width, image.Height),
                  BitmapSizeOptions.FromWidthAndHeight(image.Width, image.Height));

                item.Image = bitmapSource;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The enabled icon is loaded before the first read; if that read finds the button disabled
        /// it swaps in the disabled icon.
        /// </summary>
        protected override void  OnInit()
        {
            LoadImage(this, IconName);
            base.OnInit();
	        
        }

       

        public override void SetUIContFromRDProperty(string varName, Object value)
        {
            if (varName.Equals(VarName))
            {
                Boolean c = (Boolean)value;
                // IsChecked is changed only when it differs, so reading the current state raises
                // no check-state change and no write.
                if (c != base.IsChecked)
                {
                    base.IsChecked = c;
                }
            }
        }
     
       
        protected override void OnCheckStateChanged()
        {
            base.OnCheckStateChanged();
            // During reads IgnoreValueChange is raised, so this write reaches the data manager
            // only for changes made outside a read.
            OnMainPropertyChanged();
        }
        public virtual void OnMainPropertyChanged()
        {
            SetUIPropertyToRD(VarName, IsChecked);
        }
       

        public override void GetVarValueMethod(bool getAll, string inVarName)
        {
            if (!string.IsNullOrEmpty(VarName))
            {
                if (getAll || VarName.Equals(inVarName))
                {

                    Object ob = BrirodexRibbonDataManager.getValue(VarName);
                    if (ob != null)
                    {
                        IgnoreValueChange = true;
                        SetUIContFromRD(VarName, ob);
                        IgnoreValueChange = false;
                    }
                }
            }
           
           
            
            if (!string.IsNullOrEmpty(DependVarName))
            {
                if (getAll || DependVarName.Equals(inVarName))
                {
                    try
                    {
                        Object ob = BrirodexRibbonDataManager.getValue(DependVarName);
                        {
                            if (ob != null)
                            {
                                if (DependCheckedEnable)
                                {
                                    IsEnabled = (Boolean)ob;
                                }
                                else
                                    IsEnabled = !(Boolean)ob;
                                // Differs from the base version only in swapping the icon after
                                // IsEnabled is set; if no icon is found for the chosen name the
                                // current image stays.
                                if (IsEnabled)
                                {
                                    LoadImage(this, IconName);
                                }
                                else
                                {
                                    LoadImage(this, IconNameD);
                                }

                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
        }
    }

}
