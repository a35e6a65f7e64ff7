/*
 * Edits a list of link entries held in a CFileDocList through a ListView and an edit area. Load
 * copies the entries into rows of six columns: start flag ☆ or "-", end flag ★ or "-", title,
 * action, path or data, and an empty "<" column. Edit copies a row into the edit area, and Update
 * or Add writes the edit area back. The arrow buttons reorder rows, and drag and drop appends
 * rows. OK rebuilds m_DocList from the rows in display order and records the window and column
 * sizes for the caller. pfm and CsFun01 must be set before the form loads, because Load and most
 * handlers call through them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;

using CsFun01DL;

namespace CramLinkCS {
    public partial class CramEditDlg : Form {
        /// <summary>
        /// Read on Load and replaced on OK. Rows with an empty title are not loaded, so they are
        /// lost on the next save.
        /// </summary>
        CFileDocList m_DocList = new CFileDocList();
        /// <summary>
        /// Listed in cbAction after the system actions. GetActionIndex and the drop handler rely on
        /// that combined list.
        /// </summary>
        string[] m_ActUser = new string[] { };
        string[] m_ActSystem = new string[] { "open", "clipon", "clipclear", "web" };

        /// <summary>
        /// Parallel to m_SoundWav and indexed by m_SoundSw, which is always 0 or 1.
        /// </summary>
        string[] m_SoundMsg = new string[] { "OK 音", "ダメ 音" };
        string[] m_SoundWav = new string[] { "Ok.wav", "Dame.wav" };

        /// <summary>
        /// Supplies the sound playback, path splitting and tool launching used throughout the
        /// dialog.
        /// </summary>
        Form1 m_pfm;
        CsFunction01 m_CsFun01;

        /// <summary>
        /// Stays 0 unless set. Load treats a negative left or top as "keep the default position".
        /// </summary>
        int m_LeftDlg;
        int m_TopDlg;
        /// <summary>
        /// Applied on Load only when larger than MinimumSize. Written back on every close, so the
        /// caller can read the final size after the dialog returns.
        /// </summary>
        int m_WidthDlg;
        int m_HeightDlg;
        /// <summary>
        /// A value of 0 or less keeps the designer width. Both widths are refreshed only when OK
        /// closes the dialog.
        /// </summary>
        int m_TitleWidth;
        int m_PathNameWidth;
        /// <summary>
        /// Set by reorder, delete, add and update. Checked only by Cancel.
        /// </summary>
        bool m_FlgKakuninMain;      // 主区画に未保存部分有りを示す
        /// <summary>
        /// Set by typing, drops and Edit. Cleared by Update and Add. Checked only by OK.
        /// </summary>
        bool m_FlgKakuninSub;       // 編集領域に未保存部分有りを示す
        /// <summary>
        /// Never set from outside, so the sound button starts on entry 0.
        /// </summary>
        int m_SoundSw;

        public Form1 pfm {
            set {
                m_pfm = value;
            }
        }

        /// <summary>
        /// Must be assigned before the form loads to appear in cbAction.
        /// </summary>
        public string[] ActUser {
            set {
                m_ActUser = value;
            }
        }

        /// <summary>
        /// The same object is read on Load and refilled on OK, so the caller sees the edited list
        /// through this property.
        /// </summary>
        public CFileDocList DocList {
            get
            {
                return m_DocList;
            }

            set
            {
                m_DocList = value;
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
        /// <summary>
        /// After the dialog closes, returns the width saved in FormClosing or OK.
        /// </summary>
        public int WidthDlg {
            get
            {
                return m_WidthDlg;
            }

            set
            {
                m_WidthDlg = value;
            }
        }
        public int HeightDlg {
            get
            {
                return m_HeightDlg;
            }

            set
            {
                m_HeightDlg = value;
            }
        }
        /// <summary>
        /// Column 2 of lvDocList. It is only updated when the dialog closes with OK.
        /// </summary>
        public int TitleWidth {
            get
            {
                return m_TitleWidth;
            }

            set
            {
                m_TitleWidth = value;
            }
        }
        /// <summary>
        /// Column 4 of lvDocList, updated only on OK.
        /// </summary>
        public int PathNameWidth {
            get
            {
                return m_PathNameWidth;
            }

            set
            {
                m_PathNameWidth = value;
            }
        }
        /// <summary>
        /// Resolves macro paths and supplies FolderMacros. Load needs it before anything else.
        /// </summary>
        public CsFunction01 CsFun01
        {
            set {
                m_CsFun01 = value;
            }
        }



        public CramEditDlg() {
            InitializeComponent();
        }

        /// <summary>
        /// Example: a stored width of 350 is ignored because it does not exceed the 400 minimum,
        /// while 500 is applied.
        /// </summary>
        private void CramEditDlg_Load(object sender, EventArgs e) {
            if (m_LeftDlg >= 0) {
                this.Left = m_LeftDlg;
            }
            if (m_TopDlg >= 0) {
                this.Top = m_TopDlg;
            }
            if (m_WidthDlg > this.MinimumSize.Width) {
                this.Width = m_WidthDlg;
            }
            if (m_HeightDlg > this.MinimumSize.Height) {
                this.Height = m_HeightDlg;
            }

            // After Clear, selecting index 0 fires cbMacroList_SelectedIndexChanged. The folder
            // text is also set directly below.
            SetupCbMacroList();
            if (cbMacroList.Items.Count > 0) {
                cbMacroList.SelectedIndex = 0;
                txMacroRealFolder.Text = m_CsFun01.FolderMacros[0].FolderName;
            }

            // System actions come first, so index 0 is always "open". Selecting it triggers
            // cbAction_SelectedIndexChanged without changing the title.
            cbAction.Items.Clear();
            int ALen = m_ActSystem.Length;
            for (int i = 0; i < ALen; i++) {
                cbAction.Items.Add(m_ActSystem[i]);
            }
            ALen = m_ActUser.Length;
            for (int i = 0; i < ALen; i++) {
                cbAction.Items.Add(m_ActUser[i]);
            }
            cbAction.SelectedIndex = 0;

            lvDocList.Items.Clear();
            int TMax = m_DocList.Count;
            for (int i = 0; i < TMax; i++) {
                CFileDoc FDoc = m_DocList.Select(i);
                // Only titled entries become rows. All six subitems are added so every later
                // index, 0 to 5, exists.
                if (FDoc.TitleName.Length > 0) {
                    string FlgKaishi;
                    string FlgSyuryou;

                    FlgKaishi = "-";
                    FlgSyuryou = "-";
                    if (FDoc.FlgStart) {
                        FlgKaishi = "☆";
                    }
                    if (FDoc.FlgEnd) {
                        FlgSyuryou = "★";
                    }
                    ListViewItem item1 = new ListViewItem(FlgKaishi);
                    item1.SubItems.Add(FlgSyuryou);
                    item1.SubItems.Add(FDoc.TitleName);
                    item1.SubItems.Add(FDoc.ActionName);
                    item1.SubItems.Add(FDoc.DocPathName);
                    item1.SubItems.Add("");
                    lvDocList.Items.AddRange(new ListViewItem[] { item1 });
                }
            }
            // The button shows the name of the sound the next click will play.
            btSound.Text = m_SoundMsg[m_SoundSw];
            
            if (m_TitleWidth > 0) {
                lvDocList.Columns[2].Width = m_TitleWidth;
            }
            if (m_PathNameWidth > 0) {
                lvDocList.Columns[4].Width = m_PathNameWidth;
            }
        }

        /// <summary>
        /// Items are added in FolderMacros order, so a combo index maps directly to a FolderMacros
        /// index.
        /// </summary>
        private void SetupCbMacroList() {
            cbMacroList.Items.Clear();
            for (int i = 0; i < m_CsFun01.FolderMacros.Count; i++) {
                cbMacroList.Items.Add(m_CsFun01.FolderMacros[i].MacroName);
            }
            if (cbMacroList.Items.Count > 0) {
                cbMacroList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Any flag text other than "-" counts as checked. The edit area is then marked dirty even
        /// if nothing is changed afterwards, so OK will ask for confirmation.
        /// </summary>
        private void btEdit_Click(object sender, EventArgs e) {
            if (lvDocList.SelectedIndices.Count > 0) {
                int no = lvDocList.SelectedIndices[0];
                if (lvDocList.Items[no].SubItems[0].Text == "-") {
                    ckStart.Checked = false;
                }
                else {
                    ckStart.Checked = true;
                }
                if (lvDocList.Items[no].SubItems[1].Text == "-") {
                    ckEnd.Checked = false;
                }
                else {
                    ckEnd.Checked = true;
                }
                txTitle.Text = lvDocList.Items[no].SubItems[2].Text;
                cbAction.SelectedIndex = GetActionIndex(lvDocList.Items[no].SubItems[3].Text);
                txPathName.Text = lvDocList.Items[no].SubItems[4].Text;
                lvDocList.Focus();
                m_FlgKakuninSub = true;
            }
        }

        /// <summary>
        /// Linear search over the combo items. An unknown name plays "Dame" and returns 0. Example:
        /// a row whose action "mail" is not listed selects "open".
        /// </summary>
        private int GetActionIndex(String ActionName) {
            int retIndex = 0;
            int i;
            int N = cbAction.Items.Count;

            for (i = 0; i < N; i++) {
                if (ActionName == cbAction.Items[i].ToString()) {
                    retIndex = i;
                    break;
                }
            }

            if (i >= N) {
                m_pfm.sptPlaySoundWav("Dame");
            }

            return retIndex;
        }

        /// <summary>
        /// Overwrites the selected row from the edit area. The action comes from cbAction.Text, so
        /// whatever the combo shows is stored. The status column is emptied, and the change moves
        /// from the edit flag to the main flag.
        /// </summary>
        private void btUpdate_Click(object sender, EventArgs e) {
            if (lvDocList.SelectedIndices.Count > 0) {
                int no = lvDocList.SelectedIndices[0];
                string FlgKaishi;
                string FlgSyuryou;

                FlgKaishi = "-";
                FlgSyuryou = "-";
                if (ckStart.Checked) {
                    FlgKaishi = "☆";
                }
                if (ckEnd.Checked) {
                    FlgSyuryou = "★";
                }
                lvDocList.Items[no].SubItems[0].Text = FlgKaishi;
                lvDocList.Items[no].SubItems[1].Text = FlgSyuryou;
                lvDocList.Items[no].SubItems[2].Text = txTitle.Text;
                lvDocList.Items[no].SubItems[3].Text = cbAction.Text;
                lvDocList.Items[no].SubItems[4].Text = txPathName.Text;

                lvDocList.Items[no].SubItems[5].Text = ""; // 未接続にしておく

                lvDocList.Focus();
                m_FlgKakuninSub = false;
                m_FlgKakuninMain = true;
            }
        }

        /// <summary>
        /// Appends a row even when the title and path are empty, then selects the new last row.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e) {
            string FlgKaishi;
            string FlgSyuryou;

            FlgKaishi = "-";
            FlgSyuryou = "-";
            if (ckStart.Checked) {
                FlgKaishi = "☆";
            }
            if (ckEnd.Checked) {
                FlgSyuryou = "★";
            }
            ListViewItem item1 = new ListViewItem(FlgKaishi);
            item1.SubItems.Add(FlgSyuryou);
            item1.SubItems.Add(txTitle.Text);
            item1.SubItems.Add(cbAction.Text);
            item1.SubItems.Add(txPathName.Text);
            item1.SubItems.Add("");
            lvDocList.Items.AddRange(new ListViewItem[] { item1 });
            lvDocList.Focus();

            int TMax = lvDocList.Items.Count - 1;
            lvDocList.Items[TMax].Selected = true;
            
            m_FlgKakuninSub = false;
            m_FlgKakuninMain = true;
        }

        /// <summary>
        /// Shares the context-menu delete logic.
        /// </summary>
        private void btDell_Click(object sender, EventArgs e) {
            cm1Dell.PerformClick();
        }
        
        /// <summary>
        /// Moves the selected row one place up by removing it and reinserting the same item. The
        /// first row stays where it is.
        /// </summary>
        private void btUp_Click(object sender, EventArgs e) {
            if (lvDocList.Items.Count >= 2) {
                if (lvDocList.SelectedIndices.Count > 0)  {
                    int no = lvDocList.SelectedIndices[0];
                    if (no > 0) {
                        ListViewItem item1 = lvDocList.Items[no];
                        lvDocList.Items.RemoveAt(no);
                        lvDocList.Items.Insert(no - 1, item1);
                        m_FlgKakuninMain = true;
                    }
                    lvDocList.Focus();
                }
            }
        }

        /// <summary>
        /// The condition no &lt;= TMax - 2 excludes the last row. Example: with 5 rows, row 3 moves
        /// to 4 and row 4 stays.
        /// </summary>
        private void btDown_Click(object sender, EventArgs e) {
            int TMax = lvDocList.Items.Count;
            if (TMax >= 2) {
                if (lvDocList.SelectedIndices.Count > 0) {
                    int no = lvDocList.SelectedIndices[0];
                    if (no <= TMax - 2) {
                        ListViewItem item1 = lvDocList.Items[no];
                        lvDocList.Items.RemoveAt(no);
                        lvDocList.Items.Insert(no + 1, item1);
                        m_FlgKakuninMain = true;
                    }
                    lvDocList.Focus();
                }
            }
        }

        /// <summary>
        /// ret starts as OK, so the dialog closes without a prompt when only the edit area is
        /// dirty.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e) {
            DialogResult ret = DialogResult.OK;

            if (m_FlgKakuninMain) {
                string Msg;
                Msg = "内容が変更されています。\r\nこのままキャンセルで終了しますか?";
                ret = MessageBox.Show(Msg, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            if ((ret == DialogResult.OK) || (ret == DialogResult.Yes)) {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Returns 0 when the macro-resolved path exists as a file or a folder, and 1 otherwise.
        /// </summary>
        private int CheckFileSystem(string PathName) {
            int retVal = 0;
            string RealPathName = m_CsFun01.GetRealPathName1st(PathName);
            if (File.Exists(RealPathName) || Directory.Exists(RealPathName)) {
                retVal = 0;
            } else {
                // 未存在
                retVal = 1;
            }

            return retVal;
        }

        /// <summary>
        /// Prompts only when the edit area holds unapplied input. Answering No leaves the dialog
        /// open and m_DocList untouched.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e) {
            DialogResult ret = DialogResult.OK;

            if (m_FlgKakuninSub) {
                string Msg;
                Msg = "編集領域内容が反映れていません。\r\nこのまま終了しますか?";
                ret = MessageBox.Show(Msg, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            if ((ret == DialogResult.OK) || (ret == DialogResult.Yes)) {
                int i;
                int TMax = lvDocList.Items.Count;
                // The list is cleared and rebuilt from the rows, so order changes and deletions
                // take effect here.
                m_DocList.Clear();
                for (i = 0; i < TMax; i++) {
                    CFileDoc FDoc = new CFileDoc();
                    if (lvDocList.Items[i].SubItems[0].Text != "-") {
                        FDoc.FlgStart = true;
                    }
                    if (lvDocList.Items[i].SubItems[1].Text != "-") {
                        FDoc.FlgEnd = true;
                    }
                    FDoc.TitleName = lvDocList.Items[i].SubItems[2].Text;
                    FDoc.ActionName = lvDocList.Items[i].SubItems[3].Text;
                    FDoc.DocPathName = lvDocList.Items[i].SubItems[4].Text;
                    // For an existing path, DocName is built from the FileShi and Ext parts that
                    // SptSplitPath returns for the unresolved row text. For a missing path, or
                    // data such as web text, DocName is the raw text.
                    if (CheckFileSystem(lvDocList.Items[i].SubItems[4].Text) == 0) {
                        structSPLITPATH SPath = new structSPLITPATH(lvDocList.Items[i].SubItems[4].Text);
                        m_pfm.SptSplitPath(ref SPath);
                        if (SPath.Ext.Length > 0) {
                            FDoc.DocName = SPath.FileShi + "." + SPath.Ext;
                        }
                        else {
                            FDoc.DocName = SPath.FileShi;
                        }
                    }
                    else {
                        FDoc.DocName = lvDocList.Items[i].SubItems[4].Text;
                    }
                    m_DocList.Add(FDoc);
                }

                // Pads the list to at least four entries by adding one default CFileDoc object
                // repeatedly. Example: 1 row adds the same object 3 times.
                if (TMax < 4) {
                    int TMax2 = 4 - TMax;
                    CFileDoc FDoc = new CFileDoc();
                    for (i = 0; i < TMax2; i++) {
                        m_DocList.Add(FDoc);
                    }
                }

                // Saved here and read by the caller through the getters.
                m_WidthDlg = this.Width;
                m_HeightDlg = this.Height;
                m_TitleWidth = lvDocList.Columns[2].Width;
                m_PathNameWidth = lvDocList.Columns[4].Width;

                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Runs on every close, Cancel included, so only the window size, not the column widths,
        /// survives a cancel.
        /// </summary>
        private void CramEditDlg_FormClosing(object sender, FormClosingEventArgs e) {
            m_WidthDlg = this.Width;
            m_HeightDlg = this.Height;
        }

        private void lvDocList_DoubleClick(object sender, EventArgs e) {
            btEdit.PerformClick();
        }

        private void lvDocList_DragEnter(object sender, DragEventArgs e) {
            ProcDragEnter(e);
        }

        /// <summary>
        /// Accepts only file-list drops, shown as a copy. Anything else is refused.
        /// </summary>
        private void ProcDragEnter(DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                e.Effect = DragDropEffects.Copy;
            }
            else {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Each dropped path becomes a row with no flags. The title is the file-name part, the
        /// action is the current cbAction selection, and the path is stored unconverted. The last
        /// row is then selected.
        /// </summary>
        private void lvDocList_DragDrop(object sender, DragEventArgs e) {
            String[] FileList = (String[])e.Data.GetData(DataFormats.FileDrop);
            int TMax = FileList.GetLength(0);
            for (int i = 0; i < TMax; i++) {
                ListViewItem item1 = new ListViewItem("-");
                item1.SubItems.Add("-");
                structSPLITPATH SPath = new structSPLITPATH(FileList[i]);
                m_pfm.SptSplitPath(ref SPath);
                if (SPath.Ext.Length > 0) {
                    item1.SubItems.Add(SPath.FileShi + "." + SPath.Ext);
                }
                else {
                    item1.SubItems.Add(SPath.FileShi);
                }
                // SelectedItem is non-null here because Load selects index 0 and the combo is
                // never cleared afterwards.
                item1.SubItems.Add(cbAction.SelectedItem.ToString());
                item1.SubItems.Add(FileList[i]);
                item1.SubItems.Add("");
                lvDocList.Items.AddRange(new ListViewItem[] { item1 });
            }

            lvDocList.Focus();

            int TMax2 = lvDocList.Items.Count - 1;
            lvDocList.Items[TMax2].Selected = true;

            m_FlgKakuninSub = false;
            m_FlgKakuninMain = true;
        }

        private void txPathName_DragEnter(object sender, DragEventArgs e) {
            ProcDragEnter(e);
        }

        /// <summary>
        /// Only the first dropped path is used. The title is filled from its name only when the
        /// title box is empty.
        /// </summary>
        private void txPathName_DragDrop(object sender, DragEventArgs e) {

            String[] FileList = (String[])e.Data.GetData(DataFormats.FileDrop);

            if (FileList.GetLength(0) > 0) {
                txPathName.Text = FileList[0];
                if (txTitle.Text.Length == 0) {
                    structSPLITPATH SPath = new structSPLITPATH(FileList[0]);
                    m_pfm.SptSplitPath(ref SPath);
                    txTitle.Text = (SPath.Ext.Length > 0) ? SPath.FileShi + "." + SPath.Ext : SPath.FileShi;
                }
            }
            m_FlgKakuninSub = true;
        }

        /// <summary>
        /// Opens the resolved path itself if it is a folder, otherwise its Media + Folder part.
        /// Nothing happens when that folder is missing. A nonzero result from the tool run plays
        /// "Dame".
        /// </summary>
        private void cm1OpenOyaFolder_Click(object sender, EventArgs e) {
            if (lvDocList.SelectedIndices.Count > 0) {
                // 自身フォルダオープン
                int no = lvDocList.SelectedIndices[0];
                String RealPathName = m_CsFun01.GetRealPathName1st(lvDocList.Items[no].SubItems[4].Text);
                String OpenPathName = "";
                if (Directory.Exists(RealPathName)) {
                    OpenPathName = RealPathName;
                } else {
                    structSPLITPATH SPath = new structSPLITPATH(RealPathName);
                    m_pfm.SptSplitPath(ref SPath);
                    OpenPathName = SPath.Media + SPath.Folder;
                }
                if (Directory.Exists(OpenPathName)) {
                    structTool Tl = m_pfm.SptSetActionFolder(OpenPathName);
                    if (m_pfm.SptRunProgTool(Tl.ToolPathName, Tl.ToolPara, 0) != 0) {
                        m_pfm.sptPlaySoundWav("Dame");
                    }
                }
            }
        }

        /// <summary>
        /// After removal, the row now at the same index is selected, or the last row when the end
        /// was removed. Example: deleting index 2 of 3 selects index 1.
        /// </summary>
        private void cm1Dell_Click(Object sender, EventArgs e) {
            if (lvDocList.SelectedIndices.Count > 0) {
                int no = lvDocList.SelectedIndices[0];
                lvDocList.Items.RemoveAt(no);
                lvDocList.Focus();
                m_FlgKakuninMain = true;

                int TMax = lvDocList.Items.Count;
                if (TMax > 0) {
                    if (no >= TMax) {
                        lvDocList.Items[TMax-1].Selected = true;
                    }
                    else {
                        lvDocList.Items[no].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Plays the current sound and then switches to the other one. When the file is missing, a
        /// message is shown and the switch does not happen.
        /// </summary>
        private void btSound_Click(object sender, EventArgs e) {
            string SoundFn = Application.StartupPath + "\\" + m_SoundWav[m_SoundSw];
            if (File.Exists(SoundFn)) {
                m_pfm.sptPlaySoundWav(SoundFn);
                if (m_SoundSw == 0) {
                    m_SoundSw = 1;
                }
                else {
                    m_SoundSw = 0;
                }
                btSound.Text = m_SoundMsg[m_SoundSw];
            }
            else {
                string Msg;
                Msg = string.Format("以下のサウンドファイルが見つかりません。\r\n{0}", SoundFn);
                MessageBox.Show(Msg, "ファイルなしエラー", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Msg holds the path of a sound file, not a message. In link check mode an existing
        /// resolved path gives "OK". For clipon and web, any non-empty data gives "OK". Everything
        /// else gives "Dame".
        /// </summary>
        private void lvDocList_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                // リンク確認サウンドスイッチ
                if (ckLinkCheck.Checked) {
                    if (lvDocList.SelectedIndices.Count > 0) {
                        int no = lvDocList.SelectedIndices[0];
                        String Msg = "";
                        String RealPathName = m_CsFun01.GetRealPathName1st(lvDocList.Items[no].SubItems[4].Text);
                        if (File.Exists(RealPathName) || Directory.Exists(RealPathName)) {
                            Msg = Application.StartupPath + "\\" + m_SoundWav[0];
                        }
                        else {
                            if ((lvDocList.Items[no].SubItems[3].Text == "clipon")
                             || (lvDocList.Items[no].SubItems[3].Text == "web")) {
                                if (lvDocList.Items[no].SubItems[4].Text.Length > 0) {
                                    Msg = Application.StartupPath + "\\" + m_SoundWav[0];
                                }
                                else {
                                    Msg = Application.StartupPath + "\\" + m_SoundWav[1];
                                }
                            }
                            else {
                                Msg = Application.StartupPath + "\\" + m_SoundWav[1];
                            }
                        }
                        // Rows with both an empty title and an empty resolved path play no sound.
                        if ((lvDocList.Items[no].SubItems[2].Text.Length > 0) || (RealPathName.Length > 0)) {
                            if (File.Exists(Msg)) {
                                m_pfm.sptPlaySoundWav(Msg);
                            }
                            else {
                                string Msg2;
                                Msg2 = string.Format("以下のサウンドファイルが見つかりません。\r\n{0}", Msg);
                                MessageBox.Show(Msg2, "ファイルなしエラー", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The index is used directly on FolderMacros, which relies on the item order set by
        /// SetupCbMacroList.
        /// </summary>
        private void cbMacroList_SelectedIndexChanged(object sender, EventArgs e) {
            int idx = cbMacroList.SelectedIndex;
            txMacroRealFolder.Text = m_CsFun01.FolderMacros[idx].FolderName; 
        }

        /// <summary>
        /// Puts the macro name in front of the current path text without adding a separator.
        /// </summary>
        private void btMacroIns_Click(object sender, EventArgs e) {
            txPathName.Text = txPathName.Text.Insert(0, cbMacroList.Text);
        }

        /// <summary>
        /// Returns the converted path only when RetStatus is 0. Otherwise the input comes back
        /// unchanged.
        /// </summary>
        private string GetRealPathName(string PathName) {
            string RetStr = PathName;
            usrRetMsg ret = m_CsFun01.GetRealPathName2nd(PathName);
            if (ret.RetStatus == 0) {
                RetStr = (string)ret.RetObject;
            }
            return RetStr;
        }

        /// <summary>
        /// Same fallback rule as GetRealPathName, in the macro direction.
        /// </summary>
        private string GetMacroPathName(string PathName) {
            string RetStr = PathName;
            usrRetMsg ret = m_CsFun01.GetMacroPathName2nd(PathName);
            if (ret.RetStatus == 0) {
                RetStr = (string)ret.RetObject;
            }
            return RetStr;
        }

        /// <summary>
        /// Starts the file dialog at the current path. A folder opens inside it. A file is split at
        /// the last backslash. Example: C:\d\f.txt gives the folder C:\d and the name f.txt.
        /// Anything else starts with no folder or name.
        /// </summary>
        private void btDocRef_Click(object sender, EventArgs e) {
            openFileDialog1.Reset();
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.Filter = "全て(*.*)|*.*";

            if (txPathName.Text.Length > 0) {
                string iniPath;
                iniPath = GetRealPathName(txPathName.Text);

                if (Directory.Exists(iniPath)) {
                    openFileDialog1.InitialDirectory = iniPath;
                    openFileDialog1.FileName = "";
                }
                else {
                    if (File.Exists(iniPath)) {
                        int i = iniPath.LastIndexOf('\\');
                        if (i >= 0) {
                            openFileDialog1.InitialDirectory = iniPath.Substring(0, i);
                            openFileDialog1.FileName = iniPath.Substring(i+1);
                        }
                        else {
                            openFileDialog1.InitialDirectory = "";
                            openFileDialog1.FileName = iniPath;
                        }
                    }
                    else {
                        openFileDialog1.InitialDirectory = "";
                        openFileDialog1.FileName = "";
                    }
                }
            }

            DialogResult ret = openFileDialog1.ShowDialog();
            if (ret == DialogResult.OK) {
                String FileName;
                FileName = openFileDialog1.FileName;
                // The chosen file is stored in macro form where a conversion succeeds. An empty
                // title takes the text after the last backslash.
                txPathName.Text = GetMacroPathName(FileName);
                if (txTitle.Text.Length == 0) {
                    int i = txPathName.Text.LastIndexOf('\\');
                    if (i >= 0) {
                        txTitle.Text = txPathName.Text.Substring(i+1);
                    }
                }
            }
        }

        // マクロ反転ボタン
        private void btToMacro_Click(object sender, EventArgs e) {
            // Shares the context-menu conversion logic.
            cm1ToMacro.PerformClick();
        }

        /// <summary>
        /// A leading ':' marks macro form, which is turned into a real path. Any other text is
        /// turned into macro form. The next row is then selected, wrapping to row 0, so repeated
        /// clicks walk through the list.
        /// </summary>
        private void cm1ToMacro_Click(object sender, EventArgs e) {
            if (lvDocList.SelectedIndices.Count > 0) {
                int no = lvDocList.SelectedIndices[0];
                string PathName = lvDocList.Items[no].SubItems[4].Text;
                if ((PathName.Length > 0) && (PathName[0] == ':')) {
                    lvDocList.Items[no].SubItems[4].Text = GetRealPathName(PathName);
                } else {
                    lvDocList.Items[no].SubItems[4].Text = GetMacroPathName(PathName);
                }
                lvDocList.Focus();

                int TMax = lvDocList.Items.Count;
                if (TMax > 0) {
                    if (no + 1 < TMax) {
                        lvDocList.Items[no + 1].Selected = true;
                    } else {
                        lvDocList.Items[0].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// The edit area counts as dirty while either box has text, and as clean only when both are
        /// empty. txPathName_TextChanged applies the same rule.
        /// </summary>
        private void txTitle_TextChanged(object sender, EventArgs e) {
            if (txTitle.Text.Length > 0) {
                m_FlgKakuninSub = true;
            }
            else {
                if (txPathName.Text.Length == 0) {
                    m_FlgKakuninSub = false;
                }
            }
        }

        private void txPathName_TextChanged(object sender, EventArgs e) {

            if (txPathName.Text.Length > 0) {
                m_FlgKakuninSub = true;
            }
            else {
                if (txTitle.Text.Length == 0) {
                    m_FlgKakuninSub = false;
                }
            }
        }

        /// <summary>
        /// Toggles between macro and real form using the same leading ':' test as cm1ToMacro_Click.
        /// </summary>
        private void txPathName_DoubleClick(object sender, EventArgs e) {
            if (txPathName.Text.Length > 0) {
                if (txPathName.Text[0] == ':') {        // マクロ名がある場合
                    txPathName.Text = m_CsFun01.GetRealPathName1st(txPathName.Text);
                }
                else {                                  // マクロ名がない場合
                    txPathName.Text = m_CsFun01.GetMacroPathName1st(txPathName.Text);
                }
            }
        }

        /// <summary>
        /// Choosing clipclear gives a default title only when the title box is empty.
        /// </summary>
        private void cbAction_SelectedIndexChanged(object sender, EventArgs e) {
            if (cbAction.SelectedItem.ToString() == "clipclear") {
                if (txTitle.Text.Length == 0) {
                    txTitle.Text = "ClipClear";
                }
            }
        }

        /// <summary>
        /// Moves the selected row to the top and selects it there.
        /// </summary>
        private void btUpFill_Click(object sender, EventArgs e) {
            if (lvDocList.Items.Count >= 2) {
                if (lvDocList.SelectedIndices.Count > 0) {
                    int no = lvDocList.SelectedIndices[0];
                    if (no > 0) {
                        ListViewItem item1 = lvDocList.Items[no];
                        lvDocList.Items.RemoveAt(no);
                        lvDocList.Items.Insert(0, item1);
                        lvDocList.Items[0].Selected = true;
                        m_FlgKakuninMain = true;
                    }
                    lvDocList.Focus();
                }
            }
        }

        /// <summary>
        /// Moves the selected row to the end. After the remove and add, index TMax - 1 is that same
        /// row.
        /// </summary>
        private void btDownFill_Click(object sender, EventArgs e) {
            int TMax = lvDocList.Items.Count;
            if (TMax >= 2) {
                if (lvDocList.SelectedIndices.Count > 0) {
                    int no = lvDocList.SelectedIndices[0];
                    if (no <= TMax - 2) {
                        ListViewItem item1 = lvDocList.Items[no];
                        lvDocList.Items.RemoveAt(no);
                        lvDocList.Items.Add(item1);
                        lvDocList.Items[TMax - 1].Selected = true;
                        m_FlgKakuninMain = true;
                    }
                    lvDocList.Focus();
                }
            }
        }

    }
}
