// Stand-in for Janus.Windows.Ribbon (Janus WinForms ribbon status bar), only what HosServices uses.
// A StatusStrip showing each left-panel LabelCommand as a status label.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public abstract class CommandBase : Component
    {
        public string Key { get; set; }

        public string Name { get; set; }

        internal abstract ToolStripItem Item { get; }
    }

    public class SuperTipSettings
    {
        public CommandBase ImageListProvider { get; set; }
    }

    public class LabelCommand : CommandBase
    {
        private readonly ToolStripStatusLabel label = new ToolStripStatusLabel();
        private Icon icon;

        public SuperTipSettings SuperTipSettings { get; } = new SuperTipSettings();

        public string Text
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public Icon Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                label.Image = value?.ToBitmap();
            }
        }

        internal override ToolStripItem Item
        {
            get { return label; }
        }
    }

    public class CommandCollection : Collection<CommandBase>
    {
        private readonly RibbonStatusBar owner;

        internal CommandCollection(RibbonStatusBar owner)
        {
            this.owner = owner;
        }

        public void AddRange(CommandBase[] commands)
        {
            foreach (CommandBase c in commands)
            {
                Add(c);
            }
        }

        // Each command added is shown in the bar, in order.
        protected override void InsertItem(int index, CommandBase item)
        {
            base.InsertItem(index, item);
            // Only adding is mirrored in the bar: removing or clearing commands leaves their
            // labels shown, while a Janus status bar drops them.
            owner.Items.Insert(index, item.Item);
        }
    }

    public class SuperTipComponent
    {
        public int AutoPopDelay { get; set; }

        public ImageList ImageList { get; set; }
    }

    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            SizingGrip = false;
            Font = DefaultFont; // 8.25 pt, as the forms; a ToolStrip's own font is larger
            LeftPanelCommands = new CommandCollection(this);
        }

        public CommandCollection LeftPanelCommands { get; }

        // Icons are drawn at this size.
        public Size ImageSize
        {
            get { return ImageScalingSize; }
            set { ImageScalingSize = value; }
        }

        /// <summary>
        /// Kept only: the bar keeps its default colours here, while Janus tints the bar with this
        /// colour.
        /// </summary>
        public Color Office2007CustomColor { get; set; }

        public bool ShowToolTips
        {
            get { return ShowItemToolTips; }
            set { ShowItemToolTips = value; }
        }

        public SuperTipComponent SuperTipComponent { get; } = new SuperTipComponent();

        public bool UseCompatibleTextRendering { get; set; }
    }
}
