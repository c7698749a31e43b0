// Stand-in for the Infragistics control suite, written from its callers.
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
        public string Key { get; set; }

        public string Text { get; set; }
    }

    /// <summary>Data of <see cref="UltraToolbarsManager.ToolClick"/>.</summary>
    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool, ListToolItem listToolItem)
        {
            this.Tool = tool;
            this.ListToolItem = listToolItem;
        }

        public ToolBase Tool { get; }

        public ListToolItem ListToolItem { get; }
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
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("A tool needs a key.", nameof(key));
            }
            this.Key = key;
            this.SharedProps = new SharedProps();
            this.SharedProps.Changed += (sender, e) => this.ToolbarsManager?.OnToolPropsChanged(this);
        }

        public string Key { get; }

        public SharedProps SharedProps { get; }

        /// <summary>The manager whose <see cref="UltraToolbarsManager.Tools"/> holds the tool, or null.</summary>
        public UltraToolbarsManager ToolbarsManager { get; internal set; }

        public override string ToString()
        {
            return this.Key;
        }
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

        /// <exception cref="KeyNotFoundException">No tool has that key here.</exception>
        public ToolBase this[string key]
        {
            get
            {
                int index = this.IndexOf(key);
                if (index < 0)
                {
                    throw new KeyNotFoundException("No tool with key '" + key + "' in this collection.");
                }
                return this.items[index];
            }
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

        public bool Exists(string key)
        {
            return this.IndexOf(key) >= 0;
        }

        public bool Contains(ToolBase tool)
        {
            return this.items.Contains(tool);
        }

        /// <summary>Appends the manager's root tool with that key.</summary>
        public ToolBase AddTool(string key)
        {
            return this.InsertTool(this.items.Count, key);
        }

        /// <summary>Inserts the manager's root tool with that key at index (0..Count).</summary>
        /// <exception cref="InvalidOperationException">The owning popup is not in a manager.</exception>
        /// <exception cref="KeyNotFoundException">The manager has no tool with that key.</exception>
        /// <exception cref="ArgumentException">The tool is already in this collection.</exception>
        /// <exception cref="ArgumentOutOfRangeException">index is below 0 or above Count.</exception>
        public ToolBase InsertTool(int index, string key)
        {
            UltraToolbarsManager manager = this.Manager;
            if (manager == null)
            {
                throw new InvalidOperationException("Add the popup menu to a toolbars manager before adding tools to it.");
            }
            if (index < 0 || index > this.items.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index), index, "The index must be from 0 to Count.");
            }
            if (this.IndexOf(key) >= 0)
            {
                throw new ArgumentException("The tool '" + key + "' is already in this collection.", nameof(key));
            }
            ToolBase tool = manager.Tools[key];
            this.items.Insert(index, tool);
            manager.OnStructureChanged();
            return tool;
        }

        public void Remove(ToolBase tool)
        {
            if (this.items.Remove(tool))
            {
                this.Manager?.OnStructureChanged();
            }
        }

        public void RemoveAt(int index)
        {
            this.items.RemoveAt(index);
            this.Manager?.OnStructureChanged();
        }

        public void Clear()
        {
            this.items.Clear();
            this.Manager?.OnStructureChanged();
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
    public class RootToolsCollection : IEnumerable<ToolBase>
    {
        private readonly List<ToolBase> items = new List<ToolBase>();
        private readonly UltraToolbarsManager manager;

        internal RootToolsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        public ToolBase this[int index]
        {
            get { return this.items[index]; }
        }

        /// <exception cref="KeyNotFoundException">No tool has that key.</exception>
        public ToolBase this[string key]
        {
            get
            {
                int index = this.IndexOf(key);
                if (index < 0)
                {
                    throw new KeyNotFoundException("No tool with key '" + key + "'.");
                }
                return this.items[index];
            }
        }

        /// <summary>Position of the tool with that key, or -1.</summary>
        public int IndexOf(string key)
        {
            return this.items.FindIndex(t => t.Key == key);
        }

        public bool Exists(string key)
        {
            return this.IndexOf(key) >= 0;
        }

        public bool Contains(ToolBase tool)
        {
            return this.items.Contains(tool);
        }

        /// <exception cref="ArgumentException">The key is taken, or the tool is in a manager already.</exception>
        public void Add(ToolBase tool)
        {
            if (tool == null)
            {
                throw new ArgumentNullException(nameof(tool));
            }
            if (tool.ToolbarsManager != null)
            {
                throw new ArgumentException("The tool '" + tool.Key + "' is already in a toolbars manager.", nameof(tool));
            }
            if (this.IndexOf(tool.Key) >= 0)
            {
                throw new ArgumentException("A tool with key '" + tool.Key + "' exists already.", nameof(tool));
            }
            this.items.Add(tool);
            tool.ToolbarsManager = this.manager;
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                this.Add(tool);
            }
        }

        /// <summary>Removes the tool, and takes it out of every popup and of the menu bar.</summary>
        public void Remove(ToolBase tool)
        {
            if (tool == null || !this.items.Remove(tool))
            {
                return;
            }
            foreach (ToolBase other in this.items)
            {
                (other as PopupMenuTool)?.Tools.Forget(tool);
            }
            this.manager.MenuBarTools.Forget(tool);
            tool.ToolbarsManager = null;
            this.manager.OnStructureChanged();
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

    /// <summary>
    /// Keeps tools by key and shows the tools of <see cref="MenuBarTools"/> as a MenuStrip on the
    /// control set in <see cref="DockWithinContainer"/>: a popup becomes a menu with its tools
    /// below it, any other tool a command item that raises <see cref="ToolClick"/>.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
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

        public UltraToolbarsManager(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        /// <summary>Raised when a command item is clicked.</summary>
        public event ToolClickEventHandler ToolClick;

        /// <summary>All tools, by key.</summary>
        public RootToolsCollection Tools { get; }

        /// <summary>The tools of the menu bar, left to right (keys of root tools).</summary>
        public ToolsCollection MenuBarTools { get; }

        /// <summary>The menu strip shown on <see cref="DockWithinContainer"/>, or null before it is set.</summary>
        public MenuStrip MenuStrip
        {
            get { return this.menuStrip; }
        }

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

        /// <summary>Shows the menu bar on the form; the same as setting <see cref="DockWithinContainer"/>.</summary>
        public void ShowOn(Form form)
        {
            this.DockWithinContainer = form;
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

        public void BeginInit()
        {
            this.BeginUpdate();
        }

        public void EndInit()
        {
            this.EndUpdate();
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
                this.menuStrip.Items.Add(this.CreateItem(tool, 0));
            }
            this.menuStrip.ResumeLayout();
        }

        private ToolStripMenuItem CreateItem(ToolBase tool, int depth)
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
                // A popup that holds itself, directly or not, is cut off.
                if (depth < 16)
                {
                    foreach (ToolBase child in popup.Tools)
                    {
                        item.DropDownItems.Add(this.CreateItem(child, depth + 1));
                    }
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
