/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 申告書第五表（修正申告書）の入力画面
    /// </summary>
    public class Table_KOA029 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOA029(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
