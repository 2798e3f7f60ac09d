/*
 * Signs a user in, or starts a free trial, against the soft web service and then reveals the main
 * form. On load, the form checks for the OEM file, applies the OEM title, icon and home link, and
 * restores the saved login. Login and trial both send a positional encrypted QueryCode request and
 * copy the decrypted reply into the shared Define.authorize. Error messages from the service
 * appear in the status label rather than in a message box. Links open registration and password
 * dialogs modally or start the OEM home page.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using garretor.ws_soft;


namespace garretor
{
    public class LoginForm2 : OfficeForm
    {

        internal IContainer components;
        internal ErrorProvider ErrorProvider;
        internal ToolTip ToolTip;
        internal LinkLabel LinkRegister;
        internal LinkLabel LinkModifyPassword;
        internal LinkLabel LinkFindPassword;
        internal LinkLabel LinkHomePage;
        internal LabelX LabelUserName;
        internal LabelX LabelPassword;
        internal ButtonX ButtonLogin;
        internal DevComponents.DotNetBar.Controls.CheckBoxX CheckBoxRemember;
        internal ButtonX ButtonTrial;
        internal DevComponents.DotNetBar.Controls.TextBoxX TextBoxPassword;
        internal DevComponents.DotNetBar.Controls.TextBoxX TextBoxUserName;
        internal PictureBox PictureLogo;
        internal System.Windows.Forms.Label LabelStatus;
        private Form mainForm;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public LoginForm2(Form mainform)
        {
            AuthClient.ClientHelpers.InitializeLoginForm2(this);
            this.mainForm = mainform;
            // This is a static DotNetBar setting, so it also affects MessageBoxEx dialogs shown
            // later from any other form.
            MessageBoxEx.UseSystemLocalizedString = true;
        }
        //登陆窗口加载时
        internal void OnFormLoad(object sender, EventArgs e)
        {
            //检查oem文件是否存在，不存在退出程序
            if (!File.Exists(Define.file_oem))
            {
                MessageBoxEx.Show("软件不完整，请重新下载！", "提示");
                // Exit ends the process here, so the OEM data below is read only when the OEM file
                // exists.
                Environment.Exit(0);
            }
            
            this.Text = Define.OemInfo.oemdata.SoftName_Full + "－用户登录";

            // The title icon is removed unless the OEM data asks for it, and the home link appears
            // only when a home URL is configured.
            if (!Define.OemInfo.oemdata.IconInTitle)
            {
                base.Icon = null;
            }
            if (!string.IsNullOrEmpty(Define.OemInfo.oemdata.UrlHome))
            {
                this.LinkHomePage.Visible = true;
            }
            // Saved login fields are restored after the OEM settings have been applied.
            AuthClient.ClientHelpers.LoadSavedLogin(this);
        }

        internal void OnFieldsChanged(object sender, EventArgs e)
        {
            // Focus goes to the first empty field, with the user name winning because it is
            // checked last; when both fields are filled, focus goes to the login button.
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
        /// All three keys are rewritten on every successful login, so unchecking remember
        /// overwrites any stored password with the protected empty string.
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
            // Both checks run before returning, so both error icons can show at once.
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
                // The order is soft id, user name, password and MAC address; the trial request
                // below uses the same layout with a fixed user name and no password.
                string parameter = AuthClient.ClientHelpers.JoinAndEncrypt(new string[] { Define.OemInfo.oemdata.SoftId.ToString(), user_name, user_pwd, RegisterHelper.GetNetCardMacAddress() });
                string s = soft.QueryCode(parameter);
                string[] strArray2 = AuthClient.ClientHelpers.DecryptAndSplit(s);
                // A one-element reply is a message from the service; it goes to the status label
                // and nothing is stored.
                if (strArray2.Length == 1)
                {
                    this.LabelStatus.Text = strArray2[0];
                    return;
                }

                // Other replies need at least eight elements, indexed 0 to 7. A shorter reply, or
                // a failed conversion, throws into the general catch and shows the login failure
                // box. user_id is always reset to zero.
                Define.authorize.user_name = user_name;
                Define.authorize.user_pwd = user_pwd;
                Define.authorize.user_id = 0L;
                Define.authorize.result = strArray2[0];
                // Positions are result, authorize id, type, expiry, remaining days, score, latest
                // version and auto-update flag.
                Define.authorize.authorize_id = Convert.ToInt64(strArray2[1]);
                Define.authorize.authorize_type = strArray2[2];
                Define.authorize.overdue = Convert.ToDateTime(strArray2[3]);
                Define.authorize.remain_day = Convert.ToInt32(strArray2[4]);
                Define.authorize.score = Convert.ToDecimal(strArray2[5]);
                Define.authorize.last_version = Convert.ToInt32(strArray2[6]);
                Define.authorize.soft_autoupdate = Convert.ToBoolean(strArray2[7]);
                bool remember = this.CheckBoxRemember.Checked;
                // The password is passed on only when remember is checked; otherwise an empty
                // string is saved.
                this.SaveLoginSettings(user_name, remember ? user_pwd : "", remember);
                // The login form is hidden rather than closed, and mainForm is shown in its place.
                base.Visible = false;
                this.mainForm.Show();
            }
            catch (WebException exception)
            {
                MessageBoxEx.Show("连接服务器失败！" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch
            {
                MessageBoxEx.Show("登录失败!");
            }
        }

        internal void OnRegisterLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (RegisterForm2 form = new RegisterForm2())
            {
                form.ShowDialog();
            }
        }
        //试用软件
        internal void OnTrialClick(object sender, EventArgs e)
        {
            ws_soft_l.SoftService soft = new ws_soft_l.SoftService();
            try
            {
                // The trial request sends "0" as the user name and an empty password, with the
                // same soft id and MAC address as a normal login.
                string parameter = AuthClient.ClientHelpers.JoinAndEncrypt(new string[] { Define.OemInfo.oemdata.SoftId.ToString(), "0", "", RegisterHelper.GetNetCardMacAddress() });
                string s = soft.QueryCode(parameter);
                // There is no length check here: a one-element error reply throws at index 1 and
                // shows the generic failure box instead of the service's message.
                string[] strArray2 = AuthClient.ClientHelpers.DecryptAndSplit(s);

                // A fixed trial label replaces the user name, and remain_day is set to zero
                // instead of being read from element 4.
                Define.authorize.user_name = "[免费试用]";
                Define.authorize.user_pwd = "";
                Define.authorize.user_id = 0L;
                Define.authorize.result = strArray2[0];
                Define.authorize.authorize_id = Convert.ToInt64(strArray2[1]);
                Define.authorize.authorize_type = strArray2[2];
                Define.authorize.overdue = Convert.ToDateTime(strArray2[3]);
                Define.authorize.remain_day = 0;
                Define.authorize.score = Convert.ToDecimal(strArray2[5]);
                Define.authorize.last_version = Convert.ToInt32(strArray2[6]);
                Define.authorize.soft_autoupdate = Convert.ToBoolean(strArray2[7]);
                // Unlike a login, a trial writes nothing to the config file before showing the
                // main form.
                base.Visible = false;
                this.mainForm.Show();
            }
            catch (WebException exception)
            {
                MessageBoxEx.Show("连接服务器失败！" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch
            {
                MessageBoxEx.Show("登录失败!");
            }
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
            // Password recovery uses FindPWDForm2, while password change uses ModifyPWDForm.
            using (FindPWDForm2 form = new FindPWDForm2())
            {
                form.ShowDialog();
            }
        }

        internal void OnHomeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The URL is checked again so the handler does nothing when no home page is
            // configured.
            if (!string.IsNullOrEmpty(Define.OemInfo.oemdata.UrlHome))
            {
                Process.Start(Define.OemInfo.oemdata.UrlHome);
            }
        }
    }


}
