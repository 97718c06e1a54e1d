/*
 * Text-box ribbon items whose string content is kept in sync with a data-manager variable, with
 * integer and floating-point variants. Values read are normalised by FormatTextContent before
 * being shown; typed values are parsed, checked against MinInputValue and MaxInputValue, and
 * written only when in range, after PropertyToRDValueOb turns the text into a number.
 * ValidateTextContent offers the same check as a boolean.
 */
using System;
using Autodesk.Windows;
using Autodesk.RasterDesign.ApplicationServices;

namespace Autodesk.RasterDesign.Ribbon
{
    //文本表格
    public class RDTextBoxCont : RDRibbonItem_ValueString
    {
         //begin=============
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
           
        }
        //end==============

         //begin=============
        public override Object RDValueToPropertyOb(Object ob)
        {
           // Example: the integer variant shows a stored 7 as "7"; the double variant shows 2.5 as
           // "2.5000".
           return FormatTextContent(ob.ToString());
        }
       
        //end==============

        //处理非法的输入
        public virtual Boolean ValidateTextContent(String sValue)
        {
            // The base class accepts any text and leaves it unformatted.
            return true;
        }
        //处理输入
        public virtual String FormatTextContent(String sValue)
        {
            return sValue;
        }
    }

    //整数文本框
    public class RDTextBoxCont_Int : RDTextBoxCont
    {
        /// <summary>
        /// The defaults span the whole int range, so without explicit limits only unparsable text
        /// is rejected.
        /// </summary>
        public int MinInputValueProperty = int.MinValue;
        public int MaxInputValueProperty = int.MaxValue;
        //begin=============
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            // The limits are copied after base.CopyFrom, so the first read inside it runs with the
            // defaults; reads do not consult the limits.
            RDTextBoxCont_Int cdTextBox = source as RDTextBoxCont_Int;
           
            MaxInputValue = cdTextBox.MaxInputValue;
            MinInputValue = cdTextBox.MinInputValue;

        }
        //end==============

        //最大值
        public int MaxInputValue
        {
            get { return MaxInputValueProperty; }
            set
            {
                MaxInputValueProperty = value;
            }
        }
        //最小值
        public int MinInputValue
        {
            get { return MinInputValueProperty; }
            set
            {
                MinInputValueProperty = value;
            }
        }

        //begin=============
        public override Object PropertyToRDValueOb(Object ob)
        {
            // Receives text that SetUIPropertyToRD has already parsed and range-checked, and turns
            // it into the int written to the variable.
            int value = int.Parse((String)ob);
            return value;
        }
        //end==============

        //begin=============
        public override void SetUIPropertyToRD(string varName, Object value)
        {
            // Unparsable text, including numbers beyond the int range, and values outside the
            // limits are dropped silently. Example with limits 1 to 10: "12" is not written, while
            // "5" is passed on as text and stored as 5. IgnoreValueChange is checked in the base
            // call.
            try
            {
                int t = int.Parse((String)value);
                if (t > MaxInputValue || t < MinInputValue)
                {//越界了
				}
                else
                {
                    base.SetUIPropertyToRD(varName, value);
                }
            }
            catch (System.Exception ex)
            {
                
            }
        }
        //end==============
        public override Boolean ValidateTextContent(String sValue)
        {
            try
            {
                // False for text that does not parse or lies outside the limits; true otherwise.
                int t = int.Parse(sValue);
                if (t > MaxInputValue || t < MinInputValue)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        public override String FormatTextContent(String sValue)
        {
            try
            {
                // Round-trips through int to normalise the text, so "007" becomes "7"; unparsable
                // text is returned unchanged.
                int t = int.Parse(sValue);
                return t.ToString();
            }
            catch (System.Exception ex)
            {
                return sValue;
            }
        }

    }

    //浮点数文本框
    public class RDTextBoxCont_Double : RDTextBoxCont
    {
        /// <summary>
        /// The defaults span the whole double range.
        /// </summary>
        public double MinInputValueProperty = double.MinValue;
        public double MaxInputValueProperty = double.MaxValue;
        //begin=============
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            RDTextBoxCont_Double cdTextBox = source as RDTextBoxCont_Double;
          
            MaxInputValue = cdTextBox.MaxInputValue;
            MinInputValue = cdTextBox.MinInputValue;

        }
        //end==============
        //begin=============
        public override Object PropertyToRDValueOb(Object ob)
        {
            double value = double.Parse((String)ob);
            return value;
        }
        //end==============

        //begin=============
        public override void SetUIPropertyToRD(string varName, Object value)
        {
            try
            {
                // Same rule as the integer variant, using double parsing, which follows the
                // current culture's number format.
                double t = double.Parse((String)value);
                if (t > MaxInputValue || t < MinInputValue)
                {//越界了
                }
                else
                {
                    base.SetUIPropertyToRD(varName, value);
                }
            }
            catch (System.Exception ex)
            {

            }
        }
        //end==============
        public override Boolean ValidateTextContent(String sValue)
        {
            try
            {
                double t = double.Parse(sValue);
                if (t > MaxInputValue || t < MinInputValue)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        public override String FormatTextContent(String sValue)
        {
            try
            {
                double t = double.Parse(sValue);
                // Parsed values are shown with four decimals in the current culture: "2.5" becomes
                // "2.5000" and "1.23456" becomes "1.2346".
                return string.Format("{0:0.0000}", t);
            }
            catch (System.Exception ex)
            {
                return sValue;
            }
        }

        //最大值
        public double MaxInputValue
        {
            get { return MaxInputValueProperty; }
            set
            {
                MaxInputValueProperty = value;
            }
        }
        //最小值
        public double MinInputValue
        {
            get { return MinInputValueProperty; }
            set
            {
                MinInputValueProperty = value;
            }
        }
    }
}
