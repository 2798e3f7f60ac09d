// Stand-in for the DevComponents DotNetBar control suite (no package registry serves it):
// plain Windows Forms controls with only the members that garretor's dialogs use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Default, Square, Rounded, Diagonal }

    public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007, StyleManagerControlled }

    public enum eButtonColor { Orange, OrangeWithBackground, Blue, BlueWithBackground }

    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }
        public string Class { get; set; }
    }

    /// <summary>
    /// Here a plain Form. DotNetBar's OfficeForm draws its own Office-style window frame.
    /// </summary>
    public class OfficeForm : Form
    {
    }

    public class LabelX : Label
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public static class MessageBoxEx
    {
        /// <summary>
        /// Stored but never read in this stub. In DotNetBar it makes MessageBoxEx use the system's
        /// localized button captions.
        /// </summary>
        public static bool UseSystemLocalizedString { get; set; }

        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    /// <summary>Shows a caption and a text in a tool tip beside a control.</summary>
    public class BalloonTip : Component
    {
        private readonly Dictionary<Control, string> captions = new Dictionary<Control, string>();
        private readonly Dictionary<Control, string> texts = new Dictionary<Control, string>();
        private readonly ToolTip tip = new ToolTip();

        public void SetBalloonCaption(Control control, string caption)
        {
            captions[control] = caption;
        }

        public void SetBalloonText(Control control, string text)
        {
            texts[control] = text;
        }

        public string GetBalloonCaption(Control control)
        {
            string caption;
            return captions.TryGetValue(control, out caption) ? caption : null;
        }

        public string GetBalloonText(Control control)
        {
            string text;
            return texts.TryGetValue(control, out text) ? text : null;
        }

        public void ShowBalloon(Control control)
        {
            tip.ToolTipTitle = GetBalloonCaption(control) ?? "";
            tip.Show(GetBalloonText(control) ?? "", control, control.Width, 0, 5000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class BaseItem
    {
        public string Name { get; set; }

        private string text;
        public string Text
        {
            get { return text; }
            set { text = value; TextChanged?.Invoke(this, EventArgs.Empty); }
        }

        internal event EventHandler TextChanged;
    }

    public class LabelItem : BaseItem
    {
    }

    public class SubItemsCollection : List<BaseItem>
    {
        private readonly Bar owner;

        internal SubItemsCollection(Bar owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                Add(item);
                item.TextChanged += delegate { owner.Invalidate(); };
            }
            owner.Invalidate();
        }
    }

    /// <summary>A strip that shows the Text of its items side by side.</summary>
    public class Bar : Control, ISupportInitialize
    {
        private readonly SubItemsCollection items;

        public Bar()
        {
            items = new SubItemsCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public SubItemsCollection Items { get { return items; } }
        public bool AntiAlias { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = 2;
            foreach (BaseItem item in items)
            {
                string text = item.Text ?? "";
                TextRenderer.DrawText(e.Graphics, text, Font, new Point(x, (Height - Font.Height) / 2), ForeColor);
                x += TextRenderer.MeasureText(text, Font).Width + 8;
            }
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();
        public ElementStyle Border { get { return border; } }
    }

    public class CheckBoxX : CheckBox
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public eDotNetBarStyle Style { get; set; }
    }
}
