/*
 * Builds the summary table gdtbMain from the detail form's output when the run button is pressed.
 * For each type 1 to 12 it has the detail form fill its output, then copies each row of
 * gudtOutTable_1 into the shared record gItemData and merges it into gdtbMain by store and
 * supplier. Rows go under their own store, under store 99999 for all stores, or both. A key seen
 * for the first time gets a zero-filled row; a key seen again has its amounts added in. The type
 * number picks the column prefix, so the twelve types fill separate column groups of the same row,
 * all through statics in ModMT2312_Main.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
namespace MT2312
{
	public partial class mFrmMT2312 : System.Windows.Forms.Form
	{
		public mFrmMT2312()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Sums the details of the twelve period types into gdtbMain, per store, for all stores, or
		/// both, as the two boxes say.
		/// </summary>
		private void btn実行_Click(object sender, EventArgs e)
		{
			// subRowData_Syori reads both flags for every row, so they must be set before the loop
			// starts.
			ModMT2312_Main.gblnItemTenpo = chk店舗別.Checked;
			ModMT2312_Main.gblnAllTenpo = chk全店.Checked;
			// Emptied first because subMain_Update adds to what a row already holds; without this
			// a second click would add every amount on top of the previous run's totals.
			ModMT2312_Main.gdtbMain.Clear();
			for (int intType = 1; intType <= 12; intType++)
			{
				// Each call is followed at once by the merge for the same type. The merge reads
				// whatever gudtOutTable_1 holds at that moment, so this pairing ties that table's
				// rows to this type number.
				ModMT2312_Main.gFrm集計明細.subOutTable_Syori(intType);
				subdtbData_To_dtbMain_Syori(intType);
			}
		}
		private void subdtbData_To_dtbMain_Syori(int Type)
		{
			// Local alias for the detail form held in ModMT2312_Main, whose gudtOutTable_1 every
			// case below reads.
			Frm集計明細.mFrm集計明細 Frm集計明細New = ModMT2312_Main.gFrm集計明細;
			int i;
			int iX;
			// Every case walks all rows of gudtOutTable_1 and differs only in the type number it
			// passes on. The count is read once before the loop, and a table with zero rows skips
			// the loop. A type outside 1 to 12 matches no case and adds nothing.
			switch (Type)
			{
				case 1:
                    iX = Frm集計明細New.gudtOutTable_1.Rows.Count;
				    
					for (i = 0; i <= (iX - 1); i++)
					{
						subRowData_Syori(1, Frm集計明細New.gudtOutTable_1.Rows[i]);
					}
					break;
				case 2:
                    iX = Frm集計明細New.gudtOutTable_1.Rows.Count;
				    for (i = 0; i <= (iX - 1); i++)
					{
						subRowData_Syori(2, Frm集計明細New.gudtOutTable_1.Rows[i]);
					}
					break;
				case 3:
                    iX = Frm集計明細New.gudtOutTable_1.Rows.Count;
				    for (i = 0; i <= (iX - 1); i++)
					{
						subRowData_Syori(3, Frm集計明細New.gudtOutTable_1.Rows[i]);
					}
					break;
				case 4:
                    iX = Frm集計明細New.gudtOutTable_1.Rows.Count;
				    for (i = 0; i <= (iX - 1); i++)
					{
						subRowData_Syori(4, Frm集計明細New.gudtOutTable_1.Rows[i]);
					}
					break;
				case 5:
                    iX = Frm集計明細New.gudtOutTable_1.Rows.Count;
				    for (i = 0; i <= (iX - 1); i++)
					{
						subRowData_Syori(5, Frm集計明細New.gudtOutTable_1.Rows[i]);
					}
					break;
				case 6:
                    iX = Frm集計明細New.gudtOutTable_1.Rows.Count;
				    for (i = 0; i <= (iX - 1); i++)
					{
						subRowData_Syori(6, Frm集計明細New.gudtOutTable_1.Rows[i]);
					}
					break;
				case 7:
                    iX = Frm集計明細New.gudtOutTable_1.Rows.Count;
				    for (i = 0; i <= (iX - 1); i++)
					{
						subRowData_Syori(7, Frm集計明細New.gudtOutTable_1.Rows[i]);
					}
					break;
				case 8:
                    iX = Frm集計明細New.gudtOutTable_1.Rows.Count;
				    for (i = 0; i <= (iX - 1); i++)
					{
						subRowData_Syori(8, Frm集計明細New.gudtOutTable_1.Rows[i]);
					}
					break;
				case 9:
                    iX = Frm集計明細New.gudtOutTable_1.Rows.Count;
				    for (i = 0; i <= (iX - 1); i++)
					{
						subRowData_Syori(9, Frm集計明細New.gudtOutTable_1.Rows[i]);
					}
					break;
				case 10:
                    iX = Frm集計明細New.gudtOutTable_1.Rows.Count;
				    for (i = 0; i <= (iX - 1); i++)
					{
						subRowData_Syori(10, Frm集計明細New.gudtOutTable_1.Rows[i]);
					}
					break;
				case 11:
                    iX = Frm集計明細New.gudtOutTable_1.Rows.Count;
				    for (i = 0; i <= (iX - 1); i++)
					{
						subRowData_Syori(11, Frm集計明細New.gudtOutTable_1.Rows[i]);
					}
					break;
				case 12:
                    iX = Frm集計明細New.gudtOutTable_1.Rows.Count;
				    for (i = 0; i <= (iX - 1); i++)
					{
						subRowData_Syori(12, Frm集計明細New.gudtOutTable_1.Rows[i]);
					}
					break;
			}
		}
		private void subRowData_Syori(int intType, DataRow dROW)
		{
			// Reused by both lookups below. The values go in the order of gdtbMain's primary key
			// columns, store then supplier, which Rows.Find needs.
			object[] cKey = new object[2];
			ModMT2312_Main.gItemData.intTENPO = Conversions.ToInteger(dROW["GTENPO"]);
			ModMT2312_Main.gItemData.intSiire = Conversions.ToInteger(dROW["GSIIRE"]);
			ModMT2312_Main.gItemData.decKosu = Conversions.ToDecimal(dROW["SIR_KOSU"]);
			ModMT2312_Main.gItemData.decUkei = Conversions.ToDecimal(dROW["SIR_UKEI"]);
			ModMT2312_Main.gItemData.decDkei = Conversions.ToDecimal(dROW["SIR_DKEI"]);
			ModMT2312_Main.gItemData.decH_Kosu = Conversions.ToDecimal(dROW["SIR_H_KOSU"]);
			ModMT2312_Main.gItemData.decH_Ukei = Conversions.ToDecimal(dROW["SIR_H_UKEI"]);
			ModMT2312_Main.gItemData.decH_Dkei = Conversions.ToDecimal(dROW["SIR_H_DKEI"]);
			ModMT2312_Main.gItemData.decB_Kosu = Conversions.ToDecimal(dROW["SIR_B_KOSU"]);
			ModMT2312_Main.gItemData.decB_Ukei = Conversions.ToDecimal(dROW["SIR_B_UKEI"]);
			ModMT2312_Main.gItemData.decB_Dkei = Conversions.ToDecimal(dROW["SIR_B_DKEI"]);
			ModMT2312_Main.gItemData.decN_Kosu = Conversions.ToDecimal(dROW["SIR_N_KOSU"]);
			ModMT2312_Main.gItemData.decN_Ukei = Conversions.ToDecimal(dROW["SIR_N_UKEI"]);
			ModMT2312_Main.gItemData.decN_Dkei = Conversions.ToDecimal(dROW["SIR_N_DKEI"]);
			// The three totals use different parts. For example, with SIR_UKEI 100, SIR_H_UKEI 20
			// and SIR_B_UKEI 5, decTotal_Ukei is 125, while decTotal_Kosu uses only SIR_KOSU and
			// SIR_H_KOSU.
			ModMT2312_Main.gItemData.decTotal_Kosu = Conversions.ToDecimal(dROW["SIR_KOSU"]) + Conversions.ToDecimal(dROW["SIR_H_KOSU"]);
			ModMT2312_Main.gItemData.decTotal_Ukei = Conversions.ToDecimal(dROW["SIR_UKEI"]) + Conversions.ToDecimal(dROW["SIR_H_UKEI"]) + Conversions.ToDecimal(dROW["SIR_B_UKEI"]);
			ModMT2312_Main.gItemData.decTotal_Dkei = Conversions.ToDecimal(dROW["SIR_DKEI"]) + Conversions.ToDecimal(dROW["SIR_H_DKEI"]) + Conversions.ToDecimal(dROW["SIR_N_DKEI"]);
			// YOSAN_S_DKEI is read only for odd types. On even types decYosan keeps the value from
			// an earlier row, but subMain_Update never writes YOSAN under a Z prefix, so that
			// value is not stored.
			if (intType == 1 || intType == 3 || intType == 5 || intType == 7 || intType == 9 || intType == 11)
			{
				ModMT2312_Main.gItemData.decYosan = Conversions.ToDecimal(dROW["YOS_S_DKEI"]);
			}
			// The per-store branch has to run before the all-stores branch, which overwrites
			// intTENPO in gItemData.
			if (ModMT2312_Main.gblnItemTenpo)
			{
				cKey[0] = ModMT2312_Main.gItemData.intTENPO;
				cKey[1] = ModMT2312_Main.gItemData.intSiire;
				// A hit means an earlier detail row of this run already produced this
				// store and supplier pair. Its amounts are then added in, not replaced.
				var dROWMain = ModMT2312_Main.gdtbMain.Rows.Find(cKey);
				if (dROWMain == null)
				{
					subMain_Insert(intType);
				}
				else
				{
					subMain_Update(intType, dROWMain);
				}
			}
			// Store 99999 is the all-stores key: rows from stores 1 and 2 for supplier 10 both add
			// into the row keyed 99999 and 10. With both boxes checked, each detail row is counted
			// once in its store's row and once here; with neither checked, it is not stored.
			if (ModMT2312_Main.gblnAllTenpo)
			{
				ModMT2312_Main.gItemData.intTENPO = 99999;
				cKey[0] = ModMT2312_Main.gItemData.intTENPO;
				cKey[1] = ModMT2312_Main.gItemData.intSiire;
				var dROWMain = ModMT2312_Main.gdtbMain.Rows.Find(cKey);
				if (dROWMain == null)
				{
					subMain_Insert(intType);
				}
				else
				{
					subMain_Update(intType, dROWMain);
				}
			}
		}
		private void subMain_Insert(int intType)
		{
			// NewRow gives a detached row with the table's columns. Find cannot see it until it is
			// added below.
			DataRow dROW = ModMT2312_Main.gdtbMain.NewRow();
			dROW["TENPO"] = ModMT2312_Main.gItemData.intTENPO;
			dROW["SIIRE"] = ModMT2312_Main.gItemData.intSiire;
			// Every amount column starts at zero because subMain_Update reads the current value
			// and adds to it; without this it would find an empty value where it expects a number.
			dROW["D_KOSU"] = 0;
			dROW["D_UKEI"] = 0;
			dROW["D_DKEI"] = 0;
			dROW["D_YOSAN"] = 0;
			dROW["W_KOSU"] = 0;
			dROW["W_UKEI"] = 0;
			dROW["W_DKEI"] = 0;
			dROW["W_YOSAN"] = 0;
			dROW["M_KOSU"] = 0;
			dROW["M_UKEI"] = 0;
			dROW["M_DKEI"] = 0;
			dROW["M_YOSAN"] = 0;
			dROW["K_KOSU"] = 0;
			dROW["K_UKEI"] = 0;
			dROW["K_DKEI"] = 0;
			dROW["K_YOSAN"] = 0;
			dROW["Y_KOSU"] = 0;
			dROW["Y_UKEI"] = 0;
			dROW["Y_DKEI"] = 0;
			dROW["Y_YOSAN"] = 0;
			dROW["KK_KOSU"] = 0;
			dROW["KK_UKEI"] = 0;
			dROW["KK_DKEI"] = 0;
			dROW["KK_YOSAN"] = 0;
			dROW["D_H_KOSU"] = 0;
			dROW["D_H_UKEI"] = 0;
			dROW["D_H_DKEI"] = 0;
			dROW["W_H_KOSU"] = 0;
			dROW["W_H_UKEI"] = 0;
			dROW["W_H_DKEI"] = 0;
			dROW["M_H_KOSU"] = 0;
			dROW["M_H_UKEI"] = 0;
			dROW["M_H_DKEI"] = 0;
			dROW["K_H_KOSU"] = 0;
			dROW["K_H_UKEI"] = 0;
			dROW["K_H_DKEI"] = 0;
			dROW["Y_H_KOSU"] = 0;
			dROW["Y_H_UKEI"] = 0;
			dROW["Y_H_DKEI"] = 0;
			dROW["KK_H_KOSU"] = 0;
			dROW["KK_H_UKEI"] = 0;
			dROW["KK_H_DKEI"] = 0;
			dROW["D_N_KOSU"] = 0;
			dROW["D_N_UKEI"] = 0;
			dROW["D_N_DKEI"] = 0;
			dROW["W_N_KOSU"] = 0;
			dROW["W_N_UKEI"] = 0;
			dROW["W_N_DKEI"] = 0;
			dROW["M_N_KOSU"] = 0;
			dROW["M_N_UKEI"] = 0;
			dROW["M_N_DKEI"] = 0;
			dROW["K_N_KOSU"] = 0;
			dROW["K_N_UKEI"] = 0;
			dROW["K_N_DKEI"] = 0;
			dROW["Y_N_KOSU"] = 0;
			dROW["Y_N_UKEI"] = 0;
			dROW["Y_N_DKEI"] = 0;
			dROW["KK_N_KOSU"] = 0;
			dROW["KK_N_UKEI"] = 0;
			dROW["KK_N_DKEI"] = 0;
			dROW["D_B_KOSU"] = 0;
			dROW["D_B_UKEI"] = 0;
			dROW["D_B_DKEI"] = 0;
			dROW["W_B_KOSU"] = 0;
			dROW["W_B_UKEI"] = 0;
			dROW["W_B_DKEI"] = 0;
			dROW["M_B_KOSU"] = 0;
			dROW["M_B_UKEI"] = 0;
			dROW["M_B_DKEI"] = 0;
			dROW["K_B_KOSU"] = 0;
			dROW["K_B_UKEI"] = 0;
			dROW["K_B_DKEI"] = 0;
			dROW["Y_B_KOSU"] = 0;
			dROW["Y_B_UKEI"] = 0;
			dROW["Y_B_DKEI"] = 0;
			dROW["KK_B_KOSU"] = 0;
			dROW["KK_B_UKEI"] = 0;
			dROW["KK_B_DKEI"] = 0;
			dROW["D_TOTAL_KOSU"] = 0;
			dROW["D_TOTAL_UKEI"] = 0;
			dROW["D_TOTAL_DKEI"] = 0;
			dROW["W_TOTAL_KOSU"] = 0;
			dROW["W_TOTAL_UKEI"] = 0;
			dROW["W_TOTAL_DKEI"] = 0;
			dROW["M_TOTAL_KOSU"] = 0;
			dROW["M_TOTAL_UKEI"] = 0;
			dROW["M_TOTAL_DKEI"] = 0;
			dROW["K_TOTAL_KOSU"] = 0;
			dROW["K_TOTAL_UKEI"] = 0;
			dROW["K_TOTAL_DKEI"] = 0;
			dROW["Y_TOTAL_KOSU"] = 0;
			dROW["Y_TOTAL_UKEI"] = 0;
			dROW["Y_TOTAL_DKEI"] = 0;
			dROW["KK_TOTAL_KOSU"] = 0;
			dROW["KK_TOTAL_UKEI"] = 0;
			dROW["KK_TOTAL_DKEI"] = 0;
			dROW["ZD_KOSU"] = 0;
			dROW["ZD_UKEI"] = 0;
			dROW["ZD_DKEI"] = 0;
			dROW["ZW_KOSU"] = 0;
			dROW["ZW_UKEI"] = 0;
			dROW["ZW_DKEI"] = 0;
			dROW["ZM_KOSU"] = 0;
			dROW["ZM_UKEI"] = 0;
			dROW["ZM_DKEI"] = 0;
			dROW["ZK_KOSU"] = 0;
			dROW["ZK_UKEI"] = 0;
			dROW["ZK_DKEI"] = 0;
			dROW["ZY_KOSU"] = 0;
			dROW["ZY_UKEI"] = 0;
			dROW["ZY_DKEI"] = 0;
			dROW["ZKK_KOSU"] = 0;
			dROW["ZKK_UKEI"] = 0;
			dROW["ZKK_DKEI"] = 0;
			dROW["ZD_H_KOSU"] = 0;
			dROW["ZD_H_UKEI"] = 0;
			dROW["ZD_H_DKEI"] = 0;
			dROW["ZW_H_KOSU"] = 0;
			dROW["ZW_H_UKEI"] = 0;
			dROW["ZW_H_DKEI"] = 0;
			dROW["ZM_H_KOSU"] = 0;
			dROW["ZM_H_UKEI"] = 0;
			dROW["ZM_H_DKEI"] = 0;
			dROW["ZK_H_KOSU"] = 0;
			dROW["ZK_H_UKEI"] = 0;
			dROW["ZK_H_DKEI"] = 0;
			dROW["ZY_H_KOSU"] = 0;
			dROW["ZY_H_UKEI"] = 0;
			dROW["ZY_H_DKEI"] = 0;
			dROW["ZKK_H_KOSU"] = 0;
			dROW["ZKK_H_UKEI"] = 0;
			dROW["ZKK_H_DKEI"] = 0;
			dROW["ZD_N_KOSU"] = 0;
			dROW["ZD_N_UKEI"] = 0;
			dROW["ZD_N_DKEI"] = 0;
			dROW["ZW_N_KOSU"] = 0;
			dROW["ZW_N_UKEI"] = 0;
			dROW["ZW_N_DKEI"] = 0;
			dROW["ZM_N_KOSU"] = 0;
			dROW["ZM_N_UKEI"] = 0;
			dROW["ZM_N_DKEI"] = 0;
			dROW["ZK_N_KOSU"] = 0;
			dROW["ZK_N_UKEI"] = 0;
			dROW["ZK_N_DKEI"] = 0;
			dROW["ZY_N_KOSU"] = 0;
			dROW["ZY_N_UKEI"] = 0;
			dROW["ZY_N_DKEI"] = 0;
			dROW["ZKK_N_KOSU"] = 0;
			dROW["ZKK_N_UKEI"] = 0;
			dROW["ZKK_N_DKEI"] = 0;
			dROW["ZD_B_KOSU"] = 0;
			dROW["ZD_B_UKEI"] = 0;
			dROW["ZD_B_DKEI"] = 0;
			dROW["ZW_B_KOSU"] = 0;
			dROW["ZW_B_UKEI"] = 0;
			dROW["ZW_B_DKEI"] = 0;
			dROW["ZM_B_KOSU"] = 0;
			dROW["ZM_B_UKEI"] = 0;
			dROW["ZM_B_DKEI"] = 0;
			dROW["ZK_B_KOSU"] = 0;
			dROW["ZK_B_UKEI"] = 0;
			dROW["ZK_B_DKEI"] = 0;
			dROW["ZY_B_KOSU"] = 0;
			dROW["ZY_B_UKEI"] = 0;
			dROW["ZY_B_DKEI"] = 0;
			dROW["ZKK_B_KOSU"] = 0;
			dROW["ZKK_B_UKEI"] = 0;
			dROW["ZKK_B_DKEI"] = 0;
			dROW["ZD_TOTAL_KOSU"] = 0;
			dROW["ZD_TOTAL_UKEI"] = 0;
			dROW["ZD_TOTAL_DKEI"] = 0;
			dROW["ZW_TOTAL_KOSU"] = 0;
			dROW["ZW_TOTAL_UKEI"] = 0;
			dROW["ZW_TOTAL_DKEI"] = 0;
			dROW["ZM_TOTAL_KOSU"] = 0;
			dROW["ZM_TOTAL_UKEI"] = 0;
			dROW["ZM_TOTAL_DKEI"] = 0;
			dROW["ZK_TOTAL_KOSU"] = 0;
			dROW["ZK_TOTAL_UKEI"] = 0;
			dROW["ZK_TOTAL_DKEI"] = 0;
			dROW["ZY_TOTAL_KOSU"] = 0;
			dROW["ZY_TOTAL_UKEI"] = 0;
			dROW["ZY_TOTAL_DKEI"] = 0;
			dROW["ZKK_TOTAL_KOSU"] = 0;
			dROW["ZKK_TOTAL_UKEI"] = 0;
			dROW["ZKK_TOTAL_DKEI"] = 0;
			// Runs before Add, on the still-detached row, so the zeros are read and the first
			// row's amounts become the starting values.
			subMain_Update(intType, dROW);
			// Once added, later rows with the same store and supplier are found by Rows.Find and
			// go through subMain_Update.
			ModMT2312_Main.gdtbMain.Rows.Add(dROW);
		}
		/// <summary>
		/// Adds the values in gItemData into the row's columns of the type's period. Odd types are
		/// this year's periods, even types last year's (Z prefix, no YOSAN column).
		/// </summary>
		private void subMain_Update(int intType, DataRow dROW)
		{
			string strKikan;
			// Each odd type and the next even type share a period letter, for example 3 is W_ and
			// 4 is ZW_.
			switch (intType)
			{
				case 1:
					strKikan = "D_";
					break;
				case 2:
					strKikan = "ZD_";
					break;
				case 3:
					strKikan = "W_";
					break;
				case 4:
					strKikan = "ZW_";
					break;
				case 5:
					strKikan = "M_";
					break;
				case 6:
					strKikan = "ZM_";
					break;
				case 7:
					strKikan = "K_";
					break;
				case 8:
					strKikan = "ZK_";
					break;
				case 9:
					strKikan = "Y_";
					break;
				case 10:
					strKikan = "ZY_";
					break;
				case 11:
					strKikan = "KK_";
					break;
				case 12:
					strKikan = "ZKK_";
					break;
				// Leaves the row unchanged. A row created through subMain_Insert would then stay
				// all zeros.
				default:
					return;
			}
			var udtItem = ModMT2312_Main.gItemData;
			// The two arrays are parallel: the name at index i gets the value at index i. YOSAN
			// must stay last, because the Z cutoff drops only the final entry.
			string[] strKoumoku = { "KOSU", "UKEI", "DKEI", "H_KOSU", "H_UKEI", "H_DKEI", "N_KOSU", "N_UKEI", "N_DKEI", "B_KOSU", "B_UKEI", "B_DKEI", "TOTAL_KOSU", "TOTAL_UKEI", "TOTAL_DKEI", "YOSAN" };
			decimal[] decValue = { udtItem.decKosu, udtItem.decUkei, udtItem.decDkei, udtItem.decH_Kosu, udtItem.decH_Ukei, udtItem.decH_Dkei, udtItem.decN_Kosu, udtItem.decN_Ukei, udtItem.decN_Dkei, udtItem.decB_Kosu, udtItem.decB_Ukei, udtItem.decB_Dkei, udtItem.decTotal_Kosu, udtItem.decTotal_Ukei, udtItem.decTotal_Dkei, udtItem.decYosan };
			// Last year's periods stop before YOSAN.
			int iX = strKikan.StartsWith("Z") ? strKoumoku.Length - 1 : strKoumoku.Length;
			for (int i = 0; i < iX; i++)
			{
				// Adds the value to the column's current value. For type 3, if W_UKEI holds 100
				// and decUkei is 30, W_UKEI becomes 130; type 4 would write ZW_UKEI instead and
				// stop before ZW_YOSAN.
				dROW[strKikan + strKoumoku[i]] = Conversions.ToDecimal(dROW[strKikan + strKoumoku[i]]) + decValue[i];
			}
		}
	}
	
}
