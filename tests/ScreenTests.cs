/*
 * Drives real input forms: each test builds a fresh DataManager, shows a form and pumps messages,
 * then finds cells by walking the control tree. Cells collects every laTextBox bound to a field,
 * and Cell picks one by field and row. Type focuses a cell, sets its text and feeds a key through
 * key preprocessing. The assertions then read back the DataManager, the cell text or which cell
 * holds focus.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Shotoku23;
using Xunit;

namespace Tests
{
    /// <summary>Input screens shown under Xvfb: cells, typing through DataManager, Tab moves and redraw.</summary>
    public class ScreenTests
    {
        [Fact]
        public void LaidOutScreenShowsACellPerFieldAndWritesTypedText()
        {
            DataManager D = TestData.NewData();
            using (Table_KOA213 form = new Table_KOA213(D))
            {
                form.Show();
                // Pumping messages lets the shown form finish creating its controls before the
                // cells are counted.
                Application.DoEvents();
                DataRow[] rows = D.T.Tables["KOA2131"].Select("", "VIEWIDX");
                // A cell for each fixed field and, on every row, for each detail column but VIEWIDX and A; no field twice.
                int fields = D.T.Tables["KOA213"].Columns.Count + rows.Length * (D.T.Tables["KOA2131"].Columns.Count - 2);
                Assert.Equal(fields, Cells(form).Count);
                // Counting distinct field-and-row pairs shows that no place is bound to two cells.
                Assert.Equal(fields, Cells(form).Select(c => c.Cell.FieldNo + "#" + c.CurrentRecordNum).Distinct().Count());

                Type(Cell(form, "KOA213_T_1_1_1", 0), "abc", Keys.Tab);
                Type(Cell(form, "KOA213_D_1_C7", 1), "1,500", Keys.Return);

                // Text with a separator is stored as a number: 1,500 becomes the decimal 1500 in
                // row 1, and the cell redraws without the separator.
                Assert.Equal("abc", D["KOA213_T_1_1_1"].S);
                Assert.Equal(1500m, rows[1]["C7"]);
                Assert.Equal("1500", Cell(form, "KOA213_D_1_C7", 1).Text);
            }
        }

        [Fact]
        public void KOE070ShowsSixListsAndTabLeavesTheLastRowForTheNextList()
        {
            DataManager D = TestData.NewData();
            using (Table_KOE070 form = new Table_KOE070(D))
            {
                form.Show();
                Application.DoEvents();
                for (int n = 1; n <= 6; n++)
                {
                    // Each of the six lists shows four rows.
                    Assert.Equal(4, Cells(form).Count(c => c.Cell.FieldNo == "KOE070_D_" + n + "_C2"));
                }

                // Tab from row 3, the last of the four rows, moves focus to C2 of list 2 at row 0
                // instead of staying in list 1.
                Type(Cell(form, "KOE070_D_1_C7", 3), "", Keys.Tab);

                laTextBox active = Cells(form).Single(c => c.Focused);
                Assert.Equal("KOE070_D_2_C2", active.Cell.FieldNo);
                Assert.Equal(0, active.CurrentRecordNum);
            }
        }

        [Fact]
        public void KOE060ShowsTheTotalOfItemsOneToFifteenInItemSixteen()
        {
            DataManager D = TestData.NewData();
            using (Table_KOE060 form = new Table_KOE060(D))
            {
                form.Show();
                Application.DoEvents();
                for (int i = 1; i <= 15; i++)
                {
                    // Items 1 to 15 get 100 to 1500.
                    Type(Cell(form, "KOE060_T_1_6_" + i, 0), (i * 100).ToString(), Keys.Tab);
                }

                // 100 × (1 + … + 15) = 100 × 120 = 12000.
                Assert.Equal("12000", Cell(form, "KOE060_T_1_6_16", 0).Text);
            }
        }

        /// <summary>
        /// Enters the cell, types text_ (a non-empty text replaces the cell's text as typing does) and presses key_,
        /// which goes through the cell's key preprocessing as the message loop would deliver it.
        /// </summary>
        internal static void Type(laTextBox cell_, string text_, Keys key_)
        {
            cell_.Focus();
            Application.DoEvents();
            // An empty text keeps the cell's content, so a key can be pressed without typing.
            if (text_.Length > 0)
            {
                cell_.Text = text_;
            }
            // 0x100 is the Win32 WM_KEYDOWN message, carrying the key code as wParam.
            // PreProcessMessage lets the cell treat Tab and Return as navigation, which setting
            // Text alone would not do.
            Message keyDown = Message.Create(cell_.Handle, 0x100, (System.IntPtr)key_, System.IntPtr.Zero);
            cell_.PreProcessMessage(ref keyDown);
            // Pumping afterwards lets the focus moves and redraws caused by the key finish before
            // the test reads them.
            Application.DoEvents();
        }

        internal static laTextBox Cell(Control form_, string field_, int row_)
        {
            // Single throws if no cell or more than one matches.
            return Cells(form_).Single(c => c.Cell.FieldNo == field_ && c.CurrentRecordNum == row_);
        }

        private static List<laTextBox> Cells(Control parent_)
        {
            List<laTextBox> cells = new List<laTextBox>();
            // Recurses into every control, so cells nested in panels are found. A laTextBox with
            // no Cell is skipped.
            foreach (Control control in parent_.Controls)
            {
                laTextBox cell = control as laTextBox;
                if (cell != null && cell.Cell != null)
                {
                    cells.Add(cell);
                }
                cells.AddRange(Cells(control));
            }
            return cells;
        }
    }
}
