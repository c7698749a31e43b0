/*
 * Holds one cell's printable state between building and drawing. That state covers the item name,
 * text lines with per-line justify flags, sign, placement, font and stretch. DrawClass creates the
 * record with the cell's rectangle, fills it, passes it through its events, and draws its text
 * only while IsPrint is true.
 */
namespace Hand.Fendevio.Lambda.Print
{
    using System;
    using System.Drawing;

    /// <summary>
    /// 出力レコード：頁のレイアウトの欄1つに印刷する内容です。
    /// DrawClass が欄ごとに作り、OnDataManager で値を入れ、各コールバックが直した後、IsPrint なら Text を Range に印刷します。
    /// </summary>
    public class OutRecClass
    {
        /// <summary>
        /// A new record has one empty line and one justify flag set to false.
        /// </summary>
        private string[] text = { string.Empty };
        private bool[] isJustify = new bool[1];

        internal OutRecClass(FieldNameClass fieldName_, RectangleF range_, Font font_, JyokenClass jyoken_)
        {
            FieldName = fieldName_;
            Range = range_;
            // Frame keeps the layout rectangle even if a handler moves Range, so blank-form frames
            // stay where the layout put them.
            Frame = range_;
            Font = font_;
            Jyoken = jyoken_;
            IsPrint = true;
            Stretch = 1f;
            // Each record gets its own StringFormat. Changing its alignment, as DrawClass does for
            // amounts, therefore affects only this cell.
            Position = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip) { LineAlignment = StringAlignment.Center };
        }

        /// <summary>欄の項目名</summary>
        public FieldNameClass FieldName { get; set; }

        /// <summary>印刷する文字。要素ごとに1行で、欄の高さを行数で分けて印刷します</summary>
        public string[] Text
        {
            get { return text; }
            set
            {
                text = value;
                // The flags array grows with Text but never shrinks, so flags already set stay at
                // their indexes.
                if (isJustify.Length < value.Length)
                {
                    Array.Resize(ref isJustify, value.Length);
                }
            }
        }

        /// <summary>Text の行ごとに、欄の幅に均等割付するか</summary>
        public bool[] IsJustify
        {
            get { return isJustify; }
        }

        /// <summary>印刷するか</summary>
        public bool IsPrint { get; set; }

        /// <summary>負の値か。Text は符号のない数字で、符号は欄の左端に別に印刷します</summary>
        public bool IsMinus { get; set; }

        /// <summary>印刷する範囲（頁の座標、ポイント）</summary>
        public RectangleF Range { get; set; }

        /// <summary>欄の中の文字の揃え方</summary>
        public StringFormat Position { get; set; }

        /// <summary>印刷する文字のフォント</summary>
        public Font Font { get; set; }

        /// <summary>文字の横の伸縮率（1 でそのまま）</summary>
        public float Stretch { get; set; }

        /// <summary>欄の印刷条件</summary>
        public JyokenClass Jyoken { get; set; }

        /// <summary>レイアウトの欄の枠（白紙印刷で描く）</summary>
        internal RectangleF Frame { get; set; }

        /// <summary>白紙印刷で枠の見出しに書く文字と場所（無ければ空）</summary>
        internal string Caption { get; set; }

        internal RectangleF CaptionRange { get; set; }
    }
}
