using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 基本情報の入力画面（入力する作業用項目のタブと、表ごとのタブに項目を並べる）
    /// </summary>
    public partial class Table_KKIHON : FormMDIBase
    {
        /// <summary>表ごとのタブ（画面の Controls[0]）</summary>
        public TabControl tabControl1;

        /// <summary>帳票メニューが従っている申告の種類・青白区分・申告区分</summary>
        private string _menuState;

        /// <summary>データを設定し、項目をタブに並べます</summary>
        public Table_KKIHON(DataManager D_)
        {
            D = D_;
            // 申告の種類・青白区分・納税者の氏名と生年月日などは作業用項目に入力し、計算（CalculateKKIHON）が基本情報へ写す
            tabControl1 = LayoutTabs("X_KKIHON_T_1_22_1", "X_KKIHON_T_1_23_1", "X_NOZEISHANM", "X_DAIHYONM",
                "X_BIRTHDAYera", "X_BIRTHDAYyy", "X_BIRTHDAYmm", "X_BIRTHDAYdd", "X_ZEIMUSHOzeimushoNM");
            // Taken after the tabs are laid out, so the first DataChanged compares against the
            // state at opening.
            _menuState = MenuState();
            D.DataChanged += D_DataChanged;
            // Unhooks on close so the DataManager stops calling into a closed form.
            FormClosed += (sender_, e_) => D.DataChanged -= D_DataChanged;
        }

        /// <summary>申告の種類・青白区分・申告区分が変わった時、メイン画面の申告書と決算書のメニューを作り直します</summary>
        private void D_DataChanged(object sender_, EventArgs e_)
        {
            string state = MenuState();
            FormMain main = MdiParent as FormMain;
            // The menus are not rebuilt when the state is unchanged or the form is not inside a
            // FormMain.
            if (state == _menuState || main == null)
            {
                return;
            }
            _menuState = state;
            main.LoadMenuEx(true, false, false, false, false);
            main.KessanChange(true);
        }

        /// <summary>
        /// The three parts are joined with commas, so a change in any one of them gives a different
        /// string.
        /// </summary>
        private string MenuState()
        {
            return GetSinkokuKind(D) + "," + GetAoSiroKubun(D) + "," + GetShinkokuKubun(D);
        }
    }
}
