/*
 * Carries one lap of PELNOVOStopwatchControl to its DeltaStopwatch handler: the lap number, the
 * time at which the lap was taken and the milliseconds since the previous lap.
 */
using System;

namespace DormeLor
{
    public class PELNOVOStopwatchDeltaEventArgs : EventArgs
    {
        /// <summary>
        /// Lap number, 1 for the first lap after a start from zero.
        /// </summary>
        public long DeltaNumber { get; }
        /// <summary>
        /// Time of the lap: milliseconds since the last minute rollover, seconds, minutes and
        /// hundredths of a second, as the stopwatch showed them.
        /// </summary>
        public long Millis { get; }
        public long Seconds { get; }
        public long Minutes { get; }
        public long HundredthsOfASecond { get; }
        /// <summary>
        /// Milliseconds between the previous lap and this one.
        /// </summary>
        public long MillisDelta { get; }

        public PELNOVOStopwatchDeltaEventArgs(long deltaNumber, long millis, long seconds, long minutes, long hundredthsOfASecond, long millisDelta)
        {
            DeltaNumber = deltaNumber;
            Millis = millis;
            Seconds = seconds;
            Minutes = minutes;
            HundredthsOfASecond = hundredthsOfASecond;
            MillisDelta = millisDelta;
        }
    }
}
