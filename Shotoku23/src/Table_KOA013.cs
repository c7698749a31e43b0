using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 申告書Ａ（税金の計算・住民税等）の入力画面（申告書Ｂと同じ入力方法 KOA025_T_1_0_1 の選択を上に持つ）
    /// </summary>
    public class Table_KOA013 : Table_KOA025
    {
        /// <summary>データを設定し、入力方法のラジオボタンと項目を並べます</summary>
        public Table_KOA013(DataManager D_) : base(D_)
        {
        }
    }
}
