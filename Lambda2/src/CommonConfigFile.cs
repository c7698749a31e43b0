/*
 * Stores several settings sections as child elements of one XML root, so each settings class reads
 * and writes its own section without touching the others. Every Read and Write loads the file
 * again.
 */
namespace Hand.Fendevio.Lambda
{
    using System;
    using System.IO;
    using System.Xml.Linq;

    /// <summary>
    /// 共通設定ファイル（CommonApplicationData/魔法陣/CommonConfig.setting）です。
    /// 設定を持つクラスごとに1つの要素を持ち、空のファイルは既定値です。
    /// </summary>
    public static class CommonConfigFile
    {
        /// <summary>ファイルのパス</summary>
        public static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "魔法陣", "CommonConfig.setting");

        /// <summary>要素を読みます（ない時は空の要素）</summary>
        public static XElement Read(string name_)
        {
            return Load().Element(name_) ?? new XElement(name_);
        }

        /// <summary>要素を書きます（他の要素はそのまま）</summary>
        public static void Write(XElement section_)
        {
            XElement root = Load();
            // Only the first element with that name is removed, and the new one is appended at the
            // end. For example, writing "Lambda" into a root holding FendevioCommon then Lambda
            // leaves FendevioCommon untouched.
            root.Element(section_.Name)?.Remove();
            root.Add(section_);
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            root.Save(FilePath);
        }

        private static XElement Load()
        {
            FileInfo file = new FileInfo(FilePath);
            return file.Exists && file.Length > 0 ? XElement.Load(FilePath) : new XElement("CommonConfig");
        }
    }
}
