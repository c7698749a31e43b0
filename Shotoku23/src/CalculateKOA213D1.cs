/*
 * Fills depreciation schedule values into each row of the "KOA2131" table in D.T, using the method
 * string in C12, the year count in C13 and the amount in C7. For each row it writes columns in a
 * fixed order: the C8 amount, the C27 flag, the C11 base, the C16 and C17 rates, the chosen C14
 * rate, the C18 period amount, then C20, C22, C23, C25 and the C26 label. Later steps read columns
 * that earlier steps wrote, so reordering the steps changes the results. Where
 * D["KKIHON_T_1_26_1"].I is 0 many yen amounts are rounded down; any other value rounds them up.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23 {
    /// <summary>
    /// 減価償却計算明細書に集計した結果を表示させる
    /// </summary>
    public class CalculateKOA213D1 : ICalculate
    {
        #region ICalculate メンバ
        /// <summary>
        /// Returns the same name as the table that Calculate iterates.
        /// </summary>
        public string FormName {
            get { return "KOA2131"; }
        }

        /// <summary>
        /// Each row is edited between BeginEdit and EndEdit. Most columns are assigned only when
        /// Utility.DataFieldInputCheck returns true for them; when it returns false, the column
        /// keeps its current value, and later steps read that value instead.
        /// </summary>
        public void Calculate(DataManager D, System.EventArgs eventArgs_) {
            string shokyakuHoho;	// 減価償却項目
            int taiyoNensu;		// 法定耐用年数
            decimal shutokuKagaku;  // 取得価額
            string kaiteiKinto; //所得税資本的支出の表示

            // Any failure inside the try block, including an invalid cast of a DBNull or wrongly
            // typed cell, is rethrown as a LambdaException. Rows after the failing one are then
            // not processed.
            foreach (DataRow C in D.T.Tables["KOA2131"].Rows) {
                //データ編集モード開始
                C.BeginEdit();
                try {
                    // The casts below need C13 to hold an int and C7 to hold a decimal. Otherwise
                    // an InvalidCastException is thrown and then wrapped.
                    shokyakuHoho = C["C12"].ToString();
                    taiyoNensu = (int)C["C13"];
                    shutokuKagaku = (decimal)C["C7"];

                    if (Utility.DataFieldInputCheck(C, "C8"))
                    {
                        //償却保証額
                        if (shokyakuHoho == "定率法")
                        {
                            //定率法の場合
                            decimal shokyakuGendogaku = shutokuKagaku * Utility.GetHosyoRate(taiyoNensu);
                            // The product of C7 and Utility.GetHosyoRate is rounded to a whole
                            // amount. For example, 1,000,000 × 0.03 gives 30,000 either way, while
                            // a product of 30,000.4 becomes 30,000 when rounding down and 30,001
                            // when rounding up.
                            C["C8"] = (D["KKIHON_T_1_26_1"].I == 0) ? Utility.RoundDown(shokyakuGendogaku, 0) : Utility.RoundUp(shokyakuGendogaku, 0);
                        }
                        else
                        {
                            //それ以外は計算しない
                            C["C8"] = 0;
                        }
                    }

                    // C27 is reset to an empty string on every row, so a flag left from earlier
                    // input is cleared. Every switch below that tests C27 depends on this value
                    // being written first.
                    kaiteiKinto = "";
                    if (shokyakuHoho == "定率法")
                    {
                        // The flag is "改定" only when C10 is positive and C8, which was possibly
                        // just written above, exceeds C10 times the rate from
                        // GetTeirituSyokyakuRate, rounded the same way as C8. This comparison must
                        // stay after the C8 step.
                        if ((decimal)C["C10"] > 0)
                        {
                            //定率法の場合
                            decimal kaiteimae = (decimal)C["C10"] * Utility.GetTeirituSyokyakuRate(taiyoNensu, true, 0);
                            kaiteimae = (D["KKIHON_T_1_26_1"].I == 0) ? Utility.RoundDown(kaiteimae, 0) : Utility.RoundUp(kaiteimae, 0);
                            if ((decimal)C["C8"] > kaiteimae)
                            {
                                kaiteiKinto = "改定";
                            }
                        }
                    }
                    else if(shokyakuHoho=="旧定率" || shokyakuHoho=="旧定額")
                    {
                        //旧定率法・旧定額法の場合
                        if ((decimal)C["C10"] > 0 && (decimal)C["C10"] <= Utility.RoundDown(shutokuKagaku * 0.05m,0))
                        {
                            kaiteiKinto = "均等";
                        }
                    }
                    C["C27"] = kaiteiKinto;

                    if (Utility.DataFieldInputCheck(C, "C11"))
                        #region 償却基礎金額
                    {
                        //償却基礎金額
                        decimal dShokyakuKisaKingaku = 0;
                        // Only "旧定率" and "旧定額" rows can carry "均等", and only "定率法" rows can carry
                        // "改定". For every other method the base comes from its own case, and an
                        // unlisted method gets 0.
                        switch (shokyakuHoho)
                        {
                            case "定率法":
                                if (C["C27"].ToString() == "改定")
                                {
                                    dShokyakuKisaKingaku = (decimal)C["C9"];
                                }
                                else
                                {
                                    dShokyakuKisaKingaku = (decimal)C["C10"];     //  未償却残高
                                }
                                break;
                            case "旧定率":
                                if (C["C27"].ToString() == "均等")
                                {
                                    dShokyakuKisaKingaku = Utility.RoundDown(shutokuKagaku * 0.05m, 0);     //  取得価格 * 0.05(切り捨て)
                                }
                                else
                                {
                                    dShokyakuKisaKingaku = (decimal)C["C10"];     //  未償却残高
                                }
                                break;
                            case "旧定額":
                                if (C["C27"].ToString() == "均等")
                                {
                                    dShokyakuKisaKingaku = Utility.RoundDown(shutokuKagaku * 0.05m, 0);    //  取得価格 * 0.05(切り捨て)
                                }
                                else
                                {
                                    // For example, C7 = 1,000,000 gives a base of 900,000. This is
                                    // the only case where the base is a fraction of C7 other than
                                    // the 5% used for "均等".
                                    dShokyakuKisaKingaku = Utility.RoundDown(shutokuKagaku * 0.9m, 0);    //  取得価格 * 0.9(切り捨て)
                                }
                                break;
                            case "定額法":
                            case "一括":
                            case "無形新":
                            case "無形旧":
                            case "繰延":
                            case "リース":
                                dShokyakuKisaKingaku = shutokuKagaku;       //  取得価格
                                break;
                            default:
                                break;
                        }
                        C["C11"] = dShokyakuKisaKingaku;
                    }
                    #endregion

                    if (Utility.DataFieldInputCheck(C, "C16"))
                        #region 算定月額
                    {
                        // The rate is 0 for "均等" rows and for any unlisted method. The "無形旧" case
                        // shares the "均等" test, but C27 is never "均等" for that method, so it
                        // always receives GetTeigakuSyokyakuRate(taiyoNensu, false).
                        decimal dHoteiRitsu = 0;
                        switch (shokyakuHoho)
                        {
                            case "旧定率":
                                if (C["C27"].ToString() == "均等")
                                {
                                    dHoteiRitsu = 0;
                                }
                                else
                                {
                                    dHoteiRitsu = Utility.GetTeirituSyokyakuRate(taiyoNensu, false, 0);
                                }
                                break;
                            case "定率法":
                                dHoteiRitsu = Utility.GetTeirituSyokyakuRate(taiyoNensu, true, 0);
                                break;
                            case "旧定額":
                            case "無形旧":
                                if (C["C27"].ToString() == "均等")
                                {
                                    dHoteiRitsu = 0;
                                }
                                else
                                {
                                    dHoteiRitsu = Utility.GetTeigakuSyokyakuRate(taiyoNensu, false);
                                }
                                break;
                            case "定額法":
                            case "無形新":
                                dHoteiRitsu = Utility.GetTeigakuSyokyakuRate(taiyoNensu, true);
                                break;
                            default:
                                dHoteiRitsu = 0;
                                break;
                        }
                        C["C16"] = dHoteiRitsu;
                    }
                    #endregion

                    if (Utility.DataFieldInputCheck(C, "C17"))
                        #region 改定後の算定月額
                    {
                        // For methods other than "定率法", C17 is 0. C17 must be written before the
                        // C14 step, which reads it for rows flagged "改定".
                        C["C17"] = shokyakuHoho == "定率法" ? Utility.GetKaiteiSyokyakuRate(taiyoNensu) : 0;
                    }
                    #endregion

                    if (Utility.DataFieldInputCheck(C, "C14"))
                        #region 償却率
                    {
                        decimal dShokyakuRitsu = 0;
                        switch (shokyakuHoho)
                        {
                            case "一括":
                            case "繰延":
                            case "リース":
                                dShokyakuRitsu = 0;
                                break;
                            default:
                                // Every method except "一括", "繰延" and "リース" reaches this case,
                                // including unlisted ones. A "定率法" row flagged "改定" uses C17; all
                                // others copy C16, which may be a value left in place if C16 was
                                // skipped above.
                                dShokyakuRitsu = ((shokyakuHoho == "定率法") && (C["C27"].ToString() == "改定")) ? (decimal)C["C17"] : (decimal)C["C16"];
                                break;
                        }
                        C["C14"] = dShokyakuRitsu;
                    }
                    #endregion

                    if (Utility.DataFieldInputCheck(C, "C18"))
                        #region 当期償却額
                    {
                        decimal dToukiShokyakuGaku = 0;
                        decimal toukiShokyakuGaku = 0;
                        switch (shokyakuHoho)
                        {
                            case "旧定率":
                            case "旧定額":
                                if (C["C27"].ToString() == "均等")
                                {
                                    if (D["KKIHON_T_1_26_1"].I == 0)
                                    {
                                        // The base less 1 is spread over 5, then scaled by the C15
                                        // month count out of 12. For example, C11 = 50,000 and C15
                                        // = 12 give 49,999 / 5 = 9,999.8, which becomes 9,999 when
                                        // rounding down or 10,000 when rounding up.
                                        toukiShokyakuGaku = (Utility.RoundDown(((decimal)C["C11"] - 1) / 5 * (int)C["C15"] / 12, 0));
                                    }
                                    else
                                    {
                                        toukiShokyakuGaku = (Utility.RoundUp(((decimal)C["C11"] - 1) / 5 * (int)C["C15"] / 12, 0));
                                    }
                                    // The result is capped at C10 − 1, floored at zero, so that at
                                    // least 1 remains. With C10 = 5,000 the cap is 4,999.
                                    dToukiShokyakuGaku = Math.Min(toukiShokyakuGaku, Utility.NegativeToZero((decimal)C["C10"] - 1));
                                    break;
                                }
                                // This path is reached only by non-"均等" rows; "均等" rows leave the
                                // case through the break above.
                                if (D["KKIHON_T_1_26_1"].I == 0)
                                {
                                    toukiShokyakuGaku = (Utility.RoundDown(
                                     (decimal)C["C11"] * (decimal)C["C14"] * (int)C["C15"] / 12, 0));
                                }
                                else
                                {
                                    toukiShokyakuGaku = (Utility.RoundUp(
                                     (decimal)C["C11"] * (decimal)C["C14"] * (int)C["C15"] / 12, 0));
                                }
                                // The cap keeps C10 from falling below 5% of C7. For example, C10
                                // = 60,000 and C7 = 1,000,000 allow at most 10,000, and a C10 at
                                // or below 50,000 allows 0.
                                dToukiShokyakuGaku = Math.Min(toukiShokyakuGaku, Utility.NegativeToZero((decimal)C["C10"] - Utility.RoundDown(shutokuKagaku * 0.05m, 0)));
                                break;
                            case "一括":
                                if (D["KKIHON_T_1_26_1"].I == 0)
                                {
                                    // The rows for this method take a third of C7 regardless of
                                    // C15. For example, 100,000 / 3 = 33,333.33 becomes 33,333 or
                                    // 33,334, and the result is then capped at the whole of C10.
                                    toukiShokyakuGaku = (Utility.RoundDown(shutokuKagaku / 3, 0));
                                }
                                else
                                {
                                    toukiShokyakuGaku = (Utility.RoundUp(shutokuKagaku / 3, 0));
                                }
                                dToukiShokyakuGaku = Math.Min(toukiShokyakuGaku, (decimal)C["C10"]);
                                break;
                            case "無形新":
                            case "無形旧":
                                if (D["KKIHON_T_1_26_1"].I == 0)
                                {
                                    toukiShokyakuGaku = (Utility.RoundDown((decimal)C["C11"] * (decimal)C["C14"] *
                                         (int)C["C15"] / 12, 0));
                                }
                                else
                                {
                                    toukiShokyakuGaku = (Utility.RoundUp((decimal)C["C11"] * (decimal)C["C14"] *
                                         (int)C["C15"] / 12, 0));
                                }
                                dToukiShokyakuGaku = Math.Min(toukiShokyakuGaku, (decimal)C["C10"]);
                                break;
                            case "繰延":
                            case "リース":
                                // This test prevents division by zero when C13 is 0.
                                if ((taiyoNensu * 12) == 0)
                                {
                                    toukiShokyakuGaku = 0;
                                }
                                else
                                {
                                    if (D["KKIHON_T_1_26_1"].I == 0)
                                    {
                                        // The base is prorated over the total months. For example,
                                        // C11 = 600,000, C15 = 6 and taiyoNensu = 5 give 600,000 ×
                                        // 6 / 60 = 60,000.
                                        toukiShokyakuGaku = (Utility.RoundDown(
                                             (decimal)C["C11"] * (int)C["C15"] / (taiyoNensu * 12), 0));
                                    }
                                    else
                                    {
                                        toukiShokyakuGaku = (Utility.RoundUp(
                                            (decimal)C["C11"] * (int)C["C15"] / (taiyoNensu * 12), 0));
                                    }
                                }
                                dToukiShokyakuGaku = Math.Min(toukiShokyakuGaku, (decimal)C["C10"]);
                                break;
                            case "定額法":
                            case "定率法":
                                if (D["KKIHON_T_1_26_1"].I == 0)
                                {
                                    // For example, C11 = 1,000,000, C15 = 6 and C14 = 0.2 give
                                    // 1,000,000 × 6 × 0.2 / 12 = 100,000. The cap that follows
                                    // leaves at least 1 in C10.
                                    toukiShokyakuGaku = (Utility.RoundDown(
                                         (decimal)C["C11"] * (int)C["C15"] * (decimal)C["C14"] / 12, 0));
                                }
                                else
                                {
                                    toukiShokyakuGaku = (Utility.RoundUp(
                                         (decimal)C["C11"] * (int)C["C15"] * (decimal)C["C14"] / 12, 0));
                                }
                                dToukiShokyakuGaku = Math.Min(toukiShokyakuGaku, Utility.NegativeToZero((decimal)C["C10"] - 1));
                                break;
                        }
                        // An unlisted method matches no case, so C18 becomes 0.
                        C["C18"] = dToukiShokyakuGaku;
                    }
                    #endregion

                    if (Utility.DataFieldInputCheck(C, "C20"))
                        #region 償却額計
                    {
                        // The sum reads C18 as written above, or as already stored if that step
                        // was skipped. C19 must hold a decimal.
                        C["C20"] = (decimal)C["C18"] + (decimal)C["C19"];
                    }
                    #endregion

                    if (Utility.DataFieldInputCheck(C, "C22"))
                        #region 本体償却金額(事業専用)
                    {
                        // C21 is treated as a percentage and the result is always rounded down.
                        // For example, C20 = 12,345 and C21 = 80 give 987,600 / 100 = 9,876.
                        C["C22"] = Utility.RoundDown((((decimal)C["C20"] * (decimal)C["C21"]) / 100), 0);
                    }
                    #endregion

                    if (Utility.DataFieldInputCheck(C, "C23"))
                        #region 翌期首帳簿価額
                    {
                        // For example, C10 = 500,000 and C20 = 100,000 give 400,000. Nothing here
                        // stops the result from going negative when C19 is large.
                        C["C23"] = (decimal)C["C10"] - (decimal)C["C20"];
                    }
                    #endregion

                    // C25 is written on every row without an input check, and it is 0 for methods
                    // other than "定率法". It multiplies C23 by C16 even for rows flagged "改定".
                    decimal dYokiShokyakuGaku = 0;
                    if (shokyakuHoho == "定率法")
                    {
                        dYokiShokyakuGaku = (decimal)C["C23"] * (decimal)C["C16"];
                        dYokiShokyakuGaku = (D["KKIHON_T_1_26_1"].I == 0) ? Utility.RoundDown(dYokiShokyakuGaku, 0) : Utility.RoundUp(dYokiShokyakuGaku, 0);
                    }
                    C["C25"] = dYokiShokyakuGaku;

                    #region 特記事項
                    // The label written to C26 is empty for "一括", "繰延", "均等" rows and unlisted
                    // methods. It shares one text for both "無形" methods, and otherwise repeats the
                    // method string.
                    string tokkiJiko = "";
                    switch (shokyakuHoho)
                    {
                        case "定額法":
                            tokkiJiko = "定額法";
                            break;
                        case "定率法":
                            tokkiJiko = "定率法";
                            break;
                        case "旧定額":
                            tokkiJiko = (C["C27"].ToString() == "均等") ? "" : "旧定額";
                            break;
                        case "旧定率":
                            tokkiJiko = (C["C27"].ToString() == "均等") ? "" : "旧定率";
                            break;
                        case "無形新":
                        case "無形旧":
                            tokkiJiko = "無形";
                            break;
                        case "一括":
                        case "繰延":
                            tokkiJiko = "";
                            break;
                        case "リース":
                            tokkiJiko = "リース";
                            break;
                        default:
                            break;
                    }
                    C["C26"] = tokkiJiko;
                    #endregion
                } catch (Exception e) {
                    throw new LambdaException("KOA213D1 Calc Error", e);
                }
                //データ編集モード終了
                C.EndEdit();
            }
        }
        #endregion
    }
}
