using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;



namespace AuthClient
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal sealed class ResourceStrings
    {

        internal static CultureInfo cultureOverride;
        internal static ResourceManager resourceManagerInstance;

        internal ResourceStrings()
        {
        }
    }

}
