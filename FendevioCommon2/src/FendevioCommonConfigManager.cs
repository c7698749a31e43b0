/*
 * Keeps per-product, per-version settings under one section of the common settings file. The
 * manager reads the section once, when GetInstance first creates it, and wraps the XElement in
 * FendevioCommonSetting. Changes such as OldConfigTransfar edit that element in memory only, and
 * Save writes the whole section back through CommonConfigFile.Write, replacing what the file held.
 */
namespace Hand.Fendevio.FendevioCommon2
{
    using System.Linq;
    using System.Xml.Linq;
    using Hand.Fendevio.Lambda;

    /// <summary>
    /// 製品に共通の設定です。共通設定ファイル（CommonConfigFile）の要素 "FendevioCommon" に、
    /// 製品と版ごとの要素（Product Type="…" Ban="…"）として保存します。
    /// </summary>
    public class FendevioCommonConfigManager
    {
        /// <summary>共通設定ファイルの要素名</summary>
        private const string SectionName = "FendevioCommon";

        private static FendevioCommonConfigManager _instance;

        private FendevioCommonConfigManager()
        {
            // If the file has no such section, Read returns a new empty element, so Setting is not
            // null.
            Setting = new FendevioCommonSetting(CommonConfigFile.Read(SectionName));
        }

        /// <summary>アプリケーションで共有するインスタンスを取得します</summary>
        public static FendevioCommonConfigManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new FendevioCommonConfigManager();
            }
            return _instance;
        }

        /// <summary>設定の値</summary>
        public FendevioCommonSetting Setting { get; private set; }

        /// <summary>設定を保存します</summary>
        public void Save()
        {
            CommonConfigFile.Write(Setting.Section);
        }
    }

    /// <summary>
    /// 製品に共通の設定の値（製品と版ごと）です。
    /// </summary>
    public class FendevioCommonSetting
    {
        internal FendevioCommonSetting(XElement section_)
        {
            Section = section_;
        }

        internal XElement Section { get; private set; }

        /// <summary>
        /// 前の版（oldBan_）の設定を新しい版（newBan_）に写します。新しい版の設定が既にある時は何もしません。
        /// </summary>
        public void OldConfigTransfar(ProductType productType_, string newBan_, string oldBan_)
        {
            if (Find(productType_, newBan_) != null)
            {
                return;
            }
            XElement old = Find(productType_, oldBan_);
            if (old == null)
            {
                return;
            }
            // The copy is deep, so setting its Ban leaves the old element unchanged. For example,
            // with oldBan_ "1" and newBan_ "2", the section then holds both a Ban="1" and a
            // Ban="2" Product element.
            XElement copy = new XElement(old);
            copy.SetAttributeValue("Ban", newBan_);
            Section.Add(copy);
        }

        private XElement Find(ProductType productType_, string ban_)
        {
            // Type is compared with the enum member's name. A missing attribute reads as null and
            // matches only a null ban_, and the first match in document order wins.
            return Section.Elements("Product").FirstOrDefault(e => (string)e.Attribute("Type") == productType_.ToString() && (string)e.Attribute("Ban") == ban_);
        }
    }
}
