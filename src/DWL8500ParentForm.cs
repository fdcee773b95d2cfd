/*
 * Hosts the main window, whose menu opens one single-axis logging window and sets the shared
 * language. A 100 ms timer reads the device and copies each reading into that window through its
 * Child* setters. Choose the language before opening the window, because windows read it when they
 * are created. The timer does nothing while no window is open.
 */
using System;
using System.Windows.Forms;

namespace DWL8500PCSYNC
{
    /// <summary>
    /// This is the main window. It opens the single-axis logging window and pushes each reading of
    /// the device into it through the Child* setters. The language chosen here is read by windows
    /// opened after it.
    /// </summary>
    public class DWL8500ParentForm : Form
    {
        public const int english = 0;
        public const int chinese = 1;
        public const int japanese = 2;
        public const int german = 3;
        /// <summary>
        /// Static, so any form can read it without a reference to this window; it holds one of the
        /// four constants above and starts as english.
        /// </summary>
        public static int languages = english;

        readonly LevelDevice device;
        readonly Timer deviceTimer = new Timer { Interval = 100 };
        readonly ToolStripMenuItem languageMenu = new ToolStripMenuItem("Language");
        SingleAngleForm singleAngleForm;

        public DWL8500ParentForm(LevelDevice device)
        {
            this.device = device;
            Text = "Digital Level";
            ClientSize = new System.Drawing.Size(480, 240);
            var menu = new MenuStrip();
            menu.Items.Add(new ToolStripMenuItem("Single Axis", null, (s, e) => OpenSingleAngleForm()));
            // Each tuple pairs the menu text with its constant. The foreach variable is new on
            // every pass, so each click handler keeps its own language rather than the last one.
            foreach (var language in new[] { ("English", english), ("Chinese", chinese), ("Japanese", japanese), ("German", german) })
            {
                var item = new ToolStripMenuItem(language.Item1, null, (s, e) => SelectLanguage((ToolStripMenuItem)s, language.Item2));
                item.Checked = languages == language.Item2;
                languageMenu.DropDownItems.Add(item);
            }
            menu.Items.Add(languageMenu);
            MainMenuStrip = menu;
            Controls.Add(menu);
            deviceTimer.Tick += deviceTimer_Tick;
            deviceTimer.Start();
        }

        private void SelectLanguage(ToolStripMenuItem item, int language)
        {
            // Only the clicked item stays checked, so exactly one language is ever marked.
            languages = language;
            foreach (ToolStripMenuItem other in languageMenu.DropDownItems)
                other.Checked = other == item;
        }

        private void OpenSingleAngleForm()
        {
            // A form shown with Show is disposed when it closes, so the FormClosed handler drops
            // the reference and the next menu click builds a new window. While one is open, it is
            // only brought to the front.
            if (singleAngleForm == null)
            {
                singleAngleForm = new SingleAngleForm();
                singleAngleForm.FormClosed += (s, e) => singleAngleForm = null;
            }
            singleAngleForm.Show();
            singleAngleForm.Activate();
        }

        private void deviceTimer_Tick(object sender, EventArgs e)
        {
            // With no window open, no reading is taken at all. A null reading leaves the window's
            // previous values in place.
            if (singleAngleForm == null)
                return;
            LevelReading reading = device.Read();
            if (reading == null)
                return;
            singleAngleForm.ChildSingleAngleChannelX = reading.ChannelX;
            singleAngleForm.ChildSingleAngleTempC = reading.TempC;
            singleAngleForm.ChildMeter_Stand = reading.Stand;
            singleAngleForm.ChildBt_Mode = reading.BtMode;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                deviceTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
