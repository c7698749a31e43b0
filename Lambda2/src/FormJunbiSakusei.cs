namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 準備データ作成の画面です。翌年度の準備データのもとにするデータを一覧から選びます。
    /// </summary>
    public class FormJunbiSakusei : FormOpenBase
    {
        public FormJunbiSakusei()
        {
            // FormJunbiInput leaves Junbi as FormOpenBase sets it, but this screen turns it off.
            Junbi = false;
        }
    }
}
