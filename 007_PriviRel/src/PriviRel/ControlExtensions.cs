/*
 * Two extension helpers: one runs an action on a control's UI thread, the other uppercases a
 * string and re-reads it as ASCII.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PriviRel
{
    public static class ControlExtensions
    {
        public static void UIThread(this Control control, Action code)
        {
            if (control.InvokeRequired) {
                // Queued without waiting, so the caller continues before the action runs.
                control.BeginInvoke(code);
            } else {
                code.Invoke();
            }
        }

        public static string Slugify(this string str)
        {
            System.Text.Encoding cyrillic = System.Text.Encoding.GetEncoding("Cyrillic");
            byte[] cyrillicBytes = cyrillic.GetBytes(str.ToUpper());
            // Bytes above 127 decode as '?', so letters outside ASCII are lost.
            return System.Text.Encoding.ASCII.GetString(cyrillicBytes);
        }

    }
}
