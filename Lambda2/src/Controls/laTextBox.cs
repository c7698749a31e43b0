/*
 * Displays one DataItem and tracks whether the user has typed since it was last shown. ShowValue
 * sets the text, color, read-only state and visibility from the item's attribute. It raises a
 * guard flag while doing so, so the text change is not taken as input. A real edit sets IsInput,
 * and Commit passes the text to the owning Row's WriteCell on leave or validation. Tab and Enter
 * go to the form's MoveFromCell instead of normal key handling.
 */
namespace Hand.Fendevio.Lambda.Controls
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 項目1つを表示・入力するテキストボックスです。入力した文字はセルを離れる時（Tab・Enter を含む）と
    /// 画面の Validate()・CommitActiveCell()・画面を閉じる時に DataManager の項目に書き込みます。セル（Cell）の無いものは表示しません。
    /// </summary>
    public class laTextBox : TextBox
    {
        private Cell _cell;
        /// <summary>
        /// True only while ShowValue sets Text, so that OnTextChanged can tell a displayed value
        /// from typing.
        /// </summary>
        private bool _showing;

        public laTextBox()
        {
            BorderStyle = BorderStyle.FixedSingle;
            // Hidden until a Cell is assigned.
            Visible = false;
        }

        /// <summary>表示・入力するセル（null の時は表示しない）</summary>
        public Cell Cell
        {
            get { return _cell; }
            set
            {
                _cell = value;
                Visible = value != null;
            }
        }

        /// <summary>明細の行番号（0 から）。固定項目は 0</summary>
        public int CurrentRecordNum { get; set; }

        /// <summary>表示している項目</summary>
        public DataItem DataItem { get; set; }

        /// <summary>表示の後に文字が入力され、まだ書き込んでいない時 true</summary>
        public bool IsInput { get; set; }

        /// <summary>セルを並べている行（明細は RowList）</summary>
        internal Row Owner { get; set; }

        /// <summary>数値の列（0 は空で表示し、右に寄せる）</summary>
        internal bool IsNumber { get; set; }

        /// <summary>入力の無い時の背景色</summary>
        internal Color NormalColor { get; set; }

        /// <summary>項目の値を表示します。入力中の文字は残します</summary>
        internal void ShowValue(DataItem item_, LaColorIndex calcColor_)
        {
            DataItem = item_;
            FieldAttribute attribute = item_.A;
            // Source and PROTECT fields count as calculated, so they become read-only and take the
            // calc color.
            bool isCalc = attribute == FieldAttribute.Source || attribute == FieldAttribute.PROTECT;
            ReadOnly = isCalc;
            BackColor = isCalc ? ControlsManager.GetColor(calcColor_) : NormalColor;
            Visible = attribute != FieldAttribute.INVISIBLE;
            // Pending input is kept so that a refresh while typing does not overwrite it; the
            // attribute, colors and visibility are still updated.
            if (IsInput)
            {
                return;
            }
            string text = item_.S;
            // A numeric field whose value is zero or blank shows as empty.
            if (IsNumber && item_.C == 0)
            {
                text = string.Empty;
            }
            _showing = true;
            try
            {
                Text = text;
            }
            finally
            {
                _showing = false;
            }
        }

        /// <summary>入力した文字を項目に書き込みます</summary>
        internal void Commit()
        {
            if (!IsInput || DataItem == null || Owner == null)
            {
                return;
            }
            // IsInput is cleared before the write, so when both Leave and Validated reach Commit
            // the text is written once.
            IsInput = false;
            Owner.WriteCell(this, Text);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            if (!_showing)
            {
                IsInput = true;
            }
            base.OnTextChanged(e);
        }

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            if (Owner != null && Owner.MDI != null)
            {
                Owner.MDI.CellEntered(this);
            }
        }

        protected override void OnLeave(System.EventArgs e)
        {
            Commit();
            base.OnLeave(e);
        }

        /// <summary>画面の Validate() でも入力中の文字を書き込みます</summary>
        protected override void OnValidated(System.EventArgs e)
        {
            Commit();
            base.OnValidated(e);
        }

        /// <summary>Tab・Enter（Shift 付きを含む）は画面のセル移動にします</summary>
        protected override bool ProcessCmdKey(ref Message msg_, Keys keyData_)
        {
            Keys key = keyData_ & Keys.KeyCode;
            // Combinations with Ctrl or Alt, and boxes with no owner or form, keep normal key
            // handling.
            if ((key == Keys.Tab || key == Keys.Return) && (keyData_ & (Keys.Control | Keys.Alt)) == 0
                && Owner != null && Owner.MDI != null)
            {
                Owner.MDI.MoveFromCell(this, new KeyEventArgs(keyData_));
                // Returning true marks the key as handled, so the TextBox does not process it
                // further.
                return true;
            }
            return base.ProcessCmdKey(ref msg_, keyData_);
        }
    }
}
