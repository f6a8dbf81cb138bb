/*
 * Drives MainForm.AddFile and the closing of the form, checking the rows added to listView1 and
 * the files left on disk. Each test makes its own PDFs in a fresh temp folder. AddFile runs
 * through Ui.Answer, which fills in or cancels password prompts and returns the captions of any
 * other dialogs it closed. An empty caption list therefore means no message box appeared.
 */
using System.IO;
using iTextSharp.text.pdf;
using PDForsell2.Properties;
using Xunit;

namespace PDForsell2.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void AddFileListsPlainAndUnlockedFilesAndSkipsCancelledAndBadOnes()
        {
            string dir = Ui.NewFolder();
            string plain = Ui.MakePdf(Path.Combine(dir, "plain.pdf"), 3);
            // Encrypted with user password "u" and owner password "o", so AddFile has to prompt
            // before it can read the file.
            string locked = Ui.MakePdf(Path.Combine(dir, "locked.pdf"), 2, "u", "o");
            string text = Path.Combine(dir, "notes.pdf");
            File.WriteAllText(text, "no pdf here");
            MainForm form = new MainForm();
            form.Show();
            try
            {
                Assert.Empty(Ui.Answer(() => form.AddFile(plain)));
                ListViewItemAssert(form, 0, "plain.pdf", "1-3", plain);

                // The answer depends on the kindOfPassword setting when the prompt appears: "u" if
                // it reads "open", and "o" otherwise.
                Assert.Empty(Ui.Answer(() => form.AddFile(locked), kind => kind == "open" ? "u" : "o"));
                // The row's tag holds a decrypted copy written beside the source, not locked.pdf
                // itself.
                string unlocked = (string)form.listView1.Items[1].SubItems[3].Tag;
                Assert.EndsWith("locked_unlocked.pdf", unlocked);
                ListViewItemAssert(form, 1, "locked.pdf", "1-2", unlocked);
                PdfReader reader = new PdfReader(unlocked);
                Assert.False(reader.IsEncrypted());
                reader.Close();

                // Cancelling the prompt shows no message and adds no row, as the count of two
                // below confirms.
                Assert.Empty(Ui.Answer(() => form.AddFile(locked), kind => null));
                // A file that is not a PDF yields exactly one message box, captioned
                // Resources.Error1, and no row.
                Assert.Equal(new[] { Resources.Error1 }, Ui.Answer(() => form.AddFile(text)));
                Assert.Equal(2, form.listView1.Items.Count);
            }
            finally
            {
                form.Close();
            }
        }

        static void ListViewItemAssert(MainForm form, int index, string name, string range, string tag)
        {
            var item = form.listView1.Items[index];
            Assert.Equal(name, item.Text);
            Assert.Equal(range, item.SubItems[1].Text);
            Assert.Equal("0", item.SubItems[2].Text);
            Assert.Equal(tag, item.SubItems[3].Tag);
        }

        [Fact]
        public void ClosingRemovesUnlockedCopies()
        {
            string locked = Ui.MakePdf(Path.Combine(Ui.NewFolder(), "closing.pdf"), 1, "u", "o");
            MainForm form = new MainForm();
            form.Show();
            Ui.Answer(() => form.AddFile(locked), kind => "o");
            string unlocked = (string)form.listView1.Items[0].SubItems[3].Tag;
            Assert.True(File.Exists(unlocked));
            // Closing the form must delete the decrypted copy that AddFile made.
            form.Close();
            Assert.False(File.Exists(unlocked));
        }
    }
}
