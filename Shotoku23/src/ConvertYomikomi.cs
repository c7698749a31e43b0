/*
 * Adjusts freshly read data before a full recalculation. It sets field attributes and caps two
 * amounts at their limits. It copies tax-accountant details into working fields and tags
 * listed-stock rows in table KOC1141. For the 損失震災 filing kind, it also moves and reduces some
 * deduction amounts. It then checks three city code fields and finally runs
 * CalculateMain.AllExecute, so the recalculation sees every change made above. Any failure is
 * rethrown as a LambdaException.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Shotoku23
{
	/// <summary>
	/// データ変換クラス
	/// </summary>
	public static class ConvertYomikomi
	{
		/// <summary>
		/// データ変換プロシージャ
		/// </summary>
		public static void Execute(DataManager D)
		{
			try
			{
				// The filing kind is read once here and then used by both 損失震災 branches below.
				Table_KKIHON.SinkokuKind sinkokuKind = Table_KKIHON.GetSinkokuKind(D);

				D["KKIHON_T_1_3_1"].SS = "読込データ";

				// 寄附金その他の所得から控除した寄附アリ("４"不可)
				D["KOA024_T_7_2_2"].A = FieldAttribute.R_適用項目;
                D["KOA025_T_4_2_4"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
                
				//軽減
                if (D["KOA025_T_6_1_8"].C > 4000)
                {
					D["KOA025_T_6_1_8"].SS = "4,000";
				}

				#region 税理士情報を作業用フィールドへ転記
				D["X_ZEIRISHIKBN"].SS   = D["KZKIHO_T_1_1_1"].S;
				D["X_ZEIRISHIADR"].SS   = D["KZKIHO_T_1_1_2"].S;
                D["X_ZEIRISHIJIMUSYONM"].SS   = D["KZKIHO_T_1_1_3"].S;
                D["X_ZEIRISHIKATAGAKI"].SS    = D["KZKIHO_T_1_1_4"].S;
                D["X_ZEIRISHINM"].SS          = D["KZKIHO_T_1_1_5"].S;
                D["X_ZEIRISHITELtel1"].SS     = D["KZKIHO_T_1_1_6"].S;
                D["X_ZEIRISHITELtel2"].SS     = D["KZKIHO_T_1_1_7"].S;
                D["X_ZEIRISHITELtel3"].SS     = D["KZKIHO_T_1_1_8"].S;
				D["X_ZEIRISHISYOZOKU"].SS     = D["KZDAIR_T_1_1_16"].S;
				D["X_ZEIRISHISHIBU"].SS       = D["KZDAIR_T_1_1_17"].S;
				 // When the class is 0, the number comes from KZDAIR field 18 and the corporate
				 // number is left empty. Otherwise, the number comes from KZTMP1 field 27, and
				 // KZDAIR field 18 becomes the corporate number.
				 D["X_ZEIRISHINumber"].SS      = D["X_ZEIRISHIKBN"].I == 0 ? D["KZDAIR_T_1_1_18"].S : D["KZTMP1_T_1_1_27"].S;
				D["X_ZEIRISHIHOJINNumber"].SS = D["X_ZEIRISHIKBN"].I == 0 ? "" : D["KZDAIR_T_1_1_18"].S;
				#endregion

				// 住民税申告書の各Lk設定，[住民票の写し][添付]
				D["KOE070_T_1_1_1"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
				D["KOE070_T_1_1_2"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
				D["KOE070_T_1_2_1"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
				D["KOE070_T_1_2_2"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
				D["KOE070_T_2_1_1"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
				D["KOE070_T_2_1_2"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
				D["KOE070_T_2_2_1"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
				D["KOE070_T_2_2_2"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;

				//上場株式の譲渡所得　対象フィールドの設定
				D[ "KOB131_T_4_7_2" ].A = FieldAttribute.R_適用項目;

				// 上場株式に関するデータから該当するものを探索、上場株式とする。
				string strWhere = "C2 <> '' OR C3 <> 0 OR C4 <> 0 OR C5 <> 0 OR C6 <> 0 OR C7 <> '' OR C8 <> ''";
				strWhere += " OR C9 <> 0 OR C10 <> 0 OR C11 <> 0 OR C12 <> '' OR C13 <> 0 OR C14 <> 0 OR C15 <> 0";
				strWhere += " OR C16 <> '' OR C17 <> 0 OR C18 <> 0 OR C19 <> 0 OR C20 <> 0 OR C21<> 0 OR C22 <> 0 OR C23 <> 0";
				DataRow[] Drs = D.T.Tables[ "KOC1141" ].Select( strWhere, "VIEWIDX" );
				foreach( DataRow dr in Drs )
				{
					dr.BeginEdit();
					dr["C24"] = "上場分";	//譲渡株式区分を予め上場分にしておく
					dr.EndEdit();
				}

				//軽減・特別控除額　修正
				if (sinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
				{
					// For c = 1 to 3, KOA028_T_2_1_28, _29 and _30 are copied into
					// KOA128_T_3_1_41, _42 and _43.
					for (Int32 c = 1; c <= 3; c++)
					{
						D["KOA128_T_3_1_4" + c.ToString()].SS = D["KOA028_T_2_1_" + (c + 27).ToString()].S;
					}
				}
				if (D["KOA024_T_10_1_12"].C > 480000)
				{
					D["KOA024_T_10_1_12"].SS = "480,000";
				}
				//軽減・特別控除額　修正
				if (sinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
				{
					// For example, 300000 minus 100000 is stored as the text "200000", without the
					// comma formatting used by the caps.
					D["KOA028_T_3_1_2"].SS = Convert.ToString(D["KOA028_T_3_1_2"].C - D["KOA128_T_2_1_1"].C);
				}

				D["KZKIHO_T_1_1_1"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
				D["KZKIHO_T_1_1_2"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
				D["KZKIHO_T_1_1_3"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
				D["KZKIHO_T_1_1_4"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
				D["KZKIHO_T_1_1_5"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
				D["KZKIHO_T_1_1_6"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
				D["KZKIHO_T_1_1_7"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
				D["KZKIHO_T_1_1_8"].A = FieldAttribute.R_ﾆｭｳﾘｮｸ;
				D["KZDAIR_T_1_1_16"].A = FieldAttribute.R_適用項目;
				D["KZDAIR_T_1_1_17"].A = FieldAttribute.R_適用項目;
				D["KZDAIR_T_1_1_18"].A = FieldAttribute.R_適用項目;
				D["KZTMP1_T_1_1_27"].A = FieldAttribute.R_適用項目;
				D["KZTMP2_T_1_1_27"].A = FieldAttribute.R_適用項目;

				// The non-short-circuit | makes all three city checks run even when an earlier one
				// fails. The message is still shown only once.
				if (!ConvertMain.CheckCityCodeAndName(D, "KKIHON_T_1_5_3") |
				    !ConvertMain.CheckCityCodeAndName(D, "KKIHON_T_1_9_3") |
				    !ConvertMain.CheckCityCodeAndName(D, "KKIHON_T_1_12_3"))
				{
					D.MessageManKobetu.MessageShow("SHOTOKU008");
				}

                                
				CalculateMain.AllExecute(D, new System.EventArgs());
				
			}
			catch (Exception eX)
			{
				throw new LambdaException("データ変換エラー <ConvertYomikomi>", eX);
			}
		}
	}
}
