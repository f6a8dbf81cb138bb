/*
 * Makes scratch folders and small PDFs with iTextSharp, and runs a call that may open modal
 * dialogs while a WinForms timer handles them. Answer relies on the timer ticking on the UI thread
 * inside each dialog's own message loop. A dialog shown by the action is answered or closed within
 * about 100 ms, so the action can return. Parallel runs are turned off because all tests share
 * Application.OpenForms and the kindOfPassword setting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PDForsell2.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDForsell2.Tests
{
    /// <summary>Small PDFs made with the package, and the answers to the modal dialogs the program shows.</summary>
    static class Ui
    {
        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits without hyphens, so each call gets a distinct
            // folder.
            string dir = Path.Combine(Path.GetTempPath(), "pdforsell2-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // A4 portrait pages; userPw/ownerPw encrypt it, layout sets /PageLayout.
        public static string MakePdf(string path, int pages, string userPw = null, string ownerPw = null, int layout = 0)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                Document doc = new Document(PageSize.A4);
                PdfWriter writer = PdfWriter.GetInstance(doc, fs);
                // Whether the file is encrypted depends on the owner password alone, so userPw may
                // be null.
                if (ownerPw != null)
                    writer.SetEncryption(true, userPw, ownerPw, PdfWriter.AllowPrinting);
                if (layout != 0)
                    writer.ViewerPreferences = layout;
                doc.Open();
                for (int i = 1; i <= pages; i++)
                {
                    doc.NewPage();
                    doc.Add(new Paragraph("page " + i));
                }
                doc.Close();
            }
            return path;
        }

        // Runs action while a timer answers each PasswordDialog with answer(kindOfPassword)
        // (null: Cancel) and closes every other dialog; returns the captions of those it closed.
        public static List<string> Answer(Action action, Func<string, string> answer = null)
        {
            List<string> captions = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Copied to a list first because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The main form and hidden forms are left alone. The seen set stops a dialog
                    // from being handled twice if it is still listed on a later tick while it
                    // closes.
                    if (f is MainForm || !f.Visible || !seen.Add(f))
                        continue;
                    PasswordDialog pd = f as PasswordDialog;
                    if (pd == null)
                    {
                        captions.Add(f.Text);
                        f.Close();
                    }
                    else if (answer(Settings.Default.kindOfPassword) == null)
                        pd.buttonCancel.PerformClick();
                    else
                    {
                        pd.textBoxPassword.Text = answer(Settings.Default.kindOfPassword);
                        pd.buttonOK.PerformClick();
                    }
                }
            };
            timer.Start();
            // The timer is disposed even when the action throws, so it cannot act on dialogs
            // opened by later tests.
            try { action(); }
            finally { timer.Dispose(); }
            return captions;
        }
    }
}
