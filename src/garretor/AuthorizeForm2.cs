/*
 * Lets a user activate the software with a user name and an authorization code. Both fields are
 * checked for blanks first. The fields, the OEM soft id and the network card MAC address are then
 * joined, encrypted and sent to the soft web service's QueryRecord method, and the first element
 * of the decrypted reply decides the outcome. On "OK" the application restarts so that startup
 * runs again under the new authorization. Any other reply text is shown in the status label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using AuthClient;
using garretor.ws_soft;


namespace garretor
{
    //授权认证
    public class AuthorizeForm2 : OfficeForm
    {
        internal IContainer components;
        internal ToolTip toolTip;
        internal LabelX LabelUserName;
        internal LabelX LabelAuthCode;
        internal ButtonX ButtonAuthorize;
        internal ButtonX ButtonCancel;
        internal TextBoxX TextBoxAuthCode;
        internal TextBoxX TextBoxUserName;
        internal PictureBox PictureLogo;
        internal LinkLabel LinkBuy;
        internal BalloonTip BalloonNotifier;
        internal Label LabelStatus;
        internal LinkLabel LinkSupport;
        private string userName;
        private int softId;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public AuthorizeForm2()
        { 
            // The parameterless constructor leaves userName null and softId zero, so the user name
            // box starts empty when the form loads.
            ClientHelpers.InitializeAuthorizeForm2(this);
        }

        public AuthorizeForm2(int soft_id, string username)
        {
            this.userName = username;
            // softId is stored here, but the request in OnAuthorizeClick reads the soft id from
            // the OEM data instead.
            this.softId = soft_id;
            ClientHelpers.InitializeAuthorizeForm2(this);
        }



        internal void OnFormLoad(object sender, EventArgs e)
        {
            this.TextBoxUserName.Text = this.userName;
            // OEM settings shape the form: the title icon is removed unless IconInTitle is set,
            // and the buy link appears only when UrlBuy has a value.
            if (!Define.OemInfo.oemdata.IconInTitle)
            {
                base.Icon = null;
            }
            if (!string.IsNullOrEmpty(Define.OemInfo.oemdata.UrlBuy))
            {
                this.LinkBuy.Visible = true;
            }
        }

        internal void OnAuthorizeClick(object sender, EventArgs e)
        {
            // Both inputs are trimmed, so an entry of only spaces counts as empty and shows the
            // balloon on that box.
            string str = this.TextBoxUserName.Text.Trim();
            string str2 = this.TextBoxAuthCode.Text.Trim();
            if (string.IsNullOrEmpty(str))
            {
                this.BalloonNotifier.SetBalloonCaption(this.TextBoxUserName, "提示");
                this.BalloonNotifier.SetBalloonText(this.TextBoxUserName, "用户名必须填写！");
                this.BalloonNotifier.ShowBalloon(this.TextBoxUserName);
            }
            else if (string.IsNullOrEmpty(str2))
            {
                this.BalloonNotifier.SetBalloonCaption(this.TextBoxAuthCode, "提示");
                this.BalloonNotifier.SetBalloonText(this.TextBoxAuthCode, "授权码必须填写！");
                this.BalloonNotifier.ShowBalloon(this.TextBoxAuthCode);
            }
            else
            {
                ws_soft_l.SoftService soft = new ws_soft_l.SoftService();
                // Element order is soft id, an empty slot, user name, code and MAC address; the
                // empty second element keeps the user name and code in third and fourth place.
                string parameter = ClientHelpers.JoinAndEncrypt(new string[] { Define.OemInfo.oemdata.SoftId.ToString(), "", str, str2, RegisterHelper.GetNetCardMacAddress() });
                string s = soft.QueryRecord(parameter);
                string[] strArray2 = ClientHelpers.DecryptAndSplit(s);
                // An empty reply array gives a generic error text; a non-empty reply other than
                // "OK" shows its first element as the message.
                if (strArray2.Length > 0)
                {
                    if (strArray2[0] == "OK")
                    {
                        this.TextBoxUserName.Text = "";
                        this.TextBoxAuthCode.Text = "";
                        MessageBoxEx.Show("恭喜，授权成功！\r\n点击确定后将自动重新打开软件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Restart ends this instance and launches a new one, so the cleared fields
                        // and the message box are the last things this form does.
                        Application.Restart();
                    }
                    else
                    {
                        this.LabelStatus.Text = strArray2[0];
                    }
                }
                else
                {
                    this.LabelStatus.Text = "错误！";
                }
            }
        }

        internal void OnCancelClick(object sender, EventArgs e)
        {
            base.Close();
        }

        internal void OnBuyLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only reachable through LinkBuy, which OnFormLoad makes visible only when UrlBuy is
            // non-empty.
            Process.Start(Define.OemInfo.oemdata.UrlBuy);
        }

        internal void OnRegisterLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The registration dialog is modal and is disposed as soon as it closes.
            using (RegisterForm2 form = new RegisterForm2())
            {
                form.ShowDialog();
            }
        }

    }


}
