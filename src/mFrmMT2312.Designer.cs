using System.Windows.Forms;
namespace MT2312
{
	public partial class mFrmMT2312
	{
		internal CheckBox chk店舗別;
		internal CheckBox chk全店;
		internal Button btn実行;
		internal DataGridView dgvMain;
		private void InitializeComponent()
		{
			chk店舗別 = new CheckBox();
			chk全店 = new CheckBox();
			btn実行 = new Button();
			dgvMain = new DataGridView();
			chk店舗別.Text = "店舗別";
			chk店舗別.SetBounds(12, 12, 90, 24);
			chk全店.Text = "全店";
			chk全店.SetBounds(108, 12, 90, 24);
			btn実行.Text = "実行";
			btn実行.SetBounds(204, 10, 90, 28);
			btn実行.Click += btn実行_Click;
			dgvMain.SetBounds(12, 48, 760, 400);
			dgvMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvMain.ReadOnly = true;
			dgvMain.AllowUserToAddRows = false;
			dgvMain.DataSource = ModMT2312_Main.gdtbMain;
			ClientSize = new System.Drawing.Size(784, 460);
			Controls.AddRange(new Control[] { chk店舗別, chk全店, btn実行, dgvMain });
			Text = "MT2312";
		}
	}
}
