namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データ繰越・準備入力データ読込の画面です。繰越では通常のデータを、変換では準備データを一覧から選びます。
    /// </summary>
    public class FormConvert : FormOpenBase
    {
        public FormConvert(ConvertType convertType_)
        {
            Junbi = convertType_ == ConvertType.変換;
        }
    }
}
