/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 申告書Ｂ（収入金額・所得金額：損失申告用）の入力画面
    /// </summary>
    public class Table_KOA023 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOA023(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
