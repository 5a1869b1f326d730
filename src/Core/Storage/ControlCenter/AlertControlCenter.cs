/*
 * Shows a message in a modal alert dialog over the main form. Every type except loading closes
 * itself after 1.5 seconds through a WinForms timer that calls hide on the single static instance,
 * while loading stays up until hide is called. That instance remembers only the newest dialog.
 */
using System;
using System.Windows.Forms;

namespace ObvaNex.Core.Storage.ControlCenter
{
    class AlertControlCenter
    {
        public enum AlertType
        {
            AlertType_succss,
            AlertType_worning,
            AlertType_fail,
            AlertType_loading
        }

        private AlertForm      currentDialog;
        static AlertControlCenter _SingletonSecond;

        static AlertControlCenter()
        {
            _SingletonSecond = new AlertControlCenter();
        }

        public static AlertControlCenter createInstance()
        {
            return _SingletonSecond;
        }


        public void showType(AlertType alertType,String text)
        {
            var dialog = new AlertForm();
            // hide acts only on this newest dialog, so an earlier one still open is no longer
            // reachable through it.
            currentDialog = dialog;
            dialog.titleLabel.Text = text;

            if (alertType != AlertType.AlertType_loading)
            {
                var timer = new Timer();
                timer.Tick += (a,b)=>
                {
                    // Hides whichever dialog is current when the timer fires, which may be newer
                    // than the one this timer started for.
                    createInstance().hide();
                    timer.Stop();
                    timer.Dispose();
                };
                timer.Interval = (int) TimeSpan.FromSeconds(1.5).TotalMilliseconds;
                timer.Start();
            }

            // Blocks until hidden; the timer is started before this because its Tick events are
            // processed by the dialog's own modal message loop.
            dialog.ShowDialog(CachCenter.createInstance().CurrentMainForm);
            // A hidden modal form is not disposed by itself.
            dialog.Dispose();
        }
        public void hide()
        {
            if (currentDialog != null)
            {
                currentDialog.Hide();
                // Clearing the field makes a repeated hide call do nothing.
                currentDialog = null;
            }
        }

    }
}
