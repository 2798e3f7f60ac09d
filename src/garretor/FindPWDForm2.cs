/*
 * Sends a user name and email to the soft web service's QueryMemberPoints method to reset a
 * password. Both fields are validated first, and each one marks its own error. The request goes
 * out only when both fields pass. A reply equal to the success text clears the fields; any other
 * reply is shown to the user as it is.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using garretor.ws_soft;


namespace garretor
{
    public class FindPWDForm2 : OfficeForm
    {
        internal IContainer components;
        internal TextBox TextBoxEmail;
        internal TextBox TextBoxUserName;
        internal ErrorProvider ErrorProvider;
        internal LabelX LabelUserName;
        internal LabelX LabelEmail;
        internal ButtonX ButtonSubmit;
        internal ButtonX ButtonCancel;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        public FindPWDForm2()
        {
            AuthClient.ClientHelpers.InitializeFindPwdForm2(this);
        }
        //找回密码
        internal void OnSubmitClick(object sender, EventArgs e)
        {
            // Unlike AuthorizeForm2, these values are not trimmed, so spaces alone pass the empty
            // checks below.
            string user_name = this.TextBoxUserName.Text;
            string email = this.TextBoxEmail.Text;
            this.ErrorProvider.Clear();
            // flag collects both checks, so an empty user name and an empty email can show their
            // errors at the same time instead of stopping at the first.
            bool flag = false;
            if (string.IsNullOrEmpty(user_name))
            {
                this.ErrorProvider.SetError(this.TextBoxUserName, "用户名不能为空！");
                flag = true;
            }
            if (string.IsNullOrEmpty(email))
            {
                this.ErrorProvider.SetError(this.TextBoxEmail, "邮箱不能为空！");
                flag = true;
            }
            if (!flag)
            {
                ws_soft_l.SoftService soft = new ws_soft_l.SoftService();
                // A trailing empty third element is sent along with the user name and email.
                string parameter = AuthClient.ClientHelpers.JoinAndEncrypt(new string[] { user_name, email, "" });
                string str3;
                try
                {
                    str3 = soft.QueryMemberPoints(parameter);
                }
                catch (WebException exception)
                {
                    MessageBoxEx.Show("连接服务器失败！" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                catch (Exception exception)
                {
                    MessageBoxEx.Show("修改密码失败！" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Only the exact success string clears the inputs; every other reply, such as an
                // error text from the service, is shown in an information box.
                if (str3 == "成功")
                {
                    this.TextBoxUserName.Text = "";
                    this.TextBoxEmail.Text = "";
                   MessageBoxEx.Show("恭喜，修改密码成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBoxEx.Show(str3, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        internal void OnCancelClick(object sender, EventArgs e)
        {
            base.Close();
        }



    }
}
