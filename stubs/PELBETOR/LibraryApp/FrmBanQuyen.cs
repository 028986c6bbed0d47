// Stand-in for the maker's LibraryApp.FrmBanQuyen (about box), only what HosServices uses.
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace LibraryApp
{
    /// <summary>
    /// Shows the running program's name, version and copyright.
    /// </summary>
    public class FrmBanQuyen : Form
    {
        public FrmBanQuyen()
        {
            Text = "Thông tin phần mềm";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 130);

            Assembly entry = Assembly.GetEntryAssembly();
            var copyright = entry == null ? null : (AssemblyCopyrightAttribute)entry.GetCustomAttribute(typeof(AssemblyCopyrightAttribute));

            AddLabel(Application.ProductName, 12, new Font(Font, FontStyle.Bold));
            AddLabel("Phiên bản: " + Application.ProductVersion, 38, Font);
            AddLabel(copyright?.Copyright ?? "", 64, Font);

            var btnDong = new Button { Text = "Đóng", DialogResult = DialogResult.Cancel, Size = new Size(90, 28), Location = new Point(258, 92) };
            Controls.Add(btnDong);
            AcceptButton = btnDong;
            CancelButton = btnDong;
        }

        private void AddLabel(string text, int top, Font font)
        {
            Controls.Add(new Label { Text = text, Font = font, Location = new Point(12, top), Size = new Size(336, 20) });
        }
    }
}
