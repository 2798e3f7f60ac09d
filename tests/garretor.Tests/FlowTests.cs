using System;
using System.Threading;
using System.Windows.Forms;
using AuthClient;
using Xunit;

namespace garretor.Tests
{
    public class FlowTests : HostedTest
    {
        [Fact]
        public void LoginForm2SignsInAndRemembersTheLogin()
        {
            // Clears the saved login so that values from earlier tests don't fill in this form.
            TestHost.ForgetSavedLogin();
            string name = TestHost.Register("secret1", "a@example.com");
            Form mainForm = new Form();
            using (LoginForm2 form = new LoginForm2(mainForm))
            {
                form.Show();
                form.TextBoxPassword.Text = "secret1";
                form.ButtonLogin.PerformClick();
                // An empty name is caught before the service is asked, so the status line stays
                // empty.
                Assert.Equal("用户名不能为空！", form.ErrorProvider.GetError(form.TextBoxUserName));
                Assert.Equal("", form.LabelStatus.Text);

                form.TextBoxUserName.Text = name;
                form.TextBoxPassword.Text = "wrong";
                form.ButtonLogin.PerformClick();
                Assert.Equal("用户名或密码错误", form.LabelStatus.Text);
                // A refused sign-in must not show the main form.
                Assert.False(mainForm.Visible);

                form.TextBoxPassword.Text = "secret1";
                form.CheckBoxRemember.Checked = true;
                form.ButtonLogin.PerformClick();
                Assert.Equal(name, Define.authorize.user_name);
                // A registered account gets "未授权" from the service, with today's date as its
                // overdue date.
                Assert.Equal("未授权", Define.authorize.result);
                Assert.Equal(DateTime.Today, Define.authorize.overdue);
                Assert.True(mainForm.Visible);
                Assert.False(form.Visible);
            }
            // A new form must read back the name, password and checkbox that were remembered
            // above.
            using (LoginForm2 again = new LoginForm2(new Form()))
            {
                again.Show();
                Assert.Equal(name, again.TextBoxUserName.Text);
                Assert.Equal("secret1", again.TextBoxPassword.Text);
                Assert.True(again.CheckBoxRemember.Checked);
            }
            // The saved password can't be read back with the library's built-in key; a value saved in that older form is still read.
            Assert.NotEqual(EncryptHelper.DESEncrypt(EncryptHelper.DESEncrypt("secret1")), Soft.IniRead("login", "userpwd"));
            // Writes a password in the older double-DES form to check that it is still read.
            Soft.IniWrite("login", "userpwd", EncryptHelper.DESEncrypt(EncryptHelper.DESEncrypt("older1")));
            using (LoginForm2 older = new LoginForm2(new Form()))
            {
                older.Show();
                Assert.Equal("older1", older.TextBoxPassword.Text);
            }
            mainForm.Dispose();
        }

        [Fact]
        public void LoginForm2FreeTrial()
        {
            Form mainForm = new Form();
            using (LoginForm2 form = new LoginForm2(mainForm))
            {
                form.Show();
                // The trial is refused as ended, yet the main form still opens and the login form
                // hides.
                form.ButtonTrial.PerformClick();

                Assert.Equal("[免费试用]", Define.authorize.user_name);
                Assert.Equal("试用已结束", Define.authorize.result);
                Assert.True(mainForm.Visible);
                Assert.False(form.Visible);
            }
            mainForm.Dispose();
        }

        [Fact]
        public void LoginFormRefusesInAMessageBoxAndItsTrialShowsTheMainForm()
        {
            TestHost.ForgetSavedLogin();
            Form mainForm = new Form();
            using (LoginForm form = new LoginForm(mainForm))
            {
                form.Show();
                form.TextBoxUserName.Text = "nobody";
                form.TextBoxPassword.Text = "nothing";
                // LoginForm reports a refusal in a message box, not in a status line.
                // CloseMessageBoxes returns the texts it closed.
                Assert.Equal(new[] { "用户名或密码错误" }, TestHost.CloseMessageBoxes(() => form.ButtonLogin.PerformClick()));
                Assert.False(mainForm.Visible);

                form.ButtonBack.PerformClick();
                Assert.True(mainForm.Visible);
                Assert.False(form.Visible);
            }
            mainForm.Dispose();
        }

