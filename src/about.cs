/*
 * Shows the application's product name and version, and closes when OK is clicked.
 */
using System;
using System.Windows.Forms;

namespace sniffing
{
    public partial class about : Form
    {
        public about()
        {
            InitializeComponent();
            // Both values come from the assembly's attributes.
            lblProduct.Text = Application.ProductName;
            lblVersion.Text = "Version " + Application.ProductVersion;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
