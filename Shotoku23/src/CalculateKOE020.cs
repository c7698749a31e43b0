/*
 * Walks every row of table KOE0201 and sets C27 from the integer in C24 through
 * Lambda.Utility.HeiseiSet; any failure is rethrown as a LambdaException tagged KOE020.
 */
using System;
namespace Hand.Fendevio.Shotoku23
{
  /// <summary>
  /// 支所別人員内訳書の計算を行います
  /// </summary>
  public class CalculateKOE020 : Lambda.ICalculate
  {
    #region ICalculate メンバ

    public string FormName
    {
      get
      {
        return "KOE020";
      }
    }

    public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
    {
      try
      {
        foreach (System.Data.DataRow row in D.T.Tables["KOE0201"].Rows)
        {
          // The cast of C24 to int throws on DBNull or a non-int value, which leaves the loop
          // through the outer catch and skips EndEdit.
          row.BeginEdit();
          try
          {
            // 申告提出年月日を元号に変換して表示
            row["C27"] = Lambda.Utility.HeiseiSet((int)row["C24"]);
            
          }
          catch (Exception ex)
          {
            throw ex;
          }
          row.EndEdit();
        }

      }
      catch (Exception ex_)
      {
        throw new Lambda.LambdaException("KOE020 Calc Error", ex_);
      }
    }
    #endregion
  }
}
