namespace S_plane
{
    public partial class FormMain : System.Windows.Forms.Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.instructionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelButton = new System.Windows.Forms.Panel();
            this.buttonTrash = new System.Windows.Forms.Button();
            this.buttonZero = new System.Windows.Forms.Button();
            this.buttonPole = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelSPlane = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.frequencyPlot1 = new S_plane.FrequencyPlot();
            this.timePlot1 = new S_plane.TimePlot();
            this.menuStrip1.SuspendLayout();
            this.panelButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1010, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click_1);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.instructionsToolStripMenuItem,
            this.abtToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // instructionsToolStripMenuItem
            // 
            this.instructionsToolStripMenuItem.Name = "instructionsToolStripMenuItem";
            this.instructionsToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.instructionsToolStripMenuItem.Text = "Instructions";
            this.instructionsToolStripMenuItem.Click += new System.EventHandler(this.instructionsToolStripMenuItem_Click);
            // 
            // abtToolStripMenuItem
            // 
            this.abtToolStripMenuItem.Name = "abtToolStripMenuItem";
            this.abtToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.abtToolStripMenuItem.Text = "About";
            this.abtToolStripMenuItem.Click += new System.EventHandler(this.abtToolStripMenuItem_Click);
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.buttonTrash);
            this.panelButton.Controls.Add(this.buttonZero);
            this.panelButton.Controls.Add(this.buttonPole);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButton.Location = new System.Drawing.Point(0, 24);
            this.panelButton.Margin = new System.Windows.Forms.Padding(0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(40, 368);
            this.panelButton.TabIndex = 1;
            this.panelButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownNotInSPlane);
            // 
            // buttonTrash
            // 
            this.buttonTrash.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonTrash.Image = ((System.Drawing.Image)(resources.GetObject("buttonTrash.Image")));
            this.buttonTrash.Location = new System.Drawing.Point(2, 217);
            this.buttonTrash.Name = "buttonTrash";
            this.buttonTrash.Size = new System.Drawing.Size(35, 35);
            this.buttonTrash.TabIndex = 3;
            this.buttonTrash.UseVisualStyleBackColor = true;
            this.buttonTrash.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTrash_MouseDown);
            // 
            // buttonZero
            // 
            this.buttonZero.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonZero.Image = ((System.Drawing.Image)(resources.GetObject("buttonZero.Image")));
            this.buttonZero.Location = new System.Drawing.Point(3, 115);
            this.buttonZero.Name = "buttonZero";
            this.buttonZero.Size = new System.Drawing.Size(35, 35);
            this.buttonZero.TabIndex = 1;
            this.buttonZero.UseVisualStyleBackColor = true;
            this.buttonZero.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonZero_MouseDown);
            // 
            // buttonPole
            // 
            this.buttonPole.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonPole.Image = ((System.Drawing.Image)(resources.GetObject("buttonPole.Image")));
            this.buttonPole.Location = new System.Drawing.Point(1, 166);
            this.buttonPole.Name = "buttonPole";
            this.buttonPole.Size = new System.Drawing.Size(35, 35);
            this.buttonPole.TabIndex = 2;
            this.buttonPole.UseVisualStyleBackColor = true;
            this.buttonPole.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPole_MouseDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(40, 24);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelSPlane);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(970, 368);
            this.splitContainer1.SplitterDistance = 321;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // panelSPlane
            // 
            this.panelSPlane.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSPlane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSPlane.Location = new System.Drawing.Point(0, 0);
            this.panelSPlane.Margin = new System.Windows.Forms.Padding(0);
            this.panelSPlane.Name = "panelSPlane";
            this.panelSPlane.Size = new System.Drawing.Size(321, 368);
            this.panelSPlane.TabIndex = 0;
            this.panelSPlane.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSPlane_Paint);
            this.panelSPlane.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSPlane_MouseDown);
            this.panelSPlane.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSPlane_MouseMove);
            this.panelSPlane.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSPlane_MouseUp);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.frequencyPlot1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.timePlot1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(645, 368);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // frequencyPlot1
            // 
            this.frequencyPlot1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frequencyPlot1.Location = new System.Drawing.Point(0, 0);
            this.frequencyPlot1.Margin = new System.Windows.Forms.Padding(0);
            this.frequencyPlot1.Name = "frequencyPlot1";
            this.frequencyPlot1.Size = new System.Drawing.Size(645, 184);
            this.frequencyPlot1.TabIndex = 0;
            this.frequencyPlot1.Text = "frequencyPlot1";
            this.frequencyPlot1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownNotInSPlane);
            // 
            // timePlot1
            // 
            this.timePlot1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timePlot1.Location = new System.Drawing.Point(0, 184);
            this.timePlot1.Margin = new System.Windows.Forms.Padding(0);
            this.timePlot1.Name = "timePlot1";
            this.timePlot1.Size = new System.Drawing.Size(645, 184);
            this.timePlot1.TabIndex = 1;
            this.timePlot1.Text = "timePlot1";
            this.timePlot1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownNotInSPlane);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 392);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelButton);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "S-plane";
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelButton.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Button buttonZero;
        private System.Windows.Forms.Button buttonPole;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panelSPlane;
        private FrequencyPlot frequencyPlot1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TimePlot timePlot1;
        private System.Windows.Forms.Button buttonTrash;
        private System.Windows.Forms.ToolStripMenuItem instructionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem abtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    }
}
