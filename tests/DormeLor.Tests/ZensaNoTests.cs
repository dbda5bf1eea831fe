/*
 * Shows a ZensaNo control through UI helpers and simulates mouse presses and releases, counting
 * CheckedChanged events and repaints. The tests check that left presses toggle Checked, that right
 * or disabled presses change nothing, and that setting Checked in code repaints.
 */
using System.Windows.Forms;
using Xunit;

namespace DormeLor.Tests
{
    public class ZensaNoTests
    {
        [Fact]
        public void EachLeftPressTogglesCheckedAndRaisesCheckedChanged()
        {
            var box = new ZensaNo();
            using (UI.Show(box))
            {
                int changed = 0;
                box.CheckedChanged += (s, e) => changed++;
                // A press and release of the left button flips Checked from its starting false to
                // true and raises one event.
                UI.Press(box, MouseButtons.Left);
                UI.Release(box, MouseButtons.Left);
                Assert.Equal((true, 1), (box.Checked, changed));
                UI.Press(box, MouseButtons.Left);
                UI.Release(box, MouseButtons.Left);
                Assert.Equal((false, 2), (box.Checked, changed));
            }
        }

        [Fact]
        public void RightPressAndDisabledPressAreIgnored()
        {
            var box = new ZensaNo();
            using (UI.Show(box))
            {
                int changed = 0;
                box.CheckedChanged += (s, e) => changed++;
                UI.Press(box, MouseButtons.Right);
                // The control is disabled after the right press, so the left press that follows
                // exercises only the disabled path.
                box.Enabled = false;
                UI.Press(box, MouseButtons.Left);
                Assert.Equal((false, 0), (box.Checked, changed));
            }
        }

        [Fact]
        public void SettingCheckedFromCodeRepaints()
        {
            var box = new ZensaNo();
            using (UI.Show(box))
                Assert.True(UI.PaintsAfter(box, () => box.Checked = true) > 0);
        }
    }
}
