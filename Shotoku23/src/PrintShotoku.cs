using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 帳票の印刷（白紙印刷・OCR印刷・印刷プレビュー）です。様式IDをその印刷クラスに対応させ、
    /// 印刷はプリンタの選択（PrintDialog）の後にプリンタへ、プレビューは PrintPreviewDialog で行います。
    /// </summary>
    public class PrintShotoku
    {
        /// <summary>様式のレイアウトを持つ印刷用DLL</summary>
        private const string PrintDll = "ShotokuPrn23.dll";

        private readonly DataManager D;
        private Form mainForm;
        private bool isOption2;

        public PrintShotoku(DataManager dm_)
        {
            D = dm_;
        }

        /// <summary>印刷中か（二重起動の防止）</summary>
        public static bool IsActived { get; set; }

        /// <summary>メイン画面（印刷の画面の持ち主）</summary>
        public Form MainForm
        {
            set { mainForm = value; }
        }

        /// <summary>プレビューする帳票に印字設定があるか。あればプレビューに印字設定のボタンを出します</summary>
        public bool IsOption2
        {
            set { isOption2 = value; }
        }

        /// <summary>
        /// 白紙印刷：メニューで選択されている申告書・青色決算書（収支内訳書）・計算書を、欄の枠と項目名とともに印刷します。
        /// </summary>
        public void Hakushi()
        {
            List<string> ids = new List<string>();
            // This order sets the page order: 申告書, then 決算書/収支内訳書, then 計算書.
            foreach (string kubun in new string[] { "SINKOKU", "KESSAN", "SYUSHI", "KEISAN" })
            {
                foreach (DataRow row in SelectedRows(kubun))
                {
                    ids.Add((string)row["ID"]);
                }
            }
            // Job builds each family once, so selecting several members of one family does not
            // repeat pages.
            PrintClass job = Job("白紙印刷", ids);
            // 白紙印刷 prints the frames and labels along with the data.
            job.IsHakushi = true;
            Print(job);
        }

        /// <summary>
        /// OCR印刷：印刷の種類（ツールのキー）の帳票のうちメニューで選択されているものの、データだけを印刷します。
        /// 申告書印刷は申告書と計算書（住宅借入金等の計算明細書を除く）、A3印刷・A4印刷・青色決算書印刷は青色決算書、
        /// 収支内訳書印刷は収支内訳書、住宅借入金計算書印刷は住宅借入金等特別控除額の計算明細書です。
        /// </summary>
        public void OCR(string toolKey_)
        {
            List<string> ids = new List<string>();
            // A key not listed here adds no IDs.
            switch (toolKey_)
            {
                case "申告書印刷":
                    // 申告書 pages come before the 計算書 pages.
                    AddIds(ids, SelectedRows("SINKOKU"), false);
                    AddIds(ids, SelectedRows("KEISAN"), false);
                    break;
                case "A3印刷":
                case "A4印刷":
                case "青色決算書印刷":
                    AddIds(ids, SelectedRows("KESSAN"), false);
                    break;
                case "収支内訳書印刷":
                    AddIds(ids, SelectedRows("SYUSHI"), false);
                    break;
                case "住宅借入金計算書印刷":
                    // Passing true takes only KOB130 and its children, which the 申告書印刷 case leaves
                    // out.
                    AddIds(ids, SelectedRows("KEISAN"), true);
                    break;
            }
            PrintClass job = Job(toolKey_, ids);
            switch (toolKey_)
            {
                case "A3印刷":
                    // PaperSize is in hundredths of an inch: A3 is 11.69 × 16.54 in, and A4 is
                    // 8.27 × 11.69 in.
                    job.DefaultPageSettings.PaperSize = new PaperSize("A3", 1169, 1654);
                    break;
                case "A4印刷":
                    job.DefaultPageSettings.PaperSize = new PaperSize("A4", 827, 1169);
                    break;
            }
            Print(job);
        }

        /// <summary>
        /// 印刷プレビュー：帳票（formId_ は様式ID、タブのある画面は "様式ID_タブ番号"）を印刷する文書を、
        /// pageNo_ 頁（0から、負なら最初の頁）から表示します。
        /// </summary>
        public void Preview(string formId_, int pageNo_)
        {
            PrintClass document = Create(formId_);
            // Nothing is shown for forms that have neither a print class nor a table.
            if (document == null || document.PageCount == 0)
            {
                return;
            }
            // The preview always shows frames and labels, the same as 白紙印刷.
            document.IsHakushi = true;
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = document;
                dialog.Text = document.DocumentName;
                dialog.WindowState = FormWindowState.Maximized;
                if (pageNo_ >= 0)
                {
                    // StartPage is zero-based, which matches pageNo_.
                    dialog.PrintPreviewControl.StartPage = pageNo_;
                }
                if (isOption2)
                {
                    Button button = new Button { Name = "buttonInjiSetting", Text = "印字設定", Dock = DockStyle.Bottom };
                    // The handler captures formId_ and the dialog, so the settings are those of
                    // the form being previewed.
                    button.Click += delegate
                    {
                        if (InjiSetting(formId_, dialog))
                        {
                            // The preview is redrawn only when the settings dialog returned OK.
                            dialog.PrintPreviewControl.InvalidatePreview();
                        }
                    };
                    dialog.Controls.Add(button);
                }
                dialog.ShowDialog(mainForm);
            }
        }

        /// <summary>プリンタを選ばせて、文書を印刷します（頁が無ければ何もしません）</summary>
        private void Print(PrintClass job_)
        {
            // With no pages, the printer dialog is not shown at all.
            if (job_.PageCount == 0)
            {
                return;
            }
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = job_;
                dialog.UseEXDialog = true;
                // Printing happens only on OK. Cancel leaves the job unprinted.
                if (dialog.ShowDialog(mainForm) == DialogResult.OK)
                {
                    job_.Print();
                }
            }
        }

        /// <summary>様式IDの帳票の頁を順に集めた1つの文書（同じ印刷クラスの様式は1度だけ）</summary>
        private PrintClass Job(string name_, List<string> ids_)
        {
            PrintClass job = new PrintClass(name_, D);
            List<string> families = new List<string>();
            foreach (string id in ids_)
            {
                // The first ID of a family wins. For example, KOA211 and KOA213 both map to KOA21,
                // so only KOA211 is built, and its class prints the whole family.
                if (families.Contains(Family(id)))
                {
                    continue;
                }
                families.Add(Family(id));
                PrintClass print = Create(id);
                if (print != null)
                {
                    job.DrawClasses.AddRange(print.DrawClasses);
                }
            }
            return job;
        }

        /// <summary>
        /// 様式IDの帳票を印刷する文書です。印刷クラスのある様式はそのクラス、ほかの様式はデータのテーブルがあれば
        /// その様式の1頁だけの文書、どちらでもなければ null です。
        /// </summary>
        private PrintClass Create(string formId_)
        {
            // A tab suffix is dropped, so "KOA213_2" becomes "KOA213". Family then shortens
            // KOA21x, KOA22x and KOA24x to five characters, which is what the cases match.
            string id = formId_.Length > 6 ? formId_.Substring(0, 6) : formId_;
            switch (Family(id))
            {
                case "KOA21":
                case "KOA24":
                case "KOA22":
                    return new PrintKessan(id, D);
                // KOC050 to KOC052 have no entry in Family, so they reach this switch unchanged.
                case "KOC050":
                case "KOC051":
                case "KOC052":
                    return new PrintJyoto(id, D);
                case "KOC11":
                    // The class is built with a fixed ID, whichever member of the family was asked
                    // for.
                    return new PrintKabushiki("KOC111", D);
                case "KOC08":
                    return new PrintKabushiki("KOC081", D);
                case "KOA07":
                    return new PrintKabushikiFuhyo("KOA070", D);
                case "KOA09":
                    return new PrintKabushikiFuhyo("KOA090", D);
                case "KOB550":
                case "KOA050":
                    return new PrintSakimonoTorihiki(id, D);
                case "KOS01":
                    return new PrintHisaiKeisansho(id, D);
                case "KOS02":
                    return new PrintZatsusonshitsuKeisansho(id, D);
            }
            // A form qualifies if its own table, or the detail table ending in "1", exists.
            if (!D.T.Tables.Contains(id) && !D.T.Tables.Contains(id + "1"))
            {
                return null;
            }
            PrintClass print = new PrintClass(id, D);
            print.DrawClasses.Add(new DrawClass(id, PrintDll, D));
            return print;
        }

        /// <summary>様式IDを印刷クラスのまとまり（1つの印刷クラスが一緒に印刷する様式）の名前にします</summary>
        private static string Family(string id_)
        {
            string id = id_.Length > 6 ? id_.Substring(0, 6) : id_;
            switch (id)
            {
                case "KOA210":
                case "KOA211":
                case "KOA212":
                case "KOA213":
                case "KOA214":
                case "KOA240":
                case "KOA241":
                case "KOA242":
                case "KOA243":
                case "KOA244":
                case "KOA220":
                case "KOA221":
                case "KOA222":
                case "KOA223":
                case "KOA224":
                    // For example, KOA243 becomes KOA24.
                    return id.Substring(0, 5);
                case "KOC110":
                case "KOC111":
                case "KOC112":
                    return "KOC11";
                case "KOC080":
                case "KOC081":
                case "KOC082":
                    return "KOC08";
                case "KOA070":
                case "KOA071":
                    return "KOA07";
                case "KOA090":
                case "KOA091":
                    return "KOA09";
                case "KOS011":
                case "KOS012":
                    return "KOS01";
                case "KOS021":
                case "KOS022":
                    return "KOS02";
            }
            // Every other ID is a family of its own.
            return id;
        }

        /// <summary>
        /// メニューの区分で選択（表示）されている行を並び順に。メイン画面があれば、そのメニューに表示されている帳票
        /// （申告の種類などで表示しない申告書を除く）だけです。
        /// </summary>
        private List<DataRow> SelectedRows(string kubun_)
        {
            // Without a FormMainBase owner, the tool-visibility filter is skipped and every
            // VISIBLE row counts.
            FormMainBase main = mainForm as FormMainBase;
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow row in D.T.Tables["MainMenu"].Rows)
            {
                // The tool key is ID and KUBUN joined by "_", as in "KOA210_KESSAN". VISIBLE is
                // cast directly, so DBNull throws.
                if ((string)row["KUBUN"] == kubun_ && (bool)row["VISIBLE"] && (main == null || main.IsToolVisible(row["ID"] + "_" + kubun_)))
                {
                    rows.Add(row);
                }
            }
            // List.Sort is not stable, so rows with equal SORT values can come out in any order.
            rows.Sort(delegate (DataRow a_, DataRow b_) { return ((int)a_["SORT"]).CompareTo((int)b_["SORT"]); });
            return rows;
        }

        /// <summary>行の様式IDを足します。jutaku_ なら住宅借入金等の計算明細書（KOB130 とその子）だけ、でなければそれ以外</summary>
        private static void AddIds(List<string> ids_, List<DataRow> rows_, bool jutaku_)
        {
            foreach (DataRow row in rows_)
            {
                string id = (string)row["ID"];
                // Comparing with jutaku_ picks either the 住宅借入金 group or everything else with the
                // same test.
                if ((id == "KOB130" || Convert.ToString(row["PARENT"]) == "KOB130") == jutaku_)
                {
                    ids_.Add(id);
                }
            }
        }

        /// <summary>プレビューしている帳票の印字設定の画面（メニューの区分で決まる）を出し、OK なら true</summary>
        private bool InjiSetting(string formId_, IWin32Window owner_)
        {
            // This uses the same six-character cut as Create, so tabbed IDs match their menu row.
            string id = formId_.Length > 6 ? formId_.Substring(0, 6) : formId_;
            foreach (DataRow row in D.T.Tables["MainMenu"].Rows)
            {
                if ((string)row["ID"] != id)
                {
                    continue;
                }
                Form dialog;
                // The first menu row with this ID decides which dialog opens.
                switch ((string)row["KUBUN"])
                {
                    case "SINKOKU":
                        dialog = new Dialog_SINKOKU(D);
                        break;
                    case "KESSAN":
                        dialog = new Dialog_KESSAN(D);
                        break;
                    case "SYUSHI":
                        // 収支内訳書 reuses the 決算書 dialog and its KOF002 fields. Only the title
                        // differs.
                        dialog = new Dialog_KESSAN(D) { Text = "収支内訳書" };
                        break;
                    case "KEISAN":
                        dialog = new Dialog_KEISAN(D);
                        break;
                    default:
                        // Any other KUBUN gives up immediately without looking at further rows.
                        return false;
                }
                using (dialog)
                {
                    // The using block disposes the dialog even though the method returns from
                    // inside it.
                    return dialog.ShowDialog(owner_) == DialogResult.OK;
                }
            }
            return false;
        }
    }
}
