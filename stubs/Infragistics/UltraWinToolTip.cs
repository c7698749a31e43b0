// Stand-in for the Infragistics control suite.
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

        /// <summary>Callers pass the defaults for image and enabled: no icon, shown.</summary>
        public UltraToolTipInfo(string text, ToolTipImage image, string title, DefaultableBoolean enabled)
        {
            this.toolTipText = text;
            this.toolTipTitle = title;
        }

        internal event EventHandler Changed;

        public string ToolTipText
        {
            get { return this.toolTipText; }
            set { this.toolTipText = value; this.OnChanged(); }
        }

        public string ToolTipTitle
        {
            get { return this.toolTipTitle; }
            set { this.toolTipTitle = value; this.OnChanged(); }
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

        /// <summary>The control's tooltip; an empty one is made and kept when it has none.</summary>
        public UltraToolTipInfo GetUltraToolTip(Control control)
        {
            Entry entry;
            if (!this.entries.TryGetValue(control, out entry))
            {
                entry = new Entry(control, new UltraToolTipInfo("", ToolTipImage.Default, "", DefaultableBoolean.Default));
                this.entries.Add(control, entry);
            }
            return entry.Info;
        }

        /// <summary>Gives a control that has no tooltip yet this one.</summary>
        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            this.entries.Add(control, new Entry(control, info));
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
                this.toolTip.SetToolTip(this.control, this.Info.ToolTipText.Length > 0 ? this.Info.ToolTipText : null);
            }
        }
    }
}