        [Fact]
        public void RegisterFormRegistersOnce()
        {
            // A random name keeps the first registration from meeting "用户名已存在" when the same
            // service keeps accounts from earlier runs.
            string name = "r" + Guid.NewGuid().ToString("N").Substring(0, 10);
            using (RegisterForm form = new RegisterForm())
            {
                form.Show();
                Fill(form.TextBoxUserName, form.TextBoxPassword, form.TextBoxConfirmPassword, form.TextBoxEmail, name, "other");
                form.ButtonRegister.PerformClick();
                Assert.Equal("两次输入密码不一致！", form.ErrorProvider.GetError(form.TextBoxConfirmPassword));
                // A failed check leaves the status at its first text.
                Assert.Equal("欢迎您！", form.StatusLabel.Text);

                Fill(form.TextBoxUserName, form.TextBoxPassword, form.TextBoxConfirmPassword, form.TextBoxEmail, name, "pass123");
                // Success shows exactly one message box and clears the fields.
                Assert.Single(TestHost.CloseMessageBoxes(() => form.ButtonRegister.PerformClick()));
                Assert.Equal("恭喜注册成功！", form.StatusLabel.Text);
                Assert.Equal("", form.TextBoxUserName.Text);

                // Registering the same name again is refused by the service, and the answer is
                // shown in the status bar.
                Fill(form.TextBoxUserName, form.TextBoxPassword, form.TextBoxConfirmPassword, form.TextBoxEmail, name, "pass123");
                form.ButtonRegister.PerformClick();
                Assert.Equal("用户名已存在", form.StatusLabel.Text);
            }
        }

        [Fact]
        public void RegisterForm2RegistersOnce()
        {
            string name = "r" + Guid.NewGuid().ToString("N").Substring(0, 10);
            using (RegisterForm2 form = new RegisterForm2())
            {
                form.Show();
                Fill(form.TextBoxUserName, form.TextBoxPassword, form.TextBoxConfirmPassword, form.TextBoxEmail, name, "other");
                form.ButtonRegister.PerformClick();
                Assert.Equal("两次输入密码不一致！", form.ErrorProvider.GetError(form.TextBoxConfirmPassword));

                Fill(form.TextBoxUserName, form.TextBoxPassword, form.TextBoxConfirmPassword, form.TextBoxEmail, name, "pass123");
                Assert.Single(TestHost.CloseMessageBoxes(() => form.ButtonRegister.PerformClick()));
                Assert.Equal("恭喜注册成功！", form.StatusLabel.Text);

                Fill(form.TextBoxUserName, form.TextBoxPassword, form.TextBoxConfirmPassword, form.TextBoxEmail, name, "pass123");
                form.ButtonRegister.PerformClick();
                Assert.Equal("用户名已存在", form.StatusLabel.Text);
            }
        }

        /// <summary>
        /// The password is always "pass123", so a different confirmation triggers the mismatch
        /// error.
        /// </summary>
        private static void Fill(TextBox name, TextBox password, TextBox confirm, TextBox email, string user, string confirmation)
        {
            name.Text = user;
            password.Text = "pass123";
            confirm.Text = confirmation;
            email.Text = user + "@example.com";
        }

        [Fact]
        public void FindPWDFormChecksTheEmail()
        {
            string name = TestHost.Register("pw", "find@example.com");
            using (FindPWDForm form = new FindPWDForm())
            {
                form.Show();
                form.TextBoxUserName.Text = name;
                form.TextBoxEmail.Text = "wrong@example.com";
                Assert.Equal(new[] { "用户名或邮箱错误" }, TestHost.CloseMessageBoxes(() => form.ButtonSubmit.PerformClick()));

                form.TextBoxEmail.Text = "find@example.com";
                Assert.Equal(new[] { "恭喜，修改密码成功！" }, TestHost.CloseMessageBoxes(() => form.ButtonSubmit.PerformClick()));
                form.TextBoxUserName.Text = name;
                form.TextBoxEmail.Text = "find@example.com";
                // When the service can't be reached, the message must start with "连接服务器失败！".
                Assert.StartsWith("连接服务器失败！", Assert.Single(TestHost.CloseMessageBoxesWithServiceDown(() => form.ButtonSubmit.PerformClick())));
            }
        }

