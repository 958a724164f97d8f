/*
 * Exercises the demo trial control against throwaway registry keys. Each test builds the control
 * on a fresh HKEY_CURRENT_USER subkey and calls EnableDemoVersion inside
 * UiHelper.CloseMessageBoxes, which closes any message box and records its caption. It then checks
 * the control's properties and the string left under the "Demo" value. The captions show which
 * path ran: none on a first run, "Error" when the write fails, and "Demo Information" on later
 * runs.
 */
using System;
using Xunit;

namespace Advantech.WinCtlLib.Tests {
    public class AdvantechDemoExperienceControlTests
    {
        /// <summary>
        /// Reads back what the control stored under "Demo"; an absent value comes back as "".
        /// </summary>
        static string Stored(UiHelper.TempRegistryKey key) {
            string value;
            Crypto.GetRegistryKey(key.Path, "Demo", out value);
            return value;
        }

        [Fact]
        public void FirstRunStartsTheTrial() {
            using (var key = new UiHelper.TempRegistryKey()) {
                var demo = new AdvantechDemoExperienceControl(30, key.Path, "Demo");
                Assert.True(demo.IsFirstTimeTravel);
                Assert.Equal(30, demo.FreeExperiencedDay());

                bool started = false;
                // A first run is expected to open no message box at all.
                Assert.Empty(UiHelper.CloseMessageBoxes(() => started = demo.EnableDemoVersion()));

                Assert.True(started);
                Assert.False(demo.IsFirstTimeTravel);
                // FreeExperiencedDay is expected to report the full 30 days both before and right
                // after the trial starts.
                Assert.Equal(30, demo.FreeExperiencedDay());
                Assert.True(demo.IsValidDemoTravel);
            }
        }

        [Fact]
        public void FailedWriteReturnsFalse() {
            // HKEY_NOWHERE is not a registry hive, so any write under this path fails and the
            // control must report it.
            var demo = new AdvantechDemoExperienceControl(30, @"HKEY_NOWHERE\Software\WinCtlLibTests", "Demo");
            bool started = true;
            Assert.Equal(new[] { "Error" }, UiHelper.CloseMessageBoxes(() => started = demo.EnableDemoVersion()));
            Assert.False(started);
        }

        [Fact]
        public void LaterRunShowsTheReminder() {
            using (var key = new UiHelper.TempRegistryKey()) {
                var demo = new AdvantechDemoExperienceControl(30, key.Path, "Demo");
                UiHelper.CloseMessageBoxes(() => demo.EnableDemoVersion());
                string deadline = Stored(key);

                Assert.Equal(new[] { "Demo Information" }, UiHelper.CloseMessageBoxes(() => demo.EnableDemoVersion()));
                // A second call must leave the deadline written by the first run untouched.
                Assert.Equal(deadline, Stored(key));
            }
        }

        [Fact]
        public void PassedDeadlineExpiresTheTrial() {
            using (var key = new UiHelper.TempRegistryKey()) {
                // A first run with -1 days stores yesterday as the deadline.
                UiHelper.CloseMessageBoxes(() => new AdvantechDemoExperienceControl(-1, key.Path, "Demo").EnableDemoVersion());
                // A new instance with a different day count reads the already-passed deadline from
                // the same key.
                var demo = new AdvantechDemoExperienceControl(14, key.Path, "Demo");

                Assert.Equal(new[] { "Demo Information" }, UiHelper.CloseMessageBoxes(() => demo.EnableDemoVersion()));
                Assert.Equal((366 * TimeSpan.TicksPerDay).ToString(), Stored(key));
                Assert.False(demo.IsValidDemoTravel);
            }
        }
    }
}
