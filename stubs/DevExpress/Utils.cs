// Stand-in for DevExpress.Utils and DevExpress.XtraEditors.Mask (DevExpress WinForms), only what HosServices uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Center
    }

    public enum FormatType
    {
        None,
        Numeric
    }

    /// <summary>Display or edit format of an editor; the format type is kept.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
    }

    /// <summary>Which values of an appearance are applied to its control.</summary>
    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useBackColor, useFont, useForeColor, useTextOptions;

        internal AppearanceOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; owner.OnChanged(); } }
        public bool UseFont { get { return useFont; } set { useFont = value; owner.OnChanged(); } }
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; owner.OnChanged(); } }
        public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; owner.OnChanged(); } }
    }

    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment;

        internal TextOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set { hAlignment = value; owner.Options.UseTextOptions = true; }
        }
    }

    /// <summary>
    /// Colours, font and text alignment of a control. Setting a value turns its Use* option on;
    /// every change is applied to the owning control at once. BackColor2 (a gradient) is kept only.
    /// </summary>
    public class AppearanceObject
    {
        private Color backColor, foreColor;
        private Font font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Color BackColor2 { get; set; }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; } }
        public Font Font { get { return font; } set { font = value; Options.UseFont = true; } }

        internal event EventHandler Changed;

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Sets the used colours and font on the control.</summary>
        internal void ApplyTo(Control c)
        {
            if (Options.UseBackColor)
                c.BackColor = BackColor;
            if (Options.UseFont && Font != null)
                c.Font = Font;
            if (Options.UseForeColor)
                c.ForeColor = ForeColor;
        }

        /// <summary>True when centred text is used.</summary>
        internal bool Centered
        {
            get { return Options.UseTextOptions && TextOptions.HAlignment == HorzAlignment.Center; }
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        Numeric
    }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public bool BeepOnError { get; set; }
    }
}
