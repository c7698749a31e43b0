/*
 * Opens the help PDF named by pdfName, found in the program folder, with the system viewer, and
 * shows a warning when the file is absent.
 */
namespace Hand.Fendevio.Lambda
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// ヘルプ（PDF）を表示します。
    /// </summary>
    public static class ShowHelp
    {
        /// <summary>ヘルプの PDF のファイル名（プログラムのフォルダーにあります）</summary>
        public static string pdfName;

        /// <summary>
        /// ヘルプの PDF をデスクトップの表示ソフトで開きます。ファイルがない時はメッセージを表示します。
        /// </summary>
        /// <param name="page_">ページ（0 は先頭。表示ソフトにページを渡す方法がないため、ファイルを開くだけです）</param>
        public static void ShowPDFHelp(int page_)
        {
            // When pdfName is null the path is the program folder itself, which File.Exists
            // reports as false, so the warning is shown.
            string path = Path.Combine(Application.StartupPath, pdfName ?? string.Empty);
            if (!File.Exists(path))
            {
                MessageManager.SimpleMessageShow("ヘルプ", "ShowHelp", "ヘルプファイルが見つかりません。", path, MessageIconType.Warning);
                return;
            }
            // On Unix, xdg-open gets the path in quotes so spaces in it survive. Elsewhere,
            // Process.Start hands the file to the viewer the shell associates with it.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + path + "\"");
            }
            else
            {
                Process.Start(path);
            }
        }
    }
}
