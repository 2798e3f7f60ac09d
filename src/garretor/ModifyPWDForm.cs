using System;
using System.ComponentModel;
using System.Windows.Forms;
using AuthClient;

namespace garretor
{
    public class ModifyPWDForm : Form
    {
        #region 变量
        internal IContainer Components;
        internal TextBox OldPasswordBox;
        internal TextBox UserNameBox;
        internal Label UserNameLabel;
        internal Label OldPasswordLabel;
        internal TextBox NewPasswordBox;
        internal Label NewPasswordLabel;
        internal TextBox ConfirmPasswordBox;
        internal Label ConfirmPasswordLabel;
        internal Button ConfirmButton;
        internal new Button CancelButton;
        internal ErrorProvider ValidationErrors;
        #endregion
        public ModifyPWDForm()
        {
            ClientHelpers.InitializeModifyPwdForm(this);
        }
        internal void OnConfirmClick(object sender, EventArgs e)
        {
            string username = UserNameBox.Text;
            string userpwd = OldPasswordBox.Text;
            string newpwd = NewPasswordBox.Text;
            string repwd = ConfirmPasswordBox.Text;
            ValidationErrors.Clear();
            bool flag = false;
            if (string.IsNullOrEmpty(username))
            {
                ValidationErrors.SetError(this.UserNameBox, "用户名不能为空！");
                flag = true;
            }
            if (string.IsNullOrEmpty(userpwd))
            {
                ValidationErrors.SetError(this.OldPasswordBox, "旧密码不能为空！");
                flag = true;
            }
            if (string.IsNullOrEmpty(newpwd))
            {
                ValidationErrors.SetError(this.NewPasswordBox, "新密码不能为空！");
                flag = true;
            }
            if (string.IsNullOrEmpty(repwd))
            {
                ValidationErrors.SetError(this.ConfirmPasswordBox, "确认密码不能为空！");
                flag = true;
            }
            if (newpwd != repwd)
            {
                ValidationErrors.SetError(this.NewPasswordBox, "两次输入密码不一样！");
                ValidationErrors.SetError(this.ConfirmPasswordBox, "两次输入密码不一样！");
                flag = true;
            }
            if (flag)
            {
                return;
            }
            ws_soft.SoftSoapClient myWSsoft = new ws_soft.SoftSoapClient();
            string WSUSER = ClientHelpers.JoinAndEncrypt(new string[]
			{
				username,
				userpwd,
				newpwd
			});
            string ms = myWSsoft.MP(WSUSER);
            if (ms == "成功")
            {
                UserNameBox.Text = "";
                OldPasswordBox.Text = "";
                NewPasswordBox.Text = "";
                ConfirmPasswordBox.Text = "";

                MessageBox.Show("恭喜，修改密码成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(ms, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        internal void OnCancelClick(object sender, EventArgs e)
        {
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.Components != null)
            {
                this.Components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
