/*
 * Runs PELNOVOStopwatchControl through its own buttons: Start both starts and pauses, Stop resets,
 * Delta records a lap, and a limit stops the count. Timing tests wait on CurrentMillis rather than
 * a fixed delay. One test writes the minute and millisecond fields directly to check a lap that
 * crosses a minute.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace DormeLor.Tests
{
    public class PELNOVOStopwatchControlTests
    {
        /// <summary>
        /// PerformClick on the inner button runs its click handler at once, so the timer cannot
        /// tick between a click and the next assert.
        /// </summary>
        static void Click(PELNOVOStopwatchControl watch, string button) => UI.Get<Button>(watch, button).PerformClick();

        [Fact]
        public void StartRunsPauseHoldsStopResets()
        {
            var watch = new PELNOVOStopwatchControl();
            using (UI.Show(watch))
            {
                var raised = new List<string>();
                watch.StartStopwatch += (s, e) => raised.Add("start");
                watch.PauseStopwatch += (s, e) => raised.Add("pause");
                watch.StopStopwatch += (s, e) => raised.Add("stop");

                Click(watch, "ButtonStart");
                Assert.True(UI.PumpUntil(() => watch.CurrentMillis >= 150));
                // A second click on Start pauses the stopwatch, and the value must then stay fixed
                // through a 150 ms pump.
                Click(watch, "ButtonStart");
                Assert.False(watch.IsRunning);
                long held = watch.CurrentMillis;
                UI.Pump(150);
                Assert.Equal(held, watch.CurrentMillis);

                Click(watch, "ButtonStart");
                UI.Pump(50);
                // A third click resumes from the held value rather than from zero.
                Assert.True(watch.CurrentMillis >= held);

                Click(watch, "ButtonStop");
                // Stop sets the count back to zero, stops it, and shows 00:00.00 in minutes,
                // seconds and hundredths.
                Assert.Equal((0L, false), (watch.CurrentMillis, watch.IsRunning));
                Assert.Equal("00:00.00", UI.Get<Label>(watch, "LabelTimer").Text);
                // Pause is reported through PauseStopwatch, so Start appears twice in the list.
                Assert.Equal(new[] { "start", "pause", "start", "stop" }, raised);
            }
        }

        [Fact]
        public void LapRaisesDeltaWithNumberAndMillisSinceLastLap()
        {
            var watch = new PELNOVOStopwatchControl();
            using (UI.Show(watch))
            {
                var laps = new List<PELNOVOStopwatchDeltaEventArgs>();
                watch.DeltaStopwatch += (s, e) => laps.Add(e);
                Click(watch, "ButtonStart");
                UI.PumpUntil(() => watch.CurrentMillis >= 100);
                long first = watch.CurrentMillis;
                Click(watch, "ButtonDelta");
                UI.PumpUntil(() => watch.CurrentMillis >= first + 100);
                long second = watch.CurrentMillis;
                Click(watch, "ButtonDelta");

                Assert.Equal(2, laps.Count);
                // The first lap has number 1 and a delta equal to its own time, since no lap came
                // before it. The second has delta second - first. Millis can match CurrentMillis
                // exactly because no pumping happens between the read and the click.
                Assert.Equal((1L, first, first), (laps[0].DeltaNumber, laps[0].Millis, laps[0].MillisDelta));
                Assert.Equal((2L, second, second - first), (laps[1].DeltaNumber, laps[1].Millis, laps[1].MillisDelta));
            }
        }

        [Fact]
        public void LapSpansMinutesAndStartsAfreshAfterStop()
        {
            var watch = new PELNOVOStopwatchControl();
            using (UI.Show(watch))
            {
                var laps = new List<PELNOVOStopwatchDeltaEventArgs>();
                watch.DeltaStopwatch += (s, e) => laps.Add(e);
                Click(watch, "ButtonStart");
                // The fields are set right after Start, with no pumping, so the timer cannot
                // overwrite them before the lap.
                UI.Set(watch, "previousMinutes", 0L);
                UI.Set(watch, "previousMillis", 50000L);
                UI.Set(watch, "currentMinutes", 1L);
                UI.Set(watch, "currentMillis", 10000L);
                Click(watch, "ButtonDelta");
                // Worked case: the previous lap at 0 min 50000 ms and the current time at 1 min
                // 10000 ms give (60000 + 10000) - 50000 = 20000.
                Assert.Equal(20000L, laps[0].MillisDelta);

                Click(watch, "ButtonStop");
                Click(watch, "ButtonStart");
                UI.PumpUntil(() => watch.CurrentMillis >= 50);
                Click(watch, "ButtonDelta");
                // After Stop and Start, laps are numbered from 1 again, and the delta equals the
                // lap time because the previous lap is back at zero.
                Assert.Equal((1L, laps[1].Millis), (laps[1].DeltaNumber, laps[1].MillisDelta));
            }
        }

        [Fact]
        public void LimitReachedStopsAtTheLimitAndNextStartBeginsFromZero()
        {
            // A limit of 0 minutes 1 second makes the test wait about one second.
            var watch = new PELNOVOStopwatchControl { LimitMinutes = 0, LimitSeconds = 1 };
            using (UI.Show(watch))
            {
                int limits = 0;
                watch.LimitReached += (s, e) => limits++;
                Click(watch, "ButtonStart");
                Assert.True(UI.PumpUntil(() => limits > 0));
                // At the limit the stopwatch is expected to raise LimitReached once, stop at 1
                // second, and draw the time in LimitFontColor.
                Assert.Equal((1, 1L, false), (limits, watch.CurrentSeconds, watch.IsRunning));
                Assert.Equal(watch.LimitFontColor, UI.Get<Label>(watch, "LabelTimer").ForeColor);

                // The next Start after the limit is expected to run again from zero seconds.
                Click(watch, "ButtonStart");
                UI.Pump(30);
                Assert.True(watch.IsRunning);
                Assert.True(watch.CurrentSeconds == 0);
            }
        }
    }
}
