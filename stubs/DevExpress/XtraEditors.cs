// Stand-in for DevExpress.XtraEditors (DevExpress WinForms), only what HosServices uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default,
        MiddleLeft
    }

    public enum DropDownArrowStyle
    {
        Default,
        Hide
    }

    public enum LabelAutoSizeMode
    {
        Default,
        None
    }

    /// <summary>Image of a button and where it sits against the text.</summary>
    public class SimpleButtonImageOptions
    {
        private readonly Button owner;
        private ImageLocation location;

        internal SimpleButtonImageOptions(Button owner)
        {
            this.owner = owner;
        }

        public Image Image
        {
            get { return owner.Image; }
            set { owner.Image = value; }
        }

        public ImageLocation Location
        {
            get { return location; }
            set
            {
                // Both locations put the image at the left, before the text.
                location = value;
                owner.ImageAlign = ContentAlignment.MiddleLeft;
                owner.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) =>
            {
                if (Appearance.Options.UseBackColor)
                    UseVisualStyleBackColor = false;
                Appearance.ApplyTo(this);
            };
            ImageOptions = new SimpleButtonImageOptions(this);
            ImageOptions.Location = ImageLocation.Default;
        }

        public AppearanceObject Appearance { get; }
        public SimpleButtonImageOptions ImageOptions { get; }
    }

    /// <summary>A button that opens its PopupMenu below itself when clicked.</summary>
    public class DropDownButton : SimpleButton
    {
        public PopupMenu DropDownControl { get; set; }

        /// <summary>
        /// Kept only: no arrow is drawn, so Hide changes nothing here, while a DevExpress
        /// DropDownButton shows or hides its arrow by this value.
        /// </summary>
        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        /// <summary>
        /// Any click on the button opens the menu below it. In DevExpress only the arrow part opens
        /// it unless ActAsDropDown is set, and a click on the main part raises Click alone.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            DropDownControl?.ShowPopup(this, new Point(0, Height));
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Padding = new Padding(2);
            SetStyle(ControlStyles.ResizeRedraw, true);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        // Appearance is applied at once, so initialization has nothing to defer.
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>A bordered panel with a caption band (Text) drawn at its top unless ShowCaption is false.</summary>
    public class GroupControl : PanelControl
    {
        private bool showCaption = true;

        public GroupControl()
        {
            AppearanceCaption = new AppearanceObject();
            AppearanceCaption.Changed += (s, e) => UpdateCaption();
            UpdateCaption();
        }

        public AppearanceObject AppearanceCaption { get; }

        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; UpdateCaption(); }
        }

        private Font CaptionFont
        {
            get { return AppearanceCaption.Options.UseFont && AppearanceCaption.Font != null ? AppearanceCaption.Font : Font; }
        }

        private int CaptionHeight
        {
            get { return showCaption ? CaptionFont.Height + 6 : 2; }
        }

        private void UpdateCaption()
        {
            Padding = new Padding(2, CaptionHeight, 2, 2);
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateCaption();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption)
                return;
            Rectangle band = new Rectangle(1, 1, Width - 2, CaptionHeight - 1);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, band);
            Color fore = AppearanceCaption.Options.UseForeColor ? AppearanceCaption.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, " " + Text, CaptionFont, band, fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) =>
            {
                Appearance.ApplyTo(this);
                TextAlign = Appearance.Centered ? ContentAlignment.MiddleCenter : ContentAlignment.TopLeft;
            };
        }

        public AppearanceObject Appearance { get; }

        /// <summary>None keeps the size given; the others size the label to its text.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }
    }

    /// <summary>Editor settings of a TextEdit: appearance of its box, formats, mask and ReadOnly.</summary>
    public class RepositoryItemTextEdit : ISupportInitialize
    {
        private readonly TextEdit owner;

        internal RepositoryItemTextEdit(TextEdit owner)
        {
            this.owner = owner;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// DisplayFormat and EditFormat are kept only and never change the shown text here, unlike
        /// DevExpress, where they format the value shown and edited.
        /// </summary>
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();

        public bool ReadOnly
        {
            get { return owner.ReadOnly; }
            set { owner.ReadOnly = value; }
        }

        // Appearance is applied at once, so initialization has nothing to defer.
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// A TextBox host. EditValue is the value last given (EditValue set shows it as Text) or, once
    /// the text changes by typing or through Text, that text. A Numeric mask takes digit keys only.
    /// </summary>
    public class TextEdit : Control
    {
        private readonly TextBox box = new TextBox();
        private object editValue;
        private bool settingValue;

        public TextEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            Properties = new RepositoryItemTextEdit(this);
            Properties.Appearance.Changed += (s, e) =>
            {
                Properties.Appearance.ApplyTo(box);
                box.TextAlign = Properties.Appearance.Centered ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            };
            box.Dock = DockStyle.Fill;
            box.TextChanged += (s, e) =>
            {
                if (!settingValue)
                    editValue = box.Text;
                OnTextChanged(e);
            };
            box.KeyDown += (s, e) => OnKeyDown(e);
            box.KeyPress += Box_KeyPress;
            Controls.Add(box);
            Size = new Size(100, box.PreferredHeight);
        }

        public RepositoryItemTextEdit Properties { get; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                settingValue = true;
                try
                {
                    box.Text = Convert.ToString(value);
                }
                finally
                {
                    settingValue = false;
                }
            }
        }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        public bool ReadOnly
        {
            get { return box.ReadOnly; }
            set { box.ReadOnly = value; }
        }

        private void Box_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Properties.Mask.MaskType != MaskType.Numeric || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                return;
            e.Handled = true;
            if (Properties.Mask.BeepOnError)
                System.Media.SystemSounds.Beep.Play();
        }

        protected override void Select(bool directed, bool forward)
        {
            box.Select();
        }
    }
}
