/*
 * Ribbon item holding an integer synchronised with one data-manager variable: reads set
 * VarValueInt, and each real change of VarValueInt calls OnMainPropertyChanged, which by default
 * writes it back.
 */
using System;
using Autodesk.Windows;

namespace Autodesk.RasterDesign.Ribbon
{
    public class RDRibbonItem_ValueInt : RDRibbonItem
    {
        /// <summary>
        /// Starts at 123, so a first read of any other value goes through the setter.
        /// </summary>
        public int VarValueIntProperty = 123;

        public int VarValueInt
        {
            get { return VarValueIntProperty; }
            set
            {
                if (VarValueIntProperty != value)
                {
                    VarValueIntProperty = value;
                    this.NotifyPropertyChanged("VarValueInt");
                    OnMainPropertyChanged();//更新C++
                }
            }
        }

        public virtual void OnMainPropertyChanged()
        {
            SetUIPropertyToRD(VarName, VarValueInt);
        }

        public override void SetUIContFromRDProperty(string varName, object value)
        {
            if (VarName.CompareTo(varName) == 0)
            {
                int c = (int)value;
                if (!c.Equals(VarValueInt))
                {
                    VarValueInt = c;
                }
            }
        }
    }
}
