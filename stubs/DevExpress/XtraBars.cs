// Stand-in for DevExpress.XtraBars (DevExpress WinForms), only what HosServices and PELBETOR use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarItem
    {
        public BarItem(string caption)
        {
            Caption = caption;
        }

        public string Caption { get; }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Raises ItemClick with this item.</summary>
        public void PerformClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }

    /// <summary>A menu of BarItems shown as a ContextMenuStrip.</summary>
    public class PopupMenu : Component
    {
        private ContextMenuStrip strip;

        public List<BarItem> Items { get; } = new List<BarItem>();

        public event CancelEventHandler BeforePopup;
        public event EventHandler CloseUp;

        public void AddItem(BarItem item)
        {
            Items.Add(item);
        }

        /// <summary>
        /// Raises BeforePopup (nothing more when cancelled), then shows one entry per item at
        /// location (in owner's client coordinates); an entry's click runs item.PerformClick(),
        /// and CloseUp is raised when the menu closes.
        /// </summary>
        public void ShowPopup(Control owner, Point location)
        {
            CancelEventArgs e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel)
                return;
            if (strip == null)
            {
                strip = new ContextMenuStrip();
                strip.Closed += (s, a) => CloseUp?.Invoke(this, EventArgs.Empty);
            }
            strip.Items.Clear();
            foreach (BarItem item in Items)
            {
                BarItem current = item;
                strip.Items.Add(current.Caption, null, (s, a) => current.PerformClick());
            }
            strip.Show(owner, location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && strip != null)
                strip.Dispose();
            base.Dispose(disposing);
        }
    }
}
