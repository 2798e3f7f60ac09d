/*
 * Signs a user in against the soft web service and then shows the main form. On load, the process
 * exits if the OEM file is missing; otherwise the title is set from OEM data and saved login
 * fields are restored. On login, the soft id, user name, password and MAC address are encrypted
 * into one QueryCode request. A one-element reply is an error message, while a longer reply is
 * parsed by position into the shared Define.authorize. Registration and password links open their
 * dialogs modally.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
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
            // mainForm is only needed later, by the login and back handlers.
            this.mainForm = mainform;
        }

        internal void OnFormLoad(object sender, EventArgs e)
        {
            // Checked before anything reads OEM data for the title, so a missing OEM file stops
            // the program before Define.OemInfo is used here.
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

        /// <summary>
        /// Moves focus to the first empty field. The user name check runs last, so it wins when
        /// both fields are empty; when both are filled, focus goes to the login button.
        /// </summary>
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

        /// <summary>
        /// All three keys are written on every successful login, so a login with remember unchecked
        /// replaces any saved password with the protected form of an empty string.
        /// </summary>
        private void SaveLoginSettings(string userName, string password, bool rememberMe)
        {
            INIFile file = new INIFile(Define.file_config);
            file.IniWriteValue("login", "username", userName);
            file.IniWriteValue("login", "userpwd", AuthClient.ClientHelpers.ProtectPassword(password));
            file.IniWriteValue("login", "rememberme", rememberMe.ToString());
        }

        //登录
        internal void OnLoginClick(object sender, EventArgs e)
        {
            string user_name = this.TextBoxUserName.Text;
            string user_pwd = this.TextBoxPassword.Text;
            this.ErrorProvider.Clear();
            bool flag = false;
            if (string.IsNullOrEmpty(user_name))
            {
                this.ErrorProvider.SetError(this.TextBoxUserName, "用户名不能为空！");
                flag = true;
            }
            if (string.IsNullOrEmpty(user_pwd))
            {
                this.ErrorProvider.SetError(this.TextBoxPassword, "密码不能为空！");
                flag = true;
            }
            if (flag)
            {
                return;
            }
            ws_soft_l.SoftService soft = new ws_soft_l.SoftService();
            try
            {
                string parameter = AuthClient.ClientHelpers.JoinAndEncrypt(new string[] { Define.OemInfo.oemdata.SoftId.ToString(), user_name, user_pwd, RegisterHelper.GetNetCardMacAddress() });
                string s = soft.QueryCode(parameter);
                string[] strArray2 = AuthClient.ClientHelpers.DecryptAndSplit(s);
                // A single element means the service returned a message instead of authorization
                // data; the message is shown and nothing is stored.
                if (strArray2.Length == 1)
                {
                    MessageBox.Show(strArray2[0], "提示");
                    return;
                }

                // Any reply that is not one element must have at least eight, read by index 0 to 7
                // below. A shorter reply, or a value that won't convert, throws and reaches the
                // general catch. user_id is set to zero rather than read from the reply.
                Define.authorize.user_name = user_name;
                Define.authorize.user_pwd = user_pwd;
                Define.authorize.user_id = 0L;
                Define.authorize.result = strArray2[0];
                // Positions are result, authorize id, type, expiry, remaining days, score, latest
                // version and auto-update flag. The date and decimal are parsed with the current
                // culture.
                Define.authorize.authorize_id = Convert.ToInt64(strArray2[1]);
                Define.authorize.authorize_type = strArray2[2];
                Define.authorize.overdue = Convert.ToDateTime(strArray2[3]);
                Define.authorize.remain_day = Convert.ToInt32(strArray2[4]);
                Define.authorize.score = Convert.ToDecimal(strArray2[5]);
                Define.authorize.last_version = Convert.ToInt32(strArray2[6]);
                Define.authorize.soft_autoupdate = Convert.ToBoolean(strArray2[7]);
                bool remember = this.CheckBoxRemember.Checked;
                // The password is saved only when remember is checked; otherwise an empty string
                // is stored in its place.
                this.SaveLoginSettings(user_name, remember ? user_pwd : "", remember);
                // The login form is hidden, not closed, so it stays alive while the main form is
                // shown.
                base.Visible = false;
                this.mainForm.Show();
            }
            catch (WebException exception)
            {
                MessageBox.Show("连接服务器失败！" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch
            {
                MessageBox.Show("登录失败!");
            }
        }

        internal void OnRegisterLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (RegisterForm form = new RegisterForm())
            {
                form.ShowDialog();
            }
        }

        internal void OnBackClick(object sender, EventArgs e)
        {
            // Returns to the main form without changing Define.authorize, so any earlier login
            // state stays as it was.
            this.Visible = false;
            this.mainForm.Show();
        }

        internal void OnModifyPasswordLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (ModifyPWDForm form = new ModifyPWDForm())
            {
                form.ShowDialog();
            }
        }

        internal void OnFindPasswordLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (FindPWDForm form = new FindPWDForm())
            {
                form.ShowDialog();
            }
        }
    }
}
