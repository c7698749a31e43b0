/*
 * Fills the KZTMP1 form from the X_ZEIRISHI and X_NOZEISHA data items and derives its
 * question-section labels. Flag fields become 4 when their paired field is nonzero and 0
 * otherwise. Office fields are copied from X_ZEIRISHI items, and the client block takes its name
 * from CalculateKZDAIR.GetIraishaSimei and the rest from X_NOZEISHA items. The tax office name
 * gets a fixed suffix. A two-pass loop then reads the choice text in sections 6 and 7 and writes
 * matching heading labels plus four numeric codes.
 */
using System;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    public class CalculateKZTMP1 : ICalculate
    {

        #region ICalculate メンバ

        public string FormName
        {
            get { return "KZTMP1"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // These three flags are set through C, unlike the later flag, which is written as text
            // through S.
            D["KZTMP1_T_1_1_3"].C = D["KZTMP1_T_1_1_4"].C != 0 ? 4 : 0;             // 作成者参考印
            D["KZTMP1_T_1_1_5"].C = D["KZTMP1_T_1_1_6"].C != 0 ? 4 : 0;             // 作成者参考印
            D["KZTMP1_T_1_1_9"].C = D["KZTMP1_T_1_1_10"].C != 0 ? 4 : 0;            // 作成者参考印

            // When X_ZEIRISHIKBN is 0 this field takes X_ZEIRISHINM; any other value uses
            // X_ZEIRISHIJIMUSYONM, which is also copied unconditionally into the next field.
            D["KZTMP1_T_1_1_14"].S = D["X_ZEIRISHIKBN"].C == 0 ? D["X_ZEIRISHINM"].S : D["X_ZEIRISHIJIMUSYONM"].S; // 事務所の名称
            D["KZTMP1_T_1_1_15"].S = D["X_ZEIRISHIJIMUSYONM"].S;                    // 事務所事務所名
            D["KZTMP1_T_1_1_16"].S = D["X_ZEIRISHIADR"].S;                          // 事務所の所在地
            D["KZTMP1_T_1_1_17"].S = D["X_ZEIRISHITELtel1"].S;                      // 事務所の電話番号①
            D["KZTMP1_T_1_1_18"].S = D["X_ZEIRISHITELtel2"].S;                      // 事務所の電話番号②
            D["KZTMP1_T_1_1_19"].S = D["X_ZEIRISHITELtel3"].S;                      // 事務所の電話番号③
            D["KZTMP1_T_1_1_20"].S = D["X_ZEIRISHINM"].S;                           // 事務所の使用人の名称
            D["KZTMP1_T_1_1_21"].S = D["X_ZEIRISHIADR"].S;                          // 事務所の使用人の所在地
            D["KZTMP1_T_1_1_22"].S = D["X_ZEIRISHITELtel1"].S;                      // 事務所の使用人の電話番号①
            D["KZTMP1_T_1_1_23"].S = D["X_ZEIRISHITELtel2"].S;                      // 事務所の使用人の電話番号②
            D["KZTMP1_T_1_1_24"].S = D["X_ZEIRISHITELtel3"].S;                      // 事務所の使用人の電話番号③
            D["KZTMP1_T_1_1_25"].S = D["X_ZEIRISHISYOZOKU"].S;                      // 所属連合会
            D["KZTMP1_T_1_1_26"].S = D["X_ZEIRISHISHIBU"].S;                        // 所属支部
            D["KZTMP1_T_1_1_27"].S = D["X_ZEIRISHINumber"].S;                       // その他の番号

            D["KZTMP1_T_1_1_30"].S = CalculateKZDAIR.GetIraishaSimei(D);            // 委託者
            D["KZTMP1_T_1_1_31"].S = D["X_NOZEISHAADR"].S;                          // 委託者の所在地
            D["KZTMP1_T_1_1_32"].S = D["X_NOZEISHATELtel1"].S;                      // 委託者の電話番号①
            D["KZTMP1_T_1_1_33"].S = D["X_NOZEISHATELtel2"].S;                      // 委託者の電話番号②
            D["KZTMP1_T_1_1_34"].S = D["X_NOZEISHATELtel3"].S;                      // 委託者の電話番号③
            // This flag is written as the strings "4" and "0" through S, not as numbers through C
            // like the flags above.
            D["KZTMP1_T_1_1_35"].S = D["KZTMP1_T_1_1_36"].C != 0 ? "4" : "0";       // 作成者参考印

            // The suffix is appended unconditionally, so an empty office name still produces the
            // suffix alone.
            D["KZTMP1_T_1_1_39"].S = D["X_ZEIMUSHOzeimushoNM"].S + "税務署長";     // 提出先の税務署名

            // Pass 0 reads section 6 and writes its codes to KZTMP1_T_8_1_1 to _4. Pass 1 reads
            // section 7 and writes KZTMP1_T_8_2_1 to _4.
            for (int i = 0; i < 2; i++)
            {
                // 質問記入欄
                string s1 = string.Empty;
                string s2 = string.Empty;
                string s3 = string.Empty;
                int i1 = 0;
                int i2 = 0;
                int i3 = 0;
                int i4 = 0;

                // The choice text must match exactly, including the full-width digit and the
                // U+3000 ideographic space after it. Any other text, an empty choice included,
                // takes the default, which blanks all three labels and sets all four codes to 0.
                switch (D["KZTMP1_T_" + Convert.ToString(6 + i) + "_1_1"].S)
                {
                    case "１\u3000自ら作成記入した帳簿書類に記載されている事項":
                        s1 = "帳簿書類の名称";
                        s2 = "作成記入の基礎となった書類等";
                        s3 = "";

                        i1 = 1;
                        i2 = 1;
                        i3 = 1;
                        i4 = 0;
                        break;
                    case "２\u3000提示を受けた帳簿書類（備考欄の帳簿書類を除く。）に記載されている事項":
                        s1 = "帳簿書類の名称";
                        s2 = "備考";
                        s3 = "";

                        i1 = 2;
                        i2 = 1;
                        i3 = 2;
                        i4 = 0;
                        break;
                    case "３\u3000計算し、整理した主な事項(1)":
                        s1 = "区分";
                        s2 = "事項";
                        s3 = "備考";

                        i1 = 3;
                        i2 = 2;
                        i3 = 3;
                        i4 = 1;
                        break;
                    case "３\u3000計算し、整理した主な事項(2)":
                        // The label embeds Environment.NewLine, so the stored line break follows
                        // the platform's newline sequence.
                        s1 = "(1)のうち顕著な増減事" + Environment.NewLine + "項";
                        s2 = "増減理由";
                        s3 = "";

                        i1 = 4;
                        i2 = 3;
                        i3 = 4;
                        i4 = 0;
                        break;
                    case "３\u3000計算し、整理した主な事項(3)":
                        s1 = "(1)のうち会計処理方法" + Environment.NewLine + "に変更等があった事項";
                        s2 = "変更等の理由";
                        s3 = "";

                        i1 = 5;
                        i2 = 4;
                        i3 = 5;
                        i4 = 0;
                        break;
                    case "４\u3000相談に応じた事項":
                        s1 = "事項";
                        s2 = "相談の要旨";
                        s3 = "";

                        i1 = 6;
                        i2 = 5;
                        i3 = 6;
                        i4 = 0;
                        break;
                    case "５\u3000その他":
                        s1 = "";
                        s2 = "その他";
                        s3 = "";

                        i1 = 7;
                        i2 = 0;
                        i3 = 7;
                        i4 = 0;
                        break;
                    default:
                        s1 = "";
                        s2 = "";
                        s3 = "";

                        i1 = 0;
                        i2 = 0;
                        i3 = 0;
                        i4 = 0;
                        break;
                } // switch

                // Each label is written to the _1_2, _2_2 and _3_2 items of the same section whose
                // _1_1 item held the choice, so switching choices replaces all three.
                D["KZTMP1_T_" + Convert.ToString(6 + i) + "_1_2"].S = s1;
                D["KZTMP1_T_" + Convert.ToString(6 + i) + "_2_2"].S = s2;
                D["KZTMP1_T_" + Convert.ToString(6 + i) + "_3_2"].S = s3;

                // In every case the first and third codes equal the choice number 1 to 7 (0 for
                // the default). The fourth code is 1 only for choice (1) under item 3, the only
                // choice with a third label.
                D["KZTMP1_T_8_" + Convert.ToString(1 + i) + "_1"].I = i1;
                D["KZTMP1_T_8_" + Convert.ToString(1 + i) + "_2"].I = i2;
                D["KZTMP1_T_8_" + Convert.ToString(1 + i) + "_3"].I = i3;
                D["KZTMP1_T_8_" + Convert.ToString(1 + i) + "_4"].I = i4;

            } // for
        }
        
        #endregion
    }
}
