/*
 * Fills the eight string fields of form KZKIHO from the working fields X_ZEIRISHI*.
 * ConvertYomikomi fills those working fields from the same eight form fields, so the two copies
 * mirror each other. Nothing is computed; each value is copied as it stands.
 */
using System;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 税理士情報
    /// </summary>
    public class CalculateKZKIHO : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// フォーム名。
        /// </summary>
        public String FormName
        {
            // プロパティ値を返します。
            get { return "KZKIHO"; }
        }

        /// <summary>
        /// 計算を行います。
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // Each form field 1 to 8 takes the working field that ConvertYomikomi filled from that
            // same form field.
            D["KZKIHO_T_1_1_1"].S = D["X_ZEIRISHIKBN"].S;
            D["KZKIHO_T_1_1_2"].S = D["X_ZEIRISHIADR"].S;
            D["KZKIHO_T_1_1_3"].S = D["X_ZEIRISHIJIMUSYONM"].S;
            D["KZKIHO_T_1_1_4"].S = D["X_ZEIRISHIKATAGAKI"].S;
            D["KZKIHO_T_1_1_5"].S = D["X_ZEIRISHINM"].S;
            // The telephone number is copied as three separate parts, into fields 6, 7 and 8.
            D["KZKIHO_T_1_1_6"].S = D["X_ZEIRISHITELtel1"].S;
            D["KZKIHO_T_1_1_7"].S = D["X_ZEIRISHITELtel2"].S;
            D["KZKIHO_T_1_1_8"].S = D["X_ZEIRISHITELtel3"].S;

        }

        #endregion
    }
}
