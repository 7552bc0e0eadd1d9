using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Metronome
{
    /// <summary>
    /// A check box drawn as a button. Its image shows two separate flags, Checked and lit, as one
    /// of four keyed images. Setting Lit queues the redraw on the control's UI thread with
    /// BeginInvoke, so it can be set from another thread; this needs the window handle to exist.
    /// </summary>
    public class LightButton : CheckBox
    {
        private IContainer components;
        bool lit = false;
        ImageList imageList1;
   
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightButton));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "redButton");
            this.imageList1.Images.SetKeyName(1, "glowingRedButton");
            this.imageList1.Images.SetKeyName(2, "disabledButton");
            this.imageList1.Images.SetKeyName(3, "glowingDisabledButton");
            // 
            // LightButton
            // 
            this.Appearance = System.Windows.Forms.Appearance.Button;
            this.AutoSize = true;
            this.Checked = true;
            this.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ImageKey = "redButton";
            this.ImageList = this.imageList1;
            this.CheckedChanged += new System.EventHandler(this.LightButton_CheckedChanged);
            this.ResumeLayout(false);
        }

        public LightButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Picks one of four images from the pair (lit, Checked). For example, lit and unchecked
        /// gives glowingDisabledButton.
        /// </summary>
        public void UpdateImage() {
            if (lit)
            {
                if (this.Checked)
                {
                    this.ImageKey = "glowingRedButton";
                }
                else
                {
                    this.ImageKey = "glowingDisabledButton";
                }
            }
            else
            {
                if (this.Checked)
                {
                    this.ImageKey = "redButton";
                }
                else
                {
                    this.ImageKey = "disabledButton";
                }
            }
        }

        public bool Lit {
            get { return this.lit; }
            // The field is set at once, but the image only changes when the UI thread runs the
            // queued UpdateImage.
            set { this.lit = value; this.BeginInvoke(new System.Threading.ThreadStart(this.UpdateImage)); }
        }

        private void LightButton_CheckedChanged(object sender, EventArgs e)
        {
            // A change of Checked redraws directly, without BeginInvoke.
            this.UpdateImage();
        }
    }
}
