using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SoftServiceStandIn;
using Xunit;

// The dialogs share one display and the static Define: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace garretor.Tests
{
    // Each test class derives from this, so the host is ready before Define is first touched.
    public abstract class HostedTest
    {
        protected HostedTest()
        {
            TestHost.Prepare();
            TestHost.StartService();
        }
    }

    internal static class TestHost
    {
        private static StandInServer server;

        // A host exe's base directory ends with a separator, which Define's file paths rely on;
        // the AppDomain that xunit makes under Mono has none, so it is added here.
        internal static void Prepare()
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (!baseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                object setup = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
                setup.GetType().GetField("application_base", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(setup, baseDirectory + Path.DirectorySeparatorChar);
            }
            // Mono's settings provider reads the entry assembly's .config, and this AppDomain has no entry
            // assembly: the service URL is taken from the tests' App.config here.
            XmlDocument config = new XmlDocument();
            config.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            Properties.Settings.Default["garretor_ws_soft_soft"] = config.SelectSingleNode("//setting[@name='garretor_ws_soft_soft']/value").InnerText;
        }

        // The service stand-in on the port that App.config names.
        internal static void StartService()
        {
            if (server == null)
            {
                server = new StandInServer(18732);
                server.Start();
            }
        }

        internal static void ForgetSavedLogin()
        {
            File.Delete(Define.file_config);
        }

        // Runs the action and closes each message box it opens, returning the boxes' texts.
        internal static List<string> CloseMessageBoxes(Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        // The same, with the service URL pointed at a port where nothing listens.
        internal static List<string> CloseMessageBoxesWithServiceDown(Action action)
        {
            object url = Properties.Settings.Default["garretor_ws_soft_soft"];
            Properties.Settings.Default["garretor_ws_soft_soft"] = "http://localhost:18739/soft.asmx";
            try
            {
                return CloseMessageBoxes(action);
            }
            finally
            {
                Properties.Settings.Default["garretor_ws_soft_soft"] = url;
            }
        }

        // A new account at the stand-in, made through the register call the dialogs use.
        internal static string Register(string password, string email)
        {
            string name = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
            string answer = new ws_soft_l.SoftService().QueryUser(EncryptHelper.DESEncrypt(name + "|" + password + "|" + email + "|10000"));
            Assert.Equal("成功", answer);
            return name;
        }
    }
}
