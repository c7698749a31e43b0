/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 変動所得・臨時所得の平均課税の計算書の入力画面
    /// </summary>
    public class Table_KOB010 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOB010(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
