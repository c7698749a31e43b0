/*
 * Carries one year's data forward in place in D, editing selected cells and depreciation rows,
 * then runs a full recalculation through CalculateMain.AllExecute. Event invocation is off for the
 * whole run and is restored in finally. Any failure is rethrown as a LambdaException.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    public partial class ConvertKurikoshi
    {
        /// <summary>
        /// データ繰越（準備データ作成も同じ）：前の年のデータを次の年のデータにします。
        /// データはそのまま持ち越し、年で変わる所だけを直します。
        /// 税理士情報を作業用項目へ写し（KZKIHO の計算は作業用項目から書き戻すため）、申告区分を確定に戻し、
        /// 減価償却資産の明細は翌期首帳簿価額を期首の未償却残高にして、最後に再計算します。
        /// </summary>
        public static void Kurikoshi(DataManager D)
        {
            // The caller's setting is saved so that finally can put it back whether the conversion
            // succeeds or throws.
            bool invoke = D.InvokeEvent;
            D.InvokeEvent = false;
            try
            {
                D["KKIHON_T_1_3_1"].SS = "繰越データ";

                #region 税理士情報を作業用フィールドへ転記
                D["X_ZEIRISHIKBN"].SS = D["KZKIHO_T_1_1_1"].S;
                D["X_ZEIRISHIADR"].SS = D["KZKIHO_T_1_1_2"].S;
                D["X_ZEIRISHIJIMUSYONM"].SS = D["KZKIHO_T_1_1_3"].S;
                D["X_ZEIRISHIKATAGAKI"].SS = D["KZKIHO_T_1_1_4"].S;
                D["X_ZEIRISHINM"].SS = D["KZKIHO_T_1_1_5"].S;
                D["X_ZEIRISHITELtel1"].SS = D["KZKIHO_T_1_1_6"].S;
                D["X_ZEIRISHITELtel2"].SS = D["KZKIHO_T_1_1_7"].S;
                D["X_ZEIRISHITELtel3"].SS = D["KZKIHO_T_1_1_8"].S;
                D["X_ZEIRISHISYOZOKU"].SS = D["KZDAIR_T_1_1_16"].S;
                D["X_ZEIRISHISHIBU"].SS = D["KZDAIR_T_1_1_17"].S;
                // This reads X_ZEIRISHIKBN, copied a few lines up, so it must stay after that
                // copy. When that value is 0, KZDAIR_T_1_1_18 goes here and the corporate number
                // is empty; otherwise KZTMP1_T_1_1_27 goes here and KZDAIR_T_1_1_18 becomes the
                // corporate number.
                D["X_ZEIRISHINumber"].SS = D["X_ZEIRISHIKBN"].I == 0 ? D["KZDAIR_T_1_1_18"].S : D["KZTMP1_T_1_1_27"].S;
                D["X_ZEIRISHIHOJINNumber"].SS = D["X_ZEIRISHIKBN"].I == 0 ? "" : D["KZDAIR_T_1_1_18"].S;
                #endregion

                // 修正申告はその年のもの。次の年は確定申告から始める
                D["KKIHON_T_1_21_1"].SS = "確定";

                // 減価償却資産（一般・不動産）：資産の入った行だけを直し、空の行は空のままにする
                string strWhere = "C1 <> '' OR C2 <> '' OR C3 <> '' OR C4 <> '' OR C5 <> '' OR C6 <> '' OR C7 <> 0 OR C8 <> 0 OR C9 <> 0";
                // A row is selected when any listed text column is non-empty or any listed numeric
                // column is nonzero; rows blank or zero in all of them are left untouched.
                strWhere += " OR C10 <> 0 OR C11 <> 0 OR C12 <> '' OR C13 <> 0 OR C14 <> 0 OR C15 <> 0 OR C16 <> 0 OR C17 <> 0 OR C18 <> 0";
                strWhere += " OR C19 <> 0 OR C20 <> 0 OR C21 <> 0 OR C22 <> 0 OR C23 <> 0 OR C24 <> '' OR C25 <> 0 OR C26 <> '' OR C27 <> ''";
                foreach (string name in new string[] { "KOA2131", "KOA2231" })
                {
                    // Select returns an array of rows, so editing them inside the loop does not
                    // disturb the enumeration.
                    foreach (DataRow row in D.T.Tables[name].Select(strWhere))
                    {
                        row["C10"] = row["C23"];    // 期首の未償却残高 ← 翌期首帳簿価額
                        // まだ改定償却率に移っていない定率法は、移る年の期首の未償却残高が改定取得価額になる
                        if ((string)row["C12"] == "定率法" && Convert.ToString(row["C27"]) != "改定")
                        {
                            // C10 has just been set from C23, so C9 takes the new opening balance.
                            // A DBNull in C12 makes the string cast above throw, which lands in
                            // the catch below.
                            row["C9"] = row["C10"];
                        }
                        row["C15"] = 12;            // 本年の償却期間（月数）
                        row["C19"] = 0m;            // 特別償却費はその年のもの
                    }
                }

                // The recalculation runs after all edits, so derived fields use the carried-over
                // values.
                CalculateMain.AllExecute(D, new EventArgs());
            }
            catch (Exception eX)
            {
                throw new LambdaException("データ変換エラー <ConvertKurikoshi>", eX);
            }
            finally
            {
                D.InvokeEvent = invoke;
            }
        }
    }
}
