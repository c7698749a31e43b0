namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データを開く画面です。データフォルダの通常のデータを一覧から選びます。
    /// </summary>
    public class FormOpen : FormOpenBase
    {
    }
}
