using System;
using System.Windows.Forms;
using HosServices.Forms;

namespace HosServices
{
    static class Program
    {
        /// <summary>
        /// Điểm vào của chương trình: mở form chính FrmServices.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmServices());
        }
    }
}
