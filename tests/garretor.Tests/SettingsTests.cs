using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace garretor.Tests
{
    public class SettingsTests : HostedTest
    {
        [Fact]
        public void OemFileBrandsTheLoginDialog()
        {
            // Deletes the settings file so earlier tests' saved values can't affect this one.
            TestHost.ForgetSavedLogin();
            using (LoginForm2 form = new LoginForm2(new Form()))
            {
                form.Show();

                Assert.Equal("样例示例软件－用户登录", form.Text);
                Assert.True(form.LinkHomePage.Visible);
                Assert.NotNull(form.Icon);
            }
            Assert.Equal(1001, Define.OemInfo.oemdata.SoftId);
            Assert.Equal("http://www.example.com/buy", Define.OemInfo.oemdata.UrlBuy);
            Assert.True(Define.OemInfo.oemdata.AllowTrial);
            Assert.Equal(60, Define.OemInfo.Dic_image["logo"].Width);
            Assert.False(Define.OemInfo.Is_offical);
        }

        [Fact]
        public void EveryDialogOpensFromItsPublicConstructor()
        {
            Form[] dialogs =
            {
                new LoginForm(new Form()), new LoginForm2(new Form()), new RegisterForm(), new RegisterForm2(),
                new FindPWDForm(), new FindPWDForm2(), new ModifyPWDForm(), new AuthorizeForm2(1001, "someone"),
            };
            foreach (Form dialog in dialogs)
            {
                dialog.Show();
                Assert.True(dialog.Visible, dialog.Name);
                dialog.Close();
            }
            Assert.Equal("样例示例软件－用户登录", dialogs[0].Text);
            // Index 7 follows the array order above; reordering the array breaks these casts.
            Assert.Equal("someone", ((AuthorizeForm2)dialogs[7]).TextBoxUserName.Text);
            Assert.True(((AuthorizeForm2)dialogs[7]).LinkBuy.Visible);
        }

        [Fact]
        public void IniWriteThenRead()
        {
            TestHost.ForgetSavedLogin();
            Soft.IniWrite("login", "username", "first");
            Soft.IniWrite("other", "key", "value=with equals");
            // Rewriting a key replaces its line in place, so the expected file keeps one username
            // line and the first-written section order.
            Soft.IniWrite("login", "username", "second");
            Soft.IniWrite("login", "rememberme", "True");

            Assert.Equal("second", Soft.IniRead("login", "username"));
            // The section name is matched without regard to case.
            Assert.Equal("True", Soft.IniRead("LOGIN", "rememberme"));
            // Only the first '=' separates key from value, so later ones stay in the value.
            Assert.Equal("value=with equals", Soft.IniRead("other", "key"));
            // A missing key reads as an empty string, not null.
            Assert.Equal("", Soft.IniRead("other", "missing"));
            Assert.Equal(new[] { "[login]", "username=second", "rememberme=True", "[other]", "key=value=with equals" }, File.ReadAllLines(Define.file_config));
        }

        [Fact]
        public void LogWriteAppendsADatedLine()
        {
            // Starting from no file makes the count exactly two.
            File.Delete(Define.file_log);
            Soft.LogWrite("first");
            Soft.LogWrite("second");

            string[] lines = File.ReadAllLines(Define.file_log);
            Assert.Equal(2, lines.Length);
            Assert.Matches(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2} second$", lines[1]);
        }

        [Fact]
        public void MacAddressHasTheWmiForm()
        {
            // The whole group is optional, so an empty result also passes.
            Assert.Matches("^([0-9A-F]{2}(:[0-9A-F]{2}){5})?$", RegisterHelper.GetNetCardMacAddress());
        }
    }
}
