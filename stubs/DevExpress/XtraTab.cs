// Stand-in for DevExpress.XtraTab (DevExpress WinForms), only what HosServices uses.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>A TabPage whose Image is shown on its tab.</summary>
    public class XtraTabPage : TabPage
    {
        private Image image;

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                (Parent as XtraTabControl)?.ShowImage(this);
            }
        }
    }

    /// <summary>
    /// A TabControl of XtraTabPages. A SelectedTabPage that is not in TabPages yet (the designer
    /// sets it before adding the pages) is selected at EndInit.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage pending;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                if (value != null && TabPages.Contains(value))
                    SelectedTab = value;
                else
                    pending = value;
            }
        }

        internal void ShowImage(XtraTabPage page)
        {
            if (page.Image == null)
                return;
            if (ImageList == null)
                ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            ImageList.Images.Add(page.Image);
            page.ImageIndex = ImageList.Images.Count - 1;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            XtraTabPage page = e.Control as XtraTabPage;
            if (page != null)
                ShowImage(page);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            if (pending != null && TabPages.Contains(pending))
                SelectedTab = pending;
            pending = null;
        }
    }
}
