/*
 * Adds income amounts from forms KOA027 and KOA026 into KOA024_T_1_0_1 in a single assignment.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 申告書（第一表）の計算です
    /// </summary>
    public class CalculateKOA024
    {
        /// <summary>
        /// 総所得金額等の合計を KOA024_T_1_0_1 に求めます（雑損控除の10%の基、KOS022 が読む）。
        /// 第四表（二）の合計所得金額計算（KOA028_T_2_{3～7,9}_0）と同じ所得金額を、その元の第四表（一）
        /// （KOA027）と第三表（KOA026）から足します。KOS022 は KOA028 より先に計算されるので、KOA028 の結果は
        /// 読みません。
        /// </summary>
        public static void SoshotokuGokei(DataManager D)
        {
            // Two of the terms are added as they are and may be negative. The other three are
            // floored at zero after their deductions, so 300 + 0 - 500 - 0 = -200 becomes 0.
            D["KOA024_T_1_0_1"].C =
                Utility.NegativeToZero(D["KOA027_T_2_7_8"].C) +
                D["KOA027_T_1_5_4"].C +
                D["KOA027_T_1_5_9"].C +
                Utility.NegativeToZero(D["KOA027_T_1_5_16"].C + D["KOA027_T_1_5_17"].C - D["KOA026_T_2_5_1"].C - D["KOA026_T_2_5_2"].C) +
                Utility.NegativeToZero(D["KOA027_T_1_5_18"].C - D["KOA026_T_2_5_3"].C) +
                Utility.NegativeToZero(D["KOA027_T_1_5_20"].C - D["KOA026_T_2_5_4"].C);
        }
    }
}
