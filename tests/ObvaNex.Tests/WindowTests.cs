/*
 * Drives real Windows Forms windows. The entry point and showType block in their own message loop.
 * So each check is scheduled on a timer first and runs inside that loop, and the assertions follow
 * once the blocking call returns. Call invokes non-public handlers through reflection. Drag feeds
 * a left-button press, move and release to a control in one step.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObvaNex.Core.Storage.ControlCenter;
using ObvaNex.Core.Storage.DB.Manager;
using Xunit;
using AlertType = ObvaNex.Core.Storage.ControlCenter.AlertControlCenter.AlertType;

namespace ObvaNex.Tests
{
    public class WindowTests : InTempFolder
    {
        /// <summary>
        /// Runs the action inside the running message loop after the given time.
        /// </summary>
        static void After(int milliseconds, Action action)
        {
            // A Windows Forms timer ticks only while a message loop pumps, so the action runs
            // inside the blocking call that follows it.
            var timer = new Timer { Interval = milliseconds };
            // Stopping before the action makes it run once.
            timer.Tick += (s, e) => { timer.Stop(); action(); };
            timer.Start();
        }

        static void Call(object target, Type type, string method, params object[] args)
        {
            // Finds an instance method that is not public on the given type, so handlers declared
            // on Control can be reached. A wrong name makes GetMethod return null, and the Invoke
            // then throws NullReferenceException.
            type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        static void Drag(Control panel, Point from, Point to)
        {
            Call(panel, typeof(Control), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            Call(panel, typeof(Control), "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            Call(panel, typeof(Control), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
        }

        [Fact]
        public void StartOpensTheMainWindowAsAlertOwnerAndCountsTheLaunch()
        {
            bool shown = false;
            After(300, () =>
            {
                // The main window must be registered as the alert owner by this time. The test
                // expects that closing it lets the entry point return.
                Form main = CachCenter.createInstance().CurrentMainForm;
                shown = main is Form_Main && main.Visible;
                main.Close();
            });
            // The entry point runs with no arguments and blocks until the timer closes the main
            // window.
            typeof(Form_Main).Assembly.EntryPoint.Invoke(null, null);

            Assert.True(shown);
            // One run of the entry point counts exactly one launch.
            Assert.Equal(1, DBLocalStorageManager.getAppLaunchTimes());
        }

        [Fact]
        public void AlertShowsItsTextOverTheMainWindowAndClosesAfterOneAndAHalfSeconds()
        {
            var main = new Form_Main();
            main.Show();
            // The alert takes the window registered here as its owner.
            CachCenter.createInstance().CurrentMainForm = main;
            AlertForm alert = null;
            Form owner = null;
            After(300, () =>
            {
                // Single also fails if more than one visible alert is open.
                alert = Application.OpenForms.OfType<AlertForm>().Single(f => f.Visible);
                owner = alert.Owner;
            });

            var watch = Stopwatch.StartNew();
            // The success alert blocks until it closes by itself after about 1.5 seconds, hence
            // the range of 1400 to 5000 ms.
            AlertControlCenter.createInstance().showType(AlertType.AlertType_succss, "saved");

            Assert.InRange(watch.ElapsedMilliseconds, 1400, 5000);
            Assert.Equal("saved", alert.titleLabel.Text);
            Assert.Same(main, owner);
            main.Close();
        }

        [Fact]
        public void LoadingAlertStaysUntilHideAndASecondHideDoesNothing()
        {
            var main = new Form_Main();
            main.Show();
            CachCenter.createInstance().CurrentMainForm = main;
            var center = AlertControlCenter.createInstance();
            bool open = false;
            // A loading alert has no timeout, so two seconds later it must still be visible. Hide
            // is then called twice and the second call must do nothing.
            After(2000, () =>
            {
                open = Application.OpenForms.OfType<AlertForm>().Any(f => f.Visible);
                center.hide();
                center.hide();
            });

            // This returns only after hide closes the alert.
            center.showType(AlertType.AlertType_loading, "loading");

            Assert.True(open);
            main.Close();
        }

        [Fact]
        public void DialogSizeTitleBarButtonsAndWindowStates()
        {
            var dialog = new Form_Dialog();
            // Before it is shown the dialog keeps its own state; shown, the window manager's counts.
            Call(dialog, typeof(Form_Dialog), "pictureBox_Max_Click", dialog, EventArgs.Empty);
            Assert.Equal(FormWindowState.Maximized, dialog.WindowState);
            Call(dialog, typeof(Form_Dialog), "pictureBox_Max_Click", dialog, EventArgs.Empty);
            Assert.Equal(FormWindowState.Normal, dialog.WindowState);
            Call(dialog, typeof(Form_Dialog), "pictureBox_Min_Click", dialog, EventArgs.Empty);
            Assert.Equal(FormWindowState.Minimized, dialog.WindowState);
            // From Minimized, the maximise button restores to Normal instead of maximising.
            Call(dialog, typeof(Form_Dialog), "pictureBox_Max_Click", dialog, EventArgs.Empty);
            Assert.Equal(FormWindowState.Normal, dialog.WindowState);

            dialog.Show();
            // Size sets the body area, and the form is taller by the head's height.
            dialog.Size(400, 200);
            // Hiding the maximise box leaves minimise and quit visible.
            dialog.ControlBox_Max = false;
            Assert.Equal(new Size(400, 200 + dialog.Head.Height), ((Form)dialog).Size);
            Assert.False(dialog.ControlBox_Max);
            Assert.True(dialog.ControlBox_Min && dialog.ControlBox_Qut);
            // The quit button closes and disposes the dialog.
            Call(dialog, typeof(Form_Dialog), "pictureBox_Qut_Click", dialog, EventArgs.Empty);
            Assert.True(dialog.IsDisposed);
        }

        [Fact]
        public void DraggingHeadOrBodyMovesTheDialogAndTheBodyCornerResizesIt()
        {
            var dialog = new Form_Dialog();
            dialog.Show();
            dialog.Location = new Point(100, 100);
            Size size = ((Form)dialog).Size;

            // Dragging the head by (30, 20) moves the dialog from (100, 100) to (130, 120).
            Drag(dialog.Head, new Point(10, 10), new Point(40, 30));
            Assert.Equal(new Point(130, 120), dialog.Location);
            // A drag on the body away from its corner also moves the dialog: (-5, 5) gives (125,
            // 125) and keeps the size.
            Drag(dialog.Body, new Point(10, 10), new Point(5, 15));
            Assert.Equal(new Point(125, 125), dialog.Location);
            Assert.Equal(size, ((Form)dialog).Size);

            // A press two pixels inside the body's lower-right corner starts a resize instead. A
            // drag of (20, 10) grows the form by that amount and leaves its location alone.
            Point corner = new Point(dialog.Body.Width - 2, dialog.Body.Height - 2);
            Drag(dialog.Body, corner, corner + new Size(20, 10));
            Assert.Equal(size + new Size(20, 10), ((Form)dialog).Size);
            Assert.Equal(new Point(125, 125), dialog.Location);
            dialog.Close();
        }
    }
}
