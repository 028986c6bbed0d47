// Stand-in for the maker's PELBETOR.CtrlDev.ClsPopupMenu (a DevExpress popup menu built from
// captions), only what HosServices uses.
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace PELBETOR.CtrlDev
{
    public class ClsPopupMenu
    {
        /// <summary>
        /// The menu, one item per caption, each raising the handler given to the constructor.
        /// </summary>
        public PopupMenu popupMenu;

        /// <summary>
        /// Builds the menu shown for owner (the popup itself is shown by whoever holds popupMenu).
        /// </summary>
        public ClsPopupMenu(Control owner, ItemClickEventHandler handler, params string[] captions)
        {
            popupMenu = new PopupMenu();
            foreach (string caption in captions)
            {
                var item = new BarItem(caption);
                item.ItemClick += handler;
                popupMenu.AddItem(item);
            }
        }
    }
}
