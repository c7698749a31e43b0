namespace Hand.Fendevio.Lambda
{
    using System.Xml.Linq;

    /// <summary>
    /// 税理士マスター（税理士自身の氏名・事務所・所在地・電話・税理士番号・所属税理士会/支部）です。
    /// 共通設定ファイルの要素 ZeirishiMaster に、作業用項目名（X_ZEIRISHI…）の要素として持ちます。
    /// </summary>
    public static class FormZeirishiMaster
    {
        /// <summary>マスターに持つ作業用項目</summary>
        private static readonly string[] Fields =
        {
            "X_ZEIRISHIKBN",
            "X_ZEIRISHIADR",
            "X_ZEIRISHIJIMUSYONM",
            "X_ZEIRISHIKATAGAKI",
            "X_ZEIRISHINM",
            "X_ZEIRISHITELtel1",
            "X_ZEIRISHITELtel2",
            "X_ZEIRISHITELtel3",
            "X_ZEIRISHISYOZOKU",
            "X_ZEIRISHISHIBU",
            "X_ZEIRISHINumber",
            "X_ZEIRISHIHOJINNumber",
        };

        /// <summary>新しいデータに税理士マスターの値を設定します（マスターにない項目はそのまま）</summary>
        public static void DefaultZeirishiSet(DataManager D)
        {
            XElement master = CommonConfigFile.Read("ZeirishiMaster");
            bool invoke = D.InvokeEvent;
            bool written = false;
            D.InvokeEvent = false;
            try
            {
                foreach (string field in Fields)
                {
                    XElement value = master.Element(field);
                    if (value != null)
                    {
                        D[field].SS = value.Value;
                        written = true;
                    }
                }
            }
            finally
            {
                D.InvokeEvent = invoke;
            }
            if (written)
            {
                D.Recalculate(D.AllCalculate);
            }
        }
    }
}
