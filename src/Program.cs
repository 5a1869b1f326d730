using System;
using System.Windows.Forms;
using ObvaNex.Core.Storage.ControlCenter;
using ObvaNex.Core.Storage.DB.Manager;

namespace ObvaNex
{
    static class Program
    {
        /// <summary>
        /// Opens the main window as the owner of every alert, and counts the launch.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Form_Main form = new Form_Main();
            CachCenter.createInstance().CurrentMainForm = form;
            DBLocalStorageManager.addLaunchTimes();
            Application.Run(form);
        }
    }
}
