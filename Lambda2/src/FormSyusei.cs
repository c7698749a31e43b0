namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 修正申告データ作成の画面です。修正申告のもとにするデータを一覧から選びます。
    /// </summary>
    public class FormSyusei : FormOpenBase
    {
        public FormSyusei()
        {
            Junbi = false;
        }
    }
}
