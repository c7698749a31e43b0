namespace Hand.Fendevio.Shotoku23
{
    using System;
    using System.Windows.Forms;

    /// <summary>魔法陣 所得税 平成23年度版を起動します</summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created; calling it later throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
