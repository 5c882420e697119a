using System;
using System.Windows.Forms;

namespace EvreTec
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Executes the Action asynchronously on the UI thread, does not block execution on the calling thread.
        /// </summary>
        /// <param name="control">The control for which the update is required</param>
        /// <param name="code">Action to be performed on the control's thread</param>
        public static void UIThread(this Control control, Action code)
        {
            // BeginInvoke only queues the action, so code after this call may run before the
            // update; on the UI thread the action runs at once.
            if (control.InvokeRequired)
            {
                control.BeginInvoke(code);
                return;
            }
            code.Invoke();
        }
    }
}
