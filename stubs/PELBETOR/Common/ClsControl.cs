// Stand-in for the maker's PELBETOR.Common small helpers (ClsControl, ClsOSInfo, ClsOtherMethods),
// only what HosServices uses.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PELBETOR.Common
{
    public static class ClsControl
    {
        public static void SetVisible(bool visible, params Control[] controls)
        {
            foreach (Control control in controls)
                control.Visible = visible;
        }

        /// <summary>
        /// Sets ReadOnly of each DevExpress TextEdit.
        /// </summary>
        public static void SetReadOnly(bool readOnly, params TextEdit[] controls)
        {
            foreach (TextEdit control in controls)
                control.ReadOnly = readOnly;
        }
    }

    public static class ClsOSInfo
    {
        /// <summary>
        /// True on Windows Vista (NT 6.0) or later only.
        /// </summary>
        public static bool IsGreaterVISTA
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                return os.Platform == PlatformID.Win32NT && os.Version.Major >= 6;
            }
        }
    }

    public static class ClsOtherMethods
    {
        /// <summary>
        /// The date as the number yyyyMMdd, e.g. 20240615.
        /// </summary>
        public static long Ngay2Number(DateTime date)
        {
            return date.Year * 10000L + date.Month * 100 + date.Day;
        }
    }
}
