/*
 * Text box that edits a string held by an RDTextBoxCont, found in RDContMgd by the box's RDID.
 * m_Content keeps the last committed text. Return and each loss of focus or capture commit through
 * OnReturnInput, while Escape or Cancel restores m_Content through OnCancelInput. A commit runs
 * only when the text differs from m_Content and ValidateTextContent accepts it. The text is then
 * formatted, stored in m_Content and written to VarValueString. The container is touched only when
 * both UIVarName and RDID are set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Autodesk.RasterDesign.Ribbon
{
    public class RDTextBox : TextBox
    {
        public static readonly DependencyProperty UIVarNameProperty;
        static RDTextBox()
        {
            UIVarNameProperty = DependencyProperty.Register("UIVarName", typeof(string),
             typeof(RDTextBox), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.Inherits));
            RDIDProperty = DependencyProperty.Register("RDID", typeof(string),
             typeof(RDTextBox), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.Inherits));
        }

        /// <summary>
        /// Last committed text. An empty value counts as not yet loaded, so Varify_m_Content
        /// refills it from the container; a committed empty string is therefore read again on each
        /// call.
        /// </summary>
        protected string m_Content = "";

        public RDTextBox()
        {
            // Every way of leaving the box commits the typed text, so an edit is never left
            // pending. A click or drag inside the box releases the mouse or stylus but keeps the
            // keyboard focus, so it does not commit.
            this.KeyDown += new KeyEventHandler(RDTextBox_KeyDown);
            this.LostFocus += new RoutedEventHandler(RDTextBox_LostFocus);
            this.LostMouseCapture += new MouseEventHandler(RDTextBox_LostMouseCapture);
            this.LostStylusCapture += new StylusEventHandler(RDTextBox_LostStylusCapture);
            this.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(RDTextBox_LostKeyboardFocus);
        }

        private void RDTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this.OnReturnInput();
        }

        private void RDTextBox_LostStylusCapture(object sender, StylusEventArgs e)
        {
            if (!this.IsKeyboardFocusWithin) this.OnReturnInput();
        }

        private void RDTextBox_LostMouseCapture(object sender, MouseEventArgs e)
        {
            if (!this.IsKeyboardFocusWithin) this.OnReturnInput();
        }

        private void RDTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            this.OnReturnInput();
        }

        public virtual void RDTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Cancel || e.Key == Key.Escape)
            {
                this.OnCancelInput();
            }
            else if (e.Key == Key.Return)
            {
                this.OnReturnInput();
            }
        }

        public void Varify_m_Content()
        {
            if (string.IsNullOrEmpty(m_Content))
            {
                if (!string.IsNullOrEmpty(UIVarName) && !string.IsNullOrEmpty(RDID))
                {
                    // The cast throws if the item registered under this RDID is not an
                    // RDTextBoxCont.
                    var cont = (RDTextBoxCont)(RDContMgd.GetContByRDID(RDID));
                    m_Content = cont.VarValueString;
                }
            }
        }


        public virtual void OnCancelInput()
        {
            this.Varify_m_Content();
            Text = m_Content;
        }

        public virtual void OnReturnInput()
        {
            this.Varify_m_Content();
            // Equal text means there is nothing to commit. This makes the repeated calls from
            // several lost-focus events harmless, because the second one finds m_Content already
            // equal to Text.
            if (!m_Content.Equals(Text))
            {
                try
                {
                    if (!string.IsNullOrEmpty(UIVarName) && !string.IsNullOrEmpty(RDID))
                    {
                        var cont = (RDTextBoxCont)(RDContMgd.GetContByRDID(RDID));
                        if (cont.ValidateTextContent(Text))
                        {
                            // Setting Text runs OnTextChanged, but VarValueString still holds the
                            // old value at that point. So m_Content is set explicitly here, before
                            // the container is updated.
                            Text = cont.FormatTextContent(Text);
                            m_Content = Text;
                            cont.VarValueString = Text;
                        }
                        else
                        {
                            // Rejected text is replaced with the last committed value.
                            OnCancelInput();
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception, such as a failing cast or container call, also reverts to
                    // m_Content.
                    OnCancelInput();
                }

            }

        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (!string.IsNullOrEmpty(UIVarName) && !string.IsNullOrEmpty(RDID))
            {
                var cont = (RDTextBoxCont)(RDContMgd.GetContByRDID(RDID));
                // Text that matches the container's value, for example after it was assigned from
                // there, becomes the committed value, so a later Return does not send it back.
                if (cont.VarValueString.Equals(Text)) m_Content = Text;
            }
        }

        public string UIVarName
        {
            get { return (string)GetValue(UIVarNameProperty); }
            set { SetValue(UIVarNameProperty, value); }
        }

        public static readonly DependencyProperty RDIDProperty;
        public string RDID
        {
            get { return (string)GetValue(RDIDProperty); }
            set { SetValue(RDIDProperty, value); }
        }
    }
}
