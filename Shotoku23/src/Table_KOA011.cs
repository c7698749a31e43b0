using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 申告書Ａ（収入金額・所得金額）の入力画面
    /// </summary>
    public class Table_KOA011 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOA011(DataManager D_)
        {
            // Set before LayoutFields so D is already assigned when layout runs.
            D = D_;
            LayoutFields();
        }
    }
}
