/*
 * Lays out and draws one form page on an A4 grid measured in points. MakeSlots builds a cell for
 * each fixed item named by the print layout, three per grid line, and below them a table of detail
 * cells fed from DataRows[0]. MakePage fills every cell's text and passes it through the zero,
 * condition and process events. DrawPage draws the result, adding frames and captions on
 * blank-form prints. PrintClass scales these page coordinates to the paper, and fonts are cached
 * by size in each instance.
 */
namespace Hand.Fendevio.Lambda.Print
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.Text.RegularExpressions;

    /// <summary>
    /// 様式の1頁（続きを含めて 1..MaxPageNo 頁）を印刷します。
    /// 頁のレイアウトの欄ごとに OutRecClass を作り、OnDataManager（値）、0 の判定（onJyokenZero）、onJudgeJyoken、
    /// onProcessData の順に通して、IsPrint のものを印刷します。明細の欄は DataRows[0] の行を1頁の行数ずつ送ります。
    /// </summary>
    public class DrawClass
    {
        /// <summary>頁の大きさ（A4、ポイント）。欄の座標はこの大きさの頁のものです</summary>
        internal const float PageWidth = 595f;

        internal const float PageHeight = 842f;

        private const float Margin = 28f;
        private const float TitleHeight = 18f;
        private const int FixedColumns = 3;
        private const string FontName = "ＭＳ ゴシック";

        /// <summary>金額として右に揃え、桁区切りを付ける文字（先頭が0の番号は除く）</summary>
        private static readonly Regex AmountText = new Regex(@"^-?(0|[1-9][0-9,]*)(\.[0-9]+)?$");

        private readonly string printdll;
        /// <summary>
        /// Fonts keyed by rounded size, shared by all cells and pages drawn through this instance;
        /// see GetFont.
        /// </summary>
        private readonly Dictionary<float, Font> fonts = new Dictionary<float, Font>();

        /// <summary>id_ は頁ID（先頭6文字が様式ID）、printdll_ はレイアウトを持つ印刷用DLLの名前です</summary>
        public DrawClass(string id_, string printdll_, DataManager dm_)
        {
            ID = id_;
            printdll = printdll_;
            DataManager = dm_;
            // MaxPageNo is not derived from the detail rows here. At 1, only the first page's
            // share of rows is printed unless a caller raises it.
            MaxPageNo = 1;
            // 明細の既定は様式の1つ目の明細テーブル
            DataTable list = dm_.T.Tables[id_.Substring(0, 6) + "1"];
            // Select with an empty filter takes every row, sorted by VIEWIDX. A missing table
            // leaves an empty array, which turns off the detail area in MakeSlots.
            DataRows = new DataRow[1][] { list == null ? new DataRow[0] : list.Select(string.Empty, "VIEWIDX") };
        }

        /// <summary>値が0（または空）の欄に 0 を印刷するか。無ければ印刷しません</summary>
        protected event JyokenZero onJyokenZero;

        /// <summary>欄ごとの印刷条件</summary>
        protected event judgeJyoken onJudgeJyoken;

        /// <summary>印刷の直前の処理</summary>
        protected event ProcessData onProcessData;

        /// <summary>頁ID</summary>
        public string ID { get; }

        /// <summary>印刷するデータ</summary>
        public DataManager DataManager { get; }

        /// <summary>明細の行。[0] が頁の明細の欄に送る行です</summary>
        public DataRow[][] DataRows { get; set; }

        /// <summary>頁数（0 なら印刷しません）</summary>
        public int MaxPageNo { get; set; }

        /// <summary>作っている頁（1から）</summary>
        public int CurPageNo { get; private set; }

        /// <summary>テスト印刷（用紙の位置合わせ）か。この製品では行いません</summary>
        public bool IsTest { get; }

        /// <summary>
        /// 欄に値を入れます。固定項目・作業用項目は項目名で、明細項目は DataRows[0][recno_] の列で読みます。
        /// 金額は符号を IsMinus に分けて桁区切りを付け、右に揃えます。
        /// </summary>
        public virtual void OnDataManager(ref OutRecClass outrec_, int recno_)
        {
            FieldNameClass field = outrec_.FieldName;
            object value = null;
            // Detail items are read by row index. An index outside the rows, or a column the row's
            // table lacks, leaves the value null and the cell empty.
            if (field._データ種類 == DataKind.データリスト)
            {
                DataRow[] rows = DataRows[0];
                if (recno_ >= 0 && recno_ < rows.Length && rows[recno_].Table.Columns.Contains(field.Column))
                {
                    value = rows[recno_][field.Column];
                }
            }
            else
            {
                // T にない項目は DataManager が空として読む。項目名の形でないもの（PRINT_… など）は読まない
                string table;
                string column;
                // SplitFieldName only decides whether the name has the item form. The value itself
                // comes from the indexer using the whole name.
                if (DataManager.SplitFieldName(field.ToString(), out table, out column))
                {
                    value = DataManager[field.ToString()].S;
                }
            }
            decimal amount;
            // Numbers and amount-shaped strings print unsigned, grouped and right-aligned:
            // "-1234.50" gives IsMinus true and text "1,234.50". A code like "0123" fails the
            // amount pattern and stays as written.
            if (ToAmount(value, out amount))
            {
                outrec_.IsMinus = amount < 0;
                outrec_.Text[0] = FormatAmount(Math.Abs(amount));
                outrec_.Position.Alignment = StringAlignment.Far;
            }
            else
            {
                // DBNull converts to an empty string, which MakePage then treats as zero.
                outrec_.Text[0] = value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 頁（1から）に印刷するレコードを作ります。レコードの IsPrint と Text、Range が印刷する内容と場所です。
        /// </summary>
        public List<OutRecClass> MakePage(int pageNo_)
        {
            // CurPageNo is set first so that event handlers can read the page being built.
            CurPageNo = pageNo_;
            List<OutRecClass> records = new List<OutRecClass>();
            foreach (KeyValuePair<OutRecClass, int> slot in MakeSlots(pageNo_))
            {
                OutRecClass outrec = slot.Key;
                int recno = slot.Value;
                // Each cell goes through the steps in order, so every handler sees the text left
                // by the one before. Handlers get the record by ref and may replace it; the record
                // left in outrec is the one kept.
                OnDataManager(ref outrec, recno);
                // Empty cells and zero amounts such as "0", "-0" or "0.00" print nothing, unless
                // onJyokenZero returns true. In that case a right-aligned "0" replaces them.
                if (IsZero(outrec.Text[0]))
                {
                    bool zero = onJyokenZero != null && onJyokenZero(outrec.FieldName, DataManager, recno);
                    outrec.Text[0] = zero ? "0" : string.Empty;
                    if (zero)
                    {
                        outrec.Position.Alignment = StringAlignment.Far;
                    }
                }
                onJudgeJyoken?.Invoke(ref outrec, DataManager, recno);
                onProcessData?.Invoke(ref outrec);
                records.Add(outrec);
            }
            return records;
        }

        /// <summary>頁を描きます（座標は PageWidth × PageHeight の頁）。白紙印刷では欄の枠と項目名も描きます</summary>
        internal void DrawPage(Graphics g_, int pageNo_, bool isHakushi_)
        {
            // MakePage runs again on every draw, so the events fire anew for each page printed or
            // previewed.
            List<OutRecClass> records = MakePage(pageNo_);
            if (isHakushi_)
            {
                // Header on blank-form prints, e.g. the page ID followed by "2/3" for page 2 of 3.
                g_.DrawString(string.Format("{0}  {1}/{2}", ID, pageNo_, MaxPageNo), GetFont(9f), Brushes.Black, Margin, Margin);
                using (Pen pen = new Pen(Color.Gray, 0.5f))
                {
                    foreach (OutRecClass outrec in records)
                    {
                        g_.DrawRectangle(pen, outrec.Frame.X, outrec.Frame.Y, outrec.Frame.Width, outrec.Frame.Height);
                        if (outrec.Caption != null)
                        {
                            RectangleF caption = outrec.CaptionRange;
                            g_.DrawRectangle(pen, caption.X, caption.Y, caption.Width, caption.Height);
                            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center })
                            {
                                // Caption text is 45% of its box height, capped at 5. GetFont
                                // raises anything below 3 to 3.
                                g_.DrawString(outrec.Caption, GetFont(Math.Min(5f, caption.Height * 0.45f)), Brushes.Gray, caption, format);
                            }
                        }
                    }
                }
            }
            // The frames and captions above cover every record, but text is drawn only for records
            // still marked IsPrint.
            foreach (OutRecClass outrec in records)
            {
                if (outrec.IsPrint)
                {
                    DrawRecord(g_, outrec);
                }
            }
        }

        /// <summary>
        /// 頁の欄を作ります：レイアウトの固定項目を3列の格子に並べ、その下に明細（DataRows[0] の表）を1頁の行数だけ並べます。
        /// 値は recno（明細の行、DataRows[0] の添字）とともに返します。
        /// </summary>
        private List<KeyValuePair<OutRecClass, int>> MakeSlots(int pageNo_)
        {
            PrintLayout layout = PrintLayout.Get(printdll, ID);
            List<KeyValuePair<string, string>> fields = FixedFields(layout);
            DataRow[] rows = DataRows[0];
            // An empty DataRows[0] leaves no table, so the page gets no detail area even when the
            // layout has rows.
            DataTable list = rows.Length > 0 ? rows[0].Table : null;
            int listRows = list == null ? 0 : layout.Rows;

            // Worked sizes: top = 28 + 18 = 46, and height = 842 − 28 − 46 = 768. With 10 detail
            // rows, lineHeight = min(14, 768 × 0.6 / 11) = 14, which leaves fixedHeight = 768 −
            // 154 = 614.
            float top = Margin + TitleHeight;
            float height = PageHeight - Margin - top;
            float lineHeight = listRows == 0 ? 0f : Math.Min(14f, height * 0.6f / (listRows + 1));
            float fixedHeight = height - lineHeight * (listRows + 1);
            // This is ceiling division. Seven fixed items need (7 + 2) / 3 = 3 grid lines, giving
            // cellHeight = min(20, (614 − 6) / 3) = 20 and columns (595 − 56) / 3 ≈ 179.7 wide.
            int fixedLines = (fields.Count + FixedColumns - 1) / FixedColumns;
            float cellHeight = fixedLines == 0 ? 0f : Math.Min(20f, (fixedHeight - 6f) / fixedLines);
            float columnWidth = (PageWidth - Margin * 2) / FixedColumns;
            Font font = GetFont(Math.Min(9f, cellHeight * 0.6f));

            List<KeyValuePair<OutRecClass, int>> slots = new List<KeyValuePair<OutRecClass, int>>();
            for (int i = 0; i < fields.Count; i++)
            {
                float x = Margin + (i % FixedColumns) * columnWidth;
                float y = top + (i / FixedColumns) * cellHeight;
                // Each grid cell gives its left 45% to the caption and the rest, less 2, to the
                // value.
                RectangleF range = new RectangleF(x + columnWidth * 0.45f, y, columnWidth * 0.55f - 2f, cellHeight);
                OutRecClass outrec = new OutRecClass(new FieldNameClass(fields[i].Key), range, font, new JyokenClass { 個別判定要素 = fields[i].Value });
                outrec.Caption = fields[i].Key;
                outrec.CaptionRange = new RectangleF(x, y, columnWidth * 0.45f, cellHeight);
                // Fixed cells are paired with recno 0, the first detail row.
                slots.Add(new KeyValuePair<OutRecClass, int>(outrec, 0));
            }

            if (listRows > 0)
            {
                List<string> columns = new List<string>();
                foreach (DataColumn column in list.Columns)
                {
                    // VIEWIDX and A are left out of the detail columns. All other columns are
                    // printed, in table order.
                    if (column.ColumnName != "VIEWIDX" && column.ColumnName != "A")
                    {
                        columns.Add(column.ColumnName);
                    }
                }
                float listTop = top + fixedLines * cellHeight + 6f;
                float width = (PageWidth - Margin * 2) / columns.Count;
                Font listFont = GetFont(Math.Min(8f, Math.Min(lineHeight * 0.6f, width * 0.3f)));
                // The table name splits into a six-character tag and a number. Table "KOC1141"
                // therefore yields item names like "KOC114_D_1_C6" for column C6.
                string tag = list.TableName.Substring(0, 6);
                string number = list.TableName.Substring(6);
                for (int r = 0; r < listRows; r++)
                {
                    // Rows are paged by the layout's row count. With 10 rows, page 2 takes recno
                    // 10 to 19 and stops early after the last row.
                    int recno = (pageNo_ - 1) * listRows + r;
                    if (recno >= rows.Length)
                    {
                        break;
                    }
                    for (int c = 0; c < columns.Count; c++)
                    {
                        // Row r is drawn one line below listTop, because the first line holds the
                        // column captions attached to row 0's cells.
                        RectangleF range = new RectangleF(Margin + c * width, listTop + (r + 1) * lineHeight, width, lineHeight);
                        string name = string.Format("{0}_D_{1}_{2}", tag, number, columns[c]);
                        OutRecClass outrec = new OutRecClass(new FieldNameClass(name), range, listFont, new JyokenClass());
                        if (r == 0)
                        {
                            outrec.Caption = columns[c];
                            outrec.CaptionRange = new RectangleF(range.X, listTop, width, lineHeight);
                        }
                        slots.Add(new KeyValuePair<OutRecClass, int>(outrec, recno));
                    }
                }
            }
            return slots;
        }

        /// <summary>レイアウトが載せる固定項目・作業用項目（項目名と欄の個別判定要素）をテーブルの列の順に並べます</summary>
        private List<KeyValuePair<string, string>> FixedFields(PrintLayout layout_)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            foreach (string entry in layout_.Fields)
            {
                // A layout entry not ending in "_" is a full item name and is taken as is.
                if (!entry.EndsWith("_"))
                {
                    fields.Add(new KeyValuePair<string, string>(entry, string.Empty));
                    continue;
                }
                // An entry ending in "_" is a prefix. Its table is named by the text before the
                // first underscore, and a missing table adds nothing.
                DataTable table = DataManager.T.Tables[entry.Substring(0, entry.IndexOf('_'))];
                if (table == null)
                {
                    continue;
                }
                foreach (DataColumn column in table.Columns)
                {
                    string name = column.ColumnName;
                    // Columns of that table that start with the prefix are kept when the layout
                    // takes them, in column order.
                    if (!name.StartsWith(entry, StringComparison.Ordinal) || !layout_.Takes(new FieldNameClass(name)))
                    {
                        continue;
                    }
                    string element;
                    layout_.Elements.TryGetValue(name, out element);
                    fields.Add(new KeyValuePair<string, string>(name, element ?? string.Empty));
                    // A column listed in Uppers is added a second time with element "上", which
                    // gives it a second cell.
                    if (layout_.Uppers.Contains(name))
                    {
                        fields.Add(new KeyValuePair<string, string>(name, "上"));
                    }
                }
            }
            return fields;
        }

        /// <summary>レコードの文字を描きます。行ごとに均等割付・伸縮し、負の値は符号を欄の左端に描きます</summary>
        private static void DrawRecord(Graphics g_, OutRecClass outrec_)
        {
            RectangleF range = outrec_.Range;
            // The range height is split evenly among the text lines: a 20-point cell with two
            // lines gets 10 points each. Empty lines leave their slot blank.
            float height = range.Height / outrec_.Text.Length;
            for (int i = 0; i < outrec_.Text.Length; i++)
            {
                string text = outrec_.Text[i];
                if (string.IsNullOrEmpty(text))
                {
                    continue;
                }
                RectangleF line = new RectangleF(range.X, range.Y + height * i, range.Width, height);
                if (outrec_.IsJustify[i])
                {
                    DrawJustify(g_, text, outrec_.Font, line);
                    continue;
                }
                // Stretch scales the text horizontally from the line's left edge. The layout width
                // is divided by Stretch so the scaled text still fits: width 100 at 0.8 lays out
                // in 125. Save and Restore keep the transform from reaching the next line.
                GraphicsState state = g_.Save();
                g_.TranslateTransform(line.X, line.Y);
                g_.ScaleTransform(outrec_.Stretch, 1f);
                g_.DrawString(text, outrec_.Font, Brushes.Black, new RectangleF(0f, 0f, line.Width / outrec_.Stretch, line.Height), outrec_.Position);
                g_.Restore(state);
            }
            // The minus sign goes at the left of the first line. It uses the record's other format
            // settings, but with near alignment.
            if (outrec_.IsMinus && !string.IsNullOrEmpty(outrec_.Text[0]))
            {
                using (StringFormat sign = new StringFormat(outrec_.Position) { Alignment = StringAlignment.Near })
                {
                    g_.DrawString("－", outrec_.Font, Brushes.Black, new RectangleF(range.X, range.Y, range.Width, height), sign);
                }
            }
        }

        /// <summary>文字を欄の幅に均等に割り付けて描きます</summary>
        private static void DrawJustify(Graphics g_, string text_, Font font_, RectangleF line_)
        {
            float[] widths = new float[text_.Length];
            float total = 0f;
            for (int i = 0; i < text_.Length; i++)
            {
                widths[i] = g_.MeasureString(text_[i].ToString(), font_, PointF.Empty, StringFormat.GenericTypographic).Width;
                total += widths[i];
            }
            // The space left after the glyphs is shared between them. Three 10-wide characters in
            // 60 points get a gap of 15, so they start at 0, 25 and 50. A single character is
            // centred instead.
            float gap = text_.Length > 1 ? (line_.Width - total) / (text_.Length - 1) : 0f;
            float x = text_.Length > 1 ? line_.X : line_.X + (line_.Width - total) / 2;
            // Text is centred vertically using the font's line height.
            float y = line_.Y + (line_.Height - font_.GetHeight(g_)) / 2;
            for (int i = 0; i < text_.Length; i++)
            {
                g_.DrawString(text_[i].ToString(), font_, Brushes.Black, x, y, StringFormat.GenericTypographic);
                x += widths[i] + gap;
            }
        }

        /// <summary>頁の座標の大きさのフォント（3 未満は 3）</summary>
        private Font GetFont(float size_)
        {
            // Sizes are rounded to the nearest half point and kept at 3 or more, e.g. 7.3 becomes
            // 7.5, so nearby sizes share one cached font. GraphicsUnit.World makes the size follow
            // the page coordinates that PrintClass scales.
            float size = Math.Max(3f, (float)Math.Round(size_ * 2) / 2);
            Font font;
            if (!fonts.TryGetValue(size, out font))
            {
                font = new Font(FontName, size, FontStyle.Regular, GraphicsUnit.World);
                fonts.Add(size, font);
            }
            return font;
        }

        /// <summary>値が金額（数の型か、金額の形の文字）なら、その値を返します</summary>
        private static bool ToAmount(object value_, out decimal amount_)
        {
            amount_ = 0;
            // Boxed numeric column values count as amounts whatever their value.
            if (value_ is decimal || value_ is int || value_ is long || value_ is short || value_ is double || value_ is float)
            {
                amount_ = Convert.ToDecimal(value_);
                return true;
            }
            string text = value_ as string;
            // Strings must match AmountText. Commas are then stripped before parsing.
            if (text == null || !AmountText.IsMatch(text))
            {
                return false;
            }
            amount_ = decimal.Parse(text.Replace(",", string.Empty), NumberStyles.Number, CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>金額に桁区切りを付けます（小数の桁は値のまま）</summary>
        private static string FormatAmount(decimal amount_)
        {
            // The invariant string keeps the decimal's scale, so 1234.50m becomes "1,234" from the
            // integer part plus ".50".
            string text = amount_.ToString(CultureInfo.InvariantCulture);
            int dot = text.IndexOf('.');
            string integer = decimal.Truncate(amount_).ToString("#,##0", CultureInfo.InvariantCulture);
            return dot < 0 ? integer : integer + text.Substring(dot);
        }

        /// <summary>空か、値が0の金額か</summary>
        private static bool IsZero(string text_)
        {
            decimal amount;
            return string.IsNullOrEmpty(text_) || (ToAmount(text_, out amount) && amount == 0);
        }
    }
}
