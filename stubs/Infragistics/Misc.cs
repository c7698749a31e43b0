// Stand-in for the Infragistics control suite.
// Infragistics.Win.Misc: button and group box on their WinForms counterparts.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A plain WinForms button.</summary>
    public class UltraButton : Button
    {
    }

    /// <summary>A plain WinForms group box that accepts designer initialisation.</summary>
    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
