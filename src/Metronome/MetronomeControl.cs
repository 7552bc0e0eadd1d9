/*
 * A user control that puts a Metronome engine behind tempo and beats-per-measure controls, a
 * sound-set list, and a row of light buttons, one per beat. The constructor creates the engine and
 * subscribes to its Tick before the controls exist, because setting the designer controls' values
 * fires handlers that use the engine. Engine ticks light the button for the current beat, and
 * toggling a button enables or disables that beat in the engine. A control made by copying another
 * follows the source's tempo through the source's Changed event while it is locked. Start and Stop
 * lock and unlock the editing controls around a run.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Media;

namespace Metronome
{
    public partial class MetronomeControl : UserControl
    {

        /// <summary>
        /// Matches the measure-length up-down's maximum of 12, so every allowed measure length has
        /// a slot in buttons.
        /// </summary>
        public static readonly int maxButtons = 12;

        private static readonly int buttonWidth = 20;
        private static readonly int buttonHeight = 20;

        /// <summary>
        /// Index of the button currently lit, or -1 when none is.
        /// </summary>
        private int litButton = -1;
        private LightButton[] buttons = new LightButton[maxButtons];

        private bool locked;
        /// <summary>
        /// The control this one was copied from; it stays null for controls built by the first
        /// constructor.
        /// </summary>
        private MetronomeControl lockedTo;


        public MetronomeControl(int bpm, int measureLen, bool deletable)
        {
            // The engine must exist before InitializeComponent runs, because setting
            // upDownMeasureLength.Value below calls upDownMeasureLength_ValueChanged, which writes
            // to metronome.
            metronome = new Metronome(bpm, measureLen);
            metronome.Tick += metronome_Tick;

            InitializeComponent();

            // measureLen must be between 1 and 12, or the up-down throws; it is also a divisor
            // below.
            upDownMeasureLength.Value = measureLen;
            // A copy of a locked follower can have a tempo outside the designer's 30 to 400, so the
            // track bar is capped and the up-down's range is widened, as other_Changed does.
            trackBarSpeed.Value = Math.Max(trackBarSpeed.Minimum, Math.Min(trackBarSpeed.Maximum, bpm));
            upDownSpeed.Maximum = Math.Max(upDownSpeed.Maximum, bpm);
            upDownSpeed.Minimum = Math.Min(upDownSpeed.Minimum, bpm);
            upDownSpeed.Value = bpm;
            buttonDelete.Visible = deletable;

            // Example: panel width 399 with 4 beats gives a spacing of 99, so the buttons sit at x
            // = 0, 99, 198 and 297.
            int spacing = panelLights.Width / measureLen;
            for (int i = 0; i < measureLen; i++)
            {
                // Setting upDownMeasureLength above already made the lights of any length but 4.
                if (buttons[i] == null)
                {
                    buttons[i] = new LightButton();
                    buttons[i].CheckedChanged += MetronomeControl_CheckedChanged;
                    panelLights.Controls.Add(buttons[i]);
                }

                buttons[i].SetBounds(i * spacing, 0, buttonWidth, buttonHeight);
            }

            comboBoxSounds.DataSource = Metronome.soundSetDefs; 

        }


        public MetronomeControl(MetronomeControl other, Boolean locked)
            : this(other.metronome.BeatsPerMinute, other.metronome.BeatsPerMeasure, true)
        {
            // These fields are set after the chained constructor has run, so the value-changed
            // handlers fired there saw the control as unlocked.
            this.locked = locked;
            lockedTo = other;
            upDownSpeed.Enabled = !locked;
            trackBarSpeed.Enabled = !locked;
            // The subscription is made even when not locked, so setting Locked later is enough for
            // other_Changed to start following.
            other.Changed += other_Changed;
            
        }

        private void other_Changed(MetronomeControl other)
        {
            if (locked)
            {
                // Scales tempo so both measures last equally long, using integer division.
                // Example: the source is at 120 bpm with 4 beats and this control has 3, giving
                // 120 * 3 / 4 = 90 bpm; 110 bpm would give 82, truncated from 82.5.
                metronome.BeatsPerMinute = other.metronome.BeatsPerMinute * metronome.BeatsPerMeasure / other.metronome.BeatsPerMeasure;


                // Setting upDownSpeed.Value runs upDownSpeed_ValueChanged, which raises this
                // control's own Changed, so controls locked to this one follow in turn.
                BeginInvoke((ThreadStart)delegate
                {
                    // Maximum is raised and Minimum lowered first because NumericUpDown throws if
                    // Value is set outside them.
                    if (upDownSpeed.Maximum < metronome.BeatsPerMinute)
                    {
                        upDownSpeed.Maximum = metronome.BeatsPerMinute;
                    }
                    if (upDownSpeed.Minimum > metronome.BeatsPerMinute)
                    {
                        upDownSpeed.Minimum = metronome.BeatsPerMinute;
                    }
                    upDownSpeed.Value = metronome.BeatsPerMinute;
                });
            }
        }

        private void MetronomeControl_CheckedChanged(object sender, EventArgs e)
        {
            // Finds which beat the toggled button stands for; a sender not in the array gives -1
            // and is ignored.
            int i = Array.IndexOf(buttons, sender);
            if (i >= 0)
            {
                metronome.SetBeatEnabled(i, ((LightButton)sender).Checked);
            }
        }

        /// <summary>
        /// The beat is a button index, or -1 to turn every light off. A repeated beat leaves its
        /// button lit.
        /// </summary>
        public void metronome_Tick(int beat)
        {
            if (litButton != -1 && litButton != beat)
            {
                buttons[litButton].Lit = false;
            }
            if (beat != -1)
            {
                buttons[beat].Lit = true;
            }
            litButton = beat;
        }


        /// <summary>
        /// Tempo and measure length cannot be edited while the engine runs.
        /// </summary>
        public void Start(MyTimer timer, long firstTime)
        {
            metronome.Start(timer, firstTime);
            trackBarSpeed.Enabled = false;
            upDownSpeed.Enabled = false;
            upDownMeasureLength.Enabled = false;
        }

        public void Stop()
        {
            metronome.Stop();
            trackBarSpeed.Enabled = true;
            upDownSpeed.Enabled = !locked;
            trackBarSpeed.Enabled = !locked;
            upDownMeasureLength.Enabled = true;
            // Passing -1 turns off whichever light was left on.
            metronome_Tick(-1);
        }

        /// <summary>
        /// Raised after this control's tempo or measure length changes; locked copies subscribe to
        /// it.
        /// </summary>
        public event ChangeHandler Changed;

        public delegate void ChangeHandler(MetronomeControl other);

        public bool Locked
        {
            get
            {
                return locked;
            }
            set
            {
                locked = value;
                // Only the enabling of the controls is posted to the control's thread; the flag
                // itself changes at once.
                BeginInvoke((ThreadStart)delegate
                {
                    upDownSpeed.Enabled = !locked;
                    trackBarSpeed.Enabled = !locked;
                });
            }
        }

        /// <summary>
        /// upDownSpeed holds the tempo that is written to the engine and reported to followers.
        /// </summary>
        private void upDownSpeed_ValueChanged(object sender, EventArgs e)
        {
            // Locking can move upDownSpeed outside 30 to 400, but the track bar is capped at its own
            // Minimum and Maximum.
            trackBarSpeed.Value = Math.Max(trackBarSpeed.Minimum, Math.Min(trackBarSpeed.Maximum, (int)upDownSpeed.Value));
            metronome.BeatsPerMinute = (int)upDownSpeed.Value;
            if (Changed != null)
            {
                Changed(this);
            }
        }

        private void trackBarSpeed_Scroll(object sender, EventArgs e)
        {
            // If the value differs, this runs upDownSpeed_ValueChanged, which also sets the engine
            // tempo and raises Changed.
            upDownSpeed.Value = trackBarSpeed.Value;
            metronome.BeatsPerMinute = trackBarSpeed.Value;
        }

        private void upDownMeasureLength_ValueChanged(object sender, EventArgs e)
        {
            int measureLength = (int)upDownMeasureLength.Value;
            metronome.BeatsPerMeasure = measureLength;

            int spacing = panelLights.Width / measureLength;
            for (int i = 0; i < measureLength; i++)
            {
                if (buttons[i] == null)
                {
                    buttons[i] = new LightButton();
                    buttons[i].CheckedChanged += MetronomeControl_CheckedChanged;
                    panelLights.Controls.Add(buttons[i]);
                }
                buttons[i].SetBounds(i * spacing, 0, buttonWidth, buttonHeight);
            }
            // Buttons beyond the new length are taken out of the panel and their slots set to
            // null, so a later longer measure creates fresh, unchecked buttons.
            for (int i = measureLength; i < maxButtons; i++)
            {
                if (buttons[i] != null)
                {
                    panelLights.Controls.Remove(buttons[i]);
                    buttons[i] = null;
                }
            }


            if (locked)
            {
                // Same scaling as other_Changed: keeps a locked control's measure as long as the
                // source's measure after its own beat count changes.
                metronome.BeatsPerMinute = lockedTo.metronome.BeatsPerMinute * metronome.BeatsPerMeasure /
                    lockedTo.metronome.BeatsPerMeasure;

                // The value is clamped to the up-down's range. If it changes,
                // upDownSpeed_ValueChanged writes the clamped value back to the engine.
                upDownSpeed.Value = Math.Max(upDownSpeed.Minimum, Math.Min(metronome.BeatsPerMinute, upDownSpeed.Maximum));
            }

            if (Changed != null)
            {
                Changed(this);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            Stop();
            metronome.Dispose();
            // A deleted follower no longer follows the control it copied.
            if (lockedTo != null)
            {
                // Removes this control's handler from the source's Changed event, so a deleted
                // copy no longer follows it.
                lockedTo.Changed -= other_Changed;
            }
            Parent.Controls.Remove(this);
        }

        private void comboBoxSounds_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each item in the list comes from Metronome.soundSetDefs, so the cast matches the
            // bound data.
            metronome.SoundSetDefinition = (SoundSetDef) comboBoxSounds.SelectedItem;

        }

    }
}
