namespace S_plane
{
    partial class FormOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxShow = new System.Windows.Forms.GroupBox();
            this.checkBoxFreqVisible = new System.Windows.Forms.CheckBox();
            this.checkBoxTimeVisible = new System.Windows.Forms.CheckBox();
            this.groupBoxFreqVert = new System.Windows.Forms.GroupBox();
            this.radioButtonMagLinear = new System.Windows.Forms.RadioButton();
            this.radioButtonMagLog = new System.Windows.Forms.RadioButton();
            this.radioButtonPhase = new System.Windows.Forms.RadioButton();
            this.groupBoxFreqHoriz = new System.Windows.Forms.GroupBox();
            this.radioButtonLinear = new System.Windows.Forms.RadioButton();
            this.radioButtonLog = new System.Windows.Forms.RadioButton();
            this.groupBoxTime = new System.Windows.Forms.GroupBox();
            this.radioButtonImpulse = new System.Windows.Forms.RadioButton();
            this.radioButtonStep = new System.Windows.Forms.RadioButton();
            this.radioButtonSSS = new System.Windows.Forms.RadioButton();
            this.labelOmega = new System.Windows.Forms.Label();
            this.numericUpDownOmega = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxShow.SuspendLayout();
            this.groupBoxFreqVert.SuspendLayout();
            this.groupBoxFreqHoriz.SuspendLayout();
            this.groupBoxTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOmega)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxShow
            // 
            this.groupBoxShow.Controls.Add(this.checkBoxFreqVisible);
            this.groupBoxShow.Controls.Add(this.checkBoxTimeVisible);
            this.groupBoxShow.Location = new System.Drawing.Point(12, 12);
            this.groupBoxShow.Name = "groupBoxShow";
            this.groupBoxShow.Size = new System.Drawing.Size(190, 70);
            this.groupBoxShow.TabIndex = 0;
            this.groupBoxShow.TabStop = false;
            this.groupBoxShow.Text = "Show";
            // 
            // checkBoxFreqVisible
            // 
            this.checkBoxFreqVisible.AutoSize = true;
            this.checkBoxFreqVisible.Location = new System.Drawing.Point(10, 20);
            this.checkBoxFreqVisible.Name = "checkBoxFreqVisible";
            this.checkBoxFreqVisible.TabIndex = 0;
            this.checkBoxFreqVisible.Text = "Frequency response";
            this.checkBoxFreqVisible.UseVisualStyleBackColor = true;
            // 
            // checkBoxTimeVisible
            // 
            this.checkBoxTimeVisible.AutoSize = true;
            this.checkBoxTimeVisible.Location = new System.Drawing.Point(10, 44);
            this.checkBoxTimeVisible.Name = "checkBoxTimeVisible";
            this.checkBoxTimeVisible.TabIndex = 1;
            this.checkBoxTimeVisible.Text = "Time response";
            this.checkBoxTimeVisible.UseVisualStyleBackColor = true;
            // 
            // groupBoxFreqVert
            // 
            this.groupBoxFreqVert.Controls.Add(this.radioButtonMagLinear);
            this.groupBoxFreqVert.Controls.Add(this.radioButtonMagLog);
            this.groupBoxFreqVert.Controls.Add(this.radioButtonPhase);
            this.groupBoxFreqVert.Location = new System.Drawing.Point(12, 88);
            this.groupBoxFreqVert.Name = "groupBoxFreqVert";
            this.groupBoxFreqVert.Size = new System.Drawing.Size(190, 94);
            this.groupBoxFreqVert.TabIndex = 1;
            this.groupBoxFreqVert.TabStop = false;
            this.groupBoxFreqVert.Text = "Frequency plot: vertical axis";
            // 
            // radioButtonMagLinear
            // 
            this.radioButtonMagLinear.AutoSize = true;
            this.radioButtonMagLinear.Location = new System.Drawing.Point(10, 20);
            this.radioButtonMagLinear.Name = "radioButtonMagLinear";
            this.radioButtonMagLinear.TabIndex = 0;
            this.radioButtonMagLinear.Text = "Magnitude (linear)";
            this.radioButtonMagLinear.UseVisualStyleBackColor = true;
            // 
            // radioButtonMagLog
            // 
            this.radioButtonMagLog.AutoSize = true;
            this.radioButtonMagLog.Location = new System.Drawing.Point(10, 44);
            this.radioButtonMagLog.Name = "radioButtonMagLog";
            this.radioButtonMagLog.TabIndex = 1;
            this.radioButtonMagLog.Text = "Magnitude (dB)";
            this.radioButtonMagLog.UseVisualStyleBackColor = true;
            // 
            // radioButtonPhase
            // 
            this.radioButtonPhase.AutoSize = true;
            this.radioButtonPhase.Location = new System.Drawing.Point(10, 68);
            this.radioButtonPhase.Name = "radioButtonPhase";
            this.radioButtonPhase.TabIndex = 2;
            this.radioButtonPhase.Text = "Phase";
            this.radioButtonPhase.UseVisualStyleBackColor = true;
            // 
            // groupBoxFreqHoriz
            // 
            this.groupBoxFreqHoriz.Controls.Add(this.radioButtonLinear);
            this.groupBoxFreqHoriz.Controls.Add(this.radioButtonLog);
            this.groupBoxFreqHoriz.Location = new System.Drawing.Point(12, 188);
            this.groupBoxFreqHoriz.Name = "groupBoxFreqHoriz";
            this.groupBoxFreqHoriz.Size = new System.Drawing.Size(190, 70);
            this.groupBoxFreqHoriz.TabIndex = 2;
            this.groupBoxFreqHoriz.TabStop = false;
            this.groupBoxFreqHoriz.Text = "Frequency plot: horizontal axis";
            // 
            // radioButtonLinear
            // 
            this.radioButtonLinear.AutoSize = true;
            this.radioButtonLinear.Location = new System.Drawing.Point(10, 20);
            this.radioButtonLinear.Name = "radioButtonLinear";
            this.radioButtonLinear.TabIndex = 0;
            this.radioButtonLinear.Text = "Linear";
            this.radioButtonLinear.UseVisualStyleBackColor = true;
            // 
            // radioButtonLog
            // 
            this.radioButtonLog.AutoSize = true;
            this.radioButtonLog.Location = new System.Drawing.Point(10, 44);
            this.radioButtonLog.Name = "radioButtonLog";
            this.radioButtonLog.TabIndex = 1;
            this.radioButtonLog.Text = "Log";
            this.radioButtonLog.UseVisualStyleBackColor = true;
            // 
            // groupBoxTime
            // 
            this.groupBoxTime.Controls.Add(this.radioButtonImpulse);
            this.groupBoxTime.Controls.Add(this.radioButtonStep);
            this.groupBoxTime.Controls.Add(this.radioButtonSSS);
            this.groupBoxTime.Controls.Add(this.labelOmega);
            this.groupBoxTime.Controls.Add(this.numericUpDownOmega);
            this.groupBoxTime.Location = new System.Drawing.Point(214, 12);
            this.groupBoxTime.Name = "groupBoxTime";
            this.groupBoxTime.Size = new System.Drawing.Size(200, 146);
            this.groupBoxTime.TabIndex = 3;
            this.groupBoxTime.TabStop = false;
            this.groupBoxTime.Text = "Time response";
            // 
            // radioButtonImpulse
            // 
            this.radioButtonImpulse.AutoSize = true;
            this.radioButtonImpulse.Location = new System.Drawing.Point(10, 20);
            this.radioButtonImpulse.Name = "radioButtonImpulse";
            this.radioButtonImpulse.TabIndex = 0;
            this.radioButtonImpulse.Text = "Impulse";
            this.radioButtonImpulse.UseVisualStyleBackColor = true;
            // 
            // radioButtonStep
            // 
            this.radioButtonStep.AutoSize = true;
            this.radioButtonStep.Location = new System.Drawing.Point(10, 44);
            this.radioButtonStep.Name = "radioButtonStep";
            this.radioButtonStep.TabIndex = 1;
            this.radioButtonStep.Text = "Step";
            this.radioButtonStep.UseVisualStyleBackColor = true;
            // 
            // radioButtonSSS
            // 
            this.radioButtonSSS.AutoSize = true;
            this.radioButtonSSS.Location = new System.Drawing.Point(10, 68);
            this.radioButtonSSS.Name = "radioButtonSSS";
            this.radioButtonSSS.TabIndex = 2;
            this.radioButtonSSS.Text = "Steady-state sinusoid";
            this.radioButtonSSS.UseVisualStyleBackColor = true;
            // 
            // labelOmega
            // 
            this.labelOmega.AutoSize = true;
            this.labelOmega.Location = new System.Drawing.Point(10, 104);
            this.labelOmega.Name = "labelOmega";
            this.labelOmega.TabIndex = 3;
            this.labelOmega.Text = "Omega (rad/s):";
            // 
            // numericUpDownOmega
            // 
            this.numericUpDownOmega.DecimalPlaces = 2;
            this.numericUpDownOmega.Increment = new decimal(new int[] {1, 0, 0, 65536});
            this.numericUpDownOmega.Location = new System.Drawing.Point(100, 101);
            this.numericUpDownOmega.Name = "numericUpDownOmega";
            this.numericUpDownOmega.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownOmega.TabIndex = 4;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(258, 230);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(339, 230);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormOptions
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(426, 268);
            this.Controls.Add(this.groupBoxShow);
            this.Controls.Add(this.groupBoxFreqVert);
            this.Controls.Add(this.groupBoxFreqHoriz);
            this.Controls.Add(this.groupBoxTime);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.Text = "Options";
            this.groupBoxShow.ResumeLayout(false);
            this.groupBoxShow.PerformLayout();
            this.groupBoxFreqVert.ResumeLayout(false);
            this.groupBoxFreqVert.PerformLayout();
            this.groupBoxFreqHoriz.ResumeLayout(false);
            this.groupBoxFreqHoriz.PerformLayout();
            this.groupBoxTime.ResumeLayout(false);
            this.groupBoxTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOmega)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxShow;
        private System.Windows.Forms.CheckBox checkBoxFreqVisible;
        private System.Windows.Forms.CheckBox checkBoxTimeVisible;
        private System.Windows.Forms.GroupBox groupBoxFreqVert;
        private System.Windows.Forms.RadioButton radioButtonMagLinear;
        private System.Windows.Forms.RadioButton radioButtonMagLog;
        private System.Windows.Forms.RadioButton radioButtonPhase;
        private System.Windows.Forms.GroupBox groupBoxFreqHoriz;
        private System.Windows.Forms.RadioButton radioButtonLinear;
        private System.Windows.Forms.RadioButton radioButtonLog;
        private System.Windows.Forms.GroupBox groupBoxTime;
        private System.Windows.Forms.RadioButton radioButtonImpulse;
        private System.Windows.Forms.RadioButton radioButtonStep;
        private System.Windows.Forms.RadioButton radioButtonSSS;
        private System.Windows.Forms.Label labelOmega;
        private System.Windows.Forms.NumericUpDown numericUpDownOmega;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
