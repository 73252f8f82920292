using System;
using System.Reflection;
using System.Windows.Forms;

namespace S_plane
{
    /// <summary>
    /// Shows the program's name, its version and what it does.
    /// </summary>
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
