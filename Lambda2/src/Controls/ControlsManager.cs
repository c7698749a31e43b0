/*
 * Holds values shared by the screen controls: one lazily created instance that records the
 * screen's horizontal DPI, and a color lookup for LaColorIndex.
 */
namespace Hand.Fendevio.Lambda.Controls
{
    using System;
    using System.Drawing;

    /// <summary>画面の部品が共通に使う値です</summary>
    public class ControlsManager
    {
        private static ControlsManager _instance;

        private ControlsManager()
        {
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                // The value is read once, when GetInstance first runs, and kept for the life of
                // the process.
                DPI = graphics.DpiX;
            }
        }

        /// <summary>ただ1つのインスタンスを返します</summary>
        public static ControlsManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ControlsManager();
            }
            return _instance;
        }

        /// <summary>画面の解像度（標準は 96）</summary>
        public float DPI { get; private set; }

        /// <summary>色の番号の色を返します</summary>
        internal static Color GetColor(LaColorIndex index_)
        {
            switch (index_)
            {
                case LaColorIndex.Menu:
                    return SystemColors.Menu;
                case LaColorIndex.Info:
                    return SystemColors.Info;
                default:
                    // Other members are looked up as named colors by their enum name, so a member
                    // named Red would give Color.Red.
                    return Color.FromName(index_.ToString());
            }
        }
    }
}
