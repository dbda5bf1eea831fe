/*
 * Checks that PELNOVOShadowedLabel raises LabelClick only for an enabled left press and release.
 * It also checks that hovering swaps ForeColor to ForeColorHover and back only when
 * UseMouseOverEffects is on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DormeLor.Tests
{
    public class PELNOVOShadowedLabelTests
    {
        [Fact]
        public void ClickRaisesLabelClickAndHoverSwapsColour()
        {
            var label = new PELNOVOShadowedLabel { UseMouseOverEffects = true, ForeColor = Color.Black, ForeColorHover = Color.Red };
            using (UI.Show(label))
            {
                int clicks = 0;
                label.LabelClick += (s, e) => clicks++;
                UI.Press(label, MouseButtons.Left);
                UI.Release(label, MouseButtons.Left);
                Assert.Equal(1, clicks);

                // Enter and leave are raised directly; the colour is expected to switch to red and
                // then return to the black set at construction.
                UI.Call(label, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(Color.Red, label.ForeColor);
                UI.Call(label, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal(Color.Black, label.ForeColor);
            }
        }

        [Fact]
        public void DisabledOrRightButtonGivesNoClickAndHoverWithoutEffectsKeepsColour()
        {
            var label = new PELNOVOShadowedLabel { ForeColor = Color.Black, ForeColorHover = Color.Red };
            using (UI.Show(label))
            {
                int clicks = 0;
                label.LabelClick += (s, e) => clicks++;
                // Neither a right press and release nor a left one on a disabled label may count
                // as a click.
                UI.Press(label, MouseButtons.Right);
                UI.Release(label, MouseButtons.Right);
                label.Enabled = false;
                UI.Press(label, MouseButtons.Left);
                UI.Release(label, MouseButtons.Left);
                Assert.Equal(0, clicks);

                // UseMouseOverEffects keeps its default here, and the test expects hovering to
                // leave the colour black.
                UI.Call(label, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(Color.Black, label.ForeColor);
            }
        }
    }
}
