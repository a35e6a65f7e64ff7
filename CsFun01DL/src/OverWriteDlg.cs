/*
 * Asks the user how to handle a transfer whose destination name is already taken: overwrite, skip,
 * continue under a new name, apply one of these to all later conflicts, or cancel everything. The
 * caller sets the write-only properties (paths in macro and real form, message, preselected
 * choice, position and the CsFunction01 helper) before showing it. Load proposes a free "_%nnn"
 * name through GetNextName and fills the text boxes. OK runs FinalCheck, which maps the chosen
 * radio button to a status code merged into RetCodeDlg. The caller then reads RetCodeDlg and
 * NexDisFileName.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace CsFun01DL
{
    public partial class OverWriteDlg : Form
    {
        /// <summary>
        /// Used for path splitting, path resolution and result merging; must be set before the form
        /// loads, because Load calls it unconditionally.
        /// </summary>
        private CsFunction01   m_CsFun01 = null;
        /// <summary>
        /// -1 means keep the default window position; Load moves the form only when both this and
        /// m_TopDlg are 0 or more.
        /// </summary>
        private int     m_LeftDlg       = (-1);
        private int     m_TopDlg        = (-1);
        /// <summary>
        /// Index into m_RadioButtons of the choice to preselect, e.g. 1 selects rbSkip; any value
        /// outside 0..4 selects rbCancel instead.
        /// </summary>
        private int     m_CheckNum      = 0;
        /// <summary>
        /// Replaced by the merge of itself and FinalCheck's result when OK is accepted.
        /// </summary>
        private usrRetMsg   m_RetCodeDlg    = new usrRetMsg("OverWriteDlg");
        /// <summary>
        /// The Org fields hold macro-form paths for display; the Rel fields hold real paths, and
        /// only those are used for file-system checks.
        /// </summary>
        private string  m_OrgSorFilePath    = "";
        private string  m_OrgDisFolderPath  = "";
        private string  m_OrgDisFileName    = "";
        private string  m_RelSorFilePath    = "";
        private string  m_RelDisFolderPath  = "";
        /// <summary>
        /// If non-empty before Load, it seeds the new-name search; after an accepted rename it
        /// holds the name the user confirmed.
        /// </summary>
        private string  m_NexDisFileName    = "";
        private string  m_DlgMessage         = "";
        /// <summary>
        /// Order fixes the meaning of CheckNum; rbRenameAll and rbCancel are not in it, so
        /// rbRenameAll cannot be preselected.
        /// </summary>
        private RadioButton[]   m_RadioButtons;

        public CsFunction01 CsFun01
        {
            set { m_CsFun01 = value; }
        }

        public int LeftDlg
        {
            set { m_LeftDlg = value; }
        }

        public int TopDlg
        {
            set { m_TopDlg = value; }
        }

        public int CheckNum
        {
            set{ m_CheckNum = value; }
        }
        public usrRetMsg RetCodeDlg
        {
            get { return m_RetCodeDlg; }
        }

        public string OrgSorFilePath
        {
            set { m_OrgSorFilePath = value; }
        }

        public string OrgDisFolderPath
        {
            set { m_OrgDisFolderPath = value; }
        }
        public string OrgDisFileName
        {
            set { m_OrgDisFileName = value; }
        }

        public string RelSorFilePath
        {
            set { m_RelSorFilePath = value; }
        }

        public string RelDisFolderPath
        {
            set { m_RelDisFolderPath = value; }
        }

        public string NexDisFileName
        {
            get { return m_NexDisFileName; }
            set { m_NexDisFileName = value; }
        }

        public string DlgMessage
        {
            set { m_DlgMessage = value; }
        }

        /// <summary>
        /// Both constructors build the same button array; keep their order identical.
        /// </summary>
        public OverWriteDlg()
        {
            InitializeComponent();
            m_RadioButtons = new RadioButton[5];
            m_RadioButtons[0] = rbOverWrite;
            m_RadioButtons[1] = rbSkip;
            m_RadioButtons[2] = rbRename;
            m_RadioButtons[3] = rbOverWriteAll;
            m_RadioButtons[4] = rbSkipAll;

        }
        public OverWriteDlg(int Left, int Top)
        {
            InitializeComponent();
            m_LeftDlg = Left;
            m_TopDlg = Top;
            m_RadioButtons = new RadioButton[5];
            m_RadioButtons[0] = rbOverWrite;
            m_RadioButtons[1] = rbSkip;
            m_RadioButtons[2] = rbRename;
            m_RadioButtons[3] = rbOverWriteAll;
            m_RadioButtons[4] = rbSkipAll;
        }

        private void OverWriteDlg_Load(object sender, EventArgs e)
        {
            string FileShi;
            string Ext;


            // Both coordinates must be non-negative, so the -1 default leaves the form where
            // Windows places it.
            if (m_LeftDlg >= 0 && m_TopDlg >= 0)
            {
                Left = m_LeftDlg;
                Top = m_TopDlg;
            }

            FileShi = "";
            Ext = "";
            // The base name and extension come from the first non-empty of the seeded next name,
            // the original destination name, or the source path.
            if (m_NexDisFileName.Length > 0)
            {
                FileShi = 
                    m_CsFun01.GetPartFromMacroPath(m_CsFun01.PT_FILESHI, m_NexDisFileName);
                Ext =
                    m_CsFun01.GetPartFromMacroPath(m_CsFun01.PT_EXT, m_NexDisFileName);
            }
            else if (m_OrgDisFileName.Length > 0)
            {
                FileShi =
                    m_CsFun01.GetPartFromMacroPath(m_CsFun01.PT_FILESHI, m_OrgDisFileName);
                Ext =
                    m_CsFun01.GetPartFromMacroPath(m_CsFun01.PT_EXT, m_OrgDisFileName);
            }
            else
            {
                FileShi =
                    m_CsFun01.GetPartFromMacroPath(m_CsFun01.PT_FILESHI, m_OrgSorFilePath);
                Ext =
                    m_CsFun01.GetPartFromMacroPath(m_CsFun01.PT_EXT, m_OrgSorFilePath);
            }

            // The search runs in the real destination folder, not the macro-form one.
            m_NexDisFileName = GetNextName(m_RelDisFolderPath, FileShi, Ext);

            ckOrgDisp.Checked = true;
            if (ckOrgDisp.Checked)
            {
                txSorFilePath.Text = m_OrgSorFilePath;
                txDisFolderPath.Text = m_OrgDisFolderPath;
                txDisFileName.Text = m_OrgDisFileName;
            }
            else
            {
                txSorFilePath.Text = m_RelSorFilePath;
                txDisFolderPath.Text = m_RelDisFolderPath;
                // The destination file name shows the original name in both display modes.
                txDisFileName.Text = m_OrgDisFileName;
            }
            txMessage.Text = m_DlgMessage;

            txNexDisFileName.Text = m_NexDisFileName;


            if (m_CheckNum >= 0 && m_CheckNum < m_RadioButtons.Length)
            {
                m_RadioButtons[m_CheckNum].Checked = true;
            }
            else
            {
                rbCancel.Checked = true;
            }
        }

        /// <summary>
        /// Returns FileShi.Ext when nothing exists at RealFolderPath with that name; otherwise
        /// appends a "_%" counter of at least three digits. Example: if report.txt exists,
        /// report_%001.txt is tried, then report_%002.txt and so on until a free name is found.
        /// </summary>
        private string GetNextName(string RealFolderPath,
                                           string FileShi,
                                           string Ext)
        {
            int ZeroChar = '0';
            int NineChar = '9';
            string tDisFileName = FileShi;
            string tPath;
            int i;
            int FileRet;

            string tStr;
            int k;
            int tByte;

            if (Ext.Length > 0)
                tDisFileName = FileShi + "." + Ext;

            tPath = RealFolderPath + @"\" + tDisFileName;

            // Files and directories both count as taken names.
            if (File.Exists(tPath) || Directory.Exists(tPath))
            {
                i = 1;
                FileRet = 0;
                // The base must be longer than the five-character suffix, so a base of exactly
                // "_%001" is not treated as already numbered.
                if (FileShi.Length > 5)
                {
                    k = FileShi.Length;
                    tStr = FileShi.Substring(k - 5);
                    // A base such as report_%004 is recognised by its last five characters, then
                    // stripped to report so counting resumes at 005 instead of producing
                    // report_%004_%001.
                    if ((tStr[0] == '_') &&
                        (tStr[1] == '%'))
                    {
                        for (k = 2; k < 5; k++)
                        {
                            tByte = tStr[k];
                            // Any non-digit among the three characters after "_%" sets FileRet,
                            // and the whole base is kept as is.
                            if ((tByte < ZeroChar) ||
                                (tByte > NineChar))
                            {
                                FileRet = 1;
                            }
                        }
                        if (FileRet == 0)
                        {
                            // The digit check limits the suffix to three digits, so this parses to
                            // a value from 0 to 999.
                            i = int.Parse(tStr.Substring(2));
                            i++;
                            FileShi = FileShi.Substring(0, FileShi.Length - 5);
                        }
                    }
                }
                // No upper limit; counters above 999 print with four digits, e.g. report_%1000,
                // which a later call no longer recognises as a suffix.
                while (true)
                {
                    tDisFileName = string.Format("{0}_%{1:d3}", FileShi, i);
                    if (Ext.Length > 0)
                        tDisFileName = string.Format("{0}_%{1:d3}.{2}", FileShi, i, Ext);
                    tPath = RealFolderPath + @"\" + tDisFileName;
                    if (File.Exists(tPath) || Directory.Exists(tPath))
                    {
                        i++;
                    }
                    else
                    {
                        break;
                    }
                }

            }
            return tDisFileName;

        }


        /// <summary>
        /// A non-positive status (a rejected choice) leaves the dialog open so the user can choose
        /// again.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            usrRetMsg tRetCode;

            tRetCode = FinalCheck();
            if (tRetCode.RetStatus > 0)
            {
                m_RetCodeDlg = m_CsFun01.UpdateRetMsg(m_RetCodeDlg, tRetCode);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Status codes: 1 overwrite, 2 skip, 3 rename, 4 overwrite all, 5 skip all, 6 rename all,
        /// 9 cancel all, -1 rejected. RetObject carries the new name only for status 3 and is empty
        /// otherwise.
        /// </summary>
        private usrRetMsg FinalCheck()
        {
            usrRetMsg tRetMsg = new usrRetMsg("FinalCheck");
            string tDisPath;
            string tMess;
            DialogResult tResult;

            tRetMsg.RetObject = "";

            if (rbOverWrite.Checked || rbOverWriteAll.Checked)
            {
                // Overwriting is refused when a directory, rather than a file, holds the original
                // name in the real destination folder.
                tDisPath = m_RelDisFolderPath + @"\" + m_OrgDisFileName;
                if (Directory.Exists(tDisPath))
                {
                    tMess = "◆転送先フォルダに同一名のフォルダがあります。\r\n";
                    tMess += string.Format("  転送先でのファイル名を変更してください。\r\n ... {0}\r\n", tDisPath);
                    MessageBox.Show(tMess, "確認",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tRetMsg.RetStatus = (-1);
                    tRetMsg.ErMsg = "同一名のフォルダあり\r\n";
                }
                else
                {
                    // The buttons share one group, so only one of these two branches sets the
                    // status.
                    if (rbOverWrite.Checked)
                    {
                        tRetMsg.RetStatus = 1;
                        tRetMsg.OkMsg = "[上書き]\r\n";
                    }
                    if (rbOverWriteAll.Checked)
                    {
                        tRetMsg.RetStatus = 4;
                        tRetMsg.OkMsg = "[以後全て上書き]\r\n";
                    }
                }
            }
            else if (rbSkip.Checked)
            {
                tRetMsg.RetStatus = 2;
                tRetMsg.OkMsg = "[この転送処理をスキップ]\r\n";
            }
            else if (rbSkipAll.Checked)
            {
                tRetMsg.RetStatus = 5;
                tRetMsg.OkMsg = "[以後全て重複転送処理をスキップ]\r\n";
            }
            else if (rbRenameAll.Checked)
            {
                tRetMsg.RetStatus = 6;
                tRetMsg.OkMsg = "[以後全て定型リネームで続行(_%xxx)]\r\n";
            }
            else if (rbRename.Checked)
            {
                // The edited text box value is used, so the user may change the proposed name; it
                // is stored before the checks, even if the choice is then rejected.
                m_NexDisFileName = txNexDisFileName.Text;
                tDisPath = m_RelDisFolderPath + @"\" + m_NexDisFileName;
                if (Directory.Exists(tDisPath))
                {
                    tMess = "◆転送先には同名のフォルダがあります。\r\n";
                    tMess += string.Format("  転送先でのファイル名を変更してください。\r\n ... {0}\r\n", tDisPath);
                    MessageBox.Show(tMess, "確認",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tRetMsg.RetStatus = (-1);
                    tRetMsg.ErMsg = "同一名のフォルダあり\r\n";
                }
                else if (File.Exists(tDisPath))
                {
                    tMess = "◆転送先には同名のファイルがあります。\r\n";
                    tMess += string.Format(" ... 上書きしますか?。\r\n{0}", tDisPath);
                    tResult = MessageBox.Show(tMess, "確認",
                                              MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (tResult == DialogResult.OK)
                    {
                        tRetMsg.RetStatus = 3;
                        tRetMsg.OkMsg = string.Format("[次のファイル名で続行する] {0}\r\n", txNexDisFileName.Text);
                        tRetMsg.RetObject = txNexDisFileName.Text;
                    }
                    else
                    {
                        tRetMsg.RetStatus = (-1);
                        tRetMsg.ErMsg = "同一名のファイルあり ... オペレータキャンセル\r\n";
                    }
                }
                else
                {
                    tRetMsg.RetStatus = 3;
                    tRetMsg.OkMsg = string.Format("[次のファイル名で続行] {0}\r\n", txNexDisFileName.Text);
                    tRetMsg.RetObject = txNexDisFileName.Text;
                }
            }
            else if (rbCancel.Checked)
            {
                tRetMsg.RetStatus = 9;
                tRetMsg.OkMsg = "[一連の処理を全てキャンセル]\r\n";
            }

            return tRetMsg;
        }

        /// <summary>
        /// Switches the displayed source and destination folder between macro and real form; the
        /// stored values stay unchanged.
        /// </summary>
        private void ckOrgDisp_CheckedChanged(object sender, EventArgs e)
        {
            if (ckOrgDisp.Checked)
            {
                txSorFilePath.Text = m_OrgSorFilePath;
                txDisFolderPath.Text = m_OrgDisFolderPath;
                txDisFileName.Text = m_OrgDisFileName;
            }
            else
            {
                txSorFilePath.Text = m_RelSorFilePath;
                txDisFolderPath.Text = m_RelDisFolderPath;
                txDisFileName.Text = m_OrgDisFileName;
            }
        }

        /// <summary>
        /// Starts ToolPath with the application folder as working directory, or opens ToolPath as a
        /// folder when DocPath is empty. WinSize 1 minimises, 2 maximises, any other value shows
        /// the window normally. Returns 0 when started, -1 when starting threw, -2 when the path
        /// was not found. The process is not waited for.
        /// </summary>
        private int RunProgTool(string ToolPath, string DocPath, int WinSize)
        {
            int tRet = 0;
            Process tProc;

            if (File.Exists(ToolPath) || (DocPath.Length == 0 && Directory.Exists(ToolPath)))
            {
                try
                {
                    tProc = new Process();
                    tProc.StartInfo.FileName = ToolPath;
                    if (DocPath.Length > 0)
                        tProc.StartInfo.Arguments = DocPath;
                    tProc.StartInfo.WorkingDirectory = Application.StartupPath;

                    if (1 == WinSize)
                    {
                        tProc.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                    }
                    else if (2 == WinSize)
                    {
                        tProc.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                    }
                    else
                    {
                        tProc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    }
                    tProc.Start();
                    tProc.Dispose();
                }
                catch (Exception)
                {
                    tRet = (-1);
                }
            }
            else
            {
                tRet = (-2);
            }

            return tRet;

        }

        /// <summary>
        /// Resolves the displayed source path to a real path, which works in either display mode,
        /// and opens the folder that contains it; does nothing if the file does not exist.
        /// </summary>
        private void btSorFilePath_Click(object sender, EventArgs e)
        {
            string tDocPath;
            string tFolderPath;

            tDocPath = m_CsFun01.GetRealPathName1st(txSorFilePath.Text);
            if(File.Exists(tDocPath))
            {
                tFolderPath = m_CsFun01.GetPartFromMacroPath(m_CsFun01.PT_FOLDERPATH, tDocPath);
                RunProgTool(tFolderPath, "", 0);
            }
        }

        /// <summary>
        /// Opens the resolved destination folder only if it exists.
        /// </summary>
        private void btDisFolderPath_Click(object sender, EventArgs e)
        {
            string tDocPath = m_CsFun01.GetRealPathName1st(txDisFolderPath.Text);
            if (Directory.Exists(tDocPath))
            {
                RunProgTool(tDocPath, "", 0);
            }
        }

        /// <summary>
        /// Cancels every close whose DialogResult is not OK, including the close box, so an
        /// accepted OK is the only way out of the dialog.
        /// </summary>
        private void OverWriteDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(DialogResult != DialogResult.OK)
            {
                e.Cancel = true;
            }
        }
    }
}
