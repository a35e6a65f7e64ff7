/*
 * Copies one source file to a destination path in buffered chunks through a numbered temporary
 * file, then renames it over the target and copies the source's timestamps and attributes, while
 * showing progress and offering a cancel. The caller sets CsFun01, the paths and any position
 * before showing the dialog. Load fills the fields, measures the source and picks the buffer size.
 * Shown starts a 500 ms timer that steps through an eight-slot task table: task 3 runs the copy,
 * task 1 refreshes progress and schedules task 0, and task 0 closes the dialog. The outcome is
 * left in RetCodeDlg for the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace CsFun01DL
{
    /// <summary>
    /// CopyFileSingleDlg の概要の説明です
    /// </summary>
    public partial class CopyFileSingleDlg : Form
    {
        // *============================================================================*
        // *  共通処理クラス(画面クラスで渡されるのが普通)
        // *============================================================================*
        private CsFunction01 m_CsFun01 = null;
        /// <summary>
        /// Must be set before the dialog loads, because Load calls it to split the destination path
        /// and the copy task calls it to fold in the result.
        /// </summary>
        public CsFunction01 CsFun01 { set { m_CsFun01 = value; } }

        // *----------------------------------------------------------------------------*
        // *  initialize Dialog Position parameter
        // *----------------------------------------------------------------------------*
        private int m_LeftDlg = -1;
        /// <summary>
        /// The default of -1 leaves Windows' own placement; Load applies only values of 0 or more.
        /// </summary>
        public int LeftDlg { set { m_LeftDlg = value; } }

        private int m_TopDlg = -1;
        public int TopDlg { set { m_TopDlg = value; } }

        private int m_WidthDlg = -1;
        public int WidthDlg { set { m_WidthDlg = value; } }

        /// <summary>
        /// After the dialog closes, RetStatus is 0 on success, -11 on a missing source or an I/O
        /// error, 9999 on a cancel, or 13 when the operator declines to retry the rename, as passed
        /// through UpdateRetMsg.
        /// </summary>
        private usrRetMsg m_RetCodeDlg = new usrRetMsg("CopyFileSingleDlg");
        public usrRetMsg RetCodeDlg { get { return m_RetCodeDlg; } }
        // *----------------------------------------------------------------------------*
        // *  initialize reset parameter
        // *----------------------------------------------------------------------------*
        private bool m_FlgInfoMsg = false;
        public bool FlgInfoMsg { set { m_FlgInfoMsg = value; } }

        private bool m_FlgOkMsg = false;
        public bool FlgOkMsg { set { m_FlgOkMsg = value; } }

        // *----------------------------------------------------------------------------*
        // *  初期値パラメータ
        // *----------------------------------------------------------------------------*
        private string m_SorFilePath = "";
        public string SorFilePath { set { m_SorFilePath = value; } }

        private string m_DisFilePath = "";
        /// <summary>
        /// Full destination path; Load splits it into folder and name only for display, and the
        /// copy uses this full string.
        /// </summary>
        public string DisFilePath { set { m_DisFilePath = value; } }

        // ベル設定
        private string m_OkBell = "";
        public string OkBell { set { m_OkBell = value; } }

        private string m_DameBell = "";
        public string DameBell { set { m_DameBell = value; } }

        private string m_CancelBell = "";
        public string CancelBell { set { m_CancelBell = value; } }

        // *----------------------------------------------------------------------------*
        // *  internal variable initialize
        // *----------------------------------------------------------------------------*
        // 送信元ファイルサイズ・送信済みサイズ・バッファサイズ
        private long m_SorFileSize = 0;
        /// <summary>
        /// Bytes counted by the copy loop and read by the progress task during the same copy
        /// through the message pumping in that loop.
        /// </summary>
        private long m_NowSendFileSize = 0;
        /// <summary>
        /// Stays 0 when the source is empty or missing.
        /// </summary>
        private long m_BufferSize = 0;

        private bool m_FlgInitLoad = false;
        /// <summary>
        /// Set once the copy call returns, whatever its outcome, so the progress task may schedule
        /// the close.
        /// </summary>
        private bool m_FlgCopyEnd = false;
        /// <summary>
        /// Set only by the cancel button and checked once per chunk in the copy loop.
        /// </summary>
        private bool m_FlgCancel = false;

        // *----------------------------------------------------------------------------*
        // *  timer タスクテーブル
        // *----------------------------------------------------------------------------*
        private const long MAXBUFFERSIZE = 102400;      // 100KB
        /// <summary>
        /// Slot index is the task number: 0 closes, 1 shows progress, 3 runs the copy; the switch
        /// in the timer handler has no case for slots 4 to 6.
        /// </summary>
        private usrTmTaskSet[] m_TimerTask = new usrTmTaskSet[TTCNT];
        /// <summary>
        /// Last slot examined; each tick begins scanning at the slot after it.
        /// </summary>
        private int m_TaskNum = 0;
        private const int TTCNT = 8;

        // *============================================================================*
        // *  コンストラクタ
        // *============================================================================*

        public CopyFileSingleDlg()
        {
            InitializeComponent();
        }
        public CopyFileSingleDlg(int Left, int Top)
        {
            InitializeComponent();
            m_LeftDlg = Left;
            m_TopDlg = Top;
        }
        public CopyFileSingleDlg(int Left, int Top, int Width)
        {
            InitializeComponent();
            m_LeftDlg = Left;
            m_TopDlg = Top;
            m_WidthDlg = Width;
        }

        // *============================================================================*
        // *  初期化
        // *============================================================================*

        private void CopyFileSingleDlg_Load(object sender, EventArgs e)
        {
            int ii;

            // *-----[ initialize Dialog Position parameter ]---*
            if (m_LeftDlg >= 0) this.Left = m_LeftDlg;
            if (m_TopDlg >= 0) this.Top = m_TopDlg;
            // The designer sets no MaximumSize, so its Width is 0 and any width of 0 or more is
            // applied, while the default -1 is not.
            if (m_WidthDlg >= this.MaximumSize.Width) this.Width = m_WidthDlg;      // 最大値を超えている場合のみ実施する

            // *-----[ initialize Input field ]-----------------*
            txSorFilePath.Text = m_SorFilePath;
            // Throws if CsFun01 was not set before showing the dialog.
            txDisFolderPath.Text = m_CsFun01.GetPartFromMacroPath(m_CsFun01.PT_FOLDERPATH, m_DisFilePath);
            txDisFileName.Text = m_CsFun01.GetPartFromMacroPath(m_CsFun01.PT_FILENAME, m_DisFilePath);

            // *-----[ initialize static label ]----------------*
            m_SorFileSize = GetFileSize(m_SorFilePath);
            if (m_SorFileSize > 0)
            {
                // A 5,000,000-byte source gives 50,000, rounded down to 49,152; 20,000,000 gives
                // 200,000 and is capped at 102,400.
                m_BufferSize = m_SorFileSize / 100;     // 送信元ファイルの1/100をバッファ値とする
                if (m_BufferSize > MAXBUFFERSIZE)
                {   // もし、100KBを超えている場合は100KBを使用
                    m_BufferSize = MAXBUFFERSIZE;
                } else {
                    m_BufferSize = (m_BufferSize / 1024) * 1024;        // 1024の倍数にする
                    // Sources under 102,400 bytes round to 0 here, so the buffer floor is 1024.
                    if (m_BufferSize == 0) m_BufferSize = 1024;
                }
            }

            // *-----[ initializa timer task ]-------------------*
            timer1.Enabled = false;
            timer1.Interval = 500;      // 0.5秒
            // Resets every slot so no task runs until Shown schedules the copy.
            for (ii = 0; ii < TTCNT; ii++)
            {
                ClearTimerTask(ii);
            }
        }

        private long GetFileSize(string FilePath)
        {
            long RtnVal = 0;

            if (System.IO.File.Exists(FilePath))
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(FilePath);
                RtnVal = fi.Length;
            }
            else {
                RtnVal = -1;
            }
            return RtnVal;
        }

        // *============================================================================*
        // *  画面動作定義
        // *============================================================================*
        private void timer1_Tick(object sender, EventArgs e)
        {
            bool FlgTask;
            int ii;
            long NowSize;
            long SorSize;
            usrRetMsg RetCode;

            // Ticks before Shown are ignored.
            if (m_FlgInitLoad == true)
            {

                FlgTask = false;
                // Only the first flagged slot found is considered per tick; with slots 0 and 3
                // flagged, a tick handles just one of them.
                for (ii = 0; ii < TTCNT; ii++)
                {
                    m_TaskNum++;
                    if (m_TaskNum >= TTCNT) m_TaskNum = 0;      //* タスク番号巡回
                    if (m_TimerTask[m_TaskNum].FlgTask == true)
                    {
                        // A delayed task uses up this tick by counting down, so a delay of n runs
                        // the task n ticks after it is first reached.
                        if (m_TimerTask[m_TaskNum].DelayCnt > 0)
                        {
                            m_TimerTask[m_TaskNum].DelayCnt--;
                        }
                        else {
                            FlgTask = true;
                        }
                        break;      // ずらしながらFlgTaskの立っているタスクを見つける
                    }
                }
                if (FlgTask == true)
                {
                    switch (m_TaskNum)
                    {
                        // Stopping the timer first keeps further ticks from reaching tasks while
                        // the form closes.
                        case 0:
                            // *-----[ 終了タスク ]-----------------------*
                            timer1.Enabled = false;
                            timer1.Stop();
                            Close();
                            break;
                        case 1:
                            // *-----[ 進捗メッセージ ]-------------------*
                            NowSize = m_NowSendFileSize / 1024;
                            SorSize = m_SorFileSize / 1024;
                            stLabel1.Text = "残り:";
                            stLabel2.Text = string.Format("{0:#,##0} / {1:#,##0 (KB)}", SorSize - NowSize, SorSize);
                            // Sources under 1024 bytes, and a missing one whose -1 divides to 0,
                            // would otherwise divide by zero.
                            if (SorSize > 0)
                            {
                                pbDoing.Value = (int)(NowSize * 100 / SorSize);
                            }
                            else {
                                pbDoing.Value = 100;
                            }
                            if (m_FlgCopyEnd == true)
                            {
                                // The dialog closes once every byte is counted, after a cancel or
                                // after an error, where the count stops short.
                                if (m_NowSendFileSize == m_SorFileSize || m_FlgCancel == true || m_RetCodeDlg.RetStatus != 0)
                                {
                                    ClearTimerTask(1);
                                    // Task 1 is cleared so the next scan reaches slot 0; its delay
                                    // of 1 means one tick counts down and the following tick
                                    // closes.
                                    SetTimerTask(0, 1);
                                }
                            }
                            break;
                        case 2:
                            // *-----[ Empty ]----------------------------*
                            break;
                        case 3:
                            // *-----[ MOVEファイル実行 ]-----------------*
                            ClearTimerTask(3);
                            SetTimerTask(1, 0);

                            RetCode = DoCopyFileSingle();
                            m_RetCodeDlg = m_CsFun01.UpdateRetMsg(m_RetCodeDlg, RetCode);

                            // Set only after the result is recorded, so the close test in task 1
                            // reads the final RetStatus.
                            m_FlgCopyEnd = true;
                            break;
                        case 7:
                            // *-----[ Empty ]-----------------------------*
                            break;
                    }
                }
            }
        }

        private void SetTimerTask(int TaskNum, int DelayCnt)
        {
            // Only the upper bound is tested, so callers pass task numbers 0 to 7.
            if (TaskNum < TTCNT)
            {
                m_TimerTask[TaskNum].FlgTask = true;
                // A negative delay is stored as 0, meaning run on the next visit.
                if (DelayCnt >= 0)
                {
                    m_TimerTask[TaskNum].DelayCnt = DelayCnt;
                }
                else {
                    m_TimerTask[TaskNum].DelayCnt = 0;
                }
            }
            else {
                // タスクテーブルの範囲を超えている時は無視
            }
        }

        private void ClearTimerTask(int TaskNum)
        {
            if (TaskNum < TTCNT)
            {
                m_TimerTask[TaskNum].FlgTask = false;
                m_TimerTask[TaskNum].DelayCnt = 0;
            }
            else {
                // タスクテーブルの範囲を超えている時は無視
            }
        }

        private void CopyFileSingleDlg_Shown(object sender, EventArgs e)
        {
            // The flag and task 3 are set before the timer starts so the first tick finds the copy
            // ready to run.
            m_FlgInitLoad = true;
            SetTimerTask(3, 0);     // MOVEファイル実行
            timer1.Enabled = true;
        }

        // *============================================================================*
        // *  画面内部関数定義
        // *============================================================================*
        private usrRetMsg DoCopyFileSingle()
        {
            usrRetMsg Rtn = new usrRetMsg("DoCopyFileSingle");

            FileStream fsSor = null;
            FileStream fsDis = null;
            BinaryReader brSor = null;
            BinaryWriter bwDis = null;
            byte[] ByteSor;
            int ReadByteSize;
            long RemainByteSize;
            string TempFilePath = "";

            // A missing source (-1) skips the copy block and is reported as an access error, so the
            // old target is left alone.
            if (m_SorFileSize >= 0)
            {
                try
                {
                    fsSor = new System.IO.FileStream(m_SorFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    brSor = new BinaryReader(fsSor);
                    // Writing to a fresh temp name keeps the old target whole until the copy
                    // completes.
                    TempFilePath = GetTempFilePath(m_DisFilePath);
                    fsDis = new System.IO.FileStream(TempFilePath, FileMode.Create);
                    bwDis = new BinaryWriter(fsDis);
                    RemainByteSize = m_SorFileSize;
                    ByteSor = new byte[m_BufferSize];

                    while (RemainByteSize > 0)
                    {
                        // The flag can change here only because the DoEvents call lets the cancel
                        // click be handled between chunks.
                        if (m_FlgCancel)
                        {
                            Rtn.RetStatus = 9999;
                            Rtn.ErMsg += "オペレータによる強制キャンセル\r\n";
                            break;
                        }

                        // The last chunk is cut to what remains: 120,000 bytes with a 102,400-byte
                        // buffer reads 102,400, then 17,600.
                        if (RemainByteSize >= ByteSor.LongLength)
                        {
                            ReadByteSize = ByteSor.Length;
                        }
                        else {
                            ReadByteSize = (int)RemainByteSize;
                        }
                        ByteSor = brSor.ReadBytes(ReadByteSize);
                        bwDis.Write(ByteSor);
                        RemainByteSize -= ReadByteSize;
                        m_NowSendFileSize += ReadByteSize;
                        
                        // Lets timer ticks update progress and lets the cancel button be clicked
                        // while the copy runs on the UI thread.
                        Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    Rtn.RetStatus = -11;
                    Rtn.ErMsg += "ファイルアクセスエラー\r\n";
                }
            }
            else
            {
                Rtn.RetStatus = -11;
                Rtn.ErMsg += "ファイルアクセスエラー\r\n";
            }

            // Closing the writer flushes the buffered data to the temp file, and every stream is
            // closed before the rename or delete that follows.
            if (brSor != null) brSor.Close();
            if (bwDis != null) bwDis.Close();
            if (fsSor != null) fsSor.Close();
            if (fsDis != null) fsDis.Close();

            // The rename runs only for a full, uncancelled copy.
            if (Rtn.RetStatus == 0)
            {
                bool FlgCnt ;

                FlgCnt = true;
                do
                {
                    // リネーム処理
                    try
                    {
                        // ReadOnly or other attributes on the old target would block the delete,
                        // so they are reset first. Once the temp file has been moved, a retry
                        // keeps the target and only sets the dates and attributes again.
                        if (System.IO.File.Exists(m_DisFilePath) && System.IO.File.Exists(TempFilePath))
                        {   // もし、リネームファイルが存在していたら、削除する
                            System.IO.File.SetAttributes(m_DisFilePath, System.IO.FileAttributes.Normal);
                            System.IO.File.Delete(m_DisFilePath);
                        }
                        // Skipped on a retry after the temp file has already been moved.
                        if (System.IO.File.Exists(TempFilePath)) System.IO.File.Move(TempFilePath, m_DisFilePath);

                        // Attributes are applied after the times, so a source ReadOnly flag
                        // arrives on the target last.
                        System.IO.FileAttributes fa = System.IO.File.GetAttributes(m_SorFilePath);
                        DateTime ct = System.IO.File.GetCreationTime(m_SorFilePath);        // 作成日時
                        DateTime at = System.IO.File.GetLastAccessTime(m_SorFilePath);      // 最終アクセス日時
                        DateTime wt = System.IO.File.GetLastWriteTime(m_SorFilePath);       // 最終更新日時
                        System.IO.File.SetCreationTime(m_DisFilePath, ct);      // 作成日時の変更
                        System.IO.File.SetLastAccessTime(m_DisFilePath, at);    // 最終アクセス日時の変更
                        System.IO.File.SetLastWriteTime(m_DisFilePath, wt);     // 最終更新日時の変更
                        System.IO.File.SetAttributes(m_DisFilePath, fa);        // ファイル属性の変更

                        FlgCnt = false;
                    }
                    catch
                    {
                        string Msg;

                        Msg = string.Format( "以下の転送先旧ファイルが削除できません。\r\n... {0}\r\n現在使用中の可能性があります。\r\n"
                                        , m_DisFilePath);
                        Msg += "もう一度削除をトライしますか? \r\n";
                        Msg += "Yes : もう一度削除を試み、転送済みファイルをリネームします\r\n";
                        Msg += "No  : 旧ファイルを残し、転送ファイルはテンポラリファイル名のままです。\r\n";
                        Msg += string.Format( "... {0}\r\n", TempFilePath);
                        DialogResult Dr ;

                        // Yes repeats the whole rename block; No keeps the temp file and ends the
                        // loop.
                        Dr = MessageBox.Show(Msg, "オペレータ指示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (Dr != DialogResult.Yes)
                        {
                            FlgCnt = false;

                            // Status 13 is not one of the statuses that delete the temp file
                            // below, so the copied data stays under the temp name shown to the
                            // operator.
                            Rtn.RetStatus = 13;     // 転送先ファイル名のリネームエラー
                            Rtn.ErMsg += string.Format("以下の転送先旧ファイルが削除できませんでした。\r\n ... {0}\r\n"
                                                        , m_DisFilePath);
                        }
                    }
                } while (FlgCnt == true);
            }

            // A cancel or a read/write error (-11) deletes the partial temp file.
            if ((Rtn.RetStatus == 9999 || Rtn.RetStatus == -11) && System.IO.File.Exists(TempFilePath)){       // キャンセル時はテンポラリファイルを削除する
                System.IO.File.Delete(TempFilePath);
            }
            return Rtn;
        }

        /// <summary>
        /// For a target named a.txt this tries a.txt_.001, then a.txt_.002 and onward until a name
        /// is free.
        /// </summary>
        private string GetTempFilePath(string OrgFilePath)
        {
            int ii = 1;
            string TempPath = string.Format( "{0}_.{1:d3}", OrgFilePath, ii);

            while (true)
            {
                // A directory of that name also counts as taken, since the temp file could not be
                // created over it.
                if (!(System.IO.File.Exists(TempPath) || System.IO.Directory.Exists(TempPath)))
                {
                    break;
                }
                ii++;
                TempPath = string.Format("{0}_.{1:d3}", OrgFilePath, ii);
            }

            return TempPath;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Only sets the flag; the copy loop notices it at its next chunk, and the progress
            // task then closes the dialog.
            m_FlgCancel = true;
        }
    }
}
