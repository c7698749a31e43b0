/*
 * Loads the Lambda section of the common settings file into a ConfigSetting, with defaults for
 * anything absent, and writes it back on Save. ConfigSetting parses each attribute once in its
 * constructor. Save rebuilds the section from the five properties alone, so any other attribute or
 * child in the file's section is not kept. ProductType lives only in memory and is never written.
 */
namespace Hand.Fendevio.Lambda
{
    using System;
    using System.Xml.Linq;
    using Hand.Fendevio.Lambda.Controls;

    /// <summary>
    /// アプリケーションの設定です。共通設定ファイル（CommonConfigFile）の要素 "Lambda" に保存します。
    /// </summary>
    public class ConfigManager
    {
        /// <summary>共通設定ファイルの要素名</summary>
        private const string SectionName = "Lambda";

        private static ConfigManager _instance;

        /// <summary>設定ファイルから読み込みます</summary>
        public ConfigManager()
        {
            Setting = new ConfigSetting(CommonConfigFile.Read(SectionName));
        }

        /// <summary>アプリケーションで共有するインスタンスを取得します</summary>
        public static ConfigManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ConfigManager();
            }
            return _instance;
        }

        /// <summary>設定の値</summary>
        public ConfigSetting Setting { get; private set; }

        /// <summary>起動している製品</summary>
        public ProductType ProductType { get; set; }

        /// <summary>設定を使う製品の版（Setting.Ban に入り、保存されます）</summary>
        public string Ban
        {
            // Ban can only be set. The value goes straight into Setting and reaches the file on
            // the next Save.
            set { Setting.Ban = value; }
        }

        /// <summary>設定を保存します</summary>
        public void Save()
        {
            CommonConfigFile.Write(Setting.ToElement(SectionName));
        }
    }

    /// <summary>
    /// 設定の値です。
    /// </summary>
    public class ConfigSetting
    {
        internal ConfigSetting(XElement section_)
        {
            Ban = (string)section_.Attribute("Ban") ?? string.Empty;
            ListVersion = (string)section_.Attribute("ListVersion") ?? string.Empty;
            // A missing attribute gives null and so the default. A value that is not a valid XML
            // boolean throws instead.
            IsStartPageShow = (bool?)section_.Attribute("IsStartPageShow") ?? true;
            IsDebugMode = (bool?)section_.Attribute("IsDebugMode") ?? false;
            LaColorIndex color;
            // A missing or unparseable ColorIndex falls back to Menu; TryParse on a null string
            // returns false.
            ColorIndex = Enum.TryParse((string)section_.Attribute("ColorIndex"), out color) ? color : LaColorIndex.Menu;
        }

        /// <summary>設定を保存した製品の版</summary>
        public string Ban { get; internal set; }

        /// <summary>入力履歴リストを更新した時のプログラムのバージョン</summary>
        public string ListVersion { get; set; }

        /// <summary>起動時に「開く」画面（最近使用したファイル）を表示するか</summary>
        public bool IsStartPageShow { get; set; }

        /// <summary>デバッグ用のメニューを表示するか</summary>
        public bool IsDebugMode { get; set; }

        /// <summary>計算項目の色</summary>
        public LaColorIndex ColorIndex { get; set; }

        /// <summary>
        /// 前の版の設定を引き継いだ時に直します。入力履歴リストは新しい版で一度更新させます。
        /// </summary>
        public void OldConfigFix()
        {
            // Clearing it makes the inherited setting look the same as a new one that has never
            // recorded a list version.
            ListVersion = string.Empty;
        }

        internal XElement ToElement(string name_)
        {
            return new XElement(name_,
                new XAttribute("Ban", Ban),
                new XAttribute("ListVersion", ListVersion),
                new XAttribute("IsStartPageShow", IsStartPageShow),
                new XAttribute("IsDebugMode", IsDebugMode),
                new XAttribute("ColorIndex", ColorIndex));
        }
    }
}
