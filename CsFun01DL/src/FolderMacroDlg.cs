/*
 * Lets the user view and edit a list of folder macros, each a macro name paired with a folder
 * path. The caller sets the position, the optional save path and FolderMacros before showing the
 * dialog. Load copies FolderMacros into the list view, and Add, Update and Delete change only the
 * list view rows. OK rebuilds FolderMacros from the rows and, when a save path was set, writes it
 * through CsFunction01.MacroListSaving. Rows whose name starts with "::" can be shown but not
 * changed or deleted, and CheckInput refuses such names, so they cannot be added either.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CsFun01DL
{
    /// <summary>
    /// フォルダマクロ一覧＆編集ダイアログ。「::」始まりのシステムマクロは表示のみ。
    /// </summary>
    public partial class FolderMacroDlg : Form
    {
        /// <summary>
        /// -1 means no position was given; Load moves the dialog only when both coordinates are
        /// zero or more, otherwise the form keeps its default placement.
        /// </summary>
        private int m_LeftDlg = (-1);
        private int m_TopDlg = (-1);
        /// <summary>
        /// Left empty, OK returns the list to the caller without writing a file.
        /// </summary>
        private string m_FolderMacroPathName = "";
        /// <summary>
        /// Read only by Load and replaced by a new list in OK, so after OK the caller gets a
        /// different list object from the one it set.
        /// </summary>
        private List<usrFldMacro> m_FolderMacros = new List<usrFldMacro>();

        public int LeftDlg
        {
            set { m_LeftDlg = value; }
        }

        public int TopDlg
        {
            set { m_TopDlg = value; }
        }

        public string FolderMacroPathName
        {
            set { m_FolderMacroPathName = value; }
        }

        public List<usrFldMacro> FolderMacros
        {
            get { return m_FolderMacros; }
            set { m_FolderMacros = value; }
        }

        public FolderMacroDlg()
        {
            InitializeComponent();
        }

        private void FolderMacroDlg_Load(object sender, EventArgs e)
        {
            if (m_LeftDlg >= 0 && m_TopDlg >= 0)
            {
                Left = m_LeftDlg;
                Top = m_TopDlg;
            }

            // Rows follow list order, with the macro name in the first column and the folder in
            // the second; the other handlers read SubItems[0] and [1] by that layout.
            lvMacro.Items.Clear();
            for (int i = 0; i < m_FolderMacros.Count; i++)
            {
                ListViewItem item1 = new ListViewItem(m_FolderMacros[i].MacroName);
                item1.SubItems.Add(m_FolderMacros[i].FolderName);
                lvMacro.Items.Add(item1);
            }
        }

        private void lvMacro_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected; when the selection is cleared,
            // the text boxes keep their last values.
            if (lvMacro.SelectedIndices.Count > 0)
            {
                int no = lvMacro.SelectedIndices[0];
                txMacroName.Text = lvMacro.Items[no].SubItems[0].Text;
                txFolderName.Text = lvMacro.Items[no].SubItems[1].Text;
            }
        }

        /// <summary>
        /// ユーザマクロ名は「:名前:」の形式。「::」始まりはシステム用。
        /// </summary>
        private bool CheckInput()
        {
            string Name = txMacroName.Text;
            string Msg = "";

            // The length test runs first so that Name[1] cannot go out of range. ":Doc:" passes:
            // length 5, Name[1] is 'D', and the first ':' after index 0 is at 4, which is
            // Length-1. ":a:b:" fails (IndexOf gives 2), ":ab" fails (-1), and "::x:" fails on
            // Name[1].
            if (Name.Length < 3 || Name[0] != ':' || Name[1] == ':'
                || Name.IndexOf(':', 1) != Name.Length - 1)
            {
                Msg = "マクロ名は「:名前:」の形式で指定してください。";
            }
            else if (txFolderName.Text.Length == 0)
            {
                // The folder is only checked for being non-empty, not for existing.
                Msg = "フォルダパス名を指定してください。";
            }

            // Only one message is shown; a bad name is reported before an empty folder.
            if (Msg.Length > 0)
            {
                MessageBox.Show(Msg, "操作警告メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 選択行がユーザマクロなら行番号、そうでなければ-1。
        /// </summary>
        private int GetSelectedUsrRow()
        {
            // With no selection this returns -1 without a message; for a system row it warns
            // first, so callers only test for -1.
            if (lvMacro.SelectedIndices.Count == 0)
            {
                return -1;
            }
            int no = lvMacro.SelectedIndices[0];
            if (lvMacro.Items[no].SubItems[0].Text.StartsWith("::"))
            {
                MessageBox.Show("システムマクロは変更できません。", "操作警告メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return -1;
            }
            return no;
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            if (CheckInput())
            {
                ListViewItem item1 = new ListViewItem(txMacroName.Text);
                item1.SubItems.Add(txFolderName.Text);
                // New rows go to the end, and a name that is already listed is not refused.
                lvMacro.Items.Add(item1);
            }
        }

        private void btUpdate_Click(object sender, EventArgs e)
        {
            int no = GetSelectedUsrRow();
            // The row is checked first; && then skips CheckInput, so a system row shows only its
            // own warning.
            if (no >= 0 && CheckInput())
            {
                lvMacro.Items[no].SubItems[0].Text = txMacroName.Text;
                lvMacro.Items[no].SubItems[1].Text = txFolderName.Text;
            }
        }

        private void btDell_Click(object sender, EventArgs e)
        {
            int no = GetSelectedUsrRow();
            if (no >= 0)
            {
                lvMacro.Items.RemoveAt(no);
            }
        }

        /// <summary>
        /// システムマクロを先頭に、一覧全体を返す。保存先があればユーザマクロを書き込む。
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            // Splitting into two lists keeps each group in its row order: rows [:a:, ::S1, :b:,
            // ::S2] give [::S1, ::S2, :a:, :b:].
            List<usrFldMacro> UsrMacroList = new List<usrFldMacro>();
            m_FolderMacros = new List<usrFldMacro>();
            for (int i = 0; i < lvMacro.Items.Count; i++)
            {
                usrFldMacro Macro = new usrFldMacro();
                Macro.MacroName = lvMacro.Items[i].SubItems[0].Text;
                Macro.FolderName = lvMacro.Items[i].SubItems[1].Text;
                if (Macro.MacroName.StartsWith("::"))
                {
                    m_FolderMacros.Add(Macro);
                }
                else
                {
                    UsrMacroList.Add(Macro);
                }
            }
            m_FolderMacros.AddRange(UsrMacroList);

            if (m_FolderMacroPathName.Length > 0)
            {
                usrRetMsg RetMsg = new CsFunction01().MacroListSaving(m_FolderMacroPathName, m_FolderMacros);
                // A failed save only shows ErMsg; the dialog still closes with OK and returns the
                // rebuilt list.
                if (RetMsg.RetStatus != 0)
                {
                    MessageBox.Show(RetMsg.ErMsg, "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
