// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
// The editors are a bordered box hosting a borderless TextBox; the popup editors add a drop-down
// button on the right and show their list in a ToolStripDropDown under the box.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Common part of the editors: the inner text box, EditValue, Properties and ReadOnly.</summary>
    public class BaseEdit : UserControl, ISupportInitialize
    {
        internal readonly TextBox Box;
        private readonly RepositoryItem properties;
        private bool readOnly;
        /// <summary>Above zero while the code (not the user) sets the box text.</summary>
        internal int SettingText;

        public BaseEdit()
        {
            properties = CreateProperties();
            properties.Changed += (s, e) => ApplyProperties();
            Box = new TextBox();
            Box.BorderStyle = BorderStyle.None;
            Box.TextChanged += (s, e) => OnBoxTextChanged();
            Box.Click += (s, e) => OnClick(e);
            Box.KeyPress += (s, e) => OnKeyPress(e);
            Box.KeyDown += (s, e) => OnBoxKeyDown(e);
            Controls.Add(Box);
            SetStyle(ControlStyles.ResizeRedraw, true);
            Size = new Size(100, 22);
            ApplyProperties();
        }

        internal virtual RepositoryItem CreateProperties()
        {
            return new RepositoryItem();
        }

        public RepositoryItem Properties
        {
            get { return properties; }
        }

        /// <summary>Stored only.</summary>
        public object MenuManager { get; set; }

        /// <summary>Stored only.</summary>
        public object StyleController { get; set; }

        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public override string Text
        {
            get { return Box == null ? base.Text : Box.Text; }
            set
            {
                if (Box == null) { base.Text = value; return; }
                SetBoxText(value);
            }
        }

        public virtual bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; ApplyProperties(); }
        }

        public void SelectAll()
        {
            Box.SelectAll();
        }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Sets the box text as the code does (not as typing).</summary>
        internal void SetBoxText(string text)
        {
            SettingText++;
            try { Box.Text = text ?? ""; }
            finally { SettingText--; }
        }

        /// <summary>The box text changed (typed or set): raises TextChanged and EditValueChanged.</summary>
        internal virtual void OnBoxTextChanged()
        {
            OnTextChanged(EventArgs.Empty);
            OnEditValueChanged();
        }

        internal virtual void OnBoxKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Width kept free on the right (for a drop-down button).</summary>
        internal virtual int ButtonWidth
        {
            get { return 0; }
        }

        /// <summary>True when the text may not be typed (besides ReadOnly).</summary>
        internal virtual bool TextLocked
        {
            get { return false; }
        }

        /// <summary>Applies Properties (appearance, password char) and the read-only state to the inner box.</summary>
        internal virtual void ApplyProperties()
        {
            if (Box == null) return;
            AppearanceObject a = properties.Appearance;
            if (a.Font != null) Box.Font = a.Font; else Box.ResetFont();
            Color back = a.BackColor.IsEmpty ? SystemColors.Window : a.BackColor;
            if (!Enabled) back = SystemColors.Control;
            Box.BackColor = back;
            BackColor = back;
            Box.ForeColor = a.ForeColor.IsEmpty ? SystemColors.WindowText : a.ForeColor;
            switch (a.TextOptions.HAlignment)
            {
                case HorzAlignment.Far: Box.TextAlign = HorizontalAlignment.Right; break;
                case HorzAlignment.Center: Box.TextAlign = HorizontalAlignment.Center; break;
                default: Box.TextAlign = HorizontalAlignment.Left; break;
            }
            RepositoryItemTextEdit text = properties as RepositoryItemTextEdit;
            if (text != null) Box.PasswordChar = text.PasswordChar;
            Box.ReadOnly = readOnly || TextLocked;
            PerformLayout();
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyProperties();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Box.Focus();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (Box == null) return;
            int h = Box.Height;
            Box.SetBounds(3, Math.Max(1, (Height - h) / 2), Math.Max(1, Width - 4 - ButtonWidth), h);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.FromArgb(170, 170, 170)))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }

    /// <summary>A text box: EditValue and Text are the same string.</summary>
    public class TextEdit : BaseEdit
    {
        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }
    }

    /// <summary>A text box with a drop-down button opening a list under it.</summary>
    public class PopupBaseEdit : TextEdit
    {
        private readonly DropButton button;
        private ToolStripDropDown dropDown;
        private bool popupOpen;
        private int closedAt;

        public PopupBaseEdit()
        {
            button = new DropButton();
            button.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) ShowPopup(); };
            Box.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left && TextLocked) ShowPopup(); };
            Controls.Add(button);
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemButtonEdit();
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        internal override int ButtonWidth
        {
            get { return 16; }
        }

        internal override bool TextLocked
        {
            get { return Properties.TextEditStyle == TextEditStyles.DisableTextEditor; }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (button != null) button.Enabled = Enabled && !ReadOnly;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (button != null) button.SetBounds(Width - ButtonWidth - 1, 1, ButtonWidth, Height - 2);
        }

        internal override void OnBoxKeyDown(KeyEventArgs e)
        {
            base.OnBoxKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                ShowPopup();
                e.Handled = true;
            }
        }

        /// <summary>The control listed in the drop-down, built anew each time (null: nothing to show).</summary>
        internal virtual Control CreatePopupControl()
        {
            return null;
        }

        /// <summary>Called once the drop-down is on screen.</summary>
        internal virtual void OnPopupShown(Control content)
        {
        }

        internal void ShowPopup()
        {
            if (popupOpen || ReadOnly || !Enabled) return;
            // A click on the button that just closed the list (by clicking outside it) must not reopen it.
            if (unchecked(Environment.TickCount - closedAt) < 200) return;
            Control content = CreatePopupControl();
            if (content == null) return;

            // One drop-down per editor, kept for its lifetime (Mono's message loop may still refer to a
            // closed drop-down, so it is never disposed while the editor lives); its content is replaced.
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDown();
                dropDown.Padding = Padding.Empty;
                dropDown.Closed += (s, e) =>
                {
                    closedAt = Environment.TickCount;
                    popupOpen = false;
                };
            }
            List<ToolStripControlHost> oldHosts = dropDown.Items.OfType<ToolStripControlHost>().ToList();
            dropDown.Items.Clear();
            foreach (ToolStripControlHost oldHost in oldHosts) oldHost.Control.Dispose();
            ToolStripControlHost host = new ToolStripControlHost(content);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.Size = content.Size;
            dropDown.Items.Add(host);
            popupOpen = true;
            dropDown.Show(this, new Point(0, Height));
            // Some controls (the calendar) size themselves once shown: follow them.
            if (host.Size != content.Size)
            {
                host.Size = content.Size;
                dropDown.Size = content.Size;
            }
            content.Focus();
            OnPopupShown(content);
        }

        internal void ClosePopup()
        {
            if (popupOpen) dropDown.Close();
        }

        /// <summary>The drop-down arrow button.</summary>
        private class DropButton : Control
        {
            public DropButton()
            {
                SetStyle(ControlStyles.Selectable, false);
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            }

            protected override void OnEnabledChanged(EventArgs e)
            {
                base.OnEnabledChanged(e);
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                ControlPaint.DrawComboButton(e.Graphics, ClientRectangle, Enabled ? ButtonState.Normal : ButtonState.Inactive);
            }
        }
    }
}
