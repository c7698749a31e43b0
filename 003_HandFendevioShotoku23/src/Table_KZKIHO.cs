using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 税理士情報の入力画面
    /// </summary>
    public class Table_KZKIHO : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KZKIHO(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }

        /// <summary>共通のメッセージ</summary>
        public MessageManager MessageManagerLambda { get; set; }
    }
}
