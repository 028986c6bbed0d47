// Stand-in for Janus.Windows.CalendarCombo (Janus WinForms date box), only what HosServices uses.
// A TextBox whose text is always Value formatted (CustomFormat, culture-independent, when DateFormat
// is Custom, else the short date).
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
    public enum DateFormat
    {
        Short,
        Custom
    }

    public class DropDownCalendarSettings
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Typing changes only the text, not Value, and no calendar drops down. The Janus CalendarCombo
    /// edits the date and opens a calendar.
    /// </summary>
    public class CalendarCombo : TextBox
    {
        private DateTime value = DateTime.Today;
        private DateFormat dateFormat = DateFormat.Short;
        private string customFormat = "";

        public CalendarCombo()
        {
            ShowText();
        }

        public DropDownCalendarSettings DropDownCalendar { get; } = new DropDownCalendarSettings();

        public bool ShowDropDown { get; set; }

        public bool UseCompatibleTextRendering { get; set; }

        public DateTime Value
        {
            get { return value; }
            set
            {
                this.value = value;
                ShowText();
            }
        }

        public DateFormat DateFormat
        {
            get { return dateFormat; }
            set
            {
                dateFormat = value;
                ShowText();
            }
        }

        public string CustomFormat
        {
            get { return customFormat; }
            set
            {
                customFormat = value ?? "";
                ShowText();
            }
        }

        private string Format(DateTime d)
        {
            return dateFormat == DateFormat.Custom && customFormat != ""
                ? d.ToString(customFormat, CultureInfo.InvariantCulture)
                : d.ToString("d", CultureInfo.CurrentCulture);
        }

        private void ShowText()
        {
            base.Text = Format(value);
        }
    }
}
