/*
 * Drives MainForm as a user would: TwoItems adds two PDFs and sets their ranges and rotation
 * through the pages box and rotation list. Each test then calls Combine or Separate, expects
 * Ui.Answer to give a single resource string, and reads the output back with PdfReader. Each test
 * gets its own folder in dir, since xUnit builds a new class instance per test. The encryption
 * test changes the shared Settings.Default and restores it before closing the form, because
 * closing saves the settings.
 */
using System.IO;
using System.Text;
using iTextSharp.text.pdf;
using PDForsell2.Properties;
using Xunit;

namespace PDForsell2.Tests
{
    public class JobTests
    {
        readonly string dir = Ui.NewFolder();

        // a.pdf (3 pages, /TwoColumnLeft) as "2-3", selected; b.pdf (2 pages) as "1-1" rotated 90,
        // set through the pages box and the rotation list as a user sets them.
        MainForm TwoItems()
        {
            MainForm form = new MainForm();
            // Show creates the window handle, so selecting a row raises SelectedIndexChanged and
            // the boxes reach the rows.
            form.Show();
            form.AddFile(Ui.MakePdf(Path.Combine(dir, "a.pdf"), 3, layout: PdfWriter.PageLayoutTwoColumnLeft));
            form.AddFile(Ui.MakePdf(Path.Combine(dir, "b.pdf"), 2));
            form.listView1.Items[1].Selected = true;
            form.textBoxPages.Text = "1-1";
            form.comboBoxRotation.SelectedItem = "90";
            // With MultiSelect off, this deselects b.pdf; the handler loads "1-3" and "0", and the
            // next line changes only a.pdf's range.
            form.listView1.Items[0].Selected = true;
            form.textBoxPages.Text = "2-3";
            return form;
        }

        [Fact]
        public void CombineJoinsRangesRotatesAndKeepsPropertiesAndLayout()
        {
            MainForm form = TwoItems();
            string output = Path.Combine(dir, "joined.pdf");
            form.textBoxTitle.Text = "Joined";
            Assert.Equal(new[] { Resources.Dialog5 }, Ui.Answer(() => form.Combine(output)));
            form.Close();

            PdfReader reader = new PdfReader(output);
            // That is two pages from a.pdf plus one from b.pdf; page 3 is b's page turned 90
            // degrees, so a 595 by 842 point page reads 842 wide and 595 high.
            Assert.Equal(3, reader.NumberOfPages);
            Assert.Equal(842f, reader.GetPageSizeWithRotation(3).Width);
            Assert.Equal(595f, reader.GetPageSizeWithRotation(3).Height);
            Assert.Equal("Joined", reader.Info["Title"]);
            Assert.Equal("/TwoColumnLeft", reader.Catalog.Get(PdfName.Pagelayout).ToString());
            reader.Close();
        }

        [Fact]
        public void CombineShowsErrorWithoutSelectionOrWithBadRange()
        {
            MainForm form = TwoItems();
            try
            {
                // Item 1 was already deselected in TwoItems, so no row is selected now.
                form.listView1.Items[0].Selected = false;
                Assert.Equal(new[] { Resources.Error1 }, Ui.Answer(() => form.Combine(Path.Combine(dir, "none.pdf"))));
                form.listView1.Items[0].Selected = true;
                // The handler writes "two" into row 0, replacing the "2-3" that the reselection
                // loaded.
                form.textBoxPages.Text = "two";
                Assert.Equal(new[] { Resources.Error1 }, Ui.Answer(() => form.Combine(Path.Combine(dir, "bad.pdf"))));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void SeparateWritesNumberedFilesWithProperties()
        {
            MainForm form = TwoItems();
            form.textBoxAuthor.Text = "Writer";
            Assert.Equal(new[] { Resources.Dialog5 }, Ui.Answer(() => form.Separate(Path.Combine(dir, "part.pdf"))));
            form.Close();

            // part-01 holds pages 2-3 of a.pdf and part-02 holds page 1 of b.pdf, numbered in list
            // order.
            int[] pages = { 2, 1 };
            for (int i = 0; i < 2; i++)
            {
                PdfReader reader = new PdfReader(Path.Combine(dir, "part-0" + (i + 1) + ".pdf"));
                Assert.Equal(pages[i], reader.NumberOfPages);
                Assert.Equal("Writer", reader.Info["Author"]);
                reader.Close();
            }
        }

        [Fact]
        public void EncryptionFollowsLevelPasswordsAndPermissions()
        {
            MainForm form = TwoItems();
            form.checkBoxEncrypt.Checked = true;
            try
            {
                // Each file opens with the owner password alone; level 1 is expected to give
                // 40-bit and level 2 128-bit keys.
                Assert.Equal(PdfWriter.STANDARD_ENCRYPTION_40, CryptoMode(Encrypted(form, "level1", 1, 0, null, "o"), "o"));
                Assert.Equal(PdfWriter.STANDARD_ENCRYPTION_128, CryptoMode(Encrypted(form, "level2", 2, 0, null, "o"), "o"));

                string userOnly = Encrypted(form, "user", 1, 0, "u", null);
                // Once a user password is set, opening with no password throws, and the next
                // assertion expects 128-bit keys even at level 1.
                Assert.Throws<BadPasswordException>(() => new PdfReader(userOnly));
                Assert.Equal(PdfWriter.STANDARD_ENCRYPTION_128, CryptoMode(userOnly, "u"));
                // The settings give an unset password back as "" after a restart.
                Assert.Equal(PdfWriter.STANDARD_ENCRYPTION_128, CryptoMode(Encrypted(form, "emptyOwner", 1, 0, "u", ""), "u"));

                PdfReader reader = new PdfReader(Encrypted(form, "noprint", 2, 1, "u", "o"), Encoding.ASCII.GetBytes("o"));
                // PRINT = 1 is expected to clear the printing bit, even for a reader opened with
                // the owner password.
                Assert.Equal(0, reader.Permissions & PdfWriter.AllowPrinting);
                reader.Close();
            }
            finally
            {
                // Settings.Default is shared by all tests and saved by FormClosed, so it is reset
                // before form.Close.
                Settings.Default.ENCRYPTLEVEL = 0;
                Settings.Default.PRINT = 0;
                Settings.Default.PASSWDUSER = null;
                Settings.Default.PASSWDOWNER = null;
                form.Close();
            }
        }

        // Separates the list with the given settings; returns the first output file.
        string Encrypted(MainForm form, string name, int level, int print, string user, string owner)
        {
            Settings.Default.ENCRYPTLEVEL = level;
            Settings.Default.PRINT = print;
            Settings.Default.PASSWDUSER = user;
            Settings.Default.PASSWDOWNER = owner;
            Assert.Equal(new[] { Resources.Dialog5 }, Ui.Answer(() => form.Separate(Path.Combine(dir, name + ".pdf"))));
            return Path.Combine(dir, name + "-01.pdf");
        }

        // The key the reader finds in the /Encrypt dictionary (/V, /R, /Length): 40-bit or 128-bit.
        static int CryptoMode(string path, string password)
        {
            PdfReader reader = new PdfReader(path, Encoding.ASCII.GetBytes(password));
            int mode = reader.GetCryptoMode();
            reader.Close();
            return mode;
        }
    }
}
