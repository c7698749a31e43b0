// Stand-in for the Infragistics control suite.
// Infragistics.Win.UltraWinDock: the dock manager only holds its settings; the docking area is
// a panel docked at the left of its form and the dockable window fills it.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>Default settings of dock groups. Held only.</summary>
    public class DockGroupSettings
    {
        public bool ForceSerialization { get; set; }
    }

    /// <summary>Default settings of dock panes. Held only.</summary>
    public class DockPaneSettings
    {
        public bool ForceSerialization { get; set; }
    }

    /// <summary>Settings of the window navigator. Held only.</summary>
    public class DockNavigatorSettings
    {
        public Appearance ItemDescriptionAreaAppearance { get; set; } = new Appearance();

        public string MdiListCaption { get; set; } = "";

        public Appearance SelectedItemAppearance { get; set; } = new Appearance();
    }

    /// <summary>A holder of docking settings; it moves nothing.</summary>
    public class UltraDockManager : Component, ISupportInitialize
    {
        public DockGroupSettings DefaultGroupSettings { get; } = new DockGroupSettings();

        public DockPaneSettings DefaultPaneSettings { get; } = new DockPaneSettings();

        public DockNavigatorSettings NavigatorSettings { get; } = new DockNavigatorSettings();

        public bool Visible { get; set; } = true;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Where an unpinned pane would fly out. Never shown in the stand-in.</summary>
    public class AutoHideControl : Panel
    {
        public AutoHideControl()
        {
            this.Visible = false;
        }
    }

    /// <summary>A strip for tabs of unpinned panes. A plain panel; none are unpinned in the stand-in.</summary>
    public class UnpinnedTabArea : Panel
    {
    }

    /// <summary>A panel docked at the left of its parent; a child added without Dock fills it.</summary>
    public class WindowDockingArea : Panel
    {
        public WindowDockingArea()
        {
            this.Dock = DockStyle.Left;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control.Dock == DockStyle.None)
            {
                e.Control.Dock = DockStyle.Fill;
            }
        }
    }

    /// <summary>A pane. A plain panel; its children dock themselves.</summary>
    public class DockableWindow : Panel
    {
    }
}
