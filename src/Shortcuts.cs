using System;
using System.Windows.Forms;

namespace sniffing
{
    /// <summary>
    /// Lists the keys that Form1 handles.
    /// </summary>
    public partial class Shortcuts : Form
    {
        public Shortcuts()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
