namespace Metronome
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.buttonPlay = new System.Windows.Forms.Button();
            this.imageListPlayStop = new System.Windows.Forms.ImageList(this.components);
            this.buttonAddMetronome = new System.Windows.Forms.Button();
            this.panelMetronomes = new System.Windows.Forms.Panel();
            this.checkBoxLockMeasureLength = new System.Windows.Forms.CheckBox();
            this.richTextBoxWelcome = new System.Windows.Forms.RichTextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // buttonPlay
            // 
            this.buttonPlay.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonPlay.AutoSize = true;
            this.buttonPlay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonPlay.ImageKey = "play";
            this.buttonPlay.ImageList = this.imageListPlayStop;
            this.buttonPlay.Location = new System.Drawing.Point(159, 408);
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Size = new System.Drawing.Size(62, 31);
            this.buttonPlay.TabIndex = 1;
            this.buttonPlay.Text = "Play";
            this.buttonPlay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPlay.UseVisualStyleBackColor = true;
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // imageListPlayStop
            // 
            this.imageListPlayStop.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPlayStop.ImageStream")));
            this.imageListPlayStop.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPlayStop.Images.SetKeyName(0, "play");
            this.imageListPlayStop.Images.SetKeyName(1, "stop");
            // 
            // buttonAddMetronome
            // 
            this.buttonAddMetronome.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonAddMetronome.AutoSize = true;
            this.buttonAddMetronome.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonAddMetronome.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddMetronome.Image")));
            this.buttonAddMetronome.Location = new System.Drawing.Point(227, 408);
            this.buttonAddMetronome.Name = "buttonAddMetronome";
            this.buttonAddMetronome.Size = new System.Drawing.Size(117, 31);
            this.buttonAddMetronome.TabIndex = 2;
            this.buttonAddMetronome.Text = "Add Metronome";
            this.buttonAddMetronome.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonAddMetronome.UseVisualStyleBackColor = true;
            this.buttonAddMetronome.Click += new System.EventHandler(this.buttonAddMetronome_Click);
            // 
            // panelMetronomes
            // 
            this.panelMetronomes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMetronomes.AutoScroll = true;
            this.panelMetronomes.Location = new System.Drawing.Point(2, 114);
            this.panelMetronomes.Name = "panelMetronomes";
            this.panelMetronomes.Size = new System.Drawing.Size(498, 288);
            this.panelMetronomes.TabIndex = 3;
            this.panelMetronomes.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelMetronomes_Layout);
            this.panelMetronomes.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.panelMetronomes_ControlRemoved);
            // 
            // checkBoxLockMeasureLength
            // 
            this.checkBoxLockMeasureLength.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.checkBoxLockMeasureLength.AutoSize = true;
            this.checkBoxLockMeasureLength.Checked = true;
            this.checkBoxLockMeasureLength.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLockMeasureLength.Enabled = false;
            this.checkBoxLockMeasureLength.Location = new System.Drawing.Point(127, 445);
            this.checkBoxLockMeasureLength.Name = "checkBoxLockMeasureLength";
            this.checkBoxLockMeasureLength.Size = new System.Drawing.Size(249, 17);
            this.checkBoxLockMeasureLength.TabIndex = 4;
            this.checkBoxLockMeasureLength.Text = "Lock measure length of secondary metronomes";
            this.checkBoxLockMeasureLength.UseVisualStyleBackColor = true;
            this.checkBoxLockMeasureLength.CheckedChanged += new System.EventHandler(this.checkBoxLockMeasureLength_CheckedChanged);
            // 
            // richTextBoxWelcome
            // 
            this.richTextBoxWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxWelcome.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxWelcome.Location = new System.Drawing.Point(8, 12);
            this.richTextBoxWelcome.Name = "richTextBoxWelcome";
            this.richTextBoxWelcome.ReadOnly = true;
            this.richTextBoxWelcome.Size = new System.Drawing.Size(487, 96);
            this.richTextBoxWelcome.TabIndex = 7;
            this.richTextBoxWelcome.TabStop = false;
            this.richTextBoxWelcome.Text = "";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkArea = new System.Windows.Forms.LinkArea(6, 32);
            this.linkLabel1.Location = new System.Drawing.Point(71, 465);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(373, 17);
            this.linkLabel1.TabIndex = 8;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Check http://www.quaveza.com/metronome for help, updates, and news.";
            this.linkLabel1.UseCompatibleTextRendering = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 487);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.richTextBoxWelcome);
            this.Controls.Add(this.checkBoxLockMeasureLength);
            this.Controls.Add(this.panelMetronomes);
            this.Controls.Add(this.buttonAddMetronome);
            this.Controls.Add(this.buttonPlay);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Rowan's Metronome Machine version beta 0.1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonPlay;
        private System.Windows.Forms.Button buttonAddMetronome;
        private System.Windows.Forms.ImageList imageListPlayStop;
        private System.Windows.Forms.Panel panelMetronomes;
        private System.Windows.Forms.CheckBox checkBoxLockMeasureLength;
        private System.Windows.Forms.RichTextBox richTextBoxWelcome;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
