/*
 * Input screen whose constructor stores the DataManager in D, then passes twelve X_ZEIRISHI field
 * names to LayoutFields. Unlike the other screens, it names its fields explicitly. It also exposes
 * a settable MessageManagerLambda property, which the constructor leaves unassigned.
 */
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
            // 税理士の情報は作業用項目に入力し、計算（CalculateKZKIHO など）が税理士情報の帳票へ写す
            LayoutFields("X_ZEIRISHIKBN", "X_ZEIRISHINM", "X_ZEIRISHIKATAGAKI", "X_ZEIRISHIJIMUSYONM", "X_ZEIRISHIADR",
                "X_ZEIRISHITELtel1", "X_ZEIRISHITELtel2", "X_ZEIRISHITELtel3", "X_ZEIRISHISYOZOKU", "X_ZEIRISHISHIBU",
                "X_ZEIRISHINumber", "X_ZEIRISHIHOJINNumber");
        }

        /// <summary>共通のメッセージ</summary>
        public MessageManager MessageManagerLambda { get; set; }
    }
}
