/*
 * Shows the rows of a caller-supplied select in a grid and lets the user delete from one of four
 * counter tables. The constructor stores the select and loai. Load fills the grid and, from loai,
 * sets the caption, title, format hint, delete statement and key column. Each delete button runs
 * either the bare delete or the same delete limited to the current row's value, then reloads the
 * grid with the same select.
 */
using System;
using System.Data ;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Runtime.InteropServices ;
using Npgsql;
using LibraryApp;

namespace HosServices.Forms
{
	public class FrmCheckCapSo : System.Windows.Forms.Form
	{
		#region Declare
		#region Referenes
		private System.Windows.Forms.Button btnKetThuc;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button btnXoa;
		public Janus.Windows.GridEX.GridEX dgData;
		public System.Windows.Forms.Button btnXoaChiTiet;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblFormat;

		[DllImport("User32", EntryPoint="RemoveMenu")]

		private static extern System.Int32 RemoveMenu(System.IntPtr hMenu, System.Int32 nPosition, System.Int32 wFlags);
		[DllImport("User32", EntryPoint="GetSystemMenu")]
		private static extern System.IntPtr GetSystemMenu(System.IntPtr hWnd, bool bRevert);
		[DllImport("User32", EntryPoint="GetMenuItemCount")]
		private static extern System.Int32 GetMenuItemCount(System.IntPtr hWnd);
		/// <summary>
		/// Tells RemoveMenu that its second argument is an item position rather than a command id.
		/// </summary>
		private const System.Int32 MF_BYPOSITION = 0x400;
		private string strSqlSelect = "";
		/// <summary>
		/// Values 1 to 4 choose the table; with any other value Load sets nothing, so strSQLDelete
		/// and strFieldDelete stay empty.
		/// </summary>
		private int loai = 0;
		private string strSQLDelete = "";
		private string strFieldDelete = "";
		private System.ComponentModel.IContainer components = null;
		#endregion
		#endregion
		#region Constructor
		/// <summary>
		/// pSqlSelect is run as the whole select text. Its result must have a "sobn" column,
		/// because Load sets that column's caption and the single delete reads it.
		/// </summary>
		public FrmCheckCapSo(string pSqlSelect, int pLoai)
		{
			InitializeComponent();
			//--Disable nút Close
			System.IntPtr hMenu = GetSystemMenu(this.Handle, false);
			// The item removed is the last one in the window's system menu, found by counting the
			// items.
			System.Int32 menuItemCount = GetMenuItemCount(hMenu);
			RemoveMenu(hMenu, menuItemCount - 1, MF_BYPOSITION);
			//-----------------------
			strSqlSelect = pSqlSelect;
			loai = pLoai;
		}
		#endregion

		#region Method
		private System.Data.DataTable GetCapSo()
		{
			// Fill opens and closes ClsConnection.conn itself if it is closed, and the result's
			// columns come entirely from strSqlSelect.
			NpgsqlCommand SqlComm = new NpgsqlCommand(strSqlSelect, ClsConnection.conn);
			NpgsqlDataAdapter Adapter = new NpgsqlDataAdapter();
			Adapter.SelectCommand = SqlComm;
			DataTable dtbl = new DataTable();
			Adapter.Fill(dtbl);
			return dtbl;
		}
		#endregion
		#region Event


