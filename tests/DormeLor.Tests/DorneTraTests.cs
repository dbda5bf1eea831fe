/*
 * Checks DorneTra's grouping, which is per parent container, and its press handling. It also
 * checks that setting Checked from code causes a repaint.
 */
using System.Windows.Forms;
using Xunit;

namespace DormeLor.Tests
{
    public class DorneTraTests
    {
        [Fact]
        public void PressChecksItAndUnchecksSiblingsInTheSameContainerOnly()
        {
            var panel = new Panel { Size = new System.Drawing.Size(300, 100) };
            var first = new DorneTra { Top = 0 };
            var second = new DorneTra { Top = 30 };
            var third = new DorneTra { Top = 60 };
            panel.Controls.AddRange(new Control[] { first, second, third });
            // outside is placed on the form directly rather than on the panel, so it belongs to a
            // different container and must stay checked when second is pressed.
            var outside = new DorneTra { Top = 150 };
            using (UI.Show(panel, outside))
            {
                outside.Checked = true;
                first.Checked = true;
                int changed = 0;
                second.CheckedChanged += (s, e) => changed++;

                UI.Press(second, MouseButtons.Left);
                UI.Release(second, MouseButtons.Left);

                Assert.Equal((false, true, false, true), (first.Checked, second.Checked, third.Checked, outside.Checked));
                // Only second's handler counts, so the expected 1 shows that one press raises
                // CheckedChanged exactly once.
                Assert.Equal(1, changed);
            }
        }

        [Fact]
        public void RightPressAndDisabledPressChangeNothing()
        {
            var radio = new DorneTra();
            using (UI.Show(radio))
            {
                int changed = 0;
                radio.CheckedChanged += (s, e) => changed++;
                // A right press must not check the button, and neither may a left press once
                // Enabled is false.
                UI.Press(radio, MouseButtons.Right);
                radio.Enabled = false;
                UI.Press(radio, MouseButtons.Left);
                Assert.Equal((false, 0), (radio.Checked, changed));
            }
        }

        [Fact]
        public void SettingCheckedFromCodeRepaints()
        {
            var radio = new DorneTra();
            // PaintsAfter counts Paint events during a 100 ms pump, so the change must invalidate
            // the control.
            using (UI.Show(radio))
                Assert.True(UI.PaintsAfter(radio, () => radio.Checked = true) > 0);
        }
    }
}
