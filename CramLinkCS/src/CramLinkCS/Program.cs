using System;
using System.Windows.Forms;

namespace CramLinkCS {
    static class Program {
        /// <summary>
        /// コマンドライン(/g と .cram パス名)は Form1_Load が読む。
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
