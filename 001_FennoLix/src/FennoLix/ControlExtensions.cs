/*
 * UIThread runs an action on the control's own thread, queuing it with BeginInvoke when called
 * from another thread; Slugify re-encodes upper-cased text.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace FennoLix
{
    public static class ControlExtensions
    {
        public static void UIThread(this Control control, Action code)
        {
            if (control.InvokeRequired)
            {
                control.BeginInvoke(code);
            }
            else
            {
                code.Invoke();
            }
        }
        public static string Slugify(this string str)
        {
            Encoding n = Encoding.GetEncoding("Cyrillic");
            byte[] tempBytes;
            tempBytes = n.GetBytes(str.ToUpper());
            // ASCII decoding turns every byte above 127 into '?'.
            return Encoding.ASCII.GetString(tempBytes);
        }
    }
}
