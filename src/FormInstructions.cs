using System.Windows.Forms;

namespace S_plane
{
    /// <summary>
    /// Tells how to use the program.
    /// </summary>
    public partial class FormInstructions : Form
    {
        public FormInstructions()
        {
            InitializeComponent();
        }
    }
}
