/*
 * Sets up the carry-forward loss attachment in two variants, KOA070/KOA071 and KOA090/KOA091. Both
 * add three kinds of draw class in this order: a first page listing KOA0901 rows, optional detail
 * pages for rows that do not fit, and then the second page. When the table has more rows than the
 * first page's RowJiyou, the first page turns its last row into a detail total, and the detail
 * pages begin at the record that row would have shown. Detail pages hold 40 rows each, with
 * per-page column sums and a page counter.
 */
using System;
using System.Data;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku23 {
    /// <summary>
    /// 帳票ＰＲＩＮＴ印刷
    /// </summary>
    class PrintKabushikiFuhyo : PrintClass {
        public PrintKabushikiFuhyo( string id_, DataManager dm_ )
            : base(id_, dm_) {
            switch (id_) {
                case "KOA070":
                case "KOA071":
                    {
                        // The first page holds 4 rows here and 5 in the KOA090 case, counting the
                        // total row. With more records than that, detail pages start at the
                        // 0-based record RowJiyou - 1, the one the total replaces.
                        DrawKOA070 firstPage = new DrawKOA070( "KOA070" , "ShotokuPrn23.dll", dm_ );
                        firstPage.RowJiyou = 4;
                        firstPage.IsJiyou = PrintUtility.RecordCount( dm_.T.Tables["KOA0901"], string.Empty ) > firstPage.RowJiyou;
                        this.drawClasses.Add( firstPage );
                        if( firstPage.IsJiyou ) {
                            // StartRec must be set after construction, because its setter computes
                            // MaxPageNo from the record count the constructor stores. For example,
                            // 50 records with StartRec 3 give (50 - 3 + 39) / 40 = 2 pages.
                            DrawKOA070_1 detailPages = new DrawKOA070_1( "KOA070_1" , "ShotokuPrn23.dll", dm_ );
                            detailPages.StartRec = firstPage.RowJiyou - 1;
                            this.drawClasses.Add( detailPages );
                        }
                        // Added last, so the second page follows any detail pages.
                        this.drawClasses.Add( new DrawKOA071( "KOA071" , "ShotokuPrn23.dll", dm_ ) );
                        DocumentName = "確定申告書付表（特投株式に係る譲渡損失の繰越控除用）";
                    }
                    break;
                case "KOA090":
                case "KOA091":
                    {
                        DrawKOA070 firstPage = new DrawKOA070( "KOA090" , "ShotokuPrn23.dll", dm_ );
                        firstPage.RowJiyou = 5;
                        firstPage.IsJiyou = PrintUtility.RecordCount( dm_.T.Tables["KOA0901"], string.Empty ) > firstPage.RowJiyou;
                        this.drawClasses.Add( firstPage );
                        if( firstPage.IsJiyou ) {
                            DrawKOA070_1 detailPages = new DrawKOA070_1( "KOA070_1" , "ShotokuPrn23.dll", dm_ );
                            detailPages.StartRec = firstPage.RowJiyou - 1;
                            this.drawClasses.Add( detailPages );
                        }
                        this.drawClasses.Add( new DrawKOA071( "KOA091" , "ShotokuPrn23.dll", dm_ ) );
                        DocumentName = "確定申告書付表（上場株式等に係る譲渡損失の繰越控除用）";
                    }
                    break;
            }
        }

        /// <summary>
        /// KOA070描画クラス
        /// </summary>
        public class DrawKOA070 : DrawClass {
            /// <summary>
            /// True when KOA0901 has more records than rowJiyou. The PrintKabushikiFuhyo
            /// constructor sets it; this class never does.
            /// </summary>
            private bool isJiyou;
            /// <summary>
            /// Table rows on this page, including the row that becomes the total.
            /// </summary>
            private int rowJiyou;
            public bool IsJiyou {
                get { return isJiyou; }
                set { isJiyou = value; }
            }
            public int RowJiyou {
                get { return rowJiyou; }
                set { rowJiyou = value; }
            }

            public DrawKOA070( string id_, string printdll_, DataManager dm_ )
                : base ( id_, printdll_, dm_ )
            {
                this.onJyokenZero += Zero;
                this.onJudgeJyoken += JyokenPrint;
                // KOA0901 rows sorted by VIEWIDX, the same order the total and the detail pages
                // rely on.
                this.DataRows = new DataRow[ 1 ][] { dm_.T.Tables["KOA0901"].Select( string.Empty, "VIEWIDX" ) };
            }

            /// <summary>
            /// Field names use KOA090 in both variants, and each listed item is true when its
            /// source amount is non-zero. Items 1_4_2 and 1_3_5 each check two sources; for
            /// example, 1_4_2 is true if either 1_2_2 or 1_3_5 is non-zero. Every other field gives
            /// false.
            /// </summary>
            private bool Zero( FieldNameClass fieldname_, DataManager dm_, int recno_ )
            {
                switch( fieldname_.ToString() ) {
                    case "KOA090_T_1_1_2":  //事業用
                    case "KOA090_T_1_2_2":
                        return dm_["KOA090_T_1_1_1"].C != 0 ? true : false;
                    case "KOA090_T_1_1_3":  //別紙
                    case "KOA090_T_1_1_4":
                    case "KOA090_T_1_1_6":
                    case "KOA090_T_1_2_1":
                        return dm_["KOA090_T_1_1_1"].C != 0 ? true : false;
                    case "KOA090_T_1_4_1":  //翌年に繰り越す額
                        return dm_["KOA090_T_1_2_2"].C != 0 ? true : false;
                    case "KOA090_T_1_4_2":  //差引損失額
                        if( dm_["KOA090_T_1_2_2"].C != 0 ) return true;
                        return dm_["KOA090_T_1_3_5"].C != 0;
                    case "KOA090_T_1_3_5":  //翌年以後に持ち越した差引損失額
                        if( dm_["KOA090_T_1_3_1"].C != 0 ) return true;
                        return dm_["KOA090_T_1_3_2"].C != 0;
                    default:
                        return false;
                }
            }

            private void JyokenPrint( ref OutRecClass outrec_, DataManager dm_, int recno_ )
            {
                // When the two addresses differ, the field becomes two lines: X_NOZEISHAADR first
                // and KKIHON_T_1_5_1 justified below it. When they match, the text is left
                // unchanged.
                if( (outrec_.FieldName).ToString() == "X_NOZEISHAADR" ) {   //申告者の住所（変）
                    //(入力DATAの代表者住所は表示しない)
                    if( dm_["X_NOZEISHAADR"].S != dm_["KKIHON_T_1_5_1"].S ) {
                        outrec_.Text = new string[ 2 ];
                        outrec_.Text[ 0 ] = dm_["X_NOZEISHAADR"].S;
                        outrec_.Text[ 1 ] = dm_["KKIHON_T_1_5_1"].S;
                        outrec_.IsJustify[ 1 ] = true;
                    }
                }
                if( outrec_.FieldName._データ種類 ==  DataKind.データ ) {
                    // The last visible row becomes "detail sheet total". Columns C2 and C3 sum
                    // every row whose VIEWIDX is greater than RowJiyou-1; VIEWIDX counts from 1
                    // in display order, so the sum starts at the row this total replaces.
                    if( IsJiyou && recno_ == RowJiyou - 1 ) {
                        switch( outrec_.FieldName.Column ) {
                            case "C1":
                                outrec_.Text[ 0 ] = "別　紙　明　細　計";
                                break;
                            case "C2":
                            case "C3":
                                decimal dsum =
                                    System.Convert.ToDecimal(
                                    dm_.T.Tables["KOA0901"].Compute(
                                    string.Format("Sum({0})", outrec_.FieldName.Column),
                                    string.Format("VIEWIDX > {0}", RowJiyou - 1)));
                                // The sign goes to IsMinus and the text shows the absolute value.
                                // With the #,### format, a sum of exactly 0 prints as an empty
                                // string.
                                outrec_.IsMinus = dsum < 0;
                                outrec_.Text[ 0 ] = string.Format("{0:#,###}", Math.Abs(dsum));
                                break;
                        }
                    }
                }
            }
        } //end of DrawKOA070

        /// <summary>
        /// KOA071 or KOA091 描画クラス
        /// </summary>
        public class DrawKOA071 : DrawClass {
            public DrawKOA071( string id_, string printdll_, DataManager dm_ )
                : base(id_, printdll_, dm_) {
                    this.onJyokenZero += Zero;
            }

            /// <summary>
            /// Items 2_3_x follow their 2_1_x amounts, and 2_5_1 follows 1_4_2. Items 1_4_1 and
            /// 1_4_2 repeat the first page's rules, so both pages judge them the same way. Other
            /// fields give false.
            /// </summary>
            private bool Zero( FieldNameClass fieldname_, DataManager dm_, int recno_ ) {
				switch( fieldname_.ToString() ) {
                    case "KOA090_T_2_3_2":
                        return dm_["KOA090_T_2_1_2"].C != 0;
                    case "KOA090_T_2_3_3":
                        return dm_["KOA090_T_2_1_3"].C != 0;
                    case "KOA090_T_2_5_1":
                        return dm_["KOA090_T_1_4_2"].C != 0;
                    case "KOA090_T_1_4_1":  //翌年に繰り越す額
                        return dm_["KOA090_T_1_2_2"].C != 0 ? true : false;
                    case "KOA090_T_1_4_2":  //差引損失額
                        if( dm_["KOA090_T_1_2_2"].C != 0 ) return true;
                        return dm_["KOA090_T_1_3_5"].C != 0;
                    case "KOA090_T_2_3_5":
                        return dm_["KOA090_T_2_1_5"].C != 0;
                    case "KOA090_T_2_3_6":
                        return dm_["KOA090_T_2_1_6"].C != 0;
                    default:
                        return false;
				} 
			}
		}

        /// <summary>
        /// KOA070の明細描画クラス
        /// </summary>
        class DrawKOA070_1 : DrawClass
        {
            /// <summary>
            /// 0-based index of the first detail record, set to RowJiyou - 1 of the first page.
            /// </summary>
            private int _startRec = 0;
            /// <summary>
            /// Total KOA0901 records, stored by the constructor for the page count.
            /// </summary>
            private int _RowCount;
            /// <summary>
            /// Rows per detail page.
            /// </summary>
            private int _rowJiyo = 40;
            public int StartRec {
                get { return _startRec; }
                set {
                    _startRec = value; 
                    // Rounds up the records left after StartRec. For example, 12 records with
                    // StartRec 4 give (12 - 4 + 39) / 40 = 1 page.
                    MaxPageNo = (_RowCount - StartRec + (_rowJiyo - 1)) / _rowJiyo;
                }
            }
            public DrawKOA070_1( string id_, string printdll_, DataManager dm_ )
                : base(id_, printdll_, dm_)
            {
                this.onJudgeJyoken += JyokenPrint;
                this.DataRows = new DataRow[1][] { dm_.T.Tables["KOA0901"].Select(string.Empty, "VIEWIDX") };
                _RowCount = PrintUtility.RecordCount(dm_.T.Tables["KOA0901"], string.Empty);
            }

            public override void OnDataManager(ref OutRecClass outrec_, int recno_)
            {
                // Offsets each record index by StartRec before the base reads the row, so detail
                // row 0 is the first record not shown on the first page.
                base.OnDataManager (ref outrec_, StartRec + recno_);
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch ((outrec_.FieldName).ToString()) {
                    case "KOA090_T_1_3_1":
                    case "KOA090_T_1_3_2":
                        // intRecno is the VIEWIDX just before this page's rows, so the sum covers
                        // VIEWIDX intRecno + 1 to intRecno + 40. 要素３ + 1 picks the column: 1_3_1
                        // sums C2 and 1_3_2 sums C3. For example, page 2 with StartRec 4 sums
                        // VIEWIDX 45 to 84.
                        int intRecno = StartRec + ((CurPageNo - 1) * _rowJiyo);
                        decimal dsum =
                            System.Convert.ToDecimal(
                                dm_.T.Tables["KOA0901"].Compute(
                                    string.Format("Sum(C{0})", int.Parse(outrec_.FieldName.要素３) + 1),
                                    string.Format("(VIEWIDX > {0}) and (VIEWIDX <= {1})", intRecno, intRecno + _rowJiyo)));
                        outrec_.IsMinus = dsum < 0;
                        outrec_.Text[0] = string.Format("{0:#,###}", Math.Abs(dsum));
                        break;
                    // Shows the current page over the last page, for example "1/2".
                    case "PRINT_PageCount":
                        outrec_.Text[0] = string.Format("{0}/{1}", CurPageNo, MaxPageNo);
                        break;
                }
            }
        } //end of DrawKOA070_1
    }
}
