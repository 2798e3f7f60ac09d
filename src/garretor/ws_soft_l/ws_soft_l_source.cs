using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace garretor.ws_soft_l
{
	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1"), DebuggerStepThrough, DesignerCategory("code"), WebServiceBinding(Name = "softSoap", Namespace = "http://tempuri.org/")]
	public class SoftService : SoapHttpClientProtocol
	{
		private SendOrPostCallback ruOperationCompleted;

		private SendOrPostCallback rOperationCompleted;

		private SendOrPostCallback cOperationCompleted;

		private SendOrPostCallback lcOperationCompleted;

		private SendOrPostCallback offLineOperationCompleted;

		private SendOrPostCallback mpOperationCompleted;

		private SendOrPostCallback fpOperationCompleted;

		private SendOrPostCallback gtOperationCompleted;

		private bool useDefaultCredentialsSetExplicitly;

		public new String Url
		{
			get
			{
				return base.Url;
			}
			set
			{
				if (AuthClient.ClientHelpers.IsLocalHostUrl2(base.Url, this) && !useDefaultCredentialsSetExplicitly && !AuthClient.ClientHelpers.IsLocalHostUrl2(value, this))
				{
					base.UseDefaultCredentials = false;
				}
				base.Url = value;
			}
		}

		public new bool UseDefaultCredentials
		{
			get
			{
				return base.UseDefaultCredentials;
			}
			set
			{
				base.UseDefaultCredentials = value;
				useDefaultCredentialsSetExplicitly = true;
			}
		}

		public event RUCompletedEventHandler RUCompleted;

		public event RCompletedEventHandler RCompleted;

		public event CCompletedEventHandler CCompleted;

		public event LCCompletedEventHandler LCCompleted;

		public event OffLineCompletedEventHandler OffLineCompleted;

		public event MPCompletedEventHandler MPCompleted;

		public event FPCompletedEventHandler FPCompleted;

		public event GTCompletedEventHandler GTCompleted;

		public SoftService()
		{
			Url = global::garretor.Properties.Settings.Default.garretor_ws_soft_soft;
			if (AuthClient.ClientHelpers.IsLocalHostUrl2(Url, this))
			{
				UseDefaultCredentials = true;
				useDefaultCredentialsSetExplicitly = false;
			}
			else
			{
				useDefaultCredentialsSetExplicitly = true;
			}
		}

		[SoapDocumentMethod("http://tempuri.org/RU", RequestElementName = "RU", ResponseElementName = "RUResponse", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
		[return: XmlElement("RUResult")]
		public String QueryUser(String enstr)
		{
			object[] array = Invoke("QueryUser", new object[1]
			{
				enstr
			});
			return (string)array[0];
		}

		public void RUAsync(String enstr)
		{
			RUAsync(enstr, null);
		}

		public void RUAsync(String enstr, Object userState)
		{
			if (ruOperationCompleted == null)
			{
				ruOperationCompleted = OnRUOperationCompleted;
			}
			InvokeAsync("QueryUser", new object[1]
			{
				enstr
			}, ruOperationCompleted, userState);
		}

		private void OnRUOperationCompleted(Object arg)
		{
			if (RUCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				RUCompleted(this, new RUCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://tempuri.org/R", RequestElementName = "R", ResponseElementName = "RResponse", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
		[return: XmlElement("RResult")]
		public String QueryRecord(String enstr)
		{
			object[] array = Invoke("QueryRecord", new object[1]
			{
				enstr
			});
			return (string)array[0];
		}

		public void RAsync(String enstr)
		{
			RAsync(enstr, null);
		}

		public void RAsync(String enstr, Object userState)
		{
			if (rOperationCompleted == null)
			{
				rOperationCompleted = OnROperationCompleted;
			}
			InvokeAsync("QueryRecord", new object[1]
			{
				enstr
			}, rOperationCompleted, userState);
		}

		private void OnROperationCompleted(Object arg)
		{
			if (RCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				RCompleted(this, new RCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://tempuri.org/C", RequestElementName = "C", ResponseElementName = "CResponse", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
		[return: XmlElement("CResult")]
		public String QueryCode(String enstr)
		{
			object[] array = Invoke("QueryCode", new object[1]
			{
				enstr
			});
			return (string)array[0];
		}

		public void CAsync(String enstr)
		{
			CAsync(enstr, null);
		}

		public void CAsync(String enstr, Object userState)
		{
			if (cOperationCompleted == null)
			{
				cOperationCompleted = OnCOperationCompleted;
			}
			InvokeAsync("QueryCode", new object[1]
			{
				enstr
			}, cOperationCompleted, userState);
		}

		private void OnCOperationCompleted(Object arg)
		{
			if (CCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				CCompleted(this, new CCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://tempuri.org/LC", RequestElementName = "LC", ResponseElementName = "LCResponse", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
		[return: XmlElement("LCResult")]
		public String QueryLicense(String enstr)
		{
			object[] array = Invoke("QueryLicense", new object[1]
			{
				enstr
			});
			return (string)array[0];
		}

		public void LCAsync(String enstr)
		{
			LCAsync(enstr, null);
		}

		public void LCAsync(String enstr, Object userState)
		{
			if (lcOperationCompleted == null)
			{
				lcOperationCompleted = OnLCOperationCompleted;
			}
			InvokeAsync("QueryLicense", new object[1]
			{
				enstr
			}, lcOperationCompleted, userState);
		}

		private void OnLCOperationCompleted(Object arg)
		{
			if (LCCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				LCCompleted(this, new LCCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://tempuri.org/OffLine", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
		public String OffLine(String enstr)
		{
			object[] array = Invoke("OffLine", new object[1]
			{
				enstr
			});
			return (string)array[0];
		}

		public void OffLineAsync(String enstr)
		{
			OffLineAsync(enstr, null);
		}

		public void OffLineAsync(String enstr, Object userState)
		{
			if (offLineOperationCompleted == null)
			{
				offLineOperationCompleted = OnOffLineOperationCompleted;
			}
			InvokeAsync("OffLine", new object[1]
			{
				enstr
			}, offLineOperationCompleted, userState);
		}

		private void OnOffLineOperationCompleted(Object arg)
		{
			if (OffLineCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				OffLineCompleted(this, new OffLineCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://tempuri.org/MP", RequestElementName = "MP", ResponseElementName = "MPResponse", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
		[return: XmlElement("MPResult")]
		public String QueryMemberPoints(String enstr)
		{
			object[] array = Invoke("QueryMemberPoints", new object[1]
			{
				enstr
			});
			return (string)array[0];
		}

		public void MPAsync(String enstr)
		{
			MPAsync(enstr, null);
		}

		public void MPAsync(String enstr, Object userState)
		{
			if (mpOperationCompleted == null)
			{
				mpOperationCompleted = OnMPOperationCompleted;
			}
			InvokeAsync("QueryMemberPoints", new object[1]
			{
				enstr
			}, mpOperationCompleted, userState);
		}

		private void OnMPOperationCompleted(Object arg)
		{
			if (MPCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				MPCompleted(this, new MPCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://tempuri.org/FP", RequestElementName = "FP", ResponseElementName = "FPResponse", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
		[return: XmlElement("FPResult")]
		public String QueryFreePlay(String enstr)
		{
			object[] array = Invoke("QueryFreePlay", new object[1]
			{
				enstr
			});
			return (string)array[0];
		}

		public void FPAsync(String enstr)
		{
			FPAsync(enstr, null);
		}

		public void FPAsync(String enstr, Object userState)
		{
			if (fpOperationCompleted == null)
			{
				fpOperationCompleted = OnFPOperationCompleted;
			}
			InvokeAsync("QueryFreePlay", new object[1]
			{
				enstr
			}, fpOperationCompleted, userState);
		}

		private void OnFPOperationCompleted(Object arg)
		{
			if (FPCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				FPCompleted(this, new FPCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://tempuri.org/GT", RequestElementName = "GT", ResponseElementName = "GTResponse", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
		[return: XmlElement("GTResult")]
		public String QueryGameTime()
		{
			object[] array = Invoke("QueryGameTime", new object[0]);
			return (string)array[0];
		}

		public void GTAsync()
		{
			GTAsync(null);
		}

		public void GTAsync(Object userState)
		{
			if (gtOperationCompleted == null)
			{
				gtOperationCompleted = OnGTOperationCompleted;
			}
			InvokeAsync("QueryGameTime", new object[0], gtOperationCompleted, userState);
		}

		private void OnGTOperationCompleted(Object arg)
		{
			if (GTCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				GTCompleted(this, new GTCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		new public void CancelAsync(Object userState)
		{
			base.CancelAsync(userState);
		}
	}
	[DebuggerStepThrough, DesignerCategory("code"), System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
	public class RUCompletedEventArgs : AsyncCompletedEventArgs
	{
		private Object[] results;

		public String Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[0];
			}
		}

		internal RUCompletedEventArgs(Object[] results, Exception exception, bool cancelled, Object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}
	[DebuggerStepThrough, DesignerCategory("code"), System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
	public class RCompletedEventArgs : AsyncCompletedEventArgs
	{
		private Object[] results;

		public String Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[0];
			}
		}

		internal RCompletedEventArgs(Object[] results, Exception exception, bool cancelled, Object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}
	[DebuggerStepThrough, DesignerCategory("code"), System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
	public class CCompletedEventArgs : AsyncCompletedEventArgs
	{
		private Object[] results;

		public String Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[0];
			}
		}

		internal CCompletedEventArgs(Object[] results, Exception exception, bool cancelled, Object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}
	[DebuggerStepThrough, DesignerCategory("code"), System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
	public class LCCompletedEventArgs : AsyncCompletedEventArgs
	{
		private Object[] results;

		public String Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[0];
			}
		}

		internal LCCompletedEventArgs(Object[] results, Exception exception, bool cancelled, Object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}
	[DebuggerStepThrough, DesignerCategory("code"), System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
	public class OffLineCompletedEventArgs : AsyncCompletedEventArgs
	{
		private Object[] results;

		public String Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[0];
			}
		}

		internal OffLineCompletedEventArgs(Object[] results, Exception exception, bool cancelled, Object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}
	[DebuggerStepThrough, DesignerCategory("code"), System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
	public class MPCompletedEventArgs : AsyncCompletedEventArgs
	{
		private Object[] results;

		public String Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[0];
			}
		}

		internal MPCompletedEventArgs(Object[] results, Exception exception, bool cancelled, Object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}
	[DebuggerStepThrough, DesignerCategory("code"), System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
	public class FPCompletedEventArgs : AsyncCompletedEventArgs
	{
		private Object[] results;

		public String Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[0];
			}
		}

		internal FPCompletedEventArgs(Object[] results, Exception exception, bool cancelled, Object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}
	[DebuggerStepThrough, DesignerCategory("code"), System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
	public class GTCompletedEventArgs : AsyncCompletedEventArgs
	{
		private Object[] results;

		public String Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[0];
			}
		}

		internal GTCompletedEventArgs(Object[] results, Exception exception, bool cancelled, Object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}
}
