/*
 * Collects a user name and an e-mail address, checks that both are filled in, and sends them with
 * an empty third field to the soft service through QueryMemberPoints after
 * ClientHelpers.JoinAndEncrypt has combined them. Controls and event wiring come from
 * ClientHelpers.InitializeFindPwdForm, and the server's reply text decides what the user sees.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using AuthClient;

namespace garretor
{
    public class FindPWDForm : System.Windows.Forms.Form
    {
        #region 变量
        internal System.ComponentModel.IContainer components;
        internal Label LabelUserName;
        internal Label LabelEmail;
        internal Button ButtonSubmit;
        internal Button ButtonCancel;
        internal ErrorProvider ErrorProvider;
        internal TextBox TextBoxEmail;
        internal TextBox TextBoxUserName;
        #endregion
        public FindPWDForm()
        {
            ClientHelpers.InitializeFindPwdForm(this);
        }

        internal void OnSubmitClick(object sender, EventArgs e)
        {
            string username = TextBoxUserName.Text;
            string userpwd = TextBoxEmail.Text;
            // Old error marks are cleared first, and every empty field is flagged before
            // returning, so the user sees all problems at once.
            ErrorProvider.Clear();
            bool flag = false;
            if (string.IsNullOrEmpty(username))
            {
                ErrorProvider.SetError(this.TextBoxUserName, "用户名不能为空！");
                flag = true;
            }
            if (string.IsNullOrEmpty(userpwd))
            {
                ErrorProvider.SetError(this.TextBoxEmail, "旧密码不能为空！");
                flag = true;
            }
            if (flag)
            {
                return;
            }
            ws_soft_l.SoftService myWSsoft = new ws_soft_l.SoftService();
            // The empty third element keeps the same three-part layout as ModifyPWDForm, which
            // puts the new password in that slot.
            string WSUSER = ClientHelpers.JoinAndEncrypt(new string[]
			{
				username,
				userpwd,
				""
			});
            string ms;
            try
            {
                // WebException is caught ahead of the general Exception handler, which keeps
                // connection failures separate from other errors in the message shown.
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
            // Only the exact reply "成功" counts as success and clears the fields; any other reply
            // is shown as the server wrote it.
            if (ms == "成功")
            {
                TextBoxUserName.Text = "";
                TextBoxEmail.Text = "";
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
