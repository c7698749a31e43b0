/*
 * Builds a row of fixed-field text boxes and labels from the Cells and FixedCells lists, and moves
 * values between those boxes and a DataManager. Build creates the controls once. ShowValues then
 * pushes each field's DataItem into its box, and changing CalcColor triggers the same refresh.
 * laTextBox hands typed text back through WriteCell, which trims it to the byte limit, strips
 * minus signs for listed fields and marks it as hand input when IsAtrCalc is set. RowList reuses
 * AddCell and AddFixedCell to place cells in its own panels.
 */
namespace Hand.Fendevio.Lambda.Controls
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>固定項目の入力セル（Cells）と文字のセル（FixedCells）を、各セルの位置に並べます</summary>
    public partial class Row
    {
        /// <summary>
        /// Text boxes that Build makes for Cells, in list order; ShowValues and FindCell search
        /// only these.
        /// </summary>
        private readonly List<laTextBox> _boxes = new List<laTextBox>();
        private LaColorIndex _calcColor;
        /// <summary>
        /// Set by the first Build, so later calls return at once and no control is added twice.
        /// </summary>
        private bool _built;

        public Row()
        {
            SetStyle(ControlStyles.Selectable, false);
            FixedCells = new List<FixedCell>();
            Cells = new List<Cell>();
            IsMoveControl = true;
        }

        /// <summary>文字のセル</summary>
        public List<FixedCell> FixedCells { get; private set; }

        /// <summary>入力セル（固定項目）</summary>
        public List<Cell> Cells { get; private set; }

        /// <summary>計算で決まるセルの背景色</summary>
        public LaColorIndex CalcColor
        {
            get { return _calcColor; }
            set
            {
                _calcColor = value;
                // Setting the color redraws straight away, so calculated cells take the new
                // background.
                ShowValues();
            }
        }

        /// <summary>表示するデータ（画面を開く時に画面の D が入る）</summary>
        public DataManager DataManager { get; set; }

        /// <summary>この行で入力中のセル</summary>
        public laTextBox Editor { get; set; }

        /// <summary>true の時、入力した項目を手入力（HandInput）にして計算で書き換えないようにする</summary>
        public bool IsAtrCalc { get; set; }

        /// <summary>true の時、Enter でも次のセルへ移る（false の時は Tab だけ）</summary>
        public bool IsMoveControl { get; set; }

        /// <summary>true の時、セルに入ると行全体が見えるようにスクロールする</summary>
        public bool IsScrollEx { get; set; }

        /// <summary>true の間は値を表示し直さない</summary>
        public bool IsStopPaint { get; set; }

        /// <summary>この行の画面（画面を開く時に入る）</summary>
        public FormMDIBase MDI { get; set; }

        /// <summary>マイナスを入力できない項目の項目名（入力の "-" は取り除く）</summary>
        public ArrayList MinusCancelFNoList { get; set; }

        /// <summary>セルのコントロールを作ります（画面を開く時に1回）</summary>
        internal virtual void Build()
        {
            if (_built)
            {
                return;
            }
            _built = true;
            // Layout is suspended while the controls are added and resumed once at the end.
            SuspendLayout();
            foreach (FixedCell cell in FixedCells)
            {
                AddFixedCell(this, cell, ContentAlignment.MiddleLeft);
            }
            foreach (Cell cell in Cells)
            {
                // Fixed cells use record 0, no offset and the window color.
                _boxes.Add(AddCell(this, cell, 0, Point.Empty, SystemColors.Window));
            }
            ResumeLayout();
        }

        internal bool IsBuilt => _built;

        /// <summary>項目の値を表示し直します</summary>
        internal virtual void ShowValues()
        {
            // Values are not shown until a DataManager is assigned, or while IsStopPaint is set;
            // anything skipped here appears only on a later call.
            if (IsStopPaint || DataManager == null)
            {
                return;
            }
            foreach (laTextBox box in _boxes)
            {
                box.ShowValue(DataManager[box.Cell.FieldNo], CalcColor);
            }
        }

        /// <summary>項目名のセルを探します（固定項目なので行番号は使わない）</summary>
        internal virtual laTextBox FindCell(string fieldNo_, int rowIndex_)
        {
            // The row index is ignored; the first box whose field matches is returned, or null
            // when none matches.
            return _boxes.Find(b => b.Cell.FieldNo == fieldNo_);
        }

        /// <summary>入力された文字を項目に書き込みます</summary>
        internal void WriteCell(laTextBox box_, string text_)
        {
            // The text is cut to the cell's byte limit before minus signs are removed; for
            // example, MaxInt 3 with "-12345" gives "-12" and then "12".
            string text = LimitInputCheckStr(box_.Cell, text_);
            if (MinusCancelFNoList != null && MinusCancelFNoList.Contains(box_.Cell.FieldNo))
            {
                text = text.Replace("-", string.Empty);
            }
            if (IsAtrCalc)
            {
                // Because the attribute is set before the value, a Source field is no longer
                // skipped by the S setter below.
                box_.DataItem.A = FieldAttribute.HandInput;
            }
            // The S setter drops the write while the item's attribute is Source.
            box_.DataItem.S = text;
        }

        /// <summary>文字のセルを parent_ に置きます</summary>
        internal Label AddFixedCell(Control parent_, FixedCell cell_, ContentAlignment alignment_)
        {
            Label label = new Label();
            label.Text = cell_.Text;
            label.Bounds = cell_.Bounds;
            label.TextAlign = alignment_;
            label.BackColor = Color.Transparent;
            parent_.Controls.Add(label);
            return label;
        }

        /// <summary>入力セルを parent_ の offset_ の位置から置きます</summary>
        internal laTextBox AddCell(Control parent_, Cell cell_, int recordNum_, Point offset_, Color color_)
        {
            laTextBox box = new laTextBox();
            box.Cell = cell_;
            box.Owner = this;
            box.CurrentRecordNum = recordNum_;
            box.Font = Font;
            // The box goes at the cell's design bounds shifted by offset_; for example, a cell at
            // (10,0) with offset (15,0) lands at (25,0).
            box.Bounds = new Rectangle(cell_.Bounds.X + offset_.X, cell_.Bounds.Y + offset_.Y, cell_.Bounds.Width, cell_.Bounds.Height);
            // The tab order follows the order in which controls are added to parent_.
            box.TabIndex = parent_.Controls.Count;
            // NormalColor is kept separately so that ShowValue can restore it when the field is no
            // longer calculated.
            box.NormalColor = color_;
            box.BackColor = color_;
            // If DataManager is not yet set when the box is created, the box is treated as text
            // and aligned left.
            box.IsNumber = IsNumberField(cell_.FieldNo);
            box.TextAlign = box.IsNumber ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            if (MDI != null)
            {
                box.ContextMenuStrip = MDI.CellContextMenuStrip;
            }
            parent_.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// A field counts as numeric only when its name splits into a table and a column found in T
        /// and the column type is int, decimal, long or double; any other case is text.
        /// </summary>
        private bool IsNumberField(string fieldNo_)
        {
            string tableName;
            string column;
            if (DataManager == null || !DataManager.SplitFieldName(fieldNo_, out tableName, out column))
            {
                return false;
            }
            DataTable table = DataManager.T.Tables[tableName];
            if (table == null || !table.Columns.Contains(column))
            {
                return false;
            }
            System.Type type = table.Columns[column].DataType;
            return type == typeof(int) || type == typeof(decimal) || type == typeof(long) || type == typeof(double);
        }
    }
}
