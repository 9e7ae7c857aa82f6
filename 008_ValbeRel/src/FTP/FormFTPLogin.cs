/*
 * Builds a fixed-size sign-in dialog in code, fills it with the values passed to the constructor,
 * and exposes what the user entered through read-only properties after it closes. Both buttons
 * close the dialog with their DialogResult, and Enter and Esc trigger them. OK stays enabled only
 * while the e-mail box holds non-blank text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeRel.FTP
{
    /// <summary>
    /// Sign-in dialog of the cloud folder: e-mail, password, "remember me" and "sign in automatically".
    /// </summary>
    public class FormFTPLogin : DevComponents.DotNetBar.Metro.MetroForm
    {
        private TextBox edtEmail;
        private TextBox edtPassword;
        private CheckBox chkRememberMe;
        private CheckBox chkAutoLogin;
        private Button btnOK;
        private Button btnCancel;

        /// <param name="url">address of the cloud server, shown in the dialog</param>
        public FormFTPLogin(string url, string email, string password, bool rememberMe, bool autoLogin)
        {
            // Must come first, because the controls used below are only created inside
            // InitializeComponent.
            InitializeComponent(url);

            edtEmail.Text = email ?? "";
            edtPassword.Text = password ?? "";
            chkRememberMe.Checked = rememberMe;
            chkAutoLogin.Checked = autoLogin;
            // Sets the starting state of OK for the e-mail passed in.
            UpdateButtons();
        }

        public string Email
        {
            // Trimmed, so " a@b " comes back as "a@b"; the password is returned exactly as typed.
            get { return edtEmail.Text.Trim(); }
        }

        public string Password
        {
            get { return edtPassword.Text; }
        }

        public bool RememberMe
        {
            get { return chkRememberMe.Checked; }
        }

        public bool AutoLogin
        {
            get { return chkAutoLogin.Checked; }
        }

        private void InitializeComponent(string url)
        {
            TitleText = MainForm.OFFICE_SOFTWARE_NAME + " Cloud";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 220);

            Label lbServer = new Label();
            lbServer.Text = url;
            lbServer.Location = new Point(12, 12);
            lbServer.Size = new Size(336, 20);
            lbServer.AutoEllipsis = true;

            Label lbEmail = new Label();
            lbEmail.Text = "E-mail:";
            lbEmail.Location = new Point(12, 46);
            lbEmail.Size = new Size(80, 20);

            edtEmail = new TextBox();
            edtEmail.Location = new Point(96, 43);
            edtEmail.Size = new Size(252, 20);
            edtEmail.TextChanged += new EventHandler(edt_TextChanged);

            Label lbPassword = new Label();
            lbPassword.Text = "Password:";
            lbPassword.Location = new Point(12, 78);
            lbPassword.Size = new Size(80, 20);

            edtPassword = new TextBox();
            edtPassword.Location = new Point(96, 75);
            edtPassword.Size = new Size(252, 20);
            edtPassword.UseSystemPasswordChar = true;

            chkRememberMe = new CheckBox();
            chkRememberMe.Text = "Remember me";
            chkRememberMe.Location = new Point(96, 108);
            chkRememberMe.Size = new Size(252, 22);

            chkAutoLogin = new CheckBox();
            chkAutoLogin.Text = "Sign in automatically";
            chkAutoLogin.Location = new Point(96, 136);
            chkAutoLogin.Size = new Size(252, 22);

            btnOK = new Button();
            btnOK.Text = MultiLang.ml.ml_string(947, "Sign In");
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(184, 182);
            btnOK.Size = new Size(80, 26);

            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(268, 182);
            btnCancel.Size = new Size(80, 26);

            Controls.AddRange(new Control[] { lbServer, lbEmail, edtEmail, lbPassword, edtPassword, chkRememberMe, chkAutoLogin, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void edt_TextChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            // Whitespace only, such as "   ", trims to length 0 and keeps OK disabled.
            btnOK.Enabled = edtEmail.Text.Trim().Length > 0;
        }
    }
}
