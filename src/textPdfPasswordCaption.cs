/*
 * Fixed dialog that asks for one PDF's open password. strFileName must be set before the form is
 * shown, because the Load handler reads it then to build the label. OK, or Enter through
 * AcceptButton, copies the masked text into strCurrentPassword and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace EMLConverterWizard
{
    /// <summary>
    /// Asks for the open password of a protected PDF; OK keeps what was typed in
    /// strCurrentPassword.
    /// </summary>
    public class textPdfPasswordCaption : Form
    {
        public string strFileName;
        public string strFilePath;
        /// <summary>
        /// Only btnOK_Click writes this, so closing the dialog any other way leaves whatever value
        /// the caller put here.
        /// </summary>
        public string strCurrentPassword;

        private Label lblFileName = new Label();
        private TextBox txtPassword = new TextBox();
        private Button btnOK = new Button();

        public textPdfPasswordCaption()
        {
            lblFileName.Name = "lblFileName";
            lblFileName.Location = new Point(12, 12);
            lblFileName.Size = new Size(300, 20);
            txtPassword.Name = "txtPassword";
            txtPassword.Location = new Point(12, 38);
            txtPassword.Size = new Size(300, 20);
            txtPassword.UseSystemPasswordChar = true;
            btnOK.Name = "btnOK";
            btnOK.Location = new Point(237, 68);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { lblFileName, txtPassword, btnOK });
            AcceptButton = btnOK;
            ClientSize = new Size(324, 102);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PDF Password";
            Load += delegate { lblFileName.Text = "Password for " + strFileName + ":"; };
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // No DialogResult is set before Close, so a caller can tell OK apart by this field but
            // not by the dialog's result.
            strCurrentPassword = txtPassword.Text;
            Close();
        }
    }
}
