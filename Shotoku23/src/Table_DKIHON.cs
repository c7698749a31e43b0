using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 特殊番号入力の入力画面
    /// </summary>
    public class Table_DKIHON : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_DKIHON(DataManager D_)
        {
            // Set before LayoutFields so D is already assigned when layout runs.
            D = D_;
            LayoutFields();
        }
    }
}
