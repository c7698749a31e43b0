namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 準備入力データを開く画面です。データフォルダの準備データを一覧から選びます。
    /// </summary>
    public class FormJunbiInput : FormOpenBase
    {
    }
}
