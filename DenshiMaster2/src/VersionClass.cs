namespace Hand.Fendevio.Athena.DenshiMaster2
{
    using System;
    using System.Reflection;

    /// <summary>バージョン情報クラス</summary>
    public class VersionClass
    {
        /// <summary>バージョンを取得</summary>
        /// <returns>バージョン情報</returns>
        public static string GetVersion()
        {
            try
            {
                // 実行中のアセンブリを取得
                Assembly aExeAssembly = System.Reflection.Assembly.GetExecutingAssembly();

                // バージョン情報の取得
                System.Version aVersion = aExeAssembly.GetName().Version;

                return aVersion.ToString();
            }
            catch (Exception)
            {
            }
            // Reached only after a caught exception, so callers get "" instead of an error and
            // must treat empty as an unknown version.
            return "";
        }
    }
}
