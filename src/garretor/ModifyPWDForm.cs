/*
 * Lets a user change a password: the four text boxes are checked locally, then the user name, old
 * password and new password are combined and encrypted by ClientHelpers.JoinAndEncrypt and sent
 * through QueryMemberPoints. Layout and event wiring come from
 * ClientHelpers.InitializeModifyPwdForm, which has to run before any handler because the handlers
 * read the controls it creates.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using AuthClient;

namespace garretor
{
    public class ModifyPWDForm : Form
    {
        #region 变量
        internal IContainer components;
        internal TextBox TextBoxOldPassword;
        internal TextBox TextBoxUserName;
        internal Label LabelUserName;
        internal Label LabelOldPassword;
        internal TextBox TextBoxNewPassword;
        internal Label LabelNewPassword;
        internal TextBox TextBoxConfirmPassword;
        internal Label LabelConfirmPassword;
        internal Button ButtonModify;
        internal Button ButtonCancel;
        internal ErrorProvider ErrorProvider;
        #endregion
        public ModifyPWDForm()
        {
            ClientHelpers.InitializeModifyPwdForm(this);
        }
        internal void OnModifyClick(object sender, EventArgs e)
        {
            string username = TextBoxUserName.Text;
            string userpwd = TextBoxOldPassword.Text;
            string newpwd = TextBoxNewPassword.Text;
            string repwd = TextBoxConfirmPassword.Text;
            // All checks run before the single return so each bad field is marked together; flag
            // records whether any check failed.
            ErrorProvider.Clear();
            bool flag = false;
            if (string.IsNullOrEmpty(username))
            {
                ErrorProvider.SetError(this.TextBoxUserName, "用户名不能为空！");
                flag = true;
            }
            if (string.IsNullOrEmpty(userpwd))
            {
                ErrorProvider.SetError(this.TextBoxOldPassword, "旧密码不能为空！");
                flag = true;
            }
            if (string.IsNullOrEmpty(newpwd))
            {
                ErrorProvider.SetError(this.TextBoxNewPassword, "新密码不能为空！");
                flag = true;
            }
            if (string.IsNullOrEmpty(repwd))
            {
                ErrorProvider.SetError(this.TextBoxConfirmPassword, "确认密码不能为空！");
                flag = true;
            }
            // ErrorProvider keeps one message per control, so when the new password is empty but
            // the confirmation is not, this mismatch message replaces the empty-field message set
            // above. When both are empty they compare equal and only the empty-field messages
            // remain.
            if (newpwd != repwd)
            {
                ErrorProvider.SetError(this.TextBoxNewPassword, "两次输入密码不一样！");
                ErrorProvider.SetError(this.TextBoxConfirmPassword, "两次输入密码不一样！");
                flag = true;
            }
            if (flag)
            {
                return;
            }
            ws_soft_l.SoftService myWSsoft = new ws_soft_l.SoftService();
            // Order matters: user name, old password, new password, the same three-slot layout
            // that FindPWDForm sends with an empty last slot.
            string WSUSER = ClientHelpers.JoinAndEncrypt(new string[]
			{
				username,
				userpwd,
				newpwd
			});
            string ms;
            try
            {
                ms = myWSsoft.QueryMemberPoints(WSUSER);
            }
            catch (WebException exception)
            {
                MessageBox.Show("连接服务器失败！" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (Exception exception)
            {
                MessageBox.Show("修改密码失败！" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only the exact reply "成功" clears all four boxes; any other reply text is displayed
            // unchanged and the input stays for correction.
            if (ms == "成功")
            {
                TextBoxUserName.Text = "";
                TextBoxOldPassword.Text = "";
                TextBoxNewPassword.Text = "";
                TextBoxConfirmPassword.Text = "";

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
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
