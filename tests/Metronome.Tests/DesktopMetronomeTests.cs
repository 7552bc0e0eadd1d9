/*
 * Drives the desktop metronome window through its own controls in one Form1 per test, and checks
 * the result in three places: control state, the Tick events of each metronome, and the console.
 * SecondaryBuffer.Play writes one console line per sound, with the byte count from its current
 * position to the end of the wave. The constructor redirects the console into a buffer, so Plays
 * can list the sounds a test caused. PlayOf turns a clip's resource length into the line Play
 * would write. Beats can arrive off the test thread, so waits go through PumpUntil.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Mono's WinForms crashes or hangs the test host when windows are made on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Metronome.Tests
{
    /// <summary>
    /// One test for each thing a user does with the desktop metronome, through a real Form1 shown
    /// under the test's display.
    /// </summary>
    public class DesktopMetronomeTests : IDisposable
    {
        readonly Form1 form = new Form1();
        readonly StringWriter output = new StringWriter();
        readonly TextWriter consoleOut = Console.Out;

        public DesktopMetronomeTests()
        {
            // Synchronized, because sounds can be written from a thread other than the test's, as
            // the lock around the tick lists also shows.
            Console.SetOut(TextWriter.Synchronized(output));
            form.Show();
            // Lets the newly shown form handle its pending messages before a test reads layout or
            // control state.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // A test that leaves the metronomes playing is stopped through the same button before
            // the form is closed.
            if (Find<Button>("buttonPlay").Text == "Stop") Find<Button>("buttonPlay").PerformClick();
            form.Close();
            form.Dispose();
            Console.SetOut(consoleOut);
        }

        T Find<T>(string name, Control within = null) where T : Control
        {
            // Searches all nested children and takes the first match, so a missing name throws.
            // Passing a metronome limits the search to it, since every MetronomeControl has
            // children with the same names.
            return (T)(within ?? form).Controls.Find(name, true).First();
        }

        List<MetronomeControl> Metronomes()
        {
            return Find<Panel>("panelMetronomes").Controls.OfType<MetronomeControl>().ToList();
        }

        static List<LightButton> Lights(MetronomeControl met)
        {
            return met.Controls.Find("panelLights", true)[0].Controls.OfType<LightButton>().ToList();
        }

        /// <summary>Pumps the UI until the condition holds; the bound is generous, not a timing check.</summary>
        static void PumpUntil(Func<bool> condition)
        {
            DateTime giveUp = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < giveUp)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        string[] Plays()
        {
            // Keeps only the console lines that record a sound, in the order they were written.
            return output.ToString().Split('\n').Where(l => l.Contains("play")).Select(l => l.Trim()).ToArray();
        }

        static string PlayOf(string resource)
        {
            // Clips are embedded as Metronome.Resources.<name>.wav, and the expected line assumes
            // the buffer plays from position 0, so the full stream length.
            using (Stream s = typeof(Form1).Assembly.GetManifestResourceStream("Metronome.Resources." + resource + ".wav"))
            {
                return "DirectSound stand-in: play " + s.Length + " bytes";
            }
        }

        [Fact]
        public void MainWindowOpensWithWelcomeButtonsAndOneMetronome()
        {
            Assert.Contains("metronome", Find<RichTextBox>("richTextBoxWelcome").Text);
            Assert.Equal("Play", Find<Button>("buttonPlay").Text);
            Assert.True(Find<Button>("buttonAddMetronome").Enabled);
            MetronomeControl met = Assert.Single(Metronomes());
            Assert.Equal(120m, Find<NumericUpDown>("upDownSpeed", met).Value);
            Assert.Equal(4m, Find<NumericUpDown>("upDownMeasureLength", met).Value);
            Assert.Equal(4, Lights(met).Count);
            Assert.Equal(5, Find<ComboBox>("comboBoxSounds", met).Items.Count);
        }

        [Fact]
        public void PlayLightsAndSoundsEachBeatOfEveryMetronomeAndStopTurnsTheLightsOff()
        {
            Find<Button>("buttonAddMetronome").PerformClick();
            List<MetronomeControl> mets = Metronomes();
            var ticks = new List<string>();
            mets[0].metronome.Tick += beat => { lock (ticks) ticks.Add("first " + beat); };
            mets[1].metronome.Tick += beat => { lock (ticks) ticks.Add("copy " + beat); };

            Find<Button>("buttonPlay").PerformClick();
            // The private task field of Metronome holds the scheduled task; its next wakeup time
            // is the moment of the first beat.
            FieldInfo task = typeof(Metronome).GetField("task", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<MetronomeControl, Rational> firstBeat =
                m => ((MyTimer.MyTask)task.GetValue(m.metronome)).getNextWakeupTime();
            // Equal first wakeups show that metronomes started together share one beat grid.
            Assert.Equal(firstBeat(mets[0]), firstBeat(mets[1]));
            Assert.Equal("Stop", Find<Button>("buttonPlay").Text);
            Assert.False(Find<Button>("buttonAddMetronome").Enabled);
            Assert.False(Find<NumericUpDown>("upDownMeasureLength", mets[0]).Enabled);

            // A light is lit before the later Tick handlers run, so the ticks are waited for too.
            PumpUntil(() => Lights(mets[0]).Any(l => l.Lit) && Lights(mets[1]).Any(l => l.Lit) && Plays().Length >= 2 && ticks.Count >= 2);
            // The two metronomes may tick in either order, so the first two ticks are sorted
            // before they are compared.
            lock (ticks) Assert.Equal(new[] { "copy 0", "first 0" }, ticks.Take(2).OrderBy(t => t));
            Assert.Equal(PlayOf("tick0"), Plays()[0]);

            Find<Button>("buttonPlay").PerformClick();
            // Stopping turns every light of every metronome off and back to the redButton image.
            PumpUntil(() => mets.SelectMany(Lights).All(l => !l.Lit && l.ImageKey == "redButton"));
            Assert.Equal("Play", Find<Button>("buttonPlay").Text);
            Assert.True(Find<Button>("buttonAddMetronome").Enabled);
            Assert.True(Find<NumericUpDown>("upDownMeasureLength", mets[0]).Enabled);
        }

        [Fact]
        public void TempoUpDownAndTrackBarSetBeatsPerMinuteAndPeriod()
        {
            MetronomeControl met = Metronomes()[0];
            Find<NumericUpDown>("upDownSpeed", met).Value = 90;
            Assert.Equal(90, met.metronome.BeatsPerMinute);
            Assert.Equal(90, Find<TrackBar>("trackBarSpeed", met).Value);
            // 60000 ms divided by 90 beats is 666.67, which the period reports as 666.
            Assert.Equal(666, met.metronome.getPeriod());

            TrackBar trackBar = Find<TrackBar>("trackBarSpeed", met);
            trackBar.Value = 400;
            // Setting Value alone does not raise Scroll, so the protected OnScroll is invoked to
            // raise it as a drag would. At 400 the period is 60000 / 400 = 150.
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(trackBar, new object[] { EventArgs.Empty });
            Assert.Equal(400m, Find<NumericUpDown>("upDownSpeed", met).Value);
            Assert.Equal(400, met.metronome.BeatsPerMinute);
            Assert.Equal(150, met.metronome.getPeriod());
        }

        [Fact]
        public void BeatsPerMeasureRelaysTheLights()
        {
            MetronomeControl met = Metronomes()[0];
            NumericUpDown measure = Find<NumericUpDown>("upDownMeasureLength", met);
            measure.Value = 12;
            Assert.Equal(12, Lights(met).Count);
            Assert.Equal(12, met.metronome.BeatsPerMeasure);
            measure.Value = 3;
            Assert.Equal(3, Lights(met).Count);
            // Lights are spaced evenly across the panel, each starting at a multiple of the panel
            // width divided by their count.
            int spacing = Find<Panel>("panelLights", met).Width / 3;
            Assert.Equal(new[] { 0, spacing, 2 * spacing }, Lights(met).Select(l => l.Left).OrderBy(x => x));
        }

        [Fact]
        public void ALightToggledOffSilencesItsBeatButStillShowsIt()
        {
            MetronomeControl met = Metronomes()[0];
            LightButton second = Lights(met)[1];
            second.Checked = false;
            var ticks = new List<int>();
            met.metronome.Tick += ticks.Add;

            // Calling run directly plays beats 0 and 1 without the timer. Only beat 0 sounds, but
            // beat 1 still lights, with the disabled glow.
            met.metronome.run();
            met.metronome.run();

            Assert.Equal(new[] { 0, 1 }, ticks);
            Assert.Single(Plays());
            PumpUntil(() => second.ImageKey == "glowingDisabledButton");
        }

        [Fact]
        public void EachSoundSetPlaysItsOwnClips()
        {
            MetronomeControl met = Metronomes()[0];
            ComboBox sounds = Find<ComboBox>("comboBoxSounds", met);
            // Changing the sound set between runs takes effect from the next beat, so one test
            // covers three sets.
            sounds.SelectedIndex = 2;
            met.metronome.run();
            met.metronome.run();
            sounds.SelectedIndex = 4;
            met.metronome.run();
            sounds.SelectedIndex = 1;
            met.metronome.run();

            Assert.Equal(new[] { PlayOf("voice0"), PlayOf("voice1"), PlayOf("train3"), PlayOf("snare0") }, Plays());
        }

        [Fact]
        public void AddedCopyIsDeletableAndFollowsTheFirstWhileLocked()
        {
            Find<Button>("buttonAddMetronome").PerformClick();
            CheckBox lockBox = Find<CheckBox>("checkBoxLockMeasureLength");
            Assert.True(lockBox.Enabled);
            MetronomeControl first = Metronomes()[0], copy = Metronomes()[1];
            // Only added copies can be deleted; the first metronome's delete button stays hidden.
            Assert.True(Find<Button>("buttonDelete", copy).Visible);
            Assert.False(Find<Button>("buttonDelete", first).Visible);

            Find<NumericUpDown>("upDownMeasureLength", copy).Value = 3;
            // While locked, the expected tempos follow the first's tempo times the copy's beats
            // divided by the first's beats: 120 × 3 / 4 = 90, 160 × 3 / 4 = 120, and 400 × 12 / 4
            // = 1200.
            Assert.Equal(90, copy.metronome.BeatsPerMinute);
            Assert.Equal(120, first.metronome.BeatsPerMinute);
            Find<NumericUpDown>("upDownSpeed", first).Value = 160;
            PumpUntil(() => Find<NumericUpDown>("upDownSpeed", copy).Value == 120);
            Assert.False(Find<NumericUpDown>("upDownSpeed", copy).Enabled);

            // Past the up-down's 30 to 400 a follower keeps its locked tempo, and so does a copy of it.
            Find<NumericUpDown>("upDownSpeed", first).Value = 39;
            PumpUntil(() => Find<NumericUpDown>("upDownSpeed", copy).Value == 29);
            Find<NumericUpDown>("upDownMeasureLength", copy).Value = 2;
            Find<NumericUpDown>("upDownMeasureLength", copy).Value = 12;
            Find<NumericUpDown>("upDownSpeed", first).Value = 400;
            PumpUntil(() => Find<NumericUpDown>("upDownSpeed", copy).Value == 1200);
            // A MetronomeControl made from the copy keeps the copy's 1200 beats per minute.
            Assert.Equal(1200, new MetronomeControl(copy, true).metronome.BeatsPerMinute);

            // Once unlocked, the copy's tempo control is enabled again and no longer follows the
            // first.
            lockBox.Checked = false;
            PumpUntil(() => Find<NumericUpDown>("upDownSpeed", copy).Enabled);
            Find<NumericUpDown>("upDownSpeed", first).Value = 100;
            Application.DoEvents();
            Assert.Equal(1200, copy.metronome.BeatsPerMinute);
        }

        [Fact]
        public void CopyOfAThreeBeatMetronomeHasThreeLightsThatLightAndSilence()
        {
            Find<NumericUpDown>("upDownMeasureLength", Metronomes()[0]).Value = 3;
            Find<Button>("buttonAddMetronome").PerformClick();
            MetronomeControl copy = Metronomes()[1];
            Assert.Equal(3, Lights(copy).Count);
            Lights(copy)[0].Checked = false;
            copy.metronome.run();
            // The copy's beat 0 is switched off, so running one beat writes no sound line.
            Assert.Empty(Plays());
            PumpUntil(() => Lights(copy)[0].ImageKey == "glowingDisabledButton");
        }

        [Fact]
        public void DeletingTheLastCopyDisablesTheLock()
        {
            Find<Button>("buttonAddMetronome").PerformClick();
            Find<Button>("buttonAddMetronome").PerformClick();
            CheckBox lockBox = Find<CheckBox>("checkBoxLockMeasureLength");
            Find<Button>("buttonDelete", Metronomes()[2]).PerformClick();
            Assert.Equal(2, Metronomes().Count);
            // The lock stays available while at least one copy remains, and is disabled once only
            // the first metronome is left.
            Assert.True(lockBox.Enabled);
            Find<Button>("buttonDelete", Metronomes()[1]).PerformClick();
            Assert.Single(Metronomes());
            Assert.False(lockBox.Enabled);
        }

        [Fact]
        public void PanelLaysMetronomesOutInColumnsAndRowsAsTheWindowResizes()
        {
            Find<Button>("buttonAddMetronome").PerformClick();
            Find<Button>("buttonAddMetronome").PerformClick();
            List<MetronomeControl> mets = Metronomes();
            Application.DoEvents();
            // At the starting width three distinct tops mean one column with one metronome per
            // row.
            Assert.Equal(3, mets.Select(m => m.Top).Distinct().Count());
            Assert.All(mets, m => Assert.True(m.Visible));

            // Widening by one metronome plus a margin makes room for a second column: the second
            // metronome moves beside the first, and the third goes under it.
            form.Width += mets[0].Width + 20;
            Application.DoEvents();
            Assert.Equal(mets[0].Top, mets[1].Top);
            Assert.Equal(mets[0].Bottom, mets[2].Top);
            Assert.Equal(mets[0].Left, mets[2].Left);
            Assert.Equal(mets[0].Right, mets[1].Left);
        }
    }
}
