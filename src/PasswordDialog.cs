using System;
using System.IO;
using System.Windows.Forms;

namespace PDForsell2
{
    /// <summary>
    /// Asks for the open or edit password of a file; setPwdFile sets labelPasswordDialog and
    /// kindOfPassword before it shows the dialog, and reads the answer from the settings.
    /// </summary>
    public partial class PasswordDialog : Form
    {
        public PasswordDialog(string filename)
        {
            InitializeComponent();
            this.Text = Path.GetFileName(filename);
            this.labelPassword.Text = Properties.Settings.Default.labelPasswordDialog;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.kindOfPassword == "open")
                Properties.Settings.Default.openPassword = this.textBoxPassword.Text;
            else if (Properties.Settings.Default.kindOfPassword == "edit")
                Properties.Settings.Default.editPassword = this.textBoxPassword.Text;
            this.Close();
        }
    }
}
