/*
 * Tests the window through its controls, the way a user would. Text is typed into the text boxes
 * and the buttons are clicked, and Wizard's timer answers each dialog and records each message.
 * RunUntil pumps the message loop until a run's end can be seen. These tests cover a Finish run,
 * the folder tree, and Cancel both during a run and when idle.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class WindowTests
{
    [Fact]
    public void FinishConvertsTheTypedFolderIntoItsRebuiltFolders()
    {
        using (Wizard wizard = new Wizard())
        {
            wizard.MakePdf("src/a/one.pdf", null, "One");
            wizard.MakePdf("src/a/two.pdf", null, "Two");
            wizard.MakePdf("src/b/three.pdf", null, "Three");
            string output = wizard.InFolder("out");
            wizard.Find<TextBox>("c898c6b174e317f444fa5eb136f186369").Text = wizard.InFolder("src");
            wizard.Find<TextBox>("ca433ef0fef87ef35483dde64ae819346").Text = output;

            wizard.Find<Button>("btnFinish").PerformClick();
            wizard.RunUntil(() => wizard.Messages.Count == 2 && wizard.Find<Button>("btnFinish").Enabled);

            // The source directory is taken from the first folder of each path, so the whole
            // source path is rebuilt under the output folder; the trial converts one file a folder.
            string rebuilt = Path.Combine(output, wizard.InFolder("src").TrimStart(Path.DirectorySeparatorChar));
            // two.pdf must produce nothing. Sorting the paths makes the comparison independent of
            // the order the files are listed in.
            Assert.Equal(new[] { Path.Combine(rebuilt, "a", "one.xlsx"), Path.Combine(rebuilt, "b", "three.xlsx") },
                Directory.GetFiles(output, "*", SearchOption.AllDirectories).OrderBy(file => file));
            Assert.StartsWith("The conversion is complete.\nThe workbooks are saved in: " + output, wizard.Messages[0]);
        }
    }

    [Fact]
    public void TreeListsOnlyFoldersThatHoldPdfsAndTakesEveryPdf()
    {
        using (Wizard wizard = new Wizard())
        {
            wizard.MakePdf("src/top.pdf", null, "Top");
            wizard.MakePdf("src/deep/er/low.pdf", null, "Low");
            wizard.MakePdf("src/other/x.pdf", null, "X");
            // Names that contain .pdf but do not end with it, and folders holding no PDF, must not
            // show in the tree.
            File.WriteAllText(wizard.InFolder("src/notes.pdf.txt"), "not a PDF");
            Directory.CreateDirectory(wizard.InFolder("src/empty"));
            Directory.CreateDirectory(wizard.InFolder("src/textonly"));
            File.WriteAllText(wizard.InFolder("src/textonly/readme.pdf.bak"), "not a PDF");
            wizard.Find<TextBox>("c898c6b174e317f444fa5eb136f186369").Text = wizard.InFolder("src");

            wizard.Window.FillTree();

            // The tree has one root named after the machine, and under it one node for the source
            // folder.
            TreeNode root = wizard.Find<TreeView>("cdb53faaa632885ab3e0bd339078f63f2").Nodes.Cast<TreeNode>().Single();
            Assert.Equal(Environment.MachineName, root.Text);
            TreeNode source = root.Nodes.Cast<TreeNode>().Single();
            Assert.Equal(new[] { "deep", "other", "top.pdf" }, source.Nodes.Cast<TreeNode>().Select(node => node.Text).OrderBy(text => text));
            // The string indexer looks nodes up by their Name key, so each folder node's Name must
            // equal its folder name.
            Assert.Equal("low.pdf", source.Nodes["deep"].Nodes["er"].Nodes.Cast<TreeNode>().Single().Text);
            // The maximum is 3, one for each PDF: top, low and x.
            Assert.Equal(3, wizard.Find<ProgressBar>("c16a3974a8553faccf463701ecd5101e0").Maximum);
        }
    }

    [Fact]
    public void CancelDuringARunAbortsIt()
    {
        using (Wizard wizard = new Wizard())
        {
            wizard.MakePdf("src/a/one.pdf", null, "One");
            string output = wizard.InFolder("out");
            wizard.Find<TextBox>("c898c6b174e317f444fa5eb136f186369").Text = wizard.InFolder("src");
            wizard.Find<TextBox>("ca433ef0fef87ef35483dde64ae819346").Text = output;

            wizard.Find<Button>("btnFinish").PerformClick();
            // Cancel is clicked before any events are pumped, so the run is stopped before it
            // writes anything.
            wizard.Find<Button>("btnCancel").PerformClick();
            wizard.RunUntil(() => wizard.Messages.Count == 2);

            Assert.StartsWith("The conversion was cancelled.", wizard.Messages[0]);
            Assert.False(Directory.Exists(output));
        }
    }

    [Fact]
    public void CancelWhenIdleAsksBeforeClosing()
    {
        using (Wizard wizard = new Wizard())
        {
            wizard.Find<Button>("btnCancel").PerformClick();

            Assert.Equal(new[] { "Do you want to exit the wizard?" }, wizard.Messages);
            // Wizard answers No to the question, so the window must stay open.
            Assert.True(wizard.Window.Visible);
        }
    }
}
