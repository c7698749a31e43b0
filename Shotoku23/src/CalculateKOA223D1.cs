/*
 * Recomputes every row of the "KOA2231" table in D.T, one row per loop pass, from the method
 * string in C12, the year count in C13 and the cost in C7. The steps run in a fixed order: a flag
 * goes into C27 first, and later steps read that flag and earlier results (C11, C14, C16, C17,
 * C20, C23) back from the row. Most result columns are overwritten only when
 * Utility.DataFieldInputCheck returns true for them, and otherwise the stored value feeds the
 * later steps; C25, C26 and C27 are always written. An exception in any row is rethrown as
 * LambdaException and ends the loop.
 */
using System;
using System.Data;

namespace Hand.Fendevio.Shotoku23
{

    using Utility = Hand.Fendevio.Lambda.Utility;
    using Decimal = System.Decimal;

    // Class Name format(C/S) : Calculate + ( ScreenID(Ex. FormName = Tenpo, ClassName = CalculateTenpo) )
    // Class Name format(Web) : Calculate + ( ScreenID(Ex. FormName = FormCol_Kintoubunri, ClassName = CalcKintoubunri))
    //                          For other Calc Class excepting Form's Calc Class : Calc + ( ScreenID(Sample. ClassName = CalcMiscSample) )
    /// <summary>
	/// 固定資産明細
	/// </summary>
    public class CalculateKOA223D1 : Lambda.ICalculate
    {
        #region ICalculate ÉÅÉìÉo

