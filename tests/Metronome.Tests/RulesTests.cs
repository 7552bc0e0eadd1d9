/*
 * Checks the arithmetic the metronome's timing rests on: exact fractions, the task that turns a
 * tempo into a period and steps its wakeup time, and how a Metronome counts beats within a
 * measure. Each test works on the classes directly, with no window or sound.
 */
using System.Collections.Generic;
using Xunit;

namespace Metronome.Tests
{
    /// <summary>
    /// The rules that the desktop metronome rests on: exact fractions, the beat grid and the measure count.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// Counts calls to run, so a test can see how often the task fired its action.
        /// </summary>
        class CountingAction : IMyTask
        {
            public int Runs;
            public void run() { Runs++; }
        }

        [Fact]
        public void RationalKeepsLowestTermsWithAPositiveDenominator()
        {
            // The sign moves to the numerator and both terms are divided by 2, giving -3/2.
            Rational r = new Rational(6, -4);
            Assert.Equal(-3, r.Numerator);
            Assert.Equal(2, r.Denominator);
            Assert.Equal("-3/2", r.ToString());
        }

        [Fact]
        public void RationalArithmeticAndOrder()
        {
            // 2/3 + 4/9 = 6/9 + 4/9 = 10/9, and 4/9 × 3/8 = 12/72 = 1/6.
            Assert.Equal(new Rational(10, 9), new Rational(2, 3).plus(new Rational(4, 9)));
            Assert.Equal(new Rational(1, 2), new Rational(1, 6).plus(new Rational(1, 3)));
            Assert.Equal(new Rational(1, 6), new Rational(4, 9).times(new Rational(3, 8)));
            Assert.Equal(new Rational(6000, 7), new Rational(60000).divides(new Rational(70)));
            Assert.Equal(-1, new Rational(1, 3).CompareTo(new Rational(1, 2)));
            // -1/3 lies above -1/2, so the comparison gives 1.
            Assert.Equal(1, new Rational(-1, 3).CompareTo(new Rational(-1, 2)));
            Assert.Equal(0, new Rational(2, 4).CompareTo(new Rational(1, 2)));
            // -7/2 is -3.5, and toLong gives -3.
            Assert.Equal(-3, new Rational(-7, 2).toLong());
        }

        [Fact]
        public void TaskPeriodComesFromTheTempoAndEachRunAddsExactlyOnePeriod()
        {
            var action = new CountingAction();
            var task = new MyTimer.MyTask(action, new Rational(70), 1000);
            // 60000 divided by 70 beats per minute is 6000/7. The expected 7000 is the 1000 passed
            // in plus seven periods totalling 6000.
            Assert.Equal(new Rational(6000, 7), task.period);
            for (int i = 0; i < 7; i++)
            {
                task.run();
            }
            Assert.Equal(7, action.Runs);
            Assert.Equal(new Rational(7000), task.getNextWakeupTime());
        }

        [Fact]
        public void BeatWrapsAtTheMeasureAndAShortenedMeasureRestartsAtZero()
        {
            // A metronome that nobody watches still plays its beat.
            new Metronome(120).run();

            var metronome = new Metronome(120, 3);
            var beats = new List<int>();
            metronome.Tick += beats.Add;
            for (int i = 0; i < 5; i++)
            {
                metronome.run();
            }
            // With three beats per measure the count wraps after beat 2.
            Assert.Equal(new[] { 0, 1, 2, 0, 1 }, beats);

            // Raising the measure to 4 lets the count go on to 2 and 3. Shortening it to 2 after
            // that still yields the pending 3 once, then 0.
            metronome.BeatsPerMeasure = 4;
            metronome.run();
            metronome.BeatsPerMeasure = 2;
            metronome.run();
            metronome.run();
            Assert.Equal(new[] { 0, 1, 2, 0, 1, 2, 3, 0 }, beats);
        }
    }
}
