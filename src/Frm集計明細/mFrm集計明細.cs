using System.Data;
using System.IO;
namespace Frm集計明細
{
	/// <summary>
	/// The shared detail form. It is never shown: it holds in gudtOutTable_1 the purchase details
	/// of one period type, one row per store and supplier.
	/// </summary>
	public class mFrm集計明細 : System.Windows.Forms.Form
	{
		public DataTable gudtOutTable_1 = new DataTable();
		/// <summary>
		/// Refills gudtOutTable_1 from the file of the type, 01.csv to 12.csv in the current folder:
		/// the column names on the first line, then one line per store and supplier. A type whose
		/// file is not there had no purchases and leaves the table empty.
		/// </summary>
		public void subOutTable_Syori(int intType)
		{
			string strFile = intType.ToString("00") + ".csv";
			gudtOutTable_1.Reset();
			if (!File.Exists(strFile))
			{
				return;
			}
			string[] strLines = File.ReadAllLines(strFile);
			foreach (string strColumn in strLines[0].Split(','))
			{
				gudtOutTable_1.Columns.Add(strColumn);
			}
			for (int i = 1; i < strLines.Length; i++)
			{
				gudtOutTable_1.Rows.Add(strLines[i].Split(','));
			}
		}
	}
}
