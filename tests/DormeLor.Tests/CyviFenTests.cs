/*
 * Drives CyviFen through UI's synthetic presses. The first test expects ButtonClick only on the
 * left release and ButtonRightClick on the right press and release. The second expects the button
 * to shift by PressOffsetX and PressOffsetY while the left button is down and to ignore the middle
 * button.
 */
using System.Windows.Forms;
using Xunit;

namespace DormeLor.Tests
{
    public class CyviFenTests
    {
        [Fact]
        public void LeftPressAndReleaseClicksAndRightPressRaisesRightClick()
        {
            var button = new CyviFen { Left = 10, Top = 10 };
            using (UI.Show(button))
            {
                int clicks = 0, rightClicks = 0;
                button.ButtonClick += (s, e) => clicks++;
                button.ButtonRightClick += (s, e) => rightClicks++;

                UI.Press(button, MouseButtons.Left);
                // A press alone raises no click; the click is counted only once the left button is
                // released.
                Assert.Equal(0, clicks);
                UI.Release(button, MouseButtons.Left);
                Assert.Equal(1, clicks);

                UI.Press(button, MouseButtons.Right);
                UI.Release(button, MouseButtons.Right);
                Assert.Equal((1, 1), (clicks, rightClicks));
            }
        }

        [Fact]
        public void PressShiftsByPressOffsetAndReleaseMovesBack()
        {
            var button = new CyviFen { Left = 10, Top = 10, PressOffsetX = 2, PressOffsetY = 3 };
            using (UI.Show(button))
            {
                UI.Press(button, MouseButtons.Left);
                // With offsets 2 and 3, the start position (10, 10) becomes (12, 13) during the
                // press.
                Assert.Equal((12, 13), (button.Left, button.Top));
                UI.Release(button, MouseButtons.Left);
                Assert.Equal((10, 10), (button.Left, button.Top));

                // A middle press must leave the position unchanged.
                UI.Press(button, MouseButtons.Middle);
                Assert.Equal((10, 10), (button.Left, button.Top));
            }
        }
    }
}
