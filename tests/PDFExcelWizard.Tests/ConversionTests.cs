/*
 * Calls ReadFolderStructure directly on PDFs written by Wizard.MakePdf, with no button, and reads
 * the workbooks back with MiniExcel. The cases cover a single file becoming one workbook with a
 * sheet per page, a folder giving fewer workbooks than PDFs, and a protected file converted only
 * with the right password.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MiniExcelLibs;
using Xunit;

public class ConversionTests
{
    /// <summary>
    /// The rows are read without a header row, and their values are flattened in row order.
    /// OfType&lt;string&gt; drops the null cells that pad shorter lines, so only words remain.
    /// </summary>
    private static List<string> Cells(string workbook, string sheet) =>
        MiniExcel.Query(workbook, false, sheet).Cast<IDictionary<string, object>>().SelectMany(row => row.Values).OfType<string>().ToList();

    [Fact]
    public void PdfBecomesWorkbookWithASheetPerPageUnderTheWatermark()
    {
        using (Wizard wizard = new Wizard())
        {
            string pdf = wizard.MakePdf("in/report.pdf", null, "Quarterly sales figures", "Closing remarks here");
            string output = wizard.InFolder("out");
            Directory.CreateDirectory(output);

            wizard.Window.ReadFolderStructure(0, 6, output, pdf, "");

            string workbook = Path.Combine(output, "report.xlsx");
            // The output folder must end up holding report.xlsx and nothing else.
            Assert.Equal(new[] { "report.xlsx" }, Directory.GetFiles(output).Select(Path.GetFileName));
            List<string> sheets = MiniExcel.GetSheetNames(workbook);
            Assert.Equal(2, sheets.Count);
            List<string> first = Cells(workbook, sheets[0]);
            Assert.Equal(new[] { "Quarterly", "sales", "figures" }, first.Take(3));
            // Besides the page's words, the first sheet must also hold a cell reading Y.
            Assert.Contains("Y", first);
            Assert.Equal(new[] { "Closing", "remarks", "here" }, Cells(workbook, sheets[1]).Take(3));
        }
    }

    [Fact]
    public void TrialConvertsAtMostTwoFilesOfAFolder()
    {
        using (Wizard wizard = new Wizard())
        {
            foreach (string name in new[] { "a", "b", "c" })
                wizard.MakePdf("in/" + name + ".pdf", null, "Page of " + name);
            wizard.MakePdf("in/.hidden/d.pdf", null, "Page of d");
            string output = wizard.InFolder("out");
            Directory.CreateDirectory(output);

            wizard.Window.ReadFolderStructure(5, 6, output, wizard.InFolder("in"), "");

            // With 5 as the first argument, the three PDFs at the top of the folder give only two
            // workbooks.
            Assert.Equal(2, Directory.GetFiles(output, "*.xlsx").Length);

            // A folder with more attributes than Directory alone is still read as a folder.
            wizard.Window.ReadFolderStructure(0, 6, output, wizard.InFolder("in", ".hidden"), "");
            Assert.True(File.Exists(Path.Combine(output, "d.xlsx")));
        }
    }

    [Fact]
    public void ProtectedPdfAsksForItsPasswordAndConvertsOnlyWithTheRightOne()
    {
        using (Wizard wizard = new Wizard())
        {
            string pdf = wizard.MakePdf("in/secret.pdf", "opensesame", "Hidden ledger");
            string output = wizard.InFolder("out");
            Directory.CreateDirectory(output);

            wizard.Password = "wrong";
            wizard.Window.ReadFolderStructure(0, 6, output, pdf, "");
            Assert.False(File.Exists(Path.Combine(output, "secret.xlsx")));
            // With the wrong password, no workbook is written and exactly one message is shown,
            // naming the file.
            Assert.StartsWith("This file could not be converted: " + pdf, wizard.Messages.Single());

            wizard.Password = "opensesame";
            wizard.Window.ReadFolderStructure(0, 6, output, pdf, "");
            // The sheet name "Page 1" follows the "Page " plus page number naming that
            // Document.Save uses.
            Assert.Equal(new[] { "Hidden", "ledger" }, Cells(Path.Combine(output, "secret.xlsx"), "Page 1").Take(2));
        }
    }
}
