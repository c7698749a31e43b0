/*
 * Lays out a header panel, a scrolling detail panel and a footer panel, and fills the detail panel
 * with one line panel per DataRow. Build runs once and creates the fixed parts. After that,
 * assigning DataRows through Meisai calls DataRowsChanged, which rebuilds the lines when the count
 * changes and then shows every value again. Each line holds its cursor label first, followed by
 * the detail labels and boxes shifted right by the cursor width. CurrentRowNum and FindCell depend
 * on that order.
 */
namespace Hand.Fendevio.Lambda.Controls
{
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 明細の表です。見出し（HeaderFixedCells）、明細の行（MeisaiCells・MeisaiFixedCells を1件ごとに）、
    /// 合計などの行（FooterCells・FooterFixedCells）を上から並べます。
    /// </summary>
    public class RowList : Row
    {
        private readonly Panel _header = new Panel();
        private readonly Panel _footer = new Panel();
        /// <summary>
        /// One panel per displayed DataRow at the same index; BuildLines always adds the cursor
        /// label as its first control.
        /// </summary>
        private readonly List<Panel> _lines = new List<Panel>();
        /// <summary>
        /// Footer boxes are kept apart from the base Row boxes so that ShowValues and FindCell can
        /// search them first.
        /// </summary>
        private readonly List<laTextBox> _footerBoxes = new List<laTextBox>();
        /// <summary>
        /// Kept even when no lines exist, so BuildLines draws the marker on the right line later.
        /// </summary>
        private int _currentRowNum;

        public RowList()
        {
            // Meisai is created here because the DataRows property forwards to it.
            meisai = new Meisai(this);
            HeaderFixedCells = new List<FixedCell>();
            MeisaiCells = new List<Cell>();
            MeisaiFixedCells = new List<FixedCell>();
            FooterCells = new List<Cell>();
            FooterFixedCells = new List<FixedCell>();
            AlternatingRowColor = SystemColors.Window;
            ShowRowCursor = true;
            RowCursorWidth = 15;
            HeaderHeight = 21;
        }

        /// <summary>明細部分（DataRows を持つ）</summary>
        public Meisai meisai { get; private set; }

        /// <summary>表示する明細の行（meisai.DataRows と同じ）</summary>
        public DataRow[] DataRows
        {
            get { return meisai.DataRows; }
            set { meisai.DataRows = value; }
        }

        /// <summary>明細の既定の行数（画面はこの数まで空の行を作り、明細部分の高さをこの数で分ける）</summary>
        public int DesignRowCount { get; set; }

        /// <summary>見出しの文字のセル</summary>
        public List<FixedCell> HeaderFixedCells { get; private set; }

        /// <summary>明細1件の入力セル</summary>
        public List<Cell> MeisaiCells { get; private set; }

        /// <summary>明細1件の文字のセル</summary>
        public List<FixedCell> MeisaiFixedCells { get; private set; }

        /// <summary>下の行の入力セル（合計などの固定項目）</summary>
        public List<Cell> FooterCells { get; private set; }

        /// <summary>下の行の文字のセル</summary>
        public List<FixedCell> FooterFixedCells { get; private set; }

        public int HeaderHeight { get; set; }
        public int HeaderWidth { get; set; }
        public int FooterHeight { get; set; }
        public int FooterWidth { get; set; }

        /// <summary>奇数番目（2件目、4件目…）の明細の背景色</summary>
        public Color AlternatingRowColor { get; set; }

        /// <summary>明細の種類</summary>
        public MeisaiType GridType { get; set; }

        /// <summary>左端の行カーソル（▶）の幅</summary>
        public int RowCursorWidth { get; set; }

        /// <summary>行カーソルを表示するか</summary>
        public bool ShowRowCursor { get; set; }

        /// <summary>列カーソルを表示するか</summary>
        public bool ShowColumnCursor { get; set; }

        /// <summary>列カーソルの高さ</summary>
        public int ColumnCursorHeight { get; set; }

        /// <summary>入力中の明細の行番号（0 から）</summary>
        public int CurrentRowNum
        {
            get { return _currentRowNum; }
            set
            {
                _currentRowNum = value;
                // Only the marker text changes; a value outside 0 to LineCount-1 just clears every
                // marker.
                for (int i = 0; i < _lines.Count; i++)
                {
                    _lines[i].Controls[0].Text = i == value ? "▶" : string.Empty;
                }
            }
        }

        /// <summary>表示している明細の行数</summary>
        internal int LineCount => _lines.Count;

        /// <summary>
        /// With the cursor hidden the width is 0, so the header, footer and lines start at the left
        /// edge.
        /// </summary>
        private int CursorWidth => ShowRowCursor ? RowCursorWidth : 0;

