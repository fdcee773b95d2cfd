/*
 * Drives the program through its real windows. A readings file acts as the device, and private
 * fields of the logging window are reached by name through reflection. The message loop is pumped
 * by hand, so timers, device ticks and background work advance between assertions. Each test
 * creates one driver, acts through Click, Press, Tilt and Capture, waits with WaitFor or Pump, and
 * disposes the driver to close both windows and delete the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DWL8500PCSYNC.Tests
{
    /// <summary>
    /// Runs the program as a user does: writes the device's readings file, starts the parent form,
    /// picks a language and opens the logging window from the parent's menu. A timer on the test's
    /// thread answers each message box (recording its text) and types a file name into the save
    /// dialog (or cancels it while SaveAs is null), so no test waits on a dialog.
    /// </summary>
    sealed class ProgramDriver : IDisposable
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public readonly string ReadingsFile = Path.GetTempFileName();
        public readonly DWL8500ParentForm Parent;
        public readonly SingleAngleForm Window;
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        public string SaveAs;
        readonly System.Windows.Forms.Timer dialogTimer = new System.Windows.Forms.Timer { Interval = 50 };

        public ProgramDriver(string reading, string language = "English")
        {
            // Without a Windows Forms context, BackgroundWorker events started from this thread
            // would not return to it; with one, they arrive through the pumped message loop.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            File.WriteAllText(ReadingsFile, reading + "\n");
            Parent = new DWL8500ParentForm(new LevelDevice(ReadingsFile));
            Parent.Show();
            dialogTimer.Tick += AnswerDialogs;
            dialogTimer.Start();
            // The window reads the language when it is created, so the language is picked first.
            // Single throws if the name is not a menu item.
            Menu("Language").DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == language).PerformClick();
            Menu("Single Axis").PerformClick();
            Window = Application.OpenForms.OfType<SingleAngleForm>().Single();
            // Lets the parent's 100 ms timer fill the window with the first reading before a test
            // looks at it.
            Pump(300);
        }

        public ToolStripMenuItem Menu(string text) =>
            Parent.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == text);

        public string Display => Get<Label>("SingleAngleXout").Text;

        /// <summary>
        /// A misspelt field name makes GetField return null, so the call throws.
        /// </summary>
        public T Get<T>(string field) => (T)typeof(SingleAngleForm).GetField(field, Private).GetValue(Window);

        public void Set(string field, object value) => typeof(SingleAngleForm).GetField(field, Private).SetValue(Window, value);

        public void Click(string button) => Get<Button>(button).PerformClick();

        /// <summary>A mouse click on a graph-library control (LED or switch).</summary>
        public void Press(string control) =>
            typeof(Control).GetMethod("OnClick", Private).Invoke(Get<Control>(control), new object[] { EventArgs.Empty });

        /// <summary>Tilts the device: the parent reads the new last line on its next tick.</summary>
        public void Tilt(string reading)
        {
            // A 300 ms pump covers several 100 ms ticks, so the display has taken the new last
            // line.
            File.AppendAllText(ReadingsFile, reading + "\n");
            Pump(300);
        }

        public void Capture(string unit, int samples, int duration)
        {
            var units = Get<ComboBox>("cmbBox_time");
            // A text not in the list gives index -1, which leaves no unit chosen.
            units.SelectedIndex = units.Items.IndexOf(unit);
            Get<NumericUpDown>("sampleinput").Value = samples;
            Get<NumericUpDown>("durationinput").Value = duration;
            Click("button_start");
        }

        public List<string[]> Rows => Get<DataGridView>("sampleDataGridView").Rows.Cast<DataGridViewRow>()
            .Where(r => !r.IsNewRow).Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString()).ToArray()).ToList();

        public bool WaitFor(Func<bool> condition, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                // Returns false instead of throwing, so the caller's Assert.True reports the
                // timeout.
                if (DateTime.Now > end)
                    return false;
                Pump(10);
            }
            return true;
        }

        public void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                // DoEvents runs timers and posted callbacks on this thread. The sleep keeps the
                // loop from spinning, and do-while pumps at least once even for zero.
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < end);
        }

        void AnswerDialogs(object sender, EventArgs e)
        {
            // The list is copied because answering a dialog closes it and changes OpenForms. The
            // timer keeps ticking inside a dialog's modal loop, which is what lets it answer.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Dialogs are recognised by internal type and field names of the Windows Forms
                // implementation, so these lookups depend on it.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", Private).GetValue(form));
                    // Only questions containing this text get Answer; every other message box is
                    // acknowledged with OK.
                    form.DialogResult = Messages.Last().Contains("Do you want to proceed?") ? Answer : DialogResult.OK;
                }
                else if (form.GetType().Name == "DialogForm")
                {
                    var dialog = (FileDialog)form.GetType().GetField("owner", Private).GetValue(form);
                    if (SaveAs == null)
                    {
                        ((Button)typeof(FileDialog).GetField("cancelButton", Private).GetValue(dialog)).PerformClick();
                        continue;
                    }
                    var fileName = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog);
                    var fileType = (ComboBox)typeof(FileDialog).GetField("fileTypeComboBox", Private).GetValue(dialog);
                    fileType.SelectedIndex = SaveAs.EndsWith(".xlsx") ? 1 : 0;
                    fileName.Text = SaveAs;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                }
            }
        }

        public void Dispose()
        {
            // The window closes first so its closing handlers, including cancelling a capture, run
            // during the pump. The dialog timer, the parent and the file go after.
            if (!Window.IsDisposed)
                Window.Close();
            Pump(100);
            dialogTimer.Dispose();
            Parent.Close();
            Parent.Dispose();
            File.Delete(ReadingsFile);
        }
    }
}
