/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 青色決算書（不動産所得用）四頁の入力画面
    /// </summary>
    public class Table_KOA224 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOA224(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
