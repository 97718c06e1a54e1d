/*
 * Text box variant that filters keys for integer entry. The base constructor attaches
 * RDTextBox_KeyDown, a virtual method, so this override is the handler that runs. It repeats the
 * Escape, Cancel and Return handling. It marks as handled any shifted top-row digit and every key
 * other than digits, keypad digits, Add, Subtract, NumLock, OemPlus and OemMinus.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Autodesk.RasterDesign.Ribbon
{
    public class RDTextBox_Int : RDTextBox
    {
        public static bool isKeyShiftPressed()
        {
            return Keyboard.IsKeyDown(Key.RightShift) || Keyboard.IsKeyDown(Key.LeftShift);
        }
        public override void RDTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;

            if (e.Key == Key.Cancel || e.Key == Key.Escape)
            {
                this.OnCancelInput();
            }
            else if (e.Key == Key.Return)
            {
                this.OnReturnInput();
            }
            else if (e.Key >= Key.D0 && e.Key <= Key.D9)
            {
                // Shift with a top-row digit is blocked; the keypad digits below have no such
                // check.
                if (isKeyShiftPressed())
                {
                    e.Handled = true;
                }
            }
            else if (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9)
            {

            }
            else if (e.Key == Key.Add )
            {

            }
            else if (e.Key == Key.Subtract)
            {

            }
            else if (e.Key == Key.NumLock)
            {

            }
            else if (e.Key == Key.OemPlus)
            {

            }
            else if (e.Key == Key.OemMinus)
            {

            }
            else
            {
                e.Handled = true;
            }

        }

    }
}
