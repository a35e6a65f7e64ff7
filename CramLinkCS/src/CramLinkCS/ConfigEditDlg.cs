/*
 * Shows the settings in a dialog and writes the edits back into its own copy of the configuration.
 * The caller sets pfm, CsFun01 and Cfgs, and optionally LeftDlg and TopDlg, before showing the
 * dialog. Load fills the controls from Cfgs. OK copies the controls back into m_Cfgs and closes
 * with DialogResult.OK, so the caller then reads Cfgs. Cancel leaves m_Cfgs as it was given. While
 * a row is selected in the extension grid, the dialog asks the main form which tool opens that
 * extension.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CsFun01DL;

namespace CramLinkCS {
    /// <summary>
    /// 環境設定ダイアログ。ウインドウ位置・サイズ、ダイアログサイズ、列幅、SleepTime は
    /// そのまま通す。ツール配列は編集したコピーを OK で返す。
    /// </summary>
    public partial class ConfigEditDlg : Form {
        Form1 m_pfm;
        CsFunction01 m_CsFun01;
        /// <summary>
        /// This is the configuration used if the caller never sets Cfgs: left and top 100, width
        /// and height 0.
        /// </summary>
        structCFG m_Cfgs = new structCFG(100, 100, 0, 0);

        /// <summary>
        /// -1 keeps the placement Windows chooses, because Load moves the dialog only for values of
        /// 0 or more.
        /// </summary>
        int m_LeftDlg = -1;
        int m_TopDlg = -1;

        public Form1 pfm {
            set {
                m_pfm = value;
            }
        }
        public CsFunction01 CsFun01 {
            set {
                m_CsFun01 = value;
            }
        }
        public structCFG Cfgs {
            get {
                return m_Cfgs;
            }
            set {
                m_Cfgs = value;
            }
        }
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

        public ConfigEditDlg() {
            InitializeComponent();
        }

        private void ConfigEditDlg_Load(object sender, EventArgs e) {
            if (m_LeftDlg >= 0) {
                this.Left = m_LeftDlg;
            }
            if (m_TopDlg >= 0) {
                this.Top = m_TopDlg;
            }

            txStdFolder.Text = m_Cfgs.StdFolder;
            ckTopMost.Checked = m_Cfgs.TopMost;
            ckFlgMiniHeight.Checked = m_Cfgs.FlgMiniHeight;
            ckScreenPrmOnly.Checked = m_Cfgs.ScreenPrmOnly;
            // The stored position is clamped to the control's -10000..10000 range before it is
            // assigned, because NumericUpDown rejects values outside its range; an X of 12000
            // shows as 10000.
            nuDefX.Value = Math.Max(nuDefX.Minimum, Math.Min(nuDefX.Maximum, m_Cfgs.DefPosition.X));
            nuDefY.Value = Math.Max(nuDefY.Minimum, Math.Min(nuDefY.Maximum, m_Cfgs.DefPosition.Y));
            txFolderTool.Text = m_Cfgs.FolderTool.ToolPathName;
            txFolderPara.Text = m_Cfgs.FolderTool.ToolPara;
            txWebTool.Text = m_Cfgs.WebTool.ToolPathName;
            txWebPara.Text = m_Cfgs.WebTool.ToolPara;

            // Rows are added in array order, so the order survives a round trip through GetTools.
            for (int i = 0; i < m_Cfgs.InTools.Length; i++) {
                dgInTools.Rows.Add(m_Cfgs.InTools[i].Ext, m_Cfgs.InTools[i].ToolPathName, m_Cfgs.InTools[i].ToolPara);
            }
            for (int i = 0; i < m_Cfgs.UsrActTools.Length; i++) {
                dgUsrActTools.Rows.Add(m_Cfgs.UsrActTools[i].Act, m_Cfgs.UsrActTools[i].Ext,
                    m_Cfgs.UsrActTools[i].ToolPathName, m_Cfgs.UsrActTools[i].ToolPara);
            }
        }

        /// <summary>
        /// A cell that was never edited has a null value and reads as an empty string; any other
        /// value is trimmed of surrounding whitespace.
        /// </summary>
        private string GetCell(DataGridViewRow Row, int Col) {
            object Val = Row.Cells[Col].Value;
            return (Val == null) ? "" : Val.ToString().Trim();
        }

        /// <summary>
        /// 編集中の拡張子を、現在の設定でどのツールが開くかを表示する。
        /// </summary>
        private void dgInTools_CurrentCellChanged(object sender, EventArgs e) {
            // The label is cleared first, so it stays blank when no row is current or the
            // extension cell is empty.
            lbExtTool.Text = "";
            if (dgInTools.CurrentRow == null) {
                return;
            }
            string Ext = GetCell(dgInTools.CurrentRow, 0).TrimStart('.');
            if (Ext.Length > 0) {
                string Tool = "";
                string Para = "";
                // A result of 0 or more means the main form found a tool for the extension and
                // filled Tool and Para; any other result means no tool matched, and the label says
                // the file opens through its association.
                if (m_pfm.SptProcExtSerch(Ext, ref Tool, ref Para) >= 0) {
                    lbExtTool.Text = string.Format("現在の設定: .{0} → {1} {2}", Ext, m_CsFun01.GetRealPathName1st(Tool), Para);
                }
                else {
                    lbExtTool.Text = string.Format("現在の設定: .{0} → 標準(関連付け)で開く", Ext);
                }
            }
        }

        /// <summary>
        /// Turns grid rows back into tool entries. With FlgAct, column 0 is the action name and the
        /// extension, tool and parameter start at column 1. Without it they start at column 0 and
        /// Act stays empty. The grid's new-entry row is skipped. Rows whose four values are all
        /// empty after trimming are dropped, so a row of only spaces adds nothing.
        /// </summary>
        private structTool[] GetTools(DataGridView Grid, bool FlgAct) {
            List<structTool> Tools = new List<structTool>();
            int Col = FlgAct ? 1 : 0;
            foreach (DataGridViewRow Row in Grid.Rows) {
                if (Row.IsNewRow) {
                    continue;
                }
                structTool Tl = new structTool(FlgAct ? GetCell(Row, 0) : "");
                // ActionOpen は拡張子を「.」なしで比べる
                Tl.Ext = GetCell(Row, Col).TrimStart('.');
                Tl.ToolPathName = GetCell(Row, Col + 1);
                Tl.ToolPara = GetCell(Row, Col + 2);
                if ((Tl.Act + Tl.Ext + Tl.ToolPathName + Tl.ToolPara).Length > 0) {
                    Tools.Add(Tl);
                }
            }
            return Tools.ToArray();
        }

        private void btOk_Click(object sender, EventArgs e) {
            m_Cfgs.StdFolder = txStdFolder.Text;
            m_Cfgs.TopMost = ckTopMost.Checked;
            m_Cfgs.FlgMiniHeight = ckFlgMiniHeight.Checked;
            m_Cfgs.ScreenPrmOnly = ckScreenPrmOnly.Checked;
            m_Cfgs.DefPosition.X = (int)nuDefX.Value;
            m_Cfgs.DefPosition.Y = (int)nuDefY.Value;
            m_Cfgs.FolderTool.ToolPathName = txFolderTool.Text;
            m_Cfgs.FolderTool.ToolPara = txFolderPara.Text;
            m_Cfgs.WebTool.ToolPathName = txWebTool.Text;
            m_Cfgs.WebTool.ToolPara = txWebPara.Text;
            // New arrays replace the old ones, so the arrays the caller passed in through Cfgs are
            // left unchanged.
            m_Cfgs.InTools = GetTools(dgInTools, false);
            m_Cfgs.UsrActTools = GetTools(dgUsrActTools, true);

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
