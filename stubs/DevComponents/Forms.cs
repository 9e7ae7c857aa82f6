// Stand-in for DevComponents DotNetBar, written from the program's callers: forms, message box, task dialog, toast, localization.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form { }

    public class Office2007RibbonForm : Form
    {
        public bool EnableGlass { get; set; }
        public bool IsGlassEnabled { get { return EnableGlass; } }

        /// <summary>The ribbon placed on the form.</summary>
        public RibbonControl RibbonControl
        {
            get { foreach (Control c in Controls) if (c is RibbonControl) return (RibbonControl)c; return null; }
        }
    }

    public class LocalizeEventArgs : EventArgs
    {
        internal LocalizeEventArgs(string key, string localizedValue) { Key = key; LocalizedValue = localizedValue; }
        public string Key { get; private set; }
        public string LocalizedValue { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>Keys of the texts DotNetBar shows; LocalizeString lets the program translate them.</summary>
    public static class LocalizationKeys
    {
        internal const string MessageBoxOkButton = "msgboxok";
        public const string MessageBoxCancelButton = "msgboxcancel";
        public const string MessageBoxYesButton = "msgboxyes";
        public const string MessageBoxNoButton = "msgboxno";
        internal const string MessageBoxAbortButton = "msgboxabort";
        internal const string MessageBoxRetryButton = "msgboxretry";
        internal const string MessageBoxIgnoreButton = "msgboxignore";

        public static event DotNetBarManager.LocalizeStringEventHandler LocalizeString;

        internal static string Localize(string key, string defaultText)
        {
            DotNetBarManager.LocalizeStringEventHandler h = LocalizeString;
            if (h == null) return defaultText;
            LocalizeEventArgs e = new LocalizeEventArgs(key, defaultText);
            h(null, e);
            return e.Handled && e.LocalizedValue != null ? e.LocalizedValue : defaultText;
        }
    }

    /// <summary>Modal message box: shows text, caption, icon and buttons (captions through LocalizationKeys) and returns the button chosen.</summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// Only these two public overloads exist in this stub, and both fix the default button to
        /// the first. DotNetBar's MessageBoxEx mirrors the MessageBox overloads, including one that
        /// takes a MessageBoxDefaultButton.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1); }

        private static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            DialogResult[] results;
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; break;
                case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
                case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
                default: results = new[] { DialogResult.OK }; break;
            }
            // The dialog is a plain WinForms form here, not drawn in the DotNetBar style that
            // MessageBoxEx otherwise follows.
            using (MessageForm f = new MessageForm(text, caption, results, IconOf(icon), (int)defaultButton >> 8))
            {
                if (f.Owner == null && owner == null) f.StartPosition = FormStartPosition.CenterScreen;
                return owner != null ? f.ShowDialog(owner) : f.ShowDialog();
            }
        }

        private static Icon IconOf(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                default: return null;
            }
        }

        internal static string Caption(DialogResult r)
        {
            switch (r)
            {
                case DialogResult.OK: return LocalizationKeys.Localize(LocalizationKeys.MessageBoxOkButton, "OK");
                case DialogResult.Cancel: return LocalizationKeys.Localize(LocalizationKeys.MessageBoxCancelButton, "Cancel");
                case DialogResult.Yes: return LocalizationKeys.Localize(LocalizationKeys.MessageBoxYesButton, "Yes");
                case DialogResult.No: return LocalizationKeys.Localize(LocalizationKeys.MessageBoxNoButton, "No");
                case DialogResult.Abort: return LocalizationKeys.Localize(LocalizationKeys.MessageBoxAbortButton, "Abort");
                case DialogResult.Retry: return LocalizationKeys.Localize(LocalizationKeys.MessageBoxRetryButton, "Retry");
                case DialogResult.Ignore: return LocalizationKeys.Localize(LocalizationKeys.MessageBoxIgnoreButton, "Ignore");
                default: return r.ToString();
            }
        }
    }

    /// <summary>The dialog behind MessageBoxEx and TaskDialog.</summary>
    internal class MessageForm : Form
    {
        internal readonly FlowLayoutPanel Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new System.Windows.Forms.Padding(8) };
        internal readonly FlowLayoutPanel Body = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false, Padding = new System.Windows.Forms.Padding(8) };

        public MessageForm(string text, string caption, DialogResult[] results, Icon icon, int defaultIndex)
        {
            Text = caption ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;
            m_icon = icon;
            if (icon != null) Controls.Add(new PictureBox { Image = icon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(12, 12) });
            Body.Dock = DockStyle.None;
            Body.Location = new Point(icon != null ? icon.Width + 24 : 0, 0);
            if (!string.IsNullOrEmpty(text))
                Body.Controls.Add(new Label { Text = MarkupText.Strip(text), AutoSize = true, MaximumSize = new Size(520, 0), Margin = new System.Windows.Forms.Padding(3, 12, 12, 12) });
            Controls.Add(Body);
            Controls.Add(Buttons);
            for (int i = results.Length - 1; i >= 0; i--)
            {
                Button b = new Button { Text = MessageBoxEx.Caption(results[i]), DialogResult = results[i], AutoSize = true, MinimumSize = new Size(80, 26) };
                Buttons.Controls.Add(b);
                if (i == Math.Min(defaultIndex, results.Length - 1)) { AcceptButton = b; ActiveControl = b; }
                if (results[i] == DialogResult.Cancel || results.Length == 1) CancelButton = b;
            }
        }

        private readonly Icon m_icon;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Size body = Body.GetPreferredSize(Size.Empty), b = Buttons.GetPreferredSize(Size.Empty);
            int bh = 0;
            foreach (Control c in Buttons.Controls) bh = Math.Max(bh, c.Height + c.Margin.Vertical);
            b.Height = bh + Buttons.Padding.Vertical;
            Buttons.AutoSize = false;
            Buttons.Height = b.Height;
            int icon = m_icon != null ? m_icon.Width + 24 : 0;
            Body.Size = body;
            Buttons.BringToFront();
            ClientSize = new Size(Math.Max(260, Math.Max(icon + body.Width + 12, b.Width)), Math.Max(icon, body.Height) + b.Height + 8);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Control && e.KeyCode == Keys.C)
            {
                try { Clipboard.SetText(Text + Environment.NewLine + Body.Controls[0].Text); } catch (Exception) { }
            }
        }
    }

    public class TaskDialogInfo
    {
        public TaskDialogInfo(string title, eTaskDialogIcon taskDialogIcon, string header, string text, eTaskDialogButton dialogButtons,
            eTaskDialogBackgroundColor dialogColor, Command[] radioButtons, Command[] buttons, Command checkBoxCommand, string footerText, Image footerImage, bool topMost)
        {
            Title = title; TaskDialogIcon = taskDialogIcon; Header = header; Text = text; DialogButtons = dialogButtons; DialogColor = dialogColor;
            RadioButtons = radioButtons; Buttons = buttons; CheckBoxCommand = checkBoxCommand; FooterText = footerText; FooterImage = footerImage; TopMost = topMost;
        }
        internal string Title, Header, Text, FooterText;
        internal eTaskDialogIcon TaskDialogIcon;
        internal eTaskDialogButton DialogButtons;
        internal eTaskDialogBackgroundColor DialogColor;
        internal Command[] RadioButtons, Buttons;
        internal Command CheckBoxCommand;
        internal Image FooterImage;
        internal bool TopMost;
    }

    /// <summary>Modal task dialog: header, text, optional check box (its command's Checked follows it), command buttons and standard buttons.</summary>
    public static class TaskDialog
    {
        /// <summary>
        /// info.DialogColor is never read in this stub, so the dialog keeps the default form
        /// colour, while DotNetBar paints the task dialog in the chosen eTaskDialogBackgroundColor.
        /// </summary>
        public static eTaskDialogResult Show(TaskDialogInfo info)
        {
            var list = new System.Collections.Generic.List<DialogResult>();
            eTaskDialogButton b = info.DialogButtons;
            if ((b & eTaskDialogButton.Ok) != 0) list.Add(DialogResult.OK);
            if ((b & eTaskDialogButton.Yes) != 0) list.Add(DialogResult.Yes);
            if ((b & eTaskDialogButton.No) != 0) list.Add(DialogResult.No);
            if ((b & eTaskDialogButton.Cancel) != 0) list.Add(DialogResult.Cancel);
            if ((b & eTaskDialogButton.Close) != 0) list.Add(DialogResult.Abort);
            if (list.Count == 0) list.Add(DialogResult.OK);
            Icon icon = info.TaskDialogIcon == eTaskDialogIcon.Information ? SystemIcons.Information
                : info.TaskDialogIcon == eTaskDialogIcon.Exclamation ? SystemIcons.Warning
                : info.TaskDialogIcon == eTaskDialogIcon.Stop ? SystemIcons.Error
                : info.TaskDialogIcon == eTaskDialogIcon.Help ? SystemIcons.Question
                : info.TaskDialogIcon == eTaskDialogIcon.Shield ? SystemIcons.Shield : null;
            using (MessageForm f = new MessageForm(null, info.Title, list.ToArray(), icon, 0))
            {
                f.TopMost = info.TopMost;
                if (!string.IsNullOrEmpty(info.Header))
                    f.Body.Controls.Add(new Label { Text = MarkupText.Strip(info.Header), AutoSize = true, MaximumSize = new Size(520, 0), Font = new Font(f.Font.FontFamily, f.Font.Size * 1.3f, FontStyle.Bold) });
                if (!string.IsNullOrEmpty(info.Text))
                    f.Body.Controls.Add(new Label { Text = MarkupText.Strip(info.Text), AutoSize = true, MaximumSize = new Size(520, 0), Margin = new System.Windows.Forms.Padding(3, 8, 3, 8) });
                eTaskDialogResult custom = eTaskDialogResult.None;
                if (info.Buttons != null)
                    for (int i = 0; i < info.Buttons.Length && i < 3; i++)
                    {
                        Command c = info.Buttons[i];
                        eTaskDialogResult r = eTaskDialogResult.Custom1 + i;
                        Button btn = new Button { Text = MarkupText.Strip(c.Text), AutoSize = true, Enabled = c.Enabled, TextAlign = ContentAlignment.MiddleLeft };
                        btn.Click += (s, e) => { custom = r; c.Execute(c); f.DialogResult = DialogResult.OK; };
                        f.Body.Controls.Add(btn);
                    }
                if (info.RadioButtons != null)
                    foreach (Command c in info.RadioButtons)
                    {
                        Command cmd = c;
                        RadioButton rb = new RadioButton { Text = MarkupText.Strip(c.Text), AutoSize = true, Checked = c.Checked, Enabled = c.Enabled };
                        rb.CheckedChanged += (s, e) => { cmd.Checked = rb.Checked; if (rb.Checked) cmd.Execute(cmd); };
                        f.Body.Controls.Add(rb);
                    }
                if (info.CheckBoxCommand != null)
                {
                    Command cmd = info.CheckBoxCommand;
                    CheckBox cb = new CheckBox { Text = MarkupText.Strip(cmd.Text), AutoSize = true, Checked = cmd.Checked, MaximumSize = new Size(520, 0) };
                    cb.CheckedChanged += (s, e) => { cmd.Checked = cb.Checked; cmd.Execute(cmd); };
                    f.Body.Controls.Add(cb);
                }
                if (!string.IsNullOrEmpty(info.FooterText))
                    f.Body.Controls.Add(new Label { Text = MarkupText.Strip(info.FooterText), AutoSize = true, Image = info.FooterImage, ImageAlign = ContentAlignment.MiddleLeft });
                DialogResult res = f.ShowDialog();
                if (custom != eTaskDialogResult.None) return custom;
                switch (res)
                {
                    case DialogResult.OK: return eTaskDialogResult.Ok;
                    case DialogResult.Yes: return eTaskDialogResult.Yes;
                    case DialogResult.No: return eTaskDialogResult.No;
                    case DialogResult.Abort: return eTaskDialogResult.Close;
                    default: return eTaskDialogResult.Cancel;
                }
            }
        }
    }

    /// <summary>Short message shown over a control that closes by itself after the timeout, or with the form it belongs to.</summary>
    public static class ToastNotification
    {
        public static Color CustomGlowColor { get; set; } = Color.Orange;

        public static IntPtr Show(Control parent, string message, Image image, int timeoutInterval, eToastGlowColor glowColor, eToastPosition position)
        {
            Color glow = glowColor == eToastGlowColor.Custom ? CustomGlowColor
                : glowColor == eToastGlowColor.Red ? Color.Red : glowColor == eToastGlowColor.Blue ? Color.RoyalBlue
                : glowColor == eToastGlowColor.Green ? Color.Green : glowColor == eToastGlowColor.Orange ? Color.Orange : Color.Gray;
            ToastForm t = new ToastForm(MarkupText.Strip(message), image, glow);
            Rectangle r = parent != null && parent.IsHandleCreated ? parent.RectangleToScreen(parent.ClientRectangle) : Screen.PrimaryScreen.WorkingArea;
            Size s = t.Size;
            int x = r.Left + (r.Width - s.Width) / 2, y = r.Top + (r.Height - s.Height) / 2;
            switch (position)
            {
                case eToastPosition.TopLeft: case eToastPosition.MiddleLeft: case eToastPosition.BottomLeft: x = r.Left + 8; break;
                case eToastPosition.TopRight: case eToastPosition.MiddleRight: case eToastPosition.BottomRight: x = r.Right - s.Width - 8; break;
            }
            switch (position)
            {
                case eToastPosition.TopLeft: case eToastPosition.TopCenter: case eToastPosition.TopRight: y = r.Top + 8; break;
                case eToastPosition.BottomLeft: case eToastPosition.BottomCenter: case eToastPosition.BottomRight: y = r.Bottom - s.Height - 8; break;
            }
            t.Location = new Point(x, y);
            Form owner = parent?.FindForm();
            if (owner != null) { t.Show(owner); owner.Disposed += (o, e) => t.Close(); } else t.Show();
            Timer timer = new Timer { Interval = Math.Max(500, timeoutInterval > 0 ? timeoutInterval : 3000) };
            timer.Tick += (o, e) => { timer.Dispose(); t.Close(); };
            timer.Start();
            return t.Handle;
        }

        private class ToastForm : Form
        {
            public ToastForm(string message, Image image, Color glow)
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                BackColor = Color.FromArgb(40, 40, 40);
                ForeColor = Color.White;
                Padding = new System.Windows.Forms.Padding(3);
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                Label l = new Label { Text = message, AutoSize = true, MaximumSize = new Size(500, 0), Image = image, ImageAlign = ContentAlignment.MiddleLeft, Padding = new System.Windows.Forms.Padding(image != null ? image.Width + 8 : 8, 8, 8, 8), BackColor = BackColor, ForeColor = ForeColor };
                l.Click += (s, e) => Close();
                Controls.Add(l);
                Paint += (s, e) => { using (Pen p = new Pen(glow, 3)) e.Graphics.DrawRectangle(p, 1, 1, Width - 3, Height - 3); };
            }
            protected override bool ShowWithoutActivation { get { return true; } }
        }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    public class MetroForm : Form
    {
        public Font CaptionFont { get; set; }

        /// <summary>Title shown in the caption (it is the form's Text).</summary>
        public string TitleText
        {
            get { return Text; }
            set { Text = MarkupText.Strip(value); }
        }
    }
}
