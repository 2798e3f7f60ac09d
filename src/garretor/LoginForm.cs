using System;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Windows.Forms;

namespace garretor
{
    public class LoginForm : Form
    {
        internal IContainer components;
        internal Button ButtonLogin;
        internal Label LabelUserName;
        internal Label LabelPassword;
        internal TextBox TextBoxUserName;
        internal TextBox TextBoxPassword;
        internal ErrorProvider ErrorProvider;
        internal ToolTip ToolTip;
        internal CheckBox CheckBoxRemember;
        internal LinkLabel LinkRegister;
        internal LinkLabel LinkSupport;
        internal Button ButtonBack;
        internal LinkLabel LinkFindPassword;
        internal LinkLabel LinkModifyPassword;
        private Form mainForm;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public LoginForm(Form mainform)
        {
            AuthClient.ClientHelpers.InitializeLoginForm(this);
            this.mainForm = mainform;
        }

        internal void OnFormLoad(object sender, EventArgs e)
        {
            if (!File.Exists(Define.file_oem))
            {
                MessageBox.Show("软件不完整，请重新下载！", "提示");
                Environment.Exit(0);
            }
            else
            {
                this.Text = Define.OemInfo.oemdata.SoftName_Full + "－用户登录";
                AuthClient.ClientHelpers.LoadSavedLogin(this);
            }
        }

        internal void OnFieldsChanged(object sender, EventArgs e)
        {
            if ((this.TextBoxUserName.Text.Length > 0) && (this.TextBoxPassword.Text.Length > 0))
            {
                this.ButtonLogin.Focus();
            }
            if (this.TextBoxPassword.Text.Length == 0)
            {
                this.TextBoxPassword.Focus();
            }
            if (this.TextBoxUserName.Text.Length == 0)
            {
                this.TextBoxUserName.Focus();
            }
        }

        private void SaveLoginSettings(string userName, string password, bool rememberMe)
        {
            INIFile file = new INIFile(Define.file_config);
            file.IniWriteValue("login", "username", userName);
            file.IniWriteValue("login", "userpwd", EncryptHelper.DESEncrypt(EncryptHelper.DESEncrypt(password)));
            file.IniWriteValue("login", "rememberme", rememberMe.ToString());
        }

        internal void OnRegisterLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RegisterForm form = new RegisterForm();
            form.ShowDialog();
        }

        internal void OnBackClick(object sender, EventArgs e)
        {
            this.Visible = false;
            this.mainForm.Show();
        }

        internal void OnModifyPasswordLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ModifyPWDForm form = new ModifyPWDForm();
            form.ShowDialog();
        }

        internal void OnFindPasswordLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FindPWDForm form = new FindPWDForm();
            form.ShowDialog();
        }
    }
}
