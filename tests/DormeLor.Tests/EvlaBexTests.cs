/*
 * Exercises EvlaBex's ticker: the label's leftward movement on the timer, wrapping at the edges in
 * both directions, pausing while the pointer is over the control, and opening URLToOpenOnClick on
 * a click. After the first wait, the timer is stopped and TimerTicker_Tick is called directly, so
 * each step gives an exact position.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DormeLor.Tests
{
    public class EvlaBexTests
    {
        [Fact]
        public void TextMovesLeftOnTheTimerAndWrapsToTheRightEdge()
        {
            var ticker = new EvlaBex { TickerText = "Ticker", TickerDelay = 10, TickerStep = 2 };
            using (UI.Show(ticker))
            {
                var label = UI.Get<Label>(ticker, "LabelTickerText");
                int start = label.Left;
                // With TickerStep 2, at least five ticks must run before the label is 10 px left
                // of where it started.
                Assert.True(UI.PumpUntil(() => label.Left <= start - 10));

                UI.Get<Timer>(ticker, "TimerTicker").Stop();
                // A render is done before tickerTextSize is read; the test expects it to hold a
                // positive width afterwards.
                UI.Render(ticker).Dispose();
                int textWidth = (int)UI.Get<SizeF>(ticker, "tickerTextSize").Width;
                Assert.True(textWidth > 0);
                // Worked case with text width w and step 2: from -w + 2, one tick lands exactly on
                // -w and stays there. The next tick would pass -w, so the label jumps to the right
                // edge, ticker.Width.
                label.Left = -textWidth + 2;
                UI.Call(ticker, "TimerTicker_Tick", ticker, EventArgs.Empty);
                Assert.Equal(-textWidth, label.Left);
                UI.Call(ticker, "TimerTicker_Tick", ticker, EventArgs.Empty);
                Assert.Equal(ticker.Width, label.Left);

                // With Direction set to Right, a label starting at the right edge is expected to
                // wrap to a negative Left after one tick.
                ticker.Direction = EvlaBex.TickerDirection.Right;
                label.Left = ticker.Width;
                UI.Call(ticker, "TimerTicker_Tick", ticker, EventArgs.Empty);
                Assert.True(label.Left < 0);
            }
        }

        [Fact]
        public void HoveringPausesTheTextAndLeavingResumesIt()
        {
            var ticker = new EvlaBex { TickerText = "Ticker", TickerDelay = 10, StopOnMouseOver = true };
            using (UI.Show(ticker))
            {
                var timer = UI.Get<Timer>(ticker, "TimerTicker");
                // The real cursor is moved over the centre of the ticker without raising any
                // event, and the test waits for the control to stop its timer by itself.
                Cursor.Position = ticker.PointToScreen(new Point(ticker.Width / 2, ticker.Height / 2));
                Assert.True(UI.PumpUntil(() => !timer.Enabled));
                var label = UI.Get<Label>(ticker, "LabelTickerText");
                int paused = label.Left;
                UI.Pump(100);
                Assert.Equal(paused, label.Left);

                Cursor.Position = new Point(0, 0);
                // OnMouseLeave is raised directly after the cursor moves away, and the timer must
                // be running again.
                UI.Call(ticker, "OnMouseLeave", EventArgs.Empty);
                Assert.True(timer.Enabled);
            }
        }

        [Fact]
        public void ClickOpensTheUrlAndWithoutOneDoesNothing()
        {
            var ticker = new EvlaBex();
            using (UI.Show(ticker))
            {
                // With no URL set, a click must not throw.
                UI.Call(ticker, "OnClick", EventArgs.Empty);

                // A temporary shell script serves as the URL to open; when run, it creates a
                // marker file next to itself. This depends on /bin/sh and chmod being available.
                string opener = Path.Combine(Path.GetTempPath(), "evlabex-open-" + Guid.NewGuid().ToString("N") + ".sh");
                File.WriteAllText(opener, "#!/bin/sh\ntouch \"$0.opened\"\n");
                Process.Start("chmod", "+x " + opener).WaitForExit();
                ticker.URLToOpenOnClick = opener;
                UI.Call(ticker, "OnClick", EventArgs.Empty);
                // The script runs in its own process, so the test polls for the marker file before
                // deleting both files.
                Assert.True(UI.PumpUntil(() => File.Exists(opener + ".opened")));
                File.Delete(opener);
                File.Delete(opener + ".opened");
            }
        }
    }
}
