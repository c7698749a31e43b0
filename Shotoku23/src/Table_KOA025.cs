/*
 * Input screen with three input-method radio buttons above its fields. Choices 0 and 1 are enabled
 * only when the MainMenu table lists KOB060 as visible. Choice 2 is left as AddOptionButtons
 * created it.
 */
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 申告書Ｂ（税金の計算・住民税等）の入力画面（上に入力方法 KOA025_T_1_0_1 の選択）
    /// </summary>
    public class Table_KOA025 : FormMDIBase
    {
        private readonly RadioButton[] _modeButtons;

        /// <summary>データを設定し、入力方法のラジオボタンと項目を並べます</summary>
        public Table_KOA025(DataManager D_)
        {
            D = D_;
            // 入力方法：0 自動計算、2 手入力。0 と 1 は所得の内訳書（KOB060）を選んでいる時だけ選べる
            _modeButtons = AddOptionButtons("KOA025_T_1_0_1", new[] { "0", "1", "2" }, new[] { "0：自動計算", "1", "2：手入力" });
            // One MainMenu row with ID KOB060 and VISIBLE true is enough. If no row matches,
            // buttons 0 and 1 end up disabled.
            bool isKOB060 = false;
            foreach (DataRow row in D.T.Tables["MainMenu"].Rows)
            {
                isKOB060 |= (string)row["ID"] == "KOB060" && (bool)row["VISIBLE"];
            }
            RadioButtonSet(0, isKOB060);
            RadioButtonSet(1, isKOB060);
            LayoutFields();
        }

        /// <summary>入力方法のラジオボタン index_ を選べる（enabled_ が true）・選べないようにします</summary>
        public void RadioButtonSet(int index_, bool enabled_)
        {
            _modeButtons[index_].Enabled = enabled_;
        }
    }
}
