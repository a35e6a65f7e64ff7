/*
 * Shows the program name, the running assembly's version and two version strings supplied by the
 * caller. The caller sets PassVersion and CsFun01DLVersion, and optionally LeftDlg and TopDlg,
 * before showing the dialog; Load applies these values.
 */
using System;
using System.Windows.Forms;

namespace CramLinkCS {
    /// <summary>
    /// バージョン情報ダイアログ。
    /// </summary>
    public partial class VersionDlg : Form {
        /// <summary>
        /// -1 keeps the default placement, because Load moves the dialog only for values of 0 or
        /// more.
        /// </summary>
        int m_LeftDlg = -1;
        int m_TopDlg = -1;
        string m_PassVersion = "";
        string m_CsFun01DLVersion = "";

        public int LeftDlg {
            set {
                m_LeftDlg = value;
            }
        }
        public int TopDlg {
            set {
                m_TopDlg = value;
            }
        }
        public string PassVersion {
            set {
                m_PassVersion = value;
            }
        }
        public string CsFun01DLVersion {
            set {
                m_CsFun01DLVersion = value;
            }
        }

        public VersionDlg() {
            InitializeComponent();
        }

        private void VersionDlg_Load(object sender, EventArgs e) {
            if (m_LeftDlg >= 0) {
                this.Left = m_LeftDlg;
            }
            if (m_TopDlg >= 0) {
                this.Top = m_TopDlg;
            }

            // Form1 のタイトルと同じ形式
            Version Ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            lbVersion.Text = string.Format("Version: {0:d}.{1:d2}.{2:d}  {3:d}", Ver.Major, Ver.Minor, Ver.Build, Ver.Revision);
            lbPassVersion.Text = "PassWord Version: " + m_PassVersion;
            lbCsFun01DLVersion.Text = "CsFun01DL Version: " + m_CsFun01DLVersion;
        }

        private void btOk_Click(object sender, EventArgs e) {
            // OK is also the form's CancelButton, so pressing Esc closes the dialog through this
            // handler as well.
            this.Close();
        }
    }
}