		#region DataGrid
		#endregion
		private void FrmCheckCapSo_Load(object sender, System.EventArgs e)
		{
			dgData.DataSource = GetCapSo();

			if (loai == 1)
			{
				dgData.RootTable.Columns["sobn"].Caption = "Số BN";
				Text = Application.ProductName + " - Số BN";
				strSQLDelete = "delete from current.sobn ";
				lblFormat.Text = "yyyy000000.\n\nVí dụ : 2010 000001,...";
				strFieldDelete = "mabn";
			}
			if (loai == 2)
			{
				dgData.RootTable.Columns["sobn"].Caption = "Số KB ngoại";
				Text = Application.ProductName + " - Số KB ngoại";
				strSQLDelete = "delete from current.sokb ";
				lblFormat.Text = "yyMM000000.\n\nVí dụ : 1001 000001,...";
				strFieldDelete = "makb";
			}
			if (loai == 3)
			{
				dgData.RootTable.Columns["sobn"].Caption = "Số BA nội";
				Text = Application.ProductName + " - Số BA nội";
				strSQLDelete = "delete from current.soba ";
				lblFormat.Text = "yyyy000000.\n\nVí dụ : 2010 000001,...";
				strFieldDelete = "maba";
			}
			if (loai == 4)
			{
				dgData.RootTable.Columns["sobn"].Caption = "Số BA ngoại";
				Text = Application.ProductName + " - Số BA ngoại";
				strSQLDelete = "delete from current.sobangoai ";
				lblFormat.Text = "yyyy000000.\n\nVí dụ : 2010 000001,...";
				strFieldDelete = "maba";
			}
			// Called directly so the delete buttons' Enabled state matches the first load.
			dgData_RowCountChanged(dgData, e);
		}

