/*
 * Base for ribbon items that hold a bool synced in both directions with a named variable. Setting
 * VarValueBool to a new value raises a notification and, unless IgnoreValueChange is set, sends
 * the value out through SetUIPropertyToRD. SetUIContFromRDProperty applies incoming values only
 * for this item's VarName.
 */
using System;
using Autodesk.RasterDesign.ApplicationServices;

namespace Autodesk.RasterDesign.Ribbon
{
    public abstract class RDRibbonItem_ValueBool : RDRibbonItem
    {
        bool VarValueBoolProperty;

        public RDRibbonItem_ValueBool()
        {
        }

        public bool VarValueBool
        {
            get
            {
                return VarValueBoolProperty;
                
            }
            set
            {
                if(VarValueBoolProperty!=value)
                {
                    VarValueBoolProperty = value;
                 
                    NotifyPropertyChanged("VarValueBool");
                    OnMainPropertyChanged();
                }
            }
        }



        public virtual void OnMainPropertyChanged()
        {
            if (!IgnoreValueChange)
            {
                SetUIPropertyToRD(VarName, VarValueBool);
            }
        }

        public override void SetUIContFromRDProperty(string varName, Object value)
        {
            if (VarName.CompareTo(varName) == 0)
            {
                // An incoming value goes through the same setter, so it is sent back out as well
                // unless IgnoreValueChange is set. A null or non-bool value throws here.
                bool newValue =(bool)value;
                if (newValue != VarValueBool)
                {
                    VarValueBool = newValue;
                }
            }
        }





    }
}
