// Stand-in for the maker's LibraryApp.MsgBoxAdv, only what HosServices uses.
using System.Windows.Forms;
using PELBETOR.Common;

namespace LibraryApp
{
    public static class MsgBoxAdv
    {
        /// <summary>
        /// Asks "Có" / "Không" under the caption "Xác nhận"; true for "Có".
        /// </summary>
        public static bool Confirm(string text)
        {
            return MsgDialog.Show("Xác nhận", text, null, 0, 0, new[] { "Có", "Không" },
                                  new[] { DialogResult.Yes, DialogResult.No }) == DialogResult.Yes;
        }
    }
}
