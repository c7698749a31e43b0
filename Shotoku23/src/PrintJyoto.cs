/*
 * Sets up the printing of a transfer-income breakdown form whose code is the first six characters
 * of the id. The constructor names the document for KOC050, KOC051 or KOC052 and queues four
 * DrawKOC050 pages that share one DataManager. Each page uses three hooks. Zero decides the zero
 * condition for the form's own fields. ZeirishiName and then IsInjiSetting adjust or hide the tax
 * accountant name parts on every output record.
 */
using System;
using System.Drawing;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku23 {
    class PrintJyoto : PrintClass {
        public PrintJyoto(string id_, DataManager dm_)
            : base(id_, dm_) {
            // id_ must be at least six characters long or Substring throws. Any other prefix
            // leaves DocumentName unassigned here, but the four pages below are still added.
            switch (id_.Substring(0, 6)) {
                case "KOC050":
                    DocumentName = "譲渡所得の内訳書【土地・建物用】非連動 その１";
                    break;
                case "KOC051":
                    DocumentName = "譲渡所得の内訳書【土地・建物用】非連動 その２";
                    break;
                case "KOC052":
                    DocumentName = "譲渡所得の内訳書【土地・建物用】非連動 その３";
                    break;
            }

            // Each page gets its own id: the code alone, then with _1, _2 and _3 appended. For
            // example, KOC051 gives KOC051, KOC051_1, KOC051_2 and KOC051_3.
            this.drawClasses.Add(new DrawKOC050(id_.Substring(0, 6), "ShotokuPrn23.dll", dm_));
            this.drawClasses.Add(new DrawKOC050(id_.Substring(0, 6) + "_1", "ShotokuPrn23.dll", dm_));
            this.drawClasses.Add(new DrawKOC050(id_.Substring(0, 6) + "_2", "ShotokuPrn23.dll", dm_));
            this.drawClasses.Add(new DrawKOC050(id_.Substring(0, 6) + "_3", "ShotokuPrn23.dll", dm_));
        }

        /// <summary>
        /// One class serves all four pages. Its field tests depend only on the first six characters
        /// of ID, so the suffix makes no difference to them.
        /// </summary>
        public class DrawKOC050 : DrawClass {
            public DrawKOC050(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_) {
                // ZeirishiName is subscribed before IsInjiSetting, so on each record the alignment
                // changes happen first and IsInjiSetting can still hide the field afterwards.
                this.onJyokenZero += Zero;
                this.onProcessData += ZeirishiName;
                this.onProcessData += IsInjiSetting;
            }

            /// <summary>
            /// Answers only for fields whose tag equals the first six characters of ID, so the
            /// suffixed pages test the same fields; every other field gets false. In group 10,
            /// items 6, 9, 10 and 12 of a column all test one sum. For example, KOC050_T_10_12_2
            /// tests KOC050_T_10_6_2 + KOC050_T_10_8_2 + KOC050_T_10_9_2. Amounts that cancel, such
            /// as 5 and -5, count as zero.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_) {
                if (fieldname_.タグ名.Equals(ID.Substring(0, 6))) {
                    switch (fieldname_.要素１) {
                        case "10":
                            switch (fieldname_.要素２) {
                                case "6":
                                case "9":
                                case "10":
                                case "12":
                                    return dm_[string.Format("{0}_T_10_6_{1}", fieldname_.タグ名, fieldname_.要素３)].C 
                                           + dm_[string.Format("{0}_T_10_8_{1}", fieldname_.タグ名, fieldname_.要素３)].C
                                           + dm_[string.Format("{0}_T_10_9_{1}", fieldname_.タグ名, fieldname_.要素３)].C
                                           != 0;
                            }
                            break;
                        case "13":
                        case "14":
                            switch (fieldname_.要素２) {
                                case "4":
                                case "5":
                                case "6":
                                    // Only column 3 of groups 13 and 14 is tested, against items 4
                                    // and 5 of the same group. For example, KOC050_T_14_6_3 uses
                                    // KOC050_T_14_4_3 + KOC050_T_14_5_3.
                                    if (fieldname_.要素３.Equals("3"))
                                        return dm_[string.Format("{0}_T_{1}_4_3", fieldname_.タグ名, fieldname_.要素１)].C
                                               + dm_[string.Format("{0}_T_{1}_5_3", fieldname_.タグ名, fieldname_.要素１)].C
                                               != 0;
                                    break;
                            }
                            break;
                    }

                }
                return false;
            }

            /// <summary>
            /// Reads the page's DataManager rather than a parameter. If name part 3 is empty, parts
            /// 4 and 5 are aligned Near. If part 4 is empty, part 5 also moves 10 units left, and
            /// both changes can apply to part 5 at once.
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
                            outrec_.Range = new RectangleF(outrec_.Range.X - 10, outrec_.Range.Y,
                                                           outrec_.Range.Width, outrec_.Range.Height);
                        }
                        break;
                }
            }

            /// <summary>
            /// Hides part 3 when KOF003 switch 1 is zero, parts 4 and 5 when switch 2 is zero, and
            /// parts 6 to 8 when switch 3 is zero. It only ever sets IsPrint to false, so a
            /// non-zero switch leaves the record's flag as it was.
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
        } //end of DrawKOC050
    }
}
