/*
 * Sets up the two-page statement for share transfer income and chooses the page pair by the full
 * id. KOC110 to KOC112 use ids KOC111 and KOC112, KOC080 to KOC082 use KOC081 and KOC082, and any
 * other id adds no pages. DrawKOC111 draws the first page of both variants and reads KOC111 fields
 * either way; it checks ID at only one point. DrawKOC112 draws the detail pages with 2 or 5 slots
 * per page. It counts its pages at construction from the KOC113 slots and the KOC1141 table, then
 * remaps slot fields for each page before the base class reads them.
 */
using System;
using System.Data;
using System.Drawing;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku23 {
    class PrintKabushiki : PrintClass {
        public PrintKabushiki( string id_, DataManager dm_ )
            : base(id_, dm_) {
            // The whole id is matched, so an id with a suffix falls through and the document gets
            // no draw classes.
            switch (id_) {
                case "KOC110":
                case "KOC111":
                case "KOC112":
                    DocumentName = "株式等に係る譲渡所得金額の計算明細書（特権あり）";
                    this.drawClasses.Add( new DrawKOC111("KOC111", "ShotokuPrn23.dll", dm_) );
                    this.drawClasses.Add( new DrawKOC112("KOC112", "ShotokuPrn23.dll", dm_) );
                    break;
                case "KOC080":
                case "KOC081":
                case "KOC082":
                    DocumentName = "株式等に係る譲渡所得金額の計算明細書";
                    this.drawClasses.Add( new DrawKOC111("KOC081", "ShotokuPrn23.dll", dm_) );
                    this.drawClasses.Add( new DrawKOC112("KOC082", "ShotokuPrn23.dll", dm_) );
                    break;
            }
        }

        public class DrawKOC111 : DrawClass {
            public DrawKOC111(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_) {
                this.onJyokenZero += Zero;
                this.onJudgeJyoken += JyokenPrint;
                this.onProcessData +=  ZeirishiName;
                this.onProcessData += IsInjiSetting;
            }

            /// <summary>
            /// Field names use KOC111 in both variants. Item 11 of rows 2 and 5 is true only when
            /// it differs from item 10. Item 13 of row 2 sums items 3, 7 and 9, except on KOC081,
            /// where item 9 is left out; row 5 always sums items 3 and 7. Item 16 needs item 13 to
            /// be strictly positive, so a negative 13 gives false.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_) {
                switch (fieldname_.ToString()) {
                    case "KOC111_T_2_2_11":
                        return dm_["KOC111_T_2_2_10"].C != dm_["KOC111_T_2_2_11"].C;
                    case "KOC111_T_2_5_11":
                        return dm_["KOC111_T_2_5_10"].C != dm_["KOC111_T_2_5_11"].C;
                    case "KOC111_T_2_2_13":
                        if (ID.Equals("KOC081"))
                            return dm_["KOC111_T_2_2_3"].C + dm_["KOC111_T_2_2_7"].C != 0;
                        return dm_["KOC111_T_2_2_3"].C + dm_["KOC111_T_2_2_7"].C + dm_["KOC111_T_2_2_9"].C != 0;
                    case "KOC111_T_2_5_13":
                        return dm_["KOC111_T_2_5_3"].C + dm_["KOC111_T_2_5_7"].C != 0;
                    case "KOC111_T_2_2_16":
                        return dm_["KOC111_T_2_2_13"].C > 0;
                    case "KOC111_T_2_5_16":
                        return dm_["KOC111_T_2_5_13"].C > 0;
				    default:
					    break;
                }
                return false;
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_) {
                switch ((outrec_.FieldName).ToString()) {
                    case "KOC111_T_2_2_10":
                    case "KOC111_T_2_5_10":
                        // 要素２ picks the row, so KOC111_T_2_5_10 compares KOC111_T_2_5_10 with
                        // KOC111_T_2_5_11. Item 10 prints only when it differs from item 11.
                        outrec_.IsPrint = dm_[string.Format("KOC111_T_2_{0}_10", outrec_.FieldName.要素２)].C
                                          != dm_[string.Format("KOC111_T_2_{0}_11", outrec_.FieldName.要素２)].C;
                        break;
                    case "KOC111_T_2_2_11":
                    case "KOC111_T_2_5_11":
                        // Item 11 has placements told apart by 個別判定要素. The one marked 上 prints
                        // when items 10 and 11 differ, and the others print when they match. For
                        // example, 10 = 500 and 11 = 300 prints item 10 and the 上 copy of 11,
                        // while 10 = 11 = 300 prints only the other copy.
                        if (outrec_.Jyoken.個別判定要素.Equals("上")) {
                            outrec_.IsPrint = dm_[string.Format("KOC111_T_2_{0}_10", outrec_.FieldName.要素２)].C
                                              != dm_[string.Format("KOC111_T_2_{0}_11", outrec_.FieldName.要素２)].C;
                        }
                        else {
                            outrec_.IsPrint = dm_[string.Format("KOC111_T_2_{0}_10", outrec_.FieldName.要素２)].C
                                              == dm_[string.Format("KOC111_T_2_{0}_11", outrec_.FieldName.要素２)].C;
                        }
                        break;
                    case "KOC111_T_2_6_17":
                    case "KOC111_T_2_6_18":
                        // Text shorter than six characters gets a stretch of 1.4; text of six or
                        // more characters keeps its stretch.
                        if (outrec_.Text[0].Length < 6) {
                            outrec_.Stretch = 1.4f;
                        }
                        break;
                }
            }

            /// <summary>
            /// Same rules as on the KOC050 page, but part 5 moves 7 units left instead of 10 when
            /// part 4 is empty.
            /// </summary>
            private void ZeirishiName(ref OutRecClass outrec_) {
                switch ((outrec_.FieldName).ToString()) {
                    case "KZKIHO_T_1_1_4":
						if (string.IsNullOrEmpty(DataManager["KZKIHO_T_1_1_3"].S)) {
                            outrec_.Position.LineAlignment = StringAlignment.Near;
                            return;
                        }
                        break;
                    case "KZKIHO_T_1_1_5":
                        if (string.IsNullOrEmpty(DataManager["KZKIHO_T_1_1_3"].S)) {
                            outrec_.Position.LineAlignment = StringAlignment.Near;
                        }
                        if (string.IsNullOrEmpty(DataManager["KZKIHO_T_1_1_4"].S)) {
                            outrec_.Range = new RectangleF(outrec_.Range.X - 7, outrec_.Range.Y,
                                                           outrec_.Range.Width, outrec_.Range.Height);
                        }
                        break;
                }
            }

            /// <summary>
            /// Same switches as on the KOC050 page: a zero KOF003 switch hides its name parts, and
            /// no branch sets IsPrint to true.
            /// </summary>
            private void IsInjiSetting(ref OutRecClass outrec_) {
                switch ((outrec_.FieldName).ToString()) {
                    case "KZKIHO_T_1_1_3":
                        if (DataManager["KOF003_T_1_1_1"].I.Equals(0)) {
                            outrec_.IsPrint = false;
                            return;
                        }
                        break;
                    case "KZKIHO_T_1_1_4":
                    case "KZKIHO_T_1_1_5":
                        if (DataManager["KOF003_T_1_1_2"].I.Equals(0)) {
                            outrec_.IsPrint = false;
                            return;
                        }
                        break;
                    case "KZKIHO_T_1_1_6":
                    case "KZKIHO_T_1_1_7":
                    case "KZKIHO_T_1_1_8":
                        if (DataManager["KOF003_T_1_1_3"].I.Equals(0)) {
                            outrec_.IsPrint = false;
                        }
                        break;
                }
            }
        } //end of DrawKOC111

        /// <summary>
        /// Detail page; its KOC113 rows and KOC1141 table span several pages of slotsPerPage rows each.
        /// </summary>
        public class DrawKOC112 : DrawClass {
            /// <summary>
            /// KOC113 slots per page: 5 on KOC082 and 2 otherwise. OnDataManager shifts slot
            /// numbers on later pages by multiples of it.
            /// </summary>
            private int slotsPerPage;
            public DrawKOC112(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_) {
                this.onJyokenZero += Zero;
                this.onJudgeJyoken += JyokenPrint;
                // The base class gets a single row set for the table: the KOC1141 rows sorted by
                // VIEWIDX.
                this.DataRows = new DataRow[1][] { dm_.T.Tables["KOC1141"].Select(string.Empty, "VIEWIDX") };
                slotsPerPage = id_.Equals("KOC082") ? 5 : 2;
                int tableRowsPerPage = id_.Equals("KOC082") ? 5 : 2;
                int slotPages = 1;
                // Scans slots 10 down to 1 and stops at the highest slot with any text or non-zero
                // amount, so empty slots below it still take up room. Pages round up: slot 7 gives
                // (7 + 1) / 2 = 4 pages on KOC112 and (7 + 4) / 5 = 2 pages on KOC082.
                for (int pos = 10; pos >= 1; pos--) {
                    if (dm_["KOC113_T_1_11_" + System.Convert.ToString(pos)].S != ""
                        || dm_["KOC113_T_1_12_" + System.Convert.ToString(pos)].S != ""
                        || dm_["KOC113_T_1_13_" + System.Convert.ToString(pos)].S != ""
                        || dm_["KOC113_T_1_1_" + System.Convert.ToString(pos)].S != ""
                        || dm_["KOC113_T_1_14_" + System.Convert.ToString(pos)].S != ""
                        || dm_["KOC113_T_1_15_" + System.Convert.ToString(pos)].S != ""
                        || dm_["KOC113_T_1_16_" + System.Convert.ToString(pos)].S != ""
                        || dm_["KOC113_T_1_2_" + System.Convert.ToString(pos)].C != 0
                        || dm_["KOC113_T_1_3_" + System.Convert.ToString(pos)].C != 0
                        || dm_["KOC113_T_1_4_" + System.Convert.ToString(pos)].C != 0
                        || dm_["KOC113_T_1_6_" + System.Convert.ToString(pos)].C != 0
                        || dm_["KOC113_T_1_7_" + System.Convert.ToString(pos)].C != 0) {
                        slotPages = (pos + (slotsPerPage - 1)) / slotsPerPage;
                        break;
                    }
                }
                // The table needs its own page count, also rounded up; the larger of the two
                // counts wins. When nothing is entered, slotPages stays 1.
                int tablePages = (PrintUtility.RecordCount(dm_.T.Tables["KOC1141"], string.Empty) + (tableRowsPerPage - 1)) / tableRowsPerPage;
                MaxPageNo = Math.Max(slotPages, tablePages);
            }

            /// <summary>
            /// Maps KOC113 field slots to the current page: slot n on page p reads slot n +
            /// (p-1)*slotsPerPage. Fields with item 3 equal to "11" are not shifted.
            /// </summary>
            public override void OnDataManager(ref OutRecClass outrec_, int recno_) {
                // The field name is rewritten before base.OnDataManager runs, so the base reads
                // the remapped slot. For example, on page 3 of KOC112, slot 1 becomes 1 + 2 * 2 =
                // 5.
                if (outrec_.FieldName.タグ名 == "KOC113" && outrec_.FieldName.要素３ != "11") {
                    switch (CurPageNo) {
                        case 1:
                            break;
                        case 2:
                            outrec_.FieldName.要素３ = System.Convert.ToString(System.Convert.ToInt32(outrec_.FieldName.要素３) + (CurPageNo - 1) * slotsPerPage);
                            break;
                        case 3:
                        case 4:
                        case 5:
                            // KOC082 fits all ten slots in two pages, with page 2 showing slots 6
                            // to 10. On its pages 3 to 5 every shifted field is hidden, and items
                            // 11, 12 and 14 also have their selection flag and 個別判定要素 cleared.
                            // Other ids keep shifting and reach slots 9 and 10 on page 5.
                            if (ID != "KOC082") {
                                outrec_.FieldName.要素３ = System.Convert.ToString(System.Convert.ToInt32(outrec_.FieldName.要素３) + (CurPageNo - 1) * slotsPerPage);
                                break;
                            }
                            outrec_.IsPrint = false;
                            if (outrec_.FieldName.要素２ == "11" || outrec_.FieldName.要素２ == "12" || outrec_.FieldName.要素２ == "14") {
                                outrec_.Jyoken.選択項目 = false;
                                outrec_.Jyoken.個別判定要素 = "";
                            }
                            break;
                        // From page 6 on, both variants hide the slot fields because slot 10 is
                        // the last one. Pages this far can only come from the table page count.
                        default:
                            outrec_.IsPrint = false;
                            if (outrec_.FieldName.要素２ == "11" || outrec_.FieldName.要素２ == "12" || outrec_.FieldName.要素２ == "14") {
                                outrec_.Jyoken.選択項目 = false;
                                outrec_.Jyoken.個別判定要素 = "";
                            }
                            break;
                    }
                }
                base.OnDataManager(ref outrec_, recno_);
            }

            /// <summary>
            /// No field on this page is ever reported true.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_) {
                return false;
            }

            /// <summary>
            /// The listed fields drop every ".00" from their text. Only when one was found do they
            /// also move left by 1.35 times the font size, for example 12.15 units at size 9.
            /// KOC112_T_1_1_1 drops ".00" without moving.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_) {
                switch (outrec_.FieldName.ToString()) {
                    case "KOC114_D_1_C6":
                    case "KOC112_T_2_1_1":
                    case "KOC112_T_2_1_2":
                    case "KOC112_T_2_1_3":
                        if (outrec_.Text[0].IndexOf(".00") == -1) 
                            break;
						outrec_.Text[0] = outrec_.Text[0].Replace( ".00", string.Empty );
						outrec_.Range = new RectangleF( outrec_.Range.X - (outrec_.Font.Size * 1.35F),
												        outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height );
                        break;
                    case "KOC112_T_1_1_1":
                        outrec_.Text[0] = outrec_.Text[0].Replace(".00", string.Empty);
                        break;
				}
			}
        } //end of DrawKOC112
	}
}
