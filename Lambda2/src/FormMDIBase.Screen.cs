/*
 * Binds the input form's rows to its DataManager D, keeps them displayed, tracks which text cell
 * is active, and reports cell, row-edit and save state through events. OnLoad hands D and this
 * form to every Row in the control tree, builds the rows, applies the context menu, subscribes to
 * D.DataChanged and redraws. Each later DataChanged redraws and raises ChangeSaveState. When a
 * cell is entered, CellEntered records it as the active cell, scrolls it into view and raises the
 * state events, and Cut, Copy, Paste, EditField and the row queries then act on that cell. Tab and
 * Enter go through MoveFromCell, which commits the cell, lets FormMDIBase_MovingCell intercept and
 * then moves focus.
 */
namespace Hand.Fendevio.Lambda
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Hand.Fendevio.Lambda.Controls;

    /// <summary>
    /// 入力画面の動き：画面を開くと行（Row・RowList）に D を渡して値を表示し、D.DataChanged で表示し直します。
    /// セルでの Tab・Enter は FormMDIBase_MovingCell を通してから次（Shift 付きは前）のセルへ移ります。
    /// </summary>
    public partial class FormMDIBase
    {
        /// <summary>上書き・コンボボックスの状態が変わった時</summary>
        public delegate void InvokeChangeState(bool state_);

        /// <summary>明細の行の編集（挿入・削除）ができるかが変わった時</summary>
        public delegate void InvokeChangeRowsEditState(bool canEditRows_);

        /// <summary>セルの切り取り・コピー・貼り付けができるかが変わった時</summary>
        public delegate void InvokeChangeCellEditState(bool canCut_, bool canCopy_, bool canPaste_);

        /// <summary>データの変更（保存が要るか）が変わった時</summary>
        public delegate void InvokeChangeSaveState(bool modified_);

        /// <summary>表示しているページ（タブ）が変わった時</summary>
        public delegate void InvokeChangePageState(int pageIndex_);

        /// <summary>セルに入った時：そのセルに上書き入力できるか</summary>
        public event InvokeChangeState ChangeOverWriteState;

        /// <summary>コンボボックスのセルを選んだ時（この画面のセルはテキストボックスだけなので起きない）</summary>
        public event InvokeChangeState ChangeSelectComboBox;

        /// <summary>セルに入った時：明細（RowList）のセルか</summary>
        public event InvokeChangeRowsEditState ChangeRowEditState;

        /// <summary>セルに入った時：切り取り・コピー・貼り付けができるか</summary>
        public event InvokeChangeCellEditState ChangeCellEditState;

        /// <summary>データが変わって表示し直した時：データが変更されているか</summary>
        public event InvokeChangeSaveState ChangeSaveState;

        /// <summary>タブを切り替えた時：選んだタブの番号</summary>
        public event InvokeChangePageState ChangePageState;

        /// <summary>
        /// A 1x1 control that ControlScroll places past the bottom-right of the content; because
        /// AutoScroll sizes the scroll range from child bounds, its position sets how far the form
        /// can scroll, and TabStop false keeps it out of the Tab order.
        /// </summary>
        private readonly Control _dummyScrollControl;
        /// <summary>
        /// Set only by CellEntered and read through ActiveCell, so a cell that has since been
        /// disposed reads as null.
        /// </summary>
        private laTextBox _activeCell;
        /// <summary>
        /// Backing value for CalcColor; the setter pushes it only to rows that already exist when
        /// it is assigned.
        /// </summary>
        private LaColorIndex _calcColor;
        /// <summary>
        /// Kept so OnLoad can apply the menu again after Build has created the cells.
        /// </summary>
        private ContextMenuStrip _contextMenuStrip;

        /// <summary>
        /// AutoScroll makes the form scrollable and KeyPreview lets the form receive key events
        /// before the focused control; the dummy control is added here so ControlScroll always has
        /// it to position.
        /// </summary>
        public FormMDIBase()
        {
            AutoScroll = true;
            KeyPreview = true;
            _dummyScrollControl = new Control();
            _dummyScrollControl.Size = new Size(1, 1);
            _dummyScrollControl.TabStop = false;
            Controls.Add(_dummyScrollControl);
        }

        /// <summary>画面を開いた時に入力するセルの項目名</summary>
        public string DefaultFieldNo { get; set; }

        /// <summary>内容の右下に置き、スクロールの範囲をそこまで広げるコントロール</summary>
        public Control DummyScrollControl => _dummyScrollControl;

        /// <summary>画面が表示するメッセージ</summary>
        public MessageManager MessageMan { get; set; }

        /// <summary>計算で決まる（入力できない）セルの背景色</summary>
        public LaColorIndex CalcColor
        {
            get { return _calcColor; }
            set
            {
                _calcColor = value;
                // Rows added to the form after this assignment do not receive the color from this
                // setter.
                foreach (Row row in FindRows(this))
                {
                    row.CalcColor = value;
                }
            }
        }

        /// <summary>入力中（最後に入った）のセル</summary>
        internal laTextBox ActiveCell => _activeCell == null || _activeCell.IsDisposed ? null : _activeCell;

        /// <summary>セルの右クリックメニュー</summary>
        internal ContextMenuStrip CellContextMenuStrip => _contextMenuStrip;

        /// <summary>D の値を表示し直します（明細の空の行を作り、行と選択ボタンの値を表示する）</summary>
        public virtual void DBReDraw()
        {
            // Without data, nothing is redrawn, and RedrawLayout is not called either.
            if (D == null)
            {
                return;
            }
            RedrawLayout();
            // RowList instances are skipped here, so only plain rows get ShowValues.
            foreach (Row row in FindRows(this))
            {
                if (!(row is RowList))
                {
                    row.ShowValues();
                }
            }
        }

        /// <summary>セルで Tab・Enter が押された時。e_.Handled を true にすると既定の移動をしません</summary>
        public virtual void FormMDIBase_MovingCell(MoveEventArgs e_)
        {
        }

        /// <summary>明細 list_ の項目 fno_ のセルへ移ります（toFirstRow_ が true なら先頭の行、false なら最後の行）</summary>
        public void MoveFieldNo(RowList list_, string fno_, bool toFirstRow_)
        {
            if (list_ != null)
            {
                // With toFirstRow_ false and LineCount 5, the cell at index 4 is requested; if no
                // cell is found, FocusCell receives null and focus stays where it is.
                FocusCell(list_.FindCell(fno_, toFirstRow_ ? 0 : list_.LineCount - 1));
            }
        }

        /// <summary>項目 fno_ のセル（明細なら行番号 rowIndex_ の行）へ移ります</summary>
        public void MoveFieldNo(string fno_, int rowIndex_)
        {
            // Rows are searched in control-tree order and the first one with a matching cell wins;
            // when none matches, focus does not change.
            foreach (Row row in FindRows(this))
            {
                laTextBox box = row.FindCell(fno_, rowIndex_);
                if (box != null)
                {
                    FocusCell(box);
                    return;
                }
            }
        }

        /// <summary>入力中のセルが明細の最後の行か（固定項目のセルは true）</summary>
        public bool GetIsFinalRow()
        {
            // With no active cell the answer is false, while a cell whose owner is not a RowList
            // always counts as the final row.
            laTextBox cell = ActiveCell;
            if (cell == null)
            {
                return false;
            }
            RowList list = cell.Owner as RowList;
            // With LineCount 3 and CurrentRecordNum 2, the check is 2 >= 2, so the result is true.
            return list == null || cell.CurrentRecordNum >= list.LineCount - 1;
        }

        /// <summary>入力中のセルが明細の先頭の行か</summary>
        public bool GetIsFirstRow()
        {
            laTextBox cell = ActiveCell;
            // Unlike GetIsFinalRow, the owner is not checked, so for a cell outside a detail list
            // the result depends only on its CurrentRecordNum.
            return cell != null && cell.CurrentRecordNum == 0;
        }

        /// <summary>入力中のセルの行番号（0 から）。セルが無い時は -1</summary>
        public int GetActiveRowIndex()
        {
            laTextBox cell = ActiveCell;
            return cell == null ? -1 : cell.CurrentRecordNum;
        }

        /// <summary>スクロールの範囲を内容の右下まで（DummyScrollControl の位置）にして、左上を表示します</summary>
        public void ControlScroll()
        {
            // Bounds of undocked children are merged, while docked controls and the dummy itself
            // are left out. For children at (10,10,100,20) and (10,50,200,30), the union has Right
            // 210 and Bottom 80, so the dummy goes to (218,88). With no undocked children, the
            // extent stays empty and the dummy goes to (8,8).
            Rectangle extent = Rectangle.Empty;
            foreach (Control control in Controls)
            {
                if (control != _dummyScrollControl && control.Dock == DockStyle.None)
                {
                    extent = extent.IsEmpty ? control.Bounds : Rectangle.Union(extent, control.Bounds);
                }
            }
            _dummyScrollControl.Location = new Point(extent.Right + 8, extent.Bottom + 8);
            // Setting AutoScrollPosition to Point.Empty scrolls back to the top-left corner.
            AutoScrollPosition = Point.Empty;
        }

        /// <summary>セルの右クリックメニューを設定します</summary>
        public void SetContextMenuStrip(ContextMenuStrip contextMenuStrip_)
        {
            // Stored so OnLoad can reapply the menu once the rows have built their cells; before
            // load, only the rows already present are updated.
            _contextMenuStrip = contextMenuStrip_;
            foreach (Row row in FindRows(this))
            {
                SetContextMenuStrip(row, contextMenuStrip_);
            }
        }

        /// <summary>入力中のセルで選んでいる文字を切り取ります</summary>
        public void Cut()
        {
            laTextBox cell = ActiveCell;
            // A read-only cell still allows Copy but not Cut or Paste, matching the flags sent by
            // CellEntered.
            if (cell != null && !cell.ReadOnly)
            {
                cell.Cut();
            }
        }

        /// <summary>入力中のセルで選んでいる文字をコピーします</summary>
        public void Copy()
        {
            laTextBox cell = ActiveCell;
            if (cell != null)
            {
                cell.Copy();
            }
        }

        /// <summary>入力中のセルに貼り付けます</summary>
        public void Paste()
        {
            laTextBox cell = ActiveCell;
            if (cell != null && !cell.ReadOnly)
            {
                cell.Paste();
            }
        }

        /// <summary>項目の編集：入力中のセルに入り、文字の最後から編集できるようにします</summary>
        public void EditField()
        {
            // The caret is set after focusing, so it ends up at the end of the text with nothing
            // selected.
            laTextBox cell = ActiveCell;
            if (cell != null)
            {
                FocusCell(cell);
                cell.SelectionStart = cell.TextLength;
                cell.SelectionLength = 0;
            }
        }

        /// <summary>開く時：行に D を渡してセルを作り、値を表示します</summary>
        protected override void OnLoad(EventArgs e)
        {
            // MDI and DataManager must be set before Build. The menu is applied after Build so the
            // new cells receive it. Removing the handler before adding it leaves a single
            // subscription. Without D, the rows are not built at all.
            if (D != null)
            {
                foreach (Row row in FindRows(this))
                {
                    row.MDI = this;
                    row.DataManager = D;
                    row.Build();
                }
                SetContextMenuStrip(_contextMenuStrip);
                D.DataChanged -= D_DataChanged;
                D.DataChanged += D_DataChanged;
                DBReDraw();
            }
            base.OnLoad(e);
        }

        /// <summary>表示した時：DefaultFieldNo のセルに入ります</summary>
        protected override void OnShown(EventArgs e)
        {
            // Row index 0 targets the first line when DefaultFieldNo belongs to a detail list.
            base.OnShown(e);
            if (!string.IsNullOrEmpty(DefaultFieldNo))
            {
                MoveFieldNo(DefaultFieldNo, 0);
            }
        }

        /// <summary>閉じる時：入力中のセルの文字を書き込みます</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Committing before base.OnFormClosing writes pending text before the FormClosing
            // event handlers run.
            CommitActiveCell();
            base.OnFormClosing(e);
        }

        /// <summary>入力中のセルの文字を書き込みます（保存の前など）</summary>
        public void CommitActiveCell()
        {
            ActiveCell?.Commit();
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing stops D from calling back into this disposed form; D_DataChanged also
            // checks IsDisposed.
            if (disposing && D != null)
            {
                D.DataChanged -= D_DataChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>セルに入った時：入力中のセルにして、見えるようにスクロールし、状態を知らせます</summary>
        internal void CellEntered(laTextBox cell_)
        {
            // The owner row's Editor and, for a detail list, its CurrentRowNum are updated to this
            // cell before scrolling and notifying.
            _activeCell = cell_;
            cell_.Owner.Editor = cell_;
            RowList list = cell_.Owner as RowList;
            if (list != null)
            {
                list.CurrentRowNum = cell_.CurrentRecordNum;
            }
            // Every AutoScroll ancestor from the cell's parent up to this form is scrolled. When
            // that ancestor lies outside the owner row and the owner has IsScrollEx set, the whole
            // row is brought into view instead of the cell. The loop stops at this form, so
            // containers above it are not scrolled.
            for (Control parent = cell_.Parent; parent != null; parent = parent.Parent)
            {
                ScrollableControl scrollable = parent as ScrollableControl;
                if (scrollable != null && scrollable.AutoScroll)
                {
                    bool outside = !cell_.Owner.Contains(parent);
                    ScrollIntoView(scrollable, outside && cell_.Owner.IsScrollEx ? (Control)cell_.Owner : cell_);
                }
                if (parent == this)
                {
                    break;
                }
            }
            // Overwrite, cut and paste follow ReadOnly, copy is always reported as possible, and
            // row editing is reported only for RowList cells.
            bool canEdit = !cell_.ReadOnly;
            ChangeOverWriteState?.Invoke(canEdit);
            ChangeRowEditState?.Invoke(list != null);
            ChangeCellEditState?.Invoke(canEdit, true, canEdit);
        }

        /// <summary>セルで Tab・Enter が押された時：書き込み、FormMDIBase_MovingCell、既定の移動の順に行います</summary>
        internal void MoveFromCell(laTextBox cell_, KeyEventArgs keyEventArgs_)
        {
            // Committing first means FormMDIBase_MovingCell sees the written value. Because the
            // cell can be disposed by the time the handler returns, that is checked before moving.
            cell_.Commit();
            MoveEventArgs e = new MoveEventArgs(cell_.Cell.FieldNo, keyEventArgs_);
            FormMDIBase_MovingCell(e);
            if (e.Handled || cell_.IsDisposed)
            {
                return;
            }
            // Tab always moves, while Enter moves only when the owner has IsMoveControl set; Shift
            // reverses the direction, and SelectNextControl moves only between tab stops, searches
            // nested controls and wraps around.
            if (keyEventArgs_.KeyCode == Keys.Tab || cell_.Owner.IsMoveControl)
            {
                SelectNextControl(cell_, !keyEventArgs_.Shift, true, true, true);
            }
        }

        private void D_DataChanged(object sender, EventArgs e)
        {
            // DataChanged can still arrive after disposal, and in that case neither the redraw nor
            // the event runs.
            if (IsDisposed)
            {
                return;
            }
            DBReDraw();
            ChangeSaveState?.Invoke(D.Modified);
        }

        private void FocusCell(laTextBox box_)
        {
            if (box_ != null)
            {
                box_.Focus();
            }
        }

        /// <summary>target_ が container_ の中で見えるようにスクロールします</summary>
        private static void ScrollIntoView(ScrollableControl container_, Control target_)
        {
            // The target's client area is converted into the container's coordinates. With a view
            // of (0,0,300,200) and bounds of (250,10,100,20), Right 350 exceeds 300, so dx is 50;
            // Left minus dx is 200 and stays, and dy is 0. When the target is wider or taller than
            // the view, its left or top edge takes priority.
            Rectangle bounds = container_.RectangleToClient(target_.RectangleToScreen(target_.ClientRectangle));
            Rectangle view = container_.ClientRectangle;
            int dx = bounds.Right > view.Right ? bounds.Right - view.Right : 0;
            if (bounds.Left - dx < view.Left)
            {
                dx = bounds.Left - view.Left;
            }
            int dy = bounds.Bottom > view.Bottom ? bounds.Bottom - view.Bottom : 0;
            if (bounds.Top - dy < view.Top)
            {
                dy = bounds.Top - view.Top;
            }
            // The AutoScrollPosition getter returns negative offsets while the setter takes
            // positive ones, hence the negation; a current position of (-100,0) with dx 50 becomes
            // (150,0).
            Point position = new Point(-container_.AutoScrollPosition.X + dx, -container_.AutoScrollPosition.Y + dy);
            container_.AutoScrollPosition = position;
        }

        /// <summary>
        /// Only laTextBox controls get the menu, and the search does not descend into them; every
        /// other control is searched recursively without being assigned.
        /// </summary>
        private static void SetContextMenuStrip(Control parent_, ContextMenuStrip contextMenuStrip_)
        {
            foreach (Control control in parent_.Controls)
            {
                if (control is laTextBox)
                {
                    control.ContextMenuStrip = contextMenuStrip_;
                }
                else
                {
                    SetContextMenuStrip(control, contextMenuStrip_);
                }
            }
        }

        /// <summary>parent_ の中の行（Row・RowList）をすべて返します</summary>
        internal static IEnumerable<Row> FindRows(Control parent_)
        {
            // The search is depth-first in Controls order and stops at each Row, so rows nested
            // inside another Row are not returned.
            foreach (Control control in parent_.Controls)
            {
                Row row = control as Row;
                if (row != null)
                {
                    yield return row;
                }
                else
                {
                    foreach (Row child in FindRows(control))
                    {
                        yield return child;
                    }
                }
            }
        }
    }
}