        [Fact]
        public void FindPWDForm2ChecksTheEmail()
        {
            string name = TestHost.Register("pw", "find@example.com");
            using (FindPWDForm2 form = new FindPWDForm2())
            {
                form.Show();
                form.TextBoxUserName.Text = name;
                form.TextBoxEmail.Text = "wrong@example.com";
                // This dialog's "找回密码" button is the one named ButtonCancel.
                Assert.Equal(new[] { "用户名或邮箱错误" }, TestHost.CloseMessageBoxes(() => form.ButtonCancel.PerformClick()));

                form.TextBoxEmail.Text = "find@example.com";
                Assert.Equal(new[] { "恭喜，修改密码成功！" }, TestHost.CloseMessageBoxes(() => form.ButtonCancel.PerformClick()));
                form.TextBoxUserName.Text = name;
                form.TextBoxEmail.Text = "find@example.com";
                Assert.StartsWith("连接服务器失败！", Assert.Single(TestHost.CloseMessageBoxesWithServiceDown(() => form.ButtonCancel.PerformClick())));
            }
        }

        [Fact]
        public void ModifyPWDFormChangesThePassword()
        {
            string name = TestHost.Register("old", "m@example.com");
            using (ModifyPWDForm form = new ModifyPWDForm())
            {
                form.Show();
                form.TextBoxUserName.Text = name;
                form.TextBoxOldPassword.Text = "old";
                form.TextBoxNewPassword.Text = "new";
                form.TextBoxConfirmPassword.Text = "new";
                Assert.Equal(new[] { "恭喜，修改密码成功！" }, TestHost.CloseMessageBoxes(() => form.ButtonModify.PerformClick()));

                form.TextBoxUserName.Text = name;
                form.TextBoxOldPassword.Text = "new";
                form.TextBoxNewPassword.Text = "newer";
                form.TextBoxConfirmPassword.Text = "newer";
                Assert.StartsWith("连接服务器失败！", Assert.Single(TestHost.CloseMessageBoxesWithServiceDown(() => form.ButtonModify.PerformClick())));
            }
            // Asks the service directly: the new password signs in and the old one is refused.
            Assert.Equal("未授权", SignIn(name, "new")[0]);
            Assert.Equal(new[] { "用户名或密码错误" }, SignIn(name, "old"));
        }

        private static string[] SignIn(string name, string password)
        {
            // Fields are softId|name|pwd|mac. 1001 is the soft id used throughout these tests, and
            // the mac is left empty.
            string parameter = ClientHelpers.JoinAndEncrypt(new[] { "1001", name, password, "" });
            // The QueryCode answer is DES-encrypted text split on '|', and its first field is the
            // result.
            return ClientHelpers.DecryptAndSplit(new ws_soft_l.SoftService().QueryCode(parameter));
        }

        [Fact]
        public void AuthorizeForm2ShowsTheRefusal()
        {
            using (AuthorizeForm2 form = new AuthorizeForm2(1001, "someone"))
            {
                form.Show();
                form.ButtonAuthorize.PerformClick();
                // A missing code is reported in a balloon beside the box, so the status line stays
                // empty.
                Assert.Equal("授权码必须填写！", form.BalloonNotifier.GetBalloonText(form.TextBoxAuthCode));
                Assert.Equal("", form.LabelStatus.Text);

                form.TextBoxAuthCode.Text = "ABCD-1234";
                form.ButtonAuthorize.PerformClick();
                Assert.Equal("授权码无效", form.LabelStatus.Text);
            }
        }

        [Fact]
        public void OffLineAndAnAsyncCall()
        {
            // OffLine answers in plain text, not encrypted.
            Assert.Equal("未授权", Soft.OffLine(42));

            ws_soft_l.SoftService service = new ws_soft_l.SoftService();
            string result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            service.CCompleted += (sender, e) => { result = e.Result; done.Set(); };
            // Name "0" with an empty password is the query for a free trial.
            service.CAsync(ClientHelpers.JoinAndEncrypt(new[] { "1001", "0", "", "" }));
            // Pumps messages so that a completion posted back to this thread can run. It gives up
            // after 500 × 20 ms = 10 s.
            for (int i = 0; i < 500 && !done.WaitOne(20); i++)
            {
                Application.DoEvents();
            }
            Assert.StartsWith("试用已结束|", EncryptHelper.DESDecrypt(result));
        }
    }
}
