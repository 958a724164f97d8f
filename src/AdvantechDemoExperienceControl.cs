using System;
using System.Windows.Forms;

namespace Advantech.WinCtlLib {
    /// <summary>
    /// the class check experience version status
    /// </summary>
    public class AdvantechDemoExperienceControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AdvantechDemoExperienceControl"/> class.
        /// </summary>
        /// <param name="permissionExperienceDay">The permission experience day.</param>
        /// <param name="registryPath">The registry path.</param>
        /// <param name="registryKey">The registry key.</param>
        public AdvantechDemoExperienceControl(int permissionExperienceDay, string registryPath, string registryKey) {
            this.PermissionExperienceDay = permissionExperienceDay;
            this.RegistryPath = registryPath;
            this.RegistryKey = registryKey;
            // The deadline is fixed when the object is built, but it is written only on first run.
            this.RegistryValue = CodeDemoLicense(DateTime.Now.AddDays(this.PermissionExperienceDay));
        }

        #region Private Property

        /// <summary>
        /// Gets or sets the registry route.
        /// </summary>
        /// <value>The registry path.</value>
        private string RegistryPath { get; set; }

        /// <summary>
        /// Gets or sets the registry key.
        /// </summary>
        /// <value>The registry key.</value>
        private string RegistryKey { get; set; }

        /// <summary>
        /// Gets or sets the registry value.
        /// </summary>
        /// <value>The registry value.</value>
        private string RegistryValue { get; set; }

        /// <summary>
        /// Gets or sets the permission experience day.
        /// </summary>
        /// <value>The permission experience day.</value>
        private int PermissionExperienceDay { get; set; }

        #endregion

        /// <summary>
        /// Gets a value indicating whether this instance is first time travel.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is first time travel; otherwise, <c>false</c>.
        /// </value>
        public Boolean IsFirstTimeTravel { get { return (this.GetDemoLicense().Length == 0); } }

        /// <summary>
        /// Enables the demo version.
        /// </summary>
        /// <returns></returns>
        public Boolean EnableDemoVersion() {
            //on first run, write the demo deadline into the registry; otherwise show demo info
            if (this.IsFirstTimeTravel) {
                // On failure, the error box replaces the reminder and the caller gets false.
                if (!Crypto.SetRegistryKey(this.RegistryPath, this.RegistryKey, this.RegistryValue)) {
                    MessageBox.Show("Failed to set configurator information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else {
                this.ShowDemoInformation();
            }
            return true;
        }

        /// <summary>
        /// Codes the demo license.
        /// </summary>
        /// <param name="codeDate">The code date.</param>
        /// <returns></returns>
        private string CodeDemoLicense(DateTime codeDate) {
            // Every year counts as 365 days, while months use their real length. For 2024-03-05:
            // 2024*365 = 738760, plus 31 + 29 = 738820, plus 5 = 738825 days.
            Int64 registryValue = codeDate.Year * 365;

            for (int i = 1; i < codeDate.Month; i++)
                registryValue += DateTime.DaysInMonth(codeDate.Year, i);

            registryValue += codeDate.Day;

            // Ticks per day. Only a scale factor; FreeExperiencedDay divides it back out.
            registryValue *= 864000000000;//10000000*3600*24
            return registryValue.ToString();
        }

        /// <summary>
        /// Gets the demo license.
        /// </summary>
        /// <returns></returns>
        private string GetDemoLicense() {
            string readLicense = "";
            Crypto.GetRegistryKey(this.RegistryPath, this.RegistryKey, out readLicense);
            return readLicense;
        }

        /// <summary>
        /// the demo is still validate or have beend terminate .
        /// </summary>
        /// <value>
        ///     <c>true</c> if [is valid demo travel]; otherwise, <c>false</c>.
        /// </value>
        public Boolean IsValidDemoTravel { get { return (this.FreeExperiencedDay() < 0 || this.FreeExperiencedDay() > this.PermissionExperienceDay) ? false : true; } }

        /// <summary>
        /// Frees the experienced day.
        /// </summary>
        /// <returns></returns>
        public int FreeExperiencedDay() {
            if (this.IsFirstTimeTravel)
                return this.PermissionExperienceDay;

            string readLicense = this.GetDemoLicense();

            // Convert.ToInt64 throws if the stored value was edited to non-numeric text or exceeds
            // Int64, so such a value ends the call with an exception.
            var licenseDate = Convert.ToInt64(readLicense);
            var cureentDate = Convert.ToInt64(this.CodeDemoLicense(DateTime.Now));

            // Integer division truncates toward zero, so a deadline later today gives 0 and one
            // already passed gives a negative count.
            return (int)((licenseDate - cureentDate) / 864000000000);
        }

        /// <summary>
        /// show the experience day, or check out registry has been arbitrary change by external.
        /// </summary>
        public void ShowDemoInformation() {
            string message;
            if (!this.IsValidDemoTravel) {
                // Stores the encoding of 1 Jan year 1, which is 366 days times the factor. Later
                // runs then get a large negative count and stay expired.
                message = "The Demo terminate.\nPlease contact with ADVANTECH.\nWould you want to get more information?";
                //mark the demo as expired in the registry
                Crypto.SetRegistryKey(this.RegistryPath, this.RegistryKey, this.CodeDemoLicense(new DateTime(1, 1, 1)).ToString());
            }
            else {
                // Each call reads the registry again.
                message = (this.FreeExperiencedDay() < 1) ?
                    "The Demo deadline : Today.\nPlease contact with ADVANTECH.\nWould you want to get more information?" :
                    "The Demo deadline : After "+ this.FreeExperiencedDay().ToString() + " days.\nPlease contact with ADVANTECH.\nWould you want to get more information?";

            }

            if (MessageBox.Show(message, "Demo Information", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                System.Diagnostics.Process.Start("http://www.advantech.example/eAutomation/");
        }
    }
}
