/*
 * Shows six stacked grids, each under its own header row, bound to tables KOE0701 to KOE0706 of
 * the shared DataManager D, and links them for keyboard entry. DBReDraw rebuilds and rebinds every
 * grid. FormMDIBase_MovingCell watches cells named KOE070_D_{n}_C2 and KOE070_D_{n}_C7, reads the
 * grid number n from the name, and turns Tab/Return or Shift+Tab/Return at a grid's edge into a
 * jump to the neighbouring grid through GetRowList.
 */
#region コンポーネント ディレクティブ

using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

#endregion

namespace Hand.Fendevio.Shotoku23
{
	public class Table_KOE070 : FormMDIBase
	{
		private System.ComponentModel.IContainer components;

        private Row row1;
        private laTextBox laTextBox1;
		private RowList rowList1;
        private laTextBox laTextBox2;
		private RowList rowList2;
        private Row row2;
        private laTextBox laTextBox3;
        private laTextBox laTextBox4;
        private Row row3;
		private RowList rowList3;
        private laTextBox laTextBox5;
        private laTextBox laTextBox6;
        private Row row4;
		private RowList rowList4;
        private laTextBox laTextBox7;
        private laTextBox laTextBox8;
        private Row row5;
		private RowList rowList5;
        private laTextBox laTextBox9;
        private laTextBox laTextBox10;
        private Row row6;
		private RowList rowList6;
        private laTextBox laTextBox11;
        private laTextBox laTextBox12;


		public Table_KOE070()
		{
			InitializeComponent();
		}

		#region
        /// <summary>
        /// Unlike the parameterless constructor, this one stores the DataManager in D, which
        /// DBReDraw reads.
        /// </summary>
        public Table_KOE070(DataManager dataManager_)
		{
			InitializeComponent();
			D = dataManager_;
		}
		#endregion

		#region 登録後の再描画処理
		public override void DBReDraw()
		{
            // Each table goes through CreateInitDBRows with its grid's DesignRowCount (4 for every
            // grid here) before its rows are selected. Select with an empty filter returns all
            // rows, sorted ascending by VIEWIDX.
            D.CreateInitDBRows("KOE0701", rowList1.DesignRowCount);
            rowList1.meisai.DataRows = D.T.Tables["KOE0701"].Select("", "VIEWIDX");
            D.CreateInitDBRows("KOE0702", rowList2.DesignRowCount);
            rowList2.meisai.DataRows = D.T.Tables["KOE0702"].Select("", "VIEWIDX");
            D.CreateInitDBRows("KOE0703", rowList3.DesignRowCount);
            rowList3.meisai.DataRows = D.T.Tables["KOE0703"].Select("", "VIEWIDX");
            D.CreateInitDBRows("KOE0704", rowList4.DesignRowCount);
            rowList4.meisai.DataRows = D.T.Tables["KOE0704"].Select("", "VIEWIDX");
            D.CreateInitDBRows("KOE0705", rowList5.DesignRowCount);
            rowList5.meisai.DataRows = D.T.Tables["KOE0705"].Select("", "VIEWIDX");
            D.CreateInitDBRows("KOE0706", rowList6.DesignRowCount);
            rowList6.meisai.DataRows = D.T.Tables["KOE0706"].Select("", "VIEWIDX");
		}
		#endregion

