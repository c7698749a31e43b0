/*
 * Builds the KODE07 form from header values read through Table_KKIHON, from which other forms are
 * selected through MenuUtility, and from amounts on the KOA080, KOA090, KOA050 and KOE040 forms.
 * Table 1 is a grid in which each row places item text in columns 1, 3 and 5 and a "・" separator
 * in columns 2 and 4. Each row's text is then joined into column 7, which yields a heading in
 * column 6, a 0/1 flag in column 8, a running number in column 9 and print marks in columns 10 and
 * 11. Every stage reads the one before it, so items must be set before separators, column 7 before
 * column 6, and column 8 before column 9. Tables 2 and 3 get "○" marks directly from the same
 * selections, and any exception is rethrown as LambdaException.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioShared23;
using System;

namespace Hand.Fendevio.Shotoku23
{
    public class CalculateKODE07 : Hand.Fendevio.Lambda.ICalculate
    {

        public string FormName => "KODE07";

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {

            try
            {

                // These header values are read once. SinkokuKind drives row 3 column 5 and table
                // 2, while ShinkokuKubun and AoSiro feed only table 2.
                var AoSiro = Table_KKIHON.GetAoSiroKubun(D);
                var SinkokuKind = Table_KKIHON.GetSinkokuKind(D);
                var ShinkokuKubun = Table_KKIHON.GetShinkokuKubun(D);

                // Each flag tells whether a form code is selected under the given group key. One
                // flag can feed both table 1 text and table 2 or 3 marks; for example, valE_040
                // sets row 8 column 1 and three table 3 marks.
                var valOA_211 =
                    MenuUtility.IsFormSelected(D, "KOA211", "KESSAN");
                var valOA_221 =
                    MenuUtility.IsFormSelected(D, "KOA221", "KESSAN");
                var valOA_241 =
                    MenuUtility.IsFormSelected(D, "KOA241", "KESSAN");
                var valOA_111 =
                    MenuUtility.IsFormSelected(D, "KOA111", "SYUSHI");
                var valOA_121 =
                    MenuUtility.IsFormSelected(D, "KOA121", "SYUSHI");
                var valOA_131 =
                    MenuUtility.IsFormSelected(D, "KOA131", "SYUSHI");

                var valB_050 =
                    MenuUtility.IsFormSelected(D, "KOB050", "KEISAN");
                var valB_060 =
                    MenuUtility.IsFormSelected(D, "KOB060", "KEISAN");
                var valC_050 =
                    MenuUtility.IsFormSelected(D, "KOC050", "KEISAN");
                var valC_051 =
                    MenuUtility.IsFormSelected(D, "KOC051", "KEISAN");
                var valC_052 =
                    MenuUtility.IsFormSelected(D, "KOC052", "KEISAN");
                var valC_081 =
                    MenuUtility.IsFormSelected(D, "KOC081", "KEISAN");
                var valC_111 =
                    MenuUtility.IsFormSelected(D, "KOC111", "KEISAN");
                var valA_050 =
                    MenuUtility.IsFormSelected(D, "KOA050", "KEISAN");
                var valA_070 =
                    MenuUtility.IsFormSelected(D, "KOA070", "KEISAN");
                var valA_090 =
                    MenuUtility.IsFormSelected(D, "KOA090", "KEISAN");
                var valB_010 =
                    MenuUtility.IsFormSelected(D, "KOB010", "KEISAN");
                var valB_130 =
                    MenuUtility.IsFormSelected(D, "KOB130", "KEISAN");
                var valB_560 =
                    MenuUtility.IsFormSelected(D, "KOB560", "KEISAN");

                var valE_010 =
                    MenuUtility.IsFormSelected(D, "KOE010", "DENSHI");
                var valE_020 =
                    MenuUtility.IsFormSelected(D, "KOE020", "DENSHI");
                var valE_030 =
                    MenuUtility.IsFormSelected(D, "KOE030", "DENSHI");
                var valE_040 =
                    MenuUtility.IsFormSelected(D, "KOE040", "DENSHI");
                var valE_050 =
                    MenuUtility.IsFormSelected(D, "KOE050", "DENSHI");
                var valE_060 =
                    MenuUtility.IsFormSelected(D, "KOE060", "DENSHI");
                var valE_070 =
                    MenuUtility.IsFormSelected(D, "KOE070", "DENSHI");
                var valE_080 =
                    MenuUtility.IsFormSelected(D, "KOE080", "DENSHI");
                var valE_090 =
                    MenuUtility.IsFormSelected(D, "KOE090", "DENSHI");
                var valE_100 =
                    MenuUtility.IsFormSelected(D, "KOE100", "DENSHI");

                ///////////////////////////////////////////////////////////////////////////////////////////
                // 税理士法33条の2 書面添付制度に関するチェック
                ///////////////////////////////////////////////////////////////////////////////////////////

                // 付記事項
                D["KODE07_T_1_1_2"].S = FendevioShared.IsSelect(D, "KZDAIR") ?
                    "税務代理権限証書" : "";

                // 所得税の確定申告書付表
                var tokuteiToshiKurikoshi =
                    D["KOA090_T_1_2_1"].C + D["KOA090_T_1_3_5"].C +
                    D["KOA090_T_1_4_1"].C +
                    D["KOA090_T_2_1_1"].C + D["KOA090_T_2_1_2"].C + D["KOA090_T_2_1_3"].C +
                    D["KOA090_T_2_1_4"].C + D["KOA090_T_2_1_5"].C + D["KOA090_T_2_1_6"].C != 0;

                // This is a narrower test than tokuteiToshiKurikoshi. It omits T_1_2_1 and the T_2_1_4 to
                // T_2_1_6 fields, so the listed-shares wording can apply when the
                // specified-investment wording does not.
                var jojoKabushikiKurikoshi =
                    D["KOA090_T_1_3_5"].C +
                    D["KOA090_T_1_4_1"].C +
                    D["KOA090_T_2_1_1"].C + D["KOA090_T_2_1_2"].C + D["KOA090_T_2_1_3"].C != 0;

                // valA_070 is tested first, so when both conditions hold, row 3 column 1 gets the
                // first wording. The item stays empty only if neither condition holds.
                D["KODE07_T_1_1_3"].S =
                    (valA_070 && tokuteiToshiKurikoshi) ? "特定投資株式に係る譲渡損失の繰越用" :
                    (valA_090 && jojoKabushikiKurikoshi) ? "上場株式等に係る譲渡損失の繰越用" : "";


                // 損益通算の計算書
                var SonekiTuusan =0;

                // Each negative field adds one, so the count ranges from 0 to 5. For example, -100
                // in T_1_1_1 and -50 in T_2_1_1 give 2 and row 4 column 1 is filled, while a
                // single negative gives 1 and leaves it empty.
                SonekiTuusan += D["KOA080_T_1_1_1" ].C < 0 ? 1 : 0; //第1表の短期
                SonekiTuusan += D["KOA080_T_2_1_1" ].C < 0 ? 1 : 0; //第2表の株式の短期
                SonekiTuusan += D["KOA080_T_2_1_2" ].C < 0 ? 1 : 0; //第2表の株式以外の短期
                SonekiTuusan += D["KOA080_T_2_1_3" ].C < 0 ? 1 : 0; //第2表の開示の短期
                SonekiTuusan += D["KOA080_T_3_2_6" ].C < 0 ? 1 : 0; //第3表の賭金の雑

                D["KODE07_T_1_1_4"].S = 
                    (SonekiTuusan >=2 ) ? "損益の通算の計算書" : ""; 

                // Rows 5 to 9 take their column 1 text straight from single form selections. Their
                // column 3 and 5 items are set further down, before each row's separators.
                D["KODE07_T_1_1_5"].S = valB_130 ? "特別控除額の計算明細書" : "";             //住宅借入金等特別控除
                D["KODE07_T_1_1_6"].S = valB_560 ? "医療費の明細書" : "";                //医療費
                D["KODE07_T_1_1_7"].S = valE_010 ? "給与所得" : "";      //給与所得(源泉徴収票）
                D["KODE07_T_1_1_8"].S = valE_040 ? "社会保険料等に係る控除証明書等" : "";//社会保険料控除証明書
                D["KODE07_T_1_1_9"].S = valE_090 ? "特定口座年間取引報告書" : "";    //特定口座年間取引報告書


                //33条の2第1項書面
                D["KODE07_T_1_3_2"].S = FendevioShared.IsSelect(D,
                    "KZTMP1") ? "33条の2第1項の添付書面" : "";

                //所得税の確定申告書付表セット
                var sakimonoKurikoshiGaku =
                    D["KOA050_T_4_1_2"].C + D["KOA050_T_4_1_3"].C +
                    D["KOA050_T_4_1_4"].C + D["KOA050_T_4_1_5"].C;

                // This needs both the KOA050 selection and a positive sum of the four amounts. A
                // zero or negative total leaves row 3 column 3 empty.
                D["KODE07_T_1_3_3"].S =
                    (valA_050 && sakimonoKurikoshiGaku > 0) ? "先物取引に係る譲渡損失の繰越用" : "";
                D["KODE07_T_1_3_4"].S = valB_010 ? "平均課税の計算書" : "";
                D["KODE07_T_1_5_4"].S = valA_050 ? "先物取引に係る雑所得等の金額の計算明細書" : "";

                // The separator after column 1 appears only when column 1 and at least one of
                // columns 3 or 5 are filled. Checking each combination with T_1_4_4 below, the
                // joined row 4 text never starts or ends with "・". T_1_5_4 is assigned just above
                // so that it can be tested here.
                D["KODE07_T_1_2_4"].S = (D["KODE07_T_1_1_4"].S != "") ?(
                    (D["KODE07_T_1_3_4"].S != "") ?
                        "・" :
                        (D["KODE07_T_1_5_4"].S != "") ?
                            "・" : 
                        "") : "";

                D["KODE07_T_1_3_9"].S = valE_100 ? "配当所得に係る支払通知書" : "";
                // Rows 5, 6 and 9 have items only in columns 1 and 3, so their single separator
                // needs both neighbours filled. Each column 3 item is assigned just before its
                // test.
                D["KODE07_T_1_2_9"].S = (D["KODE07_T_1_1_9"].S != "" &&
                    D["KODE07_T_1_3_9"].S != "") ?
                    "・" : "";


                D["KODE07_T_1_3_5"].S = valE_080 ? "記載事項（年末残高等証明書）" : "";
                D["KODE07_T_1_2_5"].S = (D["KODE07_T_1_1_5"].S != "" &&
                    D["KODE07_T_1_3_5"].S != "") ?
                    "・" : "";

                D["KODE07_T_1_3_6"].S = valE_050 ? "記載事項（医療費に係る領収書等）" : "";
                D["KODE07_T_1_2_6"].S = (D["KODE07_T_1_1_6"].S != "" &&
                    D["KODE07_T_1_3_6"].S != "") ?
                    "・" : "";

                D["KODE07_T_1_3_7"].S = (valE_020) ? "退職所得" : "";

                D["KODE07_T_1_3_8"].S = (valE_060) ? "雑損控除に係る領収書等" : "";

                //「５様式」--------------------------------------
                D["KODE07_T_1_5_2"].S = FendevioShared.IsSelect(D,
                    "KZTMP2") ? "33条の2第2項の添付書面" : "";

                //2グループ目
                D["KODE07_T_1_2_2"].S = (D["KODE07_T_1_1_2"].S != "") ? (
                    (D["KODE07_T_1_3_2"].S != "" || D["KODE07_T_1_5_2"].S != "") ? "・" : ""
                    ) : "";
                // In row 2, column 2 joins column 1 to whichever of columns 3 or 5 follows, and
                // column 4 appears only when columns 3 and 5 are both filled. With only columns 1
                // and 5 set, the row reads column1・column5; with all three set, it reads
                // column1・column3・column5.
                D["KODE07_T_1_4_2"].S = (D["KODE07_T_1_3_2"].S != "" &&
                    D["KODE07_T_1_5_2"].S != "" ) ? "・" : "";

                // Row 3 column 5 depends only on SinkokuKind being 損失震災. Columns 3 and 5 must both
                // be set before the two separators below read them.
                D["KODE07_T_1_5_3"].S = (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災) ? "第四表付表" : "";
                D["KODE07_T_1_4_3"].S = (D["KODE07_T_1_3_3"].S != "" &&
                    D["KODE07_T_1_5_3"].S != "" ) ? "・" : "";
                D["KODE07_T_1_2_3"].S = (D["KODE07_T_1_1_3"].S != "") ? (
                    (D["KODE07_T_1_3_3"].S != "") ? "・" :
                    (D["KODE07_T_1_5_3"].S != "") ? "・" : "") : "";

                // Rows 3 and 7 read the items in column 5 that are assigned just above them, and
                // row 4 reads the one assigned with its column 3. These assignments must stay
                // ahead of the separator lines that test them.
                D["KODE07_T_1_4_4"].S = (D["KODE07_T_1_3_4"].S != "" &&
                    D["KODE07_T_1_5_4"].S != "" ) ? "・" : "";


                D["KODE07_T_1_5_7"].S = valE_030 ? "公的年金等" : "";
                // Row 7 follows the same two-separator pattern as row 2, using T_1_3_7 set earlier
                // and T_1_5_7 set just above.
                D["KODE07_T_1_2_7"].S = (D["KODE07_T_1_1_7"].S != "") ? (
                    (D["KODE07_T_1_3_7"].S != "" || D["KODE07_T_1_5_7"].S != "") ? "・" : ""
                    ) : "";
                D["KODE07_T_1_4_7"].S = (D["KODE07_T_1_3_7"].S != "" && 
                    D["KODE07_T_1_5_7"].S != "") ? "・" : "";

                if (valE_070)
                    D["KODE07_T_1_5_8"].S = "寄附金の領収証等";
                else
                    D["KODE07_T_1_5_8"].S = "";

                // Row 8 tests column 5, set just above from valE_070, together with column 3, set
                // earlier from valE_060.
                D["KODE07_T_1_2_8"].S = (D["KODE07_T_1_1_8"].S != "" &&
                    (D["KODE07_T_1_3_8"].S != "" || D["KODE07_T_1_5_8"].S != "")) ? "・" : "";
                D["KODE07_T_1_4_8"].S = (D["KODE07_T_1_3_8"].S != "" &&
                    D["KODE07_T_1_5_8"].S != "") ? "・" : "";

                // Row 1 is built differently from the other rows: column 7 copies row 8 column 3
                // instead of joining its own columns, and column 6 is filled whenever that copy is
                // non-empty.
                D["KODE07_T_1_7_1"].S = D["KODE07_T_1_3_8"].S;
                D["KODE07_T_1_6_1"].S =
                    D["KODE07_T_1_7_1"].S != "" ? "添付書類" : "";

                // Each column 7 is the plain concatenation of the row's columns, with empty
                // strings adding nothing. Column 6 is chosen from that text, so each column 7 must
                // be assigned before its column 6.
                D["KODE07_T_1_7_2"].S =
                    D["KODE07_T_1_1_2"].S +
                    D["KODE07_T_1_2_2"].S +
                    D["KODE07_T_1_3_2"].S +
                    D["KODE07_T_1_4_2"].S +
                    D["KODE07_T_1_5_2"].S;
                D["KODE07_T_1_6_2"].S =
                    D["KODE07_T_1_7_2"].S != "" ? "税理士法関係添付書類" : "";

                D["KODE07_T_1_7_3"].S =
                    D["KODE07_T_1_1_3"].S +
                    D["KODE07_T_1_2_3"].S +
                    D["KODE07_T_1_3_3"].S +
                    D["KODE07_T_1_4_3"].S +
                    D["KODE07_T_1_5_3"].S;
                D["KODE07_T_1_6_3"].S =
                    D["KODE07_T_1_7_3"].S != "" ? "所得税の確定申告書付表" : "";

                D["KODE07_T_1_7_4"].S =
                    D["KODE07_T_1_1_4"].S +
                    D["KODE07_T_1_2_4"].S +
                    D["KODE07_T_1_3_4"].S +
                    D["KODE07_T_1_4_4"].S +
                    D["KODE07_T_1_5_4"].S;
                D["KODE07_T_1_6_4"].S =
                    D["KODE07_T_1_7_4"].S != "" ? "計算明細書等" : "";

                // Rows 5, 6 and 9 join only columns 1 to 3, matching the single separator those
                // rows carry.
                D["KODE07_T_1_7_5"].S =
                    D["KODE07_T_1_1_5"].S +
                    D["KODE07_T_1_2_5"].S +
                    D["KODE07_T_1_3_5"].S;
                D["KODE07_T_1_6_5"].S =
                    D["KODE07_T_1_7_5"].S != "" ? "住宅借入金等特別控除関係" : "";

                D["KODE07_T_1_7_6"].S =
                    D["KODE07_T_1_1_6"].S +
                    D["KODE07_T_1_2_6"].S +
                    D["KODE07_T_1_3_6"].S;
                D["KODE07_T_1_6_6"].S =
                    D["KODE07_T_1_7_6"].S != "" ? "医療費控除関係" : "";

                D["KODE07_T_1_7_7"].S =
                    D["KODE07_T_1_1_7"].S +
                    D["KODE07_T_1_2_7"].S +
                    D["KODE07_T_1_3_7"].S +
                    D["KODE07_T_1_4_7"].S +
                    D["KODE07_T_1_5_7"].S;
                D["KODE07_T_1_6_7"].S =
                    D["KODE07_T_1_7_7"].S != "" ? "記載事項（源泉徴収票）" : "";

                D["KODE07_T_1_7_8"].S =
                    D["KODE07_T_1_1_8"].S +
                    D["KODE07_T_1_2_8"].S +
                    D["KODE07_T_1_3_8"].S +
                    D["KODE07_T_1_4_8"].S +
                    D["KODE07_T_1_5_8"].S;
                D["KODE07_T_1_6_8"].S =
                    D["KODE07_T_1_7_8"].S != "" ? "記載事項（所得控除項目関係）" : "";

                D["KODE07_T_1_7_9"].S =
                    D["KODE07_T_1_1_9"].S +
                    D["KODE07_T_1_2_9"].S +
                    D["KODE07_T_1_3_9"].S;
                D["KODE07_T_1_6_9"].S =
                    D["KODE07_T_1_7_9"].S != "" ? "記載事項（株式譲渡所得関係）" : "";

                // 添付書類の有無
                D["KODE07_T_1_8_1"].C = D["KODE07_T_1_6_1"].S != "" ? 1 : 0;
                // Each row flag is 1 when that row's column 6 heading is non-empty and 0
                // otherwise. The numbering and print marks below read only these flags.
                D["KODE07_T_1_8_2"].C = D["KODE07_T_1_6_2"].S != "" ? 1 : 0;
                D["KODE07_T_1_8_3"].C = D["KODE07_T_1_6_3"].S != "" ? 1 : 0;
                D["KODE07_T_1_8_4"].C = D["KODE07_T_1_6_4"].S != "" ? 1 : 0;
                D["KODE07_T_1_8_5"].C = D["KODE07_T_1_6_5"].S != "" ? 1 : 0;
                D["KODE07_T_1_8_6"].C = D["KODE07_T_1_6_6"].S != "" ? 1 : 0;
                D["KODE07_T_1_8_7"].C = D["KODE07_T_1_6_7"].S != "" ? 1 : 0;
                D["KODE07_T_1_8_8"].C = D["KODE07_T_1_6_8"].S != "" ? 1 : 0;
                D["KODE07_T_1_8_9"].C = D["KODE07_T_1_6_9"].S != "" ? 1 : 0;

                // 添付書類の累計
                D["KODE07_T_1_9_1"].C = D["KODE07_T_1_8_1"].C;
                // Column 9 numbers the flagged rows in order and leaves unflagged rows at 0: a
                // flagged row gets the count of flags from row 1 through itself. For example,
                // flags 1, 0 and 1 in rows 1 to 3 give column 9 values of 1, 0 and 2.
                D["KODE07_T_1_9_2"].C = (D["KODE07_T_1_8_2"].C == 0) ? 0 :
                    D["KODE07_T_1_9_1"].C + D["KODE07_T_1_8_2"].C;
                D["KODE07_T_1_9_3"].C = (D["KODE07_T_1_8_3"].C == 0) ? 0 :
                    SumKODE07_T_1_8(D, 3);
                D["KODE07_T_1_9_4"].C = (D["KODE07_T_1_8_4"].C == 0) ? 0 :
                    SumKODE07_T_1_8(D, 4);
                D["KODE07_T_1_9_5"].C = (D["KODE07_T_1_8_5"].C == 0) ? 0 :
                    SumKODE07_T_1_8(D, 5);
                D["KODE07_T_1_9_6"].C = (D["KODE07_T_1_8_6"].C == 0) ? 0 :
                    SumKODE07_T_1_8(D, 6);
                D["KODE07_T_1_9_7"].C = (D["KODE07_T_1_8_7"].C == 0) ? 0 :
                    SumKODE07_T_1_8(D, 7);
                D["KODE07_T_1_9_8"].C = (D["KODE07_T_1_8_8"].C == 0) ? 0 :
                    SumKODE07_T_1_8(D, 8);
                D["KODE07_T_1_9_9"].C = (D["KODE07_T_1_8_9"].C == 0) ? 0 :
                    SumKODE07_T_1_8(D, 9);

                // * チェック
                //   明細書の印刷欄
                D["KODE07_T_1_10_1"].S = "";
                // Rows 2 to 9 are marked only in column 10, while row 1 is marked only in column
                // 11 below, so each flagged row gets exactly one print mark.
                D["KODE07_T_1_10_2"].S = D["KODE07_T_1_8_2"].C == 1 ? "○" : "";
                D["KODE07_T_1_10_3"].S = D["KODE07_T_1_8_3"].C == 1 ? "○" : "";
                D["KODE07_T_1_10_4"].S = D["KODE07_T_1_8_4"].C == 1 ? "○" : "";
                D["KODE07_T_1_10_5"].S = D["KODE07_T_1_8_5"].C == 1 ? "○" : "";
                D["KODE07_T_1_10_6"].S = D["KODE07_T_1_8_6"].C == 1 ? "○" : "";
                D["KODE07_T_1_10_7"].S = D["KODE07_T_1_8_7"].C == 1 ? "○" : "";
                D["KODE07_T_1_10_8"].S = D["KODE07_T_1_8_8"].C == 1 ? "○" : "";
                D["KODE07_T_1_10_9"].S = D["KODE07_T_1_8_9"].C == 1 ? "○" : "";
                //   送信用ファイルの印刷欄
                D["KODE07_T_1_11_1"].S = D["KODE07_T_1_8_1"].C == 1 ? "○" : "";
                D["KODE07_T_1_11_2"].S = "";
                D["KODE07_T_1_11_3"].S = "";
                D["KODE07_T_1_11_4"].S = "";
                D["KODE07_T_1_11_5"].S = "";
                D["KODE07_T_1_11_6"].S = "";
                D["KODE07_T_1_11_7"].S = "";
                D["KODE07_T_1_11_8"].S = "";
                D["KODE07_T_1_11_9"].S = "";

                ///////////////////////////////////////////////////////////////////////////////////////////
                // 「添付書類へのチェック」
                ///////////////////////////////////////////////////////////////////////////////////////////
                D["KODE07_T_2_1_1"].S = "○";
                // Row 1 of table 2 is marked unconditionally. Rows 2 and 3 follow SinkokuKind,
                // with both 損失 and 損失震災 marking row 3, and row 4 follows ShinkokuKubun.
                D["KODE07_T_2_1_2"].S = (SinkokuKind == Table_KKIHON.SinkokuKind.分離) ? "○" : "";
                D["KODE07_T_2_1_3"].S = (SinkokuKind == Table_KKIHON.SinkokuKind.損失 || SinkokuKind == Table_KKIHON.SinkokuKind.損失震災) ? "○" : "";
                D["KODE07_T_2_1_4"].S = (ShinkokuKubun == ShinkokuKubunCD.修正申告) ? "○" : "";
                // An AoSiro value of 青色 is paired with the KESSAN forms, and 白色 with the SYUSHI
                // forms. Any other AoSiro value leaves these three marks empty.
                D["KODE07_T_2_1_5"].S = AoSiro == Table_KKIHON.AoSiro.青色 && valOA_211 ||
                                        AoSiro == Table_KKIHON.AoSiro.白色 && valOA_111 ? "○" : "";
                D["KODE07_T_2_1_6"].S = AoSiro == Table_KKIHON.AoSiro.青色 && valOA_241 ||
                                        AoSiro == Table_KKIHON.AoSiro.白色 && valOA_121 ? "○" : "";
                D["KODE07_T_2_1_7"].S = AoSiro == Table_KKIHON.AoSiro.青色 && valOA_221 ||
                                        AoSiro == Table_KKIHON.AoSiro.白色 && valOA_131 ? "○" : "";
                D["KODE07_T_2_1_8"].S = (valB_050) ? "○" : "";
                D["KODE07_T_2_1_9"].S = (valB_060) ? "○" : "";
                // Several selections share one mark: any of valC_050, valC_051 or valC_052 marks
                // row 10, and either valC_081 or valC_111 marks row 11.
                D["KODE07_T_2_1_10"].S = (valC_050 || valC_051 ||
                    valC_052) ? "○" : "";
                D["KODE07_T_2_1_11"].S = (valC_081 || valC_111) ? "○" : "";
                // Table 3 row 1 is marked when any of valE_010, valE_020 or valE_030 is on.
                D["KODE07_T_3_1_1"].S = (valE_010 || valE_020 || valE_030) ? "○" : "";
                D["KODE07_T_3_1_2"].S = (valE_090) ? "○" : "";
                D["KODE07_T_3_1_3"].S = (valE_050) ? "○" : "";
                // Rows 4 to 6 need the KOE040 selection and also a positive amount on that form.
                // Row 6 adds four amounts, so values of 0, 0, 0 and 1 still mark it.
                D["KODE07_T_3_1_4"].S = (valE_040 && D["KOE040_T_1_4_4"].C > 0) ? "○" : "";
                D["KODE07_T_3_1_5"].S = (valE_040 && D["KOE040_T_2_4_4"].C > 0) ? "○" : "";
                D["KODE07_T_3_1_6"].S = (valE_040 && (
                    D["KOE040_T_3_2_6"].C + D["KOE040_T_3_4_6"].C +
                    D["KOE040_T_4_2_5"].C + D["KOE040_T_4_4_5"].C) > 0) ? "○" : "";
                D["KODE07_T_3_1_7"].S = (valE_070) ? "○" : "";
                D["KODE07_T_3_1_8"].S = (valE_080) ? "○" : "";

            }
            catch (Exception e)
            {
                // The original exception is kept as the inner exception, tagged with the form
                // code.
                throw new LambdaException("KODE07 Calc Error", e);
            }
        }

        /// <summary>
        /// Returns the sum of the column 8 flags from T_1_8_1 through T_1_8_ plus end_, inclusive.
        /// With flags 1, 1, 0 and 1 and end_ of 4, the result is 3. An end_ below 1 skips the loop
        /// and returns 0.
        /// </summary>
        private decimal SumKODE07_T_1_8(DataManager D, int end_)
        {
            decimal sum = 0;

            for (int i = 1; i < end_ + 1; i++)
            {
                sum += D["KODE07_T_1_8_" + i.ToString()].C;
            }

            return sum;
        }
    }
}
