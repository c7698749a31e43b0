/*
 * Fills the KZTMP2 form in D by copying values already held there. The X_ZEIRISHI fields go to two
 * blocks of tax-accountant details. The X_NOZEISHA fields and CalculateKZDAIR.GetIraishaSimei fill
 * the block for the person examined, and several flags become 4 or 0 from a paired field. For
 * sections 6 and 7, the heading in each section's first field picks labels written back into that
 * section and four integer codes written to section 8. No field written here is read later in the
 * method, and exceptions are not caught.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Management;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Athena.DenshiMaster2;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 質問検査をされた場合の承諾書(同意書)のKZTMP2計算式クラス
    /// </summary>
    public class CalculateKZTMP2 : ICalculate
    {
        #region "ICalculate メンバ"

        /// <summary>
        /// フォーム名を返します
        /// </summary>
        public string FormName
        {
            get
            {
                return "KZTMP2";
            }
        }

        /// <summary>
        /// 計算を実行します
        /// </summary>
        /// <param name="D"></param>
        /// <param name="eventArgs_"></param>
        public void Calculate(DataManager D, System.EventArgs eventArgs_)
        {
            #region "申立人"

            // Each flag gets 4 when its paired field is nonzero and 0 otherwise, so a paired value
            // of 1 or -1 gives 4.
            D["KZTMP2_T_1_1_3"].C = D["KZTMP2_T_1_1_4"].C != 0 ? 4 : 0;		//住所☑
            D["KZTMP2_T_1_1_5"].C = D["KZTMP2_T_1_1_6"].C != 0 ? 4 : 0;		//氏名☑
            D["KZTMP2_T_1_1_9"].C = D["KZTMP2_T_1_1_10"].C != 0 ? 4 : 0;		//職業☑
            #endregion

            #region "申述人"

            // When X_ZEIRISHIKBN is 0 the accountant's name is used. Any other value uses the
            // office name, which then also appears in the next field.
            D["KZTMP2_T_1_1_14"].S = D["X_ZEIRISHIKBN"].C == 0 ? D["X_ZEIRISHINM"].S : D["X_ZEIRISHIJIMUSYONM"].S;	//氏名(審査請求人)
            D["KZTMP2_T_1_1_15"].S = D["X_ZEIRISHIJIMUSYONM"].S;		//事務所名
            D["KZTMP2_T_1_1_16"].S = D["X_ZEIRISHIADR"].S;				//事務所住所
            D["KZTMP2_T_1_1_17"].S = D["X_ZEIRISHITELtel1"].S;			//TEL(1)
            D["KZTMP2_T_1_1_18"].S = D["X_ZEIRISHITELtel2"].S;			//TEL(2)
            D["KZTMP2_T_1_1_19"].S = D["X_ZEIRISHITELtel3"].S;			//TEL(3)

            // This second block always takes the personal name, whatever X_ZEIRISHIKBN holds.
            D["KZTMP2_T_1_1_20"].S = D["X_ZEIRISHINM"].S;				//氏名
            D["KZTMP2_T_1_1_21"].S = D["X_ZEIRISHIADR"].S;				//住所
            D["KZTMP2_T_1_1_22"].S = D["X_ZEIRISHITELtel1"].S;			//TEL(1)
            D["KZTMP2_T_1_1_23"].S = D["X_ZEIRISHITELtel2"].S;			//TEL(2)
            D["KZTMP2_T_1_1_24"].S = D["X_ZEIRISHITELtel3"].S;			//TEL(3)
            D["KZTMP2_T_1_1_25"].S = D["X_ZEIRISHISYOZOKU"].S;			//税理士所属名
            D["KZTMP2_T_1_1_26"].S = D["X_ZEIRISHISHIBU"].S;			//税理士支部名
            D["KZTMP2_T_1_1_27"].S = D["X_ZEIRISHINumber"].S;			//税理士登録番号

            #endregion

            #region "調査対象者"

            // The name comes from a helper on CalculateKZDAIR instead of being read straight from
            // a field.
            D["KZTMP2_T_1_1_30"].S = CalculateKZDAIR.GetIraishaSimei(D);						//氏名
            D["KZTMP2_T_1_1_31"].S = D["X_NOZEISHAADR"].S;						//住所
            D["KZTMP2_T_1_1_32"].S = D["X_NOZEISHATELtel1"].S;					//TEL(1)
            D["KZTMP2_T_1_1_33"].S = D["X_NOZEISHATELtel2"].S;					//TEL(2)
            D["KZTMP2_T_1_1_34"].S = D["X_NOZEISHATELtel3"].S;					//TEL(3)

            // Uses the same nonzero test as the flags above, but stores the text "4" or "0"
            // through S instead of a number through C.
            D["KZTMP2_T_1_1_35"].S = D["KZTMP2_T_1_1_36"].C != 0 ? "4" : "0";
            // The suffix is added even when the office name is empty, leaving the suffix alone.
            D["KZTMP2_T_1_1_39"].S = D["X_ZEIMUSHOzeimushoNM"].S + "税務署長";

            #endregion

            #region "別紙結果報告部分（二枚目上部）"

            //6-7のループで2回分（頁数）回す
            for (int i = 0; i <= 1; i++)
            {
                // Each pass starts from empty labels and zero codes. Pass 0 reads section 6 and
                // fills row 1 of section 8; pass 1 reads section 7 and fills row 2.
                string TMP2_T_1_1_WK = string.Empty;
                string TMP2_T_2_1_WK = string.Empty;
                string TMP2_T_3_1_WK = string.Empty;
                int TMP_T_1_WK = 0;
                int TMP_T_2_WK = 0;
                int TMP_T_3_WK = 0;
                int TMP_T_4_WK = 0;

                // The heading must match one of these strings exactly, including the full-width
                // digits and spaces; anything else falls to default.
                switch (D["KZTMP2_T_" + Convert.ToString(6 + i) + "_1_1"].S)
                {
                    case "１　相談を受けた事項":
                        TMP2_T_1_1_WK = "事項";
                        TMP2_T_2_1_WK = "相談の要旨";
                        TMP2_T_3_1_WK = "";
                        TMP_T_1_WK = 1;
                        TMP_T_2_WK = 1;
                        TMP_T_3_WK = 1;
                        TMP_T_4_WK = 0;
                        break;
                    case "２　審査に当たって提示を受けた帳簿書類":
                        TMP2_T_1_1_WK = "帳簿書類の名称";
                        TMP2_T_2_1_WK = "確認した内容";
                        TMP2_T_3_1_WK = "";
                        TMP_T_1_WK = 2;
                        TMP_T_2_WK = 2;
                        TMP_T_3_WK = 2;
                        TMP_T_4_WK = 0;
                        break;
                    case "３　審査した主な事項(1)":
                        TMP2_T_1_1_WK = "区分";
                        TMP2_T_2_1_WK = "事項";
                        TMP2_T_3_1_WK = "備考";
                        // Only this heading sets code 4 to 1 and a third label. Codes 1 to 3 equal
                        // the case's position, 1 to 5.
                        TMP_T_1_WK = 3;
                        TMP_T_2_WK = 3;
                        TMP_T_3_WK = 3;
                        TMP_T_4_WK = 1;
                        break;
                    case "３　審査した主な事項(2)":
                        // The embedded Environment.NewLine splits this label over two lines, as it
                        // also does for the (3) label.
                        TMP2_T_1_1_WK = "(1)のうち顕著な増減事" + Environment.NewLine + "項";
                        TMP2_T_2_1_WK = "増減理由";
                        TMP2_T_3_1_WK = "";
                        TMP_T_1_WK = 4;
                        TMP_T_2_WK = 4;
                        TMP_T_3_WK = 4;
                        TMP_T_4_WK = 0;
                        break;
                    case "３　審査した主な事項(3)":
                        TMP2_T_1_1_WK = "(1)のうち会計処理方法" + Environment.NewLine + "に変更等があった事項";
                        TMP2_T_2_1_WK = "変更等の理由";
                        TMP2_T_3_1_WK = "";
                        TMP_T_1_WK = 5;
                        TMP_T_2_WK = 5;
                        TMP_T_3_WK = 5;
                        TMP_T_4_WK = 0;
                        break;
                    // The 4 and 5 headings leave the first label empty and code 2 at 0, setting
                    // codes 1 and 3 to 6 or 7.
                    case "４　審査結果":
                        TMP2_T_1_1_WK = "";
                        TMP2_T_2_1_WK = "審査結果";
                        TMP2_T_3_1_WK = "";
                        TMP_T_1_WK = 6;
                        TMP_T_2_WK = 0;
                        TMP_T_3_WK = 6;
                        TMP_T_4_WK = 0;
                        break;
                    case "５　その他":
                        TMP2_T_1_1_WK = "";
                        TMP2_T_2_1_WK = "その他";
                        TMP2_T_3_1_WK = "";
                        TMP_T_1_WK = 7;
                        TMP_T_2_WK = 0;
                        TMP_T_3_WK = 7;
                        TMP_T_4_WK = 0;
                        break;
                    // An empty or unknown heading clears all labels and codes, overwriting values
                    // left from an earlier run.
                    default:
                        TMP2_T_1_1_WK = string.Empty;
                        TMP2_T_2_1_WK = string.Empty;
                        TMP2_T_3_1_WK = string.Empty;
                        TMP_T_1_WK = 0;
                        TMP_T_2_WK = 0;
                        TMP_T_3_WK = 0;
                        TMP_T_4_WK = 0;
                        break;
                }
                // The labels go to the second field of items 1 to 3 of the same section the
                // heading was read from.
                D["KZTMP2_T_" + Convert.ToString(6 + i) + "_1_2"].S = TMP2_T_1_1_WK;					//表題
                D["KZTMP2_T_" + Convert.ToString(6 + i) + "_2_2"].S = TMP2_T_2_1_WK;					//項目１
                D["KZTMP2_T_" + Convert.ToString(6 + i) + "_3_2"].S = TMP2_T_3_1_WK;					//項目２

                //2行目 ◎所見表示対応
                D["KZTMP2_T_8_" + Convert.ToString(1 + i) + "_1"].I = TMP_T_1_WK;
                D["KZTMP2_T_8_" + Convert.ToString(1 + i) + "_2"].I = TMP_T_2_WK;
                D["KZTMP2_T_8_" + Convert.ToString(1 + i) + "_3"].I = TMP_T_3_WK;
                D["KZTMP2_T_8_" + Convert.ToString(1 + i) + "_4"].I = TMP_T_4_WK;
            }

            #endregion
        }

        #endregion
    }
}
