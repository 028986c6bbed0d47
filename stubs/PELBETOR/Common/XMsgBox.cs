// Stand-in for the maker's PELBETOR.Common message boxes (XMsgBox, XWait), only what HosServices uses.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PELBETOR.Entity.Enum.Lib;

namespace PELBETOR.Common
{
    /// <summary>
    /// Modal message boxes on a small form of their own.
    /// </summary>
    public static class XMsgBox
    {
        public static void Info(string text)
        {
            MsgDialog.Show("Thông báo", text, null, 0, 0, new[] { "Đồng ý" }, new[] { DialogResult.OK });
        }

        public static void Warn(string text)
        {
            MsgDialog.Show("Cảnh báo", text, null, 0, 0, new[] { "Đồng ý" }, new[] { DialogResult.OK });
        }

        /// <summary>
        /// Shows text followed by the message of ex and of each inner exception.
        /// </summary>
        public static void Error(string text, Exception ex)
        {
            ErrorAutoQuit(text, ex, 0);
        }

        /// <summary>
        /// As Error, closing itself after seconds (0: waits for the user).
        /// </summary>
        public static void ErrorAutoQuit(string text, Exception ex, int seconds)
        {
            string message = text;
            for (Exception e = ex; e != null; e = e.InnerException)
                message += "\n" + e.Message;
            MsgDialog.Show("Lỗi", message, null, seconds, 0, new[] { "Đồng ý" }, new[] { DialogResult.OK });
        }

        /// <summary>
        /// Asks "Có" / "Không" and answers true for "Có". def chooses the focused answer, which is
        /// also the answer when timeout (seconds, 0: none) runs out. motip is the owner window.
        /// </summary>
        public static bool Ques(string text, QuesFocus def = QuesFocus.def1, IWin32Window motip = null, int timeout = 0)
        {
            return MsgDialog.Show("Câu hỏi", text, motip, timeout, def == QuesFocus.def2 ? 1 : 0,
                                  new[] { "Có", "Không" }, new[] { DialogResult.Yes, DialogResult.No }) == DialogResult.Yes;
        }
    }

    /// <summary>
    /// Wait indicator.
    /// </summary>
    public static class XWait
    {
        /// <summary>
        /// Ends the wait indicator. Nothing in HosServices shows one, so there is none to end.
        /// </summary>
        public static void nowait()
        {
        }
    }

    /// <summary>
    /// The form behind XMsgBox and LibraryApp.MsgBoxAdv.
    /// </summary>
    internal static class MsgDialog
    {
        /// <summary>
        /// Shows text (without &lt;b&gt; marks) with one button per caption, focusing the one at
        /// defaultIndex, whose result is also taken when timeout seconds (if above 0) run out.
        /// </summary>
        internal static DialogResult Show(string caption, string text, IWin32Window owner, int timeout, int defaultIndex,
                                          string[] captions, DialogResult[] results)
        {
            using (var form = new Form())
            using (var timer = new Timer())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.TopMost = true;
                form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;

                string plain = Regex.Replace(text ?? "", "</?b>", "", RegexOptions.IgnoreCase);
                var label = new Label { Text = plain, Location = new Point(12, 12), AutoSize = false };
                Size textSize = TextRenderer.MeasureText(plain, form.Font, new Size(420, 0), TextFormatFlags.WordBreak);
                label.Size = new Size(Math.Max(textSize.Width, 240) + 4, textSize.Height + 4);
                form.Controls.Add(label);

                int top = label.Bottom + 16;
                int right = label.Right;
                Button defaultButton = null;
                for (int i = captions.Length - 1; i >= 0; i--)
                {
                    var button = new Button { Text = captions[i], DialogResult = results[i], Size = new Size(90, 28) };
                    button.Location = new Point(right - button.Width, top);
                    right = button.Left - 8;
                    form.Controls.Add(button);
                    if (i == defaultIndex)
                        defaultButton = button;
                }
                form.ClientSize = new Size(label.Right + 12, top + 28 + 12);
                form.AcceptButton = defaultButton;
                form.ActiveControl = defaultButton;
                form.Shown += (s, e) => defaultButton.Focus();

                if (timeout > 0)
                {
                    timer.Interval = timeout * 1000;
                    timer.Tick += (s, e) =>
                    {
                        timer.Stop();
                        form.DialogResult = results[defaultIndex];
                    };
                    timer.Start();
                }
                return owner == null ? form.ShowDialog() : form.ShowDialog(owner);
            }
        }
    }
}
