using System;
using System.Drawing;
using System.Windows.Forms;
using garretor;

namespace Example
{
    // The host's main form: shows what the library left in Define.authorize.
    internal sealed class MainForm : Form
    {
        private readonly Label LabelResult = new Label { Location = new Point(12, 12), Size = new Size(360, 90) };
        private readonly Button ButtonAuthorize = new Button { Location = new Point(12, 110), Size = new Size(100, 25), Text = "授权" };

        public MainForm()
        {
            Text = "示例主程序";
            ClientSize = new Size(384, 150);
            Controls.Add(LabelResult);
            Controls.Add(ButtonAuthorize);
            ButtonAuthorize.Click += delegate
            {
                using (AuthorizeForm2 form = new AuthorizeForm2(Define.OemInfo.oemdata.SoftId, Define.authorize.user_name))
                {
                    form.ShowDialog(this);
                }
            };
            // Refreshing on each visibility change makes the label show whatever sign-in has just
            // left in Define.authorize, because the login form shows this form only after it has
            // filled those values.
            VisibleChanged += delegate
            {
                LabelResult.Text = string.Format("用户：{0}\n结果：{1}\n到期：{2:yyyy-MM-dd}\n剩余天数：{3}",
                    Define.authorize.user_name, Define.authorize.result, Define.authorize.overdue, Define.authorize.remain_day);
            };
        }
    }

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            MainForm mainForm = new MainForm();
            // Application.Run is started without a form, so the loop ends only through these Exit
            // calls.
            mainForm.FormClosed += delegate { Application.Exit(); };
            LoginForm2 login = new LoginForm2(mainForm);
            login.FormClosed += delegate
            {
                // Closing the login form without signing in would otherwise leave an invisible
                // program running.
                if (!mainForm.Visible)
                {
                    Application.Exit();
                }
            };
            login.Show();
            Application.Run();
        }
    }
}