        /// <summary>
        /// This returns "KOA2231", the same name that Calculate uses to find its table in
        /// D.T.Tables, although the class name carries "KOA223D1".
        /// </summary>
        public string FormName
        {
            get
            {
                return "KOA2231";
            }
        }

        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {

            // A missing table yields null from the Tables indexer, so .Rows throws outside the try
            // and is not wrapped.
            foreach (DataRow FUDOU in D.T.Tables["KOA2231"].Rows)
            {
                FUDOU.BeginEdit();

                try
                {
                    string ShokyakuHoho;
                    int TaiyoNensu;
                    Decimal ShutokuKagaku;
                    string Hyoji;
                    Decimal ShokyakuKisoKingaku;
                    Decimal HoteiRitu;
                    Decimal ShokyakuRitu;
                    Decimal SyokyakuGaku;
                    Decimal YokiSyokyaku;
                    Decimal Syokyaku;
                    Decimal KaitiSyokyaku;

                    ShokyakuHoho = FUDOU["C12"].ToString();
                    // These unboxing casts require C13 to hold an Int32 and C7 a Decimal; DBNull
                    // or any other type throws InvalidCastException, which the catch below wraps.
                    TaiyoNensu = (int)FUDOU["C13"];
                    ShutokuKagaku = (Decimal)FUDOU["C7"];

                    // C8 is written only for "定率法": cost times Utility.GetHosyoRate of the years,
                    // rounded down when D["KKIHON_T_1_26_1"].I is 0 and up otherwise, while every
                    // other method gets 0. The same switch picks the rounding for the later
                    // amounts, except 5% and 90% of cost and C22, which always round down.
                    if (Utility.DataFieldInputCheck(FUDOU, "C8"))
                    {
                        if (ShokyakuHoho == "定率法")
                        {
                            /*
                             * Å¶ì‹Åu‰îí®ô•aÅùÅ¨ Å~ ùÅÅ[Å¢Å···@‰îí®ô•aùÅtÅ|Å‚u«ùßgÅ£Å¥i‚–
                             * Å¶ì‹Åu《ùÅÅ[Å¢Å·Å¨Å¢Åuòlô•是aÅß·ùßÅÅíÅÅeÅ[Å¢Å·   Å¥i‚–
                             */
                            KaitiSyokyaku = ShutokuKagaku * Utility.GetHosyoRate(TaiyoNensu);

                            FUDOU["C8"] = D["KKIHON_T_1_26_1"].I == 0 ? Utility.RoundDown(KaitiSyokyaku, 0) : Utility.RoundUp(KaitiSyokyaku, 0);

                        }
                        else
                        {
                            FUDOU["C8"] = 0;
                        }
                    }

                    // C27 is rewritten on every pass, whatever DataFieldInputCheck says, and the
                    // C11, C16, C14, C18 and C26 steps read it back from the row, so it must be
                    // set first.
                    Hyoji = "";
                    if (ShokyakuHoho == "定率法")
                    {
                        if ((Decimal)FUDOU["C10"] > Decimal.Zero)
                        {
                            KaitiSyokyaku = (Decimal)FUDOU["C10"] * Utility.GetTeirituSyokyakuRate(TaiyoNensu, true, Decimal.Zero);
                            KaitiSyokyaku = D["KKIHON_T_1_26_1"].I == 0 ? Utility.RoundDown(KaitiSyokyaku, 0) : Utility.RoundUp(KaitiSyokyaku, 0);
                            // C8 is compared with C10 times Utility.GetTeirituSyokyakuRate(years,
                            // true, 0), rounded; only a larger C8 sets "改定", and a C10 of 0 or
                            // below leaves the flag empty.
                            if ((Decimal)FUDOU["C8"] > KaitiSyokyaku)
                            {
                                Hyoji = "改定";
                            }
                        }
                    }
                    else if (ShokyakuHoho == "旧定率" || ShokyakuHoho == "旧定額")
                    {
                        // Example: a cost of 1,000,000 gives a threshold of 50,000, so a C10 of
                        // 40,000 marks the row "均等", while 0 or 60,000 leaves it empty.
                        if ((Decimal)FUDOU["C10"] > 0 && (Decimal)FUDOU["C10"] <= Utility.RoundDown(ShutokuKagaku * (Decimal).05, 0))
                        {
                            Hyoji = "均等";
                        }
                    }
                    FUDOU["C27"] = Hyoji;

                    if (Utility.DataFieldInputCheck(FUDOU, "C11"))
                    {
                        // Methods not named in the switch keep 0. For "旧定額" outside "均等" the base
                        // is 90% of cost rounded down, so 1,000,000 gives 900,000.
                        ShokyakuKisoKingaku = 0;
                        switch (ShokyakuHoho)
                        {
                            case "定率法":
                                ShokyakuKisoKingaku = (FUDOU["C27"].ToString() == "改定" ? (Decimal)FUDOU["C9"] : (Decimal)FUDOU["C10"]);
                                break;
                            case "旧定率":
                                ShokyakuKisoKingaku = (FUDOU["C27"].ToString() == "均等" ? Utility.RoundDown(ShutokuKagaku * (Decimal).05, 0) : (Decimal)FUDOU["C10"]);
                                break;
                            case "旧定額":
                                ShokyakuKisoKingaku = (FUDOU["C27"].ToString() == "均等" ? Utility.RoundDown(ShutokuKagaku * (Decimal).05, 0) : Utility.RoundDown(ShutokuKagaku * (Decimal).9, 0));
                                break;
                            case "定額法":
                            case "一括":
                            case "無形新":
                            case "無形旧":
                            case "繰延":
                            case "リース":
                                ShokyakuKisoKingaku = ShutokuKagaku;
                                break;
                        }
                        FUDOU["C11"] = ShokyakuKisoKingaku;
                    }

                    if (Utility.DataFieldInputCheck(FUDOU, "C16"))
                    {
                        // Rows flagged "均等" and the methods "一括", "繰延" and "リース" get a rate of 0;
                        // the boolean passed to the rate helpers is true for "定率法", "定額法" and
                        // "無形新" and false for the others.
                        HoteiRitu = 0;
                        switch (ShokyakuHoho)
                        {
                            case "旧定率":
                                HoteiRitu = (FUDOU["C27"].ToString() == "均等" ? 0 : Utility.GetTeirituSyokyakuRate(TaiyoNensu, false, Decimal.Zero));
                                break;
                            case "定率法":
                                HoteiRitu = Utility.GetTeirituSyokyakuRate(TaiyoNensu, true, Decimal.Zero);
                                break;
                            case "旧定額":
                            case "無形旧":
                                HoteiRitu = (FUDOU["C27"].ToString() == "均等" ? 0 : Utility.GetTeigakuSyokyakuRate(TaiyoNensu, false));
                                break;
                            case "定額法":
                            case "無形新":
                                HoteiRitu = Utility.GetTeigakuSyokyakuRate(TaiyoNensu, true);
                                break;
                        }
                        FUDOU["C16"] = HoteiRitu;
                    }

                    if (Utility.DataFieldInputCheck(FUDOU, "C17"))
                    {
                        FUDOU["C17"] = (ShokyakuHoho == "定率法" ? Utility.GetKaiteiSyokyakuRate(TaiyoNensu) : 0);
                    }

                    if (Utility.DataFieldInputCheck(FUDOU, "C14"))
                    {
                        // C14 reads C16 and C17 back from the row, so the stored values are used
                        // when those columns were not recomputed above; "改定" rows take C17 instead
                        // of C16.
                        ShokyakuRitu = 0;
                        switch (ShokyakuHoho)
                        {
                            case "一括":
                            case "繰延":
                            case "リース":
                                ShokyakuRitu = 0;
                                break;
                            case "定率法":
                                ShokyakuRitu = (FUDOU["C27"].ToString() == "改定" ? (Decimal)FUDOU["C17"] : (Decimal)FUDOU["C16"]);
                                break;
                            default:
                                ShokyakuRitu = (Decimal)FUDOU["C16"];
                                break;

                        }
                        FUDOU["C14"] = ShokyakuRitu;
                    }

                    if (Utility.DataFieldInputCheck(FUDOU, "C18"))
                    {
                        // Each branch computes a period amount into SyokyakuGaku and then caps it
                        // with Math.Min against a limit drawn from C10; methods not listed leave
                        // C18 at 0.
                        Syokyaku = Decimal.Zero;
                        SyokyakuGaku = Decimal.Zero;
                        switch (ShokyakuHoho)
                        {
                            case "旧定率":
                            case "旧定額":
                                if (FUDOU["C27"].ToString() == "均等")
                                {
                                    if (D["KKIHON_T_1_26_1"].I == 0)
                                    {
                                        // Example with rounding down: C11 = 50,000 and C15 = 12
                                        // give 49,999 / 5 × 12 / 12 = 9,999.8, so 9,999, which is
                                        // then capped by C10 − 1 passed through
                                        // Utility.NegativeToZero.
                                        SyokyakuGaku = Utility.RoundDown(((Decimal)FUDOU["C11"] - 1) / 5 * (Int32)FUDOU["C15"] / 12, 0);
                                    }
                                    else
                                    {
                                        SyokyakuGaku = Utility.RoundUp(((Decimal)FUDOU["C11"] - 1) / 5 * (Int32)FUDOU["C15"] / 12, 0);
                                    }

                                    Syokyaku = Math.Min(SyokyakuGaku, Utility.NegativeToZero((Decimal)FUDOU["C10"] - 1));
                                }
                                else
                                {
                                    SyokyakuGaku = (D["KKIHON_T_1_26_1"].I == 0 ? Utility.RoundDown((Decimal)FUDOU["C11"] * (Decimal)FUDOU["C14"] * (Int32)FUDOU["C15"] / 12, 0) : Utility.RoundUp((Decimal)FUDOU["C11"] * (Decimal)FUDOU["C14"] * (Int32)FUDOU["C15"] / 12, 0));

                                    // This cap keeps 5% of cost, rounded down, in C10, where the
                                    // "均等" branch keeps 1.
                                    Syokyaku = Math.Min(SyokyakuGaku, Utility.NegativeToZero((Decimal)FUDOU["C10"] - Utility.RoundDown(ShutokuKagaku * (Decimal).05, 0)));
                                }

                                break;

                            case "一括":
                                if (D["KKIHON_T_1_26_1"].I == 0)
                                {
                                    // This amount is a third of cost and uses none of C15, C11 or
                                    // C14.
                                    SyokyakuGaku = Utility.RoundDown(ShutokuKagaku / 3, 0);
                                }
                                else
                                {
                                    SyokyakuGaku = Utility.RoundUp(ShutokuKagaku / 3, 0);
                                }
                                Syokyaku = Math.Min(SyokyakuGaku, (Decimal)FUDOU["C10"]);
                                break;

                            case "無形新":
                            case "無形旧":
                                if (D["KKIHON_T_1_26_1"].I == 0)
                                {
                                    SyokyakuGaku = Utility.RoundDown((Decimal)FUDOU["C11"] * (Decimal)FUDOU["C14"] * (Int32)FUDOU["C15"] / 12, 0);
                                }
                                else
                                {
                                    SyokyakuGaku = Utility.RoundUp((Decimal)FUDOU["C11"] * (Decimal)FUDOU["C14"] * (Int32)FUDOU["C15"] / 12, 0);
                                }
                                Syokyaku = Math.Min(SyokyakuGaku, (Decimal)FUDOU["C10"]);
                                break;

                            case "繰延":
                            case "リース":
                                // The check avoids dividing a decimal by zero, which would throw
                                // DivideByZeroException. Example: C11 = 120,000, C15 = 6 and 5
                                // years give 120,000 × 6 / 60 = 12,000.
                                if ((TaiyoNensu * 12) == 0)
                                {
                                    SyokyakuGaku = Decimal.Zero;
                                }
                                else
                                {
                                    SyokyakuGaku = (D["KKIHON_T_1_26_1"].I == 0 ? Utility.RoundDown((Decimal)FUDOU["C11"] * (Int32)FUDOU["C15"] / (TaiyoNensu * 12), 0) : Utility.RoundUp((Decimal)FUDOU["C11"] * (Int32)FUDOU["C15"] / (TaiyoNensu * 12), 0));
                                }
                                Syokyaku = Math.Min(SyokyakuGaku, (Decimal)FUDOU["C10"]);
                                break;

                            case "定額法":
                            case "定率法":
                                SyokyakuGaku = (D["KKIHON_T_1_26_1"].I == 0 ? Utility.RoundDown((Decimal)FUDOU["C11"] * (Int32)FUDOU["C15"] * (Decimal)FUDOU["C14"] / 12, 0) : Utility.RoundUp((Decimal)FUDOU["C11"] * (Int32)FUDOU["C15"] * (Decimal)FUDOU["C14"] / 12, 0));

                                // For "定額法" and "定率法" the cap leaves 1 in C10, so C10 = 5,000 and
                                // a period amount of 8,000 give a C18 of 4,999.
                                Syokyaku = Math.Min(SyokyakuGaku, Utility.NegativeToZero((Decimal)FUDOU["C10"] - 1));
                                break;
                        }
                        FUDOU["C18"] = Syokyaku;
                    }

                    // These three steps are guarded separately and run in this order, so C22 and
                    // C23 read whichever C20 is in the row, recomputed or stored. C21 acts as a
                    // percentage: C20 = 10,000 and C21 = 60 give a C22 of 6,000.
                    if (Utility.DataFieldInputCheck(FUDOU, "C20")) FUDOU["C20"] = (Decimal)FUDOU["C18"] + (Decimal)FUDOU["C19"];
                    if (Utility.DataFieldInputCheck(FUDOU, "C22")) FUDOU["C22"] = Utility.RoundDown((Decimal)FUDOU["C20"] * (Decimal)FUDOU["C21"] / 100, 0);

                    if (Utility.DataFieldInputCheck(FUDOU, "C23")) FUDOU["C23"] = (Decimal)FUDOU["C10"] - (Decimal)FUDOU["C20"];

                    // C25 is always written: C23 times C16, rounded, for "定率法", and 0 for every
                    // other method.
                    YokiSyokyaku = 0;
                    if (ShokyakuHoho == "定率法")
                    {
                        YokiSyokyaku = (Decimal)FUDOU["C23"] * (Decimal)FUDOU["C16"];
                        YokiSyokyaku = D["KKIHON_T_1_26_1"].I == 0 ? Utility.RoundDown(YokiSyokyaku, 0) : Utility.RoundUp(YokiSyokyaku, 0);
                    }
                    FUDOU["C25"] = YokiSyokyaku;

                    // C26 takes a label from the method; it is empty for "一括", for "繰延", for rows
                    // flagged "均等" and for any method not listed.
                    Hyoji = "";
                    switch (ShokyakuHoho)
                    {
                        case "定額法":
                            Hyoji = "定額法";
                            break;
                        case "定率法":
                            Hyoji = "定率法";
                            break;
                        case "旧定額":
                            Hyoji = (FUDOU["C27"].ToString() == "均等" ? "" : "旧定額");
                            break;
                        case "旧定率":
                            Hyoji = (FUDOU["C27"].ToString() == "均等" ? "" : "旧定率");
                            break;
                        case "無形新":
                        case "無形旧":
                            Hyoji = "無形";
                            break;
                        case "一括":
                        case "繰延":
                            Hyoji = "";
                            break;
                        case "リース":
                            Hyoji = "リース";
                            break;
                    }
                    FUDOU["C26"] = Hyoji;
                }
                catch (Exception ex)
                {
                    throw new Lambda.LambdaException("KOA223D1 Calc Error", ex);
                }

                // EndEdit runs only after the whole row has succeeded, because a throw leaves the
                // loop before reaching it.
                FUDOU.EndEdit();
            }
        }

        #endregion ICalculate ÉÅÉìÉo
    }
}
