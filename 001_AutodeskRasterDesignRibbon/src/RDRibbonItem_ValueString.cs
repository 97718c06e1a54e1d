/*
 * Ribbon item holding a string synchronised with one data-manager variable; reads pass through
 * RDValueToPropertyOb, and real changes of VarValueString are written back through
 * OnMainPropertyChanged.
 */
using System;
using Autodesk.Windows;

namespace Autodesk.RasterDesign.Ribbon
{
    public class RDRibbonItem_ValueString : RDRibbonItem
    {
        public string VarValueStringProperty;

        public virtual string VarValueString
        {
            get { return VarValueStringProperty; }
            set
            {
                if (VarValueStringProperty != value)
                {
                    VarValueStringProperty = value;
                    this.NotifyPropertyChanged("VarValueString");
                    OnMainPropertyChanged();//更新C++
                }
            }
        }

        public virtual void OnMainPropertyChanged()
        {
            SetUIPropertyToRD(VarName, VarValueString);
        }

        public override void SetUIContFromRDProperty(string varName, object value)
        {
            if (VarName.CompareTo(varName) == 0)
            {
                String c = (String)value;
                if (!c.Equals(VarValueString))
                {
                    VarValueString = c;
                }
            }
        }
        //begin=============
        public override object RDValueToPropertyOb(object ob)
        {
            // ToString lets numbers or other types read from the data manager pass the string cast
            // in SetUIContFromRDProperty; for example a stored 42 becomes "42".
            return ob.ToString();
        }
        //end==============
    }
}
