/*
 * Static helpers for a Windows Forms sign-in client. The Initialize* methods create the controls
 * of a login, register, find-password, modify-password or authorize form and wire its events to
 * that form's own handlers. LoadSavedLogin fills a login form from the config INI file. Other
 * helpers pack strings with '|' and DES, protect the remembered password, run RSA, drive a cipher
 * object by reflection, read OEM settings and cache one ResourceManager. BitReader and
 * WindowWriter objects hold decoder state: InitializeBitReader runs before PeekBits and
 * DiscardBits, and WriteByte and WriteMatch fill a 32 KiB circular window.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using garretor;
using App.Crypto;
using ns8;
using BitReader = ns8.Class11.BitReader;
using WindowWriter = ns8.Class11.WindowWriter;
using ByteSegment = ns8.Class11.ByteSegment;
using BufferRange = ns8.Class11.BufferRange;
using NibbleLookup = ns8.Class11.NibbleLookup;
using ByteReader = ns8.Class11.ByteReader;

namespace AuthClient
{
	/// <summary>
	/// Every member is static. State lives in the objects passed in (forms, reader, writer, OEM),
	/// in the ResourceManager cached on ResourceStrings, and in the config path held by Define.
	/// </summary>
	internal sealed class ClientHelpers
	{
		/// <summary>
		/// With the default ANSI marshaling of DllImport, the A entry point is bound, so section,
		/// key and value pass through the system code page. Win32 returns nonzero on success and
		/// zero on failure.
		/// </summary>
		[DllImport("kernel32", EntryPoint="WritePrivateProfileString")]
		internal static extern long WritePrivateProfileString(string section, string key, string value, string filePath);
		/// <summary>
		/// Win32 copies the value, or defaultValue when the key is missing, into buffer, truncated
		/// to size characters including the terminator, and returns the count copied without the
		/// terminator. The byte[] form suits a null section or key, when Win32 returns a list of
		/// names, each ended by a zero byte.
		/// </summary>
		[DllImport("kernel32", EntryPoint="GetPrivateProfileString")]
		internal static extern int GetPrivateProfileString(string section, string key, string defaultValue, byte[] buffer, int size, string filePath);
		/// <summary>
		/// Same entry point with a StringBuilder buffer. Its capacity must be at least size,
		/// because Win32 may write up to size characters into it.
		/// </summary>
		[DllImport("kernel32", EntryPoint="GetPrivateProfileString")]
		internal static extern int GetPrivateProfileString2(string section, string key, string defaultValue, StringBuilder buffer, int size, string filePath);
		/// <summary>
		/// Creates the register form's controls, places them at fixed pixel positions, and hooks
		/// the two buttons and the Load event to the form's handlers. It must run once before the
		/// form is shown, because the handlers and every later use of these fields read the objects
		/// created here.
		/// </summary>
		internal static void InitializeRegisterForm(RegisterForm form)
		{
			// Disposing this container also disposes the ErrorProvider and ToolTip that are handed
			// it next.
			form.components = new System.ComponentModel.Container();
			form.ErrorProvider = new ErrorProvider(form.components);
			form.ToolTip = new ToolTip(form.components);
			form.ButtonRegister = new Button();
			form.ButtonCancel = new Button();
			form.LabelUserName = new Label();
			form.LabelPassword = new Label();
			form.LabelConfirmPassword = new Label();
			form.LabelEmail = new Label();
			form.LabelQQ = new Label();
			form.TextBoxUserName = new TextBox();
			form.TextBoxPassword = new TextBox();
			form.TextBoxConfirmPassword = new TextBox();
			form.TextBoxEmail = new TextBox();
			form.TextBoxQQ = new TextBox();
			form.StatusStrip = new StatusStrip();
			form.LabelUserNameRequired = new Label();
			form.LabelPasswordRequired = new Label();
			form.LabelConfirmRequired = new Label();
			form.LabelEmailRequired = new Label();
			form.LabelEmailHint = new Label();
			form.LabelConfirmHint = new Label();
			form.LabelPasswordHint = new Label();
			form.LabelUserNameHint = new Label();
			form.StatusLabel = new ToolStripStatusLabel();
			((ISupportInitialize)form.ErrorProvider).BeginInit();
			// Layout is suspended on the strip and on the form while dozens of properties change.
			// Each control is then laid out once, when layout resumes at the end, rather than
			// after every setter.
			form.StatusStrip.SuspendLayout();
			form.SuspendLayout();
			// Error icons set through this provider are drawn beside controls on this form.
			form.ErrorProvider.ContainerControl = form;
			form.ButtonRegister.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			form.ButtonRegister.Location = new System.Drawing.Point(151, 205);
			form.ButtonRegister.Name = "btn_register";
			form.ButtonRegister.Size = new System.Drawing.Size(75, 23);
			form.ButtonRegister.TabIndex = 1;
			form.ButtonRegister.Text = "注册";
			form.ButtonRegister.UseVisualStyleBackColor = true;
			// Clicks go to the form's own OnRegisterClick. The registration steps live in that
			// handler; this method only connects it.
			form.ButtonRegister.Click += new EventHandler(form.OnRegisterClick);
			form.ButtonCancel.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			form.ButtonCancel.Location = new System.Drawing.Point(285, 205);
			form.ButtonCancel.Name = "btn_cancel";
			form.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			form.ButtonCancel.TabIndex = 2;
			form.ButtonCancel.Text = "取消";
			form.ButtonCancel.UseVisualStyleBackColor = true;
			form.ButtonCancel.Click += new EventHandler(form.OnCancelClick);
			form.LabelUserName.AutoSize = true;
			form.LabelUserName.Location = new System.Drawing.Point(30, 30);
			// The Name string is what the control reports at run time, and it differs from the
			// field name. Code that finds controls by Name must use these strings, not the field
			// names.
			form.LabelUserName.Name = "label2";
			form.LabelUserName.Size = new System.Drawing.Size(65, 12);
			form.LabelUserName.TabIndex = 3;
			form.LabelUserName.Text = "用 户 名：";
			form.LabelPassword.AutoSize = true;
			form.LabelPassword.Location = new System.Drawing.Point(30, 64);
			form.LabelPassword.Name = "label3";
			form.LabelPassword.Size = new System.Drawing.Size(65, 12);
			form.LabelPassword.TabIndex = 4;
			form.LabelPassword.Text = "密    码：";
			form.LabelConfirmPassword.AutoSize = true;
			form.LabelConfirmPassword.Location = new System.Drawing.Point(30, 96);
			form.LabelConfirmPassword.Name = "label4";
			form.LabelConfirmPassword.Size = new System.Drawing.Size(65, 12);
			form.LabelConfirmPassword.TabIndex = 5;
			form.LabelConfirmPassword.Text = "确认密码：";
			form.LabelEmail.AutoSize = true;
			form.LabelEmail.Location = new System.Drawing.Point(30, 128);
			form.LabelEmail.Name = "label5";
			form.LabelEmail.Size = new System.Drawing.Size(65, 12);
			form.LabelEmail.TabIndex = 6;
			form.LabelEmail.Text = "邮    箱：";
			form.LabelQQ.AutoSize = true;
			form.LabelQQ.Location = new System.Drawing.Point(30, 159);
			form.LabelQQ.Name = "label6";
			form.LabelQQ.Size = new System.Drawing.Size(65, 12);
			form.LabelQQ.TabIndex = 7;
			form.LabelQQ.Text = "  Q  Q  ：";
			form.TextBoxUserName.Location = new System.Drawing.Point(101, 26);
			form.TextBoxUserName.Name = "txt_username";
			form.TextBoxUserName.Size = new System.Drawing.Size(134, 21);
			form.TextBoxUserName.TabIndex = 8;
			form.TextBoxPassword.Location = new System.Drawing.Point(101, 60);
			form.TextBoxPassword.Name = "txt_userpwd";
			// PasswordChar masks only the display; Text still returns the characters as typed.
			form.TextBoxPassword.PasswordChar = '*';
			form.TextBoxPassword.Size = new System.Drawing.Size(134, 21);
			form.TextBoxPassword.TabIndex = 9;
			form.TextBoxConfirmPassword.Location = new System.Drawing.Point(101, 92);
			form.TextBoxConfirmPassword.Name = "txt_userpwd2";
			form.TextBoxConfirmPassword.PasswordChar = '*';
			form.TextBoxConfirmPassword.Size = new System.Drawing.Size(134, 21);
			form.TextBoxConfirmPassword.TabIndex = 10;
			form.TextBoxEmail.Location = new System.Drawing.Point(101, 124);
			form.TextBoxEmail.Name = "txt_email";
			form.TextBoxEmail.Size = new System.Drawing.Size(134, 21);
			form.TextBoxEmail.TabIndex = 11;
			form.TextBoxQQ.Location = new System.Drawing.Point(101, 155);
			form.TextBoxQQ.Name = "txt_qq";
			form.TextBoxQQ.Size = new System.Drawing.Size(134, 21);
			form.TextBoxQQ.TabIndex = 12;
			// The status label goes into the strip's item collection, not into the form's
			// Controls, so it is drawn inside the strip.
			System.Windows.Forms.ToolStripItemCollection items = form.StatusStrip.Items;
			System.Windows.Forms.ToolStripItem[] toolStripItems = new System.Windows.Forms.ToolStripItem[]
			{
				form.StatusLabel
			};
			items.AddRange(toolStripItems);
			// The strip starts at y=251 with height 22, and 251 + 22 = 273, the client height set
			// below, so the strip fills the bottom edge.
			form.StatusStrip.Location = new System.Drawing.Point(0, 251);
			form.StatusStrip.Name = "statusStrip1";
			form.StatusStrip.Size = new System.Drawing.Size(489, 22);
			form.StatusStrip.TabIndex = 13;
			form.StatusStrip.Text = "statusStrip1";
			form.LabelUserNameRequired.AutoSize = true;
			// Red asterisks at x=238 stand on the user-name, password, confirmation and email rows
			// (y 30, 64, 96 and 128). The LabelQQ row at y=159 gets none.
			form.LabelUserNameRequired.ForeColor = System.Drawing.Color.Red;
			form.LabelUserNameRequired.Location = new System.Drawing.Point(238, 30);
			form.LabelUserNameRequired.Name = "label1";
			form.LabelUserNameRequired.Size = new System.Drawing.Size(11, 12);
			form.LabelUserNameRequired.TabIndex = 14;
			form.LabelUserNameRequired.Text = "*";
			form.LabelPasswordRequired.AutoSize = true;
			form.LabelPasswordRequired.ForeColor = System.Drawing.Color.Red;
			form.LabelPasswordRequired.Location = new System.Drawing.Point(238, 64);
			form.LabelPasswordRequired.Name = "label7";
			form.LabelPasswordRequired.Size = new System.Drawing.Size(11, 12);
			form.LabelPasswordRequired.TabIndex = 15;
			form.LabelPasswordRequired.Text = "*";
			form.LabelConfirmRequired.AutoSize = true;
			form.LabelConfirmRequired.ForeColor = System.Drawing.Color.Red;
			form.LabelConfirmRequired.Location = new System.Drawing.Point(238, 96);
			form.LabelConfirmRequired.Name = "label8";
			form.LabelConfirmRequired.Size = new System.Drawing.Size(11, 12);
			form.LabelConfirmRequired.TabIndex = 16;
			form.LabelConfirmRequired.Text = "*";
			form.LabelEmailRequired.AutoSize = true;
			form.LabelEmailRequired.ForeColor = System.Drawing.Color.Red;
			form.LabelEmailRequired.Location = new System.Drawing.Point(238, 128);
			form.LabelEmailRequired.Name = "label9";
			form.LabelEmailRequired.Size = new System.Drawing.Size(11, 12);
			form.LabelEmailRequired.TabIndex = 17;
			form.LabelEmailRequired.Text = "*";
			form.LabelEmailHint.AutoSize = true;
			// Gray hints start at x=255, just right of the asterisks, on the same y as the row
			// each one describes.
			form.LabelEmailHint.ForeColor = System.Drawing.Color.Gray;
			form.LabelEmailHint.Location = new System.Drawing.Point(255, 128);
			form.LabelEmailHint.Name = "label10";
			form.LabelEmailHint.Size = new System.Drawing.Size(89, 12);
			form.LabelEmailHint.TabIndex = 18;
			form.LabelEmailHint.Text = "用于找回密码等";
			form.LabelConfirmHint.AutoSize = true;
			form.LabelConfirmHint.ForeColor = System.Drawing.Color.Gray;
			form.LabelConfirmHint.Location = new System.Drawing.Point(255, 96);
			form.LabelConfirmHint.Name = "label11";
			form.LabelConfirmHint.Size = new System.Drawing.Size(65, 12);
			form.LabelConfirmHint.TabIndex = 19;
			form.LabelConfirmHint.Text = "与密码相同";
			form.LabelPasswordHint.AutoSize = true;
			form.LabelPasswordHint.ForeColor = System.Drawing.Color.Gray;
			form.LabelPasswordHint.Location = new System.Drawing.Point(255, 64);
			form.LabelPasswordHint.Name = "label12";
			form.LabelPasswordHint.Size = new System.Drawing.Size(137, 12);
			form.LabelPasswordHint.TabIndex = 20;
			form.LabelPasswordHint.Text = "6~16个字符，区分大小写";
			form.LabelUserNameHint.AutoSize = true;
			form.LabelUserNameHint.ForeColor = System.Drawing.Color.Gray;
			form.LabelUserNameHint.Location = new System.Drawing.Point(255, 30);
			form.LabelUserNameHint.Name = "label13";
			form.LabelUserNameHint.Size = new System.Drawing.Size(221, 12);
			form.LabelUserNameHint.TabIndex = 21;
			form.LabelUserNameHint.Text = "6~18个字符，可使用字母、数字、下划线";
			form.StatusLabel.ForeColor = System.Drawing.Color.Green;
			form.StatusLabel.Name = "toolStripStatusLabel1";
			form.StatusLabel.Size = new System.Drawing.Size(56, 17);
			form.StatusLabel.Text = "欢迎您！";
			// With AutoScaleMode.Font, these 6x12 dimensions are the font size this layout was
			// measured in. On a font of another size, every position and size above is scaled by
			// the ratio; a font measuring 12x24 doubles them, moving ButtonRegister to (302,410).
			form.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			form.AutoScaleMode = AutoScaleMode.Font;
			form.ClientSize = new System.Drawing.Size(489, 273);
			// Controls added first sit at the front of the z-order, so where two controls overlap,
			// the earlier one added is drawn on top.
			form.Controls.Add(form.LabelUserNameHint);
			form.Controls.Add(form.LabelPasswordHint);
			form.Controls.Add(form.LabelConfirmHint);
			form.Controls.Add(form.LabelEmailHint);
			form.Controls.Add(form.LabelEmailRequired);
			form.Controls.Add(form.LabelConfirmRequired);
			form.Controls.Add(form.LabelPasswordRequired);
			form.Controls.Add(form.LabelUserNameRequired);
			form.Controls.Add(form.StatusStrip);
			form.Controls.Add(form.TextBoxQQ);
			form.Controls.Add(form.TextBoxEmail);
			form.Controls.Add(form.TextBoxConfirmPassword);
			form.Controls.Add(form.TextBoxPassword);
			form.Controls.Add(form.TextBoxUserName);
			form.Controls.Add(form.LabelQQ);
			form.Controls.Add(form.LabelEmail);
			form.Controls.Add(form.LabelConfirmPassword);
			form.Controls.Add(form.LabelPassword);
			form.Controls.Add(form.LabelUserName);
			form.Controls.Add(form.ButtonCancel);
			form.Controls.Add(form.ButtonRegister);
			// A fixed single border with no maximize or minimize box keeps the fixed-pixel layout
			// from being resized by the user.
			form.FormBorderStyle = FormBorderStyle.FixedSingle;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.Name = "RegisterForm";
			form.ShowIcon = false;
			form.ShowInTaskbar = false;
			// CenterParent centers the dialog over its owner when it is shown modally. Together
			// with ShowInTaskbar false, the dialog appears only over the window that opened it.
			form.StartPosition = FormStartPosition.CenterParent;
			form.Text = "注册软件登录帐号";
			// Load fires once, before the first display and after every control above exists, so
			// OnFormLoad can read and fill them.
			form.Load += new EventHandler(form.OnFormLoad);
			((ISupportInitialize)form.ErrorProvider).EndInit();
			form.StatusStrip.ResumeLayout(false);
			form.StatusStrip.PerformLayout();
			// ResumeLayout(false) lifts the suspension without a layout pass, and PerformLayout
			// then runs a single pass with all properties in place.
			form.ResumeLayout(false);
			form.PerformLayout();
		}
		internal static bool IsLocalHostUrl(string url, garretor.ws_soft_l.SoftService service)
		{
			bool result;
			if (url != null && !(url == string.Empty))
			{
				// new Uri throws UriFormatException for a relative or malformed string. Nothing
				// here catches it, so the exception reaches the caller instead of producing false.
				Uri uri = new Uri(url);
				if (uri.Port >= 1024 && string.Compare(uri.Host, "localHost", StringComparison.OrdinalIgnoreCase) == 0)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Reads two 16-bit halves, low half first, because C# evaluates the left operand of |
		/// before the right. Bytes 01 02 03 04 give 0x04030201. A fourth byte of 0x80 or more makes
		/// the int negative; for example 00 00 00 80 gives int.MinValue.
		/// </summary>
		internal static int ReadInt32(ByteReader reader)
		{
			return ClientHelpers.ReadInt16(reader) | ClientHelpers.ReadInt16(reader) << 16;
		}
		/// <summary>
		/// Splits what JoinAndEncrypt builds, provided DESDecrypt inverts DESEncrypt: it decrypts,
		/// then splits on every '|'. Empty fields survive, so "a||b" yields three items with an
		/// empty middle one. An empty decrypted string yields one empty item rather than none. A
		/// part that itself contained '|' comes back as several items.
		/// </summary>
		internal static string[] DecryptAndSplit(string text)
		{
			text = EncryptHelper.DESDecrypt(text);
			string decrypted = text;
			char[] array = new char[1];
			char[] separators = array;
			array[0] = '|';
			return decrypted.Split(separators);
		}
		/// <summary>
		/// Invokes the public method named Clear on the wrapped instance, with no arguments.
		/// GetMethod returns null when the type has no such method, which ends in a
		/// NullReferenceException. It throws AmbiguousMatchException when Clear is overloaded. An
		/// exception thrown inside Clear arrives wrapped in TargetInvocationException.
		/// </summary>
		internal static void ClearViaReflection(ReflectedCipherInstance cipher)
		{
			cipher.InstanceType.GetMethod("Clear").Invoke(cipher.Instance, new object[0]);
		}
		/// <summary>
		/// Builds the DotNetBar login form, loads the logo from GetUserBitmap and the icon from
		/// resources, and wires the login, trial and link clicks to the form's handlers. Load goes
		/// to OnFormLoad. Shown goes to OnFieldsChanged, which therefore runs after OnFormLoad has
		/// finished.
		/// </summary>
		internal static void InitializeLoginForm2(LoginForm2 form)
		{
			form.components = new System.ComponentModel.Container();
			// Reads resources stored for the LoginForm2 type; only the form icon is taken from it,
			// further down.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm2));
			form.ErrorProvider = new ErrorProvider(form.components);
			form.ToolTip = new ToolTip(form.components);
			form.LinkRegister = new LinkLabel();
			form.LinkModifyPassword = new LinkLabel();
			form.LinkFindPassword = new LinkLabel();
			form.LinkHomePage = new LinkLabel();
			form.LabelPassword = new LabelX();
			form.LabelUserName = new LabelX();
			form.CheckBoxRemember = new CheckBoxX();
			form.ButtonLogin = new ButtonX();
			form.ButtonTrial = new ButtonX();
			form.TextBoxUserName = new TextBoxX();
			form.TextBoxPassword = new TextBoxX();
			form.LabelStatus = new Label();
			form.PictureLogo = new PictureBox();
			((ISupportInitialize)form.ErrorProvider).BeginInit();
			((ISupportInitialize)form.PictureLogo).BeginInit();
			((System.Windows.Forms.Control)form).SuspendLayout();
			form.ErrorProvider.ContainerControl = form;
			form.LinkRegister.AutoSize = true;
			form.LinkRegister.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			form.LinkRegister.Location = new System.Drawing.Point(294, 42);
			form.LinkRegister.Name = "lbtn_register";
			form.LinkRegister.Size = new System.Drawing.Size(53, 12);
			form.LinkRegister.TabIndex = 10;
			form.LinkRegister.TabStop = true;
			form.LinkRegister.Text = "注册帐号";
			form.LinkRegister.LinkClicked += new LinkLabelLinkClickedEventHandler(form.OnRegisterLinkClicked);
			form.LinkModifyPassword.AutoSize = true;
			form.LinkModifyPassword.Location = new System.Drawing.Point(294, 76);
			form.LinkModifyPassword.Name = "lbtn_forgetpwd";
			form.LinkModifyPassword.Size = new System.Drawing.Size(53, 12);
			form.LinkModifyPassword.TabIndex = 11;
			form.LinkModifyPassword.TabStop = true;
			form.LinkModifyPassword.Text = "找回密码";
			// This link, LinkFindPassword and LinkHomePage start hidden and stay so until Visible
			// is set true. This field's click goes to OnFindPasswordLinkClicked and
			// LinkFindPassword's goes to OnModifyPasswordLinkClicked, so the handler, not the
			// field name, decides what a click does.
			form.LinkModifyPassword.Visible = false;
			form.LinkModifyPassword.LinkClicked += new LinkLabelLinkClickedEventHandler(form.OnFindPasswordLinkClicked);
			// Anchored bottom-right, the link keeps its distance from those edges when the client
			// area changes size, for example through auto-scaling.
			form.LinkFindPassword.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			form.LinkFindPassword.AutoSize = true;
			form.LinkFindPassword.Location = new System.Drawing.Point(157, 181);
			form.LinkFindPassword.Name = "lbtn_modifypwd";
			form.LinkFindPassword.Size = new System.Drawing.Size(53, 12);
			form.LinkFindPassword.TabIndex = 13;
			form.LinkFindPassword.TabStop = true;
			form.LinkFindPassword.Text = "修改密码";
			form.LinkFindPassword.Visible = false;
			form.LinkFindPassword.LinkClicked += new LinkLabelLinkClickedEventHandler(form.OnModifyPasswordLinkClicked);
			form.LinkHomePage.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			form.LinkHomePage.AutoSize = true;
			form.LinkHomePage.Location = new System.Drawing.Point(310, 188);
			form.LinkHomePage.Name = "linkLabel1";
			form.LinkHomePage.Size = new System.Drawing.Size(53, 12);
			form.LinkHomePage.TabIndex = 14;
			form.LinkHomePage.TabStop = true;
			form.LinkHomePage.Text = "官方网站";
			form.LinkHomePage.Visible = false;
			form.LinkHomePage.LinkClicked += new LinkLabelLinkClickedEventHandler(form.OnHomeLinkClicked);
			form.LabelPassword.AutoSize = true;
			// LabelPassword at y=41 sits beside TextBoxUserName (y=39), and LabelUserName at y=75
			// sits beside TextBoxPassword (y=72). Their texts follow position, not field name, so
			// change the label on the row you mean.
			form.LabelPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.LabelPassword.Location = new System.Drawing.Point(84, 41);
			form.LabelPassword.Name = "labelX1";
			form.LabelPassword.Size = new System.Drawing.Size(56, 18);
			form.LabelPassword.TabIndex = 15;
			form.LabelPassword.Text = "用户名：";
			form.LabelUserName.AutoSize = true;
			form.LabelUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.LabelUserName.Location = new System.Drawing.Point(84, 75);
			form.LabelUserName.Name = "labelX2";
			form.LabelUserName.Size = new System.Drawing.Size(56, 18);
			form.LabelUserName.TabIndex = 16;
			form.LabelUserName.Text = "密  码：";
			form.CheckBoxRemember.AutoSize = true;
			form.CheckBoxRemember.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.CheckBoxRemember.Location = new System.Drawing.Point(136, 110);
			form.CheckBoxRemember.Name = "chk_remember";
			form.CheckBoxRemember.Size = new System.Drawing.Size(64, 18);
			// StyleManagerControlled takes the look from the application's DotNetBar StyleManager
			// instead of a style fixed on this control.
			form.CheckBoxRemember.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			form.CheckBoxRemember.TabIndex = 17;
			form.CheckBoxRemember.Text = "记住我";
			form.ButtonLogin.AccessibleRole = AccessibleRole.PushButton;
			form.ButtonLogin.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			form.ButtonLogin.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			form.ButtonLogin.Location = new System.Drawing.Point(139, 143);
			form.ButtonLogin.Name = "btn_login";
			form.ButtonLogin.Size = new System.Drawing.Size(75, 23);
			form.ButtonLogin.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			form.ButtonLogin.TabIndex = 18;
			form.ButtonLogin.Text = "登录";
			form.ButtonLogin.Click += new EventHandler(form.OnLoginClick);
			form.ButtonTrial.AccessibleRole = AccessibleRole.PushButton;
			form.ButtonTrial.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			form.ButtonTrial.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			form.ButtonTrial.Location = new System.Drawing.Point(240, 143);
			form.ButtonTrial.Name = "btn_freeuse";
			form.ButtonTrial.Size = new System.Drawing.Size(75, 23);
			form.ButtonTrial.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			form.ButtonTrial.TabIndex = 19;
			form.ButtonTrial.Text = "免费试用";
			form.ButtonTrial.Click += new EventHandler(form.OnTrialClick);
			form.TextBoxUserName.Border.Class = "TextBoxBorder";
			form.TextBoxUserName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.TextBoxUserName.Location = new System.Drawing.Point(136, 39);
			form.TextBoxUserName.Name = "txt_username";
			form.TextBoxUserName.Size = new System.Drawing.Size(152, 21);
			form.TextBoxUserName.TabIndex = 20;
			form.TextBoxPassword.Border.Class = "TextBoxBorder";
			form.TextBoxPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.TextBoxPassword.Location = new System.Drawing.Point(136, 72);
			form.TextBoxPassword.Name = "txt_password";
			form.TextBoxPassword.PasswordChar = '*';
			form.TextBoxPassword.Size = new System.Drawing.Size(152, 21);
			form.TextBoxPassword.TabIndex = 20;
			form.LabelStatus.AutoSize = true;
			form.LabelStatus.ForeColor = System.Drawing.Color.Red;
			form.LabelStatus.Location = new System.Drawing.Point(7, 182);
			form.LabelStatus.Name = "lbl_message";
			// Width 0 with AutoSize true lets the label grow to fit whatever text it is given
			// later. It stays invisible while empty.
			form.LabelStatus.Size = new System.Drawing.Size(0, 12);
			form.LabelStatus.TabIndex = 22;
			// If the user entry is missing from an existing resource set, GetObject yields null
			// and the box shows nothing. If the resource set itself is missing,
			// MissingManifestResourceException is thrown while the form is being built.
			form.PictureLogo.Image = ClientHelpers.GetUserBitmap();
			form.PictureLogo.InitialImage = null;
			form.PictureLogo.Location = new System.Drawing.Point(17, 40);
			form.PictureLogo.Name = "pictureBox1";
			form.PictureLogo.Size = new System.Drawing.Size(60, 60);
			// StretchImage scales a bitmap of any size into the 60x60 box, ignoring its aspect
			// ratio.
			form.PictureLogo.SizeMode = PictureBoxSizeMode.StretchImage;
			form.PictureLogo.TabIndex = 21;
			form.PictureLogo.TabStop = false;
			((ContainerControl)form).AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			((ContainerControl)form).AutoScaleMode = AutoScaleMode.Font;
			((Form)form).ClientSize = new System.Drawing.Size(363, 202);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelStatus);
			((System.Windows.Forms.Control)form).Controls.Add(form.PictureLogo);
			((System.Windows.Forms.Control)form).Controls.Add(form.TextBoxPassword);
			((System.Windows.Forms.Control)form).Controls.Add(form.TextBoxUserName);
			((System.Windows.Forms.Control)form).Controls.Add(form.ButtonTrial);
			((System.Windows.Forms.Control)form).Controls.Add(form.ButtonLogin);
			((System.Windows.Forms.Control)form).Controls.Add(form.CheckBoxRemember);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelUserName);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelPassword);
			((System.Windows.Forms.Control)form).Controls.Add(form.LinkHomePage);
			((System.Windows.Forms.Control)form).Controls.Add(form.LinkFindPassword);
			((System.Windows.Forms.Control)form).Controls.Add(form.LinkModifyPassword);
			((System.Windows.Forms.Control)form).Controls.Add(form.LinkRegister);
			((Form)form).FormBorderStyle = FormBorderStyle.FixedSingle;
			((Form)form).Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			((Form)form).MaximizeBox = false;
			((Form)form).MinimizeBox = false;
			((System.Windows.Forms.Control)form).Name = "LoginForm2";
			((Form)form).StartPosition = FormStartPosition.CenterScreen;
			((System.Windows.Forms.Control)form).Text = "登录软件";
			((Form)form).Load += new EventHandler(form.OnFormLoad);
			((Form)form).Shown += new EventHandler(form.OnFieldsChanged);
			((ISupportInitialize)form.ErrorProvider).EndInit();
			((ISupportInitialize)form.PictureLogo).EndInit();
			((System.Windows.Forms.Control)form).ResumeLayout(false);
			((System.Windows.Forms.Control)form).PerformLayout();
		}
		/// <summary>
		/// Builds the plain find-password dialog: two text boxes with their labels, plus submit and
		/// cancel buttons wired to the form's handlers. TextBoxEmail carries the run-time Name
		/// txt_oldpassword, so any lookup by Name must use that string.
		/// </summary>
		internal static void InitializeFindPwdForm(FindPWDForm form)
		{
			form.components = new System.ComponentModel.Container();
			form.TextBoxEmail = new TextBox();
			form.TextBoxUserName = new TextBox();
			form.LabelEmail = new Label();
			form.LabelUserName = new Label();
			form.ButtonCancel = new Button();
			form.ButtonSubmit = new Button();
			form.ErrorProvider = new ErrorProvider(form.components);
			((ISupportInitialize)form.ErrorProvider).BeginInit();
			form.SuspendLayout();
			form.TextBoxEmail.Location = new System.Drawing.Point(94, 65);
			form.TextBoxEmail.Name = "txt_oldpassword";
			form.TextBoxEmail.Size = new System.Drawing.Size(152, 21);
			form.TextBoxEmail.TabIndex = 9;
			form.TextBoxUserName.Location = new System.Drawing.Point(94, 30);
			form.TextBoxUserName.Name = "txt_username";
			form.TextBoxUserName.Size = new System.Drawing.Size(152, 21);
			form.TextBoxUserName.TabIndex = 8;
			form.LabelEmail.AutoSize = true;
			form.LabelEmail.Location = new System.Drawing.Point(38, 70);
			form.LabelEmail.Name = "label2";
			form.LabelEmail.Size = new System.Drawing.Size(53, 12);
			form.LabelEmail.TabIndex = 7;
			form.LabelEmail.Text = "邮  箱：";
			form.LabelUserName.AutoSize = true;
			form.LabelUserName.Location = new System.Drawing.Point(38, 34);
			form.LabelUserName.Name = "label1";
			form.LabelUserName.Size = new System.Drawing.Size(53, 12);
			form.LabelUserName.TabIndex = 6;
			form.LabelUserName.Text = "用户名：";
			form.ButtonCancel.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			// Cancel sits at x=154, right of submit at x=48. Submit has the lower TabIndex (14
			// against 15), so Tab reaches it first.
			form.ButtonCancel.Location = new System.Drawing.Point(154, 120);
			form.ButtonCancel.Name = "btn_cancel";
			form.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			form.ButtonCancel.TabIndex = 15;
			form.ButtonCancel.Text = "取消";
			form.ButtonCancel.UseVisualStyleBackColor = true;
			form.ButtonCancel.Click += new EventHandler(form.OnCancelClick);
			form.ButtonSubmit.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			form.ButtonSubmit.Location = new System.Drawing.Point(48, 120);
			form.ButtonSubmit.Name = "btn_modifypwd";
			form.ButtonSubmit.Size = new System.Drawing.Size(75, 23);
			form.ButtonSubmit.TabIndex = 14;
			form.ButtonSubmit.Text = "找回";
			form.ButtonSubmit.UseVisualStyleBackColor = true;
			form.ButtonSubmit.Click += new EventHandler(form.OnSubmitClick);
			form.ErrorProvider.ContainerControl = form;
			form.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			form.AutoScaleMode = AutoScaleMode.Font;
			form.ClientSize = new System.Drawing.Size(284, 182);
			form.Controls.Add(form.ButtonCancel);
			form.Controls.Add(form.ButtonSubmit);
			form.Controls.Add(form.TextBoxEmail);
			form.Controls.Add(form.TextBoxUserName);
			form.Controls.Add(form.LabelEmail);
			form.Controls.Add(form.LabelUserName);
			form.FormBorderStyle = FormBorderStyle.FixedSingle;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.Name = "FindPWDForm";
			form.ShowIcon = false;
			form.StartPosition = FormStartPosition.CenterParent;
			form.Text = "找回密码";
			((ISupportInitialize)form.ErrorProvider).EndInit();
			form.ResumeLayout(false);
			form.PerformLayout();
		}
		/// <summary>
		/// Configures the reflected cipher and returns a transform from it. Key and IV are both set
		/// before the factory call, because the parameterless CreateEncryptor and CreateDecryptor
		/// of a symmetric algorithm build from the Key and IV held at that moment. decrypt true
		/// picks CreateDecryptor; false picks CreateEncryptor.
		/// </summary>
		internal static ICryptoTransform CreateCryptoTransform(bool decrypt, byte[] key, ReflectedCipherInstance cipher, byte[] iv)
		{
			// Calls the public Key setter by reflection. A key length the setter rejects arrives
			// as TargetInvocationException wrapping the setter's exception. A type without a
			// public Key setter makes GetSetMethod return null, which fails with
			// NullReferenceException.
			cipher.InstanceType.GetProperty("Key").GetSetMethod().Invoke(cipher.Instance, new object[]
			{
				key
			});
			cipher.InstanceType.GetProperty("IV").GetSetMethod().Invoke(cipher.Instance, new object[]
			{
				iv
			});
			System.Reflection.MethodInfo method;
			if (decrypt)
			{
				// An empty Type array matches only the overload with no parameters, so overloads
				// that take key and IV arguments are never chosen.
				method = cipher.InstanceType.GetMethod("CreateDecryptor", new System.Type[0]);
			}
			else
			{
				method = cipher.InstanceType.GetMethod("CreateEncryptor", new System.Type[0]);
			}
			return (ICryptoTransform)method.Invoke(cipher.Instance, new object[0]);
		}
		/// <summary>
		/// Copies Length bytes of Data, starting at Offset, into a new array that shares no storage
		/// with Data. With a 10-byte Data, Offset 3 and Length 4, the result holds Data[3] through
		/// Data[6]. If Offset plus Length passes Data.Length, Array.Copy throws ArgumentException.
		/// </summary>
		internal static ByteSegment ExtractSegment(BufferRange range)
		{
			byte[] array = new byte[range.Length];
			System.Array.Copy(range.Data, range.Offset, array, 0, range.Length);
			return new ByteSegment(array);
		}
		/// <summary>
		/// Fills user name, password and remember-me, in that order, from the login section of the
		/// config INI file. One catch-all covers all three steps, so a failure partway keeps the
		/// fields already set. For example, a rememberme value of "" makes Convert.ToBoolean throw
		/// FormatException: name and password stay filled and the box keeps its state.
		/// </summary>
		internal static void LoadSavedLogin(LoginForm2 form)
		{
			INIFile ini = new INIFile(Define.file_config);
			try
			{
				form.TextBoxUserName.Text = ini.IniReadValue("login", "username");
				string text = ini.IniReadValue("login", "userpwd");
				// Only a non-empty value is unprotected, so an empty or null stored password goes
				// into the box as it is.
				if (!string.IsNullOrEmpty(text))
				{
					text = ClientHelpers.UnprotectPassword(text);
				}
				form.TextBoxPassword.Text = text;
				form.CheckBoxRemember.Checked = Convert.ToBoolean(ini.IniReadValue("login", "rememberme"));
			}
			catch
			{
			}
		}
		/// <summary>
		/// Same keys and steps as the LoginForm2 overload, applied to the plain LoginForm's
		/// standard controls. A change to key names or order must be made in both overloads.
		/// </summary>
		internal static void LoadSavedLogin(LoginForm form)
		{
			INIFile ini = new INIFile(Define.file_config);
			try
			{
				form.TextBoxUserName.Text = ini.IniReadValue("login", "username");
				string text = ini.IniReadValue("login", "userpwd");
				if (!string.IsNullOrEmpty(text))
				{
					text = ClientHelpers.UnprotectPassword(text);
				}
				form.TextBoxPassword.Text = text;
				form.CheckBoxRemember.Checked = Convert.ToBoolean(ini.IniReadValue("login", "rememberme"));
			}
			catch
			{
			}
		}
		// The remembered password is protected for the current user (ProtectedData); a value saved in the
		// older DES form is still read, and is saved protected at the next remembered sign-in.
		internal static string ProtectPassword(string password)
		{
			// Encodes as UTF-8, protects with no extra entropy, and returns Base64 text, the form
			// UnprotectPassword reads back. A null password throws ArgumentNullException from
			// GetBytes.
			return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
		}
		/// <summary>
		/// Reverses ProtectPassword. A CryptographicException, for example for bytes protected
		/// under another Windows user or not produced by ProtectedData, falls back to the older
		/// form, which is DES-decrypted twice. A FormatException from text that isn't Base64 is not
		/// caught here and reaches the caller; LoadSavedLogin's catch swallows it.
		/// </summary>
		internal static string UnprotectPassword(string text)
		{
			try
			{
				return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser));
			}
			catch (CryptographicException)
			{
				return EncryptHelper.DESDecrypt(EncryptHelper.DESDecrypt(text));
			}
		}
		/// <summary>
		/// Gives the bytes that can still be written before the 32768-byte window is full; with
		/// WindowFilled at 30000 it returns 2768. WriteByte and WriteMatch throw
		/// InvalidOperationException once a write would exceed this room.
		/// </summary>
		internal static int GetFreeWindowSpace(WindowWriter writer)
		{
			return 32768 - writer.WindowFilled;
		}
		/// <summary>
		/// Compares the two assemblies' public keys byte by byte. The XOR test returns false when
		/// exactly one key is null. When both are null, the loop is skipped and the result is true.
		/// Keys of different lengths return false before any byte is read, so the loop never
		/// indexes past the shorter key.
		/// </summary>
		internal static bool AssemblyPublicKeysEqual(Assembly first, Assembly second)
		{
			bool result;
			byte[] array;
			byte[] array2;
			if (((array2 = second.GetName().GetPublicKey()) == null ^ ((array = first.GetName().GetPublicKey()) == null)))
			{
				result = false;
			}
			else
			{
				if (array2 != null)
				{
					if (array2.Length != array.Length)
					{
						return false;
					}
					for (int i = 0; i < array2.Length; i++)
					{
						if (array2[i] != array[i])
						{
							return false;
						}
					}
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Imports the key into a new RSACryptoServiceProvider, disposed when the using block ends,
		/// and decrypts with OAEP when useOaep is true or PKCS#1 v1.5 otherwise. The parameters
		/// must include the private key. A CryptographicException, such as a wrong key or
		/// mismatched padding, is written to the console and becomes a null result, so callers must
		/// test for null. Other exceptions still propagate.
		/// </summary>
		internal static byte[] RsaDecrypt(bool useOaep, RSAParameters parameters, byte[] data)
		{
			byte[] result;
			try
			{
				using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
				{
					rsa.ImportParameters(parameters);
					result = rsa.Decrypt(data, useOaep);
				}
			}
			catch (CryptographicException ex)
			{
				System.Console.WriteLine(ex.Message);
				result = null;
			}
			return result;
		}
		/// <summary>
		/// Copies everything before Offset, Data[0] through Data[Offset-1], into a new array.
		/// Offset 3 yields three bytes, and Offset 0 yields an empty segment.
		/// </summary>
		internal static ByteSegment CopyBufferPrefix(BufferRange range)
		{
			byte[] array = new byte[range.Offset];
			System.Array.Copy(range.Data, 0, array, 0, range.Offset);
			return new ByteSegment(array);
		}
		/// <summary>
		/// Wraps the bytes in a MemoryStream and lets GDI+ decode them, with embedded color
		/// management on. GDI+ needs the stream behind an Image to stay open for the Image's
		/// lifetime, so the stream must not be disposed here. Null data throws
		/// ArgumentNullException; bytes in an unsupported format throw ArgumentException.
		/// </summary>
		internal static System.Drawing.Image LoadImageFromBytes(byte[] data)
		{
			System.Drawing.Image result = null;
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(data);
			memoryStream.Write(data, 0, data.Length);
			result = System.Drawing.Image.FromStream(memoryStream, true);
			return result;
		}
		/// <summary>
		/// Runs the same steps as the other CreateCryptoTransform, with the arguments ordered key,
		/// iv, decrypt, cipher. A change to one overload must be repeated in the other.
		/// </summary>
		internal static ICryptoTransform CreateCryptoTransform(byte[] key, byte[] iv, bool decrypt, ReflectedCipherInstance cipher)
		{
			cipher.InstanceType.GetProperty("Key").GetSetMethod().Invoke(cipher.Instance, new object[]
			{
				key
			});
			cipher.InstanceType.GetProperty("IV").GetSetMethod().Invoke(cipher.Instance, new object[]
			{
				iv
			});
			System.Reflection.MethodInfo method;
			if (decrypt)
			{
				method = cipher.InstanceType.GetMethod("CreateDecryptor", new System.Type[0]);
			}
			else
			{
				method = cipher.InstanceType.GetMethod("CreateEncryptor", new System.Type[0]);
			}
			return (ICryptoTransform)method.Invoke(cipher.Instance, new object[0]);
		}
		/// <summary>
		/// True once every input byte has moved into the bit buffer. Bits may still wait there, so
		/// also check GetBitCount before treating the input as fully read.
		/// </summary>
		internal static bool IsInputExhausted(BitReader reader)
		{
			return reader.InputStart == reader.InputEnd;
		}
		/// <summary>
		/// Gives the count of bytes held in the window, the same WindowFilled that
		/// GetFreeWindowSpace subtracts from 32768.
		/// </summary>
		internal static int GetWrittenCount(WindowWriter writer)
		{
			return writer.WindowFilled;
		}
		/// <summary>
		/// Appends length bytes copied from distance bytes back in the circular window, after
		/// checking the 32768-byte limit. Example: WindowEnd 10 with distance 20 gives source (10 -
		/// 20) &amp; 32767 = 32758. That index passes border for any length over 10, so the
		/// wrapping copy is used for those lengths.
		/// </summary>
		internal static void WriteMatch(WindowWriter writer, int length, int distance)
		{
			writer.WindowFilled += length;
			if (writer.WindowFilled > 32768)
			{
				throw new System.InvalidOperationException();
			}
			// Because 32768 is a power of two, masking with 32767 turns a negative difference into
			// the matching index near the end of the window.
			int source = writer.WindowEnd - distance & 32767;
			int border = 32768 - length;
			// The fast path needs no masking. source <= border keeps the last byte read, source +
			// length - 1, at 32767 or below. WindowEnd < border keeps WindowEnd + length below
			// 32768, so neither index wraps.
			if (source <= border && writer.WindowEnd < border)
			{
				// When length exceeds distance, the source overlaps bytes this copy is writing, so
				// a forward byte-by-byte copy repeats the pattern: distance 1 with length 5
				// repeats the last byte five times. Array.Copy treats overlapping ranges as if
				// copied through a temporary buffer, so it would not repeat the pattern.
				if (length > distance)
				{
					while (length-- > 0)
					{
						writer.Window[writer.WindowEnd++] = writer.Window[source++];
					}
					return;
				}
				System.Array.Copy(writer.Window, source, writer.Window, writer.WindowEnd, length);
				writer.WindowEnd += length;
			}
			else
			{
				// Otherwise a read or write index would cross the end of the window, so the masked
				// per-byte copy handles the wrap. It copies forward one byte at a time, so it
				// handles overlap too.
				ClientHelpers.CopyWindowBytes(writer, source, length, distance);
			}
		}
		/// <summary>
		/// Returns the next count bits, lowest first, without consuming them; DiscardBits consumes
		/// them. When fewer than count bits are buffered, it adds one 16-bit refill above the bits
		/// already held: two input bytes, the first as the low byte. Only one refill happens per
		/// call, so count must not exceed BitsInBuffer + 16; any count of 16 or less meets this.
		/// </summary>
		internal static int PeekBits(BitReader reader, int count)
		{
			if (reader.BitsInBuffer < count)
			{
				// -1 means not enough bits: the input is exhausted and the buffer holds fewer than
				// count, even if some bits remain buffered.
				if (reader.InputStart == reader.InputEnd)
				{
					return -1;
				}
				// Two bytes are read without checking that two remain. InitializeBitReader keeps
				// the input range even-length by buffering a lone first byte, and every refill
				// takes two, so the second read stays before InputEnd.
				reader.BitBuffer |= ((uint)reader.Input[reader.InputStart++] & 255U | (uint)((reader.Input[reader.InputStart++] & 255) << 8)) << reader.BitsInBuffer;
				reader.BitsInBuffer += 16;
			}
			// Keeps the low count bits. With BitBuffer 0b10110110 and count 3, the result is
			// 0b110, which is 6.
			return (int)((long)((ulong)reader.BitBuffer) & (long)((ulong)((1 << count) - 1)));
		}
		/// <summary>
		/// Builds the DotNetBar find-password dialog. Labels and buttons go by position and
		/// handler, not field name. LabelEmail at y=32 sits beside the user-name box (y=29).
		/// ButtonCancel, on the left at x=58, is wired to OnSubmitClick, while ButtonSubmit on the
		/// right calls OnCancelClick.
		/// </summary>
		internal static void InitializeFindPwdForm2(FindPWDForm2 form)
		{
			form.components = new System.ComponentModel.Container();
			form.TextBoxEmail = new TextBox();
			form.TextBoxUserName = new TextBox();
			form.ErrorProvider = new ErrorProvider(form.components);
			form.LabelEmail = new LabelX();
			form.LabelUserName = new LabelX();
			form.ButtonCancel = new ButtonX();
			form.ButtonSubmit = new ButtonX();
			((ISupportInitialize)form.ErrorProvider).BeginInit();
			((System.Windows.Forms.Control)form).SuspendLayout();
			form.TextBoxEmail.Location = new System.Drawing.Point(92, 64);
			form.TextBoxEmail.Name = "txt_email";
			form.TextBoxEmail.Size = new System.Drawing.Size(152, 21);
			form.TextBoxEmail.TabIndex = 9;
			form.TextBoxUserName.Location = new System.Drawing.Point(92, 29);
			form.TextBoxUserName.Name = "txt_username";
			form.TextBoxUserName.Size = new System.Drawing.Size(152, 21);
			form.TextBoxUserName.TabIndex = 8;
			form.ErrorProvider.ContainerControl = form;
			form.LabelEmail.AutoSize = true;
			form.LabelEmail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.LabelEmail.Location = new System.Drawing.Point(38, 32);
			form.LabelEmail.Name = "labelX1";
			form.LabelEmail.Size = new System.Drawing.Size(56, 18);
			form.LabelEmail.TabIndex = 16;
			form.LabelEmail.Text = "用户名：";
			form.LabelUserName.AutoSize = true;
			form.LabelUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.LabelUserName.Location = new System.Drawing.Point(38, 67);
			form.LabelUserName.Name = "labelX2";
			form.LabelUserName.Size = new System.Drawing.Size(56, 18);
			form.LabelUserName.TabIndex = 17;
			form.LabelUserName.Text = "邮  箱：";
			form.ButtonCancel.AccessibleRole = AccessibleRole.PushButton;
			form.ButtonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			form.ButtonCancel.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			form.ButtonCancel.Location = new System.Drawing.Point(58, 110);
			form.ButtonCancel.Name = "btn_forgetpwd";
			form.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			form.ButtonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			form.ButtonCancel.TabIndex = 18;
			form.ButtonCancel.Text = "找回密码";
			form.ButtonCancel.Click += new EventHandler(form.OnSubmitClick);
			form.ButtonSubmit.AccessibleRole = AccessibleRole.PushButton;
			form.ButtonSubmit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			form.ButtonSubmit.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			form.ButtonSubmit.Location = new System.Drawing.Point(161, 110);
			form.ButtonSubmit.Name = "btn_cancel";
			form.ButtonSubmit.Size = new System.Drawing.Size(75, 23);
			form.ButtonSubmit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			form.ButtonSubmit.TabIndex = 19;
			form.ButtonSubmit.Text = "取消";
			form.ButtonSubmit.Click += new EventHandler(form.OnCancelClick);
			((ContainerControl)form).AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			((ContainerControl)form).AutoScaleMode = AutoScaleMode.Font;
			((Form)form).ClientSize = new System.Drawing.Size(284, 158);
			((System.Windows.Forms.Control)form).Controls.Add(form.ButtonSubmit);
			((System.Windows.Forms.Control)form).Controls.Add(form.ButtonCancel);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelUserName);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelEmail);
			((System.Windows.Forms.Control)form).Controls.Add(form.TextBoxEmail);
			((System.Windows.Forms.Control)form).Controls.Add(form.TextBoxUserName);
			((Form)form).FormBorderStyle = FormBorderStyle.FixedSingle;
			((Form)form).MaximizeBox = false;
			((Form)form).MinimizeBox = false;
			((System.Windows.Forms.Control)form).Name = "FindPWDForm2";
			((Form)form).ShowIcon = false;
			((Form)form).StartPosition = FormStartPosition.CenterParent;
			((System.Windows.Forms.Control)form).Text = "找回密码";
			((ISupportInitialize)form.ErrorProvider).EndInit();
			((System.Windows.Forms.Control)form).ResumeLayout(false);
			((System.Windows.Forms.Control)form).PerformLayout();
		}
		/// <summary>
		/// Runs the same test as IsLocalHostUrl, step for step. A change to the accepted host or
		/// port range must be made in both.
		/// </summary>
		internal static bool IsLocalHostUrl2(string url, garretor.ws_soft_l.SoftService service)
		{
			bool result;
			if (url != null && !(url == string.Empty))
			{
				Uri uri = new Uri(url);
				if (uri.Port >= 1024 && string.Compare(uri.Host, "localHost", StringComparison.OrdinalIgnoreCase) == 0)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Drops the buffered bits that don't complete a byte, the low BitsInBuffer &amp; 7 of
		/// them, so reading resumes on a byte boundary. With 13 bits held, 5 are dropped and 8
		/// remain.
		/// </summary>
		internal static void AlignToByte(BitReader reader)
		{
			int bitsToDrop = reader.BitsInBuffer & 7;
			reader.BitBuffer >>= bitsToDrop;
			reader.BitsInBuffer -= bitsToDrop;
		}
		/// <summary>
		/// Builds the authorize form: user-name and code boxes with tooltips, a register link, a
		/// hidden buy link, the logo and a status label. It wires the clicks and Load to the form's
		/// handlers. LabelAuthCode at y=41 sits beside TextBoxUserName and LabelUserName at y=75
		/// beside TextBoxAuthCode, so edit a label by its position.
		/// </summary>
		internal static void InitializeAuthorizeForm2(AuthorizeForm2 form)
		{
			form.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthorizeForm2));
			form.toolTip = new ToolTip(form.components);
			form.LinkSupport = new LinkLabel();
			form.TextBoxUserName = new TextBoxX();
			form.TextBoxAuthCode = new TextBoxX();
			form.LinkBuy = new LinkLabel();
			form.LabelAuthCode = new LabelX();
			form.LabelUserName = new LabelX();
			form.ButtonAuthorize = new ButtonX();
			form.ButtonCancel = new ButtonX();
			form.PictureLogo = new PictureBox();
			form.BalloonNotifier = new BalloonTip();
			form.LabelStatus = new Label();
			((ISupportInitialize)form.PictureLogo).BeginInit();
			((System.Windows.Forms.Control)form).SuspendLayout();
			form.LinkSupport.AutoSize = true;
			form.LinkSupport.Location = new System.Drawing.Point(358, 44);
			form.LinkSupport.Name = "linkLabel1";
			form.LinkSupport.Size = new System.Drawing.Size(29, 12);
			form.LinkSupport.TabIndex = 24;
			form.LinkSupport.TabStop = true;
			form.LinkSupport.Text = "注册";
			// The ToolTip component keys each text by control, so a later SetToolTip for the same
			// control replaces the earlier text.
			form.toolTip.SetToolTip(form.LinkSupport, "注册一个用户名，即软件登录帐号");
			form.LinkSupport.LinkClicked += new LinkLabelLinkClickedEventHandler(form.OnRegisterLinkClicked);
			form.TextBoxUserName.Border.Class = "TextBoxBorder";
			form.TextBoxUserName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.TextBoxUserName.Location = new System.Drawing.Point(136, 39);
			form.TextBoxUserName.Name = "txt_username";
			form.TextBoxUserName.Size = new System.Drawing.Size(215, 21);
			form.TextBoxUserName.TabIndex = 20;
			form.toolTip.SetToolTip(form.TextBoxUserName, "没有用户名的话请先注册一下");
			form.TextBoxAuthCode.Border.Class = "TextBoxBorder";
			form.TextBoxAuthCode.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.TextBoxAuthCode.Location = new System.Drawing.Point(136, 72);
			form.TextBoxAuthCode.Name = "txt_sn";
			form.TextBoxAuthCode.Size = new System.Drawing.Size(215, 21);
			form.TextBoxAuthCode.TabIndex = 20;
			form.toolTip.SetToolTip(form.TextBoxAuthCode, "填写您购买的注册码");
			form.LinkBuy.AutoSize = true;
			form.LinkBuy.Location = new System.Drawing.Point(358, 76);
			form.LinkBuy.Name = "linklbl_buy";
			form.LinkBuy.Size = new System.Drawing.Size(29, 12);
			form.LinkBuy.TabIndex = 22;
			form.LinkBuy.TabStop = true;
			form.LinkBuy.Text = "购买";
			form.toolTip.SetToolTip(form.LinkBuy, "购买授权码");
			// The buy link starts hidden and appears only if Visible is set true later. Its click
			// goes to OnBuyLinkClicked.
			form.LinkBuy.Visible = false;
			form.LinkBuy.LinkClicked += new LinkLabelLinkClickedEventHandler(form.OnBuyLinkClicked);
			form.LabelAuthCode.AutoSize = true;
			form.LabelAuthCode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.LabelAuthCode.Location = new System.Drawing.Point(84, 41);
			form.LabelAuthCode.Name = "labelX1";
			form.LabelAuthCode.Size = new System.Drawing.Size(56, 18);
			form.LabelAuthCode.TabIndex = 15;
			form.LabelAuthCode.Text = "用户名：";
			form.LabelUserName.AutoSize = true;
			form.LabelUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.LabelUserName.Location = new System.Drawing.Point(84, 75);
			form.LabelUserName.Name = "labelX2";
			form.LabelUserName.Size = new System.Drawing.Size(56, 18);
			form.LabelUserName.TabIndex = 16;
			form.LabelUserName.Text = "授权码：";
			form.ButtonAuthorize.AccessibleRole = AccessibleRole.PushButton;
			form.ButtonAuthorize.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			form.ButtonAuthorize.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			form.ButtonAuthorize.Location = new System.Drawing.Point(157, 123);
			form.ButtonAuthorize.Name = "btn_authorize";
			form.ButtonAuthorize.Size = new System.Drawing.Size(75, 23);
			form.ButtonAuthorize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			form.ButtonAuthorize.TabIndex = 18;
			form.ButtonAuthorize.Text = "授权";
			form.ButtonAuthorize.Click += new EventHandler(form.OnAuthorizeClick);
			form.ButtonCancel.AccessibleRole = AccessibleRole.PushButton;
			form.ButtonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			form.ButtonCancel.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			form.ButtonCancel.Location = new System.Drawing.Point(258, 123);
			// Despite the run-time Name btn_freeuse, this button is wired to OnCancelClick.
			form.ButtonCancel.Name = "btn_freeuse";
			form.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			form.ButtonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			form.ButtonCancel.TabIndex = 19;
			form.ButtonCancel.Text = "取消";
			form.ButtonCancel.Click += new EventHandler(form.OnCancelClick);
			form.PictureLogo.Image = ClientHelpers.GetUserBitmap();
			form.PictureLogo.InitialImage = null;
			form.PictureLogo.Location = new System.Drawing.Point(17, 40);
			form.PictureLogo.Name = "pictureBox1";
			form.PictureLogo.Size = new System.Drawing.Size(60, 60);
			form.PictureLogo.SizeMode = PictureBoxSizeMode.StretchImage;
			form.PictureLogo.TabIndex = 21;
			form.PictureLogo.TabStop = false;
			form.LabelStatus.AutoSize = true;
			form.LabelStatus.ForeColor = System.Drawing.Color.Red;
			form.LabelStatus.Location = new System.Drawing.Point(6, 165);
			form.LabelStatus.Name = "lbl_message";
			form.LabelStatus.Size = new System.Drawing.Size(0, 12);
			form.LabelStatus.TabIndex = 23;
			((ContainerControl)form).AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			((ContainerControl)form).AutoScaleMode = AutoScaleMode.Font;
			((Form)form).ClientSize = new System.Drawing.Size(393, 179);
			((System.Windows.Forms.Control)form).Controls.Add(form.LinkSupport);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelStatus);
			((System.Windows.Forms.Control)form).Controls.Add(form.LinkBuy);
			((System.Windows.Forms.Control)form).Controls.Add(form.PictureLogo);
			((System.Windows.Forms.Control)form).Controls.Add(form.TextBoxAuthCode);
			((System.Windows.Forms.Control)form).Controls.Add(form.TextBoxUserName);
			((System.Windows.Forms.Control)form).Controls.Add(form.ButtonCancel);
			((System.Windows.Forms.Control)form).Controls.Add(form.ButtonAuthorize);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelUserName);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelAuthCode);
			((Form)form).FormBorderStyle = FormBorderStyle.FixedSingle;
			((Form)form).Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			((Form)form).MaximizeBox = false;
			((Form)form).MinimizeBox = false;
			((System.Windows.Forms.Control)form).Name = "AuthorizeForm2";
			((Form)form).StartPosition = FormStartPosition.CenterScreen;
			((System.Windows.Forms.Control)form).Text = "授权软件";
			((Form)form).Load += new EventHandler(form.OnFormLoad);
			((ISupportInitialize)form.PictureLogo).EndInit();
			((System.Windows.Forms.Control)form).ResumeLayout(false);
			((System.Windows.Forms.Control)form).PerformLayout();
		}
		/// <summary>
		/// Builds the plain WinForms login form. Handlers follow the code, not the field names:
		/// LinkSupport calls OnFindPasswordLinkClicked, LinkFindPassword calls
		/// OnModifyPasswordLinkClicked, and ButtonBack calls OnBackClick. Load goes to OnFormLoad.
		/// Shown goes to OnFieldsChanged, which therefore runs after OnFormLoad.
		/// </summary>
		internal static void InitializeLoginForm(LoginForm form)
		{
			form.components = new System.ComponentModel.Container();
			// Supplies only the form icon, read from the resources stored for the LoginForm type.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
			form.ButtonLogin = new Button();
			form.LabelUserName = new Label();
			form.LabelPassword = new Label();
			form.TextBoxUserName = new TextBox();
			form.TextBoxPassword = new TextBox();
			form.ErrorProvider = new ErrorProvider(form.components);
			form.ToolTip = new ToolTip(form.components);
			form.CheckBoxRemember = new CheckBox();
			form.LinkRegister = new LinkLabel();
			form.LinkSupport = new LinkLabel();
			form.ButtonBack = new Button();
			form.LinkFindPassword = new LinkLabel();
			form.LinkModifyPassword = new LinkLabel();
			((ISupportInitialize)form.ErrorProvider).BeginInit();
			form.SuspendLayout();
			form.ButtonLogin.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			form.ButtonLogin.Location = new System.Drawing.Point(72, 122);
			form.ButtonLogin.Name = "btn_login";
			form.ButtonLogin.Size = new System.Drawing.Size(65, 23);
			form.ButtonLogin.TabIndex = 1;
			form.ButtonLogin.Text = "登录";
			form.ButtonLogin.UseVisualStyleBackColor = true;
			form.ButtonLogin.Click += new EventHandler(form.OnLoginClick);
			form.LabelUserName.AutoSize = true;
			form.LabelUserName.Location = new System.Drawing.Point(36, 29);
			form.LabelUserName.Name = "label1";
			form.LabelUserName.Size = new System.Drawing.Size(53, 12);
			form.LabelUserName.TabIndex = 2;
			form.LabelUserName.Text = "用户名：";
			form.LabelPassword.AutoSize = true;
			form.LabelPassword.Location = new System.Drawing.Point(36, 65);
			form.LabelPassword.Name = "label2";
			form.LabelPassword.Size = new System.Drawing.Size(53, 12);
			form.LabelPassword.TabIndex = 3;
			form.LabelPassword.Text = "密  码：";
			form.TextBoxUserName.Location = new System.Drawing.Point(88, 25);
			form.TextBoxUserName.Name = "txt_username";
			form.TextBoxUserName.Size = new System.Drawing.Size(152, 21);
			form.TextBoxUserName.TabIndex = 4;
			form.TextBoxPassword.Location = new System.Drawing.Point(88, 60);
			form.TextBoxPassword.Name = "txt_password";
			form.TextBoxPassword.PasswordChar = '*';
			form.TextBoxPassword.Size = new System.Drawing.Size(152, 21);
			form.TextBoxPassword.TabIndex = 5;
			form.ErrorProvider.ContainerControl = form;
			form.CheckBoxRemember.AutoSize = true;
			form.CheckBoxRemember.Location = new System.Drawing.Point(88, 91);
			form.CheckBoxRemember.Name = "chk_remember";
			form.CheckBoxRemember.Size = new System.Drawing.Size(60, 16);
			form.CheckBoxRemember.TabIndex = 9;
			form.CheckBoxRemember.Text = "记住我";
			form.CheckBoxRemember.UseVisualStyleBackColor = true;
			// Anchored bottom-right, the register link moves with those edges when the client area
			// grows, instead of staying at (248,29).
			form.LinkRegister.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			form.LinkRegister.AutoSize = true;
			form.LinkRegister.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			form.LinkRegister.Location = new System.Drawing.Point(248, 29);
			form.LinkRegister.Name = "lbtn_register";
			form.LinkRegister.Size = new System.Drawing.Size(53, 12);
			form.LinkRegister.TabIndex = 10;
			form.LinkRegister.TabStop = true;
			form.LinkRegister.Text = "免费注册";
			form.LinkRegister.LinkClicked += new LinkLabelLinkClickedEventHandler(form.OnRegisterLinkClicked);
			form.LinkSupport.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			form.LinkSupport.AutoSize = true;
			form.LinkSupport.Location = new System.Drawing.Point(258, 180);
			form.LinkSupport.Name = "lbtn_forgetpwd";
			form.LinkSupport.Size = new System.Drawing.Size(53, 12);
			form.LinkSupport.TabIndex = 11;
			form.LinkSupport.TabStop = true;
			form.LinkSupport.Text = "找回密码";
			form.LinkSupport.LinkClicked += new LinkLabelLinkClickedEventHandler(form.OnFindPasswordLinkClicked);
			form.ButtonBack.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			form.ButtonBack.Location = new System.Drawing.Point(174, 122);
			form.ButtonBack.Name = "btn_freeuser";
			form.ButtonBack.Size = new System.Drawing.Size(65, 23);
			form.ButtonBack.TabIndex = 12;
			form.ButtonBack.Text = "免费试用";
			form.ButtonBack.UseVisualStyleBackColor = true;
			form.ButtonBack.Click += new EventHandler(form.OnBackClick);
			form.LinkFindPassword.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			form.LinkFindPassword.AutoSize = true;
			form.LinkFindPassword.Location = new System.Drawing.Point(199, 180);
			form.LinkFindPassword.Name = "lbtn_modifypwd";
			form.LinkFindPassword.Size = new System.Drawing.Size(53, 12);
			form.LinkFindPassword.TabIndex = 13;
			form.LinkFindPassword.TabStop = true;
			form.LinkFindPassword.Text = "修改密码";
			form.LinkFindPassword.LinkClicked += new LinkLabelLinkClickedEventHandler(form.OnModifyPasswordLinkClicked);
			form.LinkModifyPassword.AutoSize = true;
			form.LinkModifyPassword.Location = new System.Drawing.Point(260, 132);
			form.LinkModifyPassword.Name = "linkLabel1";
			form.LinkModifyPassword.Size = new System.Drawing.Size(41, 12);
			form.LinkModifyPassword.TabIndex = 14;
			form.LinkModifyPassword.TabStop = true;
			form.LinkModifyPassword.Text = "帮助↓";
			form.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			form.AutoScaleMode = AutoScaleMode.Font;
			form.ClientSize = new System.Drawing.Size(313, 197);
			form.Controls.Add(form.LinkModifyPassword);
			form.Controls.Add(form.LinkFindPassword);
			form.Controls.Add(form.ButtonBack);
			form.Controls.Add(form.LinkSupport);
			form.Controls.Add(form.LinkRegister);
			form.Controls.Add(form.CheckBoxRemember);
			form.Controls.Add(form.TextBoxPassword);
			form.Controls.Add(form.TextBoxUserName);
			form.Controls.Add(form.LabelPassword);
			form.Controls.Add(form.LabelUserName);
			form.Controls.Add(form.ButtonLogin);
			form.FormBorderStyle = FormBorderStyle.FixedSingle;
			form.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.Name = "LoginForm";
			form.StartPosition = FormStartPosition.CenterScreen;
			form.Text = "登录软件";
			form.Load += new EventHandler(form.OnFormLoad);
			form.Shown += new EventHandler(form.OnFieldsChanged);
			((ISupportInitialize)form.ErrorProvider).EndInit();
			form.ResumeLayout(false);
			form.PerformLayout();
		}
		/// <summary>
		/// Joins the parts with '|' and DES-encrypts the result. Each part gets a leading '|' and
		/// the first character is then cut off, so ["u","p"] builds "|u|p" and becomes "u|p". No
		/// parts and a single empty part both give an empty string, and DecryptAndSplit returns one
		/// empty item for either. A null element throws NullReferenceException at ToString.
		/// </summary>
		internal static string JoinAndEncrypt(string[] parts)
		{
			string text = string.Empty;
			for (int i = 0; i < parts.Length; i++)
			{
				text = text + "|" + parts[i].ToString();
			}
			if (text.Length > 0)
			{
				text = text.Substring(1);
			}
			return EncryptHelper.DESEncrypt(text);
		}
		/// <summary>
		/// Copies OEM settings from the string dictionary into oemdata. SoftId has no default: it
		/// is read unconditionally and parsed with Convert.ToInt32. Other absent keys fall back as
		/// follows: texts to empty, OEMUserId to 0, IconInTitle and AllowUpdate to true, AllowTrial
		/// and ContactInTitle to false. A boolean key holding anything but true or false, in any
		/// letter case, throws FormatException.
		/// </summary>
		internal static void LoadOemData(OEM oem)
		{
			oem.oemdata.SoftId = Convert.ToInt32(oem.Dic_string["SoftId"]);
			oem.oemdata.SoftName = oem.Dic_string.ContainsKey("SoftName") ? oem.Dic_string["SoftName"] : "";
			oem.oemdata.Brand = oem.Dic_string.ContainsKey("Brand") ? oem.Dic_string["Brand"] : "";
			oem.oemdata.CompanyName = oem.Dic_string.ContainsKey("CompanyName") ? oem.Dic_string["CompanyName"] : "";
			// Built from Brand and SoftName, so it must stay after both are read. Brand "Pro" and
			// SoftName "Tool" give "ProTool".
			oem.oemdata.SoftName_Full = oem.oemdata.Brand + oem.oemdata.SoftName;
			oem.oemdata.ExeName = oem.Dic_string.ContainsKey("ExeName") ? oem.Dic_string["ExeName"] : "";
			// A present value that isn't a whole number in Int64 range throws FormatException or
			// OverflowException, and the fields after it stay unset.
			oem.oemdata.OEMUserId = oem.Dic_string.ContainsKey("OEMUserId") ? Convert.ToInt64(oem.Dic_string["OEMUserId"]) : 0;
			oem.oemdata.OEMUser = oem.Dic_string.ContainsKey("OEMUser") ? oem.Dic_string["OEMUser"] : "";
			oem.oemdata.Contact = oem.Dic_string.ContainsKey("Contact") ? oem.Dic_string["Contact"] : "";
			oem.oemdata.IconInTitle = Convert.ToBoolean(oem.Dic_string.ContainsKey("IconInTitle") ? oem.Dic_string["IconInTitle"] : "true");
			oem.oemdata.AllowTrial = Convert.ToBoolean(oem.Dic_string.ContainsKey("AllowTrial") ? oem.Dic_string["AllowTrial"] : "false");
			oem.oemdata.AllowUpdate = Convert.ToBoolean(oem.Dic_string.ContainsKey("AllowUpdate") ? oem.Dic_string["AllowUpdate"] : "true");
			oem.oemdata.ContactInTitle = Convert.ToBoolean(oem.Dic_string.ContainsKey("ContactInTitle") ? oem.Dic_string["ContactInTitle"] : "false");
			oem.oemdata.UrlHome = oem.Dic_string.ContainsKey("UrlHome") ? oem.Dic_string["UrlHome"] : "";
			oem.oemdata.UrlProduct = oem.Dic_string.ContainsKey("UrlProduct") ? oem.Dic_string["UrlProduct"] : "";
			oem.oemdata.UrlBuy = oem.Dic_string.ContainsKey("UrlBuy") ? oem.Dic_string["UrlBuy"] : "";
		}
		/// <summary>
		/// Looks up the resource named user in the set from GetResourceManager, using
		/// ResourceStrings.cultureOverride. The direct cast throws InvalidCastException if the
		/// entry isn't a Bitmap. A missing entry gives null.
		/// </summary>
		internal static Bitmap GetUserBitmap()
		{
			object resource = ClientHelpers.GetResourceManager().GetObject("user", ResourceStrings.cultureOverride);
			return (Bitmap)resource;
		}
		/// <summary>
		/// On the first call, creates the ResourceManager for base name ns0.Class1 in the assembly
		/// of ResourceStrings and caches it in ResourceStrings.resourceManagerInstance; later calls
		/// reuse it. The constructor doesn't open the manifest, so a wrong base name shows up as
		/// MissingManifestResourceException at the first GetObject, not here.
		/// </summary>
		internal static ResourceManager GetResourceManager()
		{
			if (object.ReferenceEquals(ResourceStrings.resourceManagerInstance, null))
			{
				ResourceStrings.resourceManagerInstance = new ResourceManager("ns0.Class1", typeof(ResourceStrings).Assembly);
			}
			return ResourceStrings.resourceManagerInstance;
		}
		/// <summary>
		/// Combines two bytes, the first read as the low byte, so 0x34 then 0x12 gives 0x1234.
		/// While ReadByte yields 0 to 255, the result stays in 0 to 65535.
		/// </summary>
		internal static int ReadInt16(ByteReader reader)
		{
			return reader.ReadByte() | reader.ReadByte() << 8;
		}
		internal static int GetBitCount(BitReader reader)
		{
			return reader.BitsInBuffer;
		}
		/// <summary>
		/// Consumes count bits after PeekBits has shown them. It doesn't compare count with
		/// BitsInBuffer, so the caller must have peeked at least count bits, or BitsInBuffer goes
		/// negative.
		/// </summary>
		internal static void DiscardBits(BitReader reader, int count)
		{
			reader.BitBuffer >>= count;
			reader.BitsInBuffer -= count;
		}
		/// <summary>
		/// Counts bytes not yet read: unread input plus whole bytes still in the bit buffer. With
		/// 10 input bytes left and 12 bits buffered, it returns 10 + 1 = 11; the extra 4 bits are
		/// not counted. Call AlignToByte first when the exact byte position matters.
		/// </summary>
		internal static int GetRemainingLength(BitReader reader)
		{
			return reader.InputEnd - reader.InputStart + (reader.BitsInBuffer >> 3);
		}
		/// <summary>
		/// Copies one byte at a time and masks both indices after each step, so reads and writes
		/// wrap: source 32766 with length 4 reads 32766, 32767, 0 and 1. The forward per-byte order
		/// also repeats overlapping patterns, as WriteMatch needs.
		/// </summary>
		internal static void CopyWindowBytes(WindowWriter writer, int source, int length, int distance)
		{
			while (length-- > 0)
			{
				writer.Window[writer.WindowEnd++] = writer.Window[source++];
				writer.WindowEnd &= 32767;
				source &= 32767;
			}
		}
		/// <summary>
		/// Builds the change-password dialog: user-name, old, new and confirmation boxes (the three
		/// password boxes masked) and modify and cancel buttons wired to the form's handlers. Rows
		/// step down about 36 pixels, from y=30 to y=138, and the buttons sit at y=187.
		/// </summary>
		internal static void InitializeModifyPwdForm(ModifyPWDForm form)
		{
			form.components = new System.ComponentModel.Container();
			form.TextBoxOldPassword = new TextBox();
			form.TextBoxUserName = new TextBox();
			form.LabelOldPassword = new Label();
			form.LabelUserName = new Label();
			form.TextBoxNewPassword = new TextBox();
			form.LabelNewPassword = new Label();
			form.TextBoxConfirmPassword = new TextBox();
			form.LabelConfirmPassword = new Label();
			form.ButtonCancel = new Button();
			form.ButtonModify = new Button();
			form.ErrorProvider = new ErrorProvider(form.components);
			((ISupportInitialize)form.ErrorProvider).BeginInit();
			form.SuspendLayout();
			form.TextBoxOldPassword.Location = new System.Drawing.Point(94, 65);
			form.TextBoxOldPassword.Name = "txt_oldpassword";
			form.TextBoxOldPassword.PasswordChar = '*';
			form.TextBoxOldPassword.Size = new System.Drawing.Size(152, 21);
			form.TextBoxOldPassword.TabIndex = 9;
			form.TextBoxUserName.Location = new System.Drawing.Point(94, 30);
			form.TextBoxUserName.Name = "txt_username";
			form.TextBoxUserName.Size = new System.Drawing.Size(152, 21);
			form.TextBoxUserName.TabIndex = 8;
			form.LabelOldPassword.AutoSize = true;
			form.LabelOldPassword.Location = new System.Drawing.Point(30, 70);
			form.LabelOldPassword.Name = "label2";
			form.LabelOldPassword.Size = new System.Drawing.Size(65, 12);
			form.LabelOldPassword.TabIndex = 7;
			form.LabelOldPassword.Text = "旧 密 码：";
			form.LabelUserName.AutoSize = true;
			form.LabelUserName.Location = new System.Drawing.Point(30, 34);
			form.LabelUserName.Name = "label1";
			form.LabelUserName.Size = new System.Drawing.Size(65, 12);
			form.LabelUserName.TabIndex = 6;
			form.LabelUserName.Text = "用 户 名：";
			form.TextBoxNewPassword.Location = new System.Drawing.Point(94, 102);
			form.TextBoxNewPassword.Name = "txt_password1";
			form.TextBoxNewPassword.PasswordChar = '*';
			form.TextBoxNewPassword.Size = new System.Drawing.Size(152, 21);
			form.TextBoxNewPassword.TabIndex = 11;
			form.LabelNewPassword.AutoSize = true;
			form.LabelNewPassword.Location = new System.Drawing.Point(30, 107);
			form.LabelNewPassword.Name = "label3";
			form.LabelNewPassword.Size = new System.Drawing.Size(65, 12);
			form.LabelNewPassword.TabIndex = 10;
			form.LabelNewPassword.Text = "新 密 码：";
			form.TextBoxConfirmPassword.Location = new System.Drawing.Point(94, 138);
			form.TextBoxConfirmPassword.Name = "txt_password2";
			form.TextBoxConfirmPassword.PasswordChar = '*';
			form.TextBoxConfirmPassword.Size = new System.Drawing.Size(152, 21);
			form.TextBoxConfirmPassword.TabIndex = 13;
			form.LabelConfirmPassword.AutoSize = true;
			form.LabelConfirmPassword.Location = new System.Drawing.Point(30, 143);
			form.LabelConfirmPassword.Name = "label4";
			form.LabelConfirmPassword.Size = new System.Drawing.Size(65, 12);
			form.LabelConfirmPassword.TabIndex = 12;
			form.LabelConfirmPassword.Text = "确认密码：";
			form.ButtonCancel.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			form.ButtonCancel.Location = new System.Drawing.Point(158, 187);
			form.ButtonCancel.Name = "btn_cancel";
			form.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			form.ButtonCancel.TabIndex = 15;
			form.ButtonCancel.Text = "取消";
			form.ButtonCancel.UseVisualStyleBackColor = true;
			form.ButtonCancel.Click += new EventHandler(form.OnCancelClick);
			form.ButtonModify.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			form.ButtonModify.Location = new System.Drawing.Point(52, 187);
			form.ButtonModify.Name = "btn_modifypwd";
			form.ButtonModify.Size = new System.Drawing.Size(75, 23);
			form.ButtonModify.TabIndex = 14;
			form.ButtonModify.Text = "修改";
			form.ButtonModify.UseVisualStyleBackColor = true;
			form.ButtonModify.Click += new EventHandler(form.OnModifyClick);
			form.ErrorProvider.ContainerControl = form;
			form.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			form.AutoScaleMode = AutoScaleMode.Font;
			form.ClientSize = new System.Drawing.Size(284, 247);
			form.Controls.Add(form.ButtonCancel);
			form.Controls.Add(form.ButtonModify);
			form.Controls.Add(form.TextBoxConfirmPassword);
			form.Controls.Add(form.LabelConfirmPassword);
			form.Controls.Add(form.TextBoxNewPassword);
			form.Controls.Add(form.LabelNewPassword);
			form.Controls.Add(form.TextBoxOldPassword);
			form.Controls.Add(form.TextBoxUserName);
			form.Controls.Add(form.LabelOldPassword);
			form.Controls.Add(form.LabelUserName);
			form.FormBorderStyle = FormBorderStyle.FixedSingle;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.Name = "ModifyPWDForm";
			form.ShowIcon = false;
			form.StartPosition = FormStartPosition.CenterParent;
			form.Text = "修改密码";
			((ISupportInitialize)form.ErrorProvider).EndInit();
			form.ResumeLayout(false);
			form.PerformLayout();
		}
		/// <summary>
		/// Builds the DotNetBar register form. The text boxes, asterisks and hints sit at the same
		/// positions as in InitializeRegisterForm. Labels and buttons are DotNetBar types, and a
		/// Bar holding one LabelItem replaces the StatusStrip. No Load handler is wired here.
		/// </summary>
		internal static void InitializeRegisterForm2(RegisterForm2 form)
		{
			form.components = new System.ComponentModel.Container();
			form.ErrorProvider = new ErrorProvider(form.components);
			form.ToolTip = new ToolTip(form.components);
			form.TextBoxUserName = new TextBox();
			form.TextBoxPassword = new TextBox();
			form.TextBoxConfirmPassword = new TextBox();
			form.TextBoxEmail = new TextBox();
			form.TextBoxQQ = new TextBox();
			form.LabelUserNameRequired = new Label();
			form.LabelPasswordRequired = new Label();
			form.LabelConfirmRequired = new Label();
			form.LabelEmailRequired = new Label();
			form.LabelEmailHint = new Label();
			form.LabelConfirmHint = new Label();
			form.LabelPasswordHint = new Label();
			form.LabelUserNameHint = new Label();
			form.ButtonRegister = new ButtonX();
			form.ButtonCancel = new ButtonX();
			form.LabelUserName = new LabelX();
			form.LabelPassword = new LabelX();
			form.LabelConfirmPassword = new LabelX();
			form.LabelEmail = new LabelX();
			form.LabelQQ = new LabelX();
			// The Bar is bracketed by BeginInit and EndInit, together with the ErrorProvider,
			// while its items and style are set.
			form.StatusBar = new Bar();
			form.StatusLabel = new LabelItem();
			((ISupportInitialize)form.ErrorProvider).BeginInit();
			((ISupportInitialize)form.StatusBar).BeginInit();
			((System.Windows.Forms.Control)form).SuspendLayout();
			form.ErrorProvider.ContainerControl = form;
			form.TextBoxUserName.Location = new System.Drawing.Point(101, 26);
			form.TextBoxUserName.Name = "txt_username";
			form.TextBoxUserName.Size = new System.Drawing.Size(134, 21);
			form.TextBoxUserName.TabIndex = 8;
			form.TextBoxPassword.Location = new System.Drawing.Point(101, 60);
			form.TextBoxPassword.Name = "txt_userpwd";
			form.TextBoxPassword.PasswordChar = '*';
			form.TextBoxPassword.Size = new System.Drawing.Size(134, 21);
			form.TextBoxPassword.TabIndex = 9;
			form.TextBoxConfirmPassword.Location = new System.Drawing.Point(101, 92);
			form.TextBoxConfirmPassword.Name = "txt_userpwd2";
			form.TextBoxConfirmPassword.PasswordChar = '*';
			form.TextBoxConfirmPassword.Size = new System.Drawing.Size(134, 21);
			form.TextBoxConfirmPassword.TabIndex = 10;
			form.TextBoxEmail.Location = new System.Drawing.Point(101, 124);
			form.TextBoxEmail.Name = "txt_email";
			form.TextBoxEmail.Size = new System.Drawing.Size(134, 21);
			form.TextBoxEmail.TabIndex = 11;
			form.TextBoxQQ.Location = new System.Drawing.Point(101, 155);
			form.TextBoxQQ.Name = "txt_qq";
			form.TextBoxQQ.Size = new System.Drawing.Size(134, 21);
			form.TextBoxQQ.TabIndex = 12;
			form.LabelUserNameRequired.AutoSize = true;
			form.LabelUserNameRequired.ForeColor = System.Drawing.Color.Red;
			form.LabelUserNameRequired.Location = new System.Drawing.Point(238, 30);
			form.LabelUserNameRequired.Name = "label1";
			form.LabelUserNameRequired.Size = new System.Drawing.Size(11, 12);
			form.LabelUserNameRequired.TabIndex = 14;
			form.LabelUserNameRequired.Text = "*";
			form.LabelPasswordRequired.AutoSize = true;
			form.LabelPasswordRequired.ForeColor = System.Drawing.Color.Red;
			form.LabelPasswordRequired.Location = new System.Drawing.Point(238, 64);
			form.LabelPasswordRequired.Name = "label7";
			form.LabelPasswordRequired.Size = new System.Drawing.Size(11, 12);
			form.LabelPasswordRequired.TabIndex = 15;
			form.LabelPasswordRequired.Text = "*";
			form.LabelConfirmRequired.AutoSize = true;
			form.LabelConfirmRequired.ForeColor = System.Drawing.Color.Red;
			form.LabelConfirmRequired.Location = new System.Drawing.Point(238, 96);
			form.LabelConfirmRequired.Name = "label8";
			form.LabelConfirmRequired.Size = new System.Drawing.Size(11, 12);
			form.LabelConfirmRequired.TabIndex = 16;
			form.LabelConfirmRequired.Text = "*";
			form.LabelEmailRequired.AutoSize = true;
			form.LabelEmailRequired.ForeColor = System.Drawing.Color.Red;
			form.LabelEmailRequired.Location = new System.Drawing.Point(238, 128);
			form.LabelEmailRequired.Name = "label9";
			form.LabelEmailRequired.Size = new System.Drawing.Size(11, 12);
			form.LabelEmailRequired.TabIndex = 17;
			form.LabelEmailRequired.Text = "*";
			form.LabelEmailHint.AutoSize = true;
			form.LabelEmailHint.ForeColor = System.Drawing.Color.Gray;
			form.LabelEmailHint.Location = new System.Drawing.Point(255, 128);
			form.LabelEmailHint.Name = "label10";
			form.LabelEmailHint.Size = new System.Drawing.Size(89, 12);
			form.LabelEmailHint.TabIndex = 18;
			form.LabelEmailHint.Text = "用于找回密码等";
			form.LabelConfirmHint.AutoSize = true;
			form.LabelConfirmHint.ForeColor = System.Drawing.Color.Gray;
			form.LabelConfirmHint.Location = new System.Drawing.Point(255, 96);
			form.LabelConfirmHint.Name = "label11";
			form.LabelConfirmHint.Size = new System.Drawing.Size(65, 12);
			form.LabelConfirmHint.TabIndex = 19;
			form.LabelConfirmHint.Text = "与密码相同";
			form.LabelPasswordHint.AutoSize = true;
			form.LabelPasswordHint.ForeColor = System.Drawing.Color.Gray;
			form.LabelPasswordHint.Location = new System.Drawing.Point(255, 64);
			form.LabelPasswordHint.Name = "label12";
			form.LabelPasswordHint.Size = new System.Drawing.Size(137, 12);
			form.LabelPasswordHint.TabIndex = 20;
			form.LabelPasswordHint.Text = "6~18个字符，区分大小写";
			form.LabelUserNameHint.AutoSize = true;
			form.LabelUserNameHint.ForeColor = System.Drawing.Color.Gray;
			form.LabelUserNameHint.Location = new System.Drawing.Point(255, 30);
			form.LabelUserNameHint.Name = "label13";
			form.LabelUserNameHint.Size = new System.Drawing.Size(221, 12);
			form.LabelUserNameHint.TabIndex = 21;
			form.LabelUserNameHint.Text = "6~18个字符，可使用字母、数字、下划线";
			form.ButtonRegister.AccessibleRole = AccessibleRole.PushButton;
			form.ButtonRegister.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			form.ButtonRegister.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			form.ButtonRegister.Location = new System.Drawing.Point(119, 205);
			form.ButtonRegister.Name = "btn_register";
			form.ButtonRegister.Size = new System.Drawing.Size(75, 23);
			form.ButtonRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			form.ButtonRegister.TabIndex = 22;
			form.ButtonRegister.Text = "注册";
			form.ButtonRegister.Click += new EventHandler(form.OnRegisterClick);
			form.ButtonCancel.AccessibleRole = AccessibleRole.PushButton;
			form.ButtonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			form.ButtonCancel.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			form.ButtonCancel.Location = new System.Drawing.Point(245, 205);
			form.ButtonCancel.Name = "btn_cancel";
			form.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			form.ButtonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			form.ButtonCancel.TabIndex = 23;
			form.ButtonCancel.Text = "取消";
			form.ButtonCancel.Click += new EventHandler(form.OnCancelClick);
			form.LabelUserName.AutoSize = true;
			form.LabelUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.LabelUserName.Location = new System.Drawing.Point(27, 29);
			form.LabelUserName.Name = "labelX1";
			form.LabelUserName.Size = new System.Drawing.Size(68, 18);
			form.LabelUserName.TabIndex = 24;
			form.LabelUserName.Text = "用 户 名：";
			form.LabelPassword.AutoSize = true;
			form.LabelPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.LabelPassword.Location = new System.Drawing.Point(27, 63);
			form.LabelPassword.Name = "labelX2";
			form.LabelPassword.Size = new System.Drawing.Size(68, 18);
			form.LabelPassword.TabIndex = 25;
			form.LabelPassword.Text = "密    码：";
			form.LabelConfirmPassword.AutoSize = true;
			form.LabelConfirmPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.LabelConfirmPassword.Location = new System.Drawing.Point(27, 95);
			form.LabelConfirmPassword.Name = "labelX3";
			form.LabelConfirmPassword.Size = new System.Drawing.Size(68, 18);
			form.LabelConfirmPassword.TabIndex = 26;
			form.LabelConfirmPassword.Text = "确认密码：";
			form.LabelEmail.AutoSize = true;
			form.LabelEmail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.LabelEmail.Location = new System.Drawing.Point(27, 127);
			form.LabelEmail.Name = "labelX4";
			form.LabelEmail.Size = new System.Drawing.Size(68, 18);
			form.LabelEmail.TabIndex = 27;
			form.LabelEmail.Text = "邮    箱：";
			form.LabelQQ.AutoSize = true;
			form.LabelQQ.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			form.LabelQQ.Location = new System.Drawing.Point(27, 158);
			form.LabelQQ.Name = "labelX5";
			form.LabelQQ.Size = new System.Drawing.Size(68, 18);
			form.LabelQQ.TabIndex = 28;
			form.LabelQQ.Text = "Q      Q：";
			form.StatusBar.AntiAlias = true;
			// Bottom docking sets the bar's bounds from the form's bottom edge, so the Location
			// given below is replaced when layout runs.
			form.StatusBar.Dock = DockStyle.Bottom;
			form.StatusBar.Font = new System.Drawing.Font("微软雅黑", 9f);
			form.StatusBar.Items.AddRange(new BaseItem[]
			{
				form.StatusLabel
			});
			form.StatusBar.Location = new System.Drawing.Point(0, 252);
			form.StatusBar.Name = "bar1";
			form.StatusBar.Size = new System.Drawing.Size(489, 21);
			form.StatusBar.Stretch = true;
			form.StatusBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			form.StatusBar.TabIndex = 29;
			form.StatusBar.TabStop = false;
			form.StatusBar.Text = "bar1";
			form.StatusLabel.Name = "labelItem1";
			form.StatusLabel.Text = "本站系列软件用户帐号通用，已在其它软件注册过的可直接登录！";
			((ContainerControl)form).AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			((ContainerControl)form).AutoScaleMode = AutoScaleMode.Font;
			((Form)form).ClientSize = new System.Drawing.Size(489, 273);
			((System.Windows.Forms.Control)form).Controls.Add(form.StatusBar);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelQQ);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelEmail);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelConfirmPassword);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelPassword);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelUserName);
			((System.Windows.Forms.Control)form).Controls.Add(form.ButtonCancel);
			((System.Windows.Forms.Control)form).Controls.Add(form.ButtonRegister);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelUserNameHint);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelPasswordHint);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelConfirmHint);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelEmailHint);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelEmailRequired);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelConfirmRequired);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelPasswordRequired);
			((System.Windows.Forms.Control)form).Controls.Add(form.LabelUserNameRequired);
			((System.Windows.Forms.Control)form).Controls.Add(form.TextBoxQQ);
			((System.Windows.Forms.Control)form).Controls.Add(form.TextBoxEmail);
			((System.Windows.Forms.Control)form).Controls.Add(form.TextBoxConfirmPassword);
			((System.Windows.Forms.Control)form).Controls.Add(form.TextBoxPassword);
			((System.Windows.Forms.Control)form).Controls.Add(form.TextBoxUserName);
			((Form)form).FormBorderStyle = FormBorderStyle.FixedSingle;
			((Form)form).MaximizeBox = false;
			((Form)form).MinimizeBox = false;
			((System.Windows.Forms.Control)form).Name = "RegisterForm2";
			((Form)form).ShowIcon = false;
			((Form)form).ShowInTaskbar = false;
			((Form)form).StartPosition = FormStartPosition.CenterParent;
			((System.Windows.Forms.Control)form).Text = "注册软件登录帐号";
			((ISupportInitialize)form.ErrorProvider).EndInit();
			((ISupportInitialize)form.StatusBar).EndInit();
			((System.Windows.Forms.Control)form).ResumeLayout(false);
			((System.Windows.Forms.Control)form).PerformLayout();
		}
		/// <summary>
		/// Hands a new slice of buffer to the reader and keeps any bits already buffered. The range
		/// check rejects an end past buffer.Length. It also rejects a negative offset, a negative
		/// length and an Int32 overflow of offset + length, since each of these makes offset &gt;
		/// end. Note the argument order: offset, reader, length, buffer.
		/// </summary>
		internal static void InitializeBitReader(int offset, BitReader reader, int length, byte[] buffer)
		{
			// Refuses while input bytes are still unread. The caller must drain them first, or
			// those bytes would be dropped when the new range replaces them.
			if (reader.InputStart < reader.InputEnd)
			{
				throw new System.InvalidOperationException();
			}
			int end = offset + length;
			if (0 > offset || offset > end || end > buffer.Length)
			{
				throw new System.ArgumentOutOfRangeException();
			}
			// An odd length puts its first byte straight into the bit buffer, above the bits
			// already held. That leaves an even count for PeekBits' two-byte refills. For example,
			// offset 0 with length 5 buffers byte 0 and leaves bytes 1 to 4 as input.
			if ((length & 1) == 1)
			{
				reader.BitBuffer |= (uint)((buffer[offset++] & 255) << reader.BitsInBuffer);
				reader.BitsInBuffer += 8;
			}
			reader.Input = buffer;
			reader.InputStart = offset;
			reader.InputEnd = end;
		}
		/// <summary>
		/// Writes one byte at WindowEnd and wraps WindowEnd with the 32767 mask, so 32767 is
		/// followed by 0. The check uses the count from before the increment, so a call with 32768
		/// bytes already filled throws InvalidOperationException.
		/// </summary>
		internal static void WriteByte(WindowWriter writer, int value)
		{
			int filled = writer.WindowFilled++;
			if (filled == 32768)
			{
				throw new System.InvalidOperationException();
			}
			writer.Window[writer.WindowEnd++] = (byte)value;
			writer.WindowEnd &= 32767;
		}
		/// <summary>
		/// Encrypts with the public part of the parameters; padding is chosen as in RsaDecrypt, and
		/// a CryptographicException becomes null the same way. The parameter order differs from
		/// RsaDecrypt. The key caps the input: with a 1024-bit key, PKCS#1 v1.5 takes at most 128 -
		/// 11 = 117 bytes and OAEP with SHA-1 at most 128 - 42 = 86. Longer data yields null.
		/// </summary>
		internal static byte[] RsaEncrypt(RSAParameters parameters, byte[] data, bool useOaep)
		{
			byte[] result;
			try
			{
				using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
				{
					rsa.ImportParameters(parameters);
					result = rsa.Encrypt(data, useOaep);
				}
			}
			catch (CryptographicException ex)
			{
				System.Console.WriteLine(ex.Message);
				result = null;
			}
			return result;
		}
		/// <summary>
		/// Fills the OEM string and image tables from XML held in bytes; null input returns with
		/// the tables untouched. Only direct children of the root named string or image are read,
		/// each stored under its name attribute. Image text is Base64-decoded and parsed by
		/// LoadImageFromBytes. Malformed XML, bad Base64 or unreadable image data throws, and
		/// entries stored before the failure stay in place.
		/// </summary>
		internal static void DeserializeOem(OEM oem, byte[] xml)
		{
			if (xml == null)
			{
				return;
			}
			System.Xml.XmlDocument document = new System.Xml.XmlDocument();
			// The stream is needed only while Load reads it, so it is disposed at once. Images
			// differ: LoadImageFromBytes keeps its own stream open.
			using (System.IO.MemoryStream stream = new System.IO.MemoryStream(xml))
			{
				document.Load(stream);
			}
			foreach (System.Xml.XmlElement element in document.DocumentElement.SelectNodes("string"))
			{
				oem.StringTable[element.GetAttribute("name")] = element.InnerText;
			}
			foreach (System.Xml.XmlElement element in document.DocumentElement.SelectNodes("image"))
			{
				oem.ImageTable[element.GetAttribute("name")] = ClientHelpers.LoadImageFromBytes(System.Convert.FromBase64String(element.InnerText));
			}
		}
		// The hidden string table's decoder is not part of this source: it decodes nothing.
		internal static byte[] DecryptResource(byte[] data)
		{
			throw new System.NotSupportedException();
		}
		/// <summary>
		/// Looks up each of the four nibbles of value in NibbleLookup.BitReverseTable and places
		/// the results in mirrored order: nibble 0 lands in bits 12 to 15 and nibble 3 in bits 0 to
		/// 3. For 0x1234 the result is T[4] &lt;&lt; 12 | T[3] &lt;&lt; 8 | T[2] &lt;&lt; 4 | T[1].
		/// value &gt;&gt; 12 is not masked, so value must be within 0 to 65535 to keep that index
		/// in 0 to 15. The short cast makes results with bit 15 set negative.
		/// </summary>
		internal static short EncodeNibbles(int value)
		{
			return (short)((int)NibbleLookup.BitReverseTable[value & 15] << 12 | (int)NibbleLookup.BitReverseTable[value >> 4 & 15] << 8 | (int)NibbleLookup.BitReverseTable[value >> 8 & 15] << 4 | (int)NibbleLookup.BitReverseTable[value >> 12]);
		}
	}
}
