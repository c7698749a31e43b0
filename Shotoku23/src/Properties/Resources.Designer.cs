namespace Hand.Fendevio.Shotoku23.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>プログラムのリソース（子画面のアイコン）です</summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Hand.Fendevio.Shotoku23.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Icon Kihon => (Icon)ResourceManager.GetObject("Kihon");

        internal static Icon Shinkoku => (Icon)ResourceManager.GetObject("Shinkoku");

        internal static Icon Kessan => (Icon)ResourceManager.GetObject("Kessan");

        internal static Icon Keisan => (Icon)ResourceManager.GetObject("Keisan");

        internal static Icon Denshi => (Icon)ResourceManager.GetObject("Denshi");

        internal static Icon Noufuk => (Icon)ResourceManager.GetObject("Noufuk");
    }
}
