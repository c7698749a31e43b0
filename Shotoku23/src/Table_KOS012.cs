/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 被災減免額の計算書（その２）の入力画面
    /// </summary>
    public class Table_KOS012 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOS012(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
