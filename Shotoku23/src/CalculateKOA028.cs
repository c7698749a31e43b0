/*
 * Recomputes the KOA028 form and its KOA128 companion fields inside the DataManager D, reading
 * amounts that other forms (KOA021, KOA024, KOA026, KOA027, KOS022, KODE01) have already stored
 * under their own keys. Calculate runs as one ordered pass: it sets field attributes, derives two
 * ratio flags, splits loss amounts by the 青色/白色 kind and the declaration kind, and then
 * distributes several pools across numbered rows using running totals. Then it splits remainders
 * against a shared capacity from KOA024 and applies fixed rates. Later steps read fields written
 * by earlier ones, so reordering blocks changes results. Any exception is rethrown as a
 * LambdaException.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
	/// <summary>
	/// Declares no fields, so nothing carries over between calls except what Calculate writes into
	/// D.
	/// </summary>
	public class CalculateKOA028 : Hand.Fendevio.Lambda.ICalculate
	{
        /// <summary>
        /// フォームのクラス名
        /// </summary>
        public string FormName
		{
			// Always returns the constant "KOA028", the same prefix carried by most keys this
			// class writes.
			get{return "KOA028"; }
		}

		/// <summary>
		/// 計算クラス
		/// </summary>
		/// <exception cref="LambdaException"></exception>
		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
				// Both kinds are read once and reused by every branch below, so a change made to
				// those inputs during this pass is not seen.
				Table_KKIHON.AoSiro GAoSiroKubun = Table_KKIHON.GetAoSiroKubun( D );
				Table_KKIHON.SinkokuKind SinkokuKind  = Table_KKIHON.GetSinkokuKind( D );

				#region - 震災損失控除金額計算(２－１－１) -

				#region - 表示制御 -

				// The INVISIBLE initial value never reaches SetAtrEx, because both branches of the
				// following if overwrite it.
				FieldAttribute showAtr = FieldAttribute.INVISIBLE;

				// 青色 gives PROTECT to these three fields. Any other kind, not only 白色, gives
				// WHITE.
				if( GAoSiroKubun == Table_KKIHON.AoSiro.青色 )
				{
					showAtr = FieldAttribute.PROTECT;
				}
				else
				{
					showAtr = FieldAttribute.WHITE;
				}
				CalcCommon.SetAtrEx( D["KOA028_T_1_6_3"],  showAtr);
				CalcCommon.SetAtrEx( D["KOA128_T_1_1_1"],  showAtr);
				CalcCommon.SetAtrEx( D["KOA128_T_1_1_2"],  showAtr);

				// This is the reverse pairing for the next six fields: WHITE under 青色, PROTECT
				// otherwise.
				if( GAoSiroKubun == Table_KKIHON.AoSiro.青色 )
				{
					showAtr = FieldAttribute.WHITE;
				}
				else
				{
					showAtr = FieldAttribute.PROTECT;
				}
				CalcCommon.SetAtrEx( D["KOA028_T_1_6_12"], showAtr);
				CalcCommon.SetAtrEx( D["KOA028_T_1_6_13"], showAtr);

				CalcCommon.SetAtrEx( D["KOA128_T_1_5_1"],  showAtr);
				CalcCommon.SetAtrEx( D["KOA128_T_1_6_1"],  showAtr);
				CalcCommon.SetAtrEx( D["KOA128_T_1_5_2"],  showAtr);
				CalcCommon.SetAtrEx( D["KOA128_T_1_6_2"],  showAtr);


				// These two fields depend only on whether KOS021 is selected under "KEISAN", not
				// on the 青色/白色 kind. Their values are still assigned further down whatever
				// attribute is set here.
				if( MenuUtility.IsFormSelected( D, "KOS021", "KEISAN" ) )
				{
					showAtr = FieldAttribute.PROTECT;
				}
				else
				{
					showAtr = FieldAttribute.INVISIBLE;
				}

				CalcCommon.SetAtrEx( D["KOA028_T_3_1_2"], showAtr );
				CalcCommon.SetAtrEx( D["KOA128_T_2_1_1"], showAtr );

				#endregion - 表示制御 -
			
				#region - 居住用賃貸割合 -
				// This sum and the next one must be written before the two ratio checks below,
				// which read KOA128_T_0_1_2 and KOA128_T_0_2_2.
				D["KOA128_T_0_1_2"].C =  D["KOA128_T_1_2_1"].C + D["KOA128_T_1_2_2"].C;
				#endregion - 居住用賃貸割合 -

				#region - 一号ロ.２号ロ.４号ロ居住用資産割合 -
				D["KOA128_T_0_2_2"].C =  D["KOA128_T_1_3_1"].C + D["KOA128_T_1_4_1"].C;
				#endregion - 一号ロ.２号ロ.４号ロ居住用資産割合 -

				#region - 一号イ事業用資産の居住用判定 -
				// A zero product means either the numerator sum or the divisor KOA128_T_0_1_3 is
				// zero, so this branch also keeps the else-if from dividing by zero. Example: a
				// sum of 30 over 200 gives 0.15, which is at least 0.1, so "該当" is stored.
				if( ( D["KOA128_T_0_1_1"].C + D["KOA128_T_0_1_2"].C ) * D["KOA128_T_0_1_3"].C == 0 )
				{
					D["KOA128_T_0_1_4"].S = string.Empty;
				}
				else if( ( D["KOA128_T_0_1_1"].C + D["KOA128_T_0_1_2"].C ) / D["KOA128_T_0_1_3"].C >=  0.1m )
				{
					D["KOA128_T_0_1_4"].S	= "該当";
				}
				else
				{
					D["KOA128_T_0_1_4"].S	= "非該当";
				}
				#endregion - 一号イ事業用資産の居住用判定 -
	
				#region - 一号ロ.２号ロ.４号ロ事業用資産の居住用判定 -
				// This is the same three-way test for the second group. The "該当" strings written
				// here are compared later to choose between the KOA128 fields and the KOA028
				// fields.
				if( ( D["KOA128_T_0_2_1"].C + D["KOA128_T_0_2_2"].C ) * D["KOA128_T_0_2_3"].C == 0 )
				{
					D["KOA128_T_0_2_4"].S = string.Empty;
				}
				else if( ( D["KOA128_T_0_2_1"].C + D["KOA128_T_0_2_2"].C ) / D["KOA128_T_0_2_3"].C >=  0.1m )
				{
					D["KOA128_T_0_2_4"].S	= "該当";
				}
				else
				{
					D["KOA128_T_0_2_4"].S	= "非該当";
				}
				#endregion - 一号ロ.２号ロ.４号ロ事業用資産の居住用判定 -
	
				#region - 特定損失額 -

				// This guard recurs throughout. A field is recomputed only when
				// Utility.DataFieldInputCheck returns true for its key. Otherwise the value
				// already in D stays and later steps still read it.
				if( Utility.DataFieldInputCheck( D, "KOA028_T_1_6_2" ) )
				{
					// Each source total passes through PositiveToZero on its own before the five
					// are combined and negated below.
					decimal 計22 = Utility.PositiveToZero( D["KOA021_T_2_6_1"].C   + D["KOA021_T_2_6_2"].C );
					decimal 計23 = Utility.PositiveToZero( D["KOA021_T_2_6_3"].C );
					decimal 計24 = Utility.PositiveToZero( D["KOA021_T_2_4_9"].C );
					decimal 計25 = Utility.PositiveToZero( D["KOA021_T_2_4_10"].C );
					decimal 計26 = Utility.PositiveToZero( D["KOA027_T_1_5_14"].C );

					// If either KOA027_T_2_7_8 or KOA027_T_2_7_3 is zero or more, the result is 0.
					// Otherwise it is the negated sum of the five terms. For example, terms of
					// -100, -50, 0, 0 and -20 give 170.
					D["KOA028_T_1_6_2"].C =  ( D["KOA027_T_2_7_8"].C >= 0 || D["KOA027_T_2_7_3"].C >= 0 ) ?
						0 :
						-計22 -計23 -計24 -計25 -計26;
				}

				#endregion - 特定損失額 -

				#region - 雑損失等の金額 -

				// When the two source totals are equal, the sign of KOA027_T_2_7_3 decides the
				// result. Otherwise the value depends on whether KOA028_T_1_6_2, calculated just
				// above, is zero.
				if( D["KOA027_T_2_7_8"].C == D["KOA027_T_2_7_3"].C )
				{
					D["KOA028_T_1_6_1"].C = D["KOA027_T_2_7_3"].C >= 0 ? 0 : -D["KOA027_T_2_7_8"].C;
				}
				else
				{
					D["KOA028_T_1_6_1"].C = D["KOA028_T_1_6_2"].C == 0 ? 0: -D["KOA027_T_2_7_8"].C;
				}

				#endregion - 雑損失等の金額 -

				#region - 震災関連損失額 -

				// 白色 zeroes all three outputs. Every other kind takes the else branch, where the
				// split depends on the declaration kind.
				if( GAoSiroKubun == Table_KKIHON.AoSiro.白色 )
				{
					D["KOA128_T_1_1_1"].C = 0;
					D["KOA028_T_1_6_3"].C = 0;
					D["KOA128_T_1_1_2"].C = 0;
				}
				else
				{
					// The negation of this four-field sum serves as the floor for KOA128_T_1_1_1
					// in the split below.
					decimal M105計 = D["KOA128_T_1_2_1"].C + D["KOA128_T_1_2_2"].C + D["KOA128_T_1_3_1"].C + D["KOA128_T_1_4_1"].C;

					// This takes the larger of the two negated amounts. For example,
					// KOA028_T_1_6_1 = -300 and KOA028_T_1_6_2 = -500 give 500.
					decimal 事業用その他 = Math.Max( -D["KOA028_T_1_6_1"].C, -D["KOA028_T_1_6_2"].C );

					if( SinkokuKind  == Table_KKIHON.SinkokuKind.損失震災 )
					{
						// If either flag is "該当", the whole amount goes to KOA128_T_1_1_2, and the
						// other two outputs are zero.
						if( D["KOA128_T_0_1_4"].S == "該当" || D["KOA128_T_0_2_4"].S == "該当" )
						{

							D["KOA128_T_1_1_1"].C = 0;
							D["KOA028_T_1_6_3"].C = 0;

							// When KOA028_T_1_6_1 is zero, the amount comes from KOA027_T_2_7_8
							// through PositiveToZero. Otherwise it comes from 事業用その他.
							if( D["KOA028_T_1_6_1"].C == 0 )
							{
								D["KOA128_T_1_1_2"].C = Utility.PositiveToZero( D["KOA027_T_2_7_8"].C );
							}
							else
							{
								D["KOA128_T_1_1_2"].C = 事業用その他;
							}
						}
						else
						{
							D["KOA128_T_1_1_2"].C = 0;

							if( D["KOA028_T_1_6_1"].C == 0 )
							{
								// The amount is split so that KOA128_T_1_1_1 + KOA028_T_1_6_3
								// equals the source. Example: a source of -800 and M105計 of 500
								// give Max(-800, -500) = -500, and the remainder is -800 - (-500)
								// = -300.
								D["KOA128_T_1_1_1"].C = Math.Max( Utility.PositiveToZero( D["KOA027_T_2_7_8"].C ), -M105計 );
								D["KOA028_T_1_6_3"].C = Utility.PositiveToZero( D["KOA027_T_2_7_8"].C ) -D["KOA128_T_1_1_1"].C;
							}
							else
							{
								// This is the same split applied to 事業用その他, so the two outputs
								// again add up to it.
								D["KOA128_T_1_1_1"].C = Math.Max( 事業用その他, -M105計 );
								D["KOA028_T_1_6_3"].C = 事業用その他 - D["KOA128_T_1_1_1"].C;
							}
						}

					}
					else
					{
						// Outside 損失震災, both KOA128 fields are zero, and the whole amount lands in
						// KOA028_T_1_6_3.
						D["KOA128_T_1_1_1"].C = 0;
						D["KOA128_T_1_1_2"].C = 0;

						if( D["KOA028_T_1_6_1"].C == 0 )
						{
							D["KOA028_T_1_6_3"].C = Utility.PositiveToZero( D["KOA027_T_2_7_8"].C );
						}
						else
						{
							D["KOA028_T_1_6_3"].C = 事業用その他;
						}
					}
				}

				#endregion - 震災関連損失額 -

				#region - シスハン損失額計算 -
				
				// KOA028_T_1_6_11 feeds M120 below, and KOA028_T_1_6_7 and KOA028_T_1_6_9 feed
				// M130. All three must be written first.
				D["KOA028_T_1_6_7"].C = D["KOA028_T_1_5_6"].C - D["KOA028_T_1_5_7"].C;

				D["KOA028_T_1_6_9"].C  = D["KOA028_T_1_5_8"].C - D["KOA028_T_1_5_9"].C;

				D["KOA028_T_1_6_11"].C = D["KOA028_T_1_5_10"].C - D["KOA028_T_1_5_11"].C;

				#region - M120 -

				// Here 青色 zeroes the outputs. This is the opposite kind from the one zeroed in the
				// previous section.
				if( GAoSiroKubun == Table_KKIHON.AoSiro.青色 )
				{
					D["KOA128_T_1_5_1"].C = 0;
					D["KOA028_T_1_6_12"].C = 0;
					D["KOA128_T_1_5_2"].C = 0;
				}
				else
				{
					// M120 is the larger of KOA027_T_2_7_6 and the negated KOA028_T_1_6_11, passed
					// through PositiveToZero.
					decimal M120 = Utility.PositiveToZero( Math.Max( D["KOA027_T_2_7_6"].C, -D["KOA028_T_1_6_11"].C ) );
					if( SinkokuKind  == Table_KKIHON.SinkokuKind.損失震災 )
					{
						if( D["KOA128_T_0_1_4"].S == "該当" || D["KOA128_T_0_2_4"].S == "該当" )
						{
							D["KOA128_T_1_5_1"].C = 0;
							D["KOA028_T_1_6_12"].C = 0;
							D["KOA128_T_1_5_2"].C = M120;
						}
						else
						{
							// KOA128_T_1_5_1 is floored at the negated KOA128_T_1_4_1, and
							// KOA028_T_1_6_12 takes the rest, so the two sum to M120.
							D["KOA128_T_1_5_1"].C = Math.Max( M120, -D["KOA128_T_1_4_1"].C );
							D["KOA028_T_1_6_12"].C = M120 - D["KOA128_T_1_5_1"].C;
							D["KOA128_T_1_5_2"].C = 0;
						}
					}
					else
					{
						D["KOA128_T_1_5_1"].C = 0;
						D["KOA128_T_1_5_2"].C = 0;
						D["KOA028_T_1_6_12"].C = M120;
					}
				}

				#endregion - M120 -

				#region - M130 -

				if( GAoSiroKubun == Table_KKIHON.AoSiro.青色 )
				{
					D["KOA128_T_1_6_1"].C = 0;
					D["KOA028_T_1_6_13"].C = 0;
					D["KOA128_T_1_6_2"].C = 0;
				}
				else
				{
					// All three fields are computed only when KOA027_T_2_7_1 is negative.
					// Otherwise they are zeroed.
					if( D["KOA027_T_2_7_1"].C < 0 )
					{
						// The first argument adds KOA028_T_1_6_5 to KOA027_T_2_7_1. The second
						// argument is the negated sum of the two differences computed above.
						decimal M130 = Utility.PositiveToZero( Math.Max( D["KOA027_T_2_7_1"].C + D["KOA028_T_1_6_5"].C  ,  -D["KOA028_T_1_6_7"].C - D["KOA028_T_1_6_9"].C ) );

						if( SinkokuKind  == Table_KKIHON.SinkokuKind.損失震災 )
						{
							if( D["KOA128_T_0_1_4"].S == "該当" || D["KOA128_T_0_2_4"].S == "該当" )
							{
								D["KOA128_T_1_6_1"].C = 0;
								D["KOA028_T_1_6_13"].C = 0;
								D["KOA128_T_1_6_2"].C = M130;
							}
							else
							{
								D["KOA128_T_1_6_2"].C = 0;
								// The floor here uses KOA128_T_1_2_1, KOA128_T_1_2_2 and
								// KOA128_T_1_3_1, not KOA128_T_1_4_1 as in M120. KOA028_T_1_6_13
								// keeps the remainder, so the pair sums to M130.
								D["KOA128_T_1_6_1"].C = Math.Max( M130, -D["KOA128_T_1_2_1"].C -D["KOA128_T_1_2_2"].C -D["KOA128_T_1_3_1"].C );
								D["KOA028_T_1_6_13"].C = M130 - D["KOA128_T_1_6_1"].C;
							}
						}
						else
						{
							D["KOA128_T_1_6_1"].C = 0;
							D["KOA128_T_1_6_2"].C = 0;
							D["KOA028_T_1_6_13"].C = M130;
						}
					}
					else
					{
						D["KOA128_T_1_6_1"].C = 0;
						D["KOA028_T_1_6_13"].C = 0;
						D["KOA128_T_1_6_2"].C = 0;
					}
				}

				#endregion - M130 -
				#endregion - シスハン損失額計算 -
				#endregion - 震災損失控除金額計算(２－１－１) -

				#region - 合計所得金額計算(２－３) -

				#region - 前年以前３年間の雑損失の金額 -
				// KOA028_T_2_3_0 is the pool that column 3 of the table below distributes row by
				// row.
				D["KOA028_T_2_3_0"].C = Utility.NegativeToZero( D["KOA027_T_2_7_8"].C );
				#endregion - 前年以前３年間の雑損失の金額 -

				#region - 控除対象配偶者・扶養親族数 -
				// These two fields are copied without clamping. They become the pools for columns
				// 4 and 5.
				D["KOA028_T_2_4_0"].C = D["KOA027_T_1_5_4"].C;
				#endregion - 控除対象配偶者・扶養親族数 -

				#region - 扶養控除額 -
				D["KOA028_T_2_5_0"].C = D["KOA027_T_1_5_9"].C;
				#endregion - 扶養控除額 -

				#region - 基礎控除額 -
				// The pools for columns 9, 6 and 7 are each a KOA027 amount minus what KOA026
				// already holds, passed through NegativeToZero.
				D["KOA028_T_2_9_0"].C = Utility.NegativeToZero( D["KOA027_T_1_5_20"].C - D["KOA026_T_2_5_4"].C );
				#endregion - 基礎控除額 -

				#region - 小規模企業共済等掛金控除額 -
				D["KOA028_T_2_6_0"].C = Utility.NegativeToZero( D["KOA027_T_1_5_16"].C+D["KOA027_T_1_5_17"].C  - D["KOA026_T_2_5_1"].C - D["KOA026_T_2_5_2"].C  );
				#endregion - 小規模企業共済等掛金控除額 -

				#region - 生命保険料控除額 -
				D["KOA028_T_2_7_0"].C = Utility.NegativeToZero( D["KOA027_T_1_5_18"].C - D["KOA026_T_2_5_3"].C );
				#endregion - 生命保険料控除額 -

				#region - 所得・所得控除内訳 -

				// Every column-3 row takes Math.Min of what is left of the pool and that row's
				// available amount. Example: a pool of 1000, row 1 at 600 and row 2 at 700 give
				// 600, then Min(400, 700) = 400.
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_1" ) )
				{
					D["KOA028_T_2_3_1"].C = Math.Min( D["KOA028_T_2_3_0"].C, Utility.NegativeToZero( D["KOA028_T_2_1_1"].C ) );
				}
				// 所得控制計 is the running total of the pool already used. Each row must add its own
				// value after computing it so that the next row sees a smaller remainder.
				decimal 所得控制計 = D["KOA028_T_2_3_1"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_2" ) )
				{
					D["KOA028_T_2_3_2"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計),
																  Utility.NegativeToZero( D["KOA028_T_2_1_2"].C ) );
				}
				所得控制計 += D["KOA028_T_2_3_2"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_3" ) )
				{
					D["KOA028_T_2_3_3"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			 													  Utility.NegativeToZero( D["KOA028_T_2_1_3"].C ) );
				}
				所得控制計 += D["KOA028_T_2_3_3"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_4" ) )
				{
					D["KOA028_T_2_3_4"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
																  Utility.NegativeToZero( D["KOA028_T_2_1_4"].C ) );
				}
				所得控制計 += D["KOA028_T_2_3_4"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_5" ) )
				{
					D["KOA028_T_2_3_5"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
																  Utility.NegativeToZero( D["KOA028_T_2_1_5"].C ) );
				}

				// In row 6, columns 4 and 5 take their shares first, from their own pools. Column
				// 3 later gets only what row 6 has left.
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_4_6" ) )
				{
					D["KOA028_T_2_4_6"].C = Math.Min( D["KOA028_T_2_4_0"].C,
																  Utility.NegativeToZero( D["KOA028_T_2_1_6"].C ) );
				}

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_5_6" ) )
				{
					D["KOA028_T_2_5_6"].C = Math.Min( D["KOA028_T_2_5_0"].C,
																  Utility.NegativeToZero( D["KOA028_T_2_1_6"].C - D["KOA028_T_2_4_6"].C ) );
				}
				// Row 5 is added here, after the column-4 and column-5 row-6 steps. Those steps do
				// not read 所得控制計, so the position does not change any result.
				所得控制計 += D["KOA028_T_2_3_5"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_6" ) )
				{
					// Row 6's availability deducts the column-4 and column-5 shares already taken.
					D["KOA028_T_2_3_6"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計),
																  Utility.NegativeToZero( D["KOA028_T_2_1_6"].C - D["KOA028_T_2_4_6"].C - D["KOA028_T_2_5_6"].C ) );
				}
				所得控制計 += D["KOA028_T_2_3_6"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_7" ) )
				{
					D["KOA028_T_2_3_7"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			 													  Utility.NegativeToZero( D["KOA028_T_2_1_7"].C ) );
				}
				所得控制計 += D["KOA028_T_2_3_7"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_8" ) )
				{
					D["KOA028_T_2_3_8"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			  														 Utility.NegativeToZero( D["KOA028_T_2_1_8"].C ) );
				}
				所得控制計 += D["KOA028_T_2_3_8"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_9" ) )
				{
					D["KOA028_T_2_3_9"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			 													  Utility.NegativeToZero( D["KOA028_T_2_1_9"].C ) );
				}
				所得控制計 += D["KOA028_T_2_3_9"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_10" ) )
				{
					D["KOA028_T_2_3_10"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			 													   Utility.NegativeToZero( D["KOA028_T_2_1_10"].C ) );
				}
				所得控制計 += D["KOA028_T_2_3_10"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_11" ) )
				{
					D["KOA028_T_2_3_11"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			 													   Utility.NegativeToZero( D["KOA028_T_2_1_11"].C ) );
				}
				所得控制計 += D["KOA028_T_2_3_11"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_12" ) )
				{
					D["KOA028_T_2_3_12"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			 													   Utility.NegativeToZero( D["KOA028_T_2_1_12"].C ) );
				}

				// 第４欄控除計 is the running total for the column-4 pool and starts from the row-6
				// share.
				decimal 第４欄控除計 = D["KOA028_T_2_4_6"].C;
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_4_7" ) )
				{
					// In row 7 the priority is reversed from row 6. Column 3 takes first, column 4
					// then takes from what is left, and column 5 takes after both.
					D["KOA028_T_2_4_7"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_4_0"].C - 第４欄控除計 ),
																  Utility.NegativeToZero( D["KOA028_T_2_1_7"].C - D["KOA028_T_2_3_7"].C ) );
				}
				第４欄控除計 += D["KOA028_T_2_4_7"].C;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_4_13" ) )
				{
					D["KOA028_T_2_4_13"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_4_0"].C - 第４欄控除計 ),
																	Utility.NegativeToZero( D["KOA028_T_2_1_13"].C ) );
				}

				// 第５欄控除計 is the running total for the column-5 pool and starts from the row-6
				// share.
				decimal 第５欄控除計 = D["KOA028_T_2_5_6"].C;
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_5_7" ) )
				{
					D["KOA028_T_2_5_7"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_5_0"].C - 第５欄控除計 ),
																  Utility.NegativeToZero( D["KOA028_T_2_1_7"].C - D["KOA028_T_2_3_7"].C - D["KOA028_T_2_4_7"].C ) );
				}
				第５欄控除計 += D["KOA028_T_2_5_7"].C;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_5_13" ) )
				{
					D["KOA028_T_2_5_13"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_5_0"].C - 第５欄控除計 ),
			  															Utility.NegativeToZero( D["KOA028_T_2_1_13"].C-D["KOA028_T_2_4_13"].C ) );
				}
				// Row 12 joins the running total only here, which is still before row 13 reads it.
				所得控制計 += D["KOA028_T_2_3_12"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_13" ) )
				{
					// Row 13 follows the row-6 priority: columns 4 and 5 first, then column 3 from
					// the rest.
					D["KOA028_T_2_3_13"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			 														   Utility.NegativeToZero( D["KOA028_T_2_1_13"].C - D["KOA028_T_2_4_13"].C - D["KOA028_T_2_5_13"].C ) );
				}
				所得控制計 += D["KOA028_T_2_3_13"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_14" ) )
				{
					D["KOA028_T_2_3_14"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			 												   		Utility.NegativeToZero( D["KOA028_T_2_1_14"].C ) );
				}
				所得控制計 += D["KOA028_T_2_3_14"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_15" ) )
				{
					D["KOA028_T_2_3_15"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			 													   		Utility.NegativeToZero( D["KOA028_T_2_1_15"].C ) );
				}
				所得控制計 += D["KOA028_T_2_3_15"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_16" ) )
				{
					D["KOA028_T_2_3_16"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			 													   		Utility.NegativeToZero( D["KOA028_T_2_1_16"].C ) );
				}
				所得控制計 += D["KOA028_T_2_3_16"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_17" ) )
				{
					D["KOA028_T_2_3_17"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			 													   		Utility.NegativeToZero( D["KOA028_T_2_1_17"].C ) );
				}
				所得控制計 += D["KOA028_T_2_3_17"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_18" ) )
				{
					D["KOA028_T_2_3_18"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			 													   		Utility.NegativeToZero( D["KOA028_T_2_1_18"].C ) );
				}
				所得控制計 += D["KOA028_T_2_3_18"].C ;

				// Under 損失震災 the row's availability also includes KOA128_T_3_1_41 and
				// KOA128_T_3_1_42. For example, 500 + 300 + 100 gives 900 before the pool cap.
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_19" ) )
				{
					decimal 繰越損失計 = ( SinkokuKind == Table_KKIHON.SinkokuKind.損失震災 ) ?
						D["KOA028_T_2_1_19"].C + D["KOA128_T_3_1_41"].C + D["KOA128_T_3_1_42"].C :
						D["KOA028_T_2_1_19"].C;
					D["KOA028_T_2_3_19"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			 													   		Utility.NegativeToZero( 繰越損失計 ) );
				}

				// The row-13 column-4 share is added before row 14 reads the total.
				第４欄控除計 += D["KOA028_T_2_4_13"].C;
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_4_14" ) )
				{
					D["KOA028_T_2_4_14"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_4_0"].C - 第４欄控除計 ),
																	Utility.NegativeToZero( D["KOA028_T_2_1_14"].C - D["KOA028_T_2_3_14"].C ) );
				}
				第４欄控除計 += D["KOA028_T_2_4_14"].C;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_4_20" ) )
				{
					D["KOA028_T_2_4_20"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_4_0"].C - 第４欄控除計 ),
																	Utility.NegativeToZero( D["KOA028_T_2_1_20"].C ) );
				}

				第５欄控除計 += D["KOA028_T_2_5_13"].C;
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_5_14" ) )
				{
					D["KOA028_T_2_5_14"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_5_0"].C - 第５欄控除計 ),
			  															Utility.NegativeToZero( D["KOA028_T_2_1_14"].C - D["KOA028_T_2_3_14"].C - D["KOA028_T_2_4_14"].C ) );
				}
				第５欄控除計 += D["KOA028_T_2_5_14"].C;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_5_20" ) )
				{
					D["KOA028_T_2_5_20"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_5_0"].C - 第５欄控除計 ),
			  															Utility.NegativeToZero( D["KOA028_T_2_1_20"].C-D["KOA028_T_2_4_20"].C ) );
				}

				所得控制計 += D["KOA028_T_2_3_19"].C ;
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_20" ) )
				{
					D["KOA028_T_2_3_20"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			 													   		Utility.NegativeToZero( D["KOA028_T_2_1_20"].C - D["KOA028_T_2_4_20"].C - D["KOA028_T_2_5_20"].C ) );
				}

				decimal 短期トール計 = 0;
				所得控制計 += D["KOA028_T_2_3_20"].C ;
				// This is computed outside any guard because the row-21 steps in columns 4, 5, 6,
				// 9 and 7 all read it.
				短期トール計 = ( SinkokuKind == Table_KKIHON.SinkokuKind.損失震災 ) ?
					D["KOA028_T_2_1_21"].C + D["KOA128_T_3_1_43"].C :
					D["KOA028_T_2_1_21"].C;
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_21" ) )
				{
					D["KOA028_T_2_3_21"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 ),
			 													   		Utility.NegativeToZero( 短期トール計 ) );
				}
				所得控制計 += D["KOA028_T_2_3_21"].C ;

				// Row 22 holds the unused pool. For example, a pool of 1000 with 850 used leaves
				// 150.
				D["KOA028_T_2_3_22"].C = Utility.NegativeToZero( D["KOA028_T_2_3_0"].C - 所得控制計 );

				第４欄控除計 += D["KOA028_T_2_4_20"].C;
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_4_21" ) )
				{
					D["KOA028_T_2_4_21"].C =  Math.Min( Utility.NegativeToZero( D["KOA028_T_2_4_0"].C - 第４欄控除計 ),
							    										     Utility.NegativeToZero( 短期トール計 - D["KOA028_T_2_3_21"].C ) );
				}
				第４欄控除計 += D["KOA028_T_2_4_21"].C;
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_4_22" ) )
				{
					// The leftover of the column-4 pool is stored as row 22 only when the guard
					// passes.
					D["KOA028_T_2_4_22"].C =  Utility.NegativeToZero( D["KOA028_T_2_4_0"].C - 第４欄控除計 );
				}
				第５欄控除計 += D["KOA028_T_2_5_20"].C;
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_5_21" ) )
				{
					D["KOA028_T_2_5_21"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_5_0"].C - 第５欄控除計 ),
			  															Utility.NegativeToZero( 短期トール計 - D["KOA028_T_2_3_21"].C  - D["KOA028_T_2_4_21"].C ) );
				}
				第５欄控除計 += D["KOA028_T_2_5_21"].C;
				D["KOA028_T_2_5_22"].C = Utility.NegativeToZero( D["KOA028_T_2_5_0"].C - 第５欄控除計 );

				// Column 6 covers only rows 7, 14 and 21. Each row's availability deducts the
				// shares already taken by columns 3, 4 and 5.
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_6_7" ) )
				{
					D["KOA028_T_2_6_7"].C = Math.Min( D["KOA028_T_2_6_0"].C,
																  Utility.NegativeToZero( D["KOA028_T_2_1_7"].C -D["KOA028_T_2_3_7"].C - D["KOA028_T_2_4_7"].C - D["KOA028_T_2_5_7"].C ) );
				}
				decimal 株式等劣後債務超過利子計 = D["KOA028_T_2_6_7"].C  ;
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_6_14" ) )
				{
					D["KOA028_T_2_6_14"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_6_0"].C - 株式等劣後債務超過利子計 ),
			  															Utility.NegativeToZero( D["KOA028_T_2_1_14"].C - D["KOA028_T_2_3_14"].C - D["KOA028_T_2_4_14"].C - D["KOA028_T_2_5_14"].C ) );
				}
				株式等劣後債務超過利子計 += D["KOA028_T_2_6_14"].C ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_6_21" ) )
				{
					D["KOA028_T_2_6_21"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_6_0"].C - 株式等劣後債務超過利子計 ),
			 															Utility.NegativeToZero( 短期トール計 - D["KOA028_T_2_3_21"].C - D["KOA028_T_2_4_21"].C - D["KOA028_T_2_5_21"].C ) );
				}
				株式等劣後債務超過利子計 += D["KOA028_T_2_6_21"].C ;

				D["KOA028_T_2_6_22"].C =  Utility.NegativeToZero( ( D["KOA028_T_2_6_0"].C - 株式等劣後債務超過利子計 ) );

				// Column 9 comes after column 6, so its availability also deducts the column-6
				// share.
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_9_7" ) )
				{
					D["KOA028_T_2_9_7"].C = Math.Min( D["KOA028_T_2_9_0"].C,
				 															   Utility.NegativeToZero( D["KOA028_T_2_1_7"].C - D["KOA028_T_2_3_7"].C - D["KOA028_T_2_4_7"].C - D["KOA028_T_2_5_7"].C - D["KOA028_T_2_6_7"].C ) );
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_9_14" ) )
				{
					D["KOA028_T_2_9_14"].C = Math.Min( Utility.NegativeToZero( ( D["KOA028_T_2_9_0"].C - D["KOA028_T_2_9_7"].C ) ),
			 		     												      Utility.NegativeToZero( D["KOA028_T_2_1_14"].C - D["KOA028_T_2_3_14"].C - D["KOA028_T_2_4_14"].C - D["KOA028_T_2_5_14"].C-D["KOA028_T_2_6_14"].C ) );
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_9_21" ) )
				{
					D["KOA028_T_2_9_21"].C = Math.Min( Utility.NegativeToZero( ( D["KOA028_T_2_9_0"].C - D["KOA028_T_2_9_7"].C - D["KOA028_T_2_9_14"].C ) ),
			   														   Utility.NegativeToZero( 短期トール計 - D["KOA028_T_2_3_21"].C - D["KOA028_T_2_4_21"].C - D["KOA028_T_2_5_21"].C - D["KOA028_T_2_6_21"].C ) );
				}
				// Row 22 of column 9 is the pool minus the three rows, passed through
				// NegativeToZero.
				D["KOA028_T_2_9_22"].C =  Utility.NegativeToZero( ( D["KOA028_T_2_9_0"].C - ( D["KOA028_T_2_9_7"].C + D["KOA028_T_2_9_14"].C + D["KOA028_T_2_9_21"].C ) ) );

				// Column 7 is last in the chain, and its availability deducts columns 3, 4, 5, 6
				// and 9.
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_7_7" ) )
				{
					D["KOA028_T_2_7_7"].C = Math.Min( D["KOA028_T_2_7_0"].C,
			 														 Utility.NegativeToZero( D["KOA028_T_2_1_7"].C - D["KOA028_T_2_3_7"].C - D["KOA028_T_2_4_7"].C - D["KOA028_T_2_5_7"].C - D["KOA028_T_2_6_7"].C - D["KOA028_T_2_9_7"].C ) );
				}
				decimal 生命一般介護医療計 = D["KOA028_T_2_7_7"].C  ;
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_7_14" ) )
				{
					D["KOA028_T_2_7_14"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_7_0"].C - 生命一般介護医療計 ),
			  														    Utility.NegativeToZero( D["KOA028_T_2_1_14"].C - D["KOA028_T_2_3_14"].C - D["KOA028_T_2_4_14"].C - D["KOA028_T_2_5_14"].C - D["KOA028_T_2_6_14"].C - D["KOA028_T_2_9_14"].C ) );
				}
				生命一般介護医療計 += D["KOA028_T_2_7_14"].C  ;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_7_21" ) )
				{
					D["KOA028_T_2_7_21"].C = Math.Min( Utility.NegativeToZero( D["KOA028_T_2_7_0"].C - 生命一般介護医療計 ),
			  														     Utility.NegativeToZero( 短期トール計 - D["KOA028_T_2_3_21"].C - D["KOA028_T_2_4_21"].C - D["KOA028_T_2_5_21"].C - D["KOA028_T_2_6_21"].C - D["KOA028_T_2_9_21"].C ) );
				}
				生命一般介護医療計 += D["KOA028_T_2_7_21"].C ;

				D["KOA028_T_2_7_22"].C =  Utility.NegativeToZero( D["KOA028_T_2_7_0"].C - 生命一般介護医療計 );

				// This adds the KOA026 amounts that were subtracted when building the column-6
				// pool back onto the column-6 shares.
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_24" ) )
				{
					D["KOA028_T_2_3_24"].C = D["KOA028_T_2_6_7"].C + D["KOA028_T_2_6_14"].C + D["KOA028_T_2_6_21"].C + D["KOA026_T_2_5_1"].C + D["KOA026_T_2_5_2"].C;
				}

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_26" ) )
				{
					D["KOA028_T_2_3_26"].C = D["KOA028_T_2_9_7"].C + D["KOA028_T_2_9_14"].C + D["KOA028_T_2_9_21"].C + D["KOA026_T_2_5_4"].C;
				}

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_3_25" ) )
				{
					D["KOA028_T_2_3_25"].C = D["KOA028_T_2_7_7"].C + D["KOA028_T_2_7_14"].C + D["KOA028_T_2_7_21"].C + D["KOA026_T_2_5_3"].C;
				}

				// Rows that only column 3 can fill copy that value into row 2.
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_1" ) )
				{
					D["KOA028_T_2_2_1"].C = D["KOA028_T_2_3_1"].C;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_2" ) )
				{
					D["KOA028_T_2_2_2"].C = D["KOA028_T_2_3_2"].C;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_3" ) )
				{
					D["KOA028_T_2_2_3"].C = D["KOA028_T_2_3_3"].C;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_4" ) )
				{
					D["KOA028_T_2_2_4"].C = D["KOA028_T_2_3_4"].C;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_5" ) )
				{
					D["KOA028_T_2_2_5"].C = D["KOA028_T_2_3_5"].C;
				}
				// Rows served by several columns sum every column that writes to them.
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_6" ) )
				{
					D["KOA028_T_2_2_6"].C = D["KOA028_T_2_3_6"].C + D["KOA028_T_2_4_6"].C + D["KOA028_T_2_5_6"].C;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_7" ) )
				{
					D["KOA028_T_2_2_7"].C = D["KOA028_T_2_3_7"].C + D["KOA028_T_2_4_7"].C + D["KOA028_T_2_5_7"].C + D["KOA028_T_2_6_7"].C + D["KOA028_T_2_7_7"].C + D["KOA028_T_2_9_7"].C ;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_8" ) )
				{
					D["KOA028_T_2_2_8"].C = D["KOA028_T_2_3_8"].C;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_9" ) )
				{
					D["KOA028_T_2_2_9"].C = D["KOA028_T_2_3_9"].C;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_10" ) )
				{
					D["KOA028_T_2_2_10"].C = D["KOA028_T_2_3_10"].C;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_11" ) )
				{
					D["KOA028_T_2_2_11"].C = D["KOA028_T_2_3_11"].C;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_12" ) )
				{
					D["KOA028_T_2_2_12"].C = D["KOA028_T_2_3_12"].C;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_13" ) )
				{
					D["KOA028_T_2_2_13"].C = D["KOA028_T_2_3_13"].C + D["KOA028_T_2_4_13"].C + D["KOA028_T_2_5_13"].C;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_14" ) )
				{
					D["KOA028_T_2_2_14"].C = D["KOA028_T_2_3_14"].C + D["KOA028_T_2_4_14"].C + D["KOA028_T_2_5_14"].C + D["KOA028_T_2_6_14"].C + D["KOA028_T_2_7_14"].C + D["KOA028_T_2_9_14"].C;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_15" ) )
				{
					D["KOA028_T_2_2_15"].C = D["KOA028_T_2_3_15"].C;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_16" ) )
				{
					D["KOA028_T_2_2_16"].C = D["KOA028_T_2_3_16"].C;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_17" ) )
				{
					D["KOA028_T_2_2_17"].C = D["KOA028_T_2_3_17"].C;
				}

				// KOA128_T_3_3_44 is the smaller of the row-19 allocation and KOA028_T_2_1_19.
				D["KOA128_T_3_3_44"].C =   D["KOA028_T_2_3_19"].C > D["KOA028_T_2_1_19"].C  ? D["KOA028_T_2_1_19"].C  : D["KOA028_T_2_3_19"].C;

				// Any excess over KOA028_T_2_1_19 fills KOA128_T_3_3_41 up to KOA128_T_3_1_41 and
				// then overflows into KOA128_T_3_3_42. Example: 900 against 500 leaves 400, and
				// with a cap of 300 the split is 300 and 100.
				if( D["KOA028_T_2_3_19"].C > D["KOA028_T_2_1_19"].C )
				{
					if( (D["KOA028_T_2_3_19"].C - D["KOA028_T_2_1_19"].C) > D["KOA128_T_3_1_41"].C )
					{
						D["KOA128_T_3_3_41"].C = D["KOA128_T_3_1_41"].C;
						D["KOA128_T_3_3_42"].C = D["KOA028_T_2_3_19"].C - D["KOA028_T_2_1_19"].C -D["KOA128_T_3_3_41"].C;
					}
					else
					{
						D["KOA128_T_3_3_41"].C = D["KOA028_T_2_3_19"].C - D["KOA028_T_2_1_19"].C;
						D["KOA128_T_3_3_42"].C = 0;
					}
				}
				else
				{
					D["KOA128_T_3_3_41"].C = 0;
					D["KOA128_T_3_3_42"].C = 0;
				}

				// Row 8 is what remains of row 1 after the amounts used in row 2.
				D["KOA128_T_3_2_41"].C = D["KOA128_T_3_3_41"].C;
				D["KOA128_T_3_2_42"].C = D["KOA128_T_3_3_42"].C;
				D["KOA128_T_3_8_41"].C = D["KOA128_T_3_1_41"].C - D["KOA128_T_3_2_41"].C;
				D["KOA128_T_3_8_42"].C = D["KOA128_T_3_1_42"].C - D["KOA128_T_3_2_42"].C;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_18" ) )
				{
					D["KOA028_T_2_2_18"].C = D["KOA028_T_2_3_18"].C;
				}

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_19" ) )
				{
					// Under 損失震災, row 2 shows only the part capped at KOA028_T_2_1_19.
					D["KOA028_T_2_2_19"].C = ( SinkokuKind == Table_KKIHON.SinkokuKind.損失震災 ) ? D["KOA128_T_3_3_44"].C : D["KOA028_T_2_3_19"].C;
				}

				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_20" ) )
				{
					D["KOA028_T_2_2_20"].C = D["KOA028_T_2_3_20"].C + D["KOA028_T_2_4_20"].C + D["KOA028_T_2_5_20"].C;
				}

				// Each column's row-21 amount is split in turn. The part within the unused
				// KOA028_T_2_1_21 goes to field 46, and the excess goes to field 43. Columns use
				// that capacity in the order 3, 4, 5, 6, 9, 7.
				if( D["KOA028_T_2_3_21"].C == 0 )
				{
					D["KOA128_T_3_3_46"].C = 0;
					D["KOA128_T_3_3_43"].C = 0;
				}
				else if( D["KOA028_T_2_3_21"].C > D["KOA028_T_2_1_21"].C )
				{
	 				D["KOA128_T_3_3_46"].C = D["KOA028_T_2_1_21"].C;
					D["KOA128_T_3_3_43"].C = D["KOA028_T_2_3_21"].C -D["KOA128_T_3_3_46"].C;
				}
				else
				{
	 				D["KOA128_T_3_3_46"].C = D["KOA028_T_2_3_21"].C;
					D["KOA128_T_3_3_43"].C = 0;
				}

				// The capacity left for column 4 is KOA028_T_2_1_21 minus the column-3 share.
				if( D["KOA028_T_2_4_21"].C == 0 )
				{
					D["KOA128_T_3_4_46"].C = 0;
					D["KOA128_T_3_4_43"].C = 0;
				}
				else if( D["KOA028_T_2_4_21"].C > (D["KOA028_T_2_1_21"].C - D["KOA128_T_3_3_46"].C) )
				{
					D["KOA128_T_3_4_46"].C = D["KOA028_T_2_1_21"].C - D["KOA128_T_3_3_46"].C;
					D["KOA128_T_3_4_43"].C = D["KOA028_T_2_4_21"].C -D["KOA128_T_3_4_46"].C;
				}
				else
				{
	 				D["KOA128_T_3_4_46"].C = D["KOA028_T_2_4_21"].C;
					D["KOA128_T_3_4_43"].C = 0;
				}

				if( D["KOA028_T_2_5_21"].C == 0 )
				{
					D["KOA128_T_3_5_46"].C = 0;
					D["KOA128_T_3_5_43"].C = 0;
				}
				else if( D["KOA028_T_2_5_21"].C > (D["KOA028_T_2_1_21"].C - D["KOA128_T_3_3_46"].C - D["KOA128_T_3_4_46"].C) )
				{
					D["KOA128_T_3_5_46"].C = D["KOA028_T_2_1_21"].C - D["KOA128_T_3_3_46"].C- D["KOA128_T_3_4_46"].C;
					D["KOA128_T_3_5_43"].C = D["KOA028_T_2_5_21"].C -D["KOA128_T_3_5_46"].C;
				}
				else
				{
	 				D["KOA128_T_3_5_46"].C = D["KOA028_T_2_5_21"].C;
					D["KOA128_T_3_5_43"].C = 0;
				}

				// This is the capacity left after columns 3, 4 and 5. It shrinks again below after
				// column 6 and after column 9.
				decimal 所得残チ計その他
					= D["KOA028_T_2_1_21"].C - D["KOA128_T_3_3_46"].C- D["KOA128_T_3_4_46"].C - D["KOA128_T_3_5_46"].C;

				if( D["KOA028_T_2_6_21"].C == 0 )
				{
					D["KOA128_T_3_6_46"].C = 0;
					D["KOA128_T_3_6_43"].C = 0;
				}
				else if( D["KOA028_T_2_6_21"].C > 所得残チ計その他 )
				{
					D["KOA128_T_3_6_46"].C = 所得残チ計その他;
					D["KOA128_T_3_6_43"].C = D["KOA028_T_2_6_21"].C -D["KOA128_T_3_6_46"].C;
				}
				else
				{
					D["KOA128_T_3_6_46"].C = D["KOA028_T_2_6_21"].C;
					D["KOA128_T_3_6_43"].C = 0;
				}

				decimal 所得残チ計その他２
					= 所得残チ計その他 - D["KOA128_T_3_6_46"].C;

				// This test uses >= where the earlier columns use >. On equality both branches
				// store the full amount in 46 and zero in 43, so the results match.
				if( D["KOA028_T_2_9_21"].C == 0 )
				{
					D["KOA128_T_3_9_46"].C = 0;
					D["KOA128_T_3_9_43"].C = 0;
				}
				else if( D["KOA028_T_2_9_21"].C >= 所得残チ計その他２ )
				{
					D["KOA128_T_3_9_46"].C = 所得残チ計その他２;
					D["KOA128_T_3_9_43"].C = D["KOA028_T_2_9_21"].C -D["KOA128_T_3_9_46"].C;
				}
				else
				{
					D["KOA128_T_3_9_46"].C = D["KOA028_T_2_9_21"].C;
					D["KOA128_T_3_9_43"].C = 0;
				}

 				decimal 所得残チ計その他３
					= 所得残チ計その他２ - D["KOA128_T_3_9_46"].C;

				if( D["KOA028_T_2_7_21"].C == 0 )
				{
					D["KOA128_T_3_7_46"].C = 0;
					D["KOA128_T_3_7_43"].C = 0;
				}
				else if( D["KOA028_T_2_7_21"].C >= 所得残チ計その他３ )
				{
					D["KOA128_T_3_7_46"].C = 所得残チ計その他３;
					D["KOA128_T_3_7_43"].C = D["KOA028_T_2_7_21"].C -D["KOA128_T_3_7_46"].C;
				}
				else
				{
					D["KOA128_T_3_7_46"].C = D["KOA028_T_2_7_21"].C;
					D["KOA128_T_3_7_43"].C = 0;
				}

				// Field 43 totals are summed, and row 8 keeps what KOA128_T_3_1_43 has left.
				D["KOA128_T_3_2_43"].C = D["KOA128_T_3_3_43"].C +D["KOA128_T_3_4_43"].C +D["KOA128_T_3_5_43"].C +
					D["KOA128_T_3_6_43"].C +	D["KOA128_T_3_7_43"].C  +D["KOA128_T_3_9_43"].C;
				D["KOA128_T_3_8_43"].C = D["KOA128_T_3_1_43"].C - D["KOA128_T_3_2_43"].C;


				if( Utility.DataFieldInputCheck( D, "KOA028_T_2_2_21" ) )
				{
					// Under 損失震災, row 2 shows only the field 46 parts, which lie within
					// KOA028_T_2_1_21. Otherwise it sums the column values directly.
					D["KOA028_T_2_2_21"].C = ( SinkokuKind == Table_KKIHON.SinkokuKind.損失震災 ) ?
						D["KOA128_T_3_3_46"].C  + D["KOA128_T_3_4_46"].C  +  D["KOA128_T_3_5_46"].C +
						D["KOA128_T_3_9_46"].C  + D["KOA128_T_3_6_46"].C  +  D["KOA128_T_3_7_46"].C :
						D["KOA028_T_2_3_21"].C + D["KOA028_T_2_4_21"].C  +  D["KOA028_T_2_5_21"].C  + D["KOA028_T_2_6_21"].C + D["KOA028_T_2_7_21"].C + D["KOA028_T_2_9_21"].C;
				}



				// Each row-8 field is row 1 minus row 2, with no clamp, so it can go negative.
				D["KOA028_T_2_8_8"].C = D["KOA028_T_2_1_8"].C  - D["KOA028_T_2_2_8"].C;
				D["KOA028_T_2_8_9"].C = D["KOA028_T_2_1_9"].C  - D["KOA028_T_2_2_9"].C;
				D["KOA028_T_2_8_10"].C = D["KOA028_T_2_1_10"].C - D["KOA028_T_2_2_10"].C;
				D["KOA028_T_2_8_11"].C = D["KOA028_T_2_1_11"].C - D["KOA028_T_2_2_11"].C;
				D["KOA028_T_2_8_12"].C = D["KOA028_T_2_1_12"].C - D["KOA028_T_2_2_12"].C;
				D["KOA028_T_2_8_13"].C = D["KOA028_T_2_1_13"].C - D["KOA028_T_2_2_13"].C;
				D["KOA028_T_2_8_14"].C = D["KOA028_T_2_1_14"].C - D["KOA028_T_2_2_14"].C;
				D["KOA028_T_2_8_15"].C = D["KOA028_T_2_1_15"].C - D["KOA028_T_2_2_15"].C;
				D["KOA028_T_2_8_16"].C = D["KOA028_T_2_1_16"].C - D["KOA028_T_2_2_16"].C;
				D["KOA028_T_2_8_17"].C = D["KOA028_T_2_1_17"].C - D["KOA028_T_2_2_17"].C;
				D["KOA028_T_2_8_18"].C = D["KOA028_T_2_1_18"].C - D["KOA028_T_2_2_18"].C;
				D["KOA028_T_2_8_19"].C = D["KOA028_T_2_1_19"].C - D["KOA028_T_2_2_19"].C;
				D["KOA028_T_2_8_20"].C = D["KOA028_T_2_1_20"].C - D["KOA028_T_2_2_20"].C;
				D["KOA028_T_2_8_21"].C = D["KOA028_T_2_1_21"].C - D["KOA028_T_2_2_21"].C;

				#region - 所得控除額 -
				if( Utility.DataFieldInputCheck( D, "KOA028_T_3_1_1" ) )
				{
					// This sums the unused row-22 remainders of all six pools.
					D["KOA028_T_3_1_1"].C = D["KOA028_T_2_3_22"].C + D["KOA028_T_2_4_22"].C + D["KOA028_T_2_5_22"].C + D["KOA028_T_2_6_22"].C + D["KOA028_T_2_7_22"].C + D["KOA028_T_2_9_22"].C;
				}

				#endregion - 所得控除額 -

				// Both fields are written whatever attribute was set for them at the top.
				D["KOA028_T_3_1_2"].C = D["KOS022_T_2_2_11"].C - D["KOS022_T_2_2_13"].C;
				D["KOA128_T_2_1_1"].C = D["KOS022_T_2_2_13"].C;
					

				#region - 配偶者特別控除 -

				// A positive KOA028_T_2_4_22 is split at KODE01_T_1_6_10. For example, 500 against
				// 200 gives 300 above and 200 below.
				if( Utility.DataFieldInputCheck( D, "KOA028_T_4_1_1" ) )
				{
					D["KOA028_T_4_1_1"].C = D["KOA028_T_2_4_22"].C <= 0 ? 0 : Utility.NegativeToZero( D["KOA028_T_2_4_22"].C - D["KODE01_T_1_6_10"].C );
				}

				if( Utility.DataFieldInputCheck( D, "KOA028_T_4_1_2" ) )
				{
					D["KOA028_T_4_1_2"].C = D["KOA028_T_2_4_22"].C <= 0 ? 0 : Math.Min( D["KOA028_T_2_4_22"].C, D["KODE01_T_1_6_10"].C );
				}

				// These flags split KOA028_T_2_5_22 in three tiers: KODE01_T_1_6_15 first, then
				// KODE01_T_1_6_14, then the rest. Example: 1000 with 300 and 400 gives 300, 400
				// and 300.
				bool M119_1 = D["KOA028_T_2_5_22"].C <= 0;
				bool M119_2 = D["KOA028_T_2_5_22"].C <= D["KODE01_T_1_6_15"].C;
				bool M119_3 = D["KOA028_T_2_5_22"].C - D["KODE01_T_1_6_15"].C <= D["KODE01_T_1_6_14"].C;

				if( Utility.DataFieldInputCheck( D, "KOA028_T_4_1_3" ) )
				{
					D["KOA028_T_4_1_3"].C = ( M119_1 || M119_2 || M119_3 ) ? 0 : D["KOA028_T_2_5_22"].C - D["KODE01_T_1_6_14"].C - D["KODE01_T_1_6_15"].C;
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_4_1_4" ) )
				{
					D["KOA028_T_4_1_4"].C = ( M119_1 || M119_2  ) ? 0 :	( M119_3 ? D["KOA028_T_2_5_22"].C  - D["KODE01_T_1_6_15"].C : D["KODE01_T_1_6_14"].C );
				}
				if( Utility.DataFieldInputCheck( D, "KOA028_T_4_1_5" ) )
				{
					D["KOA028_T_4_1_5"].C = M119_1 ?
						0 :
						( M119_2 ? D["KOA028_T_2_5_22"].C : D["KODE01_T_1_6_15"].C );
				}

				#region - 差引金額 -
				
				// Each tier is reduced by a matching KOA026 amount and passed through
				// NegativeToZero.
				D["KOA028_T_4_3_1"].C = Utility.NegativeToZero( D["KOA028_T_4_1_1"].C - D["KOA026_T_1_6_1"].C );
				D["KOA028_T_4_3_2"].C = Utility.NegativeToZero( D["KOA028_T_4_1_2"].C - D["KOA026_T_1_6_2"].C );
				D["KOA028_T_4_3_3"].C = Utility.NegativeToZero( D["KOA028_T_4_1_3"].C - D["KOA026_T_1_6_4"].C );
				D["KOA028_T_4_3_4"].C = Utility.NegativeToZero( D["KOA028_T_4_1_4"].C - D["KOA026_T_1_6_5"].C );
				D["KOA028_T_4_3_5"].C = Utility.NegativeToZero( D["KOA028_T_4_1_5"].C - D["KOA026_T_1_6_6"].C );

				#endregion - 差引金額 -

				#region - 短期残額 -

				// All the 短期残額 steps consume the same KOA024_T_10_1_16 capacity in order. Example:
				// a capacity of 500 with tier 1 at 300 and tier 2 at 400 gives 300, then Min(400,
				// 200) = 200.
				decimal 短期残額１ = Utility.NegativeToZero( Math.Min( D["KOA028_T_4_3_1"].C, D["KOA024_T_10_1_16"].C ) );

				if( Utility.DataFieldInputCheck( D, "KOA028_T_5_1_1" ) )
				{
					// This stores the part of the tier not covered by the capacity, passed to
					// Utility.RoundDown with 3.
					D["KOA028_T_5_1_1"].C = Utility.RoundDown( D["KOA028_T_4_3_1"].C -  短期残額１, 3 );
				}

				decimal 短期残額２ = Utility.NegativeToZero( Math.Min( D["KOA028_T_4_3_2"].C, D["KOA024_T_10_1_16"].C - 短期残額１ ) );

				if( Utility.DataFieldInputCheck( D, "KOA028_T_5_1_2" ) )
				{
					D["KOA028_T_5_1_2"].C = Utility.RoundDown(  D["KOA028_T_4_3_2"].C - 短期残額２, 3 );
				}


				decimal 短期残額３ = Utility.NegativeToZero( Math.Min( D["KOA028_T_4_3_3"].C, D["KOA024_T_10_1_16"].C - 短期残額１ - 短期残額２ ) );

				if( Utility.DataFieldInputCheck( D, "KOA028_T_5_1_3" ) )
				{
					D["KOA028_T_5_1_3"].C = Utility.RoundDown(  D["KOA028_T_4_3_3"].C - 短期残額３, 3 );
				}

				decimal 短期残額４ = Utility.NegativeToZero( Math.Min( D["KOA028_T_4_3_4"].C, D["KOA024_T_10_1_16"].C - 短期残額１ - 短期残額２ - 短期残額３  ) );

				if( Utility.DataFieldInputCheck( D, "KOA028_T_5_1_4" ) )
				{
					D["KOA028_T_5_1_4"].C = Utility.RoundDown(  D["KOA028_T_4_3_4"].C - 短期残額４, 3 );
				}

				decimal 短期残額５ = Utility.NegativeToZero( Math.Min( D["KOA028_T_4_3_5"].C, D["KOA024_T_10_1_16"].C - 短期残額１ - 短期残額２ - 短期残額３ - 短期残額４ ) );

				if( Utility.DataFieldInputCheck( D, "KOA028_T_5_1_5" ) )
				{
					D["KOA028_T_5_1_5"].C = Utility.RoundDown(  D["KOA028_T_4_3_5"].C - 短期残額５, 3 );
				}

				decimal 短期残額６＿中立変数上 = 0;
				decimal 短期残額６＿中立変数下 = 0;
				decimal Ｍ130_短期 = 0;

				// KOA028_T_2_6_22 is split at Ｍ130_短期. For example, 800 against 300 gives 500
				// upper and 300 lower, while 200 gives 0 upper and 200 lower.
				Ｍ130_短期 = Utility.NegativeToZero(  D["KOA027_T_1_5_17"].C - D["KOA026_T_2_5_2"].C );
				if( D["KOA028_T_2_6_22"].C < Ｍ130_短期 )
				{
					短期残額６＿中立変数上 = 0;
					短期残額６＿中立変数下 = D["KOA028_T_2_6_22"].C ;
				}
				else
				{
					短期残額６＿中立変数上 = D["KOA028_T_2_6_22"].C - Ｍ130_短期;
					短期残額６＿中立変数下 = Ｍ130_短期;
				}

				// The upper part claims capacity before the lower part does.
				decimal 短期残額６ = Utility.NegativeToZero( Math.Min( 短期残額６＿中立変数上, D["KOA024_T_10_1_16"].C - 短期残額１ - 短期残額２ - 短期残額３ - 短期残額４ - 短期残額５ ) );

				if( Utility.DataFieldInputCheck( D, "KOA028_T_5_1_6" ) )
				{
					D["KOA028_T_5_1_6"].C = Utility.RoundDown( 短期残額６＿中立変数上 -  短期残額６, 3 );
				}

				decimal 短期残額７ = Utility.NegativeToZero( Math.Min( 短期残額６＿中立変数下,
					D["KOA024_T_10_1_16"].C - 短期残額１ - 短期残額２ - 短期残額３ - 短期残額４ - 短期残額５ - 短期残額６ ) );

				if( Utility.DataFieldInputCheck( D, "KOA028_T_5_1_7" ) )
				{
					D["KOA028_T_5_1_7"].C = Utility.RoundDown( 短期残額６＿中立変数下 -  短期残額７, 3 );
				}


				// The column-9 remainder claims capacity after both parts of column 6.
				decimal 短期残額１０ = Utility.NegativeToZero( Math.Min( D["KOA028_T_2_9_22"].C, D["KOA024_T_10_1_16"].C
					- 短期残額１ - 短期残額２ - 短期残額３ - 短期残額４ - 短期残額５ - 短期残額６ - 短期残額７ ) );

				if( Utility.DataFieldInputCheck( D, "KOA028_T_5_1_10" ) )
				{
					D["KOA028_T_5_1_10"].C = Utility.RoundDown(  D["KOA028_T_2_9_22"].C - 短期残額１０, 3 );
				}
				
				decimal 短期残額７１０計 = 短期残額７ + 短期残額１０;

				// The row-8 field uses the column-7 remainder and claims capacity last, after
				// 短期残額７ and 短期残額１０.
				decimal 短期残額３１ = Utility.NegativeToZero( Math.Min( D["KOA028_T_2_7_22"].C, D["KOA024_T_10_1_16"].C 
					- 短期残額１ - 短期残額２ - 短期残額３ - 短期残額４ - 短期残額５ - 短期残額６ - 短期残額７１０計 ) );

				if( Utility.DataFieldInputCheck( D, "KOA028_T_5_1_8" ) )
				{
					D["KOA028_T_5_1_8"].C = Utility.RoundDown(  D["KOA028_T_2_7_22"].C - 短期残額３１, 3 );
				}

				#endregion - 短期残額 -

				#region - 短期振替金 -

				// Each stored field is a fixed multiple of its 5_1 counterpart.
				D["KOA028_T_5_2_1"].C =  D["KOA028_T_5_1_1"].C * 0.3m;
				D["KOA028_T_5_2_2"].C =  D["KOA028_T_5_1_2"].C * 0.15m;
				D["KOA028_T_5_2_3"].C =  D["KOA028_T_5_1_3"].C * 0.15m;

				// Both formulas meet at the limit: 20,000,000 × 0.1 and 20,000,000 × 0.15 -
				// 1,000,000 are both 2,000,000. The next line behaves the same at 60,000,000,
				// where both give 6,000,000.
				D["KOA028_T_5_2_4"].C =  D["KOA028_T_5_1_4"].C <= 20000000  ? Utility.NegativeToZero( D["KOA028_T_5_1_4"].C * 0.1m ) :  Utility.NegativeToZero( D["KOA028_T_5_1_4"].C * 0.15m - 1000000);
				D["KOA028_T_5_2_5"].C =  D["KOA028_T_5_1_5"].C <= 60000000  ? Utility.NegativeToZero( D["KOA028_T_5_1_5"].C * 0.1m ) :  Utility.NegativeToZero( D["KOA028_T_5_1_5"].C * 0.15m - 3000000);

				D["KOA028_T_5_2_6"].C =  D["KOA028_T_5_1_6"].C * 0.15m;
				D["KOA028_T_5_2_7"].C =  D["KOA028_T_5_1_7"].C * 0.07m;
				D["KOA028_T_5_2_10"].C = D["KOA028_T_5_1_10"].C * 0.07m;
				D["KOA028_T_5_2_8"].C =  D["KOA028_T_5_1_8"].C * 0.15m;

 				decimal 短期振替金等計 = 0 ;

				// The keys are built by concatenation, so this sums 5_2_1 through 5_2_8. All eight
				// must already be assigned, including 5_2_8, which is written just above.
				for( int i = 1;  i<=8; i++ )
				{	
					短期振替金等計 += D["KOA028_T_5_2_"+Convert.ToString( i )].C;
				}
				// 5_2_10 lies outside the loop range and is added separately.
				D["KOA028_T_5_2_9"].C = 短期振替金等計  + D["KOA028_T_5_2_10"].C;

				#endregion - 短期振替金 -
				#endregion - 配偶者特別控除 -

				#region - 空欄繰越控除不足額 -
				// These locals feed only the KOA028_T_2_1_27 and KOA028_T_2_1_30 branches below.
				decimal 繰越１＿中立変数 = Utility.PositiveToZero( D["KOA027_T_2_7_1"].C + D["KOA027_T_2_7_2"].C + D["KOA027_T_2_7_3"].C + D["KOA027_T_2_7_5"].C + D["KOA027_T_2_7_7"].C );
				decimal 震２＿中立変数   = Utility.PositiveToZero( D["KOA027_T_2_7_6"].C );
				decimal 震４計＿中立変数上 = Math.Max( 震２＿中立変数, -D["KOA128_T_1_4_1"].C );

				// These two fields are nonzero only for 損失震災 combined with 青色. Every other
				// combination zeroes them.
				if( SinkokuKind == Table_KKIHON.SinkokuKind.損失震災 && GAoSiroKubun == Table_KKIHON.AoSiro.青色 )
				{
					if( D["KOA128_T_1_1_2"].C != 0 )
					{
						// When KOA128_T_1_1_2 is set, the branch depends first on KOA028_T_1_6_4
						// and then on the sign of KOA027_T_2_7_8.
						if( D["KOA028_T_1_6_4"].C == 0 )
						{
							D["KOA028_T_2_1_27"].C = - 繰越１＿中立変数;
							D["KOA028_T_2_1_30"].C = - 震２＿中立変数;
						}
						else if( D["KOA027_T_2_7_8"].C < 0 )
						{
							D["KOA028_T_2_1_27"].C = D["KOA028_T_1_6_2"].C + 震２＿中立変数;
							D["KOA028_T_2_1_30"].C = - 震２＿中立変数;
						}
						else
						{
							D["KOA028_T_2_1_27"].C = 0;
							D["KOA028_T_2_1_30"].C = 0;
						}
					}
					else if( D["KOA128_T_1_1_1"].C != 0 )
					{
						// Example: KOA128_T_1_1_1 = -500 and 震４計＿中立変数上 = -200 give 300 and 200.
						if( D["KOA128_T_1_1_1"].C < 震４計＿中立変数上 )
						{
							D["KOA028_T_2_1_27"].C = - ( D["KOA128_T_1_1_1"].C - 震４計＿中立変数上 );
							D["KOA028_T_2_1_30"].C = - 震４計＿中立変数上;
						}
						else
						{
							D["KOA028_T_2_1_27"].C = 0;
							D["KOA028_T_2_1_30"].C = - D["KOA128_T_1_1_1"].C ;
						}
					}
					else
					{
						D["KOA028_T_2_1_27"].C = 0;
						D["KOA028_T_2_1_30"].C = 0;
					}
				}
				else
				{
					D["KOA028_T_2_1_27"].C = 0;
					D["KOA028_T_2_1_30"].C = 0;
				}

				// The next two fields apply only to 損失震災 combined with 白色. They hold the negated
				// totals of each KOA128 pair.
				D["KOA028_T_2_1_28"].C = ( SinkokuKind == Table_KKIHON.SinkokuKind.損失震災 && GAoSiroKubun == Table_KKIHON.AoSiro.白色 )
					? -( D["KOA128_T_1_6_1"].C + D["KOA128_T_1_6_2"].C ) : 0;
				D["KOA028_T_2_1_29"].C = ( SinkokuKind == Table_KKIHON.SinkokuKind.損失震災 && GAoSiroKubun == Table_KKIHON.AoSiro.白色 )
					? -( D["KOA128_T_1_5_1"].C + D["KOA128_T_1_5_2"].C ) : 0;

				#endregion - 空欄繰越控除不足額  -
				#endregion - 所得・所得控除内訳 -
				#endregion - 合計所得金額計算(２－３) -
			}
			catch( Exception e )
			{
				// Any failure inside the pass surfaces as a LambdaException that carries the
				// original exception. Fields written before the failure stay in D.
				throw new LambdaException( "KOA028 Calc Error", e );
			}
		}
	}
}
