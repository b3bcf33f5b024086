/*
 * Turns off parallel test runs, since every test in the process shares one configuration folder
 * and Answer takes whichever modal form is open. The static constructor redirects that folder
 * before the first form is shown through Ui, and ShowMainForm installs a Windows Forms
 * synchronization context so callbacks the program posts run on this thread during DoEvents.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RenmeVel.Terminal3.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using RenmeVel.Terminal3.Core;
    using WeifenLuo.WinFormsUI.Docking;
    using Xunit;

    /// <summary>
    /// Drives the program's windows as a user would: through the main form's menu, the port
    /// buttons and the controls, pumping the message loop while waiting.
    /// </summary>
    static class Ui
    {
        static Ui()
        {
            // The main form keeps its layout under the application data folder: a test's own.
            String config = Path.Combine(Path.GetTempPath(), "Terminal3.Tests." + Process.GetCurrentProcess().Id);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
        }

        public static MainForm ShowMainForm()
        {
            // Set before the form is built, so anything the program posts through
            // SynchronizationContext.Current lands on this thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }
        public static T OpenWindow<T>(MainForm form, String menuText) where T : DocumentWindow
        {
            WindowMenu(form).DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == menuText).PerformClick();
            Application.DoEvents();
            // The newest document of type T is taken to be the one just opened.
            return DockPanel(form).Documents.OfType<T>().Last();
        }
        public static ToolStripMenuItem WindowMenu(MainForm form)
        {
            return (ToolStripMenuItem)form.MainMenuStrip.Items[0];
        }
        public static DockPanel DockPanel(MainForm form)
        {
            return form.Controls.OfType<DockPanel>().Single();
        }
        public static T Find<T>(Control parent, String name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
        public static ToolStripSplitButton AddPort(PortWindow window)
        {
            ToolStrip toolStrip = Find<ToolStrip>(window, "toolStrip");
            toolStrip.Items["addPortButton"].PerformClick();
            // The new port's button is taken to be the toolbar's last item.
            return (ToolStripSplitButton)toolStrip.Items[toolStrip.Items.Count - 1];
        }
        public static void Choose(ToolStripSplitButton button, String menuName)
        {
            button.DropDownItems[menuName].PerformClick();
            Application.DoEvents();
        }
        /// <summary>
        /// Answers the next message box with the given result.
        /// </summary>
        public static void Answer(DialogResult result)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            // The tick runs on this thread even while a modal box runs its own loop; the first
            // modal form found gets the result and the timer stops, so only one box is answered.
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                if (box != null)
                {
                    timer.Dispose();
                    box.DialogResult = result;
                }
            };
            timer.Start();
        }
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls for up to five seconds, pumping messages between checks; the final check lets
            // a late success pass and otherwise fails the test.
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }
    }
}
