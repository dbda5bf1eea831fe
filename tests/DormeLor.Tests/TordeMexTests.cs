/*
 * Renders TordeMex to a bitmap and reads pixels: the border in BorderColor at both sides, the
 * caption background in TextBackColor, and caption text in HeaderTextForeColor. It also checks
 * that a child control stays inside it, and that a gradient header with an empty caption paints.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DormeLor.Tests
{
    public class TordeMexTests
    {
        [Fact]
        public void PaintsBorderAndCaptionAndKeepsItsChildren()
        {
            var child = new Button { Text = "Inside", Location = new Point(20, 30) };
            var group = new TordeMex
            {
                Text = "Caption", Size = new Size(200, 100), BorderColor = Color.Red, BorderWidth = 1,
                TextBackColor = Color.Yellow, HeaderTextForeColor = Color.Blue, HasTextBorder = false,
            };
            group.Controls.Add(child);
            using (UI.Show(group))
            using (var bitmap = UI.Render(group))
            {
                // On a 200 px wide group, x = 1 and x = 199 at y = 60 are expected to lie on the
                // left and right borders.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(1, 60).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(199, 60).ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(9, 1).ToArgb());
                // Any blue pixel in the 50 by 12 area counts as caption text, because where the
                // glyphs land depends on the font.
                bool captionDrawn = false;
                for (int x = 10; x < 60; x++)
                    for (int y = 0; y < 12; y++)
                        captionDrawn |= bitmap.GetPixel(x, y).ToArgb() == Color.Blue.ToArgb();
                Assert.True(captionDrawn);
                Assert.Same(group, child.Parent);
                Assert.True(child.Visible);
            }
        }

        [Fact]
        public void HeaderGradientWithEmptyTitlePaints()
        {
            // An empty caption with a gradient header must paint without throwing and still draw
            // the border.
            var group = new TordeMex { Text = "", Size = new Size(200, 100), UseHeaderGradientFill = true, BorderColor = Color.Red };
            using (UI.Show(group))
            using (var bitmap = UI.Render(group))
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(1, 60).ToArgb());
        }
    }
}
