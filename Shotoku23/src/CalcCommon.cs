/*
 * Provides static helpers shared by the form calculators: piecewise tax and income tables driven
 * by amount bands, a pension income table whose first band depends on the birthday read through
 * Table_KKIHON, a per-field cap and rounding check keyed by field id, and small conversion and
 * attribute helpers. The methods keep no state between calls and do not call one another, so each
 * can be used on its own. Only CalcKotekiNenkinSokusanHyo and CalculateKIHONStart touch the
 * DataManager. Several of them catch exceptions and return 0 or an empty string rather than throw.
 */
using System;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    public class CalcCommon
    {

        /// <summary>
        /// 所得税額表を使って所得税額を求める
        /// </summary>
        /// <param name="kazeiSyotoku_">課税所得</param>
        /// <returns>所得税額</returns>
        public static decimal CalcZeigakuHyo(decimal kazeiSyotoku_)
        {

            // Each band applies a rate and subtracts a constant chosen so that adjacent bands
            // agree at the boundary. At 1,950,000 the 5% band gives 97,500, and the 10% band gives
            // 195,000 - 97,500 = 97,500. Example: 5,000,000 falls in the 20% band, giving
            // 1,000,000 - 427,500 = 572,500. The result is not rounded here. Any income below
            // 1,000, including a negative one, reaches the final else and yields 0.
            if (1000 <= kazeiSyotoku_ && kazeiSyotoku_ < 1950000)
            {
                return kazeiSyotoku_ * (decimal)0.05;
            }
            else if (1950000 <= kazeiSyotoku_ && kazeiSyotoku_ < 3300000)
            {
                return kazeiSyotoku_ * (decimal)0.1 - 97500;
            }
            else if (3300000 <= kazeiSyotoku_ && kazeiSyotoku_ < 6950000)
            {
                return kazeiSyotoku_ * (decimal)0.2 - 427500;
            }
            else if (6950000 <= kazeiSyotoku_ && kazeiSyotoku_ < 9000000)
            {
                return kazeiSyotoku_ * (decimal)0.23 - 636000;
            }
            else if (9000000 <= kazeiSyotoku_ && kazeiSyotoku_ < 18000000)
            {
                return kazeiSyotoku_ * (decimal)0.33 - 1536000;
            }
            else if (18000000 <= kazeiSyotoku_)
            {
                return kazeiSyotoku_ * (decimal)0.4 - 2796000;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// 公的年金等に係る雑所得の速算表を使って雑所得の金額を求める
        /// </summary>
        /// <param name="d_"></param>
        /// <param name="syunyuKingaku_">収入金額</param>
        /// <returns>雑所得の金額</returns>
        public static decimal CalcKotekiNenkinSokusanHyo(DataManager d_, decimal syunyuKingaku_)
        {

            // Any exception from the era date conversion or the birthday lookup is caught, and the
            // method then returns 0.
            try
            {
                //昭和22年1月1日以前生まれの場合は控除額が異なる
                DateTime baseDay = Utility.WarekiToDateTime("昭和", "22", "1", "1");
                DateTime nozeiBirth = Table_KKIHON.GetNozeisyaBirthDay(d_);
                // The comparison is inclusive, so a birthday exactly on the base day takes the
                // 1,200,000 deduction. The flat first band ends where it meets the 75% formula:
                // 3,300,000 - 1,200,000 = 2,100,000, and 3,300,000 × 0.75 - 375,000 = 2,100,000.
                // The upper bands are the same as in the other branch.
                if (nozeiBirth <= baseDay)
                {
                    if (syunyuKingaku_ <= 3300000)
                    {
                        return Utility.NegativeToZero(syunyuKingaku_ - 1200000);
                    }
                    else if (3300000 < syunyuKingaku_ && syunyuKingaku_ <= 4100000)
                    {
                        return Utility.RoundDown(syunyuKingaku_ * (decimal)0.75 - 375000, 0);
                    }
                    else if (4100000 < syunyuKingaku_ && syunyuKingaku_ <= 7700000)
                    {
                        return Utility.RoundDown(syunyuKingaku_ * (decimal)0.85 - 785000, 0);
                    }
                    else if (7700000 < syunyuKingaku_)
                    {
                        return Utility.RoundDown(syunyuKingaku_ * (decimal)0.95 - 1555000, 0);
                    }
                }
                else
                {
                    // For later birthdays the flat band ends at 1,300,000, where both 1,300,000 -
                    // 700,000 and 1,300,000 × 0.75 - 375,000 give 600,000. Example: 2,000,000
                    // gives 1,500,000 - 375,000 = 1,125,000 before RoundDown.
                    if (syunyuKingaku_ <= 1300000)
                    {
                        return Utility.NegativeToZero(syunyuKingaku_ - 700000);
                    }
                    else if (1300000 < syunyuKingaku_ && syunyuKingaku_ <= 4100000)
                    {
                        return Utility.RoundDown(syunyuKingaku_ * (decimal)0.75 - 375000, 0);
                    }
                    else if (4100000 < syunyuKingaku_ && syunyuKingaku_ <= 7700000)
                    {
                        return Utility.RoundDown(syunyuKingaku_ * (decimal)0.85 - 785000, 0);
                    }
                    else if (7700000 < syunyuKingaku_)
                    {
                        return Utility.RoundDown(syunyuKingaku_ * (decimal)0.95 - 1555000, 0);
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }

        }
        
        /// <summary>
        /// 山林所得の税額表を使って税額を求める
        /// </summary>
        /// <param name="kazeiSyotoku_"></param>
        /// <returns></returns>
        public static decimal CalcSanrinZeigakuHyo(decimal kazeiSyotoku_)
        {
            // Uses the same six rates as CalcZeigakuHyo, but every band limit above the 1,000
            // floor and every subtracted constant is five times the one there (9,750,000 = 5 ×
            // 1,950,000; 487,500 = 5 × 97,500). From 5,000 upward the result therefore equals five
            // times the income-tax table applied to one fifth of the amount. Example: 20,000,000
            // gives 4,000,000 - 2,137,500 = 1,862,500, and 5 × (800,000 - 427,500) is also
            // 1,862,500.
            if (1000 <= kazeiSyotoku_ && kazeiSyotoku_ < 9750000)
            {
                return kazeiSyotoku_ * (decimal)0.05;
            }
            else if (9750000 <= kazeiSyotoku_ && kazeiSyotoku_ < 16500000)
            {
                return kazeiSyotoku_ * (decimal)0.1 - 487500;
            }
            else if (16500000 <= kazeiSyotoku_ && kazeiSyotoku_ < 34750000)
            {
                return kazeiSyotoku_ * (decimal)0.2 - 2137500;
            }
            else if (34750000 <= kazeiSyotoku_ && kazeiSyotoku_ < 45000000)
            {
                return kazeiSyotoku_ * (decimal)0.23 - 3180000;
            }
            else if (45000000 <= kazeiSyotoku_ && kazeiSyotoku_ < 90000000)
            {
                return kazeiSyotoku_ * (decimal)0.33 - 7680000;
            }
            else if (90000000 <= kazeiSyotoku_)
            {
                return kazeiSyotoku_ * (decimal)0.4 - 13980000;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 給与所得控除後の給与所得の金額の表を使って給与所得の金額を求める
        /// </summary>
        /// <param name="kyuyoSyunyu_">給与収入</param>
        /// <returns>給与所得</returns>
        public static decimal CalcKyuyoShotokuHyo(decimal kyuyoSyunyu_)
        {
            // Bands use whole-yen limits with inclusive upper ends. Below 651,000 the result is 0,
            // and up to 1,618,999 it is the income minus 650,000. Four narrow bands up to
            // 1,627,999 return fixed amounts instead of a formula.
            if (0 <= kyuyoSyunyu_ && kyuyoSyunyu_ < 650999)
            {
                return 0;
            }
            else if (651000 <= kyuyoSyunyu_ && kyuyoSyunyu_ <= 1618999)
            {
                return kyuyoSyunyu_ - 650000;
            }
            else if (1619000 <= kyuyoSyunyu_ && kyuyoSyunyu_ <= 1619999)
            {
                return 969000;
            }
            else if (1620000 <= kyuyoSyunyu_ && kyuyoSyunyu_ <= 1621999)
            {
                return 970000;
            }
            else if (1622000 <= kyuyoSyunyu_ && kyuyoSyunyu_ <= 1623999)
            {
                return 972000;
            }
            else if (1624000 <= kyuyoSyunyu_ && kyuyoSyunyu_ <= 1627999)
            {
                return 974000;
            }
            else if (1628000 <= kyuyoSyunyu_ && kyuyoSyunyu_ <= 1799999)
            {
                // From 1,628,000 to 6,599,999 the income is quartered and passed through RoundDown
                // with argument 3 before the multiplier is applied. Example: 2,000,000 quarters to
                // 500,000, which yields 500,000 × 2.8 - 180,000 = 1,220,000.
                return Utility.RoundDown(kyuyoSyunyu_ / 4, 3) * (decimal)2.4;
            }
            else if (1800000 <= kyuyoSyunyu_ && kyuyoSyunyu_ <= 3599999)
            {
                return Utility.RoundDown(kyuyoSyunyu_ / 4, 3) * (decimal)2.8 - 180000;
            }
            else if (3600000 <= kyuyoSyunyu_ && kyuyoSyunyu_ <= 6599999)
            {
                return Utility.RoundDown(kyuyoSyunyu_ / 4, 3) * (decimal)3.2 - 540000;
            }
            else if (6600000 <= kyuyoSyunyu_ && kyuyoSyunyu_ <= 9999999)
            {
                // From 6,600,000 the rate applies to the full income and RoundDown is applied to
                // the product. At 10,000,000 the upper band gives 9,500,000 - 1,700,000 =
                // 7,800,000.
                return Utility.RoundDown(kyuyoSyunyu_ * (decimal)0.9 - 1200000, 0);
            }
            else if (10000000 <= kyuyoSyunyu_)
            {
                return Utility.RoundDown(kyuyoSyunyu_ * (decimal)0.95 - 1700000, 0);
            }
            else
            {
                return 0;
            }
        }
        
        /// <summary>
        /// 上限チェックを行う
        /// </summary>
        /// <param name="fieldNo_"></param>
        /// <param name="value_">入力した値</param>
        /// <returns></returns>
        public static string InputCheck(string fieldNo_, string value_)
        {
            // ret stays empty unless a rule produces a replacement. An empty return therefore
            // covers an unlisted field, a value within its limit, and unparsable text, because
            // parse errors fall into the empty catch, which returns whatever ret held at that
            // point.
            string ret = string.Empty;
            try
            {

                switch (fieldNo_)
                {
                    #region //確定申告
                    //生命保険料の控除-(新契約の加入分)
                    case "KOA024_T_10_1_5":
                        // Caps are returned as comma-grouped display strings, while the rounding
                        // cases return decimal.ToString() text with no grouping.
                        if (decimal.Parse(value_) > 100000)
                        {
                            ret = "100,000";
                        }
                        break;

                    //生命保険料の控除-(旧契約の加入分)
                    case "KOA024_T_10_1_6":
                    case "KOA024_T_5_2_7":
                    case "KOA024_T_5_4_7":
                    case "KOA024_T_6_2_6":
                        if (decimal.Parse(value_) > 50000)
                        {
                            ret = "50,000";
                        }
                        break;

                    //生命保険料の控除-(介護医療)
                    case "KOA024_T_6_4_6":
                        if (decimal.Parse(value_) > 15000)
                        {
                            ret = "15,000";
                        }
                        break;

                    //地震保険料の金額に係る控除額-(地震保険料の金額)
                    case "KOA024_T_10_1_12":
                        // Rounding happens before the cap test, and the rounded text is parsed
                        // back for the comparison. A value under the cap is returned in its
                        // rounded form even when rounding changed nothing.
                        ret = Utility.RoundDown(decimal.Parse(value_), 4).ToString();
                        if (decimal.Parse(ret) > 480000)
                        {
                            ret = "480,000";
                        }
                        break;

                    //地震保険料の金額に係る控除額-(旧長期損害保険料の金額)
                    case "KOA024_T_10_1_13":
                        ret = Utility.RoundDown(decimal.Parse(value_), 4).ToString();
                        if (decimal.Parse(ret) > 380000)
                        {
                            ret = "380,000";
                        }
                        break;
                    case "KOA024_T_10_1_14":
                    case "KOA029_T_2_1_8":
                    case "KOA029_T_2_1_9":
                    case "KOA029_T_2_1_10":
                    case "KOA029_T_2_1_11":
                    case "KOA029_T_2_1_12":
                    case "KOA029_T_2_1_13":
                        // These fields are only rounded, with argument 4, and have no cap.
                        ret = Utility.RoundDown(decimal.Parse(value_), 4).ToString();
                        break;
                    case "KOA025_T_6_1_8":
                        if (decimal.Parse(value_) > 4000)
                        {
                            ret = "4,000";
                        }
                        break;
                    case "KOA013_T_3_1_2":
                    case "KOA026_T_8_1_4":
                    case "KOA026_T_8_1_5":
                    case "KOA026_T_8_1_6":
                    case "KOA026_T_8_1_7":
                    case "KOA026_T_8_1_19":
                    case "KOA026_T_8_1_8":
                    case "KOA026_T_8_1_9":
                    case "KOA026_T_8_1_10":
                    case "KOA025_T_6_3_2":
                    case "KOA028_T_5_1_1":
                    case "KOA028_T_5_1_2":
                    case "KOA028_T_5_1_3":
                    case "KOA028_T_5_1_4":
                    case "KOA028_T_5_1_5":
                    case "KOA028_T_5_1_6":
                    case "KOA028_T_5_1_7":
                    case "KOA028_T_5_1_10":
                    case "KOA028_T_5_1_8":
                    case "KOA029_T_3_3_1":
                    case "KOA029_T_3_3_2":
                    case "KOA029_T_3_3_3":
                        // Rounded with argument 3 and no cap; the next group uses argument 2 in
                        // the same way.
                        ret = Utility.RoundDown(decimal.Parse(value_), 3).ToString();
                        break;

                    case "KOA025_T_6_1_15":
                    case "KOA029_T_3_3_19":
                    case "KOB131_T_7_3_1":
                    case "KOB131_T_7_2_19":
                    case "KOB131_T_7_2_16":
                    case "KOB131_T_7_2_12":
                    case "KOB131_T_7_2_1":
                    case "KOB131_T_7_2_2":
                    case "KOB131_T_7_2_3":
                    case "KOB131_T_7_2_4":
                    case "KOB131_T_7_2_5":
                    case "KOB131_T_7_2_18":
                    case "KOB131_T_7_2_13":
                    case "KOB131_T_7_2_6":
                    case "KOB131_T_7_2_17":
                    case "KOB131_T_7_2_8":
                    case "KOB131_T_7_2_15":
                        ret = Utility.RoundDown(decimal.Parse(value_), 2).ToString();
                        break;

                    case "KOB131_T_7_0_1":
                        // Only 1 to 5 are accepted. Anything else returns "0", and an accepted
                        // value returns an empty string rather than the value itself.
                        if (decimal.Parse(value_) > 5 || decimal.Parse(value_) < 1)
                        {
                            ret = "0";
                        }
                        break;
                    #endregion
                    #region //企業システム
                    // 100を超えた場合は100、0未満の場合は0にする
                    case "KOS011_T_1_1_11":
                    case "KOS011_T_1_2_11":
                    case "KOS011_T_1_1_15":
                    case "KOS011_T_1_2_15":
                    case "KOS011_T_2_1_12":
                    case "KOS011_T_2_2_12":
                    case "KOS011_T_3_1_10":
                    case "KOS011_T_3_1_11":
                    case "KOS011_T_3_1_12":
                    case "KOS011_T_3_1_13":
                    case "KOS011_T_4_1_11":
                    case "KOS011_T_4_2_11":
                        // decimal.Parse throws on blanks, so a blank leaves the result empty and
                        // the value is kept as entered.
                        if (decimal.Parse(value_) > 100)
                        {
                            ret = "100";
                        }
                        else
                        {
                            // Values from 0 to 100 inclusive leave ret empty.
                            if (decimal.Parse(value_) < 0)
                            {
                                ret = "0";
                            }
                        }
                        break;
                    #endregion
                }

            }
            catch
            {
            }
            return ret;
        }

        public static void CalculateKIHONStart(DataManager D)
        {
            // The current S text is saved before SS is blanked, so that the same text can be
            // written back to SS after SC is set to "1". SS is thus assigned twice, once on each
            // side of the SC change.
            string calcValue = D["KKIHON_T_0_0_CALC"].S;
            D["KKIHON_T_0_0_CALC"].SS = "";
            D["KKIHON_T_0_0_CALC"].SC = "1";
            D["KKIHON_T_0_0_CALC"].SS = calcValue;
        }

        /// <summary>
        /// 値をdecimalに変換する（変換できない場合は0）
        /// </summary>
        /// <param name="col_"></param>
        /// <returns></returns>
        public static decimal ConvDeci(object col_)
        {
            try
            {
                // null and objects whose ToString() is empty both give 0 without calling Convert.
                // Anything else goes through Convert.ToDecimal, which parses strings with the
                // current culture. A failure such as "abc" is caught and also gives 0.
                if (col_ == null)
                {
                    return 0;
                }
                else if (col_.ToString() == string.Empty)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDecimal(col_);
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 指定年月の月末日を返す
        /// </summary>
        /// <param name="yy_"></param>
        /// <param name="mm_"></param>
        /// <returns></returns>
        public static int GetEndDay(int yy_, int mm_)
        {
            // DaysInMonth throws for a month outside 1 to 12 or a year outside 1 to 9999; this is
            // caught and 0 is returned instead. A leap-year February gives 29.
            int ret = 0;
            try
            {
                ret = DateTime.DaysInMonth(yy_, mm_);
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// 手入力属性・数字編集属性の項目には数字編集属性を設定しない
        /// </summary>
        /// <param name="item_"></param>
        /// <param name="atr_"></param>
        public static void SetAtrEx(Hand.Fendevio.Lambda.DataItem item_, FieldAttribute atr_)
        {
            // A NumberEdit request is ignored when the item's A is already HandInput or
            // NumberEdit, so a hand-input item keeps that attribute. Any other requested attribute
            // overwrites unconditionally, HandInput included.
            if (atr_ == FieldAttribute.NumberEdit)
            {
                if (item_.A != FieldAttribute.HandInput && item_.A != FieldAttribute.NumberEdit)
                {
                    item_.A = atr_;
                }
            }
            else
            {
                item_.A = atr_;
            }
        }
    }
}
