namespace Hand.Fendevio.Lambda.Controls
{
    using System;

    /// <summary>入力セル1つの定義です</summary>
    [Serializable]
    public partial class Cell
    {
        /// <summary>入力できる最大のバイト数（Shift_JIS、全角は2バイト）。0 は制限なし</summary>
        public int MaxInt { get; set; }
    }
}
