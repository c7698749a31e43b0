// Stand-in for the Infragistics control suite, written from its callers.
// Infragistics.Win.UltraWinToolTip: a tooltip manager on WinForms ToolTip, one ToolTip per
// control so that each control keeps its own title.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    /// <summary>The tooltip of one control. A change shows at once.</summary>
    public class UltraToolTipInfo
    {
        private string toolTipText;
        private string toolTipTitle;
        private ToolTipImage toolTipImage;
        private DefaultableBoolean enabled;

        public UltraToolTipInfo()
            : this("", ToolTipImage.Default, "", DefaultableBoolean.Default)
        {
        }

        public UltraToolTipInfo(string text, ToolTipImage image, string title, DefaultableBoolean enabled)
        {
            this.toolTipText = text ?? "";
            this.toolTipImage = image;
            this.toolTipTitle = title ?? "";
            this.enabled = enabled;
        }

        internal event EventHandler Changed;

        public string ToolTipText
        {
            get { return this.toolTipText; }
            set { this.toolTipText = value ?? ""; this.OnChanged(); }
        }

        public string ToolTipTitle
        {
            get { return this.toolTipTitle; }
            set { this.toolTipTitle = value ?? ""; this.OnChanged(); }
        }

        public ToolTipImage ToolTipImage
        {
            get { return this.toolTipImage; }
            set { this.toolTipImage = value; this.OnChanged(); }
        }

        /// <summary>False turns the tooltip off; Default and True show it.</summary>
        public DefaultableBoolean Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; this.OnChanged(); }
        }

        private void OnChanged()
        {
            this.Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Gives controls tooltips with a title.</summary>
    public class UltraToolTipManager : Component
    {
        private readonly Dictionary<Control, Entry> entries = new Dictionary<Control, Entry>();

        public UltraToolTipManager()
        {
        }

        public UltraToolTipManager(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        /// <summary>The control's tooltip; an empty one is made and kept when it has none.</summary>
        public UltraToolTipInfo GetUltraToolTip(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException(nameof(control));
            }
            Entry entry;
            if (!this.entries.TryGetValue(control, out entry))
            {
                this.SetUltraToolTip(control, new UltraToolTipInfo());
                entry = this.entries[control];
            }
            return entry.Info;
        }

        /// <summary>Gives the control this tooltip; null takes its tooltip away.</summary>
        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            if (control == null)
            {
                throw new ArgumentNullException(nameof(control));
            }
            Entry entry;
            if (this.entries.TryGetValue(control, out entry))
            {
                entry.Detach();
                this.entries.Remove(control);
            }
            if (info != null)
            {
                entry = new Entry(control, info);
                this.entries.Add(control, entry);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Entry entry in this.entries.Values)
                {
                    entry.Detach();
                }
                this.entries.Clear();
            }
            base.Dispose(disposing);
        }

        private sealed class Entry
        {
            private readonly Control control;
            private readonly ToolTip toolTip = new ToolTip();

            public Entry(Control control, UltraToolTipInfo info)
            {
                this.control = control;
                this.Info = info;
                this.toolTip.AutoPopDelay = 30000;
                this.Info.Changed += this.OnInfoChanged;
                this.Apply();
            }

            public UltraToolTipInfo Info { get; }

            public void Detach()
            {
                this.Info.Changed -= this.OnInfoChanged;
                this.toolTip.SetToolTip(this.control, null);
                this.toolTip.Dispose();
            }

            private void OnInfoChanged(object sender, EventArgs e)
            {
                this.Apply();
            }

            private void Apply()
            {
                this.toolTip.ToolTipTitle = this.Info.ToolTipTitle;
                this.toolTip.ToolTipIcon = ToIcon(this.Info.ToolTipImage);
                bool on = this.Info.Enabled != DefaultableBoolean.False && this.Info.ToolTipText.Length > 0;
                this.toolTip.SetToolTip(this.control, on ? this.Info.ToolTipText : null);
            }

            private static ToolTipIcon ToIcon(ToolTipImage image)
            {
                switch (image)
                {
                    case ToolTipImage.Info:
                        return ToolTipIcon.Info;
                    case ToolTipImage.Warning:
                        return ToolTipIcon.Warning;
                    case ToolTipImage.Error:
                        return ToolTipIcon.Error;
                    default:
                        return ToolTipIcon.None;
                }
            }
        }
    }
}
