using System.CodeDom.Compiler;
using System.Management;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Web;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Discovery;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace garretor {
    public struct OEMData {
        public int SoftId;
        public string SoftName;
        public string Brand;
        public string CompanyName;
        public string SoftName_Full;
        public string ExeName;
        public long OEMUserId;
        public string OEMUser;
        public string Contact;
        public bool IconInTitle;
        public bool AllowTrial;
        public bool AllowUpdate;
        public bool ContactInTitle;
        public string UrlHome;
        public string UrlProduct;
        public string UrlBuy;
    }
}

namespace garretor.ws_soft {
    using garretor.ws_soft_l;

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void CCompletedEventHandler(object sender, CCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void FPCompletedEventHandler(object sender, FPCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void GTCompletedEventHandler(object sender, GTCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void LCCompletedEventHandler(object sender, LCCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void MPCompletedEventHandler(object sender, MPCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void OffLineCompletedEventHandler(object sender, OffLineCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void RCompletedEventHandler(object sender, RCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void RUCompletedEventHandler(object sender, RUCompletedEventArgs e);
}

namespace garretor.ws_soft_l {
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void CCompletedEventHandler(object sender, CCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void FPCompletedEventHandler(object sender, FPCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void GTCompletedEventHandler(object sender, GTCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void LCCompletedEventHandler(object sender, LCCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void MPCompletedEventHandler(object sender, MPCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void OffLineCompletedEventHandler(object sender, OffLineCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void RCompletedEventHandler(object sender, RCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void RUCompletedEventHandler(object sender, RUCompletedEventArgs e);
}