		private void btnKetThuc_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		private void DeleteCapSo()
		{
            // ExecuteNonQuery uses ClsConnection.conn as it is, so that connection must already be
            // open.
            NpgsqlCommand comm = new NpgsqlCommand(strSQLDelete, ClsConnection.conn);
			comm.ExecuteNonQuery();
		}
		private void btnXoa_Click(object sender, System.EventArgs e)
		{
			if (MsgBoxAdv.Confirm("Anh (Chị) có chắn chắn muốn xóa dữ liệu không ?"))
			{
				DeleteCapSo();
				dgData.DataSource = GetCapSo();
			}
		}
		private void DeleteChiTiet()
		{
			// For loai 2 this gives "delete from current.sokb  where makb = @giatri ", with the
			// value taken from the current row's sobn column, or an empty string when that value
			// is null.
			var str = strSQLDelete + " where " + strFieldDelete + " = @giatri ";
            NpgsqlCommand comm = new NpgsqlCommand(str, ClsConnection.conn);
			comm.Parameters.AddWithValue("giatri", dgData.GetValue("sobn")?.ToString() ?? "");
			comm.ExecuteNonQuery();
		}
		private void btnXoaChiTiet_Click(object sender, System.EventArgs e)
		{
			if (MsgBoxAdv.Confirm("Anh (Chị) có chắn chắn muốn xóa dữ liệu không ?"))
			{
				DeleteChiTiet();
				dgData.DataSource = GetCapSo();
			}
		}
		private void dgData_RowCountChanged(object sender, System.EventArgs e)
		{
			// Both delete buttons are hidden in InitializeComponent, so this Enabled toggle only
			// shows after a caller makes them Visible through the public fields.
			if (dgData.RowCount > 0)
			{
				btnXoa.Enabled = true;
				btnXoaChiTiet.Enabled = true;
			}
			else
			{
				btnXoa.Enabled = false;
				btnXoaChiTiet.Enabled = false;
			}

		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCheckCapSo));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			this.btnXoa = new System.Windows.Forms.Button();
			this.btnKetThuc = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblFormat = new System.Windows.Forms.Label();
			this.btnXoaChiTiet = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.dgData = new Janus.Windows.GridEX.GridEX();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
			this.SuspendLayout();
			// 
			// btnXoa
			// 
			this.btnXoa.Image = ((System.Drawing.Image)(resources.GetObject("btnXoa.Image")));
			this.btnXoa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnXoa.Location = new System.Drawing.Point(10, 34);
			this.btnXoa.Name = "btnXoa";
			this.btnXoa.Size = new System.Drawing.Size(161, 30);
			this.btnXoa.TabIndex = 26;
			this.btnXoa.Text = "Xóa hết số bệnh án";
			this.btnXoa.UseVisualStyleBackColor = true;
			this.btnXoa.Visible = false;
			this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
			// 
			// btnKetThuc
			// 
			this.btnKetThuc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnKetThuc.Image = ((System.Drawing.Image)(resources.GetObject("btnKetThuc.Image")));
			this.btnKetThuc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnKetThuc.Location = new System.Drawing.Point(10, 381);
			this.btnKetThuc.Name = "btnKetThuc";
			this.btnKetThuc.Size = new System.Drawing.Size(161, 30);
			this.btnKetThuc.TabIndex = 27;
			this.btnKetThuc.Text = "Đóng";
			this.btnKetThuc.UseVisualStyleBackColor = true;
			this.btnKetThuc.Click += new System.EventHandler(this.btnKetThuc_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.lblFormat);
			this.groupBox1.Controls.Add(this.btnXoaChiTiet);
			this.groupBox1.Controls.Add(this.btnXoa);
			this.groupBox1.Controls.Add(this.btnKetThuc);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
			this.groupBox1.Location = new System.Drawing.Point(438, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(181, 426);
			this.groupBox1.TabIndex = 28;
			this.groupBox1.TabStop = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(7, 176);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(129, 16);
			this.label2.TabIndex = 29;
			this.label2.Text = "Định dạng dữ liệu :";
			// 
			// lblFormat
			// 
			this.lblFormat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblFormat.ForeColor = System.Drawing.Color.Blue;
			this.lblFormat.Location = new System.Drawing.Point(10, 206);
			this.lblFormat.Name = "lblFormat";
			this.lblFormat.Size = new System.Drawing.Size(165, 85);
			this.lblFormat.TabIndex = 30;
			this.lblFormat.Text = "lblTime";
			// 
			// btnXoaChiTiet
			// 
			this.btnXoaChiTiet.Image = ((System.Drawing.Image)(resources.GetObject("btnXoaChiTiet.Image")));
			this.btnXoaChiTiet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnXoaChiTiet.Location = new System.Drawing.Point(10, 86);
			this.btnXoaChiTiet.Name = "btnXoaChiTiet";
			this.btnXoaChiTiet.Size = new System.Drawing.Size(161, 30);
			this.btnXoaChiTiet.TabIndex = 28;
			this.btnXoaChiTiet.Text = "Xóa từng số bệnh án";
			this.btnXoaChiTiet.UseVisualStyleBackColor = true;
			this.btnXoaChiTiet.Visible = false;
			this.btnXoaChiTiet.Click += new System.EventHandler(this.btnXoaChiTiet_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.dgData);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(4, 0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.panel1.Size = new System.Drawing.Size(434, 426);
			this.panel1.TabIndex = 29;
			// 
			// dgData
			// 
			this.dgData.AcceptsEscape = false;
			this.dgData.ColumnAutoResize = true;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.dgData.DesignTimeLayout = gridEXLayout1;
			this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgData.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgData.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.ControlEnter;
			this.dgData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dgData.GroupByBoxVisible = false;
			this.dgData.HeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dgData.HeaderFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.Transparent;
			this.dgData.HeaderFormatStyle.BackColorGradient = System.Drawing.SystemColors.InactiveBorder;
			this.dgData.HeaderFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
			this.dgData.Location = new System.Drawing.Point(0, 4);
			this.dgData.Name = "dgData";
			this.dgData.RecordNavigator = true;
			this.dgData.Size = new System.Drawing.Size(434, 422);
			this.dgData.TabIndex = 7;
			this.dgData.UpdateMode = Janus.Windows.GridEX.UpdateMode.CurrentCellOrUpcomingCell;
			this.dgData.RowCountChanged += new System.EventHandler(this.dgData_RowCountChanged);
			// 
			// FrmCheckCapSo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnKetThuc;
			this.ClientSize = new System.Drawing.Size(623, 430);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmCheckCapSo";
			this.Padding = new System.Windows.Forms.Padding(4, 0, 4, 4);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FrmCheckCapSo";
			this.Load += new System.EventHandler(this.FrmCheckCapSo_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
