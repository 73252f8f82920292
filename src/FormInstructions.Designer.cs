namespace S_plane
{
    partial class FormInstructions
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
            this.textBoxInstructions = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxInstructions
            // 
            this.textBoxInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxInstructions.Location = new System.Drawing.Point(0, 0);
            this.textBoxInstructions.Multiline = true;
            this.textBoxInstructions.Name = "textBoxInstructions";
            this.textBoxInstructions.ReadOnly = true;
            this.textBoxInstructions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInstructions.Size = new System.Drawing.Size(460, 330);
            this.textBoxInstructions.TabIndex = 0;
            this.textBoxInstructions.Text = "The left panel is the s-plane, from -2 to +2 on both axes. A circle is a zero and a cross is a pole. " +
                "The plots on the right show the frequency response and the time response; they follow every change at once.\r\n\r\n" +
                "The three buttons on the left: top, zero; middle, pole; bottom, trash.\r\n\r\n" +
                "Placing: press the zero or pole button, then click on the plane. An item placed off the real axis comes with its complex conjugate.\r\n\r\n" +
                "Dragging: hover over an item until it is highlighted, then drag it. Its conjugate follows; dragged across the real axis, a pair splits or joins.\r\n\r\n" +
                "Dropping an item off the plane (beyond 2.05 on either axis) deletes it.\r\n\r\n" +
                "Trash: press the trash button, then click a highlighted item to delete it.\r\n\r\n" +
                "Keys: Delete removes the highlighted item. Escape cancels the zero, pole or trash tool; so does a click outside the plane.\r\n\r\n" +
                "File > New clears all zeros and poles.\r\n\r\n" +
                "Options chooses the plots shown, the frequency plot's axes (linear magnitude, dB or phase; linear or log frequency), " +
                "and the time response (impulse, step, or a steady-state sinusoid at the frequency Omega).";
            // 
            // FormInstructions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 330);
            this.Controls.Add(this.textBoxInstructions);
            this.Name = "FormInstructions";
            this.Text = "Instructions";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxInstructions;
    }
}
