using System;
using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using AuthClient;

namespace garretor
{
    public class RegisterForm : Form
    {
        #region 变量
        internal IContainer Components;
        internal ErrorProvider ValidationErrors;
        internal ToolTip HintTooltip;
        internal Button RegisterButton;
        internal new Button CancelButton;
        internal TextBox ContactBox;
        internal TextBox EmailBox;
        internal TextBox ConfirmPasswordBox;
        internal TextBox PasswordBox;
        internal TextBox UserNameBox;
        internal Label ContactLabel;
        internal Label EmailLabel;
        internal Label ConfirmPasswordLabel;
        internal Label PasswordLabel;
        internal Label UserNameLabel;
        internal StatusStrip StatusBar;
        internal Label FormLabelOne;
        internal Label FormLabelTwo;
        internal Label FormLabelThree;
        internal Label FormLabelFour;
        internal Label FormLabelFive;
        internal Label FormLabelSix;
        internal Label FormLabelSeven;
        internal Label FormLabelEight;
        internal ToolStripStatusLabel StatusMessage;
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.Components != null)//处理您的表单的清理代码。
            {
                this.Components.Dispose();
            }
            base.Dispose(disposing);
        }
        public RegisterForm()
        {
            ClientHelpers.InitializeRegisterForm(this);
        }
        #region 事件
        internal void OnFormLoad(object sender, EventArgs e)
        {

        }
        #endregion

        #region 注册框事件
        internal void OnRegisterClick(object sender, EventArgs e)
        {
            string username = CodeHelper.ToDBC(UserNameBox.Text);
            string userpwd = PasswordBox.Text;
            string repwd = ConfirmPasswordBox.Text;
            string userEmail = CodeHelper.ToDBC(EmailBox.Text);
            string userQQ = CodeHelper.ToDBC(ContactBox.Text);
            ValidationErrors.Clear();
            bool flag = false;
            if (string.IsNullOrEmpty(username))
            {
                ValidationErrors.SetError(this.UserNameBox, "用户名不能为空！");
                flag = true;
            }
            if (string.IsNullOrEmpty(userpwd))
            {
                ValidationErrors.SetError(this.PasswordBox, "密码不能为空！");
                flag = true;
            }
            if (string.IsNullOrEmpty(repwd))
            {
                ValidationErrors.SetError(this.ConfirmPasswordBox, "确认密码不能为空！");
                flag = true;
            }
            if (string.IsNullOrEmpty(userEmail))
            {
                ValidationErrors.SetError(this.EmailBox, "邮箱不能为空！");
                flag = true;
            }
            if (userpwd != repwd)
            {
                ValidationErrors.SetError(this.ConfirmPasswordBox, "两次输入密码不一致！");
                flag = true;
            }
            if (! Regex.IsMatch(userEmail, @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"))
            {
                ValidationErrors.SetError(this.EmailBox, "邮箱格式不正确！");
                flag = true;
            }
            if (flag)
            {
                return;
            }
            ws_soft.SoftSoapClient myWsSoft = new ws_soft.SoftSoapClient();

            string USER = string.Concat(new string[]
			{username
			,"|",
			userpwd,
			"|",
			userEmail
            ,"|",
			userQQ
            });
            USER = EncryptHelper.DESEncrypt(USER);//加密
            try
            {
                string ms = myWsSoft.RU(USER);

                if ("成功" == ms)
                {
                    string msgbox = string.Format("用户名：{0}\n密   码：{1}\n请牢记你的帐号信息！", username, userpwd);

                    MessageBox.Show(msgbox,"恭喜，注册成功！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    UserNameBox.Text = "";
                    PasswordBox.Text = "";
                    ConfirmPasswordBox.Text = "";
                    EmailBox.Text = "";
                    ContactBox.Text = "";
                    StatusMessage.Text="恭喜注册成功！";
                }
                else
                {
                    StatusMessage.Text = ms;
                }
            }
            catch (Exception ex)
            {
                StatusMessage.Text = "注册失败，未知错误！";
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
