/*
 * Builds a multi-page print job for the 青色決算書 forms, and holds a table of named integer constants.
 * PrintKessan picks a title from the first five characters of its id. It then queues one DrawClass
 * per page in print order. The page-2 and page-3 objects decide in their constructors whether
 * their list rows overflow, and PrintKessan reads that flag right after adding each one to decide
 * whether to queue a continuation sheet. Each page class attaches handlers to the base print
 * events. These handlers decide, per output field, whether it prints, what text it shows and where
 * it sits, reading values from the shared DataManager.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using System;
using System.Data;
using System.Drawing;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// Integer constants keyed by form or screen code. Several names share one value (KOA011 to
    /// KOA013 all equal 167), so a value cannot be mapped back to a single name.
    /// </summary>
    class ShotokuHelp
    {
        /// <summary>
        /// 基本データ
        /// </summary>
        public const int HP_TABLE_KKIHON = 143;
        /// <summary>
        /// 納税者
        /// </summary>
        public const int HP_TABLE_KZKIHO = 147;
        /// <summary>
        /// 代理人
        /// </summary>
        public const int HP_TABLE_KZDAIR = 149;
        /// <summary>
        /// 税理士署名
        /// </summary>
        public const int HP_TABLE_KZTMP1 = 151;
        /// <summary>
        /// 署名
        /// </summary>
        public const int HP_TABLE_KZTMP2 = 159;
        /// <summary>
        /// 所得・収入の内訳
        /// </summary>
        public const int HP_TABLE_KOA011 = 167;
        public const int HP_TABLE_KOA012 = 167;
        public const int HP_TABLE_KOA013 = 167;
        /// <summary>
        /// 青色申告特別控除・土地を売ったときの譲渡所得
        /// </summary>
        public const int HP_TABLE_KOA021 = 181;
        public const int HP_TABLE_KOA022 = 181;
        public const int HP_TABLE_KOA023 = 181;
        public const int HP_TABLE_KOA024 = 181;
        public const int HP_TABLE_KOA025 = 181;
        /// <summary>
        /// 医療費控除・雑損控除・寄附金控除の内訳書
        /// </summary>
        public const int HP_TABLE_KOA026 = 197;
        /// <summary>
        /// 同一生計配偶者・扶養親族・事業専従者に関する事項
        /// </summary>
        public const int HP_TABLE_KOA027 = 207;
        /// <summary>
        /// 扶養控除の明細書
        /// </summary>
        public const int HP_TABLE_KOA028 = 211;
        /// <summary>
        /// 　　親族の中に控除対象扶養親族がいる人の扶養控除額の計算
        /// </summary>
        public const int HP_TABLE_KOA128 = 215;
        /// <summary>
        /// 分離課税の譲渡所得・一時所得の基礎
        /// </summary>
        public const int HP_TABLE_KOA029 = 221;
        public const int HP_TABLE_KOA080 = 203;

        /// <summary>
        /// 売上（収入）金額等の内訳書
        /// </summary>
        public const int HP_TABLE_KOA211 = 228;
        /// <summary>
        /// 家事関連費の内訳書
        /// </summary>
        public const int HP_TABLE_KOA212 = 232;
        /// <summary>
        /// 租税公課の内訳書
        /// </summary>
        public const int HP_TABLE_KOA213 = 236;
        /// <summary>
        /// 地代家賃等の内訳書
        /// </summary>
        public const int HP_TABLE_KOA214 = 240;
        /// <summary>
        /// 損益計算書
        /// </summary>
        public const int HP_TABLE_KOA241 = 244;
        public const int HP_TABLE_KOA242 = 246;
        public const int HP_TABLE_KOA243 = 250;
        public const int HP_TABLE_KOA244 = 254;
        /// <summary>
        /// 不動産所得用
        /// </summary>
        public const int HP_TABLE_KOA221 = 258;
        public const int HP_TABLE_KOA222 = 260;
        public const int HP_TABLE_KOA223 = 264;
        public const int HP_TABLE_KOA224 = 266;
        /// <summary>
        /// 月別売上（収入）金額及び仕入金額
        /// </summary>
        public const int HP_TABLE_KOA111 = 268;
        public const int HP_TABLE_KOA112 = 272;
        /// <summary>
        /// 給料賃金・地代家賃の内訳書
        /// </summary>
        public const int HP_TABLE_KOA121 = 276;
        public const int HP_TABLE_KOA122 = 280;
        /// <summary>
        /// 貸倒引当金・専従者給与・減価償却費の計算
        /// </summary>
        public const int HP_TABLE_KOA131 = 284;
        public const int HP_TABLE_KOA132 = 288;

        /// <summary>
        /// 雑所得・一時所得の基礎
        /// </summary>
        public const int HP_TABLE_KOB060 = 292;
        /// <summary>
        /// 　　　　雑所得
        /// </summary>
        public const int HP_TABLE_KOB560 = 294;
        /// <summary>
        /// 　　　　一時所得
        /// </summary>
        public const int HP_TABLE_KOB050 = 296;
        /// <summary>
        /// 私募債利子の額の計算
        /// </summary>
        public const int HP_TABLE_KOB010 = 300;
        /// <summary>
        /// 雑所得・一時所得の内訳
        /// </summary>
        public const int HP_TABLE_KOB131 = 304;
        public const int HP_TABLE_KOB133 = 310;
        public const int HP_TABLE_KOB132 = 312;

        /// <summary>
        /// 作物その他生産物別・種類別収支 
        /// </summary>
        public const int HP_TABLE_KOC081 = 314;
        public const int HP_TABLE_KOC082 = 318;
        /// <summary>
        /// 給料賃金・地代家賃の内訳書（農業所得用）
        /// </summary>
        public const int HP_TABLE_KOA090 = 322;
        /// <summary>
        /// These three reuse the values of KOC081, KOC082 and KOA090, so each resolves to the same
        /// number as its counterpart.
        /// </summary>
        public const int HP_TABLE_KOC111 = 314;
        public const int HP_TABLE_KOC112 = 318;
        public const int HP_TABLE_KOA070 = 322;

        /// <summary>
        /// 給与所得
        /// </summary>
        public const int HP_TABLE_KOB550 = 326;
        /// <summary>
        /// 退職所得の源泉徴収票（特定役員等以外の方用）
        /// </summary>
        public const int HP_TABLE_KOA050 = 328;

        /// <summary>
        /// 所得金額調整控除
        /// </summary>
        public const int HP_TABLE_KOS011 = 330;
        public const int HP_TABLE_KOS012 = 334;
        /// <summary>
        /// 超過所得控除
        /// </summary>
        public const int HP_TABLE_KOS021 = 336;
        public const int HP_TABLE_KOS022 = 338;

        /// <summary>
        /// 事業（農業）所得用
        /// </summary>
        public const int HP_TABLE_KOC050 = 340;
        /// <summary>
        /// 農産物の収獲に関する明細書
        /// </summary>
        public const int HP_TABLE_KOC051 = 340;
        /// <summary>
        /// 事業所得用（不動産所得用を農業所得用に転写した場合）
        /// </summary>
        public const int HP_TABLE_KOC052 = 340;
        /// <summary>
        /// 準備金の計算等
        /// </summary>
        public const int HP_TABLE_DKIHON = 352;
        /// <summary>
        /// 繰戻額等に係る所得税の額の計算
        /// </summary>
        public const int HP_TABLE_TEA060 = 354;


        public const int HP_TABLE_KOE010 = 356;
        public const int HP_TABLE_KOE020 = 358;
        public const int HP_TABLE_KOE030 = 360;
        public const int HP_TABLE_KOE040 = 362;
        public const int HP_TABLE_KOE050 = 364;
        public const int HP_TABLE_KOE060 = 366;
        public const int HP_TABLE_KOE070 = 368;
        public const int HP_TABLE_KOE080 = 370;
        public const int HP_TABLE_KOE090 = 372;
        public const int HP_TABLE_KOE100 = 374;

        public const int HP_TABLE_KOF010 = 382;
        public const int HP_TABLE_KOF020 = 378;

        public const int HP_MENU_EDIT = 119;

        // 印刷画面
        public const int HP_SINKOKUSHO_PRINT = 86;
        /// <summary>
        /// HP_AO_A4_PRINT and HP_SHUSI_PRINT hold the same value, 96.
        /// </summary>
        public const int HP_AO_A3_PRINT = 91;
        public const int HP_AO_A4_PRINT = 96;
        public const int HP_SHUSI_PRINT = 96;
        public const int HP_JUTAKU_PRINT = 100;
        public const int HP_PRINT_SETTING = 42;

    }

    /// <summary>
    /// Queues the page objects for one report. The base print machinery then walks drawClasses in
    /// the order they were added.
    /// </summary>
    class PrintKessan : PrintClass
    {
        /// <summary>
        /// Set from the page-3 object during construction. True means a page-3 continuation sheet
        /// was queued after page 3.
        /// </summary>
        private bool isGenkaBesshi = false;
        public bool IsGenkaBesshi
        {
            get { return this.isGenkaBesshi; }
            set { this.isGenkaBesshi = value; }
        }
        /// <summary>
        /// Set from the page-2 object during construction. True means DrawFUDOU was queued between
        /// pages 2 and 3.
        /// </summary>
        private bool isFudouBesshi = false;
        public bool IsFudouBesshi
        {
            get { return this.isFudouBesshi; }
            set { this.isFudouBesshi = value; }
        }

        /// <summary>
        /// id_ needs at least five characters, or Substring(0, 5) throws. For an id starting
        /// "KOA21", the pages are KOA211, KOA212, KOA213 and KOA214, with optional sheets inserted
        /// after the second and third. A prefix other than the three listed leaves DocumentName as
        /// the base set it.
        /// </summary>
        public PrintKessan(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            switch (id_.Substring(0, 5))
            {
                case "KOA21":
                    base.DocumentName = "青色決算書（一般用）";
                    break;
                case "KOA24":
                    base.DocumentName = "青色決算書（農業所得用）";
                    break;
                case "KOA22":
                    base.DocumentName = "青色決算書（不動産所得用）";
                    break;
            }

            // 第１表作成
            drawClasses.Add(new DrawKOA001(id_.Substring(0, 5) + "1", "ShotokuPrn23.dll", dm_));
            drawClasses.Add(new DrawKOA002(id_.Substring(0, 5) + "2", "ShotokuPrn23.dll", dm_));
            // Count - 1 indexes the entry just added, so this read must stay directly after the
            // page-2 Add. The page-2 class only sets IsBesshi for the id KOA222.
            IsFudouBesshi = ((DrawKOA002)drawClasses[base.DrawClasses.Count - 1]).IsBesshi;
            if (IsFudouBesshi == true)
            {
                // The continuation sheet reads a fixed table, which matches the KOA22 prefix. That
                // is the only prefix for which the page-2 flag can be true.
                drawClasses.Add(new DrawFUDOU("KOA222_1", "ShotokuPrn23.dll", dm_));
            }
            drawClasses.Add(new DrawKOA003(id_.Substring(0, 5) + "3", "ShotokuPrn23.dll", dm_));
            // The page-3 object computes IsBesshi for KOA213, KOA243 and KOA223 from its row
            // count, including any summary row.
            IsGenkaBesshi = ((DrawKOA003)drawClasses[base.DrawClasses.Count - 1]).IsBesshi;
            if (IsGenkaBesshi == true)
            {
                // Same page-3 class with a "_1" suffix. Its constructor recognises the suffix,
                // forces IsBesshi to false and sets a page count, so the overflowing rows print 21
                // per page.
                drawClasses.Add(new DrawKOA003(id_.Substring(0, 5) + "3_1", "ShotokuPrn23.dll", dm_));
            }
            drawClasses.Add(new DrawKOA004(id_.Substring(0, 5) + "4", "ShotokuPrn23.dll", dm_));
        }

        #region KOA001クラス

        /// <summary>
        /// Page 1: formats phone numbers and one amount, and hides or shifts signature fields.
        /// Multicast delegates run in the order they were added, so ZeirishiName, IsInjiSetting and
        /// then ExceptTestPrint each see the OutRecClass as the previous handler left it.
        /// </summary>
        private class DrawKOA001 : DrawClass
        {
            public DrawKOA001(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                base.onJudgeJyoken += new judgeJyoken(this.JyokenPrint);
                base.onProcessData += new ProcessData(this.ZeirishiName);
                base.onProcessData += new ProcessData(this.IsInjiSetting);
                base.onProcessData += new ProcessData(this.ExceptTestPrint);
            }

            /// <summary>
            /// Each case rebuilds one field's text from the DataManager. Fields not listed keep the
            /// text they arrived with.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "KOA211_T_2_5_14":
                        // The "#,###" format writes 1234567 as 1,234,567 and zero as an empty
                        // string. The field is also hidden when the amount is zero.
                        outrec_.Text[0] = string.Format("措置法差額　{0:#,###}円", dm_["KOA211_T_2_5_14"].C);
                        outrec_.IsPrint = (dm_["KOA211_T_2_5_14"].C != 0);
                        break;
                    case "KOA211_T_1_3_1":
                        // 電話番号
                        outrec_.Text[0] = EncodeTelNo(dm_["KOA211_T_1_3_1"].S, dm_["KOA211_T_1_4_1"].S, dm_["KOA211_T_1_5_1"].S);
                        break;
                    case "KOA211_T_1_3_2":
                        // 電話番号
                        outrec_.Text[0] = EncodeTelNo(dm_["KOA211_T_1_3_2"].S, dm_["KOA211_T_1_4_2"].S, dm_["KOA211_T_1_5_2"].S);
                        break;
                    case "KOA241_T_1_1_4":
                        // 電話番号
                        outrec_.Text[0] = EncodeTelNo(dm_["KOA241_T_1_1_4"].S, dm_["KOA241_T_1_2_4"].S, dm_["KOA241_T_1_3_4"].S);
                        break;
                    case "KOA221_T_1_1_3":
                        // 電話番号
                        outrec_.Text[0] = EncodeTelNo(dm_["KOA221_T_1_1_3"].S, dm_["KOA221_T_1_2_3"].S, dm_["KOA221_T_1_3_3"].S);
                        break;
                    case "KZKIHO_T_1_1_6":
                        // 電話番号
                        outrec_.Text[0] = EncodeTelNo(dm_["KZKIHO_T_1_1_6"].S, dm_["KZKIHO_T_1_1_7"].S, dm_["KZKIHO_T_1_1_8"].S);
                        break;
                }
            }
            /// <summary>
            /// Joins up to three phone parts with full-width dashes. The first part is left-aligned
            /// in six characters and the second in four, so "03", "1234", "5678" gives "03
            /// －1234－5678"; Trim only strips the outer ends. An empty first part drops its dash.
            /// When the second and third parts are both empty, they and their dash are left out, so
            /// three empty parts give an empty string.
            /// </summary>
            private string EncodeTelNo(string Tel1_, string Tel2_, string Tel3_)
            {
                    string rep = (!string.IsNullOrEmpty(Tel1_) ? string.Format("{0,-6}－", Tel1_) : string.Empty);
                    if (!(string.IsNullOrEmpty(Tel2_) && string.IsNullOrEmpty(Tel3_)))
                    {
                        rep += string.Format("{0,-4}－{1}", Tel2_, Tel3_);
                    }
                    return rep.Trim();
            }

            /// <summary>
            /// Adjusts the layout of two fields based on what is filled in. If KZKIHO_T_1_1_3 is
            /// empty, fields 4 and 5 get LineAlignment Near. If field 4 is empty, field 5 moves 5
            /// units left. Test mode returns before any change, leaving positions as laid out.
            /// </summary>
            private void ZeirishiName(ref OutRecClass outrec_)
            {
                if (base.IsTest == true)
                {
                    return;
                }
                switch (outrec_.FieldName.ToString())
                {
                    case "KZKIHO_T_1_1_4":
                        if (string.IsNullOrEmpty(base.DataManager["KZKIHO_T_1_1_3"].S))
                        {
                            outrec_.Position.LineAlignment = StringAlignment.Near;
                            return;
                        }
                        break;
                    case "KZKIHO_T_1_1_5":
                        if (string.IsNullOrEmpty(base.DataManager["KZKIHO_T_1_1_3"].S))
                        {
                            outrec_.Position.LineAlignment = StringAlignment.Near;
                        }
                        if (string.IsNullOrEmpty(base.DataManager["KZKIHO_T_1_1_4"].S))
                        {
                            outrec_.Range = new RectangleF((outrec_.Range.X - 5.0f), outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                        }
                        break;
                }
            }

            /// <summary>
            /// Hides taxpayer-block fields whose KOF002 switch is zero: switch 1 controls field 2,
            /// switch 4 field 3, switch 2 fields 4 and 5, and switch 3 fields 6 to 8. It only ever
            /// clears IsPrint, so a non-zero switch keeps the earlier decision.
            /// </summary>
            private void IsInjiSetting(ref OutRecClass outrec_)
            {
                if (base.IsTest == true)
                {
                    return;
                }
                switch (outrec_.FieldName.ToString())
                {
                    case "KZKIHO_T_1_1_2":
                        if (base.DataManager["KOF002_T_1_1_1"].I == 0)
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case "KZKIHO_T_1_1_3":
                        if (base.DataManager["KOF002_T_1_1_4"].I == 0)
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case "KZKIHO_T_1_1_4":
                    case "KZKIHO_T_1_1_5":
                        if (base.DataManager["KOF002_T_1_1_2"].I == 0)
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case "KZKIHO_T_1_1_6":
                    case "KZKIHO_T_1_1_7":
                    case "KZKIHO_T_1_1_8":
                        if (base.DataManager["KOF002_T_1_1_3"].I == 0)
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                }
            }

            /// <summary>
            /// In test mode, hides the five phone fields built in JyokenPrint and the
            /// KOA211_T_2_5_14 amount line. The stacked case labels all fall through to the single
            /// assignment.
            /// </summary>
            private void ExceptTestPrint(ref OutRecClass outrec_)
            {
                if (base.IsTest == true)
                {
                    switch (outrec_.FieldName.ToString())
                    {
                        case "KOA211_T_1_3_1":
                        case "KOA211_T_1_3_2":
                        case "KOA241_T_1_1_4":
                        case "KOA221_T_1_1_3":
                        case "KZKIHO_T_1_1_6":

                        // テストに余計な書き込み
                        case "KOA211_T_2_5_14":
                            outrec_.IsPrint = false;
                            break;
                    }
                }
            }
        }

        #endregion

        #region KOA002クラス
        /// <summary>
        /// Page 2. Only for the id KOA222 does it load list rows and decide whether they overflow.
        /// For other ids this class sets no DataRows.
        /// </summary>
        private class DrawKOA002 : DrawClass
        {
            private bool isBesshi = false;

            public bool IsBesshi
            {
                // 別紙参照表示可判定
                get { return isBesshi; }
                set { isBesshi = value; }
            }

            public DrawKOA002(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                base.onJyokenZero += new JyokenZero(this.Zero);
                base.onJudgeJyoken += new judgeJyoken(this.JyokenPrint);
                switch (id_)
                {
                    case "KOA222":
                        if (id_ != null)
                        {
                            // More than 15 counted records sends the list to the continuation
                            // sheet. For example, 16 records set IsBesshi, and PrintKessan then
                            // queues DrawFUDOU. The rows are still loaded: an empty filter selects
                            // all rows, sorted by VIEWIDX.
                            IsBesshi = (PrintUtility.RecordCount(dm_.T.Tables[id_ + "1"], string.Empty) > 15);
                            base.DataRows = new DataRow[1][];
                            base.DataRows[0] = dm_.T.Tables[id_ + "1"].Select(string.Empty, "VIEWIDX");
                        }
                        break;
                }

            }

            /// <summary>
            /// Answers the onJyokenZero query per field. It returns true for the net-amount field
            /// when it is negative, and for the 65万円 or 10万円 KODE91 pair when KOA212_T_5_1_3 holds
            /// that exact string. It also returns true for each listed item when its sibling one
            /// row number lower, with the same 要素３, is non-zero. Any other field gives false.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "KOA212_T_5_2_1":
                        return dm_["KOA212_T_5_2_1"].C < 0;
                    case "KODE91_T_5_1_1":
                    case "KODE91_T_5_1_2":
                        return (dm_["KOA212_T_5_1_3"].S.Equals("65万円"));
                    case "KODE91_T_5_1_3":
                    case "KODE91_T_5_1_4":
                        return (dm_["KOA212_T_5_1_3"].S.Equals("10万円"));
                    case "KOA212_T_3_7_1":
                    case "KOA212_T_3_7_2":
                    case "KOA212_T_3_7_3":
                    case "KOA212_T_3_7_4":
                    case "KOA212_T_3_7_5":
                    case "KOA212_T_3_7_6":
                    case "KOA212_T_3_7_7":
                        // The key is the row-6 name plus this field's 要素３, so KOA212_T_3_7_5 is
                        // judged by the row-6 item sharing its 要素３.
                        return (dm_["KOA212_T_3_6_" + fieldname_.要素３].C != 0);
                    case "KOA212_T_4_8_1":
                    case "KOA212_T_4_8_2":
                    case "KOA212_T_4_8_3":
                    case "KOA212_T_4_8_4":
                    case "KOA212_T_4_8_5":
                    case "KOA212_T_4_8_6":
                        return (dm_["KOA212_T_4_7_" + fieldname_.要素３].C != 0);
                    case "KOA242_T_4_6_1":
                    case "KOA242_T_4_6_2":
                    case "KOA242_T_4_6_3":
                    case "KOA242_T_4_6_4":
                    case "KOA242_T_4_6_5":
                        return (dm_["KOA242_T_4_5_" + fieldname_.要素３].C != 0);
                    case "KOA242_T_5_8_1":
                    case "KOA242_T_5_8_2":
                    case "KOA242_T_5_8_3":
                    case "KOA242_T_5_8_4":
                    case "KOA242_T_5_8_5":
                        return (dm_["KOA242_T_5_7_" + fieldname_.要素３].C != 0);
                    case "KOA222_T_2_7_1":
                    case "KOA222_T_2_7_2":
                    case "KOA222_T_2_7_3":
                        return (dm_["KOA222_T_2_6_" + fieldname_.要素３].C != 0);
                    case "KOA222_T_3_8_1":
                        return (dm_["KOA222_T_3_7_1"].C != 0);
                    default:
                        return false;
                }
            }

            /// <summary>
            /// List fields change only when the rows overflow: record 0 shows a single "see
            /// separate sheet" note in C3, and every other list cell is hidden. Outside the list, a
            /// negative KOA212_T_5_2_1 prints as a plain 0. The two deduction fields print only
            /// when KOA212_T_5_1_3 equals the field's 個別判定要素.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                if (outrec_.FieldName._データ種類.Equals(Hand.Fendevio.Lambda.Print.DataKind.データリスト))
                {
                    if (IsBesshi)
                    {
                        switch (outrec_.FieldName.Column)
                        {
                            case "C3":
                                if (recno_.Equals(0))
                                {
                                    // Text is replaced with a fresh one-element array before
                                    // writing, so the note does not depend on the incoming array.
                                    outrec_.Text = new string[1];
                                    outrec_.Text[0] = "　　　　　【別紙参照】";
                                }
                                else
                                {
                                    outrec_.IsPrint = false;
                                }
                                break;
                            default:
                                outrec_.IsPrint = false;
                                break;
                        }

                    }
                }
                else
                {
                    switch (outrec_.FieldName.ToString())
                    {
                        case "KOA212_T_5_2_1":
                            if (dm_["KOA212_T_5_2_1"].C < 0)
                            {
                                outrec_.Text[0] = "0";
                                outrec_.IsMinus = false;
                            }
                            break;
                        case "KOA212_T_5_2_3":
                        case "KOA212_T_5_2_4":
                            outrec_.IsPrint = dm_["KOA212_T_5_1_3"].S.Equals(outrec_.Jyoken.個別判定要素);
                            break;
                    }
                }

            }
        }

        #endregion

        #region KOA003クラス

        /// <summary>
        /// Page-3 list and its continuation sheet. Both read the same table, named from the first
        /// six id characters plus "1", so "KOA213" and "KOA213_1" both use KOA2131.
        /// </summary>
        private class DrawKOA003 : DrawClass
        {
            /// <summary>
            /// Counted records. This is also the zero-based index of the summary row that follows
            /// the last data row.
            /// </summary>
            private int RecordCount;
            /// <summary>
            /// True when the two summary amounts sum to non-zero. It adds one summary row after the
            /// data rows.
            /// </summary>
            private bool IsBetto;

            private bool isBesshi = false;

            public bool IsBesshi
            {
                // 別紙参照表示可判定
                get { return isBesshi; }
                set { isBesshi = value; }
            }

            /// <summary>
            /// Rows per continuation page.
            /// </summary>
            private readonly int _BesshiRow = 21;


            public DrawKOA003(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                string formId = id_.Substring(0, 6);
                base.DataRows = new DataRow[1][];
                base.DataRows[0] = dm_.T.Tables[formId + "1"].Select(string.Empty, "VIEWIDX");
                RecordCount = PrintUtility.RecordCount(dm_.T.Tables[formId + "1"], string.Empty);
                // 別紙表示
                IsBetto = ((dm_[string.Format("{0}_T_1_2_2", formId)].C + dm_[string.Format("{0}_T_1_6_1", formId)].C) != 0M);
                // The summary row counts toward the overflow limits and the page count below.
                int rowCount = IsBetto ? (RecordCount + 1) : RecordCount;

                switch (id_)
                {
                    // 行数が１１行を超えたとき、別紙に回す
                    case "KOA213": case "KOA243":
                        if (id_ != null)
                        {
                            // Example: 11 records plus a summary row gives 12, which exceeds 11
                            // and moves the list to the continuation sheet. 11 records alone stay
                            // on the page.
                            IsBesshi = (rowCount > 11);
                        }
                        break;
                    // 行数が１２行を超えたとき、別紙に回す
                    case "KOA223":
                        if (id_ != null)
                        {
                            // This layout holds one more row, so overflow starts at 13 rows.
                            IsBesshi = (rowCount > 12);
                        }
                        break;

                    // 別紙は２１行ごとに改ページ
                    case "KOA213_1": case "KOA243_1": case "KOA223_1":
                        if (id_ != null)
                        {
                            IsBesshi = false;
                            // Ceiling division: 22 rows give (22 + 20) / 21 = 2 pages, 21 rows
                            // give 1, and 0 rows give 0.
                            base.MaxPageNo = (((rowCount + (this._BesshiRow - 1)) / this._BesshiRow));
                        }
                        break;
                    default:
                        break;

                }

                base.onJyokenZero += new JyokenZero(this.Zero);
                base.onJudgeJyoken += new judgeJyoken(this.JyokenPrint);
            }

            /// <summary>
            /// For list cells in column C23, returns true when that row's C7 plus C11 is non-zero;
            /// the casts need both columns to hold decimal values. Outside the list, the KOA243
            /// row-11 and row-13 items check their row-9 and row-12 siblings with the same 要素３.
            /// Everything else returns false.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                if (fieldname_._データ種類.Equals(DataKind.データリスト))
                {
                    switch(fieldname_.Column)
                    {
                        case "C23":
                            return ((decimal)base.DataRows[0][recno_]["C7"] + (decimal)base.DataRows[0][recno_]["C11"] != 0m);
                        default:
                            break;
                    }
                }
                else
                {
                    switch (fieldname_.ToString())
                    {
                        case "KOA243_T_2_11_1":
                        case "KOA243_T_2_11_2":
                            return (dm_["KOA243_T_2_9_" + fieldname_.要素３].C != 0);
                        case "KOA243_T_2_13_1":
                        case "KOA243_T_2_13_2":
                            return (dm_["KOA243_T_2_12_" + fieldname_.要素３].C != 0);
                    }
                }
                return false;
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                if (outrec_.FieldName._データ種類.Equals(DataKind.データリスト))
                {
                    if (IsBesshi == true)
                    {
                        switch ((outrec_.FieldName.Column))
                        {
                            case "C1":
                                outrec_.Text[0] = "　【別紙参照】";
                                // Only record 0 carries the note, and every other list cell is
                                // hidden, so the page shows one marker line.
                                outrec_.IsPrint = recno_.Equals(0);
                                break;
                            default:
                                outrec_.IsPrint = false;
                                break;
                        }
                        return;
                    }
                    // recno_ equal to RecordCount is the position after the last data row.
                    // ProcessBetto fills it with the summary values.
                    if (recno_.Equals(RecordCount) && IsBetto == true)
                    {
                        outrec_.IsPrint = true;
                        ProcessBetto(ref outrec_, dm_);
                    }
                    else
                    {
                        if ((outrec_.FieldName.Column == "C14"))
                        {
                            // Rows whose C12 is 一括 hide C14 and show a fixed １／３ mark in C12
                            // instead. So each data row prints exactly one of the two columns.
                            outrec_.IsPrint = !(base.DataRows[0][recno_]["C12"].Equals("一括"));
                        }
                        else if ((outrec_.FieldName.Column == "C12"))
                        {
                            outrec_.Text[0] = "１／３";
                            outrec_.IsPrint = base.DataRows[0][recno_]["C12"].Equals("一括");
                        }
                    }
                }
                else
                {
                    if (outrec_.IsPrint)
                    {
                        // Non-list fields already marked printable are kept only when their タグ名
                        // matches the first six id characters. One layout can carry fields for
                        // several form codes, and only the current code prints; for "KOA243_1" the
                        // match is KOA243.
                        outrec_.IsPrint = outrec_.FieldName.タグ名.Equals(base.ID.Substring(0, 6));
                    }
                }
            }
            /// <summary>
            /// Fills the summary row column by column from the DataManager, using the field's タグ名
            /// as the key prefix. C7 and C22 show the two amounts whose sum sets IsBetto, formatted
            /// with "#,###", so zero shows as empty. C3, C6 and C14 are hidden. Columns without a
            /// case fall through to a dash.
            /// </summary>
            private void ProcessBetto(ref OutRecClass outrec_, DataManager dm_)
            {
                switch ((outrec_.FieldName.Column))
                {
                    case "C1":
                        outrec_.Text[0] = string.Format("{0}\n{1}", dm_[outrec_.FieldName.タグ名 + "_T_1_1_1"].S, dm_[outrec_.FieldName.タグ名 + "_T_1_1_2"].S);
                        return;

                    case "C3":
                    case "C6":
                    case "C14":
                        outrec_.IsPrint = false;
                        return;

                    case "C4":
                        outrec_.Text[0] = "平";
                        return;

                    case "C5":
                        outrec_.Text[0] = base.DataManager.Ban;
                        return;

                    case "C7":
                        outrec_.Text[0] = string.Format("{0:#,###}", dm_[outrec_.FieldName.タグ名 + "_T_1_2_2"].C);
                        return;

                    case "C11":
                        outrec_.Text[0] = "(明細別途保管)";
                        // The note is moved 1 unit right of the field's given position.
                        outrec_.Range = new RectangleF((outrec_.Range.X + 1f), outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                        return;

                    case "C22":
                        outrec_.Text[0] = string.Format("{0:#,###}", dm_[outrec_.FieldName.タグ名 + "_T_1_6_1"].C);
                        return;

                    case "C24":
                        outrec_.Text[0] = "措法28の２";
                        return;
                }
                outrec_.Text[0] = "－";
            }
        }
        #endregion

        #region KOA004クラス

        /// <summary>
        /// Page 4: applies page 2's net-amount and deduction rules to KOA244, and adds two zero
        /// checks for KOA214.
        /// </summary>
        private class DrawKOA004 : DrawClass
        {
            public DrawKOA004(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                base.onJyokenZero += new JyokenZero(this.Zero);
                base.onJudgeJyoken += new judgeJyoken(this.JyokenPrint);
            }
            /// <summary>
            /// KOA214 items 5 and 26 return true when items 3 and 24 are non-zero. A negative
            /// KOA244_T_2_2_1 returns true. The KODE91 row-2 pairs follow the 65万円 or 10万円 string
            /// in KOA244_T_2_1_3.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "KOA214_T_2_2_5":
                        return (dm_["KOA214_T_2_2_3"].C != 0);
                    case "KOA214_T_2_2_26":
                        return (dm_["KOA214_T_2_2_24"].C != 0);
                    case "KOA244_T_2_2_1":
                        return dm_["KOA244_T_2_2_1"].C < 0;
                    case "KODE91_T_5_2_1":
                    case "KODE91_T_5_2_2":
                        return (dm_["KOA244_T_2_1_3"].S.Equals("65万円"));
                    case "KODE91_T_5_2_3":
                    case "KODE91_T_5_2_4":
                        return (dm_["KOA244_T_2_1_3"].S.Equals("10万円"));
                }
                return false;
            }
            /// <summary>
            /// A negative KOA244_T_2_2_1 prints as 0 with no minus sign; other fields pass through
            /// unchanged.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "KOA244_T_2_2_1":
                        if (dm_["KOA244_T_2_2_1"].C < 0)
                        {
                            outrec_.Text[0] = "0";
                            outrec_.IsMinus = false;
                        }
                        break;
                }
            }
        }
        #endregion

        #region FUDOU
        // DrawFUDOU クラス
        private class DrawFUDOU : DrawClass
        {
            /// <summary>
            /// Rows per page on this continuation sheet.
            /// </summary>
            private int _row = 20;

            /// <summary>
            /// Always reads table KOA2221, regardless of id_. The page count is a ceiling division
            /// by 20, so 16 records give (16 + 19) / 20 = 1 page and 41 give 3.
            /// </summary>
            public DrawFUDOU(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                string tbl_name = "KOA2221";
                base.DataRows = new DataRow[1][];
                base.DataRows[0] = dm_.T.Tables[tbl_name].Select(string.Empty, "VIEWIDX");
                int rowCount = PrintUtility.RecordCount(dm_.T.Tables[tbl_name], string.Empty);
                base.MaxPageNo = (((rowCount + (this._row - 1)) / this._row));

                base.onJudgeJyoken += new judgeJyoken(this.JyokenPrint);
            }

            /// <summary>
            /// List cells are left as they are. Other fields stay printable only when their タグ名
            /// equals the first six id characters, which is KOA222 for the id KOA222_1.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                if (outrec_.FieldName._データ種類.Equals(DataKind.データリスト))
                {
                    return;
                }
                if (outrec_.IsPrint)
                {
                    outrec_.IsPrint = outrec_.FieldName.タグ名.Equals(base.ID.Substring(0, 6));
                }
            }
        }

        #endregion

    }
}
