using System;
using System.ComponentModel;
using System.Windows.Forms;
using AuthClient;

namespace garretor
{
    public class FindPWDForm : System.Windows.Forms.Form
    {
        #region 变量
        internal System.ComponentModel.IContainer Components;
        internal Label UserNameLabel;
        internal Label OldPasswordLabel;
        internal Button ConfirmButton;
        internal new Button CancelButton;
        internal ErrorProvider ValidationErrors;
        internal TextBox OldPasswordBox;
        internal TextBox UserNameBox;
        #endregion
        public FindPWDForm()
        {
            ClientHelpers.InitializeFindPwdForm(this);
        }

        internal void OnChangePasswordClick(object sender, EventArgs e)
        {
            string username = UserNameBox.Text;
            string userpwd = OldPasswordBox.Text;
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
            if (flag)
            {
                return;
            }
            ws_soft.SoftSoapClient myWSsoft = new ws_soft.SoftSoapClient();
            string WSUSER = ClientHelpers.JoinAndEncrypt(new string[]
			{
				username,
				userpwd,
				""
			});
            string ms = myWSsoft.MP(WSUSER);
            if (ms == "成功")
            {
                UserNameBox.Text = "";
                OldPasswordBox.Text = "";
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
