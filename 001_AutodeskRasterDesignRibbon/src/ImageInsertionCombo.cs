/*
 * Ribbon item that lists image insertions and keeps the active insertion in step with its
 * selection. CopyFrom and OnInitialized both register the item for three event names, fill the
 * list from InsertionManage.GetInsertions(false) and select the first entry. After that,
 * valueChange reloads the list when a refresh event arrives, passing true to GetInsertions for the
 * erase variant, and clears the list for any other name. Assigning Images or Current raises a
 * change notification and pushes the new active insertion, or null, to InsertionManage.
 */
using System;
using Autodesk.Windows;
using Autodesk.RasterDesign.ApplicationServices;
using System.Collections;
using Autodesk.RasterDesign.ManageView;

namespace Autodesk.RasterDesign.Ribbon
{
    public class ImageInsertionCombo : Autodesk.Windows.RibbonItem,BrirodexIValueReactor
    {
        /// <summary>
        /// Event names this item listens for; valueChange matches incoming names against them by
        /// string equality.
        /// </summary>
        private static string REFRESH_INSERTIONS = "RefreshImageInsertion";

        private static string EMPTY_INSERTIONS = "EmptyImageInsertion";

        private static string REFRESH_INSERTIONS_FOR_ERASE = "RefreshInsertionForErase";

        public ImageInsertion CurrentProperty = new ImageInsertion();

        public ArrayList ImagesProperty = new ArrayList();

        public ImageInsertionCombo()
            : base()
        {
            string s = RibbonArx.GetResourceString("STR_ImageInsertionCombo_ToolTip");
            // GetResourceString returns null when the resource assembly did not load, so the item
            // then has no tooltip.
            if (!string.IsNullOrEmpty(s)) ToolTip = new RDToolTip(s);
        }

        public override void CopyFrom(RibbonItem source) 
        {
            base.CopyFrom(source);
            BrirodexRibbonEventManager.addListener(this, REFRESH_INSERTIONS);
            BrirodexRibbonEventManager.addListener(this, EMPTY_INSERTIONS);
            BrirodexRibbonEventManager.addListener(this, REFRESH_INSERTIONS_FOR_ERASE);
            // Setting Images clears the active insertion. Selecting the first entry then sets it
            // again, so an empty list, or no drawing, leaves none active.
            Images =InsertionManage.GetInsertions(false) ?? new ArrayList();
            if (Images.Count > 0)
            {
                Current = Images[0] as ImageInsertion;
            }
        }
        protected override void OnInitialized(object sender, EventArgs e)
        {
            base.OnInitialized(sender, e);      
            BrirodexRibbonEventManager.addListener(this, REFRESH_INSERTIONS);
            BrirodexRibbonEventManager.addListener(this, EMPTY_INSERTIONS);
            BrirodexRibbonEventManager.addListener(this, REFRESH_INSERTIONS_FOR_ERASE);
            // Same steps as CopyFrom, so an item that is initialized rather than copied also
            // listens and starts with its first insertion selected.
            Images = InsertionManage.GetInsertions(false) ?? new ArrayList();
            if (Images.Count > 0)
            {
                Current = Images[0] as ImageInsertion;
            }        
        }

        protected virtual void OnCurrentChanged()
        {
           // Passes the selected insertion's Value, or null when nothing is selected. Images[0] as
           // ImageInsertion yields null for an entry of another type, which also ends up here.
           if(Current!=null)
                InsertionManage.SetInsertion(Current.Value);
           else
               InsertionManage.SetInsertion(null);
        }

        public ImageInsertion Current
        {
            get
            {
                return this.CurrentProperty;
            }
            set
            {
                this.CurrentProperty = value;
                NotifyPropertyChanged("Current");
                OnCurrentChanged();

            }
        }

        public ArrayList Images
        {
            get
            {
                return this.ImagesProperty;
            }
            set
            {
                this.ImagesProperty = value;
                NotifyPropertyChanged("Images");
                InsertionManage.SetInsertion(null);


            }
        }


        public void valueChange(string varName)
        {
            // A null result keeps the current list object but empties it in place, which raises no
            // Images notification and does not call SetInsertion(null). A non-null result replaces
            // the list and selects its first entry.
            if (varName.Equals(REFRESH_INSERTIONS))
            {
                ArrayList insertions = InsertionManage.GetInsertions(false);
                if (insertions != null)
                {
                    Images = insertions;
                    if (Images.Count > 0)
                    {
                        Current = Images[0] as ImageInsertion;
                    }
                }
                else
                {
                    Images.Clear(); 
                }
            }
            else if (varName.Equals(REFRESH_INSERTIONS_FOR_ERASE))
            {
                // Same as the refresh branch above, except that GetInsertions is passed true.
                ArrayList insertions = InsertionManage.GetInsertions(true);
                if (insertions != null)
                {
                    Images = insertions;
                    if (Images.Count > 0)
                    {
                        Current = Images[0] as ImageInsertion;
                    }
                }
                else
                {
                    Images.Clear();
                }

            }
            else
            {
                // Reached for EMPTY_INSERTIONS and for any other name this item is registered
                // under.
                Images.Clear();
            }

        }
    }
}
