// Stand-in for the Infragistics control suite.
// Infragistics.Win: the shared appearance type and enums.
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>A tri-state flag: Default leaves the choice to the control.</summary>
    public enum DefaultableBoolean
    {
        Default,
        True
    }

    /// <summary>Image shown in a tooltip. The stand-in shows none.</summary>
    public enum ToolTipImage
    {
        Default
    }

    /// <summary>How a background is shaded. Held only; callers cast numbers.</summary>
    public enum GradientStyle
    {
    }

    /// <summary>How a button is drawn. Held only; callers cast numbers.</summary>
    public enum UIElementButtonStyle
    {
    }

    /// <summary>Font settings of an <see cref="Appearance"/>.</summary>
    public class FontData
    {
        /// <summary>"True", "False" or "Default".</summary>
        public string BoldAsString { get; set; } = "Default";

        /// <summary>Size in points; 0 means not set.</summary>
        public float SizeInPoints { get; set; }
    }

    /// <summary>Colours and font of a part of a control. Held only.</summary>
    public class Appearance
    {
        public Color BackColor { get; set; } = Color.Empty;

        public Color BackColor2 { get; set; } = Color.Empty;

        public GradientStyle BackGradientStyle { get; set; }

        public FontData FontData { get; } = new FontData();

        public Color ForeColor { get; set; } = Color.Empty;
    }
}
