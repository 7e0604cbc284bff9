using System;
using System.Data;
using System.Windows.Forms;
namespace MT2312
{
	static class ModMT2312_Main
	{
		/// <summary>
		/// One detail row's values, handed from subRowData_Syori to subMain_Insert and subMain_Update.
		/// </summary>
		public struct udtItemData
		{
			public int intTENPO;
			public int intSiire;
			public decimal decKosu;
			public decimal decUkei;
			public decimal decDkei;
			public decimal decH_Kosu;
			public decimal decH_Ukei;
			public decimal decH_Dkei;
			public decimal decB_Kosu;
			public decimal decB_Ukei;
			public decimal decB_Dkei;
			public decimal decN_Kosu;
			public decimal decN_Ukei;
			public decimal decN_Dkei;
			public decimal decTotal_Kosu;
			public decimal decTotal_Ukei;
			public decimal decTotal_Dkei;
			public decimal decYosan;
		}
		public static udtItemData gItemData;
		// Write a row per store, and the all-stores row under store 99999.
		public static bool gblnItemTenpo;
		public static bool gblnAllTenpo;
		// The summary table, one row per store and supplier.
		public static DataTable gdtbMain = new DataTable();
		// The one shared detail form, whose gudtOutTable_1 holds the details of one period type.
		public static Frm集計明細.mFrm集計明細 gFrm集計明細 = new Frm集計明細.mFrm集計明細();
		static ModMT2312_Main()
		{
			gdtbMain.Columns.Add("TENPO", typeof(int));
			gdtbMain.Columns.Add("SIIRE", typeof(int));
			// This year's periods (D_ to KK_) have YOSAN, last year's (Z prefix) have none.
			foreach (string strZen in new string[] { "", "Z" })
			{
				foreach (string strKubun in new string[] { "", "H_", "N_", "B_", "TOTAL_" })
				{
					foreach (string strKikan in new string[] { "D_", "W_", "M_", "K_", "Y_", "KK_" })
					{
						foreach (string strKoumoku in new string[] { "KOSU", "UKEI", "DKEI", "YOSAN" })
						{
							if (strKoumoku != "YOSAN" || (strZen == "" && strKubun == ""))
							{
								gdtbMain.Columns.Add(strZen + strKikan + strKubun + strKoumoku, typeof(decimal));
							}
						}
					}
				}
			}
			gdtbMain.PrimaryKey = new DataColumn[] { gdtbMain.Columns["TENPO"], gdtbMain.Columns["SIIRE"] };
		}
		[STAThread]
		static void Main()
		{
			Application.Run(new mFrmMT2312());
		}
	}
}
