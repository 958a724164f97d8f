using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The dialogs and message boxes share one X display: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Advantech.WinCtlLib.Tests {
    static class UiHelper
    {
        /// <summary>
        /// Runs <paramref name="act"/> inside a WinForms message loop, closing every message box it
        /// opens. Returns the captions of those message boxes.
        /// </summary>
        public static List<string> CloseMessageBoxes(Action act, Form owner = null) {
            var captions = new List<string>();
            var closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) => {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    if (form != owner) {
                        captions.Add(form.Text);
                        form.Close();
                    }
            };
            closer.Start();
            try {
                act();
            }
            finally {
                closer.Stop();
            }
            return captions;
        }

        /// <summary>
        /// Shows <paramref name="dlg"/> modally, runs <paramref name="act"/> once it is up, and
        /// closes it if <paramref name="act"/> left it open. Returns the dialog's DialogResult as
        /// <paramref name="act"/> left it, and the captions of the message boxes seen.
        /// </summary>
        public static DialogResult ShowDialog(DlgRegister dlg, Action act, out List<string> captions) {
            DialogResult result = DialogResult.None;
            var starter = new Timer { Interval = 100 };
            starter.Tick += (s, e) => {
                starter.Stop();
                act();
                result = dlg.DialogResult;
                if (result == DialogResult.None)
                    dlg.Close();
            };
            starter.Start();
            captions = CloseMessageBoxes(() => dlg.ShowDialog(), dlg);
            return result;
        }

        /// <summary>Types a key into the dialog's four boxes.</summary>
        public static void TypeKey(DlgRegister dlg, string key) {
            for (int i = 0; i < 4; i++)
                dlg.Controls["textBoxCode" + (i + 1)].Text = key.Substring(i * 4, 4);
        }

        public static Button Button(DlgRegister dlg, string name) {
            return (Button)dlg.Controls[name];
        }

        /// <summary>A fresh HKEY_CURRENT_USER subkey, deleted on Dispose.</summary>
        public sealed class TempRegistryKey : IDisposable
        {
            readonly string subKey = @"Software\WinCtlLibTests\" + Guid.NewGuid().ToString("N");

            public string Path { get { return @"HKEY_CURRENT_USER\" + subKey; } }

            public void Dispose() {
                Registry.CurrentUser.DeleteSubKeyTree(subKey, false);
            }
        }
    }
}
