using System;
using System.Windows.Forms;

namespace sniffing
{
    /// <summary>
    /// Asks where to save a detected link and how to convert it, then hands it to
    /// DownloaderConverter.
    /// </summary>
    public partial class BeginDownload : Form
    {
        private string download_url;
        private string format;

        /// <summary>
        /// _format is the extension the download is saved with, as btnDownloadConvert_Click in
        /// Form1 works it out from the filter.
        /// </summary>
        public BeginDownload(string _download_url, string _format)
        {
            InitializeComponent();
            download_url = _download_url;
            format = _format;
            lblUrl.Text = download_url;
            lblFormat.Text = format;
            cmbConversion.SelectedIndex = 0;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = fbd.SelectedPath;
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (txtFileName.Text == "")
            {
                MessageBox.Show("Please enter a file name!");
            }
            else if (txtFolder.Text == "")
            {
                MessageBox.Show("Please select a folder!");
            }
            else
            {
                DownloaderConverter dc = new DownloaderConverter(chkConvert.Checked, download_url, cmbConversion.Text, format, txtFileName.Text, txtFolder.Text);
                dc.Show();
                Close();
            }
        }
    }
}
