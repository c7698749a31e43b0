namespace Hand.Fendevio.Lambda.Controls
{
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>入力セル1つの定義です（.resx では "項目名,X,Y,幅,高さ[,最大バイト数]" の文字列）</summary>
    [TypeConverter(typeof(CellConverter))]
    public partial class Cell
    {
        /// <summary>項目名（固定項目 FFFFFF_T_a_b_c、明細項目 FFFFFF_D_n_Ck）</summary>
        public string FieldNo { get; set; }

        /// <summary>行（明細は1件の行）の中での位置と大きさ</summary>
        public Rectangle Bounds { get; set; }
    }
}
