// Stand-in for the maker's LibraryApp.FrmCauHinh (database connection settings), only what
// HosServices uses.
using System.Drawing;
using System.Windows.Forms;

namespace LibraryApp
{
    /// <summary>
    /// Edits section "Connection" of the root settings file. "Lưu" saves it and drops the cached
    /// connections, so the next use connects with the new settings.
    /// </summary>
    public class FrmCauHinh : Form
    {
        private static readonly string[] Entries = { "Server", "Port", "Database", "UserName", "Password" };
        private static readonly string[] Captions = { "Máy chủ", "Cổng", "Cơ sở dữ liệu", "Tài khoản", "Mật khẩu" };
        private readonly TextBox[] boxes = new TextBox[Entries.Length];

        public FrmCauHinh()
        {
            Text = "Cấu hình cơ sở dữ liệu";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 210);

            for (int i = 0; i < Entries.Length; i++)
            {
                Controls.Add(new Label { Text = Captions[i], Location = new Point(12, 15 + i * 30), Size = new Size(100, 20) });
                boxes[i] = new TextBox { Name = "txt" + Entries[i], Text = ClsConnection.Setting(Entries[i]), Location = new Point(118, 12 + i * 30), Size = new Size(210, 20) };
                Controls.Add(boxes[i]);
            }
            boxes[4].UseSystemPasswordChar = true;

            var btnLuu = new Button { Text = "Lưu", Size = new Size(90, 28), Location = new Point(142, 170) };
            btnLuu.Click += (s, e) => Save();
            var btnDong = new Button { Text = "Đóng", DialogResult = DialogResult.Cancel, Size = new Size(90, 28), Location = new Point(238, 170) };
            Controls.Add(btnLuu);
            Controls.Add(btnDong);
            AcceptButton = btnLuu;
            CancelButton = btnDong;
        }

        private void Save()
        {
            for (int i = 0; i < Entries.Length; i++)
                ClsConnection.SaveSetting(Entries[i], Entries[i] == "Password" ? boxes[i].Text : boxes[i].Text.Trim());

            ClsConnection.v_conn?.Dispose();
            ClsConnection.v_conn = null;
            ClsConnection.v_conn_for_services?.Dispose();
            ClsConnection.v_conn_for_services = null;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
