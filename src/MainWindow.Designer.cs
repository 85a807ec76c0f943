namespace EMLConverterWizard
{
    partial class MainWindow
    {
        private void InitializeComponent()
        {
            this.lblSource = new System.Windows.Forms.Label();
            this.c898c6b174e317f444fa5eb136f186369 = new System.Windows.Forms.TextBox();
            this.btnSelectSource = new System.Windows.Forms.Button();
            this.lblOutput = new System.Windows.Forms.Label();
            this.ca433ef0fef87ef35483dde64ae819346 = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.cdb53faaa632885ab3e0bd339078f63f2 = new System.Windows.Forms.TreeView();
            this.c985ec105e235e81681e021bbcc2d5fb7 = new System.Windows.Forms.Label();
            this.c16a3974a8553faccf463701ecd5101e0 = new System.Windows.Forms.ProgressBar();
            this.helpPanel = new System.Windows.Forms.LinkLabel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.c7a1d04666435a2624c43df11e3d793b9 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            //
            // lblSource
            //
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new System.Drawing.Point(12, 15);
            this.lblSource.Name = "lblSource";
            this.lblSource.Text = "Source folder:";
            //
            // c898c6b174e317f444fa5eb136f186369
            //
            this.c898c6b174e317f444fa5eb136f186369.Location = new System.Drawing.Point(12, 35);
            this.c898c6b174e317f444fa5eb136f186369.Name = "c898c6b174e317f444fa5eb136f186369";
            this.c898c6b174e317f444fa5eb136f186369.Size = new System.Drawing.Size(450, 20);
            //
            // btnSelectSource
            //
            this.btnSelectSource.Location = new System.Drawing.Point(472, 33);
            this.btnSelectSource.Name = "btnSelectSource";
            this.btnSelectSource.Size = new System.Drawing.Size(100, 24);
            this.btnSelectSource.Text = "Select Files...";
            this.btnSelectSource.Click += new System.EventHandler(this.btnSelectSource_Click);
            //
            // lblOutput
            //
            this.lblOutput.AutoSize = true;
            this.lblOutput.Location = new System.Drawing.Point(12, 65);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Text = "Output folder:";
            //
            // ca433ef0fef87ef35483dde64ae819346
            //
            this.ca433ef0fef87ef35483dde64ae819346.Location = new System.Drawing.Point(12, 85);
            this.ca433ef0fef87ef35483dde64ae819346.Name = "ca433ef0fef87ef35483dde64ae819346";
            this.ca433ef0fef87ef35483dde64ae819346.Size = new System.Drawing.Size(450, 20);
            //
            // btnBrowse
            //
            this.btnBrowse.Location = new System.Drawing.Point(472, 83);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(100, 24);
            this.btnBrowse.Text = "Analyze";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            //
            // cdb53faaa632885ab3e0bd339078f63f2
            //
            this.cdb53faaa632885ab3e0bd339078f63f2.Location = new System.Drawing.Point(12, 117);
            this.cdb53faaa632885ab3e0bd339078f63f2.Name = "cdb53faaa632885ab3e0bd339078f63f2";
            this.cdb53faaa632885ab3e0bd339078f63f2.Size = new System.Drawing.Size(560, 200);
            //
            // c985ec105e235e81681e021bbcc2d5fb7
            //
            this.c985ec105e235e81681e021bbcc2d5fb7.Location = new System.Drawing.Point(12, 325);
            this.c985ec105e235e81681e021bbcc2d5fb7.Name = "c985ec105e235e81681e021bbcc2d5fb7";
            this.c985ec105e235e81681e021bbcc2d5fb7.Size = new System.Drawing.Size(560, 20);
            //
            // c16a3974a8553faccf463701ecd5101e0
            //
            this.c16a3974a8553faccf463701ecd5101e0.Location = new System.Drawing.Point(12, 348);
            this.c16a3974a8553faccf463701ecd5101e0.Name = "c16a3974a8553faccf463701ecd5101e0";
            this.c16a3974a8553faccf463701ecd5101e0.Size = new System.Drawing.Size(560, 20);
            //
            // helpPanel
            //
            this.helpPanel.AutoSize = true;
            this.helpPanel.Location = new System.Drawing.Point(12, 390);
            this.helpPanel.Name = "helpPanel";
            this.helpPanel.Text = "Help";
            this.helpPanel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpPanel_LinkClicked);
            //
            // btnBack
            //
            this.btnBack.Location = new System.Drawing.Point(310, 385);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(82, 24);
            this.btnBack.Text = "< Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            //
            // btnFinish
            //
            this.btnFinish.Location = new System.Drawing.Point(400, 385);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(82, 24);
            this.btnFinish.Text = "Finish";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(490, 385);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 24);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // c7a1d04666435a2624c43df11e3d793b9
            //
            this.c7a1d04666435a2624c43df11e3d793b9.Filter = "PDF files (*.pdf)|*.pdf";
            this.c7a1d04666435a2624c43df11e3d793b9.Multiselect = true;
            //
            // MainWindow
            //
            this.ClientSize = new System.Drawing.Size(584, 421);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.c898c6b174e317f444fa5eb136f186369);
            this.Controls.Add(this.btnSelectSource);
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.ca433ef0fef87ef35483dde64ae819346);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.cdb53faaa632885ab3e0bd339078f63f2);
            this.Controls.Add(this.c985ec105e235e81681e021bbcc2d5fb7);
            this.Controls.Add(this.c16a3974a8553faccf463701ecd5101e0);
            this.Controls.Add(this.helpPanel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PDF to Excel Conversion Wizard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.TextBox c898c6b174e317f444fa5eb136f186369;
        private System.Windows.Forms.Button btnSelectSource;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.TextBox ca433ef0fef87ef35483dde64ae819346;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TreeView cdb53faaa632885ab3e0bd339078f63f2;
        private System.Windows.Forms.Label c985ec105e235e81681e021bbcc2d5fb7;
        private System.Windows.Forms.ProgressBar c16a3974a8553faccf463701ecd5101e0;
        private System.Windows.Forms.LinkLabel helpPanel;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog c7a1d04666435a2624c43df11e3d793b9;
    }
}
