namespace Hand.Fendevio.Lambda.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>見出しなど、入力しない文字のセルです（.resx では "X,Y,幅,高さ,文字" の文字列）</summary>
    [Serializable]
    [TypeConverter(typeof(FixedCellConverter))]
    public class FixedCell
    {
        /// <summary>表示する文字</summary>
        public string Text { get; set; }

        /// <summary>行の中での位置と大きさ</summary>
        public Rectangle Bounds { get; set; }
    }
}
