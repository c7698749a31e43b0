/*
 * Drives printing end to end: each test fills a fresh DataManager from TestData and runs Preview,
 * which recalculates and opens the preview dialog. A timer then catches that dialog and closes it
 * so the modal call returns. The captured PrintClass is read page by page: Page builds one sheet's
 * records, Record picks a field's record by occurrence, and Prints decides whether that record
 * puts visible text on paper. The tests check which sheets exist, which fields print, how amounts
 * are formatted and that a rendered page carries ink. The last test drives a settings dialog with
 * the same timer method.
 */
namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using Hand.Fendevio.Shotoku23;
    using Xunit;

    /// <summary>Printing as FormMain joins it: recalculation, then PrintShotoku's preview; the pages' records are read from the previewed document.</summary>
    public class PrintTests
    {
        /// <summary>Runs FormMain's 印刷プレビュー job for formId and gives back the document the preview dialog showed.</summary>
        private static PrintClass Preview(DataManager D, string formId)
        {
            // Recalculation runs first so derived fields already hold their values when the pages
            // are built.
            CalcCommon.CalculateKIHONStart(D);
            PrintClass document = null;
            // Preview blocks inside the dialog's own message loop. A WinForms timer's Tick is
            // delivered by that loop, so it can reach the dialog while it is open, checking every
            // 100 ms.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The dialog is looked up among the open forms because Preview does not hand
                    // it back. Until it appears, each tick does nothing.
                    PrintPreviewDialog dialog = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault();
                    if (dialog != null)
                    {
                        // The document is taken before Close so it is still held after the
                        // dialog's loop ends.
                        document = (PrintClass)dialog.Document;
                        dialog.Close();
                    }
                };
                timer.Start();
                // Blocks until the tick above closes the dialog.
                new PrintShotoku(D).Preview(formId, -1);
            }
            // Stays null if no preview dialog was ever found.
            return document;
        }

        /// <summary>
        /// Single throws if the document has no sheet with this ID or has it twice, so a missing
        /// continuation sheet fails here.
        /// </summary>
        private static List<OutRecClass> Page(PrintClass document, string pageId, int pageNo = 1)
        {
            return document.DrawClasses.Single(d => d.ID == pageId).MakePage(pageNo);
        }

        private static OutRecClass Record(List<OutRecClass> page, string field, int index = 0)
        {
            // A detail field repeats once per printed row, and index picks its occurrence.
            // ElementAt throws when there are fewer, so index 3 needs four records of the field on
            // the page.
            return page.Where(r => r.FieldName.ToString() == field).ElementAt(index);
        }

        private static bool Prints(OutRecClass record)
        {
            // A record that is flagged to print but whose text lines are all empty counts as not
            // printed.
            return record.IsPrint && record.Text.Any(t => !string.IsNullOrEmpty(t));
        }

        /// <summary>Fills rows of a detail table the way an input screen does (blank rows first, then cells).</summary>
        private static List<DataRow> Rows(DataManager D, string table, int count)
        {
            // Rows come back sorted by VIEWIDX, so rows[i] is the i-th displayed row. The KOA070
            // test relies on a second call with a larger count keeping the earlier rows ahead.
            D.CreateInitDBRows(table, count);
            return D.T.Tables[table].Select(string.Empty, "VIEWIDX").ToList();
        }

        [Fact]
        public void KOS022_PreviewRendersInkAndPrintsZeroOnlyWhereTheRuleAllows()
        {
            DataManager D = TestData.NewData();
            D["KOS021_T_1_1_1"].S = "住宅";
            D["KOS021_T_1_9_1"].S = "1000";

            PrintClass document = Preview(D, "KOS022");

            // Fields 5 and 6 print 0 only when field 3 of the line is not 0.
            List<OutRecClass> page = Page(document, "KOS022");
            Assert.Equal("0", Record(page, "KOS022_T_1_1_5").Text[0]);
            Assert.False(Prints(Record(page, "KOS022_T_1_2_5")));
            Assert.False(Prints(Record(page, "KOS022_T_1_2_6")));

            // A PreviewPrintController renders the pages to images instead of a printer, so the
            // drawn output can be inspected.
            PreviewPrintController controller = new PreviewPrintController();
            document.PrintController = controller;
            document.Print();
            PreviewPageInfo[] pages = controller.GetPreviewPageInfo();
            // The second rendered page is drawn onto a white bitmap of its physical size, so
            // transparent areas count as blank instead of dark.
            using (Bitmap bitmap = new Bitmap(pages[1].PhysicalSize.Width, pages[1].PhysicalSize.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    g.DrawImage(pages[1].Image, 0, 0, bitmap.Width, bitmap.Height);
                }
                int inked = 0;
                // Every second pixel in each direction is sampled, a quarter of the page. A sample
                // with brightness under 0.9 counts as ink.
                for (int x = 0; x < bitmap.Width; x += 2)
                {
                    for (int y = 0; y < bitmap.Height; y += 2)
                    {
                        if (bitmap.GetPixel(x, y).GetBrightness() < 0.9f)
                        {
                            inked++;
                        }
                    }
                }
                // More than 500 dark samples means text and rules were drawn, not just an empty
                // page.
                Assert.True(inked > 500, "inked pixels: " + inked);
            }
        }

        [Fact]
        public void KOA070_AddsDetailSheetOnceKOA0901HasMoreRowsThanTheFirstPage()
        {
            DataManager D = TestData.NewData();
            List<DataRow> rows = Rows(D, "KOA0901", 4);
            for (int i = 0; i < 4; i++)
            {
                D["KOA090_D_1_C1", rows[i]].S = "銘柄" + i;
            }
            // Four rows still fit on the first page, so no detail sheet is produced.
            Assert.Equal(new[] { "KOA070", "KOA071" }, Preview(D, "KOA070").DrawClasses.Select(d => d.ID));

            // Growing to six rows overflows the first page, so the detail sheet KOA070_1 is
            // inserted between KOA070 and KOA071.
            rows = Rows(D, "KOA0901", 6);
            D["KOA090_D_1_C1", rows[4]].S = "銘柄4";
            D["KOA090_D_1_C1", rows[5]].S = "銘柄5";
            PrintClass document = Preview(D, "KOA070");

            Assert.Equal(new[] { "KOA070", "KOA070_1", "KOA071" }, document.DrawClasses.Select(d => d.ID));
            List<OutRecClass> first = Page(document, "KOA070");
            // The fourth slot on the first page then carries a fixed label in place of a row's
            // name, and rows 3 to 5 move to the detail sheet.
            Assert.Equal("別　紙　明　細　計", Record(first, "KOA090_D_1_C1", 3).Text[0]);
            List<OutRecClass> sheet = Page(document, "KOA070_1");
            Assert.Equal(new[] { "銘柄3", "銘柄4", "銘柄5" }, sheet.Where(r => r.FieldName.ToString() == "KOA090_D_1_C1" && Prints(r)).Select(r => r.Text[0]));
        }

        [Fact]
        public void NegativeAmount_IsDrawnAsSignPlusDigits()
        {
            DataManager D = TestData.NewData();
            List<DataRow> rows = Rows(D, "KOA0901", 1);
            D["KOA090_D_1_C1", rows[0]].S = "銘柄";
            D["KOA090_D_1_C2", rows[0]].S = "-1234567";

            OutRecClass record = Record(Page(Preview(D, "KOA090"), "KOA090"), "KOA090_D_1_C2");

            // The sign is split off into the IsMinus flag and the text keeps only the digits with
            // thousands separators: -1234567 gives IsMinus and 1,234,567.
            Assert.True(record.IsMinus);
            Assert.Equal("1,234,567", record.Text[0]);
        }

        [Fact]
        public void PrintKessan_Ippan_MoreThan11DepreciationRows_GoToContinuationPage()
        {
            DataManager D = TestData.NewData();
            List<DataRow> rows = Rows(D, "KOA2131", 12);
            for (int i = 0; i < 12; i++)
            {
                D["KOA213_D_1_C1", rows[i]].S = "資産" + i;
            }

            PrintClass document = Preview(D, "KOA213");

            // Previewing KOA213 yields the whole set of sheets, with the continuation sheet right
            // after KOA213.
            Assert.Equal(new[] { "KOA211", "KOA212", "KOA213", "KOA213_1", "KOA214" }, document.DrawClasses.Select(d => d.ID));
            List<OutRecClass> page3 = Page(document, "KOA213");
            // On KOA213 itself the only printed list text is the reference to the attached sheet,
            // while all twelve rows print on the continuation sheet.
            Assert.Equal(new[] { "　【別紙参照】" }, page3.Where(r => r.FieldName._データ種類 == DataKind.データリスト && Prints(r)).Select(r => r.Text[0]));
            Assert.Equal(12, Page(document, "KOA213_1").Count(r => r.FieldName.ToString() == "KOA213_D_1_C1" && Prints(r)));
        }

        [Fact]
        public void IsInjiSetting_HidesTaxAccountantLinesWhoseSettingIs0()
        {
            DataManager D = TestData.NewData();
            D["X_ZEIRISHIADR"].S = "東京都千代田区";
            D["X_ZEIRISHIJIMUSYONM"].S = "山田税理士事務所";
            // Setting 1 of KOF002 is 0 and setting 4 is 1. KOF003's setting 1 is 0, and every
            // other setting keeps its default.
            D["KOF002_T_1_1_1"].S = "0";
            D["KOF002_T_1_1_4"].S = "1";
            D["KOF003_T_1_1_1"].S = "0";

            List<OutRecClass> kessan = Page(Preview(D, "KOA211"), "KOA211");
            List<OutRecClass> keisan = Page(Preview(D, "KOC111"), "KOC111");

            Assert.False(Record(kessan, "KZKIHO_T_1_1_2").IsPrint);
            Assert.True(Prints(Record(kessan, "KZKIHO_T_1_1_3")));
            Assert.False(Record(keisan, "KZKIHO_T_1_1_3").IsPrint);
            Assert.True(Prints(Record(keisan, "KZKIHO_T_1_1_2")));
        }

        [Fact]
        public void InjiSetting_DialogKessan_WritesCheckBoxesBackOnOK()
        {
            DataManager D = TestData.NewData();
            // All four settings start at 1, so the one cleared box is the only change.
            for (int i = 1; i <= 4; i++)
            {
                D["KOF002_T_1_1_" + i].S = "1";
            }

            DialogResult result;
            // ShowDialog blocks, so the timer acts once the dialog is visible. It stops itself
            // first so the click happens once, then clears box 2 and presses OK.
            using (Timer timer = new Timer { Interval = 100 })
            using (Dialog_KESSAN dialog = new Dialog_KESSAN(D))
            {
                timer.Tick += (s, e) =>
                {
                    if (dialog.Visible)
                    {
                        timer.Stop();
                        ((CheckBox)dialog.Controls["KOF002_T_1_1_2"]).Checked = false;
                        ((Button)dialog.Controls["buttonOK"]).PerformClick();
                    }
                };
                timer.Start();
                result = dialog.ShowDialog();
            }

            Assert.Equal(DialogResult.OK, result);
            // Only setting 2 reads 0 afterwards, which shows that OK writes every box back to its
            // setting.
            Assert.Equal(new[] { "1", "0", "1", "1" }, Enumerable.Range(1, 4).Select(i => D["KOF002_T_1_1_" + i].S));
        }
    }
}