        /// <summary>
        /// Maps a grid number to its control. The handler below only passes 1 to 6, since it uses
        /// n-1 from grids 2 to 5 and n+1 from grids 2 to 5.
        /// </summary>
        RowList GetRowList(int dbNo_)
        {
            switch (dbNo_)
            {
                case 1:
                    return this.rowList1;
                case 2:
                    return this.rowList2;
                case 3:
                    return this.rowList3;
                case 4:
                    return this.rowList4;
                case 5:
                    return this.rowList5;
                case 6:
                    return this.rowList6;
                // Numbers outside 1 to 6 give null, and the callers would then pass null to
                // MoveFieldNo.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Cases left by break without setting e_.Handled are not taken over by this form.
        /// </summary>
        public override void FormMDIBase_MovingCell(MoveEventArgs e_)
        {
            int dbNo = 0;

            switch (e_.FNo)
            {
                #region
                // Grid 1 has no earlier grid, so only the forward jump to grid 2 and the move to
                // the next row are handled here.
                case "KOE070_D_1_C7":
                    //1枚目の最後のセルでのTab/Returnで、最終行なら2枚目へ、それ以外は次行へ。
                    if (!(e_.KeyEventArgs.Shift == false && (
                        e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Tab ||
                        e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Return))) break;
                    if (GetIsFinalRow())
                    {
                        MoveFieldNo(rowList2, "KOE070_D_2_C2", true);
                        e_.Handled = true;
                    }
                    else if (GetActiveRowIndex() < this.rowList1.meisai.DataRows.Length - 1)
                    {
                        // The index check above stops the move past the last bound row. On row 2
                        // of 4, for example, focus goes to C2 of row 3.
                        MoveFieldNo("KOE070_D_1_C2", GetActiveRowIndex() + 1);
                        e_.Handled = true;
                    }
                    break;
                #endregion
                case "KOE070_D_2_C2":
                case "KOE070_D_3_C2":
                case "KOE070_D_4_C2":
                case "KOE070_D_5_C2":
                    #region
                    // Splitting "KOE070_D_3_C2" on '_' gives KOE070, D, 3, C2, so index 2 yields
                    // dbNo 3.
                    dbNo = Convert.ToInt32(e_.FNo.Split('_')[2]);
                    //先頭行の先頭セルでのShift+Tabで前の表の最後のセルへ
                    if (!(e_.KeyEventArgs.Shift == true &&
                        (e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Tab || e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Return)
                        && GetIsFirstRow())) break;
                    // With dbNo 3, focus goes to grid 2, cell "KOE070_D_2_C7". The false argument
                    // is passed for a backward move, and the true argument for a forward one.
                    MoveFieldNo(GetRowList(dbNo - 1), "KOE070_D_" + Convert.ToString(dbNo - 1) + "_C7", false);
                    e_.Handled = true;
                    break;
                #endregion
                case "KOE070_D_2_C7":
                case "KOE070_D_3_C7":
                case "KOE070_D_4_C7":
                case "KOE070_D_5_C7":
                    #region
                    // This is the same parse as for C2. Here dbNo selects both the next grid and
                    // the current grid's row count.
                    dbNo = Convert.ToInt32(e_.FNo.Split('_')[2]);
                    if (e_.KeyEventArgs.Shift == false && (
                        e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Tab ||
                        e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Return))
                    {
                        if (GetIsFinalRow())
                        {
                            // From grid 5, dbNo+1 is 6, so the jump lands on "KOE070_D_6_C2".
                            MoveFieldNo(GetRowList(dbNo + 1), "KOE070_D_" + Convert.ToString(dbNo + 1) + "_C2", true);
                            e_.Handled = true;
                        }
                        else if (GetActiveRowIndex() < GetRowList(dbNo).meisai.DataRows.Length - 1)
                        {
                            // Concatenating the int dbNo builds the same name Convert.ToString
                            // would, such as "KOE070_D_4_C2".
                            MoveFieldNo("KOE070_D_" + dbNo + "_C2", GetActiveRowIndex() + 1);
                            e_.Handled = true;
                        }
                    }
                    break;
                #endregion
                // Grid 6 names its target directly, without parsing, because its only predecessor
                // is grid 5.
                case "KOE070_D_6_C2":
                    // 先頭行の先頭セルでのShift+Tabで5枚目の最後のセルへ
                    if (!(e_.KeyEventArgs.Shift == true &&
                        (e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Tab || e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Return)
                        && GetIsFirstRow())) break;
                    MoveFieldNo(rowList5, "KOE070_D_5_C7", false);
                    e_.Handled = true;
                    break;
                // Grid 6 is the last grid, so Tab/Return at C7 only advances within it, and
                // nothing happens on its last row.
                case "KOE070_D_6_C7":
                    //6枚目の最後のセルでのTab/Returnで次行へ移動
                    if ((e_.KeyEventArgs.Shift == false && (e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Tab)) ||
                        (e_.KeyEventArgs.Shift == false && (e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Return)))
                    {
                        if (GetActiveRowIndex() < this.rowList6.meisai.DataRows.Length - 1)
                        {
                            MoveFieldNo("KOE070_D_6_C2", GetActiveRowIndex() + 1);
                            e_.Handled = true;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// The components container is disposed only on explicit disposal, before the base form is
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
        /// <summary>
        /// Lays the six header-row and grid pairs out down the form, with headers at Y 1, 196, 392,
        /// 588, 784 and 981. It loads cell definitions from resources and sets DefaultFieldNo to
        /// grid 1's C2 as the starting field. SetChildIndex(…, 0) is applied in turn, so later
        /// calls end up at the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_KOE070));
            this.row1 = new Hand.Fendevio.Lambda.Controls.Row();
            this.laTextBox1 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.rowList1 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.laTextBox2 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.rowList2 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.row2 = new Hand.Fendevio.Lambda.Controls.Row();
            this.laTextBox3 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox4 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.row3 = new Hand.Fendevio.Lambda.Controls.Row();
            this.rowList3 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.laTextBox5 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox6 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.row4 = new Hand.Fendevio.Lambda.Controls.Row();
            this.rowList4 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.laTextBox7 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox8 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.row5 = new Hand.Fendevio.Lambda.Controls.Row();
            this.rowList5 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.laTextBox9 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox10 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.row6 = new Hand.Fendevio.Lambda.Controls.Row();
            this.rowList6 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.laTextBox11 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox12 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.SuspendLayout();
            // 
            // row1
            // 
            this.row1.BackColor = System.Drawing.Color.LightGray;
            this.row1.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Menu;
            this.row1.DataManager = null;
            this.row1.Editor = null;
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells"))));
            this.row1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.row1.IsAtrCalc = false;
            this.row1.IsMoveControl = true;
            this.row1.IsScrollEx = false;
            this.row1.IsStopPaint = false;
            this.row1.Location = new System.Drawing.Point(1, 1);
            this.row1.MDI = null;
            this.row1.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row1.MinusCancelFNoList")));
            this.row1.Name = "row1";
            this.row1.Size = new System.Drawing.Size(527, 23);
            this.row1.TabIndex = 1;
            this.row1.TabStop = false;
            this.row1.Text = "row1";
            // 
            // laTextBox1
            // 
            this.laTextBox1.Cell = null;
            this.laTextBox1.CurrentRecordNum = 0;
            this.laTextBox1.DataItem = null;
            this.laTextBox1.IsInput = false;
            this.laTextBox1.Location = new System.Drawing.Point(277, 110);
            this.laTextBox1.Name = "laTextBox1";
            this.laTextBox1.Size = new System.Drawing.Size(100, 20);
            this.laTextBox1.TabIndex = 2;
            // 
            // rowList1
            // 
            this.rowList1.AlternatingRowColor = System.Drawing.Color.Cornsilk;
            this.rowList1.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList1.ColumnCursorHeight = 0;
            this.rowList1.CurrentRowNum = 0;
            this.rowList1.DataRows = null;
            this.rowList1.DesignRowCount = 4;
            this.rowList1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList1.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.FooterCells"))));
            this.rowList1.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.FooterFixedCells"))));
            this.rowList1.FooterHeight = 21;
            this.rowList1.FooterWidth = 532;
            this.rowList1.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Data1;
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells"))));
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells1"))));
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells2"))));
            this.rowList1.HeaderHeight = 21;
            this.rowList1.HeaderWidth = 532;
            this.rowList1.Location = new System.Drawing.Point(1, 21);
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells1"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells2"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells3"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells4"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells5"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells1"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells2"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells3"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells4"))));
            this.rowList1.Name = "rowList1";
            this.rowList1.RowCursorWidth = 15;
            this.rowList1.ShowColumnCursor = false;
            this.rowList1.ShowRowCursor = true;
            this.rowList1.Size = new System.Drawing.Size(547, 164);
            this.rowList1.TabIndex = 3;
            this.rowList1.Text = "rowList1";
            // 
            // laTextBox2
            // 
            this.laTextBox2.Cell = null;
            this.laTextBox2.CurrentRecordNum = 0;
            this.laTextBox2.DataItem = null;
            this.laTextBox2.IsInput = false;
            this.laTextBox2.Location = new System.Drawing.Point(311, 159);
            this.laTextBox2.Name = "laTextBox2";
            this.laTextBox2.Size = new System.Drawing.Size(100, 20);
            this.laTextBox2.TabIndex = 4;
            // 
            // rowList2
            // 
            this.rowList2.AlternatingRowColor = System.Drawing.Color.Cornsilk;
            this.rowList2.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList2.ColumnCursorHeight = 0;
            this.rowList2.CurrentRowNum = 0;
            this.rowList2.DataRows = null;
            this.rowList2.DesignRowCount = 4;
            this.rowList2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList2.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.FooterCells"))));
            this.rowList2.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.FooterFixedCells"))));
            this.rowList2.FooterHeight = 21;
            this.rowList2.FooterWidth = 532;
            this.rowList2.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Data1;
            this.rowList2.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells"))));
            this.rowList2.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells1"))));
            this.rowList2.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells2"))));
            this.rowList2.HeaderHeight = 21;
            this.rowList2.HeaderWidth = 532;
            this.rowList2.Location = new System.Drawing.Point(1, 216);
            this.rowList2.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells"))));
            this.rowList2.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells1"))));
            this.rowList2.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells2"))));
            this.rowList2.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells3"))));
            this.rowList2.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells4"))));
            this.rowList2.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells5"))));
            this.rowList2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells"))));
            this.rowList2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells1"))));
            this.rowList2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells2"))));
            this.rowList2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells3"))));
            this.rowList2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells4"))));
            this.rowList2.Name = "rowList2";
            this.rowList2.RowCursorWidth = 15;
            this.rowList2.ShowColumnCursor = false;
            this.rowList2.ShowRowCursor = true;
            this.rowList2.Size = new System.Drawing.Size(547, 164);
            this.rowList2.TabIndex = 5;
            this.rowList2.Text = "rowList2";
            // 
            // row2
            // 
            this.row2.BackColor = System.Drawing.Color.LightGray;
            this.row2.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Menu;
            this.row2.DataManager = null;
            this.row2.Editor = null;
            this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells"))));
            this.row2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.row2.IsAtrCalc = false;
            this.row2.IsMoveControl = true;
            this.row2.IsScrollEx = false;
            this.row2.IsStopPaint = false;
            this.row2.Location = new System.Drawing.Point(1, 196);
            this.row2.MDI = null;
            this.row2.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row2.MinusCancelFNoList")));
            this.row2.Name = "row2";
            this.row2.Size = new System.Drawing.Size(385, 23);
            this.row2.TabIndex = 6;
            this.row2.TabStop = false;
            this.row2.Text = "row2";
            // 
            // laTextBox3
            // 
            this.laTextBox3.Cell = null;
            this.laTextBox3.CurrentRecordNum = 0;
            this.laTextBox3.DataItem = null;
            this.laTextBox3.IsInput = false;
            this.laTextBox3.Location = new System.Drawing.Point(277, 273);
            this.laTextBox3.Name = "laTextBox3";
            this.laTextBox3.Size = new System.Drawing.Size(100, 20);
            this.laTextBox3.TabIndex = 7;
            // 
            // laTextBox4
            // 
            this.laTextBox4.Cell = null;
            this.laTextBox4.CurrentRecordNum = 0;
            this.laTextBox4.DataItem = null;
            this.laTextBox4.IsInput = false;
            this.laTextBox4.Location = new System.Drawing.Point(326, 354);
            this.laTextBox4.Name = "laTextBox4";
            this.laTextBox4.Size = new System.Drawing.Size(100, 20);
            this.laTextBox4.TabIndex = 8;
            // 
            // row3
            // 
            this.row3.BackColor = System.Drawing.Color.LightGray;
            this.row3.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Menu;
            this.row3.DataManager = null;
            this.row3.Editor = null;
            this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells"))));
            this.row3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.row3.IsAtrCalc = false;
            this.row3.IsMoveControl = true;
            this.row3.IsScrollEx = false;
            this.row3.IsStopPaint = false;
            this.row3.Location = new System.Drawing.Point(1, 392);
            this.row3.MDI = null;
            this.row3.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row3.MinusCancelFNoList")));
            this.row3.Name = "row3";
            this.row3.Size = new System.Drawing.Size(400, 23);
            this.row3.TabIndex = 9;
            this.row3.TabStop = false;
            this.row3.Text = "row3";
            // 
            // rowList3
            // 
            this.rowList3.AlternatingRowColor = System.Drawing.Color.Cornsilk;
            this.rowList3.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList3.ColumnCursorHeight = 0;
            this.rowList3.CurrentRowNum = 0;
            this.rowList3.DataRows = null;
            this.rowList3.DesignRowCount = 4;
            this.rowList3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList3.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.FooterCells"))));
            this.rowList3.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.FooterFixedCells"))));
            this.rowList3.FooterHeight = 21;
            this.rowList3.FooterWidth = 532;
            this.rowList3.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Data1;
            this.rowList3.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells"))));
            this.rowList3.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells1"))));
            this.rowList3.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells2"))));
            this.rowList3.HeaderHeight = 21;
            this.rowList3.HeaderWidth = 532;
            this.rowList3.Location = new System.Drawing.Point(1, 412);
            this.rowList3.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells"))));
            this.rowList3.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells1"))));
            this.rowList3.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells2"))));
            this.rowList3.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells3"))));
            this.rowList3.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells4"))));
            this.rowList3.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells5"))));
            this.rowList3.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.MeisaiFixedCells"))));
            this.rowList3.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.MeisaiFixedCells1"))));
            this.rowList3.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.MeisaiFixedCells2"))));
            this.rowList3.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.MeisaiFixedCells3"))));
            this.rowList3.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.MeisaiFixedCells4"))));
            this.rowList3.Name = "rowList3";
            this.rowList3.RowCursorWidth = 15;
            this.rowList3.ShowColumnCursor = false;
            this.rowList3.ShowRowCursor = true;
            this.rowList3.Size = new System.Drawing.Size(547, 164);
            this.rowList3.TabIndex = 10;
            this.rowList3.Text = "rowList3";
            // 
            // laTextBox5
            // 
            this.laTextBox5.Cell = null;
            this.laTextBox5.CurrentRecordNum = 0;
            this.laTextBox5.DataItem = null;
            this.laTextBox5.IsInput = false;
            this.laTextBox5.Location = new System.Drawing.Point(232, 475);
            this.laTextBox5.Name = "laTextBox5";
            this.laTextBox5.Size = new System.Drawing.Size(100, 20);
            this.laTextBox5.TabIndex = 11;
            // 
            // laTextBox6
            // 
            this.laTextBox6.Cell = null;
            this.laTextBox6.CurrentRecordNum = 0;
            this.laTextBox6.DataItem = null;
            this.laTextBox6.IsInput = false;
            this.laTextBox6.Location = new System.Drawing.Point(346, 545);
            this.laTextBox6.Name = "laTextBox6";
            this.laTextBox6.Size = new System.Drawing.Size(100, 20);
            this.laTextBox6.TabIndex = 12;
            // 
            // row4
            // 
            this.row4.BackColor = System.Drawing.Color.LightGray;
            this.row4.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Menu;
            this.row4.DataManager = null;
            this.row4.Editor = null;
            this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells"))));
            this.row4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.row4.IsAtrCalc = false;
            this.row4.IsMoveControl = true;
            this.row4.IsScrollEx = false;
            this.row4.IsStopPaint = false;
            this.row4.Location = new System.Drawing.Point(1, 588);
            this.row4.MDI = null;
            this.row4.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row4.MinusCancelFNoList")));
            this.row4.Name = "row4";
            this.row4.Size = new System.Drawing.Size(280, 23);
            this.row4.TabIndex = 13;
            this.row4.TabStop = false;
            this.row4.Text = "row4";
            // 
            // rowList4
            // 
            this.rowList4.AlternatingRowColor = System.Drawing.Color.Cornsilk;
            this.rowList4.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList4.ColumnCursorHeight = 0;
            this.rowList4.CurrentRowNum = 0;
            this.rowList4.DataRows = null;
            this.rowList4.DesignRowCount = 4;
            this.rowList4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList4.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4.FooterCells"))));
            this.rowList4.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.FooterFixedCells"))));
            this.rowList4.FooterHeight = 21;
            this.rowList4.FooterWidth = 532;
            this.rowList4.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Data1;
            this.rowList4.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.HeaderFixedCells"))));
            this.rowList4.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.HeaderFixedCells1"))));
            this.rowList4.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.HeaderFixedCells2"))));
            this.rowList4.HeaderHeight = 21;
            this.rowList4.HeaderWidth = 532;
            this.rowList4.Location = new System.Drawing.Point(1, 608);
            this.rowList4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4.MeisaiCells"))));
            this.rowList4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4.MeisaiCells1"))));
            this.rowList4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4.MeisaiCells2"))));
            this.rowList4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4.MeisaiCells3"))));
            this.rowList4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4.MeisaiCells4"))));
            this.rowList4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4.MeisaiCells5"))));
            this.rowList4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.MeisaiFixedCells"))));
            this.rowList4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.MeisaiFixedCells1"))));
            this.rowList4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.MeisaiFixedCells2"))));
            this.rowList4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.MeisaiFixedCells3"))));
            this.rowList4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.MeisaiFixedCells4"))));
            this.rowList4.Name = "rowList4";
            this.rowList4.RowCursorWidth = 15;
            this.rowList4.ShowColumnCursor = false;
            this.rowList4.ShowRowCursor = true;
            this.rowList4.Size = new System.Drawing.Size(547, 164);
            this.rowList4.TabIndex = 14;
            this.rowList4.Text = "rowList4";
            // 
            // laTextBox7
            // 
            this.laTextBox7.Cell = null;
            this.laTextBox7.CurrentRecordNum = 0;
            this.laTextBox7.DataItem = null;
            this.laTextBox7.IsInput = false;
            this.laTextBox7.Location = new System.Drawing.Point(180, 654);
            this.laTextBox7.Name = "laTextBox7";
            this.laTextBox7.Size = new System.Drawing.Size(100, 20);
            this.laTextBox7.TabIndex = 15;
            // 
            // laTextBox8
            // 
            this.laTextBox8.Cell = null;
            this.laTextBox8.CurrentRecordNum = 0;
            this.laTextBox8.DataItem = null;
            this.laTextBox8.IsInput = false;
            this.laTextBox8.Location = new System.Drawing.Point(301, 743);
            this.laTextBox8.Name = "laTextBox8";
            this.laTextBox8.Size = new System.Drawing.Size(100, 20);
            this.laTextBox8.TabIndex = 16;
            // 
            // row5
            // 
            this.row5.BackColor = System.Drawing.Color.LightGray;
            this.row5.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Menu;
            this.row5.DataManager = null;
            this.row5.Editor = null;
            this.row5.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells"))));
            this.row5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.row5.IsAtrCalc = false;
            this.row5.IsMoveControl = true;
            this.row5.IsScrollEx = false;
            this.row5.IsStopPaint = false;
            this.row5.Location = new System.Drawing.Point(1, 784);
            this.row5.MDI = null;
            this.row5.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row5.MinusCancelFNoList")));
            this.row5.Name = "row5";
            this.row5.Size = new System.Drawing.Size(477, 23);
            this.row5.TabIndex = 17;
            this.row5.TabStop = false;
            this.row5.Text = "row5";
            // 
            // rowList5
            // 
            this.rowList5.AlternatingRowColor = System.Drawing.Color.Cornsilk;
            this.rowList5.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList5.ColumnCursorHeight = 0;
            this.rowList5.CurrentRowNum = 0;
            this.rowList5.DataRows = null;
            this.rowList5.DesignRowCount = 4;
            this.rowList5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList5.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList5.FooterCells"))));
            this.rowList5.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.FooterFixedCells"))));
            this.rowList5.FooterHeight = 21;
            this.rowList5.FooterWidth = 532;
            this.rowList5.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Data1;
            this.rowList5.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.HeaderFixedCells"))));
            this.rowList5.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.HeaderFixedCells1"))));
            this.rowList5.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.HeaderFixedCells2"))));
            this.rowList5.HeaderHeight = 21;
            this.rowList5.HeaderWidth = 532;
            this.rowList5.Location = new System.Drawing.Point(1, 805);
            this.rowList5.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList5.MeisaiCells"))));
            this.rowList5.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList5.MeisaiCells1"))));
            this.rowList5.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList5.MeisaiCells2"))));
            this.rowList5.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList5.MeisaiCells3"))));
            this.rowList5.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList5.MeisaiCells4"))));
            this.rowList5.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList5.MeisaiCells5"))));
            this.rowList5.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.MeisaiFixedCells"))));
            this.rowList5.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.MeisaiFixedCells1"))));
            this.rowList5.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.MeisaiFixedCells2"))));
            this.rowList5.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.MeisaiFixedCells3"))));
            this.rowList5.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.MeisaiFixedCells4"))));
            this.rowList5.Name = "rowList5";
            this.rowList5.RowCursorWidth = 15;
            this.rowList5.ShowColumnCursor = false;
            this.rowList5.ShowRowCursor = true;
            this.rowList5.Size = new System.Drawing.Size(547, 164);
            this.rowList5.TabIndex = 18;
            this.rowList5.Text = "rowList5";
            // 
            // laTextBox9
            // 
            this.laTextBox9.Cell = null;
            this.laTextBox9.CurrentRecordNum = 0;
            this.laTextBox9.DataItem = null;
            this.laTextBox9.IsInput = false;
            this.laTextBox9.Location = new System.Drawing.Point(232, 844);
            this.laTextBox9.Name = "laTextBox9";
            this.laTextBox9.Size = new System.Drawing.Size(100, 20);
            this.laTextBox9.TabIndex = 19;
            // 
            // laTextBox10
            // 
            this.laTextBox10.Cell = null;
            this.laTextBox10.CurrentRecordNum = 0;
            this.laTextBox10.DataItem = null;
            this.laTextBox10.IsInput = false;
            this.laTextBox10.Location = new System.Drawing.Point(311, 940);
            this.laTextBox10.Name = "laTextBox10";
            this.laTextBox10.Size = new System.Drawing.Size(100, 20);
            this.laTextBox10.TabIndex = 20;
            // 
            // row6
            // 
            this.row6.BackColor = System.Drawing.Color.LightGray;
            this.row6.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Menu;
            this.row6.DataManager = null;
            this.row6.Editor = null;
            this.row6.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells"))));
            this.row6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.row6.IsAtrCalc = false;
            this.row6.IsMoveControl = true;
            this.row6.IsScrollEx = false;
            this.row6.IsStopPaint = false;
            this.row6.Location = new System.Drawing.Point(1, 981);
            this.row6.MDI = null;
            this.row6.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row6.MinusCancelFNoList")));
            this.row6.Name = "row6";
            this.row6.Size = new System.Drawing.Size(454, 23);
            this.row6.TabIndex = 21;
            this.row6.TabStop = false;
            this.row6.Text = "row6";
            // 
            // rowList6
            // 
            this.rowList6.AlternatingRowColor = System.Drawing.Color.Cornsilk;
            this.rowList6.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList6.ColumnCursorHeight = 0;
            this.rowList6.CurrentRowNum = 0;
            this.rowList6.DataRows = null;
            this.rowList6.DesignRowCount = 4;
            this.rowList6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList6.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.FooterCells"))));
            this.rowList6.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.FooterFixedCells"))));
            this.rowList6.FooterHeight = 21;
            this.rowList6.FooterWidth = 532;
            this.rowList6.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Data1;
            this.rowList6.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.HeaderFixedCells"))));
            this.rowList6.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.HeaderFixedCells1"))));
            this.rowList6.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.HeaderFixedCells2"))));
            this.rowList6.HeaderHeight = 21;
            this.rowList6.HeaderWidth = 532;
            this.rowList6.Location = new System.Drawing.Point(1, 1002);
            this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells"))));
            this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells1"))));
            this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells2"))));
            this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells3"))));
            this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells4"))));
            this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells5"))));
            this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells"))));
            this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells1"))));
            this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells2"))));
            this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells3"))));
            this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells4"))));
            this.rowList6.Name = "rowList6";
            this.rowList6.RowCursorWidth = 15;
            this.rowList6.ShowColumnCursor = false;
            this.rowList6.ShowRowCursor = true;
            this.rowList6.Size = new System.Drawing.Size(547, 164);
            this.rowList6.TabIndex = 22;
            this.rowList6.Text = "rowList6";
            // 
            // laTextBox11
            // 
            this.laTextBox11.Cell = null;
            this.laTextBox11.CurrentRecordNum = 0;
            this.laTextBox11.DataItem = null;
            this.laTextBox11.IsInput = false;
            this.laTextBox11.Location = new System.Drawing.Point(301, 1055);
            this.laTextBox11.Name = "laTextBox11";
            this.laTextBox11.Size = new System.Drawing.Size(100, 20);
            this.laTextBox11.TabIndex = 23;
            // 
            // laTextBox12
            // 
            this.laTextBox12.Cell = null;
            this.laTextBox12.CurrentRecordNum = 0;
            this.laTextBox12.DataItem = null;
            this.laTextBox12.IsInput = false;
            this.laTextBox12.Location = new System.Drawing.Point(346, 1135);
            this.laTextBox12.Name = "laTextBox12";
            this.laTextBox12.Size = new System.Drawing.Size(100, 20);
            this.laTextBox12.TabIndex = 24;
            // 
            // Table_KOE070
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(726, 569);
            this.Controls.Add(this.laTextBox12);
            this.Controls.Add(this.laTextBox11);
            this.Controls.Add(this.rowList6);
            this.Controls.Add(this.row6);
            this.Controls.Add(this.laTextBox10);
            this.Controls.Add(this.laTextBox9);
            this.Controls.Add(this.rowList5);
            this.Controls.Add(this.row5);
            this.Controls.Add(this.laTextBox8);
            this.Controls.Add(this.laTextBox7);
            this.Controls.Add(this.rowList4);
            this.Controls.Add(this.row4);
            this.Controls.Add(this.laTextBox6);
            this.Controls.Add(this.laTextBox5);
            this.Controls.Add(this.rowList3);
            this.Controls.Add(this.row3);
            this.Controls.Add(this.laTextBox4);
            this.Controls.Add(this.laTextBox3);
            this.Controls.Add(this.rowList2);
            this.Controls.Add(this.row2);
            this.Controls.Add(this.laTextBox2);
            this.Controls.Add(this.laTextBox1);
            this.Controls.Add(this.rowList1);
            this.Controls.Add(this.row1);
            this.DefaultFieldNo = "KOE070_D_1_C2";
            this.Name = "Table_KOE070";
            this.Controls.SetChildIndex(this.row1, 0);
            this.Controls.SetChildIndex(this.DummyScrollControl, 0);
            this.Controls.SetChildIndex(this.rowList1, 0);
            this.Controls.SetChildIndex(this.laTextBox1, 0);
            this.Controls.SetChildIndex(this.laTextBox2, 0);
            this.Controls.SetChildIndex(this.row2, 0);
            this.Controls.SetChildIndex(this.rowList2, 0);
            this.Controls.SetChildIndex(this.laTextBox3, 0);
            this.Controls.SetChildIndex(this.laTextBox4, 0);
            this.Controls.SetChildIndex(this.row3, 0);
            this.Controls.SetChildIndex(this.rowList3, 0);
            this.Controls.SetChildIndex(this.laTextBox5, 0);
            this.Controls.SetChildIndex(this.laTextBox6, 0);
            this.Controls.SetChildIndex(this.row4, 0);
            this.Controls.SetChildIndex(this.rowList4, 0);
            this.Controls.SetChildIndex(this.laTextBox7, 0);
            this.Controls.SetChildIndex(this.laTextBox8, 0);
            this.Controls.SetChildIndex(this.row5, 0);
            this.Controls.SetChildIndex(this.rowList5, 0);
            this.Controls.SetChildIndex(this.laTextBox9, 0);
            this.Controls.SetChildIndex(this.laTextBox10, 0);
            this.Controls.SetChildIndex(this.row6, 0);
            this.Controls.SetChildIndex(this.rowList6, 0);
            this.Controls.SetChildIndex(this.laTextBox11, 0);
            this.Controls.SetChildIndex(this.laTextBox12, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion 
	}
}
