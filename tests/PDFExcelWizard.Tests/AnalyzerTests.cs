/*
 * Drives the Analyze button after a full run. Two PDFs are picked through the file dialog and
 * converted, and then Analyze is expected to show the first picked file's text and write
 * SrcWaterMarked.pdf, holding spaced-out REPORT text, into the output folder.
 */
using System.IO;
using System.Windows.Forms;
using UglyToad.PdfPig;
using Xunit;

public class AnalyzerTests
{
    [Fact]
    public void AnalyzeShowsTheFirstPickedPdfsTextAndWritesAStampedCopy()
    {
        using (Wizard wizard = new Wizard())
        {
            wizard.FilesToPick = new[] { wizard.MakePdf("src/first.pdf", null, "Alpha words"), wizard.MakePdf("src/second.pdf", null, "Beta") };
            string output = wizard.InFolder("out");
            wizard.Find<TextBox>("ca433ef0fef87ef35483dde64ae819346").Text = output;
            wizard.Find<Button>("btnSelectSource").PerformClick();
            wizard.Find<Button>("btnFinish").PerformClick();
            // The run is over once there are two messages and Finish is enabled again.
            wizard.RunUntil(() => wizard.Messages.Count == 2 && wizard.Find<Button>("btnFinish").Enabled);

            wizard.Find<Button>("btnBrowse").PerformClick();

            Assert.Equal("Alpha words", wizard.Messages[2].Trim());
            using (PdfDocument stamped = PdfDocument.Open(Path.Combine(output, "SrcWaterMarked.pdf")))
                Assert.Contains("R E P O R T", stamped.GetPage(1).Text);
        }
    }
}