        internal override void Build()
        {
            if (IsBuilt)
            {
                return;
            }
            // The base Build runs first and sets the built flag, which the IsBuilt check above
            // then uses to stop repeat calls.
            base.Build();
            SuspendLayout();
            _header.Bounds = new Rectangle(CursorWidth, 0, HeaderWidth, HeaderHeight);
            _header.BackColor = SystemColors.Control;
            foreach (FixedCell cell in HeaderFixedCells)
            {
                AddFixedCell(_header, cell, ContentAlignment.MiddleCenter);
            }
            // Meisai fills the space between the header and the footer; for example, Height 300,
            // HeaderHeight 21 and FooterHeight 40 give a panel at y 21 with height 239.
            meisai.Bounds = new Rectangle(0, HeaderHeight, Width, Height - HeaderHeight - FooterHeight);
            _footer.Bounds = new Rectangle(CursorWidth, Height - FooterHeight, FooterWidth, FooterHeight);
            _footer.BackColor = SystemColors.Control;
            foreach (FixedCell cell in FooterFixedCells)
            {
                AddFixedCell(_footer, cell, ContentAlignment.MiddleCenter);
            }
            foreach (Cell cell in FooterCells)
            {
                _footerBoxes.Add(AddCell(_footer, cell, 0, Point.Empty, SystemColors.Window));
            }
            // Tab order runs header, detail, footer.
            _header.TabIndex = 0;
            meisai.TabIndex = 1;
            _footer.TabIndex = 2;
            Controls.Add(_header);
            Controls.Add(meisai);
            Controls.Add(_footer);
            // Lines are built last because their height comes from the meisai bounds set above.
            BuildLines();
            ResumeLayout();
        }

        /// <summary>明細の行が替わった時：行数が変われば行を作り直し、値を表示し直します</summary>
        internal void DataRowsChanged()
        {
            // Before Build the rows are only stored; Build creates lines for them later.
            if (!IsBuilt)
            {
                return;
            }
            // When the count is unchanged, the existing lines are kept and only their values are
            // refreshed.
            if (_lines.Count != (DataRows == null ? 0 : DataRows.Length))
            {
                BuildLines();
            }
            ShowValues();
        }

        private void BuildLines()
        {
            meisai.SuspendLayout();
            foreach (Panel line in _lines)
            {
                meisai.Controls.Remove(line);
                // Disposing a line also disposes the boxes and labels inside it.
                line.Dispose();
            }
            _lines.Clear();
            int count = DataRows == null ? 0 : DataRows.Length;
            // Each line's height is the detail panel height divided by DesignRowCount, with a
            // 1-pixel gap; for example, 239 / 10 = 23. Lines beyond DesignRowCount sit lower and
            // are reached by scrolling. A DesignRowCount of 0 or less lets one line fill the
            // panel.
            int height = meisai.Height / (DesignRowCount > 0 ? DesignRowCount : 1);
            for (int i = 0; i < count; i++)
            {
                // Odd indexes, meaning the 2nd, 4th and later rows, get AlternatingRowColor.
                Color color = i % 2 == 1 ? AlternatingRowColor : SystemColors.Window;
                Panel line = new Panel();
                line.Bounds = new Rectangle(0, i * height, CursorWidth + HeaderWidth, height - 1);
                line.BackColor = color;
                line.TabIndex = i;
                Label cursor = new Label();
                cursor.Bounds = new Rectangle(0, 0, CursorWidth, height - 1);
                cursor.TextAlign = ContentAlignment.MiddleCenter;
                cursor.BackColor = SystemColors.Control;
                cursor.Text = i == _currentRowNum ? "▶" : string.Empty;
                line.Controls.Add(cursor);
                foreach (FixedCell cell in MeisaiFixedCells)
                {
                    Label label = AddFixedCell(line, cell, ContentAlignment.MiddleCenter);
                    // AddFixedCell places labels at their design position, so each one is moved
                    // right past the cursor.
                    label.Left += CursorWidth;
                }
                foreach (Cell cell in MeisaiCells)
                {
                    // Boxes get the line index as their record number and the cursor width as
                    // their offset.
                    AddCell(line, cell, i, new Point(CursorWidth, 0), color);
                }
                _lines.Add(line);
                meisai.Controls.Add(line);
            }
            meisai.ResumeLayout();
        }

        internal override void ShowValues()
        {
            if (IsStopPaint || DataManager == null)
            {
                return;
            }
            // The base method shows the fixed boxes; footer and detail boxes follow.
            base.ShowValues();
            foreach (laTextBox box in _footerBoxes)
            {
                box.ShowValue(DataManager[box.Cell.FieldNo], CalcColor);
            }
            for (int i = 0; i < _lines.Count; i++)
            {
                foreach (Control control in _lines[i].Controls)
                {
                    laTextBox box = control as laTextBox;
                    if (box != null)
                    {
                        // Each detail box reads its item through DataManager with the line's
                        // DataRow, so line i shows DataRows[i].
                        box.ShowValue(DataManager[box.Cell.FieldNo, DataRows[i]], CalcColor);
                    }
                }
            }
        }

        /// <summary>項目名のセルを探します（明細は行番号 rowIndex_ の行、合計などは下の行）</summary>
        internal override laTextBox FindCell(string fieldNo_, int rowIndex_)
        {
            // Footer boxes are searched first, then the base fixed boxes; only when neither has
            // the field is line rowIndex_ searched, and an index outside the lines returns null.
            laTextBox found = _footerBoxes.Find(b => b.Cell.FieldNo == fieldNo_) ?? base.FindCell(fieldNo_, rowIndex_);
            if (found != null || rowIndex_ < 0 || rowIndex_ >= _lines.Count)
            {
                return found;
            }
            foreach (Control control in _lines[rowIndex_].Controls)
            {
                laTextBox box = control as laTextBox;
                if (box != null && box.Cell.FieldNo == fieldNo_)
                {
                    return box;
                }
            }
            return null;
        }
    }
}
