// Stand-in for the Infragistics control suite.
// Infragistics.Win.UltraWinToolbars: a toolbars manager that keeps tools by key and shows the
// tools of its menu bar as a MenuStrip on the form it is docked within.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>Raised when a tool is clicked.</summary>
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    /// <summary>An item of a list tool. No list tool exists in the stand-in; callers pass null.</summary>
    public class ListToolItem
    {
    }

    /// <summary>Data of <see cref="UltraToolbarsManager.ToolClick"/>.</summary>
    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool, ListToolItem listToolItem)
        {
            this.Tool = tool;
        }

        public ToolBase Tool { get; }
    }

    /// <summary>
    /// Properties of a tool, shared by every place the tool is shown. A change shows at once on
    /// the menu items of the tool.
    /// </summary>
    public class SharedProps
    {
        private string caption = "";
        private string toolTipText = "";
        private bool enabled = true;
        private bool visible = true;

        internal event EventHandler Changed;

        /// <summary>Menu text; "&amp;" marks the access key. When empty the menu shows the key.</summary>
        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value ?? ""; this.OnChanged(); }
        }

        public string ToolTipText
        {
            get { return this.toolTipText; }
            set { this.toolTipText = value ?? ""; this.OnChanged(); }
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; this.OnChanged(); }
        }

        public bool Visible
        {
            get { return this.visible; }
            set { this.visible = value; this.OnChanged(); }
        }

        private void OnChanged()
        {
            this.Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A tool, known by its key. One instance per key: popups refer to it.</summary>
    public abstract class ToolBase
    {
        protected ToolBase(string key)
        {
            this.Key = key;
            this.SharedProps = new SharedProps();
            this.SharedProps.Changed += (sender, e) => this.ToolbarsManager?.OnToolPropsChanged(this);
        }

        public string Key { get; }

        public SharedProps SharedProps { get; }

        /// <summary>The manager whose <see cref="UltraToolbarsManager.Tools"/> holds the tool, or null.</summary>
        internal UltraToolbarsManager ToolbarsManager { get; set; }
    }

    /// <summary>A command. Clicking it raises <see cref="UltraToolbarsManager.ToolClick"/>.</summary>
    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key)
            : base(key)
        {
        }
    }

    /// <summary>A menu holding other tools of the same manager.</summary>
    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key)
            : base(key)
        {
            this.Tools = new ToolsCollection(this, null);
        }

        /// <summary>The tools shown in this menu, in order.</summary>
        public ToolsCollection Tools { get; }
    }

    /// <summary>
    /// The tools of a popup menu or of the menu bar. Entries refer to the manager's root tools,
    /// so a tool must be in <see cref="UltraToolbarsManager.Tools"/> before it is put here.
    /// </summary>
    public class ToolsCollection : IEnumerable<ToolBase>
    {
        private readonly List<ToolBase> items = new List<ToolBase>();
        private readonly PopupMenuTool ownerTool;
        private readonly UltraToolbarsManager ownerManager;

        internal ToolsCollection(PopupMenuTool ownerTool, UltraToolbarsManager ownerManager)
        {
            this.ownerTool = ownerTool;
            this.ownerManager = ownerManager;
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        public ToolBase this[int index]
        {
            get { return this.items[index]; }
        }

        private UltraToolbarsManager Manager
        {
            get { return this.ownerManager ?? this.ownerTool.ToolbarsManager; }
        }

        /// <summary>Position of the tool with that key, or -1.</summary>
        public int IndexOf(string key)
        {
            return this.items.FindIndex(t => t.Key == key);
        }

        /// <summary>Appends the manager's root tool with that key.</summary>
        public ToolBase AddTool(string key)
        {
            return this.InsertTool(this.items.Count, key);
        }

        /// <summary>Inserts the manager's root tool with that key at index (0..Count).</summary>
        public ToolBase InsertTool(int index, string key)
        {
            ToolBase tool = this.Manager.Tools[key];
            this.items.Insert(index, tool);
            this.Manager.OnStructureChanged();
            return tool;
        }

        public void RemoveAt(int index)
        {
            this.items.RemoveAt(index);
            this.Manager.OnStructureChanged();
        }

        /// <summary>Drops a tool without telling the manager (the manager rebuilds afterwards).</summary>
        internal void Forget(ToolBase tool)
        {
            this.items.Remove(tool);
        }

        public IEnumerator<ToolBase> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>All tools of a manager, one per key.</summary>
    public class RootToolsCollection
    {
        private readonly List<ToolBase> items = new List<ToolBase>();
        private readonly UltraToolbarsManager manager;

        internal RootToolsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        public ToolBase this[string key]
        {
            get { return this.items[this.IndexOf(key)]; }
        }

        /// <summary>Position of the tool with that key, or -1.</summary>
        public int IndexOf(string key)
        {
            return this.items.FindIndex(t => t.Key == key);
        }

        /// <summary>Adds a new tool; callers take a key that is not here.</summary>
        public void Add(ToolBase tool)
        {
            this.items.Add(tool);
            tool.ToolbarsManager = this.manager;
        }

        /// <summary>Removes the tool, and takes it out of every popup and of the menu bar.</summary>
        public void Remove(ToolBase tool)
        {
            this.items.Remove(tool);
            foreach (ToolBase other in this.items)
            {
                (other as PopupMenuTool)?.Tools.Forget(tool);
            }
            this.manager.MenuBarTools.Forget(tool);
            tool.ToolbarsManager = null;
            this.manager.OnStructureChanged();
        }
    }

    /// <summary>
    /// Keeps tools by key and shows the tools of <see cref="MenuBarTools"/> as a MenuStrip on the
    /// control set in <see cref="DockWithinContainer"/>: a popup becomes a menu with its tools
    /// below it, any other tool a command item that raises <see cref="ToolClick"/>.
    /// </summary>
    public class UltraToolbarsManager : Component
    {
        private readonly Dictionary<string, List<ToolStripMenuItem>> itemsByKey = new Dictionary<string, List<ToolStripMenuItem>>();
        private MenuStrip menuStrip;
        private Control dockWithinContainer;
        private bool visible = true;
        private int updateCount;
        private bool rebuildPending;

        public UltraToolbarsManager()
        {
            this.Tools = new RootToolsCollection(this);
            this.MenuBarTools = new ToolsCollection(null, this);
        }

        /// <summary>Raised when a command item is clicked.</summary>
        public event ToolClickEventHandler ToolClick;

        /// <summary>All tools, by key.</summary>
        public RootToolsCollection Tools { get; }

        /// <summary>The tools of the menu bar, left to right (keys of root tools).</summary>
        public ToolsCollection MenuBarTools { get; }

        /// <summary>The control (usually the main form) that shows the menu bar at its top.</summary>
        public Control DockWithinContainer
        {
            get
            {
                return this.dockWithinContainer;
            }
            set
            {
                if (value == this.dockWithinContainer)
                {
                    return;
                }
                if (this.dockWithinContainer != null && this.menuStrip != null)
                {
                    this.dockWithinContainer.ControlAdded -= this.OnContainerControlAdded;
                    this.dockWithinContainer.Controls.Remove(this.menuStrip);
                    Form oldForm = this.dockWithinContainer as Form;
                    if (oldForm != null && oldForm.MainMenuStrip == this.menuStrip)
                    {
                        oldForm.MainMenuStrip = null;
                    }
                }
                this.dockWithinContainer = value;
                if (value == null)
                {
                    return;
                }
                if (this.menuStrip == null)
                {
                    this.menuStrip = new MenuStrip();
                    this.menuStrip.Dock = DockStyle.Top;
                    this.menuStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
                    this.menuStrip.ShowItemToolTips = true;
                    this.menuStrip.Visible = this.visible;
                }
                value.Controls.Add(this.menuStrip);
                value.ControlAdded += this.OnContainerControlAdded;
                this.KeepMenuStripBehind();
                Form form = value as Form;
                if (form != null)
                {
                    form.MainMenuStrip = this.menuStrip;
                }
                this.OnStructureChanged();
            }
        }

        private void OnContainerControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control != this.menuStrip)
            {
                this.KeepMenuStripBehind();
            }
        }

        /// <summary>
        /// Docking goes from the back control to the front one, so the strip is kept behind every
        /// other control but the MDI client: it then spans the whole width above docked panes.
        /// </summary>
        private void KeepMenuStripBehind()
        {
            Control.ControlCollection controls = this.dockWithinContainer.Controls;
            int index = controls.Count - 1;
            while (index > 0 && controls[index] is MdiClient)
            {
                index--;
            }
            if (controls.GetChildIndex(this.menuStrip) != index)
            {
                controls.SetChildIndex(this.menuStrip, index);
            }
        }

        /// <summary>Whether the menu bar is shown.</summary>
        public bool Visible
        {
            get
            {
                return this.visible;
            }
            set
            {
                this.visible = value;
                if (this.menuStrip != null)
                {
                    this.menuStrip.Visible = value;
                }
            }
        }

        /// <summary>Holds menu changes until the matching <see cref="EndUpdate"/>.</summary>
        public void BeginUpdate()
        {
            this.updateCount++;
        }

        /// <summary>Shows the changes made since the first <see cref="BeginUpdate"/>.</summary>
        public void EndUpdate()
        {
            if (this.updateCount > 0)
            {
                this.updateCount--;
            }
            if (this.updateCount == 0 && this.rebuildPending)
            {
                this.Rebuild();
            }
        }

        protected virtual void OnToolClick(ToolClickEventArgs e)
        {
            this.ToolClick?.Invoke(this, e);
        }

        internal void OnToolPropsChanged(ToolBase tool)
        {
            if (this.updateCount > 0)
            {
                this.rebuildPending = true;
                return;
            }
            List<ToolStripMenuItem> items;
            if (this.itemsByKey.TryGetValue(tool.Key, out items))
            {
                foreach (ToolStripMenuItem item in items)
                {
                    ApplyProps(item, tool);
                }
            }
        }

        internal void OnStructureChanged()
        {
            this.rebuildPending = true;
            if (this.updateCount == 0)
            {
                this.Rebuild();
            }
        }

        private void Rebuild()
        {
            this.rebuildPending = false;
            this.itemsByKey.Clear();
            if (this.menuStrip == null)
            {
                return;
            }
            this.menuStrip.SuspendLayout();
            ToolStripItem[] oldItems = new ToolStripItem[this.menuStrip.Items.Count];
            this.menuStrip.Items.CopyTo(oldItems, 0);
            this.menuStrip.Items.Clear();
            foreach (ToolStripItem oldItem in oldItems)
            {
                oldItem.Dispose();
            }
            foreach (ToolBase tool in this.MenuBarTools)
            {
                this.menuStrip.Items.Add(this.CreateItem(tool));
            }
            this.menuStrip.ResumeLayout();
        }

        private ToolStripMenuItem CreateItem(ToolBase tool)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Name = tool.Key;
            ApplyProps(item, tool);
            List<ToolStripMenuItem> items;
            if (!this.itemsByKey.TryGetValue(tool.Key, out items))
            {
                items = new List<ToolStripMenuItem>();
                this.itemsByKey.Add(tool.Key, items);
            }
            items.Add(item);

            PopupMenuTool popup = tool as PopupMenuTool;
            if (popup != null)
            {
                foreach (ToolBase child in popup.Tools)
                {
                    item.DropDownItems.Add(this.CreateItem(child));
                }
            }
            else
            {
                item.Click += (sender, e) => this.OnToolClick(new ToolClickEventArgs(tool, null));
            }
            return item;
        }

        private static void ApplyProps(ToolStripMenuItem item, ToolBase tool)
        {
            SharedProps props = tool.SharedProps;
            item.Text = props.Caption.Length > 0 ? props.Caption : tool.Key;
            item.ToolTipText = props.ToolTipText;
            item.Enabled = props.Enabled;
            item.Available = props.Visible;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.menuStrip != null)
            {
                this.DockWithinContainer = null;
                this.menuStrip.Dispose();
                this.menuStrip = null;
            }
            base.Dispose(disposing);
        }
    }
}
