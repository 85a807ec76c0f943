using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EMLConverterWizard;
using iTextSharp.text.pdf;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The real MainWindow, shown on the test thread, with a timer that answers every dialog it opens:
/// the password dialog gets Password, the file dialog picks FilesToPick, a message box is read into
/// Messages and answered No where it asks, else OK.
/// </summary>
public sealed class Wizard : IDisposable
{
    public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
    public readonly MainWindow Window = new MainWindow();
    public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    public readonly List<string> Messages = new List<string>();
    public string Password;
    public string[] FilesToPick;
    private readonly Timer answerer = new Timer { Interval = 100 };
    private readonly HashSet<Form> answered = new HashSet<Form>();

    static Wizard()
    {
        // As the start command: the analyzer is looked for in the working folder, Explorer on PATH.
        Environment.CurrentDirectory = Stubs;
        Environment.SetEnvironmentVariable("PATH", Stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
    }

    public Wizard()
    {
        Directory.CreateDirectory(Folder);
        Window.Show();
        answerer.Tick += delegate { Answer(); };
        answerer.Start();
    }

    public T Find<T>(string name) where T : Control => (T)Window.Controls.Find(name, true).Single();

    public string InFolder(params string[] parts) => Path.Combine(new[] { Folder }.Concat(parts).ToArray());

    /// <summary>Writes a PDF with one page a text, under an open password where one is given.</summary>
    public string MakePdf(string relativePath, string password, params string[] pages)
    {
        string path = InFolder(relativePath);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        var document = new iTextSharp.text.Document();
        var writer = PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
        if (password != null)
            writer.SetEncryption(Encoding.ASCII.GetBytes(password), Encoding.ASCII.GetBytes("owner"), PdfWriter.AllowPrinting, PdfWriter.STANDARD_ENCRYPTION_128);
        document.Open();
        for (int i = 0; i < pages.Length; i++)
        {
            if (i > 0)
                document.NewPage();
            document.Add(new iTextSharp.text.Paragraph(pages[i]));
        }
        document.Close();
        return path;
    }

    public void RunUntil(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "timed out");
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
    }

    private void Answer()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
        {
            if (form == Window || !answered.Add(form))
                continue;
            if (form is textPdfPasswordCaption)
                form.BeginInvoke((MethodInvoker)delegate
                {
                    form.Controls.Find("txtPassword", true).Single().Text = Password;
                    ((Button)form.Controls.Find("btnOK", true).Single()).PerformClick();
                });
            else if (form.Text == "Open")
                form.BeginInvoke((MethodInvoker)delegate
                {
                    form.Controls.OfType<ComboBox>().Single(box => box.Text == "").Text = string.Join(" ", FilesToPick.Select(file => "\"" + file + "\""));
                    form.Controls.OfType<Button>().Single(button => button.Text == "Open").PerformClick();
                });
            else if (form.GetType().Name == "MessageBoxForm")
            {
                // Mono's message box draws its text itself and keeps it in this field.
                Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                Button[] buttons = form.Controls.OfType<Button>().ToArray();
                Button answer = buttons.FirstOrDefault(button => button.Text == "No") ?? buttons.Single(button => button.Text == "OK");
                form.BeginInvoke((MethodInvoker)answer.PerformClick);
            }
            else
                answered.Remove(form);
        }
    }

    public void Dispose()
    {
        answerer.Dispose();
        Window.Dispose();
        Directory.Delete(Folder, true);
    }
}
