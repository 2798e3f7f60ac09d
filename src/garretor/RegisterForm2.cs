using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DevComponents.DotNetBar;
using AuthClient;

namespace garretor
{
    public class RegisterForm2 : OfficeForm
    {
        #region 变量
        internal IContainer components;
        internal ErrorProvider ErrorProvider;
        internal ToolTip ToolTip;
        internal TextBox TextBoxUserName;
        internal TextBox TextBoxPassword;
        internal TextBox TextBoxConfirmPassword;
        internal TextBox TextBoxEmail;
        internal TextBox TextBoxQQ;
        internal Label LabelUserNameRequired;
        internal Label LabelPasswordRequired;
        internal Label LabelConfirmRequired;
        internal Label LabelEmailRequired;
        internal Label LabelEmailHint;
        internal Label LabelConfirmHint;
        internal Label LabelPasswordHint;
        internal Label LabelUserNameHint;
        internal ButtonX ButtonRegister;
        internal ButtonX ButtonCancel;
        internal LabelX LabelUserName;
        internal LabelX LabelPassword;
        internal LabelX LabelConfirmPassword;
        internal LabelX LabelEmail;
        internal LabelX LabelQQ;
        internal Bar StatusBar;
        internal LabelItem StatusLabel;
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        public RegisterForm2()
        {
            ClientHelpers.InitializeRegisterForm2(this);
        }

        #region 注册框事件
        internal void OnRegisterClick(object sender, EventArgs e)
        {
            // Full-width input is turned into half-width before the checks, so "ａ" and "a" are the
            // same name. The passwords are taken as typed.
            string username = CodeHelper.ToDBC(TextBoxUserName.Text);
            string userpwd = TextBoxPassword.Text;
            string repwd = TextBoxConfirmPassword.Text;
            string userEmail = CodeHelper.ToDBC(TextBoxEmail.Text);
            string userQQ = CodeHelper.ToDBC(TextBoxQQ.Text);
            // Every check runs without returning early, so all the bad fields are marked at once.
            // A later SetError on the same box replaces the earlier one, so a mismatch replaces
            // "confirm empty" and a bad format replaces "email empty".
            ErrorProvider.Clear();
            bool flag = false;
            if (string.IsNullOrEmpty(username))
            {
                ErrorProvider.SetError(this.TextBoxUserName, "用户名不能为空！");
                flag = true;
            }
            if (string.IsNullOrEmpty(userpwd))
            {
                ErrorProvider.SetError(this.TextBoxPassword, "密码不能为空！");
                flag = true;
            }
            if (string.IsNullOrEmpty(repwd))
            {
                ErrorProvider.SetError(this.TextBoxConfirmPassword, "确认密码不能为空！");
                flag = true;
            }
            if (string.IsNullOrEmpty(userEmail))
            {
                ErrorProvider.SetError(this.TextBoxEmail, "邮箱不能为空！");
                flag = true;
            }
            if (userpwd != repwd)
            {
                ErrorProvider.SetError(this.TextBoxConfirmPassword, "两次输入密码不一致！");
                flag = true;
            }
            // An empty email fails this pattern as well, so its shown error ends up as the format
            // message.
            if (!Regex.IsMatch(userEmail, @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$"))
            {
                ErrorProvider.SetError(this.TextBoxEmail, "邮箱格式不正确！");
                flag = true;
            }
            if (flag)
            {
                return;
            }
            ws_soft_l.SoftService myWsSoft = new ws_soft_l.SoftService();

            // The service splits on '|' in the order name|pwd|email|qq. A '|' typed inside any
            // field would shift the fields that follow it.
            string USER = string.Concat(new string[] { username, "|", userpwd, "|", userEmail, "|", userQQ });
            USER = EncryptHelper.DESEncrypt(USER);//加密
            try
            {
                string ms = myWsSoft.QueryUser(USER);

                // Only the exact answer "成功" counts as success. Any other text from the service is
                // shown as it is in the status bar.
                if ("成功" == ms)
                {
                    string msgbox = string.Format("用户名：{0}\n密   码：{1}\n请牢记你的帐号信息！", username, userpwd);

                    MessageBoxEx.Show(msgbox, "恭喜，注册成功！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    TextBoxUserName.Text = "";
                    TextBoxPassword.Text = "";
                    TextBoxConfirmPassword.Text = "";
                    TextBoxEmail.Text = "";
                    TextBoxQQ.Text = "";
                    StatusLabel.Text = "恭喜注册成功！";
                }
                else
                {
                    StatusLabel.Text = ms;
                }
            }
            catch (Exception ex)
            {
                StatusLabel.Text = "注册失败，未知错误！";
                Soft.LogWrite(ex.Message);
            }
        }

        internal void OnCancelClick(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

    }
}
