using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 申告書Ａ（所得から差し引かれる金額）の入力画面
    /// </summary>
    public class Table_KOA012 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOA012(DataManager D_)
        {
            // Set before LayoutFields so D is already assigned when layout runs.
            D = D_;
            LayoutFields();
        }
    }
}
