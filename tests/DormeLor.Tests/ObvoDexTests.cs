/*
 * Checks ObvoDex's left border colour, placeholder text, error tooltip, and the events it passes
 * on from its inner TextBoxMain. Each state gets its own colour, so the pixel read by LeftBorder
 * shows which rule won. Focus and the inner events are driven by calling the inner box's OnEnter,
 * OnLeave and OnKeyDown directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DormeLor.Tests
{
    public class ObvoDexTests
    {
        /// <summary>
        /// The pixel at x = 0, half way down, lies on the left border.
        /// </summary>
        static Color LeftBorder(ObvoDex box)
        {
            using (var bitmap = UI.Render(box))
                return bitmap.GetPixel(0, box.Height / 2);
        }

        /// <summary>
        /// Each state gets a distinct colour, so a single pixel tells which one the control chose.
        /// </summary>
        static ObvoDex NewBox() => new ObvoDex
        {
            Left = 10, Top = 40, TabIndex = 1,
            LeftBorderColor = Color.Blue, OkLeftBorderColor = Color.Lime, ErrorLeftBorderColor = Color.Red,
            DisabledLeftBorderColor = Color.Gray, ReadOnlyLeftBorderColor = Color.Yellow, FocusLeftBorderColor = Color.Cyan,
        };

        [Fact]
        public void StatusPicksTheBorderColour()
        {
            var box = NewBox();
            // A plain TextBox with TabIndex 0 is shown first so that it takes the form's initial
            // focus; otherwise the focus colour would hide the status colours.
            using (UI.Show(new TextBox { TabIndex = 0 }, box))
            {
                Assert.Equal(Color.Blue.ToArgb(), LeftBorder(box).ToArgb());
                box.Status = ObvoDexStatus.OK;
                Assert.Equal(Color.Lime.ToArgb(), LeftBorder(box).ToArgb());
                box.Status = ObvoDexStatus.Error;
                Assert.Equal(Color.Red.ToArgb(), LeftBorder(box).ToArgb());
            }
        }

        [Fact]
        public void DisabledThenFocusThenReadOnlyOutrankStatus()
        {
            var box = NewBox();
            using (UI.Show(new TextBox { TabIndex = 0 }, box))
            {
                // With Status Error, ReadOnly must show yellow; entering the inner box then shows
                // cyan, and disabling the control shows gray over focus.
                box.Status = ObvoDexStatus.Error;
                box.ReadOnly = true;
                Assert.Equal(Color.Yellow.ToArgb(), LeftBorder(box).ToArgb());
                box.ReadOnly = false;
                UI.Call(UI.Get<TextBox>(box, "TextBoxMain"), "OnEnter", EventArgs.Empty);
                Assert.Equal(Color.Cyan.ToArgb(), LeftBorder(box).ToArgb());
                box.Enabled = false;
                Assert.Equal(Color.Gray.ToArgb(), LeftBorder(box).ToArgb());
            }
        }

        [Fact]
        public void PlaceholderShowsOnEmptyTextAndGoesOnEntering()
        {
            var box = NewBox();
            box.UsePlaceholderText = true;
            box.PlaceholderText = "Name";
            using (UI.Show(new TextBox { TabIndex = 0 }, box))
            {
                var inner = UI.Get<TextBox>(box, "TextBoxMain");
                // While the text is empty, InnerText returns the placeholder, and
                // IsContainsNonEmptyPlaceholderText reports it.
                Assert.Equal("Name", box.InnerText);
                Assert.True(box.IsContainsNonEmptyPlaceholderText());

                // Entering clears the placeholder; text typed afterwards is kept when the box is
                // left.
                UI.Call(inner, "OnEnter", EventArgs.Empty);
                Assert.Equal("", box.InnerText);
                inner.AppendText("Bob");
                UI.Call(inner, "OnLeave", EventArgs.Empty);
                Assert.Equal("Bob", box.InnerText);

                box.Status = ObvoDexStatus.Error;
                UI.Call(inner, "OnEnter", EventArgs.Empty);
                inner.Clear();
                UI.Call(inner, "OnLeave", EventArgs.Empty);
                // Leaving the box empty brings the placeholder back and is also expected to reset
                // Status from Error to Normal.
                Assert.Equal(("Name", ObvoDexStatus.Normal), (box.InnerText, box.Status));
            }
        }

        [Fact]
        public void ErrorTextIsTheTooltipAndInnerEventsReachTheCaller()
        {
            var box = NewBox();
            using (UI.Show(new TextBox { TabIndex = 0 }, box))
            {
                var inner = UI.Get<TextBox>(box, "TextBoxMain");
                var tooltip = UI.Get<ToolTip>(box, "ToolTipMain");
                // ErrorText becomes the inner box's tooltip, and ResetStatus clears it to an empty
                // string.
                box.ErrorText = "Required";
                Assert.Equal("Required", tooltip.GetToolTip(inner));
                box.ResetStatus();
                Assert.Equal("", tooltip.GetToolTip(inner));

                int changed = 0;
                Keys pressed = Keys.None;
                box.InnerTextChanged += (s, e) => changed++;
                box.TextBoxKeyDown += (s, e) => pressed = e.KeyCode;
                // AppendText raises the inner TextChanged once, which must reach InnerTextChanged,
                // and a key down on the inner box must come out as TextBoxKeyDown with the same
                // key.
                inner.AppendText("x");
                UI.Call(inner, "OnKeyDown", new KeyEventArgs(Keys.A));
                Assert.Equal((1, Keys.A), (changed, pressed));
            }
        }
    }
}
