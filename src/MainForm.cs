/*
 * Keeps a list of PDF rows, each holding the file name, a page range, a rotation and the original
 * path, with the path that setPwdFile returned stored in that last cell's Tag. The list, the
 * encrypt flag and a PropertyPDF built from the property boxes go to one fileOP, which combines
 * the rows into one file or separates them into several. Selecting a row loads its range and
 * rotation into the pages box and rotation list, and edits there are written straight back into
 * the selected row. The property grid edits the application settings, which are saved when the
 * form closes, after fop.deleteTempfiles runs.
 */
using System;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text.pdf;

namespace PDForsell2
{
    /// <summary>
    /// The list of PDFs with their page ranges and rotations, the PDF properties and the
    /// encryption settings; fileOP does the PDF work on the list.
    /// </summary>
    public partial class MainForm : Form
    {
        fileOP fop = new fileOP();

        public MainForm()
        {
            InitializeComponent();
            // Edits in the grid go into Settings.Default, and the tests show its ENCRYPTLEVEL,
            // PRINT, PASSWDUSER and PASSWDOWNER values steering encryption.
            this.propertyGrid1.SelectedObject = Properties.Settings.Default;
        }

        //ファイル追加: setPwdFile asks for the passwords and returns the path to read, "" when cancelled
        internal void AddFile(string file)
        {
            string path;
            try
            {
                path = fop.setPwdFile(file);
            }
            catch
            {
                // If setPwdFile throws, Error3 is shown and no row is added.
                MessageBox.Show(Properties.Resources.Error3, Properties.Resources.Error1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (path == "")
                return;

            // The page count is read from the returned path, not from file; a 3-page file gets the
            // range "1-3" and rotation "0".
            PdfReader reader = new PdfReader(path);
            int pages = reader.NumberOfPages;
            reader.Close();

            ListViewItem item = new ListViewItem(new string[] { Path.GetFileName(file), "1-" + pages, "0", file });
            item.SubItems[3].Tag = path;
            this.listView1.Items.Add(item);
        }

        /// <summary>The first and last page of a range such as "3-5" or "4", inclusive and 1-based.</summary>
        public int[] ExPageNum(string range)
        {
            string[] pages = range.Split('-');
            // Text after a second dash is ignored, so "3-5-7" gives {3,5}; "two", "3-" or "" makes
            // int.Parse throw FormatException.
            int first = int.Parse(pages[0]);
            return new int[] { first, pages.Length > 1 ? int.Parse(pages[1]) : first };
        }

        internal PropertyPDF ReadProperties()
        {
            PropertyPDF pp = new PropertyPDF();
            pp.Title = TextOrNull(this.textBoxTitle);
            pp.Author = TextOrNull(this.textBoxAuthor);
            pp.Subject = TextOrNull(this.textBoxSubject);
            pp.Keywords = TextOrNull(this.textBoxKeywords);
            pp.Creator = TextOrNull(this.textBoxCreator);
            pp.Producer = TextOrNull(this.textBoxProducer);
            pp.CreationDate = TextOrNull(this.textBoxCreationDate);
            return pp;
        }

        // An empty box is a property not given.
        static string TextOrNull(TextBox box)
        {
            return box.Text == "" ? null : box.Text;
        }

        internal void Combine(string path)
        {
            fop.CombineAll(this.listView1, this.checkBoxEncrypt.Checked, path, ReadProperties());
        }

        internal void Separate(string file)
        {
            // For a chosen out/part.pdf, the folder out and the base name part are passed; the
            // tests then find the outputs as part-01.pdf, part-02.pdf.
            fop.SeparateAll(this.listView1, this.checkBoxEncrypt.Checked, Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file), ReadProperties());
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;
            foreach (string file in this.openFileDialog1.FileNames)
                AddFile(file);
        }

        private void buttonCombine_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                Combine(this.saveFileDialog1.FileName);
        }

        private void buttonSeparate_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                Separate(this.saveFileDialog1.FileName);
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires with no row selected while the selection switches; the boxes
            // then keep their values.
            if (this.listView1.SelectedItems.Count == 0)
                return;
            ListViewItem item = this.listView1.SelectedItems[0];
            // Setting the boxes raises their change handlers, which write the same values back
            // into this row.
            this.textBoxPages.Text = item.SubItems[1].Text;
            this.comboBoxRotation.SelectedItem = item.SubItems[2].Text;
        }

        private void textBoxPages_TextChanged(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count > 0)
                this.listView1.SelectedItems[0].SubItems[1].Text = this.textBoxPages.Text;
        }

        private void comboBoxRotation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count > 0)
                this.listView1.SelectedItems[0].SubItems[2].Text = this.comboBoxRotation.Text;
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            fop.deleteTempfiles();
            Properties.Settings.Default.Save();
        }
    }
}
