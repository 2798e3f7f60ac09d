// Stand-in for the vendor's sign-in and licence service: a plain SOAP 1.1 (document/literal) endpoint on
// loopback that answers the operations garretor calls (RU, MP, C, R, OffLine). Accounts live in memory
// while it runs; licence answers always refuse. The fields travel DES-encrypted through garretor's EncryptHelper.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using garretor;

namespace SoftServiceStandIn
{
    public sealed class StandInServer
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNamespace = "http://tempuri.org/";

        private sealed class Account
        {
            public string Password;
            public string Email;
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        private Thread worker;

        public StandInServer(int port)
        {
            listener.Prefixes.Add(string.Format("http://localhost:{0}/", port));
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        }

        public void Start()
        {
            listener.Start();
            worker = new Thread(Serve) { IsBackground = true };
            worker.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Handle(context);
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string operation = "";
            string answer;
            int status = 200;
            try
            {
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
                names.AddNamespace("soap", SoapNamespace);
                names.AddNamespace("s", ServiceNamespace);
                XmlElement call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*", names);
                operation = call.LocalName;
                XmlNode enstr = call.SelectSingleNode("s:enstr", names);
                answer = Answer(operation, enstr == null ? "" : enstr.InnerText);
            }
            catch (Exception exception)
            {
                status = 500;
                answer = exception.Message;
            }
            byte[] body = Encoding.UTF8.GetBytes(Envelope(operation, answer, status != 200));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static string Envelope(string operation, string answer, bool fault)
        {
            StringBuilder text = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = Encoding.UTF8 };
            using (XmlWriter writer = XmlWriter.Create(new StringWriter(text), settings))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                if (fault)
                {
                    writer.WriteStartElement("soap", "Fault", SoapNamespace);
                    writer.WriteElementString("faultcode", "soap:Server");
                    writer.WriteElementString("faultstring", answer);
                }
                else
                {
                    writer.WriteStartElement(operation + "Response", ServiceNamespace);
                    writer.WriteElementString(operation + "Result", ServiceNamespace, answer);
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return text.ToString();
        }

        private string Answer(string operation, string enstr)
        {
            string[] fields = EncryptHelper.DESDecrypt(enstr).Split('|');
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            lock (accounts)
            {
                Account account;
                switch (operation)
                {
                    case "RU": // name|pwd|email|qq
                        if (accounts.ContainsKey(fields[0]))
                        {
                            return "用户名已存在";
                        }
                        accounts[fields[0]] = new Account { Password = fields[1], Email = fields[2] };
                        return "成功";
                    case "MP": // name|old|new, or name|email| to find a password
                        accounts.TryGetValue(fields[0], out account);
                        if (fields[2].Length > 0)
                        {
                            if (account == null || account.Password != fields[1])
                            {
                                return "用户名或密码错误";
                            }
                            account.Password = fields[2];
                            return "成功";
                        }
                        return account != null && account.Email == fields[1] ? "成功" : "用户名或邮箱错误";
                    case "C": // softId|name|pwd|mac
                        if (fields[1] == "0" && fields[2].Length == 0)
                        {
                            return EncryptHelper.DESEncrypt("试用已结束|0||" + today + "|0|0|0|False");
                        }
                        if (accounts.TryGetValue(fields[1], out account) && account.Password == fields[2])
                        {
                            return EncryptHelper.DESEncrypt("未授权|0||" + today + "|0|0|0|False");
                        }
                        return EncryptHelper.DESEncrypt("用户名或密码错误");
                    case "R": // softId||name|code|mac
                        return EncryptHelper.DESEncrypt("授权码无效");
                    case "OffLine": // authorizeId|mac
                        return "未授权";
                    default:
                        throw new NotSupportedException("不支持的操作：" + operation);
                }
            }
        }
    }
}
