/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 雑損失の金額の計算書（その２）の入力画面
    /// </summary>
    public class Table_KOS022 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOS022(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
