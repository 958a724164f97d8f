using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Advantech.WinCtlLib.Tests {
    public class DlgRegisterTests
    {
        /// <summary>
        /// The key has the required 16 characters, so it cannot fail IsValidKey's length test.
        /// </summary>
        const string WrongKey = "ABCD1234EFGH5678";

        /// <summary>
        /// Drives the registration dialog through UiHelper.ShowDialog. That helper shows the dialog
        /// modally, runs the test's steps once it is up, closes it if they left it open, and
        /// reports the message box captions it saw. The tests check the outcome of a refused key,
        /// keystroke filtering and focus moves in the key boxes, and the Demo button.
        /// </summary>
        [Fact]
        public void KeyOnlyRegistrationRefusesAnInvalidKey() {
            var dlg = new DlgRegister();
            List<string> captions;
            DialogResult result = UiHelper.ShowDialog(dlg, () => {
                UiHelper.TypeKey(dlg, WrongKey);
                UiHelper.Button(dlg, "buttonRegister").PerformClick();
            }, out captions);

            // Without a title the refusal uses the caption "Warning". DialogResult stays None,
            // meaning the dialog stayed open until the helper closed it.
            Assert.Equal(new[] { "Warning" }, captions);
            Assert.Equal(DialogResult.None, result);
            Assert.Equal("", dlg.Registration);
        }

        [Fact]
        public void TitledRegistrationChecksThePhrase() {
            var dlg = new DlgRegister("Studio", "phrase");
            Assert.Equal("Register Studio", dlg.Text);
            List<string> captions;
            DialogResult result = UiHelper.ShowDialog(dlg, () => {
                UiHelper.TypeKey(dlg, WrongKey);
                UiHelper.Button(dlg, "buttonRegister").PerformClick();
            }, out captions);

            // With a title, the refusal's message box takes the title as its caption.
            Assert.Equal(new[] { "Studio" }, captions);
            Assert.Equal(DialogResult.None, result);
            Assert.Equal("", dlg.Registration);
        }

        [Fact]
        public void KeyEntryFiltersCharactersAndMovesFocus() {
            var dlg = new DlgRegister();
            var handled = new List<bool>();
            var focused = new List<string>();
            List<string> captions;
            UiHelper.ShowDialog(dlg, () => {
                var box = (TextBox)dlg.Controls["textBoxCode1"];
                foreach (char c in new[] { 'a', 'Z', '5', '\b', '-', ' ' }) {
                    var e = new KeyPressEventArgs(c);
                    // OnKeyPress is protected, so reflection feeds each character straight to the
                    // box's handlers and lets the test read back Handled.
                    typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(box, new object[] { e });
                    handled.Add(e.Handled);
                }
                for (int i = 1; i <= 4; i++) {
                    dlg.Controls["textBoxCode" + i].Text = "AB12";
                    focused.Add(dlg.ActiveControl.Name);
                }
            }, out captions);

            // Letters of either case, digits and backspace pass; '-' and space are swallowed.
            Assert.Equal(new[] { false, false, false, false, true, true }, handled);
            // Filling a box with four characters moves focus to the next box, and the last box
            // passes it to the Register button.
            Assert.Equal(new[] { "textBoxCode2", "textBoxCode3", "textBoxCode4", "buttonRegister" }, focused);
        }

        [Fact]
        public void DemoButtonRaisesApplyDemoClickAndCancels() {
            var plain = new DlgRegister();
            bool plainEnabled = true;
            List<string> captions;
            UiHelper.ShowDialog(plain, () => plainEnabled = UiHelper.Button(plain, "buttonDemo").Enabled, out captions);
            Assert.False(plainEnabled);

            var dlg = new DlgRegister { DemoFunction = true };
            var raised = new List<bool>();
            dlg.ApplyDemoClick += demo => raised.Add(demo);
            DialogResult result = UiHelper.ShowDialog(dlg, () => UiHelper.Button(dlg, "buttonDemo").PerformClick(), out captions);

            Assert.Equal(new[] { true }, raised);
            // The Demo click raises ApplyDemoClick once with true and cancels the dialog without
            // any message box.
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Empty(captions);
        }
    }
}
