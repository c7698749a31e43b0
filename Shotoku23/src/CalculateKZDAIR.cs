using System;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Shotoku23
{
	/// <summary>
	/// 計算クラス（課税事業者選択届出書）
	/// </summary>
	public class CalculateKZDAIR : ICalculate
	{
		/// <summary>
		/// 依頼者（代理人）氏名または名称
		/// </summary>
		// 2019.07.27 インボイス対応 名称20→30文字へ
		public static string GetIraishaSimei(DataManager D)
		{
			// Stays empty when the limit check throws, since the catch swallows every failure.
			string ret_ = string.Empty;
			try
			{
				Row row = new Row();
				Cell cell = new Cell();
				// The limit of 60 applies to the taxpayer name and representative name joined by
				// one full-width space.
				cell.MaxInt = 60;
				// LimitInputCheckStr cuts the joined text to at most cell.MaxInt Shift_JIS bytes.
				ret_ = row.LimitInputCheckStr(cell, D["X_NOZEISHANM"].S+"　"+D["X_DAIHYONM"].S);
			}
			catch
			{
			}
			return ret_;
		}
		/// <summary>
		/// フォームの名称を返す
		/// </summary>
		public string FormName
		{
			get
			{
				// This key must match the form name that the rest of the program uses to find this
				// calculation.
				return "KZDAIR";
			}
		}
		/// <summary>
		/// 入力チェック後の再計算処理
		/// </summary>
		/// <param name="eventArgs_"></param>
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			//1 納税地等
			//④署名原本の提出有無
			D["KZDAIR_T_1_1_1"].C=(D["KZDAIR_T_1_1_2"].C==0)?0:4;
			//⑤～⑪税務署等
			D["KZDAIR_T_1_1_5"].S=D["X_ZEIMUSHOzeimushoNM"].S+"税務署長";
			//⑥/①の4)の場合
			D["KZDAIR_T_1_1_6"].S=(D["X_ZEIRISHIKBN"].C==0)?D["X_ZEIRISHINM"].S:D["X_ZEIRISHIJIMUSYONM"].S;
			//⑦/①の4)の場合
			D["KZDAIR_T_1_1_7"].S=D["X_ZEIRISHIJIMUSYONM"].S;
			//⑧
			D["KZDAIR_T_1_1_8"].S=D["X_ZEIRISHIADR"].S;//適格/登録事業所等の所在地等
			//⑨/電話番号の1)
			D["KZDAIR_T_1_1_9"].S=D["X_ZEIRISHITELtel1"].S;
			//⑩/電話番号の2)
			D["KZDAIR_T_1_1_10"].S=D["X_ZEIRISHITELtel2"].S;
			//⑪/電話番号の3)
			D["KZDAIR_T_1_1_11"].S=D["X_ZEIRISHITELtel3"].S;
			//⑯所属
			D["KZDAIR_T_1_1_16"].S=D["X_ZEIRISHISYOZOKU"].S;
			//⑰部等
			D["KZDAIR_T_1_1_17"].S=D["X_ZEIRISHISHIBU"].S;
			//⑱/①の1)の場合
			D["KZDAIR_T_1_1_18"].S=(D["X_ZEIRISHIKBN"].C==0)?D["X_ZEIRISHINumber"].S:D["X_ZEIRISHIHOJINNumber"].S;
			//2 委任状の有無
			//②③委任状の有無
			D["KZDAIR_T_2_1_2"].C=(D["KZDAIR_T_2_1_3"].C==0)?0:4;
			//⑥依頼者（代理人）氏名または名称
			D["KZDAIR_T_2_1_6"].S=GetIraishaSimei(D);//2019.07.27 インボイス対応 名称20→30文字へ
			//⑦住所地
			D["KZDAIR_T_2_1_7"].S=D["X_NOZEISHAADR"].S;
			//⑧電話番号
			D["KZDAIR_T_2_1_8"].S=D["X_NOZEISHATELtel1"].S;
			//⑨電話番号
			D["KZDAIR_T_2_1_9"].S=D["X_NOZEISHATELtel2"].S;
			//⑩電話番号
			D["KZDAIR_T_2_1_10"].S=D["X_NOZEISHATELtel3"].S;
			//3 選択届出事項等(1枚目)
			//①/登録番号の1)
			D["KZDAIR_T_3_1_2"].C=(D["KZDAIR_T_3_1_3"].C==0)?0:4;
			//②/登録番号の2)
			D["KZDAIR_T_3_1_4"].C=(D["KZDAIR_T_3_1_5"].C==0)?0:4;
			//③/登録番号の3)
			D["KZDAIR_T_3_1_8"].C=(D["KZDAIR_T_3_1_9"].C==0)?0:4;
			//選択届出事項等(2枚目)
			//①/登録番号の1)
			D["KZDAIR_T_3_2_2"].C=(D["KZDAIR_T_3_2_3"].C==0)?0:4;
			//②/登録番号の2)
			D["KZDAIR_T_3_2_4"].C=(D["KZDAIR_T_3_2_5"].C==0)?0:4;
			//③/登録番号の3)
			D["KZDAIR_T_3_2_8"].C=(D["KZDAIR_T_3_2_9"].C==0)?0:4;
			//選択届出事項等(3枚目)
			//①/登録番号の1)
			D["KZDAIR_T_3_3_2"].C=(D["KZDAIR_T_3_3_3"].C==0)?0:4;
			//②/登録番号の2)
			D["KZDAIR_T_3_3_4"].C=(D["KZDAIR_T_3_3_5"].C==0)?0:4;
			//③/登録番号の3)
			D["KZDAIR_T_3_3_8"].C=(D["KZDAIR_T_3_3_9"].C==0)?0:4;
		}
	}
}
