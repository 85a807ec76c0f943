// Stand-in for the commercial Aspose.Pdf library, which no registry serves here: only the members
// the wizard calls. PdfPig reads and rewrites the PDF, MiniExcel writes the workbook.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MiniExcelLibs;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Exceptions;
using UglyToad.PdfPig.Writer;

namespace Aspose.Pdf
{
    public class Document : System.IDisposable
    {
        private readonly PdfDocument document;

        public Document(string path) : this(path, string.Empty)
        {
        }

        public Document(string path, string password)
        {
            document = PdfDocument.Open(File.ReadAllBytes(path), new ParsingOptions { Password = password ?? string.Empty });
        }

        public void Dispose()
        {
            document.Dispose();
        }

        // PdfPig hands out the pages of an opened document already decrypted, and Save writes
        // them without encryption, so nothing is left to do here.
        public void Decrypt()
        {
        }

        public void Save(string pdfPath)
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            for (int i = 1; i <= document.NumberOfPages; i++)
                builder.AddPage(document, i);
            File.WriteAllBytes(pdfPath, builder.Build());
        }

        /// <summary>
        /// One worksheet a page, one row a text line (the words sharing a baseline, top to
        /// bottom), one cell a word, left to right.
        /// </summary>
        public void Save(string xlsxPath, ExcelSaveOptions options)
        {
            Dictionary<string, object> sheets = new Dictionary<string, object>();
            foreach (var page in document.GetPages())
            {
                List<List<string>> lines = page.GetWords()
                    .GroupBy(word => System.Math.Round(word.Letters[0].StartBaseLine.Y))
                    .OrderByDescending(line => line.Key)
                    .Select(line => line.OrderBy(word => word.BoundingBox.Left).Select(word => word.Text).ToList())
                    .ToList();
                int columns = lines.Count == 0 ? 1 : lines.Max(line => line.Count);
                sheets.Add("Page " + page.Number, lines.Select(line => Enumerable.Range(0, columns)
                    .ToDictionary(column => column.ToString(), column => column < line.Count ? line[column] : null)).ToList());
            }
            MiniExcel.SaveAs(xlsxPath, sheets, false, "Sheet1", ExcelType.XLSX, null, true);
        }
    }

    public class ExcelSaveOptions
    {
    }
}

namespace Aspose.Pdf.Facades
{
    public class PdfFileInfo
    {
        public bool HasOpenPassword { get; private set; }

        public void BindPdf(string path)
        {
            try
            {
                PdfDocument.Open(File.ReadAllBytes(path)).Dispose();
                HasOpenPassword = false;
            }
            catch (PdfDocumentEncryptedException)
            {
                HasOpenPassword = true;
            }
        }

        // BindPdf reads the file whole and holds nothing open, so there is nothing to release.
        public void Close()
        {
        }
    }
}
