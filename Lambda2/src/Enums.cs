namespace Hand.Fendevio.Lambda
{
    /// <summary>項目の属性</summary>
    public enum FieldAttribute
    {
        NumberEdit,
        HandInput,
        Source,
        Edit,
        PROTECT,
        WHITE,
        INVISIBLE,
        読取,
        移動,
        読出専用,
        入力可能,
        SakiSitei,
        NonSitei,
        R_適用項目,
        R_ﾆｭｳﾘｮｸ,
    }

    /// <summary>データのステータス</summary>
    public enum DataStatusType
    {
        Start,
        作業中,
        完了,
    }

    /// <summary>申告区分</summary>
    public enum ShinkokuKubunCD
    {
        通常 = 1,
        修正申告 = 2,
        更正の請求 = 3,
    }

    /// <summary>製品の種類</summary>
    public enum ProductType
    {
        Shotoku23 = 1,
    }

    /// <summary>旧データを読み込む時のバージョンアップの扱い</summary>
    public enum OldTSetVersionUpType
    {
        確認しない = 1,
        標準 = 3,
    }

    /// <summary>データファイルの形式</summary>
    public enum DBType
    {
        Xml = 1,
        CompressXml = 3,
    }

    /// <summary>データ変換の種類</summary>
    public enum ConvertType
    {
        繰越,
        変換,
    }

    /// <summary>メッセージのアイコン</summary>
    public enum MessageIconType
    {
        Error = 1,
        Warning = 2,
        Question = 3,
        Infomation = 4,
    }
}
