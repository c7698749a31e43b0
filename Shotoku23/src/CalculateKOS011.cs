/*
 * Fills the calculated fields of the KOS011 form held in a DataManager. For two building rows it
 * derives a damage-category percent and a flood percent, a unit figure from prefecture and
 * structure, years, a depreciation rate and elapsed years, and from these a depreciated base and a
 * per-row result. A household-goods block then reuses row 1's flood inputs and category percent
 * with a household-type and age table. Two further rows keyed by "普通" or "軽" repeat the
 * depreciation steps. The five row results are summed into KOS011_T_5_1_1, and GetKeikaNensu and
 * GetKojiHiyo are static helpers that read no form fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// Implements ICalculate. All work happens in Calculate, which reads and writes fields of the
    /// DataManager it is given and keeps no state of its own between calls.
    /// </summary>
    class CalculateKOS011 : ICalculate
    {
        /// <summary>
        /// Form identifier. Every field key built in Calculate uses this prefix, except the one
        /// value copied from KOS012.
        /// </summary>
        public string FormName
        {
            get { return "KOS011"; }
        }

        /// <summary>
        /// Reads inputs and writes results through D's indexer: .S for text, .C for decimals, .I
        /// for integers and .A for the field attribute. eventArgs_ is not read. Steps run top to
        /// bottom, so each computed field is written before the later formulas that read it.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // The initial value is overwritten on each pass of the loop below, which covers
                // rows 1 and 2.
                FieldAttribute AtrBuff = FieldAttribute.読出専用;

                // The field in column 2 is editable when column 1 is "その他" and read-only
                // otherwise.
                for (int i = 1; i < 3; i++)
                {
                    AtrBuff =
                        D["KOS011_T_1_" + Convert.ToString(i) + "_1"].S == "その他"
                        ? FieldAttribute.入力可能
                        : FieldAttribute.読出専用;
                    CalcCommon.SetAtrEx(D["KOS011_T_1_" + Convert.ToString(i) + "_2"], AtrBuff);
                }

                // Shared scratch value. It holds the damage-category percent, then the flood
                // percent, and later the household-goods flood percent, and it is reset before
                // each of these uses.
                Decimal damagePercent = 0;
                for (int number = 1; number < 3; number++)
                {
                    // Column 2 is cleared while it is read-only (column 1 is not "その他"), so this
                    // runs before the ratios below, which never read it.
                    if (D["KOS011_T_1_" + Convert.ToString(number) + "_2"].A == FieldAttribute.読出専用)
                    {
                        D["KOS011_T_1_" + Convert.ToString(number) + "_2"].SS = "";
                    }

                    // Maps the damage category in _10 to the percent in _11. The two most severe
                    // labels give 100, "半壊" gives 50, "一部損壊" gives 5, and anything else, including
                    // empty, gives 0.
                    switch (D["KOS011_T_1_" + Convert.ToString(number) + "_10"].S)
                    {
                        case "全壊・流出・埋没・倒壊":
                        case "倒壊に準ずるもの":
                            damagePercent = 100;
                            break;
                        case "半壊":
                            damagePercent = 50;
                            break;
                        case "一部損壊":
                            damagePercent = 5;
                            break;
                        default:
                            damagePercent = 0;
                            break;
                    }
                    D["KOS011_T_1_" + Convert.ToString(number) + "_11"].C = damagePercent;

                    // floodBasePercent keeps its value when the depth is unknown, and stays 0 when the depth
                    // or dwelling type is empty.
                    Decimal floodBasePercent = 0;
                    String jyukyoKubun = D["KOS011_T_1_" + Convert.ToString(number) + "_3"].S;
                    // Looks up the flood percent by depth (_12) and dwelling type (_3). Each 床上
                    // depth has one value for "平屋" or "マンション等の一室" and a lower one for "二階建以上". For
                    // example, "床上（1m以上1.5m未満）" with "二階建以上" gives 35, and any other dwelling type
                    // leaves 0.
                    switch (D["KOS011_T_1_" + Convert.ToString(number) + "_12"].S)
                    {
                        case "床上（1.5m以上）":
                            if (jyukyoKubun == "平屋" || jyukyoKubun == "マンション等の一室")
                            {
                                floodBasePercent = 65;
                            }
                            else if (jyukyoKubun == "二階建以上")
                            {
                                floodBasePercent = 40;
                            }
                            break;
                        case "床上（1m以上1.5m未満）":
                            if (jyukyoKubun == "平屋" || jyukyoKubun == "マンション等の一室")
                            {
                                floodBasePercent = 60;
                            }
                            else if (jyukyoKubun == "二階建以上")
                            {
                                floodBasePercent = 35;
                            }
                            break;
                        case "床上（50cm以上1m未満）":
                            if (jyukyoKubun == "平屋" || jyukyoKubun == "マンション等の一室")
                            {
                                floodBasePercent = 45;
                            }
                            else if (jyukyoKubun == "二階建以上")
                            {
                                floodBasePercent = 30;
                            }
                            break;
                        case "床上（50cm未満）":
                            if (jyukyoKubun == "平屋" || jyukyoKubun == "マンション等の一室")
                            {
                                floodBasePercent = 25;
                            }
                            else if (jyukyoKubun == "二階建以上")
                            {
                                floodBasePercent = 20;
                            }
                            break;
                        // Unlike the household-goods table further down, "床下" still reaches the
                        // additions below. With "有" and "24時間以上" it yields 0 + 30 = 30.
                        case "床下":
                            floodBasePercent = 0;
                            break;
                        default:
                            break;
                    }
                    damagePercent = 0;
                    // A missing flood depth or dwelling type forces the flood ratio to 0, even if
                    // an unknown depth left floodBasePercent at 0.
                    if (String.IsNullOrEmpty(D["KOS011_T_1_" + Convert.ToString(number) + "_12"].S) ||
                        String.IsNullOrEmpty(D["KOS011_T_1_" + Convert.ToString(number) + "_3"].S))
                    {
                        damagePercent = 0;
                    }
                    else
                    {
                        String shinsuiJikan = D["KOS011_T_1_" + Convert.ToString(number) + "_13"].S;
                        // Adds to the depth percent. "有" in _14 adds 30 when _13 is "24時間以上" and
                        // 15 otherwise; without "有", only "24時間以上" adds 15. For example, base 45
                        // with "有" and "24時間以上" gives 75.
                        if (D["KOS011_T_1_" + Convert.ToString(number) + "_14"].S == "有")
                        {
                            if (shinsuiJikan == "24時間以上")
                            {
                                damagePercent = floodBasePercent + 30;
                            }
                            else
                            {
                                damagePercent = floodBasePercent + 15;
                            }
                        }
                        else if (shinsuiJikan == "24時間以上")
                        {
                            damagePercent = floodBasePercent + 15;
                        }
                        else
                        {
                            damagePercent = floodBasePercent;
                        }
                    }
                    // Capped at 100. The highest table value plus the largest addition is 65 + 30
                    // = 95.
                    D["KOS011_T_1_" + Convert.ToString(number) + "_15"].C = Math.Min(damagePercent, 100);

                    // The unit figure needs both the prefecture in T_2 _2 and the structure in T_1
                    // _4. If either is empty, _3 is set to 0 instead of calling GetKojiHiyo, whose
                    // dictionary lookup throws on a key it does not hold.
                    if (String.IsNullOrEmpty(D["KOS011_T_2_" + Convert.ToString(number) + "_2"].S) ||
                        String.IsNullOrEmpty(D["KOS011_T_1_" + Convert.ToString(number) + "_4"].S))
                    {
                        D["KOS011_T_2_" + Convert.ToString(number) + "_3"].C = 0;
                    }
                    else
                    {
                        D["KOS011_T_2_" + Convert.ToString(number) + "_3"].C =
                            GetKojiHiyo(
                                D["KOS011_T_2_" + Convert.ToString(number) + "_2"].S,
                                D["KOS011_T_1_" + Convert.ToString(number) + "_4"].S);
                    }

                    // nensuOrRitsu is reused three times in turn: structure years for _18, then
                    // adjusted years for _16, then the rate for _5.
                    Decimal nensuOrRitsu = 0;
                    // Years by structure label in _4, using the same seven labels GetKojiHiyo
                    // matches. An unknown or empty label gives 0, which later forces the rate _5
                    // to 0 through _19.
                    switch (D["KOS011_T_1_" + Convert.ToString(number) + "_4"].S)
                    {
                        case "木造又は合成樹脂造":
                            nensuOrRitsu = 22;
                            break;
                        case "木骨モルタル造":
                            nensuOrRitsu = 20;
                            break;
                        case "鉄骨鉄筋コンクリート造":
                        case "鉄筋コンクリート造":
                            nensuOrRitsu = 47;
                            break;
                        case "金属造（骨格材の肉厚4mm超）":
                            nensuOrRitsu = 34;
                            break;
                        case "金属造（骨格材の肉厚3mm超4mm以下）":
                            nensuOrRitsu = 27;
                            break;
                        case "金属造（骨格材の肉厚3mm以下）":
                            nensuOrRitsu = 19;
                            break;
                        default:
                            nensuOrRitsu = 0;
                            break;
                    }
                    D["KOS011_T_2_" + Convert.ToString(number) + "_18"].C = nensuOrRitsu;
                    // _19 is _18 times 1.5 passed to RoundDown. For example, 22 gives 33, and 47
                    // gives 70.5 before rounding.
                    D["KOS011_T_2_" + Convert.ToString(number) + "_19"].C =
                        Utility.RoundDown(D["KOS011_T_2_" + Convert.ToString(number) + "_18"].C * 1.5m);
                    nensuOrRitsu = 0;
                    // Adjusted years _16 come from _18 and the entered years in T_1 _8. The result
                    // is 0 when _8 is 0. If _18 exceeds _8, it is (_18 - _8 + _8 × 0.2) × 1.5, so
                    // 22 and 10 give 14 × 1.5 = 21. Otherwise it is _18 × 0.3, so 22 gives 6.6
                    // before RoundDown. Both non-zero branches are raised to at least 2, so _16 is
                    // 0 only when _8 is 0.
                    if (D["KOS011_T_1_" + Convert.ToString(number) + "_8"].C == 0)
                    {
                        nensuOrRitsu = 0;
                    }
                    else if (D["KOS011_T_2_" + Convert.ToString(number) + "_18"].C >
                        D["KOS011_T_1_" + Convert.ToString(number) + "_8"].C)
                    {
                        nensuOrRitsu = Math.Max(Utility.RoundDown((D["KOS011_T_2_" + Convert.ToString(number) + "_18"].C -
                        D["KOS011_T_1_" + Convert.ToString(number) + "_8"].C +
                        D["KOS011_T_1_" + Convert.ToString(number) + "_8"].C * 0.2m) * 1.5m), 2);
                    }
                    else
                    {
                        nensuOrRitsu = Math.Max(Utility.RoundDown(D["KOS011_T_2_" + Convert.ToString(number) + "_18"].C * 0.2m * 1.5m), 2);
                    }

                    D["KOS011_T_2_" + Convert.ToString(number) + "_16"].C = nensuOrRitsu;
                    nensuOrRitsu = 0;
                    // Sets the rate _5. It is 0 when _19 is 0, meaning no structure matched. When
                    // _16 is 0 (no entered years) the rate is looked up by _19, otherwise by _16,
                    // using the integer view .I of the field.
                    if (D["KOS011_T_2_" + Convert.ToString(number) + "_19"].C == 0)
                    {
                        nensuOrRitsu = 0;
                    }
                    else if (D["KOS011_T_2_" + Convert.ToString(number) + "_16"].C == 0)
                    {
                        nensuOrRitsu = Utility.GetTeigakuSyokyakuRate(
                            D["KOS011_T_2_" + Convert.ToString(number) + "_19"].I, false);
                    }
                    else
                    {
                        nensuOrRitsu = Utility.GetTeigakuSyokyakuRate(
                            D["KOS011_T_2_" + Convert.ToString(number) + "_16"].I, false);
                    }

                    D["KOS011_T_2_" + Convert.ToString(number) + "_5"].C = nensuOrRitsu;


                    // Elapsed years _6 run from the era, year and month in T_1 _5 to _7 up to the
                    // year in T_0_1_1 and month in T_0_1_2 under era "平". Any missing or
                    // unconvertible part gives 0.
                    D["KOS011_T_2_" + Convert.ToString(number) + "_6"].C =
                        GetKeikaNensu(
                            D["KOS011_T_1_" + Convert.ToString(number) + "_5"].S,
                            D["KOS011_T_1_" + Convert.ToString(number) + "_6"].S,
                            D["KOS011_T_1_" + Convert.ToString(number) + "_7"].S,
                            "平",
                            D["KOS011_T_0_1_1"].S,
                            D["KOS011_T_0_1_2"].S
                        );

                    // Base for _21: the unit figure _3 times T_1 _9 times 1000. The same product
                    // is recomputed for _4 below.
                    Decimal saishutokuKagaku =
                        D["KOS011_T_2_" + Convert.ToString(number) + "_3"].C *
                        D["KOS011_T_1_" + Convert.ToString(number) + "_9"].C * 1000;
                    Decimal rate19;
                    rate19 = Utility.GetTeigakuSyokyakuRate(
                            D["KOS011_T_2_" + Convert.ToString(number) + "_19"].I, false);

                    // _21 is 0 when _16 is 0. Otherwise it is base × 0.9 × the rate for _19 × T_1
                    // _8, capped at base × 0.95, with each side passed to RoundUp with 0 digits.
                    // This uses the entered years _8 and rate19, not _5 and _6.
                    if (D["KOS011_T_2_" + Convert.ToString(number) + "_16"].I == 0)
                    {
                        D["KOS011_T_2_" + Convert.ToString(number) + "_21"].C = 0;
                    }
                    else
                    {
                        D["KOS011_T_2_" + Convert.ToString(number) + "_21"].C =
                            Math.Min(Utility.RoundUp(saishutokuKagaku * 0.9m * rate19 *
                            D["KOS011_T_1_" + Convert.ToString(number) + "_8"].C, 0),
                            Utility.RoundUp(saishutokuKagaku * 0.95m, 0));
                    }

                    // _4 is the same base minus _21, passed to RoundDown with 0 digits and floored
                    // at 0.
                    D["KOS011_T_2_" + Convert.ToString(number) + "_4"].C =
                        Utility.NegativeToZero(
                            Utility.RoundDown(
                                D["KOS011_T_2_" + Convert.ToString(number) + "_3"].C *
                                D["KOS011_T_1_" + Convert.ToString(number) + "_9"].C * 1000 -
                                D["KOS011_T_2_" + Convert.ToString(number) + "_21"].C, 0));

                    // The depreciation base is the larger of the entered amount T_2 _1 and the
                    // computed _4, so a zero unit figure still leaves _1 in effect.
                    Decimal shokyakuKiso = Math.Max(
                        D["KOS011_T_2_" + Convert.ToString(number) + "_1"].C,
                        D["KOS011_T_2_" + Convert.ToString(number) + "_4"].C
                        );

                    // _7 is base × 0.9 × _5 × _6, capped at base × 0.95. For example, base
                    // 10,000,000 with _5 0.05 and _6 30 gives 13,500,000, which exceeds 9,500,000,
                    // so _7 is 9,500,000 and _8 becomes 500,000.
                    D["KOS011_T_2_" + Convert.ToString(number) + "_7"].C =
                        Math.Min(Utility.RoundUp(shokyakuKiso * 0.9m *
                        D["KOS011_T_2_" + Convert.ToString(number) + "_5"].C *
                        D["KOS011_T_2_" + Convert.ToString(number) + "_6"].C, 0),
                        Utility.RoundUp(shokyakuKiso * 0.95m, 0));

                    D["KOS011_T_2_" + Convert.ToString(number) + "_8"].C =
                        Utility.NegativeToZero(
                            shokyakuKiso - D["KOS011_T_2_" + Convert.ToString(number) + "_7"].C);

                    // _12 adds the category percent _11 and the flood percent _15 from T_1 and
                    // caps the sum at 100. For example, 50 + 60 = 110 becomes 100.
                    D["KOS011_T_2_" + Convert.ToString(number) + "_12"].C =
                        Math.Min(
                            D["KOS011_T_1_" + Convert.ToString(number) + "_11"].C +
                            D["KOS011_T_1_" + Convert.ToString(number) + "_15"].C,
                            100);
                    // _11 of T_2 is both divisor and switch. When it is 0, _9 and _17 are 0, _13
                    // takes the full percentage of _8, and _14 uses factor 1. These ternaries keep
                    // _10 / _11 from dividing by zero.
                    D["KOS011_T_2_" + Convert.ToString(number) + "_9"].C =
                        D["KOS011_T_2_" + Convert.ToString(number) + "_11"].C == 0 ? 0 :
                        Utility.RoundUp(
                            D["KOS011_T_2_" + Convert.ToString(number) + "_8"].C *
                            D["KOS011_T_2_" + Convert.ToString(number) + "_12"].C * 0.01m, 0);
                    // When _11 is non-zero, _13 is _9 scaled by _10 / _11. For example, _9 of
                    // 1,000,000 with 1 / 3 gives 333,333.33… before RoundUp.
                    D["KOS011_T_2_" + Convert.ToString(number) + "_13"].C =
                        Utility.RoundUp((D["KOS011_T_2_" + Convert.ToString(number) + "_11"].C == 0
                        ? D["KOS011_T_2_" + Convert.ToString(number) + "_8"].C *
                        D["KOS011_T_2_" + Convert.ToString(number) + "_12"].C * 0.01m
                        : D["KOS011_T_2_" + Convert.ToString(number) + "_9"].C *
                        (D["KOS011_T_2_" + Convert.ToString(number) + "_10"].C /
                        D["KOS011_T_2_" + Convert.ToString(number) + "_11"].C)), 0);
                    D["KOS011_T_2_" + Convert.ToString(number) + "_14"].C =
                        Utility.RoundUp(
                            D["KOS011_T_2_" + Convert.ToString(number) + "_20"].C *
                            (D["KOS011_T_2_" + Convert.ToString(number) + "_11"].C == 0 ? 1 :
                            D["KOS011_T_2_" + Convert.ToString(number) + "_10"].C /
                            D["KOS011_T_2_" + Convert.ToString(number) + "_11"].C), 0);
                    // The row result: _13 minus _14, floored at 0. It feeds the total at the end.
                    D["KOS011_T_2_" + Convert.ToString(number) + "_15"].C =
                        Utility.NegativeToZero(
                            D["KOS011_T_2_" + Convert.ToString(number) + "_13"].C -
                            D["KOS011_T_2_" + Convert.ToString(number) + "_14"].C);
                    D["KOS011_T_2_" + Convert.ToString(number) + "_17"].C =
                        D["KOS011_T_2_" + Convert.ToString(number) + "_11"].C == 0 ? 0 :
                        D["KOS011_T_2_" + Convert.ToString(number) + "_20"].C;
                }

                // Copies a field of form KOS012 as it stands at this point; this method does not
                // compute that field.
                D["KOS011_T_3_1_1"].C = D["KOS012_T_1_9_31"].C;

                // Sets table value _4 from household type _3 and age _2. "独身・離婚" gives 3,000,000
                // at any age. "夫婦" and "死別" use age bands below 30, 30 to below 40, 40 to below
                // 50, and 50 or over; for example, "夫婦" at 45 gives 11,000,000. Other types give
                // 0.
                Decimal kazaiTableValue = 0;
                Decimal setainushiNenrei = D["KOS011_T_3_1_2"].C;
                switch (D["KOS011_T_3_1_3"].S)
                {
                    case "独身・離婚":
                        kazaiTableValue = 3000000;
                        break;
                    case "夫婦":
                        if (setainushiNenrei < 30)
                        {
                            kazaiTableValue = 5000000;
                        }
                        else if (30 <= setainushiNenrei && setainushiNenrei < 40)
                        {
                            kazaiTableValue = 8000000;
                        }
                        else if (40 <= setainushiNenrei && setainushiNenrei < 50)
                        {
                            kazaiTableValue = 11000000;
                        }
                        else if (50 <= setainushiNenrei)
                        {
                            kazaiTableValue = 11500000;
                        }
                        break;
                    case "死別":
                        if (setainushiNenrei < 30)
                        {
                            kazaiTableValue = 3700000;
                        }
                        else if (30 <= setainushiNenrei && setainushiNenrei < 40)
                        {
                            kazaiTableValue = 6700000;
                        }
                        else if (40 <= setainushiNenrei && setainushiNenrei < 50)
                        {
                            kazaiTableValue = 9700000;
                        }
                        else if (50 <= setainushiNenrei)
                        {
                            kazaiTableValue = 10200000;
                        }
                        break;
                    default:
                        kazaiTableValue = 0;
                        break;
                }
                D["KOS011_T_3_1_4"].C = kazaiTableValue;

                // Per-count additions: _5 × 1,300,000 and _6 × 800,000, summed into _7 and added
                // to the table value as _8. For example, "夫婦" at 45 with counts 1 and 2 gives
                // 11,000,000 + 1,300,000 + 1,600,000 = 13,900,000.
                D["KOS011_T_3_2_5"].C = D["KOS011_T_3_1_5"].C * 1300000;
                D["KOS011_T_3_2_6"].C = D["KOS011_T_3_1_6"].C * 800000;
                D["KOS011_T_3_1_7"].C = D["KOS011_T_3_2_5"].C + D["KOS011_T_3_2_6"].C;
                D["KOS011_T_3_1_8"].C = D["KOS011_T_3_1_4"].C + D["KOS011_T_3_1_7"].C;
                // Household goods take the category percent of building row 1 only; row 2 is not
                // read here.
                D["KOS011_T_3_1_12"].C = D["KOS011_T_1_1_11"].C;

                // The goods flood percent reuses row 1's depth _12 and dwelling type _3 with its
                // own table, where the two deepest bands share 100 or 70. kazaiTableValue is first
                // reset from the household-type amount it held.
                kazaiTableValue = 0;
                String kazaiJyukyoKubun = D["KOS011_T_1_1_3"].S;
                switch (D["KOS011_T_1_1_12"].S)
                {
                    case "床上（1.5m以上）":
                    case "床上（1m以上1.5m未満）":
                        if (kazaiJyukyoKubun == "平屋" || kazaiJyukyoKubun == "マンション等の一室")
                        {
                            kazaiTableValue = 100;
                        }
                        else if (kazaiJyukyoKubun == "二階建以上")
                        {
                            kazaiTableValue = 70;
                        }
                        break;
                    case "床上（50cm以上1m未満）":
                        if (kazaiJyukyoKubun == "平屋" || kazaiJyukyoKubun == "マンション等の一室")
                        {
                            kazaiTableValue = 75;
                        }
                        else if (kazaiJyukyoKubun == "二階建以上")
                        {
                            kazaiTableValue = 55;
                        }
                        break;
                    case "床上（50cm未満）":
                        if (kazaiJyukyoKubun == "平屋" || kazaiJyukyoKubun == "マンション等の一室")
                        {
                            kazaiTableValue = 40;
                        }
                        else if (kazaiJyukyoKubun == "二階建以上")
                        {
                            kazaiTableValue = 25;
                        }
                        break;
                    default:
                        break;
                }
                // Result is 0 when the depth or dwelling type is empty, or when the depth is "床下".
                // Otherwise the same +30/+15 additions as the building rows apply, and for example
                // 100 + 30 is capped to 100 when written to _13.
                damagePercent = 0;
                if (String.IsNullOrEmpty(D["KOS011_T_1_1_12"].S) ||
                    String.IsNullOrEmpty(D["KOS011_T_1_1_3"].S))
                {
                    damagePercent = 0;
                }
                else if (D["KOS011_T_1_1_12"].S == "床下")
                {
                    damagePercent = 0;
                }
                else
                {
                    String shinsuiJikan = D["KOS011_T_1_1_13"].S;
                    if (D["KOS011_T_1_1_14"].S == "有")
                    {
                        if (shinsuiJikan == "24時間以上")
                        {
                            damagePercent = kazaiTableValue + 30;
                        }
                        else
                        {
                            damagePercent = kazaiTableValue + 15;
                        }
                    }
                    else if (shinsuiJikan == "24時間以上")
                    {
                        damagePercent = kazaiTableValue + 15;
                    }
                    else
                    {
                        damagePercent = kazaiTableValue;
                    }
                }
                D["KOS011_T_3_1_13"].C = Math.Min(damagePercent, 100);
                // _11 is row 1's category percent plus the goods flood percent, capped at 100.
                D["KOS011_T_3_1_11"].C = Math.Min(D["KOS011_T_3_1_12"].C + D["KOS011_T_3_1_13"].C, 100);
                // The goods base is the larger of the table sum _8 and the KOS012 value copied
                // into _1.
                Decimal kazaiKiso = Math.Max(D["KOS011_T_3_1_8"].C, D["KOS011_T_3_1_1"].C);
                // _10 of T_3 is used as a percent, not as a ratio. When it is 0, _9 is 0, _14 is
                // the full base × _11 %, _15 uses factor 1, and T_3_3_15 is 0. Otherwise _14 is _9
                // × _10 %. For example, base 13,900,000 with _11 90 and _10 0 gives _14 =
                // 12,510,000.
                D["KOS011_T_3_1_9"].C =
                    D["KOS011_T_3_1_10"].C == 0
                    ? 0
                    : Utility.RoundUp(kazaiKiso * D["KOS011_T_3_1_11"].C * 0.01m, 0);
                D["KOS011_T_3_1_14"].C =
                    Utility.RoundUp(D["KOS011_T_3_1_10"].C == 0 ? kazaiKiso * D["KOS011_T_3_1_11"].C * 0.01m
                    : D["KOS011_T_3_1_9"].C * D["KOS011_T_3_1_10"].C * 0.01m, 0);
                D["KOS011_T_3_1_15"].C = Utility.RoundUp(D["KOS011_T_3_2_15"].C * (D["KOS011_T_3_1_10"].C == 0 ? 1 : D["KOS011_T_3_1_10"].C * 0.01m), 0);
                // The goods result, floored at 0, added to the total.
                D["KOS011_T_3_1_16"].C = Utility.NegativeToZero(D["KOS011_T_3_1_14"].C - D["KOS011_T_3_1_15"].C);
                D["KOS011_T_3_3_15"].C =
                    D["KOS011_T_3_1_10"].C == 0 ? 0 : D["KOS011_T_3_2_15"].C;

                // Two rows of T_4 repeat the building rate steps with years set from _1: "普通"
                // gives 6, "軽" gives 4, anything else 0. _16 is 1.5 times that value, 9 or 6.
                for (int i = 1; i < 3; i++)
                {
                    switch (D["KOS011_T_4_" + Convert.ToString(i) + "_1"].S)
                    {
                        case "普通":
                            D["KOS011_T_4_" + Convert.ToString(i) + "_17"].C = 6;
                            break;
                        case "軽":
                            D["KOS011_T_4_" + Convert.ToString(i) + "_17"].C = 4;
                            break;
                        default:
                            D["KOS011_T_4_" + Convert.ToString(i) + "_17"].C = 0;
                            break;
                    }
                    D["KOS011_T_4_" + Convert.ToString(i) + "_16"].C =
                        Utility.RoundDown(D["KOS011_T_4_" + Convert.ToString(i) + "_17"].C * 1.5m);
                    // Applies the same rule as the building rows' _16, with entered years _5. "普通"
                    // with _5 of 3 gives (6 - 3 + 0.6) × 1.5 = 5.4 before RoundDown; with _5 of 10
                    // it gives 1.8, raised to 2. _15 is 0 only when _5 is 0.
                    if (D["KOS011_T_4_" + Convert.ToString(i) + "_5"].C == 0)
                    {
                        D["KOS011_T_4_" + Convert.ToString(i) + "_15"].C = 0;
                    }
                    else if (D["KOS011_T_4_" + Convert.ToString(i) + "_17"].C >
                        D["KOS011_T_4_" + Convert.ToString(i) + "_5"].C)
                    {
                        D["KOS011_T_4_" + Convert.ToString(i) + "_15"].C = Math.Max(Utility.RoundDown((D["KOS011_T_4_" + Convert.ToString(i) + "_17"].C -
                        D["KOS011_T_4_" + Convert.ToString(i) + "_5"].C +
                        D["KOS011_T_4_" + Convert.ToString(i) + "_5"].C * 0.2m) * 1.5m), 2);
                    }
                    else
                    {
                        D["KOS011_T_4_" + Convert.ToString(i) + "_15"].C = Math.Max(Utility.RoundDown(D["KOS011_T_4_" + Convert.ToString(i) + "_17"].C * 0.2m * 1.5m), 2);
                    }

                    // Rate _7 is 0 when no type matched, taken from _16 when _15 is 0, and from
                    // _15 otherwise.
                    if (D["KOS011_T_4_" + Convert.ToString(i) + "_17"].C == 0)
                    {
                        D["KOS011_T_4_" + Convert.ToString(i) + "_7"].C = 0;
                    }
                    else if (D["KOS011_T_4_" + Convert.ToString(i) + "_15"].C == 0)
                    {
                        D["KOS011_T_4_" + Convert.ToString(i) + "_7"].C = Utility.GetTeigakuSyokyakuRate(
                            D["KOS011_T_4_" + Convert.ToString(i) + "_16"].I, false);
                    }
                    else
                    {
                        D["KOS011_T_4_" + Convert.ToString(i) + "_7"].C = Utility.GetTeigakuSyokyakuRate(
                            D["KOS011_T_4_" + Convert.ToString(i) + "_15"].I, false);
                    }

                    // Elapsed years _8 run from _2 to _4 up to the same end month as the building
                    // rows.
                    D["KOS011_T_4_" + Convert.ToString(i) + "_8"].C =
                        GetKeikaNensu(
                            D["KOS011_T_4_" + Convert.ToString(i) + "_2"].S,
                            D["KOS011_T_4_" + Convert.ToString(i) + "_3"].S,
                            D["KOS011_T_4_" + Convert.ToString(i) + "_4"].S,
                            "平",
                            D["KOS011_T_0_1_1"].S,
                            D["KOS011_T_0_1_2"].S
                        );

                    // _9 is _6 × 0.9 × _7 × _8, capped at _6 × 0.95. _10 is what remains of _6,
                    // _12 is _11 percent of it, and _14 is _12 less _13, floored at 0.
                    D["KOS011_T_4_" + Convert.ToString(i) + "_9"].C =
                        Math.Min(Utility.RoundUp(D["KOS011_T_4_" + Convert.ToString(i) + "_6"].C * 0.9m *
                        D["KOS011_T_4_" + Convert.ToString(i) + "_7"].C *
                        D["KOS011_T_4_" + Convert.ToString(i) + "_8"].C, 0),
                        Utility.RoundUp(D["KOS011_T_4_" + Convert.ToString(i) + "_6"].C * 0.95m, 0));
                    D["KOS011_T_4_" + Convert.ToString(i) + "_10"].C =
                        Utility.NegativeToZero(
                            D["KOS011_T_4_" + Convert.ToString(i) + "_6"].C -
                            D["KOS011_T_4_" + Convert.ToString(i) + "_9"].C);
                    D["KOS011_T_4_" + Convert.ToString(i) + "_12"].C = Utility.RoundUp(
                            D["KOS011_T_4_" + Convert.ToString(i) + "_10"].C *
                            D["KOS011_T_4_" + Convert.ToString(i) + "_11"].C * 0.01m, 0);
                    D["KOS011_T_4_" + Convert.ToString(i) + "_14"].C =
                        Utility.NegativeToZero(
                            D["KOS011_T_4_" + Convert.ToString(i) + "_12"].C -
                            D["KOS011_T_4_" + Convert.ToString(i) + "_13"].C);
                }


                // Total of the five row results: both building rows, the goods block and both T_4
                // rows.
                D["KOS011_T_5_1_1"].C =
                    D["KOS011_T_2_1_15"].C +
                    D["KOS011_T_2_2_15"].C +
                    D["KOS011_T_3_1_16"].C +
                    D["KOS011_T_4_1_14"].C +
                    D["KOS011_T_4_2_14"].C;
            }
            catch (Exception e)
            {
                // Any failure, including a prefecture GetKojiHiyo does not hold, is rethrown
                // wrapped. Fields already written in this call keep their new values.
                throw new LambdaException("KOS011 Calc Error" , e);
            }
        }

        /// <summary>
        /// Returns whole years from a start era, year and month to an end era, year and month, both
        /// taken as day 1, counting a remainder of 6 or more months as a year. It returns 0 when
        /// any part is empty, a year or month is "0", the start is not before the end, or
        /// conversion throws, since the catch discards every exception. For example, 101 months is
        /// 8 years 5 months and gives 8, while 102 months gives 9.
        /// </summary>
        public static long GetKeikaNensu(
            String sEra_, String sYear_, String sMonth_,
            String eEra_, String eYear_, String eMonth_)
        {
            long result = 0;
            try
            {
                if (!String.IsNullOrEmpty(sEra_) &&
                    !String.IsNullOrEmpty(sYear_) &&
                    !String.IsNullOrEmpty(sMonth_) &&
                    !String.IsNullOrEmpty(eEra_) &&
                    !String.IsNullOrEmpty(eYear_) &&
                    !String.IsNullOrEmpty(eMonth_) &&
                    sYear_ != "0" &&
                    sMonth_ != "0" &&
                    eYear_ != "0" &&
                    eMonth_ != "0")
                {
                    DateTime start = Utility.WarekiToDateTime(sEra_, sYear_, sMonth_, "1");
                    DateTime end = Utility.WarekiToDateTime(eEra_, eYear_, eMonth_, "1");
                    if (start < end)
                    {
                        // DateDiff with DateInterval.Month counts month changes between the two
                        // dates. Both dates are day 1, so this equals the whole months between
                        // them.
                        long months = Microsoft.VisualBasic.DateAndTime.DateDiff(
                            Microsoft.VisualBasic.DateInterval.Month,
                            start,
                            end,
                            Microsoft.VisualBasic.FirstDayOfWeek.Sunday,
                            Microsoft.VisualBasic.FirstWeekOfYear.Jan1);
                        long remainder;
                        long quotient = Math.DivRem(months, 12, out remainder);
                        result = quotient + (remainder < 6 ? 0 : 1);
                    }
                }
            }
            catch (Exception)
            {
            }
            
            return result;
        }

        /// <summary>
        /// Returns a unit figure for a prefecture and structure. The prefecture's position picks an
        /// entry from one of four 47-value tables, raised to a per-table minimum: 158 for the wood
        /// labels, 214, 198, and 195 for the metal labels. An unmatched structure returns 0, and a
        /// prefecture not in the dictionary throws KeyNotFoundException. The dictionary and arrays
        /// are rebuilt on every call.
        /// </summary>
        private static Decimal GetKojiHiyo(String pref_, String kozo_)
        {
            // Callers must pass exactly these 47 strings. Each value is the index into every table
            // below.
            Dictionary<String , int> prefOrder = new Dictionary<String,int>();

            prefOrder.Add("北海道" ,0 );
            prefOrder.Add("青森"   ,1 );
            prefOrder.Add("岩手"   ,2 );
            prefOrder.Add("宮城"   ,3 );
            prefOrder.Add("秋田"   ,4 );
            prefOrder.Add("山形"   ,5 );
            prefOrder.Add("福島"   ,6 );
            prefOrder.Add("茨城"   ,7 );
            prefOrder.Add("栃木"   ,8 );
            prefOrder.Add("群馬"   ,9 );
            prefOrder.Add("埼玉"   ,10);
            prefOrder.Add("千葉"   ,11);
            prefOrder.Add("東京都" ,12);
            prefOrder.Add("神奈川"  ,13);
            prefOrder.Add("新潟"   ,14);
            prefOrder.Add("富山"   ,15);
            prefOrder.Add("石川"   ,16);
            prefOrder.Add("福井"   ,17);
            prefOrder.Add("山梨"   ,18);
            prefOrder.Add("長野"   ,19);
            prefOrder.Add("岐阜"   ,20);
            prefOrder.Add("静岡"   ,21);
            prefOrder.Add("愛知"   ,22);
            prefOrder.Add("三重"   ,23);
            prefOrder.Add("滋賀"   ,24);
            prefOrder.Add("京都"   ,25);
            prefOrder.Add("大阪"   ,26);
            prefOrder.Add("兵庫"   ,27);
            prefOrder.Add("奈良"   ,28);
            prefOrder.Add("和歌山"  ,29);
            prefOrder.Add("鳥取"   ,30);
            prefOrder.Add("島根"   ,31);
            prefOrder.Add("岡山"   ,32);
            prefOrder.Add("広島"   ,33);
            prefOrder.Add("山口"   ,34);
            prefOrder.Add("徳島"   ,35);
            prefOrder.Add("香川"   ,36);
            prefOrder.Add("愛媛"   ,37);
            prefOrder.Add("高知"   ,38);
            prefOrder.Add("福岡"   ,39);
            prefOrder.Add("佐賀"   ,40);
            prefOrder.Add("長崎"   ,41);
            prefOrder.Add("熊本"   ,42);
            prefOrder.Add("大分"   ,43);
            prefOrder.Add("宮崎"   ,44);
            prefOrder.Add("鹿児島"  ,45);
            prefOrder.Add("沖縄"   ,46);

            // 	地域別適用建築資材費表　(全国表)
            // 	木造
            Decimal[] wood =
            {
            148,	139,	143,	146,	137,	146,	149,	154,	155,	157,
            159,	161,	178,	170,	155,	154,	156,	151,	166,	166,
            156,	165,	165,	165,	156,	168,	160,	159,	163,	152,
            152,	157,	162,	157,	158,	139,	151,	146,	154,	149,
            147,	141,	142,	147,	129,	138,	154,
            };
            //// 	鉄骨鉄筋コンクリート造
            Decimal[] sRC =
            {
            188,	134,	222,	146,	135,	 23,	143,	204,	145,	136,		
            229,	198,	256,	257,	 49,	215,	190,	103,	286,	161,		
             43,	203,	154,	    0,	154,	228,	172,	198,	146,	111,		
              0,	  0,	  0,	217,	  0,	191,	280,	140,	 61,	150,
              0,	189,	132,	156,	126,	143,	161};


            //// 	R／C造
            Decimal[]  RC =
            {
            146,	263,	183,	167,	190,	134,	199,	179,	170,	193,
            217,	211,	247,	221,	161,	166,	189,	173,	263,	207,
            182,	186,	181,	169,	171,	173,	188,	191,	181,	217,
            114,	183,	181,	180,	179,	176,	170,	157,	152,	160,
            159,	168,	147,	152,	143,	143,	167,
            };
            //// 金属造-(土木モルタル造)
            Decimal[]  LS =
            {
            177,	166,	175,	177,	166,	154,	172,	186,	177,	181,
            195,	196,	235,	224,	178,	158,	170,	173,	179,	177,
            184,	198,	198,	197,	196,	199,	188,	192,	198,	194,
            175,	169,	185,	188,	186,	165,	168,	176,	181,	183,
            180,	180,	175,	180,	168,	162,	196,

            };
            Decimal kojiKeisuu = 0;
            // Throws for any key not listed above.
            int prefIndex = prefOrder[pref_];
            // Both wood labels share one table and minimum, as do the three metal labels. For
            // example, a table entry of 139 becomes 158, and one of 178 stays 178.
            switch ( kozo_){
                case "木造又は合成樹脂造":
                    kojiKeisuu = Math.Max(wood[prefIndex], 158);
                    break;
                case "木骨モルタル造":
                    kojiKeisuu = Math.Max(wood[prefIndex], 158);
                    break;
                case "鉄骨鉄筋コンクリート造":
                    kojiKeisuu = Math.Max(sRC[prefIndex], 214);
                    break;
                case "鉄筋コンクリート造":
                    kojiKeisuu = Math.Max(RC[prefIndex], 198);
                    break;
                case "金属造（骨格材の肉厚4mm超）":
                    kojiKeisuu = Math.Max(LS[prefIndex], 195);
                    break;
                case "金属造（骨格材の肉厚3mm超4mm以下）":
                    kojiKeisuu = Math.Max(LS[prefIndex], 195);
                    break;
                case "金属造（骨格材の肉厚3mm以下）":
                    kojiKeisuu = Math.Max(LS[prefIndex], 195);
                    break;
           }
            return kojiKeisuu;
        }
    }
}
