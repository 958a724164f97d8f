using System;
using System.Windows.Forms;
using Advantech.WinCtlLib;

namespace Example {
    /// <summary>
    /// The host's part: shows the registration dialog and starts the trial from its Demo button.
    /// Usage: Example.exe [TITLE PHRASE]
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args) {
            DlgRegister dlg = (args.Length == 2) ? new DlgRegister(args[0], args[1]) : new DlgRegister();
            dlg.DemoFunction = true;
            dlg.ApplyDemoClick += demo =>
                new AdvantechDemoExperienceControl(14, @"HKEY_CURRENT_USER\Software\WinCtlLib\Example", "Demo").EnableDemoVersion();

            DialogResult result = dlg.ShowDialog();
            Console.WriteLine(result);
            if (result == DialogResult.OK)
                Console.WriteLine(dlg.Registration);
        }
    }
}
