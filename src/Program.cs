using System;
using System.Windows.Forms;

namespace DWL8500PCSYNC
{
    static class Program
    {
        /// <summary>
        /// The first argument is the device's readings file (see README.md).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DWL8500ParentForm(new LevelDevice(args.Length > 0 ? args[0] : "readings.txt")));
        }
    }
}
