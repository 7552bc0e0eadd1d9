/*
 * Keeps a list of metronome controls, starts and stops them together on one shared timer, and
 * arranges them in a grid inside the scrolling panel. The constructor creates the static
 * DirectSound device once, before any metronome exists, because sound clips read it from
 * SoundDevice when they are built. The first metronome starts at 120 bpm with 4 beats. Later ones
 * are built from the first one plus the lock setting, and stay hidden until the panel's Layout
 * handler places them. Removing a control from the panel also removes it from the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace Metronome
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Index 0 is the primary metronome: new ones are built from it, and the lock loop skips
        /// it.
        /// </summary>
        List<MetronomeControl> mets = new List<MetronomeControl>();
        /// <summary>
        /// A single timer thread schedules every metronome, so all of them count against the same
        /// clock.
        /// </summary>
        MyTimer timer = new MyTimer();
        bool playing = false;

        public static Microsoft.DirectX.DirectSound.Device soundDevice;
        public static Microsoft.DirectX.DirectSound.Device SoundDevice {
            get { return Form1.soundDevice; }
        }

        public Form1()
        {
          InitializeComponent();
          this.panelMetronomes.HorizontalScroll.Visible = false;
          //create a DirectSound Device
          if (soundDevice == null) {
                soundDevice = new Microsoft.DirectX.DirectSound.Device();
                // Normal cooperative level ties the shared device to this window.
                soundDevice.SetCooperativeLevel(this, Microsoft.DirectX.DirectSound.CooperativeLevel.Normal);
          }
          MetronomeControl met = new MetronomeControl(120, 4, false);
          mets.Add(met);
          this.panelMetronomes.Controls.Add(met);
        }

        void startMetronomes() {
            // Every metronome gets the same first beat, 200 ms after Metronome.Now, so all of them
            // share one start point a little in the future rather than each starting at its own
            // current time.
            long firstTime = Metronome.Now + 200;
            foreach (MetronomeControl met in mets) {
                met.Start(timer, firstTime);
            }
        }

        private void buttonPlay_Click(object sender, EventArgs e)
        {
            if (!playing) {
                this.buttonPlay.ImageKey = "stop";
                this.buttonPlay.Text = "Stop";
                this.startMetronomes();
                // Adding stays disabled while playing, so no new metronome joins without being
                // started.
                this.buttonAddMetronome.Enabled = false;
            } else {
                foreach (MetronomeControl met in mets) {
                    met.Stop();
                }
                this.buttonPlay.ImageKey = "play";
                this.buttonPlay.Text = "Play";
                this.buttonAddMetronome.Enabled = true;
            }
            playing = !playing;
        }

        private void buttonAddMetronome_Click(object sender, EventArgs e)
        {
          MetronomeControl met = new MetronomeControl(mets[0], this.checkBoxLockMeasureLength.Checked);
          this.mets.Add(met);
          // The new control has no position yet; panelMetronomes_Layout sets Left and Top and then
          // makes it visible.
          met.Visible = false;
          this.panelMetronomes.Controls.Add(met);
          this.checkBoxLockMeasureLength.Enabled = true;
        }

        private void panelMetronomes_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Keeps mets in step with the panel; the cast needs every panel child to be a
            // MetronomeControl.
            mets.Remove((MetronomeControl)e.Control);
            if (mets.Count <= 1) {
                this.checkBoxLockMeasureLength.Enabled = false;
            }
        }

        private void checkBoxLockMeasureLength_CheckedChanged(object sender, EventArgs e)
        {
            // Starts at 1, so the primary metronome is never locked.
            for (int i = 1; i < mets.Count; i++) {
                mets[i].Locked = this.checkBoxLockMeasureLength.Checked;
            }
        }

        private void panelMetronomes_Layout(object sender, LayoutEventArgs e)
        {
            System.Windows.Forms.Control c = this.panelMetronomes;
            if (c.Controls.Count == 0) {
                return;
            }
            int nCols, paddingX, x, y;
            // Column count uses the first child's width for all children. Example: client width
            // 498 and child width 240 give min(2, count) columns and paddingX (498 - 480) / 2 = 9,
            // so children sit at x = 9 and x = 249.
            nCols = Math.Min(panelMetronomes.ClientSize.Width/c.Controls[0].Width, 
                c.Controls.Count);
            paddingX = (panelMetronomes.ClientSize.Width - c.Controls[0].Width*nCols) / 2;
            // A child wider than the panel gives nCols 0, which would make paddingX half the
            // child's width, so the padding is forced to 0.
            if (c.Controls[0].Width >= panelMetronomes.ClientSize.Width) {
                paddingX = 0;
            }
            x = paddingX;
            y = 0;
            foreach (System.Windows.Forms.Control subC in c.Controls) {
                // In the example, a third child finds x = 489 > 258 and wraps to y = its height.
                // The x != paddingX test stops a child that is wider than the panel from wrapping
                // when it already starts a row.
                if (x > c.ClientSize.Width - subC.Width && x != paddingX) {
                    y += subC.Height;
                    x = paddingX;
                }
                subC.Left = x;
                subC.Top = y;
                x += subC.Width;
                subC.Visible = true;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the address with the system's default handler.
            System.Diagnostics.Process.Start("http://www.quaveza.com/metronome");
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Contrary to what the name suggests, this assembly resource 
            // is yet another type of stream also, in addition to being 
            // rich text.
            System.Reflection.Assembly myAssembly = Assembly.GetExecutingAssembly();
            // GetManifestResourceStream returns null when no embedded resource has exactly this
            // namespace-qualified name.
            using (Stream txtStream = myAssembly.GetManifestResourceStream(
                "Metronome.Resources.Description.rtf"))
            {
                this.richTextBoxWelcome.LoadFile(txtStream, 
                    RichTextBoxStreamType.RichText);
                this.richTextBoxWelcome.Visible = true;
            }
        }
    }
}
