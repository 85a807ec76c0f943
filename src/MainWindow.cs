/*
 * Converts user-picked PDF files into Excel workbooks with Aspose.Pdf, and can first stamp a
 * centered text watermark on each page with iTextSharp. btnSelectSource_Click fills the file
 * dialog and source text box, then btnFinish_Click starts an STA background thread. That thread
 * runs FillTree, which builds the tree view on the UI thread through Invoke and Add1 and gathers
 * the tagged file paths into srcPdfFiles. It then runs ConvertSelectedFiles, which rebuilds the
 * source folder layout under the output folder and hands each path to ReadFolderStructure. The
 * worker and UI share the last-added node field, two stop flags set by Cancel and a reset event
 * that pauses the worker while the close warning is shown.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Aspose.Pdf;
using Aspose.Pdf.Facades;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PDFExcelWizard.Properties;
namespace EMLConverterWizard
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Initialized to true. When true, ReadFolderStructure watermarks each file before
        /// converting it and stops once its counter passes 1, FillTree takes at most five picked
        /// files, and ConvertSelectedFiles shows an extra message at the end.
        /// </summary>
        private readonly bool c07570140428ee600f22e0a24cc8d59de = true;
        /// <summary>
        /// Stop flag for conversion, read before each path and each file. btnCancel_Click sets it
        /// while the worker is alive and btnFinish_Click clears it. It also picks the abort text
        /// over the completion text in the final message.
        /// </summary>
        private bool c8ddf4cdc5816c997340947cc59170a89;
        /// <summary>
        /// Stop flag for the tree scan in RegisterFolder. It is set and cleared together with the
        /// conversion flag above.
        /// </summary>
        private bool cea03ed87ca27639d9b4c8ff99e2a0586;
        /// <summary>
        /// Set once the file dialog returns anything but Cancel, and cleared by btnBack_Click. When
        /// set, FillTree builds the tree from the dialog's FileNames instead of scanning the source
        /// folder.
        /// </summary>
        private bool ced4a247ba977c320e33a493b02b39978;
        /// <summary>
        /// Worker created by btnFinish_Click. Cancel and FormClosing use its IsAlive to decide
        /// between stopping it, refusing the close, or closing.
        /// </summary>
        private Thread c7b77b4b7278ab19be8124841b3e107d8;
        /// <summary>
        /// Created signaled so the worker runs freely. ReadFolderStructure waits on it before each
        /// file, so resetting it holds the worker at the next file until Set is called.
        /// </summary>
        private readonly ManualResetEvent evtResumeWorker = new ManualResetEvent(true);
        /// <summary>
        /// Holds the node most recently created by Add1. Add1 runs through the synchronous
        /// Control.Invoke, so the worker reads the new node from here right after each call
        /// returns. Any Add1 call in between would replace it.
        /// </summary>
        private TreeNode ca10b6d0769ccef7e2f7fb8775b4ef57d;
        /// <summary>
        /// Full paths of the PDF files to convert, as strings in tree order. AddPdfNodes fills it
        /// and btnFinish_Click clears it.
        /// </summary>
        private ArrayList srcPdfFiles = new ArrayList();
        /// <summary>
        /// Root of the selected sources. ConvertSelectedFiles cuts its length plus one separator
        /// off each file path to get the relative subfolder part.
        /// </summary>
        private string strSourceDirectory = string.Empty;
        /// <summary>
        /// While this is empty, ConvertSelectedFiles recomputes strSourceDirectory from every path
        /// it handles.
        /// </summary>
        private string c8cc0b1bab852efee3c32a5cd47da60c9 = string.Empty;
        /// <summary>
        /// Parent folder of the file being converted, trimmed to its last 40 characters.
        /// UpdateProgress shows it in the status label.
        /// </summary>
        private string c8b3305c2a31a0dd0658535e86bf076e3 = string.Empty;
        /// <summary>
        /// Window caption, used as the title of every message box.
        /// </summary>
        private string c2c9bf87d29024627e0689edf3bb4130c;
        /// <summary>
        /// First file picked in the dialog. It is the input for the analyzer, the watermark preview
        /// and the text display in btnBrowse_Click.
        /// </summary>
        private string c8fd8867594b6b6f303b488d6532e75ce = string.Empty;

        /// <summary>
        /// Signature of Add1, so the worker can build tree nodes on the UI thread through
        /// Control.Invoke.
        /// </summary>
        delegate void Add(TreeNode treeNodes, string strSource, int iImage, int yImage);

        public MainWindow()
        {
            InitializeComponent();
            // Read after InitializeComponent so the caption set by the designer is the one
            // captured.
            c2c9bf87d29024627e0689edf3bb4130c = Text;
        }

        /// <summary>
        /// Converts one PDF path, or each top-level PDF in a folder path, into an .xlsx file of the
        /// same base name in folderPath. num is the progress value for the first file; a folder
        /// restarts it at 0. A failure on a file shows a message and moves on to the next file. Any
        /// failure before the loop, such as a path that does not exist, ends the call silently.
        /// </summary>
        public void ReadFolderStructure(int num, int iSavingType, string folderPath, string strTreePath, string strCurrentFolder)
        {
            try
            {

                try
                {

                    // A missing path throws here and lands in the empty outer catch, so no message
                    // is shown.
                    FileAttributes attr = File.GetAttributes(strTreePath);
                    bool bIsFile = (attr & FileAttributes.Directory) != FileAttributes.Directory;
                    string[] fileList;

                    if (!bIsFile)
                    {
                        // The pattern "*.pdf*" also matches longer extensions such as ".pdfx". The
                        // EndsWith check below keeps only names ending in ".pdf", in any letter
                        // case.
                        fileList = Directory.GetFiles(strTreePath, "*.pdf*", SearchOption.TopDirectoryOnly);
                        num = 0;
                    }
                    else
                    {
                        fileList = new string[] { strTreePath };
                    }

                    for (int i = 0; i < fileList.Length; i++)
                    {
                        try
                        {
                            // Blocks here while MainWindow_FormClosing has the event reset, so no
                            // new file starts during that message.
                            evtResumeWorker.WaitOne();
                            strTreePath = fileList[i];
                            if (strTreePath.ToLower().EndsWith(".pdf"))
                            {
                                if (c8ddf4cdc5816c997340947cc59170a89)
                                    break;
                                else
                                {
                                    // With the flag set, only counter values 0 and 1 get through.
                                    // Example: ConvertSelectedFiles passes 1 for the first path in
                                    // a folder and 2 for the next path in the same folder, so the
                                    // second one stops here. A folder path converts its first two
                                    // files and stops at the third.
                                    if (c07570140428ee600f22e0a24cc8d59de && num > 1)
                                        break;
                                }

                                // Shows the value before incrementing it. The progress bar throws
                                // if the value exceeds its Maximum, and that exception reaches the
                                // per-file catch.
                                UpdateProgress(num);
                                num++;

                                // Base name without extension. Example: "C:\Data\a.b.pdf" gives
                                // "a.b". It stays empty when the path has no separator.
                                string strFileName = string.Empty;
                                int iIndex = strTreePath.LastIndexOf(Path.DirectorySeparatorChar);
                                if (iIndex != -1)
                                {
                                    strFileName = strTreePath.Substring(iIndex + 1);
                                    iIndex = strFileName.ToString().LastIndexOf('.');
                                    if (iIndex != -1)
                                        strFileName = strFileName.ToString().Substring(0, iIndex);
                                }
                                // Name with extension, shown in the password dialog.
                                string strBackupFile = string.Empty;
                                iIndex = strTreePath.LastIndexOf(Path.DirectorySeparatorChar);
                                if (iIndex != -1)
                                {
                                    strBackupFile = strTreePath.Substring((iIndex + 1));
                                }
                                // The copy goes into the output folder under the source's base
                                // name. The watermarked file has one fixed name and is overwritten
                                // for each file.
                                string strFileSource = folderPath + Path.DirectorySeparatorChar + strFileName + ".pdf";
                                string strSrcFileToWaterMarked = folderPath + Path.DirectorySeparatorChar + "SrcWaterMarked.pdf";
                                if (c07570140428ee600f22e0a24cc8d59de)
                                {
                                    try
                                    {
                                        // manipulatePdf catches its own errors, so the input
                                        // switches to the watermarked file whenever the copy
                                        // succeeded. If File.Copy throws, the original path is
                                        // converted instead.
                                        File.Copy(strTreePath, strFileSource, true);
                                        manipulatePdf(strFileSource, strSrcFileToWaterMarked, strBackupFile, folderPath);
                                        strTreePath = strSrcFileToWaterMarked;
                                    }
                                    catch
                                    {
                                    }

                                }

                                string strDestFileName = folderPath + Path.DirectorySeparatorChar + strFileName + ".xlsx";
                                // PdfFileInfo reports whether an open password is needed before
                                // the document is loaded. The dialog is modal on the worker
                                // thread, which is why btnFinish_Click makes the thread STA.
                                PdfFileInfo pdfFileInfo = new PdfFileInfo();
                                pdfFileInfo.BindPdf(strTreePath);
                                Aspose.Pdf.Document pdfDocument = null;
                                if (pdfFileInfo.HasOpenPassword)
                                {
                                    textPdfPasswordCaption objTextPasswordDialogbox = new textPdfPasswordCaption();
                                    objTextPasswordDialogbox.strFileName = strBackupFile;
                                    objTextPasswordDialogbox.strFilePath = strTreePath;
                                    objTextPasswordDialogbox.ShowDialog();
                                    // The entered password is read whatever button closed the
                                    // dialog. A wrong or empty password makes the Document
                                    // constructor throw, and the per-file catch reports it.
                                    string strCurrentPassword = objTextPasswordDialogbox.strCurrentPassword;
                                    pdfDocument = new Aspose.Pdf.Document(strTreePath, strCurrentPassword);
                                    // The document is decrypted before the save, so the workbook
                                    // is written from unencrypted content.
                                    pdfDocument.Decrypt();
                                }
                                else
                                {
                                    pdfDocument = new Aspose.Pdf.Document(strTreePath);
                                }

                                // ExcelSaveOptions makes Aspose write a workbook, and an existing
                                // file with that name is overwritten.
                                pdfDocument.Save(strDestFileName, new ExcelSaveOptions());
                                pdfDocument.Dispose();
                                pdfFileInfo.Close();

                                try
                                {
                                    // Removes the two temporary PDFs from the output folder.
                                    // Delete errors are ignored so one locked file does not stop
                                    // the batch.
                                    if (c07570140428ee600f22e0a24cc8d59de)
                                    {
                                        if (File.Exists(strSrcFileToWaterMarked))
                                            File.Delete(strSrcFileToWaterMarked);
                                        if (File.Exists(strFileSource))
                                            File.Delete(strFileSource);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Names the failing file and the exception text, then the loop goes on
                            // to the next file.
                            TopMostMessageBox.Show(Resources.Message_File_Not_Converted + fileList[i] + "\n" + ex.Message, c2c9bf87d29024627e0689edf3bb4130c);
                        }
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes dest as a copy of src with "A N A L Y S I S   R E P O R T" stamped twice in the
        /// center of each page. One stamp is horizontal at 80% opacity over the page content; the
        /// other is rotated 45 degrees at 40% opacity under it. A password-protected src is first
        /// decrypted into temp.pdf in folderPath, stamped from there, and that copy is deleted
        /// afterwards. Every exception is swallowed, so callers can only check whether dest exists.
        /// </summary>
        public void manipulatePdf(string src, string dest, string strFileName, string folderPath)
        {
            try
            {
                PdfFileInfo pdfFileInfo = new PdfFileInfo();
                pdfFileInfo.BindPdf(src);
                Aspose.Pdf.Document pdfDocument = null;
                if (pdfFileInfo.HasOpenPassword)
                {
                    textPdfPasswordCaption objTextPasswordDialogbox = new textPdfPasswordCaption();
                    objTextPasswordDialogbox.strFileName = strFileName;
                    objTextPasswordDialogbox.strFilePath = src;
                    DialogResult dr = objTextPasswordDialogbox.ShowDialog();
                    string strCurrentPassword = objTextPasswordDialogbox.strCurrentPassword;
                    pdfDocument = new Aspose.Pdf.Document(src, strCurrentPassword);
                    pdfDocument.Decrypt();


                    // Fixed name, so two calls sharing a folder reuse the same temporary file.
                    string strTargetFileName = folderPath + Path.DirectorySeparatorChar + "temp.pdf";
                    pdfDocument.Save(strTargetFileName);
                    pdfDocument.Dispose();
                    src = strTargetFileName;
                }

                // When there was a password, src now names the decrypted temp.pdf, so iTextSharp
                // opens unencrypted input.
                PdfReader reader = new PdfReader(src);
                int iPagesNo = reader.NumberOfPages;
                // A document with no pages is left untouched and dest is not created.
                if (c07570140428ee600f22e0a24cc8d59de && iPagesNo >= 1)
                {
                    // FileMode.Create truncates an existing dest. The stream is closed by
                    // stamper.Close.
                    PdfStamper stamper = new PdfStamper(reader, new FileStream(dest, FileMode.Create));
                    int iStartPos = 1;
                    for (int i = iStartPos; i <= iPagesNo; i++)
                    {
                        iTextSharp.text.Font FONT = new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 40);

                        // Uses the size with rotation so the center matches the page as displayed.
                        // Example: a 612 by 792 point portrait page centers the text at (306,
                        // 396).
                        iTextSharp.text.Rectangle pagesizerectangle = reader.GetPageSizeWithRotation(i);
                        Phrase phrase = new Phrase("A N A L Y S I S   R E P O R T", FONT);
                        // Over content draws on top of the page. SaveState and RestoreState keep
                        // the opacity and blue fill from carrying into later drawing in the same
                        // stream.
                        PdfContentByte pdfChange = stamper.GetOverContent(i);
                        pdfChange.SaveState();
                        PdfGState gState = new PdfGState();
                        //Set the opacity
                        gState.FillOpacity = 0.8f;
                        pdfChange.SetGState(gState);
                        //Set the color of the text
                        pdfChange.SetColorFill(BaseColor.Blue);

                        // Centered horizontally on the midpoint with rotation 0. Font size 40 sets
                        // its height.
                        ColumnText.ShowTextAligned(pdfChange, Element.ALIGN_CENTER,
                        phrase, pagesizerectangle.Width / 2, pagesizerectangle.Height / 2, 0);
                        pdfChange.RestoreState();

                        // Under content draws beneath the existing page content, so this copy
                        // shows only where the page leaves gaps. Helvetica with WinAnsi is a
                        // standard font and is not embedded.
                        PdfContentByte under = stamper.GetUnderContent(i);
                        under.SetFontAndSize(BaseFont.CreateFont(
                            "Helvetica", BaseFont.WINANSI, BaseFont.NOT_EMBEDDED), 40);
                        PdfGState gState1 = new PdfGState();
                        //Set the opacity
                        gState1.FillOpacity = 0.4f;
                        under.SetGState(gState1);
                        under.SetColorFill(BaseColor.Blue);
                        // Raw text operators must sit between BeginText and EndText, or the
                        // content stream is invalid.
                        under.BeginText();
                        under.ShowTextAligned(
                            Element.ALIGN_CENTER, "A N A L Y S I S   R E P O R T",
                            pagesizerectangle.Width / 2, pagesizerectangle.Height / 2, 45);
                        under.EndText();

                    }
                    // Closing the stamper writes dest, and it must happen before the reader is
                    // closed.
                    stamper.Close();
                }
                reader.Close();

                // Uses the same password check again to know that src now names the temporary
                // decrypted copy.
                if (pdfFileInfo.HasOpenPassword)
                {
                    File.Delete(src);
                }
                pdfFileInfo.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts every selected path in srcPdfFiles and rebuilds the source folder layout under
        /// the output folder, then reports completion or abort and opens the output folder in
        /// Explorer.
        /// </summary>
        private void ConvertSelectedFiles()
        {
            try
            {
                int nLength = strSourceDirectory.Length;
                string strTempDir = string.Empty;
                int TempCount = 0;

                for (int index = 0; index < srcPdfFiles.Count; index++)
                {
                    try
                    {
                        // Checked before each path. After a cancel the rest are skipped, and the
                        // final message reports an abort.
                        if (c8ddf4cdc5816c997340947cc59170a89)
                            break;
                        try
                        {
                            // Takes the prefix up to the first separator at index 3 or later.
                            // Example: "C:\Data\Sub\a.pdf" gives "C:\Data", and "C:\a.pdf" has
                            // none there, so the first three characters "C:\" are used. A path
                            // shorter than three characters throws, and this catch ignores it.
                            if (c8cc0b1bab852efee3c32a5cd47da60c9.Length == 0)
                            {
                                int iIndex = srcPdfFiles[index].ToString().IndexOf(Path.DirectorySeparatorChar, 3);
                                if (iIndex != -1)
                                {
                                    string str = srcPdfFiles[index].ToString().Substring(0, iIndex);
                                    strSourceDirectory = str;
                                    nLength = strSourceDirectory.Length;
                                }
                                else
                                {
                                    strSourceDirectory = srcPdfFiles[index].ToString().Substring(0, 3);
                                    nLength = strSourceDirectory.Length;
                                }
                            }
                        }
                        catch
                        {
                        }
                        string itemname = string.Empty;
                        int num = srcPdfFiles[index].ToString().LastIndexOf(Path.DirectorySeparatorChar);

                        if (num != -1)
                        {
                            itemname = srcPdfFiles[index].ToString().Substring(num + 1);
                            // Keeps the last 40 characters of the parent folder behind "... ".
                            // Example: a 55-character folder loses its first 15 characters.
                            c8b3305c2a31a0dd0658535e86bf076e3 = srcPdfFiles[index].ToString().Substring(0, num);
                            string strTemp2 = c8b3305c2a31a0dd0658535e86bf076e3;
                            if (strTemp2.Length > 40)
                            {
                                strTemp2 = strTemp2.Remove(0, strTemp2.Length - 40);
                                strTemp2 = "... " + strTemp2;
                            }
                            c8b3305c2a31a0dd0658535e86bf076e3 = strTemp2;
                            num = itemname.ToString().LastIndexOf('.');

                            if (num != -1)
                                itemname = itemname.ToString().Substring(0, num);
                        }
                        string newTargetFolderPath = string.Empty;
                        string strBackupSource = string.Empty;
                        // The output root is the output folder plus the last segment of the source
                        // root. Example: "C:\Data" gives "<output>\Data", while "C:\" gives an
                        // empty segment.
                        num = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);

                        if (num != -1)
                        {
                            strBackupSource = strSourceDirectory.ToString().Substring(num + 1);
                            newTargetFolderPath = strBackupSource;
                            try
                            {
                                newTargetFolderPath = ca433ef0fef87ef35483dde64ae819346.Text + Path.DirectorySeparatorChar + newTargetFolderPath;
                                if (!Directory.Exists(newTargetFolderPath))
                                {
                                    var directory = Directory.CreateDirectory(newTargetFolderPath);
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            newTargetFolderPath = ca433ef0fef87ef35483dde64ae819346.Text;
                        }
                        // Appends each folder of the relative path to the target and creates any
                        // that are missing. Example: with the root "C:\Data" (length 7),
                        // "C:\Data\Sub\a.pdf" leaves "Sub\a.pdf", creates "<output>\Data\Sub" and
                        // stops at "a.pdf".
                        if (strSourceDirectory != srcPdfFiles[index].ToString())
                        {
                            string strPDFPath = srcPdfFiles[index].ToString().Substring(nLength + 1);
                            num = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            if (num != -1)
                            {
                                while (strPDFPath.IndexOf(Path.DirectorySeparatorChar) != -1)
                                {
                                    num = strPDFPath.IndexOf(Path.DirectorySeparatorChar);

                                    if (num != -1)
                                    {
                                        string strTempDirName = strPDFPath.Substring(0, num);
                                        if (!Directory.Exists(newTargetFolderPath + Path.DirectorySeparatorChar + strTempDirName))
                                        {
                                            newTargetFolderPath = newTargetFolderPath + Path.DirectorySeparatorChar + strTempDirName;
                                            var directory = Directory.CreateDirectory(newTargetFolderPath);
                                        }
                                        else
                                            newTargetFolderPath = newTargetFolderPath + Path.DirectorySeparatorChar + strTempDirName;
                                        strPDFPath = strPDFPath.Remove(0, num + 1);

                                    }
                                }
                            }
                        }
                        string strTempPath = string.Empty;
                        // Counts consecutive paths in the same parent folder and restarts at 1
                        // when the folder changes. Example: A\x, A\y, B\z give 1, 2, 1. With the
                        // limit in ReadFolderStructure, only counts of 0 or 1 are converted. A
                        // path with no separator uses its index instead.
                        int index1 = srcPdfFiles[index].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                        if (index1 != -1)
                        {
                            strTempPath = srcPdfFiles[index].ToString().Substring(0, index1);
                            if (strTempPath == strTempDir || strTempDir.Length == 0)
                                TempCount++;
                            else
                                TempCount = 1;

                            strTempDir = strTempPath;
                        }
                        else TempCount = index;
                        ReadFolderStructure(TempCount, 6, newTargetFolderPath, srcPdfFiles[index].ToString(), "");
                    }
                    catch
                    {
                    }

                }
                string strMessage = string.Empty;
                // The stop flag decides whether the message reports an abort or completion.
                if (c8ddf4cdc5816c997340947cc59170a89 == true)
                {
                    strMessage = Resources.Abort_Message_Extraction;
                }
                else
                {
                    strMessage = Resources.Message_Extraction_Completed;
                }

                strMessage = strMessage + "\n" + Resources.Message_File_Exported_At + ca433ef0fef87ef35483dde64ae819346.Text.Trim();
                string strPath = ca433ef0fef87ef35483dde64ae819346.Text;

                // Buttons are re-enabled on the UI thread before the message boxes, which this
                // worker shows itself.
                UpdateControlsMainThreadTask();
                DialogResult dlgResult = TopMostMessageBox.Show(strMessage, c2c9bf87d29024627e0689edf3bb4130c);
                if (c07570140428ee600f22e0a24cc8d59de)
                {
                    strMessage = Resources.Message_File_Log_Request;
                    DialogResult dlgResult1 = TopMostMessageBox.Show(strMessage, c2c9bf87d29024627e0689edf3bb4130c);
                }
                if (Directory.Exists(strPath))
                {
                    // Explorer opens only if the output folder exists. The path is quoted so
                    // folders with spaces reach it as one argument.
                    Process p = Process.Start(Resources.Windows_Explorer, "\"" + strPath + "\"");
                }
            }
            catch (Exception ex)
            {
                // Any error outside the per-path catch ends the batch with its message, and the
                // buttons stay disabled.
                DialogResult dlgResult = MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns the text before the last separator, or the whole input when there is none.
        /// Example: "C:\Data\a.pdf" gives "C:\Data".
        /// </summary>
        private string ExtractFolderName(string strFilePath)
        {
            string strOutSrcDirectory;


            int iIndex = strFilePath.LastIndexOf(Path.DirectorySeparatorChar);
            if (iIndex != -1)
            {
                strOutSrcDirectory = strFilePath.Substring(0, iIndex);
            }
            else
                strOutSrcDirectory = strFilePath;
            return strOutSrcDirectory;
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                try
                {
                    // While the worker thread is alive the close is refused; the thread is held at
                    // its next file during the message, so it makes no progress while the user
                    // reads it and holds no lock that the message needs.
                    if (c7b77b4b7278ab19be8124841b3e107d8 != null)
                    {
                        if (c7b77b4b7278ab19be8124841b3e107d8.IsAlive)
                        {
                            if (c7b77b4b7278ab19be8124841b3e107d8 != null)
                                evtResumeWorker.Reset();
                            String cap1_1 = Resources.Message_Background_Thread_Alive;
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            MessageBox.Show(cap1_1, c2c9bf87d29024627e0689edf3bb4130c, buttons, MessageBoxIcon.Exclamation);
                            if (c7b77b4b7278ab19be8124841b3e107d8 != null)
                                evtResumeWorker.Set();
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                catch
                {
                }

                // Without a live worker, the user confirms. Yes kills the process at once, so
                // later close handlers do not run. No cancels the close.
                String strMessageBox = Resources.Button_Cancel_Conversion_Message;
                MessageBoxButtons mBtn = MessageBoxButtons.YesNo;
                DialogResult cap1dlgButton = MessageBox.Show(strMessageBox
                                , c2c9bf87d29024627e0689edf3bb4130c, mBtn, MessageBoxIcon.Question);

                if (cap1dlgButton == DialogResult.Yes)
                {
                    Process.GetCurrentProcess().Kill();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the tree and the dialog-mode flag, so the next FillTree scans the folder in the
        /// source text box.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            cdb53faaa632885ab3e0bd339078f63f2.Nodes.Clear();
            ced4a247ba977c320e33a493b02b39978 = false;
        }

        /// <summary>
        /// While the worker runs, this only sets the stop flags, and the loops notice them at their
        /// next check, so the file being converted finishes first. Otherwise it closes the form,
        /// which goes through the confirmation in MainWindow_FormClosing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (c7b77b4b7278ab19be8124841b3e107d8 != null && c7b77b4b7278ab19be8124841b3e107d8.IsAlive)
            {
                c8ddf4cdc5816c997340947cc59170a89 = true;
                cea03ed87ca27639d9b4c8ff99e2a0586 = true;
            }
            else
                Close();
        }

        /// <summary>
        /// Clears the tree and the path list first, because AddPdfNodes appends to srcPdfFiles and
        /// Add1 adds under existing nodes. TrimEnd removes trailing separators. Example: "C:\Data\"
        /// becomes "C:\Data" and "C:\" becomes "C:".
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            cdb53faaa632885ab3e0bd339078f63f2.Nodes.Clear();
            srcPdfFiles.Clear();
            c8ddf4cdc5816c997340947cc59170a89 = false;
            cea03ed87ca27639d9b4c8ff99e2a0586 = false;
            strSourceDirectory = c898c6b174e317f444fa5eb136f186369.Text.TrimEnd(Path.DirectorySeparatorChar);
            EnableButtons(false);
            c7b77b4b7278ab19be8124841b3e107d8 = new Thread(delegate ()
            {
                FillTree();
                ConvertSelectedFiles();
            });
            c7b77b4b7278ab19be8124841b3e107d8.IsBackground = true;
            // STA is needed for the modal password dialog and the message boxes that run on this
            // thread. Marking the thread as background lets the process end while it runs.
            c7b77b4b7278ab19be8124841b3e107d8.SetApartmentState(ApartmentState.STA);
            c7b77b4b7278ab19be8124841b3e107d8.Start();
        }

        /// <summary>
        /// Buttons stay off while the worker runs and are turned back on by
        /// UpdateControlsMainThreadTask.
        /// </summary>
        private void EnableButtons(bool bEnabled)
        {
            btnSelectSource.Enabled = btnBrowse.Enabled = btnBack.Enabled = btnFinish.Enabled = bEnabled;
        }

        /// <summary>
        /// Takes the path of every PDF node of the tree into srcPdfFiles and sizes the progress
        /// bar to them; called from the worker.
        /// </summary>
        private void UpdateControlsTask()
        {
            cdb53faaa632885ab3e0bd339078f63f2.Invoke((MethodInvoker)delegate
            {
                // Runs on the UI thread because it walks the tree. Invoke waits, so srcPdfFiles
                // and the progress Maximum are set before the worker starts converting.
                AddPdfNodes(cdb53faaa632885ab3e0bd339078f63f2.Nodes);
                c16a3974a8553faccf463701ecd5101e0.Maximum = srcPdfFiles.Count;
            });
        }

        /// <summary>
        /// Walks the tree depth first, parents before children. Only string Tags naming an existing
        /// file are added. Folder tags and the machine root, which has no Tag, fail File.Exists.
        /// </summary>
        private void AddPdfNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag is string strPath && File.Exists(strPath))
                    srcPdfFiles.Add(strPath);
                AddPdfNodes(node.Nodes);
            }
        }

        /// <summary>
        /// Marshals to the UI thread. A value outside the bar's Minimum to Maximum throws, and
        /// Invoke passes that exception back to the worker.
        /// </summary>
        private void UpdateProgress(int num)
        {
            c16a3974a8553faccf463701ecd5101e0.Invoke((MethodInvoker)delegate
            {
                c16a3974a8553faccf463701ecd5101e0.Value = num;
                c985ec105e235e81681e021bbcc2d5fb7.Text = c8b3305c2a31a0dd0658535e86bf076e3;
            });
        }

        /// <summary>
        /// Called from the worker, so EnableButtons is sent to the UI thread.
        /// </summary>
        private void UpdateControlsMainThreadTask()
        {
            Invoke((MethodInvoker)delegate { EnableButtons(true); });
        }

        /// <summary>
        /// Shows the text that the analyzer wrote beside the first picked PDF; true when shown.
        /// </summary>
        private bool DisplayPDFContents()
        {
            // Example: "C:\Data\a.pdf" maps to "C:\Data\a.txt".
            string strTextFile = Path.ChangeExtension(c8fd8867594b6b6f303b488d6532e75ce, ".txt");
            if (!File.Exists(strTextFile))
                return false;
            TopMostMessageBox.Show(File.ReadAllText(strTextFile), c2c9bf87d29024627e0689edf3bb4130c);
            return true;
        }

        /// <summary>
        /// Stamps the first picked PDF into SrcWaterMarked.pdf in the output folder. Returns true
        /// when that file exists after the call.
        /// </summary>
        private bool AddWaterMarkToPDF()
        {
            string strFolder = ca433ef0fef87ef35483dde64ae819346.Text;
            string strWaterMarked = strFolder + Path.DirectorySeparatorChar + "SrcWaterMarked.pdf";
            manipulatePdf(c8fd8867594b6b6f303b488d6532e75ce, strWaterMarked, Path.GetFileName(c8fd8867594b6b6f303b488d6532e75ce), strFolder);
            return File.Exists(strWaterMarked);
        }

        /// <summary>
        /// When the analyzer executable named in the resources exists, it runs on the first picked
        /// file with the path quoted. This UI thread blocks until it exits, then shows its text
        /// output and stamps the preview. Errors are ignored.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(Resources.Program_Source_Analyzer_EXE))
                {
                    Process extractprogram1 = Process.Start(Resources.Program_Source_Analyzer_EXE, "\"" + c8fd8867594b6b6f303b488d6532e75ce + "\"");
                    extractprogram1.WaitForExit();
                    bool isgood = DisplayPDFContents();
                    bool isgood1 = AddWaterMarkToPDF();
                }
            }
            catch
            {
            }
        }

        private void helpPanel_LinkClicked(object sender, EventArgs e)
        {

            // Opens the help URL from the resources with the shell's default handler.
            Process p = Process.Start(new ProcessStartInfo(Resources.PST_Export_Converter_Help_URL));

        }

        /// <summary>
        /// Unless the dialog is cancelled, switches FillTree to dialog mode and puts the parent
        /// folder of the first picked file into the source text box. A failure hides the progress
        /// bar.
        /// </summary>
        private void btnSelectSource_Click(object sender, EventArgs e)
        {
            try
            {

                DialogResult result = c7a1d04666435a2624c43df11e3d793b9.ShowDialog();
                if (result != DialogResult.Cancel)
                {
                    ced4a247ba977c320e33a493b02b39978 = true;
                    string[] strFile = c7a1d04666435a2624c43df11e3d793b9.FileNames;
                    int nTotalfiles = strFile.Length;
                    if (nTotalfiles > 0)
                    {
                        int iIndex = strFile[0].LastIndexOf(Path.DirectorySeparatorChar);
                        if (iIndex != -1)
                        {
                            string strRootDirectory = strFile[0].Substring(0, iIndex);
                            c898c6b174e317f444fa5eb136f186369.Text = strRootDirectory;
                        }
                    }
                }
            }
            catch
            {
                c16a3974a8553faccf463701ecd5101e0.Visible = false;

            }
        }
        /// <summary>
        /// Runs on the UI thread through Invoke. The first node in an empty tree becomes a root
        /// whatever treeNodes is, which is why FillTree can pass null there. Every later node goes
        /// under treeNodes. The text doubles as the node key, and the new node is kept in the
        /// shared field for the caller.
        /// </summary>
        public void Add1(TreeNode treeNodes, string strSource, int iImage, int yImage)
        {
            c985ec105e235e81681e021bbcc2d5fb7.Text = strSource + " folder selected";
            if (cdb53faaa632885ab3e0bd339078f63f2.Nodes.Count == 0)
            {
                ca10b6d0769ccef7e2f7fb8775b4ef57d = cdb53faaa632885ab3e0bd339078f63f2.Nodes.Add(strSource, strSource, iImage, yImage);
                cdb53faaa632885ab3e0bd339078f63f2.SelectedNode = cdb53faaa632885ab3e0bd339078f63f2.Nodes[0];
                bool bFlag = cdb53faaa632885ab3e0bd339078f63f2.Focus();
            }
            else
            {
                ca10b6d0769ccef7e2f7fb8775b4ef57d = treeNodes.Nodes.Add(strSource, strSource, iImage, yImage);
            }
            cdb53faaa632885ab3e0bd339078f63f2.ExpandAll();

        }
        /// <summary>
        /// Adds each top-level PDF of folderPath under node as a file node (image 23) tagged with
        /// its full path. It then adds each subfolder as a folder node (image 2) tagged with its
        /// path plus a separator and recurses into it. Subfolders are added only when a .pdf exists
        /// somewhere below them, so empty branches never appear. An error in one subfolder skips
        /// only that subfolder.
        /// </summary>
        private void RegisterFolder(string folderPath, TreeNode node)
        {
            try
            {
                string fileName = String.Empty;
                TreeNode childNode;
                string[] fileList = Directory.GetFiles(folderPath, "*.pdf*", SearchOption.TopDirectoryOnly);
                for (int i = 0; i < fileList.Length; i++)
                {
                    if (this.cea03ed87ca27639d9b4c8ff99e2a0586 == true)
                    {
                        break;
                    }
                    fileName = fileList[i];
                    if (fileName.ToLower().EndsWith(".pdf"))
                    {
                        string strNode = string.Empty;
                        int j = fileName.LastIndexOf(Path.DirectorySeparatorChar);
                        if (j != -1)
                        {
                            strNode = fileName.ToString().Substring(j + 1);

                        }
                        string itemname2 = strNode;
                        // Invoke waits for Add1, so the shared field holds the new node when it is
                        // read on the next line.
                        cdb53faaa632885ab3e0bd339078f63f2.Invoke(new Add(Add1), node, itemname2, 23, 23);
                        childNode = ca10b6d0769ccef7e2f7fb8775b4ef57d;
                        childNode.Tag = fileName;
                    }
                }

                fileName = String.Empty;
                string[] folderList = Directory.GetDirectories(folderPath, "*", SearchOption.TopDirectoryOnly);
                for (int i1 = 0; i1 < folderList.Length; i1++)
                {
                    if (this.cea03ed87ca27639d9b4c8ff99e2a0586 == true)
                        break;
                    fileName = folderList[i1];
                    string title1 = string.Empty;
                    int j = fileName.LastIndexOf(Path.DirectorySeparatorChar);
                    if (j != -1)
                    {
                        title1 = fileName.ToString().Substring(j + 1);
                    }
                    try
                    {
                        // Searches all depths of the subfolder but stops at the first name ending
                        // in ".pdf", or at a cancel.
                        string[] stemp = Directory.GetFiles(fileName, "*.pdf*", SearchOption.AllDirectories);
                        if (stemp.Length > 0)
                        {
                            bool bFlag = false;
                            for (int i2 = 0; i2 < stemp.Length; i2++)
                            {
                                if (this.cea03ed87ca27639d9b4c8ff99e2a0586 == true)
                                    break;
                                string strFilePath = stemp[i2];
                                if (strFilePath.ToLower().EndsWith(".pdf"))
                                {
                                    bFlag = true;
                                    break;
                                }
                            }
                            if (bFlag)
                            {
                                string itemname2 = title1;
                                cdb53faaa632885ab3e0bd339078f63f2.Invoke(new Add(Add1), node, itemname2, 2, 2);
                                childNode = ca10b6d0769ccef7e2f7fb8775b4ef57d;
                                childNode.Tag = fileName + Path.DirectorySeparatorChar;
                                RegisterFolder(fileName, childNode);
                            }
                        }
                    }
                    catch
                    {
                    }
                }

            }
            catch
            {

            }
        }
        /// <summary>
        /// Builds the tree on the worker in one of two modes, each under a root named for the
        /// machine. In folder mode it adds the source folder node and scans the text box path with
        /// RegisterFolder. In dialog mode it adds the parent folder of the first picked file and
        /// one node per picked file. Both modes then call UpdateControlsTask to fill srcPdfFiles.
        /// Errors are swallowed, leaving the list as far as it was filled.
        /// </summary>
        public void FillTree()
        {
            try
            {
                TreeNode parentNode = null;
                string strNodeText = string.Empty;
                if (ced4a247ba977c320e33a493b02b39978 != true)
                {
                    this.cdb53faaa632885ab3e0bd339078f63f2.Invoke(new Add(Add1), null, System.Environment.MachineName, 0, 0);
                    parentNode = ca10b6d0769ccef7e2f7fb8775b4ef57d;
                    strNodeText = strSourceDirectory;
                    this.cdb53faaa632885ab3e0bd339078f63f2.Invoke(new Add(Add1), parentNode, strNodeText, 2, 2);
                    parentNode = ca10b6d0769ccef7e2f7fb8775b4ef57d;
                    parentNode.Tag = strSourceDirectory;
                    RegisterFolder(c898c6b174e317f444fa5eb136f186369.Text, parentNode);
                    UpdateControlsTask();
                }
                else
                {
                    string strFileName = string.Empty;
                    string[] strFile = c7a1d04666435a2624c43df11e3d793b9.FileNames;
                    int nTotalfiles = strFile.Length;
                    if (strFile.Length > 0)
                    {

                        string strRootDirectory = string.Empty;
                        int j = strFile[0].LastIndexOf(Path.DirectorySeparatorChar);
                        if (j != -1)
                        {
                            strRootDirectory = strFile[0].ToString().Substring(0, j + 1);
                            // Dialog mode replaces the root set by btnFinish_Click with the first
                            // file's parent folder.
                            strSourceDirectory = strFile[0].ToString().Substring(0, j);
                            this.cdb53faaa632885ab3e0bd339078f63f2.Invoke(new Add(Add1), null, System.Environment.MachineName, 0, 0);
                            parentNode = ca10b6d0769ccef7e2f7fb8775b4ef57d;
                            this.cdb53faaa632885ab3e0bd339078f63f2.Invoke(new Add(Add1), parentNode, strSourceDirectory, 2, 2);
                            parentNode = ca10b6d0769ccef7e2f7fb8775b4ef57d;
                            parentNode.Tag = strSourceDirectory;
                            // Caps the node count at five while the flag is set. Example: 8 picked
                            // files give 5 nodes, and 3 give 3.
                            if (c07570140428ee600f22e0a24cc8d59de && nTotalfiles >= 5)
                            {
                                nTotalfiles = 5;
                            }


                            for (int i = 0; i < nTotalfiles; i++)
                            {
                                strFileName = strFile[i];

                                string itemname = string.Empty;
                                int x = strFileName.LastIndexOf(Path.DirectorySeparatorChar);
                                if (x != -1)
                                {
                                    itemname = strFileName.ToString().Substring(x + 1);

                                }
                                // A name ending in ".msg;" shows without it. Example: "a.msg;"
                                // shows "a". Replace removes every occurrence of that text, and
                                // the Tag keeps the full path.
                                if (itemname.Length > 5)
                                {
                                    string strSuffix = itemname.Substring(itemname.Length - 5, 5);
                                    if (strSuffix == ".msg;")
                                        itemname = itemname.Replace(".msg;", "");
                                }
                                strNodeText = itemname;
                                this.cdb53faaa632885ab3e0bd339078f63f2.Invoke(new Add(Add1), parentNode, strNodeText, 23, 23);
                                TreeNode fileNode = ca10b6d0769ccef7e2f7fb8775b4ef57d;
                                fileNode.Tag = strFileName;

                            }
                        }
                        // Points the dialog at the first file and keeps that path in
                        // c8fd8867594b6b6f303b488d6532e75ce for the analyzer and preview in
                        // btnBrowse_Click.
                        c7a1d04666435a2624c43df11e3d793b9.FileName = strFile[0];
                        c8fd8867594b6b6f303b488d6532e75ce = c7a1d04666435a2624c43df11e3d793b9.FileName;
                        UpdateControlsTask();
                    }
                }
            }
            catch (Exception)
            {
            }

        }

    }
}
