namespace Metronome
{
    partial class MetronomeControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetronomeControl));
            this.upDownMeasureLength = new System.Windows.Forms.NumericUpDown();
            this.trackBarSpeed = new System.Windows.Forms.TrackBar();
            this.groupBoxTempo = new System.Windows.Forms.GroupBox();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.upDownSpeed = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelLights = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxSounds = new System.Windows.Forms.ComboBox();
            this.soundSetDefBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.upDownMeasureLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpeed)).BeginInit();
            this.groupBoxTempo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.soundSetDefBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // upDownMeasureLength
            // 
            this.upDownMeasureLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upDownMeasureLength.Location = new System.Drawing.Point(160, 82);
            this.upDownMeasureLength.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.upDownMeasureLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownMeasureLength.Name = "upDownMeasureLength";
            this.upDownMeasureLength.Size = new System.Drawing.Size(40, 22);
            this.upDownMeasureLength.TabIndex = 3;
            this.upDownMeasureLength.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.upDownMeasureLength.ValueChanged += new System.EventHandler(this.upDownMeasureLength_ValueChanged);
            // 
            // trackBarSpeed
            // 
            this.trackBarSpeed.BackColor = System.Drawing.Color.Black;
            this.trackBarSpeed.Location = new System.Drawing.Point(39, 32);
            this.trackBarSpeed.Maximum = 400;
            this.trackBarSpeed.Minimum = 30;
            this.trackBarSpeed.Name = "trackBarSpeed";
            this.trackBarSpeed.Size = new System.Drawing.Size(331, 45);
            this.trackBarSpeed.TabIndex = 4;
            this.trackBarSpeed.TickFrequency = 10;
            this.trackBarSpeed.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarSpeed.Value = 120;
            this.trackBarSpeed.Scroll += new System.EventHandler(this.trackBarSpeed_Scroll);
            // 
            // groupBoxTempo
            // 
            this.groupBoxTempo.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxTempo.Controls.Add(this.buttonDelete);
            this.groupBoxTempo.Controls.Add(this.label1);
            this.groupBoxTempo.Controls.Add(this.upDownSpeed);
            this.groupBoxTempo.Controls.Add(this.trackBarSpeed);
            this.groupBoxTempo.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxTempo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTempo.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTempo.Name = "groupBoxTempo";
            this.groupBoxTempo.Size = new System.Drawing.Size(409, 81);
            this.groupBoxTempo.TabIndex = 5;
            this.groupBoxTempo.TabStop = false;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
            this.buttonDelete.Location = new System.Drawing.Point(383, 0);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(26, 26);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Visible = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(102, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 18);
            this.label1.TabIndex = 6;
            this.label1.Text = "Beats per minute:";
            // 
            // upDownSpeed
            // 
            this.upDownSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upDownSpeed.Location = new System.Drawing.Point(243, 9);
            this.upDownSpeed.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.upDownSpeed.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.upDownSpeed.Name = "upDownSpeed";
            this.upDownSpeed.Size = new System.Drawing.Size(63, 22);
            this.upDownSpeed.TabIndex = 5;
            this.upDownSpeed.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.upDownSpeed.ValueChanged += new System.EventHandler(this.upDownSpeed_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(4, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(155, 18);
            this.label2.TabIndex = 7;
            this.label2.Text = "Beats per measure:";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "redButton.png");
            this.imageList1.Images.SetKeyName(1, "glowingRedButton.png");
            this.imageList1.Images.SetKeyName(2, "disabledButton.png");
            this.imageList1.Images.SetKeyName(3, "glowingDisabledButton.png");
            // 
            // panelLights
            // 
            this.panelLights.BackColor = System.Drawing.Color.Transparent;
            this.panelLights.Location = new System.Drawing.Point(5, 112);
            this.panelLights.Name = "panelLights";
            this.panelLights.Size = new System.Drawing.Size(399, 26);
            this.panelLights.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(206, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 18);
            this.label4.TabIndex = 10;
            this.label4.Text = "Sounds:";
            // 
            // comboBoxSounds
            // 
            this.comboBoxSounds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSounds.FormattingEnabled = true;
            this.comboBoxSounds.Location = new System.Drawing.Point(273, 83);
            this.comboBoxSounds.Name = "comboBoxSounds";
            this.comboBoxSounds.Size = new System.Drawing.Size(132, 21);
            this.comboBoxSounds.TabIndex = 11;
            this.comboBoxSounds.SelectedIndexChanged += new System.EventHandler(this.comboBoxSounds_SelectedIndexChanged);
            // 
            // MetronomeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.comboBoxSounds);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panelLights);
            this.Controls.Add(this.groupBoxTempo);
            this.Controls.Add(this.upDownMeasureLength);
            this.Name = "MetronomeControl";
            this.Size = new System.Drawing.Size(409, 144);
            ((System.ComponentModel.ISupportInitialize)(this.upDownMeasureLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpeed)).EndInit();
            this.groupBoxTempo.ResumeLayout(false);
            this.groupBoxTempo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.soundSetDefBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NumericUpDown upDownMeasureLength;
        private System.Windows.Forms.TrackBar trackBarSpeed;
        private System.Windows.Forms.GroupBox groupBoxTempo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown upDownSpeed;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button buttonDelete;
        public Metronome metronome;
        private System.Windows.Forms.Panel panelLights;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxSounds;
        private System.Windows.Forms.BindingSource soundSetDefBindingSource;
    }
}
