// Stand-in for the Infragistics control suite.
// Infragistics.Win.UltraWinTabbedMdi: the tabbed-MDI manager only holds its settings; the MDI
// children show as ordinary MDI windows of their parent.
using System.ComponentModel;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    /// <summary>Settings of the tab groups. Held only.</summary>
    public class MdiTabGroupSettings
    {
        public UIElementButtonStyle ButtonStyle { get; set; }

        public TabCloseButtonLocation CloseButtonLocation { get; set; }

        public UIElementButtonStyle TabButtonStyle { get; set; }

        public TabStyle TabStyle { get; set; }
    }

    /// <summary>Settings of the tabs. Held only.</summary>
    public class MdiTabSettings
    {
        public Appearance ActiveTabAppearance { get; set; } = new Appearance();

        public DefaultableBoolean AllowClose { get; set; }

        public DefaultableBoolean DisplayFormIcon { get; set; }

        public DefaultableBoolean HotTrack { get; set; }

        public Appearance HotTrackTabAppearance { get; set; } = new Appearance();
    }

    /// <summary>A holder of tabbed-MDI settings; it changes nothing on the forms.</summary>
    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        public MdiTabGroupSettings TabGroupSettings { get; } = new MdiTabGroupSettings();

        public MdiTabSettings TabSettings { get; } = new MdiTabSettings();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
