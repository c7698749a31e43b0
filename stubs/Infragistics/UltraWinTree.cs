// Stand-in for the Infragistics control suite.
// Infragistics.Win.UltraWinTree: a tree on TreeView with keyed nodes. Every UltraTreeNode owns
// one TreeView node; a hidden node is taken out of the TreeView and put back in its place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>Raised for a node of an <see cref="UltraTree"/>.</summary>
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node)
        {
            this.TreeNode = node;
        }

        public UltraTreeNode TreeNode { get; }
    }

    /// <summary>A TreeView whose nodes are <see cref="UltraTreeNode"/>s kept by key.</summary>
    public class UltraTree : TreeView
    {
        public UltraTree()
        {
            this.Nodes = new TreeNodesCollection(this, null);
            this.HideSelection = false;
        }

        /// <summary>Raised when a node's text or image is clicked with the left button, even when it is already active.</summary>
        public event NodeEventHandler NodeClick;

        /// <summary>The top-level nodes. Hides TreeView.Nodes: add nodes here only.</summary>
        public new TreeNodesCollection Nodes { get; }

        internal TreeNodeCollection NativeNodes
        {
            get { return base.Nodes; }
        }

        /// <summary>Selects the node. Setting a hidden node is ignored.</summary>
        public UltraTreeNode ActiveNode
        {
            set
            {
                if (value.Native.TreeView == this)
                {
                    this.SelectedNode = value.Native;
                }
            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            UltraTreeNode node = FromNative(e.Node);
            if (node == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            TreeViewHitTestInfo hit = this.HitTest(e.Location);
            if (hit != null && hit.Location == TreeViewHitTestLocations.PlusMinus)
            {
                return;
            }
            this.NodeClick?.Invoke(this, new NodeEventArgs(node));
        }

        private static UltraTreeNode FromNative(TreeNode native)
        {
            NativeNode own = native as NativeNode;
            return own == null ? null : own.Owner;
        }
    }

    /// <summary>The TreeView node behind an <see cref="UltraTreeNode"/>.</summary>
    internal class NativeNode : TreeNode
    {
        public NativeNode(UltraTreeNode owner)
        {
            this.Owner = owner;
        }

        public UltraTreeNode Owner { get; }
    }

    /// <summary>A node with a key, text, child nodes and a visibility flag.</summary>
    public class UltraTreeNode
    {
        private bool visible = true;

        public UltraTreeNode(string key, string text)
        {
            this.Key = key;
            this.Native = new NativeNode(this);
            this.Native.Name = key;
            this.Native.Text = text;
            this.Nodes = new TreeNodesCollection(null, this);
        }

        internal NativeNode Native { get; }

        /// <summary>The collection holding this node, or null.</summary>
        internal TreeNodesCollection ParentCollection { get; set; }

        public string Key { get; }

        public string Text
        {
            get { return this.Native.Text; }
        }

        public TreeNodesCollection Nodes { get; }

        /// <summary>The parent node, or null for a top-level node.</summary>
        public UltraTreeNode Parent { get; internal set; }

        /// <summary>A hidden node is kept here but taken out of the TreeView.</summary>
        public bool Visible
        {
            get
            {
                return this.visible;
            }
            set
            {
                this.visible = value;
                this.ParentCollection.SyncNative(this);
            }
        }

        public bool Expanded
        {
            set
            {
                if (value)
                {
                    this.Native.Expand();
                }
                else
                {
                    this.Native.Collapse();
                }
            }
        }
    }

    /// <summary>The child nodes of a tree or of a node, hidden ones included, by key.</summary>
    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly List<UltraTreeNode> items = new List<UltraTreeNode>();
        private readonly UltraTree tree;
        private readonly UltraTreeNode parentNode;

        internal TreeNodesCollection(UltraTree tree, UltraTreeNode parentNode)
        {
            this.tree = tree;
            this.parentNode = parentNode;
        }

        private TreeNodeCollection NativeNodes
        {
            get { return this.parentNode != null ? this.parentNode.Native.Nodes : this.tree.NativeNodes; }
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        public UltraTreeNode this[int index]
        {
            get { return this.items[index]; }
        }

        public UltraTreeNode this[string key]
        {
            get { return this.items[this.IndexOf(key)]; }
        }

        /// <summary>Position of the node with that key (hidden nodes count), or -1.</summary>
        public int IndexOf(string key)
        {
            return this.items.FindIndex(n => n.Key == key);
        }

        /// <summary>Appends a new node; callers take a key that is not here.</summary>
        public UltraTreeNode Add(string key, string text)
        {
            UltraTreeNode node = new UltraTreeNode(key, text);
            this.Insert(this.items.Count, node);
            return node;
        }

        /// <summary>Inserts a new node; callers take a key that is not here.</summary>
        public void Insert(int index, UltraTreeNode node)
        {
            this.items.Insert(index, node);
            node.ParentCollection = this;
            node.Parent = this.parentNode;
            this.SyncNative(node);
        }

        public void RemoveAt(int index)
        {
            UltraTreeNode node = this.items[index];
            this.items.RemoveAt(index);
            if (node.Native.Parent != null || node.Native.TreeView != null)
            {
                node.Native.Remove();
            }
            node.ParentCollection = null;
            node.Parent = null;
        }

        public void Clear()
        {
            foreach (UltraTreeNode node in this.items)
            {
                node.ParentCollection = null;
                node.Parent = null;
            }
            this.items.Clear();
            this.NativeNodes.Clear();
        }

        /// <summary>Puts the node's TreeView node in or out of the TreeView, after the shown nodes before it.</summary>
        internal void SyncNative(UltraTreeNode node)
        {
            TreeNodeCollection natives = this.NativeNodes;
            bool shown = natives.Contains(node.Native);
            if (node.Visible && !shown)
            {
                int position = 0;
                foreach (UltraTreeNode before in this.items)
                {
                    if (before == node)
                    {
                        break;
                    }
                    if (before.Visible)
                    {
                        position++;
                    }
                }
                natives.Insert(position, node.Native);
            }
            else if (!node.Visible && shown)
            {
                node.Native.Remove();
            }
        }

        public IEnumerator<UltraTreeNode> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
