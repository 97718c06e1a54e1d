/*
 * WPF button that shows a color value as its background and starts a command when clicked.
 * UIVarValueInt carries the color. Each change to it goes through PropertyValueChanged to
 * SetColor, which turns the value into an AutoCAD color and paints the background. UIVarName and
 * RDID are plain strings that this class stores but does not read itself. Errors while painting or
 * clicking are swallowed, so a failure leaves the previous background in place or does nothing.
 */
using System;
using System.Windows.Controls;
using System.Windows;

namespace Autodesk.RasterDesign.Ribbon
{
    public class RDButtonColor : Button
    {
        public static readonly DependencyProperty UIVarNameProperty;
        public static readonly DependencyProperty RDIDProperty;
        public static readonly DependencyProperty UIVarValueIntProperty;
        static RDButtonColor()
        {
            UIVarNameProperty = DependencyProperty.Register("UIVarName", typeof(string),
             typeof(RDButtonColor), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.Inherits));
            RDIDProperty = DependencyProperty.Register("RDID", typeof(string),
             typeof(RDButtonColor), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.Inherits));
            // The default is 249. The callback runs only when the value changes, so the default
            // itself is not painted until the property is assigned a different value.
            UIVarValueIntProperty = DependencyProperty.Register("UIVarValueInt", typeof(int), typeof(RDButtonColor),
                new FrameworkPropertyMetadata(249, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.Inherits,
                PropertyValueChanged));
        }
       


        private static void PropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                if (args.OldValue != args.NewValue)
                {
                    // b.UIVarValueInt is read back instead of args.NewValue; both hold the new
                    // value by the time the callback runs.
                    RDButtonColor b = obj as RDButtonColor;
                    b.SetColor(b.UIVarValueInt);
                }
            }
            catch (Exception)
            {
            }

        }

        public string UIVarName
        {
            get { return (string)GetValue(UIVarNameProperty); }
            set { SetValue(UIVarNameProperty, value); }
        }

       
        public string RDID
        {
            get { return (string)GetValue(RDIDProperty); }
            set { SetValue(RDIDProperty, value); }
        }

        public int UIVarValueInt
        {
            get { return (int)GetValue(UIVarValueIntProperty); }
            set { SetValue(UIVarValueIntProperty, value); }
        }


        public void SetColor(int trueColor)
        {
            try
            {
                // Index colors are converted to RGB first; see TrueColorTransfer.
                trueColor = TrueColorTransfer(trueColor);

                Autodesk.AutoCAD.Colors.EntityColor ec = new Autodesk.AutoCAD.Colors.EntityColor(trueColor);
                // The dialog is never shown. It only converts the AutoCAD color into one whose
                // ColorValue supplies the A, R, G and B bytes copied below.
                Autodesk.AutoCAD.Windows.ColorDialog dlg = new Autodesk.AutoCAD.Windows.ColorDialog();
                dlg.IncludeByBlockByLayer = false;

                dlg.Color = Autodesk.AutoCAD.Colors.Color.FromEntityColor(ec);
                System.Windows.Media.Color c = new System.Windows.Media.Color();
                c.A = dlg.Color.ColorValue.A;
                c.R = dlg.Color.ColorValue.R;
                c.G = dlg.Color.ColorValue.G;
                c.B =dlg.Color.ColorValue.B;
                System.Windows.Media.SolidColorBrush brush = new System.Windows.Media.SolidColorBrush(c);
                base.Background = brush;
            }
            catch (Exception)
            {
            }
        }

        private int TrueColorTransfer(int trueColor)
        {
            // This is an arithmetic shift followed by a byte cast. For 0xC3000005, which is
            // negative as an int, the shift gives 0xFFFFFFC3 and the cast keeps 0xC3, that is 195.
            byte typeColor = (byte)(trueColor >> 24); 
            if (typeColor == 195)//For color index
            {
                // The low byte is the index, so 0xC3000005 gives 5. LookUpRgb(5) supplies the RGB
                // value, and the top byte is then ORed with 0xC2. Values with any other top byte
                // pass through unchanged.
                byte indexColor = (byte)trueColor;
                trueColor = Autodesk.AutoCAD.Colors.EntityColor.LookUpRgb(indexColor);
                trueColor |= 0xC2 << 24;
            }
            return trueColor;

        }

        protected override void OnClick()
        {
            try
            {
                base.OnClick();
                // The trailing space ends the command as Enter would. If there is no active
                // document, the resulting null reference is caught and the click does nothing.
                Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("IREMCOLOR ", true, false, true);
            }
            catch (Exception)
            {
            }
        }
    }
}
