/*
 * Runs a folder copy or move inside a small progress dialog that works on its own once shown.
 * Callers set the source and destination paths and options through setters or a usrFLDPARA, then
 * show the form. Load resolves the paths, and Shown starts a 200 ms timer that drives an
 * eight-slot task table: first DlgParaCheck, then the copy, then a delayed close. The copy scans
 * the source tree breadth-first into a list of relative paths, optionally rebuilds it under the
 * destination, and hands each folder's file list to CsFunction01 copy calls. Application.DoEvents
 * inside the loops lets timer ticks refresh the counters and progress bar from shared fields, and
 * every stage's result is merged into RetCodeDlg.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CsFun01DL
{
    public class CopyFolderSingleDlg : Form
    {
        /// <summary>
        /// Number of slots in m_TimerTask. The slot index is also the task number dispatched in
        /// timer1_Tick: 0 close, 2 file progress, 3 folder-making progress, 4 scan progress, 5
        /// copy, 6 parameter check.
        /// </summary>
        const int TTCNT = 8;

        private CsFunction01 m_CsFun01 = null;

        /// <summary>
        /// -1 keeps the form at its default position; Load moves it only for values of 0 or more.
        /// </summary>
        private int m_LeftDlg = -1;
        private int m_TopDlg = -1;

        /// <summary>
        /// Accumulated result of the whole dialog. Each stage's usrRetMsg is merged into it with
        /// CsFun01.UpdateRetMsg, and callers read it through RetCodeDlg after the form closes.
        /// </summary>
        private usrRetMsg m_RetCodeDlg = new usrRetMsg("CopyFolderSingleDlg");

        private Label laInspectSor;
        private TextBox txInspectSor;
        private Label laMakingDis;
        private TextBox txMakingDis;

        private Timer timer1;

        private bool m_FlgInfoMsg = false;
        private bool m_FlgOkMsg = false;

        /// <summary>
        /// Folder tree shared between scan, folder creation and copy. Element 0 is the resolved
        /// root path and later elements are paths relative to it, in breadth-first order. If a
        /// caller fills it, the scan is skipped; otherwise a successful scan stores its result
        /// here.
        /// </summary>
        private List<string> m_InspSorFolder = new List<string>();


        private string m_SorFolderPath = "";
        private string m_DisFolderPath = "";
        /// <summary>
        /// Built with false; Load reads its values only when FlgUse is true.
        /// </summary>
        private usrFLDPARA m_Para = new usrFLDPARA(false);
        private string m_Pattern = "*.*";
        private Label label3;
        private Label label4;
        private TextBox txSorFolder;
        private TextBox txDisFolder;
        private Label laFileSend;
        private TextBox txFileSend;
        private bool m_FolderFlg = false;
        private string m_DisDocName = "";
        private int m_ModeSw = 0;
        /// <summary>
        /// 0 selects DoCopyFolderSingle1st; any other value selects DoCopyFolderSingle2nd.
        /// </summary>
        private int m_DisPosition = 1;
        /// <summary>
        /// Files of at least this many bytes go through CopyFileSingle and smaller ones through
        /// CopyFileNondlg; the default is 1048576.
        /// </summary>
        private long m_UseDlgFileSize = 1024 * 1024;
        private bool m_FlgSendSystemFile = false;
        private bool m_FlgSendHiddenFile = false;

        private ProgressBar pbDoing;
        private string m_OkBell = "";
        private string m_DameBell = "";
        private string m_CancelBell = "";

        /// <summary>
        /// Resolved forms of the two paths, set in Load and used for the existence and overlap
        /// checks and for folder creation.
        /// </summary>
        private string m_RealSorFolderPath = "";
        private string m_RealDisFolderPath = "";

        /// <summary>
        /// Keeps timer1_Tick idle until Shown has run.
        /// </summary>
        private bool m_FlgInitLoad = false;

        /// <summary>
        /// Scan counters for slot 4: the scan writes them while running and sets them equal when it
        /// ends, which lets slot 4 clear itself.
        /// </summary>
        private int m_NowPnt = 0;
        private int m_FolderCount = 0;

        /// <summary>
        /// Folder-making counters for slot 3, written by MakingInspectFolders; m_MakingCount is
        /// also the progress bar's total.
        /// </summary>
        private int m_MakingPnt = 0;
        private int m_MakingCount = 0;

        /// <summary>
        /// Index in the folder list currently being copied. m_SendPnt and m_SendCount are the file
        /// index and count within that folder, and m_SendPnt is FileListCopy's own loop variable,
        /// so ticks read it live.
        /// </summary>
        private int m_SendFolderPnt = 0;
        private int m_SendPnt = 0;
        private int m_SendCount = 0;

        /// <summary>
        /// Relative path of the folder whose files are being copied, shown in the file progress
        /// text; it is empty while the root's files are copied.
        /// </summary>
        private string m_InspectFolder = "";

        // タイマー処理用と、その待ち回数を格納するリスト
        private usrTmTaskSet[] m_TimerTask = new usrTmTaskSet[TTCNT];
        /// <summary>
        /// Round-robin cursor for timer1_Tick. It is advanced before each test, so a search from 0
        /// looks at slot 1 first and slot 0 last.
        /// </summary>
        private int m_TaskNum = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When the value has FlgUse set, Load overwrites Pattern, FolderFlg, DisDocName, ModeSw,
        /// DisPosition and UseDlgFileSize with its values, so those setters only matter when it is
        /// not set.
        /// </summary>
        public usrFLDPARA Para
        {
            set
            {
                m_Para = value;
            }
        }
        /// <summary>
        /// Must be set before the form loads, because Load calls it to resolve the source and
        /// destination paths.
        /// </summary>
        public CsFunction01 CsFun01
        {
            set
            {
                m_CsFun01 = value;
            }
        }

        public int LeftDlg
        {
            set
            {
                m_LeftDlg = value;
            }
        }

        public int TopDlg
        {
            set
            {
                m_TopDlg = value;
            }
        }

        /// <summary>
        /// Read after the dialog closes to get the merged status and messages of all stages.
        /// </summary>
        public usrRetMsg RetCodeDlg
        {
            get
            {
                return m_RetCodeDlg;
            }
        }

        // 転送元・フォルダパス名
        public string SorFolderPath
        {
            set
            {
                m_SorFolderPath = value;
            }
        }

        // 転送先・フォルダパス名
        public string DisFolderPath
        {
            set
            {
                m_DisFolderPath = value;
            }
        }

        // 転送元・フォルダパス名の最終フォルダを作成して転送するか
        public bool FolderFlg
        {
            set
            {
                m_FolderFlg = value;
            }
        }

        // 作成する転送先・フォルダ名の指定のとき
        public string DisDocName
        {
            set
            {
                m_DisDocName = value;
            }
        }

        // 転送状態の動作モード
        public int ModeSw
        {
            set
            {
                // Passed unchanged as the Mode argument of every CsFun01 copy call.
                m_ModeSw = value;
            }
        }

        // 転送対象の拡張子パターン
        public string Pattern
        {
            set
            {
                // An empty pattern is treated as "*.*" when files are listed.
                m_Pattern = value;
            }
        }

        // OK時の通知ファイル名
        public string OkBell
        {
            set
            {
                m_OkBell = value;
            }
        }

        // ｴﾗｰ発生時の通知ファイル名
        public string DameBell
        {
            set
            {
                m_DameBell = value;
            }
        }

        // ｷｬﾝｾﾙ時の通知ファイル名
        public string CancelBell
        {
            set
            {
                m_CancelBell = value;
            }
        }


        // ダイアログ表示付きでコピーする最低のファイルサイズ
        public long UseDlgFileSize
        {
            set
            {
                m_UseDlgFileSize = value;
            }
        }

        // 進行中のメッセージを戻り値に書き込むかどうか
        public bool FlgInfoMsg
        {
            set
            {
                m_FlgInfoMsg = value;
            }
        }

        // OKメッセージを戻り値に書き込むかどうか
        public bool FlgOkMsg
        {
            set
            {
                m_FlgOkMsg = value;
            }
        }

        // 解析済みのフォルダからの相対パスをまとめて保存するリスト
        public List<string> InspSorFolder
        {
            // Returns the list instance the form works on, so after a run the caller sees the
            // scanned tree; setting a non-empty list makes the copy skip its own scan.
            get
            {
                return m_InspSorFolder;
            }
            set
            {
                m_InspSorFolder = value;
            }
        }
        // 進捗表示位置
        // 0:表示なし 
        // 1:転送元為ファイル解析と転送先フォルダ作成と転送中の進捗状態表示
        public int DisPosition
        {
            // Only 0 is tested; any nonzero value behaves like 1.
            set
            {
                m_DisPosition = value;
            }
        }

        public bool FlgSendSystemFile
        {
            set
            {
                m_FlgSendSystemFile = value;
            }
        }
        public bool FlgSendHiddenFile
        {
            set
            {
                m_FlgSendHiddenFile = value;
            }
        }

        /// <summary>
        /// Leaves CsFun01 null, so the CsFun01 setter has to be called before the form is shown.
        /// </summary>
        public CopyFolderSingleDlg()
        {
            InitializeComponent();
        }

        public CopyFolderSingleDlg(CsFunction01 PfmCsFun01)
        {
            InitializeComponent();

            m_CsFun01 = PfmCsFun01;
        }
        public CopyFolderSingleDlg(CsFunction01 PfmCsFun01, int Left, int Top)
        {
            InitializeComponent();

            m_CsFun01 = PfmCsFun01;
            m_LeftDlg = Left;
            m_TopDlg = Top;
        }

        private void CopyFolderSingleDlg_Load(object sender, EventArgs e)
        {
            int loop;

            if (m_LeftDlg >= 0)
                this.Left = m_LeftDlg;

            if (m_TopDlg >= 0)
                this.Top = m_TopDlg;

            // パラメータが送られているとき
            if (m_Para.FlgUse)
            {
                m_Pattern = m_Para.SorPattern;
                m_FolderFlg = m_Para.FlgMakeTopFolder;
                m_DisDocName = m_Para.DisTopFolder;
                m_ModeSw = m_Para.SwMode;
                if(m_Para.FlgDisAllType == false)
                {
                    m_DisPosition = 0;   // 通常状態表示なし
                }
                else
                {
                    m_DisPosition = 1;   // 全状態表示あり
                }
                m_UseDlgFileSize = m_Para.UseDlgFileSize;
            }

            // Trailing backslashes are removed so the later path + "\\" + name joins and the
            // length-based overlap test in DlgParaCheck see a single form; "D:\data\" becomes
            // "D:\data".
            m_SorFolderPath = m_SorFolderPath.TrimEnd(new char[] { '\\' });
            m_DisFolderPath = m_DisFolderPath.TrimEnd(new char[] { '\\' });

            // マクロ名をフルパス名に変更
            m_RealSorFolderPath = m_CsFun01.GetRealPathName1st(m_SorFolderPath);
            m_RealDisFolderPath = m_CsFun01.GetRealPathName1st(m_DisFolderPath);

            // The designer texts begin with "○ "; resetting them here means the ○ or × that each
            // stage prepends when it finishes is the only mark.
            laInspectSor.Text = "転送元フォルダ構造解析中";
            laMakingDis.Text = "転送先フォルダ構造作成中";
            laFileSend.Text = "ファイル転送中";

            // タイマー処理用テーブルを初期化しておく。
            timer1.Enabled = false;
            // The timer stays off until Shown, so no task runs before the form is visible, and
            // every slot starts disarmed.
            timer1.Interval = 200;
            for (loop = 0; loop < TTCNT; loop++)
            {
                ClearTimerTask(loop);
            }
        }

        /// <summary>
        /// Arms a slot with a countdown. A negative delay counts as 0, and a slot number of TTCNT
        /// or more is ignored. The delay counts how many times the round-robin search lands on this
        /// slot, not raw ticks.
        /// </summary>
        private void SetTimerTask(int TaskNum, int DelayCnt)
        {
            if (TaskNum < TTCNT)
            {
                m_TimerTask[TaskNum].FlgTask = true;
                if(DelayCnt >= 0)
                {
                    m_TimerTask[TaskNum].DelayCnt = DelayCnt;
                }
                else
                {
                    m_TimerTask[TaskNum].DelayCnt = 0;
                }
            }
        }

        /// <summary>
        /// Disarms a slot; out-of-range numbers are ignored, as in SetTimerTask.
        /// </summary>
        private void ClearTimerTask(int TaskNum)
        {
            if (TaskNum < TTCNT)
            {
                m_TimerTask[TaskNum].FlgTask = false;
                m_TimerTask[TaskNum].DelayCnt = 0;
            }
        }

        private void CopyFolderSingleDlg_Shown(object sender, EventArgs e)
        {
            // Starts the chain: slot 6 runs the parameter check on the first tick that reaches it,
            // and the timer is enabled only once the form is visible.
            m_FlgInitLoad = true;

            SetTimerTask(6, 0);

            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Boolean FlgTmDelay = false;
            int loop;
            usrRetMsg RetMsgLocal;

            // Each tick moves m_TaskNum round-robin to the next armed slot and stops there. If
            // that slot still has delay left it only counts down; otherwise its task runs. Only
            // one slot is handled per tick, so armed slots take turns. Example: with only slot 0
            // armed with delay 3, three ticks count it down to 0 and the fourth closes the form,
            // about 800 ms at 200 ms.
            if (m_FlgInitLoad)
            {
                // ﾀｲﾏｰ処理起動時刻管理用テーブルから最初のONになっている行を見つける
                FlgTmDelay = false;
                for (loop = 0; loop < TTCNT; loop++)
                {
                    m_TaskNum++;
                    if (m_TaskNum >= TTCNT) m_TaskNum = 0;
                    if (m_TimerTask[m_TaskNum].FlgTask)
                    {
                        if (m_TimerTask[m_TaskNum].DelayCnt > 0)
                        {
                            m_TimerTask[m_TaskNum].DelayCnt--;
                        }
                        else
                        {
                            FlgTmDelay = true;
                        }

                        break;
                    }
                }

                if (FlgTmDelay)
                {
                    switch (m_TaskNum)
                    {
                        case 0:
                            // The timer is stopped before Close so no further tick runs against a
                            // closing form.
                            ClearTimerTask(0);
                            timer1.Enabled = false;
                            timer1.Stop();
                            this.Close();
                            break;
                        case 2:
                            // ﾌｧｲﾙ転送状態表示更新
                            if(m_MakingCount > 0)
                            {
                                // Progress is folders reached out of m_MakingCount; folder index 2
                                // of 10 gives (2+1)*100/10 = 30. Only MakingInspectFolders sets
                                // m_MakingCount, so in the DisPosition 0 flow it stays 0 and the
                                // bar shows 100.
                                pbDoing.Value = (m_SendFolderPnt + 1) * 100 / m_MakingCount;
                            }
                            else
                            {
                                pbDoing.Value = 100;
                            }
                            // Counters are shown 1-based, followed by the relative folder being
                            // copied.
                            txFileSend.Text = string.Format("ファイル転送: {0} / {1}  [{2}]", m_SendPnt + 1, m_SendCount, m_InspectFolder);
                            // The slot clears itself once the display shows the last file of the
                            // last folder.
                            if ((m_SendPnt + 1) == m_SendCount && (m_SendFolderPnt + 1) == m_MakingCount) ClearTimerTask(2);
                            break;
                        case 3:
                            // ﾌｫﾙﾀﾞ作成状態表示更新
                            txMakingDis.Text = string.Format("{0} / {1}", m_MakingPnt + 1, m_MakingCount); 
                            if ((m_MakingPnt + 1) == m_MakingCount) ClearTimerTask(3);
                            break;
                        case 4:
                            // ﾌｫﾙﾀﾞ解析状態表示更新
                            txInspectSor.Text = string.Format("{0} / {1}", m_NowPnt, m_FolderCount);
                            if (m_NowPnt == m_FolderCount) ClearTimerTask(4);
                            break;
                        case 5:
                            // 転送実行
                            ClearTimerTask(5);
                            RetMsgLocal = DoCopyFolderSingle();
                            m_RetCodeDlg = m_CsFun01.UpdateRetMsg(m_RetCodeDlg, RetMsgLocal);

                            SetTimerTask(0, 3);
                            break;
                        case 6:
                            // パラメータチェック
                            ClearTimerTask(6);
                            RetMsgLocal = DlgParaCheck();
                            m_RetCodeDlg = m_CsFun01.UpdateRetMsg(m_RetCodeDlg, RetMsgLocal);
                            if (RetMsgLocal.RetStatus == 0)
                            {
                                SetTimerTask(5, 0);
                            }
                            else
                            {
                                SetTimerTask(0, 3);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        // ﾊﾟﾗﾒｰﾀﾁｪｯｸをまとめて実行
        private usrRetMsg DlgParaCheck()
        {
            // Collects every problem in ErMsg instead of stopping at the first, and raises
            // RetStatus to 1 at the end if any message was added. When all checks pass, it also
            // fills the two path text boxes.
            usrRetMsg RetMsgLocal = new usrRetMsg("DlgParaCheck");
            int RootLength;
            string RootFolder;
            string FolderName;

            // Both folders must already exist; the destination root is not created here.
            if (!Directory.Exists(m_RealSorFolderPath))
            {
                RetMsgLocal.ErMsg += string.Format("転送元・フォルダにアクセスできません。\r\n... {0}\r\n", m_RealSorFolderPath);
            }

            if (!Directory.Exists(m_RealDisFolderPath))
            {
                RetMsgLocal.ErMsg += string.Format("転送先・フォルダにアクセスできません。\r\n... {0}\r\n", m_RealDisFolderPath);
            }

            //
            // 複合パスのチェック（転送元と転送先が同じ or 転送元が転送先の一部なら転送できない）
            //
            if (RetMsgLocal.ErMsg.Length == 0)
            {
                // Equal-length paths are compared case-insensitively through ToLower.
                if (m_RealSorFolderPath.Length == m_RealDisFolderPath.Length)
                {
                    // 同じ長さだった
                    if (m_RealSorFolderPath.ToLower() == m_RealDisFolderPath.ToLower())
                    {
                        RetMsgLocal.ErMsg = string.Format("転送元フォルダと転送先フォルダが同じです。\r\n ... {0}\r\n ... {1}\r\n",
                            m_SorFolderPath, m_DisFolderPath);
                    }
                }
                else
                {
                    // Only a destination longer than the source is tested. It is rejected when it
                    // starts with the source path followed by a backslash, so it lies inside the
                    // source. For example, source "D:\a" with destination "D:\a\b" fails (prefix
                    // "D:\a", next character '\'), while "D:\ab" passes because the next character
                    // is 'b'.
                    if (m_RealSorFolderPath.Length < m_RealDisFolderPath.Length)
                    {
                        // 転送先パスが転送元パスより長い
                        RootLength = m_RealSorFolderPath.Length;
                        RootFolder = m_RealDisFolderPath.Substring(0, RootLength);
                        if (m_RealSorFolderPath.ToLower() == RootFolder.ToLower() &&
                            m_RealDisFolderPath[RootLength] == '\\')
                        {
                            RetMsgLocal.ErMsg = string.Format("転送元フォルダが転送先フォルダに含まれます。\r\n ... {0}\r\n ... {1}\r\n",
                                    m_SorFolderPath, m_DisFolderPath);
                        }
                    }
                }
            }

            if (RetMsgLocal.ErMsg.Length == 0)
            {
                // A path beginning with ':' is shown together with its resolved form in
                // parentheses; any other path is shown as given.
                if (m_SorFolderPath.Substring(0, 1) == ":")
                {
                    txSorFolder.Text = string.Format("{0} ({1})", m_SorFolderPath, m_RealSorFolderPath);
                }
                else
                {
                    txSorFolder.Text = m_SorFolderPath;
                }

                // ﾌｫﾙﾀﾞ転送時は、ﾌｫﾙﾀﾞ構造を解析し、
                // 同じ転送先ﾌｫﾙﾀﾞ構造を作成する。
                // 作成位置は、m_DisDocName で指定された位置、
                // 省略された場合、ルート直下に作成する。
                // その後に、ﾌｧｲﾙを移動する。
                FolderName = m_CsFun01.GetPartFromMacroPath(m_CsFun01.PT_FILENAME, m_RealSorFolderPath);

                // ﾚﾎﾟｰﾄ名指定があるとき、
                // 通常はルートに作る
                if (m_DisDocName.Length > 0) FolderName = m_DisDocName;

                // ﾌｫﾙﾀﾞ名作成フラグ指定があるとき、
                // ﾌｫﾙﾀﾞ名作成
                if (m_FolderFlg && FolderName.Length > 0)
                {
                    // The extra folder is shown only when FolderFlg is set and a name is
                    // available.
                    if (m_DisFolderPath.Substring(0, 1) == ":")
                    {
                        txDisFolder.Text = string.Format("{0}\\{2} ({1}\\{2})", m_DisFolderPath, m_RealDisFolderPath, FolderName);
                    }
                    else
                    {
                        txDisFolder.Text = m_DisFolderPath + "\\" + FolderName;
                    }
                }
                else
                {
                    if (m_DisFolderPath.Substring(0, 1) == ":")
                    {
                        txDisFolder.Text = string.Format("{0} ({1})", m_DisFolderPath, m_RealDisFolderPath);
                    }
                    else
                    {
                        txDisFolder.Text = m_DisFolderPath;
                    }
                }

                // The start note is added to InfoMsg only when FlgInfoMsg asks for it.
                if (m_FlgInfoMsg)
                    RetMsgLocal.InfoMsg += "CopyFolderStringDlg スタート\r\n";
            }

            // The status is raised only from 0, so a nonzero status already set is kept.
            if (RetMsgLocal.RetStatus == 0 && RetMsgLocal.ErMsg.Length > 0)
                RetMsgLocal.RetStatus = 1;

            return RetMsgLocal;
        }

        /// <summary>ﾌｫﾙﾀﾞ構造を作成する</summary>
        /// <param name="InspectSorFolder">作成したいフォルダ構造</param>
        /// <remarks></remarks>
        private usrRetMsg MakingInspectFolders(List<string> InspectSorFolder)
        {
            // Creates the destination tree from the scanned list, using resolved paths. Folders
            // that already exist are left alone; only a file with the same name stops creation.
            // Status 1 means the top folder was blocked and nothing else is made. Status 2 means a
            // subfolder was blocked and creation stops at it.
            usrRetMsg RetMsgLocal = new usrRetMsg("MakingInspectFolders");
            string MakingFolderPath = m_RealDisFolderPath;

            string DocName;
            int DocCount;

            int loop;
            string MakingPath;

            // ﾌｫﾙﾀﾞﾊﾟｽ名の開始位置の基準ﾌｫﾙﾀﾞを読み込んで作成する。
            if (m_FolderFlg == true)
            {
                DocName = m_CsFun01.GetPartFromMacroPath(m_CsFun01.PT_FILENAME, m_RealSorFolderPath);
                if (m_DisDocName.Length > 0)
                    DocName = m_DisDocName;

                // With FolderFlg set but an empty name, the subfolders are made directly under the
                // destination root.
                if (DocName.Length > 0)
                    MakingFolderPath = m_RealDisFolderPath + "\\" + DocName;

                if (File.Exists(MakingFolderPath))
                {
                    RetMsgLocal.ErMsg = string.Format("すでに同名のファイルありでフォルダが作成できなません。\r\n ... {0}\r\n", MakingFolderPath);
                    RetMsgLocal.RetStatus = 1;
                }
                else
                {
                    if (!Directory.Exists(MakingFolderPath))
                    {
                        Directory.CreateDirectory(MakingFolderPath);
                    }
                }
            }

            // 転送先にﾌｫﾙﾀﾞ解析ﾃﾞｰﾀ通りの構造を作成する
            DocCount = InspectSorFolder.Count;
            // Set even when nothing gets created, so slot 3 and the progress bar have a total.
            m_MakingCount = DocCount;
            if (RetMsgLocal.RetStatus == 0 && DocCount >= 1)
            {
                // 最初は転送元のルートフォルダなので、2番目からとする
                for (loop = 1; loop < DocCount; loop++)
                {
                    // Breadth-first order puts each parent before its children. For example,
                    // ["D:\src", "a", "a\b"] creates <dest>\a and then <dest>\a\b.
                    m_MakingPnt = loop;
                    // Lets pending ticks refresh the folder counter between creations.
                    Application.DoEvents();

                    MakingPath = MakingFolderPath + "\\" + InspectSorFolder[loop];

                    if (File.Exists(MakingPath))
                    {
                        RetMsgLocal.ErMsg = string.Format(
                            "すでに同名のファイルありでフォルダが作成できなません。\r\n ... {0}\r\n", MakingPath);
                        RetMsgLocal.RetStatus = 2;
                        break;
                    }
                    else
                    {
                        if (!Directory.Exists(MakingPath))
                        {
                            Directory.CreateDirectory(MakingPath);
                        }
                    }
                }
            }

            return RetMsgLocal;
        }

        /// <summary>ﾌｫﾙﾀﾞを複数ファイル転送/移動する</summary>
        /// <remarks>ここでは、ﾊﾟｽ名の入力ﾁｪｯｸは行っていないので、別途行うこと</remarks>
        private usrRetMsg DoCopyFolderSingle()
        {
            usrRetMsg RetMsgLocal;

            laFileSend.Focus();

            // DisPosition 0 copies without rebuilding the tree. Any other value first creates the
            // tree, then copies each folder into its matching destination subfolder.
            if (m_DisPosition == 0)
            {
                RetMsgLocal = DoCopyFolderSingle1st();
            }
            else
            {
                RetMsgLocal = DoCopyFolderSingle2nd();
            }
            return RetMsgLocal;
        }

        private usrRetMsg DoCopyFolderSingle1st()
        {
            // Copies without MakingInspectFolders. The root's files and every subfolder's files
            // are all passed to FileListCopy with the same destination folder: the top folder when
            // FolderFlg applies, otherwise the destination root.
            usrRetMsg RetMsgLocal = new usrRetMsg("DoCopyFolderSingle1st");
            usrRetMsg RetMsgFSend;

            string DocName;

            List<string> SorMyFolderList;

            string MakingFolderPath;
            string MakingPath;

            int loop;
            List<string> SorFileList;

            // Arms the scan counter, which clears itself once m_NowPnt equals m_FolderCount.
            SetTimerTask(4, 0);
            //
            // ﾌｫﾙﾀﾞ構造取得
            //

            // GetFolderStruct2nd を使うとき
            SorMyFolderList = m_InspSorFolder;
            // A list supplied through InspSorFolder skips the scan, and a successful scan is
            // stored back for the caller.
            if (SorMyFolderList.Count == 0)
            {
                SorMyFolderList = (List<string>)GetFolderStruct2nd(m_SorFolderPath).RetObject;
                if (SorMyFolderList.Count > 0)
                    m_InspSorFolder = SorMyFolderList;
            }

            m_FolderCount = SorMyFolderList.Count;
            // Setting both counts to the same total lets slot 4 show the final count and clear
            // itself, also when the cached list was used.
            m_NowPnt = SorMyFolderList.Count;
            laInspectSor.Text = laInspectSor.Text.Insert(0, "○ ");

            // An empty list means the root could not be resolved or read, so nothing is copied.
            if (SorMyFolderList.Count == 0)
            {
                RetMsgLocal.ErMsg += string.Format("転送元・フォルダにアクセスできません。\r\n... {0}\r\n", m_RealSorFolderPath);
                RetMsgLocal.RetStatus = 1;
            }

            // File progress is armed even when the scan failed; it is cleared at the end of this
            // method.
            SetTimerTask(2, 0);
            laFileSend.Focus();

            //
            // 転送先・ﾌｫﾙﾀﾞを作成する。
            //
            MakingFolderPath = m_DisFolderPath;
            // The top folder is appended to the unresolved destination, and that form is what the
            // copy calls receive. Only the file-collision test and the folder creation use the
            // resolved MkFolderPath.
            if (m_FolderFlg == true)
            {
                DocName = m_CsFun01.GetPartFromMacroPath(m_CsFun01.PT_FILENAME, m_RealSorFolderPath);
                if (m_DisDocName.Length > 0)
                    DocName = m_DisDocName;

                if (DocName.Length > 0)
                    MakingFolderPath = m_DisFolderPath + "\\" + DocName;

                string MkFolderPath = m_CsFun01.GetRealPathName1st(MakingFolderPath);

                if (File.Exists(MkFolderPath))
                {
                    RetMsgLocal.ErMsg += string.Format("すでに同名のファイルありでフォルダが作成できなません。\r\n ... {0}\r\n", MkFolderPath);
                    RetMsgLocal.RetStatus = 1;
                }
                else
                {
                    if (!Directory.Exists(MkFolderPath))
                    {
                        Directory.CreateDirectory(MkFolderPath);
                    }
                }
            }

            // Copying runs only when both the scan and the top-folder step succeeded.
            if (RetMsgLocal.RetStatus == 0)
            {
                int FolderCount = SorMyFolderList.Count;

                m_SendPnt = 0;
                m_InspectFolder = "";
                Application.DoEvents();
                // 大元のﾌｫﾙﾀﾞ
                MakingPath = SorMyFolderList[0];
                SorFileList = (List<string>)GetFilesFromFolder2nd(MakingPath, m_Pattern).RetObject;
                RetMsgFSend = FileListCopy(
                        SorFileList, MakingFolderPath, m_ModeSw);
                RetMsgLocal = m_CsFun01.UpdateRetMsg(RetMsgLocal, RetMsgFSend);

                // A 9999 status from the root folder's copy skips all subfolders. Other failures
                // are recorded and the loop goes on.
                if (RetMsgFSend.RetStatus != 9999)
                {
                    // 下位ﾌｫﾙﾀﾞのﾌｧｲﾙを転送先ﾌｫﾙﾀﾞへｺﾋﾟｰ/移動する
                    for (loop = 1; loop < FolderCount; loop++)
                    {
                        m_SendFolderPnt = loop;
                        Application.DoEvents();

                        // Subfolders are read from the root plus the relative path, but their
                        // files go to MakingFolderPath like the root's files.
                        MakingPath = SorMyFolderList[0] + "\\" + SorMyFolderList[loop];
                        m_InspectFolder = SorMyFolderList[loop];
                        SorFileList = (List<string>)GetFilesFromFolder2nd(MakingPath, m_Pattern).RetObject;
                        RetMsgFSend = FileListCopy(
                            SorFileList, MakingFolderPath, m_ModeSw);
                        RetMsgLocal = m_CsFun01.UpdateRetMsg(RetMsgLocal, RetMsgFSend);

                        // ｴﾗｰで中断したとき
                        if (RetMsgFSend.RetStatus == 9999) break;
                    }
                }

                // The mark reflects the merged status of all folders copied.
                if (RetMsgLocal.RetStatus == 0)
                {
                    laFileSend.Text = laFileSend.Text.Insert(0, "○ ");
                }
                else
                {
                    laFileSend.Text = laFileSend.Text.Insert(0, "× ");
                }
            }

            // 作業中状態管理をｸﾘｱして処理を抜ける
            ClearTimerTask(2);

            return RetMsgLocal;
        }

        private usrRetMsg DoCopyFolderSingle2nd()
        {
            // Uses the same scan as the other flow, then MakingInspectFolders rebuilds the tree
            // under the destination before any file moves. Each folder's files go to the matching
            // destination subfolder. A failed scan or a failed folder creation skips all copying.
            usrRetMsg RetMsgLocal = new usrRetMsg("DoCopyFolderSingle2nd");
            usrRetMsg RetMsgFSend;

            string DocName;

            List<string> SorMyFolderList;

            string SorFolder;
            string DisFolder;
            string DisSubFolder;

            int loop;
            List<string> SorFileList;

            SetTimerTask(4, 0);
            //
            // ﾌｫﾙﾀﾞ構造取得
            //

            SorMyFolderList = m_InspSorFolder;
            if (SorMyFolderList.Count == 0)
            {
                SorMyFolderList = (List<string>)GetFolderStruct2nd(m_SorFolderPath).RetObject;
                if (SorMyFolderList.Count > 0)
                    m_InspSorFolder = SorMyFolderList;
            }

            m_FolderCount = SorMyFolderList.Count;
            m_NowPnt = SorMyFolderList.Count;
            laInspectSor.Text = laInspectSor.Text.Insert(0, "○ ");

            // An empty list means the root could not be resolved, does not exist or could not be
            // read. Folder creation is skipped, no ○/× mark is added to laMakingDis and the copy is
            // refused.
            if (SorMyFolderList.Count > 0)
            {
                //
                // 転送先ﾌｫﾙﾀﾞを、GetFolderStruct2nd の配列より作成する
                //
                SetTimerTask(3, 0);
                // The ○ or × on the folder-making label reflects only this step.
                RetMsgFSend = MakingInspectFolders(SorMyFolderList);
                RetMsgLocal = m_CsFun01.UpdateRetMsg(RetMsgLocal, RetMsgFSend);

                if (RetMsgFSend.RetStatus == 0)
                {
                    laMakingDis.Text = laMakingDis.Text.Insert(0, "○ ");
                }
                else
                {
                    laMakingDis.Text = laMakingDis.Text.Insert(0, "× ");
                }
            }
            else
            {
                RetMsgLocal.ErMsg += string.Format("転送元・フォルダにアクセスできません。\r\n... {0}\r\n", m_RealSorFolderPath);
                RetMsgLocal.RetStatus = 1;
            }

            if (RetMsgLocal.RetStatus == 0)
            {
                // Armed only when copying will actually run, and cleared again at the end of this
                // branch.
                SetTimerTask(2, 0);
                laFileSend.Focus();

                //
                // ﾌｧｲﾙの転送/移動
                //
                DisFolder = m_DisFolderPath;
                // Same top-folder name rule as in DlgParaCheck and MakingInspectFolders, kept in
                // the unresolved form passed to the copy calls.
                if (m_FolderFlg == true)
                {
                    DocName = m_CsFun01.GetPartFromMacroPath(m_CsFun01.PT_FILENAME, m_RealSorFolderPath);
                    if (m_DisDocName.Length > 0)
                        DocName = m_DisDocName;

                    if (DocName.Length > 0)
                        DisFolder = m_DisFolderPath + "\\" + DocName;
                }

                if (RetMsgLocal.RetStatus == 0)
                {
                    int FolderCount = SorMyFolderList.Count;
                    m_SendPnt = 0;
                    m_InspectFolder = "";
                    Application.DoEvents();
                    // 大元のﾌｫﾙﾀﾞ
                    SorFolder = SorMyFolderList[0];
                    SorFileList = (List<string>)GetFilesFromFolder2nd(SorFolder, m_Pattern).RetObject;
                    RetMsgFSend = FileListCopy(
                            SorFileList, DisFolder, m_ModeSw);
                    RetMsgLocal = m_CsFun01.UpdateRetMsg(RetMsgLocal, RetMsgFSend);

                    if (RetMsgFSend.RetStatus != 9999)
                    {
                        for (loop = 1; loop < FolderCount; loop++)
                        {
                            m_SendFolderPnt = loop;
                            Application.DoEvents();

                            SorFolder = SorMyFolderList[0] + "\\" + SorMyFolderList[loop];
                            // Relative "a\b" maps source "<root>\a\b" to "<DisFolder>\a\b", which
                            // MakingInspectFolders created earlier.
                            DisSubFolder = DisFolder + "\\" + SorMyFolderList[loop];
                            m_InspectFolder = SorMyFolderList[loop];
                            SorFileList = (List<string>)GetFilesFromFolder2nd(SorFolder, m_Pattern).RetObject;
                            RetMsgFSend = FileListCopy(
                                SorFileList, DisSubFolder, m_ModeSw);
                            RetMsgLocal = m_CsFun01.UpdateRetMsg(RetMsgLocal, RetMsgFSend);

                            // ｴﾗｰで中断したとき
                            if (RetMsgFSend.RetStatus == 9999) break;
                        }
                    }

                    if (RetMsgLocal.RetStatus == 0)
                    {
                        laFileSend.Text = laFileSend.Text.Insert(0, "○ ");
                    }
                    else
                    {
                        laFileSend.Text = laFileSend.Text.Insert(0, "× ");
                    }
                    ClearTimerTask(2);
                }
            }

            return RetMsgLocal;
        }

        // ﾌｧｲﾙﾘｽﾄに書かれているﾊﾟｽのﾌｧｲﾙを転送する
        private usrRetMsg FileListCopy
        (
            List<string> SorFileList, string DisFolder, int Mode
        )
        {
            // Copies or moves the listed files into one folder. It stops at the first 9999 status;
            // other failures are merged and the loop continues. If any error text was collected
            // while the status is still 0, RetStatus is raised to 1.
            var RetMsgLocal = new usrRetMsg("FileListCopy");
            usrRetMsg RetCode;

            // Total for the file counter shown by slot 2.
            m_SendCount = SorFileList.Count;

            // The copy routines get a rectangle just below this dialog with the same left edge and
            // width; a Top of 100 and a height of 194 give FormTop 294.
            m_CsFun01.FormLeft = this.Left;
            m_CsFun01.FormTop = this.Top + this.Size.Height;
            m_CsFun01.FormWidth = this.Size.Width;

            // m_SendPnt is the loop variable itself, so ticks raised by DoEvents read the live
            // index.
            for (m_SendPnt = 0; m_SendPnt < m_SendCount; m_SendPnt++)
            {
                Application.DoEvents();

                var Fi = new FileInfo(SorFileList[m_SendPnt]);

                // With the default threshold of 1048576, a file of exactly 1048576 bytes uses
                // CopyFileSingle and one of 1048575 bytes uses CopyFileNondlg.
                if (Fi.Length >= m_UseDlgFileSize)
                {
                    RetCode = m_CsFun01.CopyFileSingle(SorFileList[m_SendPnt], DisFolder, "", Mode);
                    RetMsgLocal = m_CsFun01.UpdateRetMsg(RetMsgLocal, RetCode);
                    if (RetCode.RetStatus == 9999) break;
                }
                else
                {
                    RetCode = m_CsFun01.CopyFileNondlg(SorFileList[m_SendPnt], DisFolder, "", Mode);
                    RetMsgLocal = m_CsFun01.UpdateRetMsg(RetMsgLocal, RetCode);
                    if (RetCode.RetStatus == 9999) break;
                }
            }

            if (RetMsgLocal.ErMsg.Length > 0 && RetMsgLocal.RetStatus == 0)
                RetMsgLocal.RetStatus = 1;

            return RetMsgLocal;
        }


        /// <summary>
        /// 指定のﾌｫﾙﾀﾞﾊﾟｽ転送対象パターンにﾏｯﾁするﾌｧｲﾙをﾘｽﾄに格納して渡す
        /// </summary>
        /// <param name="FolderPath">処理対象ﾌｫﾙﾀﾞのﾊﾟｽ名</param>
        /// <param name="Pattern">転送対象パターン</param>
        /// <remarks></remarks>
        private usrRetMsg GetFilesFromFolder2nd(string FolderPath, string Pattern)
        {
            // Lists the files of one folder, without subfolders, filtered by pattern and
            // attributes. If the path cannot be resolved, an empty list is returned and the
            // resolution result is not merged into the status.
            usrRetMsg RetMsgLocal = new usrRetMsg("GetFilesFromFolder2nd");
            List<string> ListLocal = new List<string>();
            usrRetMsg RetMsgReal;
            string RealFolderPath;
            string[] OrgFileList;
            string OrgFileName;
            int Flag;

            FileAttributes attr;
            FileAttributes HiddenAttr, SystemAttr;

            RetMsgReal = m_CsFun01.GetRealPathName2nd(FolderPath);
            if (RetMsgReal.RetStatus == 0)
            {
                RealFolderPath = (string)RetMsgReal.RetObject;

                if (Pattern.Length > 0)
                {
                    OrgFileList = Directory.GetFiles(RealFolderPath, Pattern, SearchOption.TopDirectoryOnly);
                }
                else
                {
                    OrgFileList = Directory.GetFiles(RealFolderPath, "*.*", SearchOption.TopDirectoryOnly);
                }
                foreach (string OrgFile in OrgFileList)
                {
                    //
                    // 名称のﾁｪｯｸや属性チェックを行う場合はここに記述
                    //
                    OrgFileName = OrgFile.Replace('/', '\\');
                    Flag = 0;

                    attr = File.GetAttributes(OrgFileName);
                    HiddenAttr = attr & FileAttributes.Hidden;
                    SystemAttr = attr & FileAttributes.System;

                    // -- 隠しファイルかどうか --
                    if
                    (Flag == 0 &&
                        HiddenAttr == FileAttributes.Hidden)
                    {
                        // A hidden file is listed only when hidden files are enabled. Otherwise
                        // Flag stays 0, and a file that is also System gets the system check
                        // below, so a hidden system file is listed when either flag is set.
                        if (m_FlgSendHiddenFile == true)
                        {
                            ListLocal.Add(OrgFileName);
                            Flag++;
                        }
                    }

                    // -- システムファイルかどうか --
                    if
                    (Flag == 0 && SystemAttr == FileAttributes.System)
                    {
                        // A system file that is not hidden is listed only when system files are
                        // enabled.
                        if (Flag == 0 && m_FlgSendSystemFile == true)
                        {
                            ListLocal.Add(OrgFileName);
                            Flag++;
                        }
                    }

                    // Files with neither attribute are always listed. Flag keeps any file from
                    // being added twice.
                    if
                    (Flag == 0 &&
                        HiddenAttr != FileAttributes.Hidden &&
                        SystemAttr != FileAttributes.System)
                    {
                        ListLocal.Add(OrgFileName);
                        Flag++;
                    }
                }
            }

            RetMsgLocal.RetObject = ListLocal;

            if (ListLocal.Count == 0)
                RetMsgLocal.RetObject = new List<string>();

            return RetMsgLocal;
        }


        /// <summary>指定のﾌｫﾙﾀﾞﾊﾟｽ以下の全ﾌｫﾙﾀﾞ構造を返す</summary>
        /// <param name="StartFolderPath">対象ﾌｫﾙﾀﾞのﾊﾟｽ名</param>
        private usrRetMsg GetFolderStruct2nd(string StartFolderPath)
        {
            // Breadth-first scan. The list starts with the resolved root, and the loop walks it
            // while appending each folder's subfolders as root-relative paths, so every parent
            // comes before its children. An unresolvable or missing root, or any unreadable
            // folder, gives an empty list; the resolution result is merged into the returned
            // status.
            usrRetMsg RetMsgLocal = new usrRetMsg("GetFolderStruct2nd");
            List<string> ListLocal = new List<string>();

            string TestFolderPath;
            string[] SubFolder;
            int StrLen;

            usrRetMsg RetMsgReal;
            string RealFolderPath;

            // Trailing backslashes are trimmed so StrLen below matches the prefix that
            // GetDirectories returns.
            string KeepPath = StartFolderPath.TrimEnd(new char[] { '\\' });

            RetMsgReal = m_CsFun01.GetRealPathName2nd(KeepPath);
            RetMsgLocal = m_CsFun01.UpdateRetMsg(RetMsgLocal, RetMsgReal);
            if (RetMsgReal.RetStatus == 0)
            {
                RealFolderPath = (string)RetMsgReal.RetObject;

                // ルートフォルダ名の長さ（相対パスの切り出し用）
                StrLen = RealFolderPath.Length;

                if (Directory.Exists(RealFolderPath))
                {
                    // Index 0 holds the absolute root and later indices hold relative paths, which
                    // is why loop 0 is handled separately below.
                    ListLocal.Add(RealFolderPath);

                    // LIST の要素数はループ中に増加するので、毎回要素数を参照する
                    for (int loop = 0; loop < ListLocal.Count; loop++)
                    {
                        // フォルダーチェッキング中状態
                        m_NowPnt = loop;
                        // Both counts are refreshed every pass, so the scan display grows as new
                        // folders are found.
                        m_FolderCount = ListLocal.Count;
                        Application.DoEvents();

                        // 元フォルダ名
                        TestFolderPath = RealFolderPath + "\\" + ListLocal[loop];
                        // Rebuilds the absolute path from the root and the relative entry. A bare
                        // drive such as "D:" is then completed to "D:\" so that the drive's root
                        // folder is listed.
                        if (loop == 0) TestFolderPath = ListLocal[loop];

                        // ドライブを指定された場合は"\\"が付かないので補って上げる
                        if (TestFolderPath.Length == 2 && TestFolderPath.Substring(1, 1) == ":")
                            TestFolderPath = TestFolderPath + "\\";

                        // A folder that cannot be read empties the list, so the copy is refused
                        // as a whole.
                        try
                        {
                            SubFolder = Directory.GetDirectories(TestFolderPath);
                        }
                        catch (Exception)
                        {
                            ListLocal.Clear();
                            break;
                        }

                        // Substring(StrLen + 1) drops the root and its separator: with root
                        // "D:\src" (length 6), "D:\src\a\b" becomes "a\b". With a drive root "D:"
                        // (length 2), "D:\x" becomes "x".
                        foreach (string org_subFolder in SubFolder)
                        {
                            // 文字列から ﾙｰﾄﾌｫﾙﾀﾞをはずし
                            string subFolder = org_subFolder.Substring(StrLen + 1);

                            // 特殊ﾌｫﾙﾀﾞを除いてリストに保管
                            if (subFolder != "." && subFolder != ".." &&
                                subFolder.ToUpper() != "$RECYCLE.BIN" && subFolder.ToUpper() != "RECYCLER" &&
                                subFolder.ToUpper() != "SYSTEM VOLUME INFORMATION" && subFolder.ToUpper() != "THUMBS.DB")
                            {
                                // The names are compared in uppercase against the whole relative
                                // path, so they are dropped only directly under the root:
                                // "$Recycle.Bin" is skipped but "a\$RECYCLE.BIN" is kept.
                                ListLocal.Add(subFolder);
                            }
                        }
                        Application.DoEvents();
                    }

                    // The final counts are set equal so slot 4 shows the total and clears itself.
                    m_NowPnt = ListLocal.Count;
                    m_FolderCount = ListLocal.Count;
                    Application.DoEvents();

                }
            }

            RetMsgLocal.RetObject = ListLocal;

            if (ListLocal.Count == 0)
                RetMsgLocal.RetObject = new List<string>();

            return RetMsgLocal;
        }

        /// <summary>
        /// Releases the designer container, which holds timer1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The stage labels start with "○ " texts that Load replaces, and timer1
        /// is the only component registered with the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.laInspectSor = new Label();
            this.txInspectSor = new TextBox();
            this.laMakingDis = new Label();
            this.txMakingDis = new TextBox();
            this.timer1 = new Timer(this.components);
            this.label3 = new Label();
            this.label4 = new Label();
            this.txSorFolder = new TextBox();
            this.txDisFolder = new TextBox();
            this.laFileSend = new Label();
            this.txFileSend = new TextBox();
            this.pbDoing = new ProgressBar();
            this.SuspendLayout();
            // 
            // laInspectSor
            // 
            this.laInspectSor.AutoSize = true;
            this.laInspectSor.Location = new Point(14, 81);
            this.laInspectSor.Name = "laInspectSor";
            this.laInspectSor.Size = new Size(152, 12);
            this.laInspectSor.TabIndex = 0;
            this.laInspectSor.Text = "○ 転送元フォルダ構造解析中";
            // 
            // txInspectSor
            // 
            this.txInspectSor.Location = new Point(172, 78);
            this.txInspectSor.Name = "txInspectSor";
            this.txInspectSor.Size = new Size(84, 19);
            this.txInspectSor.TabIndex = 1;
            this.txInspectSor.TextAlign = HorizontalAlignment.Center;
            // 
            // laMakingDis
            // 
            this.laMakingDis.AutoSize = true;
            this.laMakingDis.Location = new Point(271, 81);
            this.laMakingDis.Name = "laMakingDis";
            this.laMakingDis.Size = new Size(152, 12);
            this.laMakingDis.TabIndex = 2;
            this.laMakingDis.Text = "○ 転送先フォルダ構造作成中";
            // 
            // txMakingDis
            // 
            this.txMakingDis.Location = new Point(430, 78);
            this.txMakingDis.Name = "txMakingDis";
            this.txMakingDis.Size = new Size(83, 19);
            this.txMakingDis.TabIndex = 3;
            this.txMakingDis.TextAlign = HorizontalAlignment.Center;
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(15, 13);
            this.label3.Name = "label3";
            this.label3.Size = new Size(113, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "転送元・フォルダパス名";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(17, 44);
            this.label4.Name = "label4";
            this.label4.Size = new Size(113, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "転送先・フォルダパス名";
            // 
            // txSorFolder
            // 
            this.txSorFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txSorFolder.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.txSorFolder.Location = new Point(149, 10);
            this.txSorFolder.Name = "txSorFolder";
            this.txSorFolder.Size = new Size(363, 19);
            this.txSorFolder.TabIndex = 6;
            // 
            // txDisFolder
            // 
            this.txDisFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txDisFolder.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.txDisFolder.Location = new Point(149, 41);
            this.txDisFolder.Name = "txDisFolder";
            this.txDisFolder.Size = new Size(363, 19);
            this.txDisFolder.TabIndex = 7;
            // 
            // laFileSend
            // 
            this.laFileSend.AutoSize = true;
            this.laFileSend.Location = new Point(15, 105);
            this.laFileSend.Name = "laFileSend";
            this.laFileSend.Size = new Size(91, 12);
            this.laFileSend.TabIndex = 8;
            this.laFileSend.Text = "○ ファイル転送中";
            // 
            // txFileSend
            // 
            this.txFileSend.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txFileSend.Location = new Point(149, 105);
            this.txFileSend.Name = "txFileSend";
            this.txFileSend.Size = new Size(363, 19);
            this.txFileSend.TabIndex = 9;
            // 
            // pbDoing
            // 
            this.pbDoing.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pbDoing.Location = new Point(149, 130);
            this.pbDoing.Name = "pbDoing";
            this.pbDoing.Size = new Size(363, 12);
            this.pbDoing.TabIndex = 10;
            // 
            // CopyFolderSingleDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(524, 155);
            this.Controls.Add(this.pbDoing);
            this.Controls.Add(this.txFileSend);
            this.Controls.Add(this.laFileSend);
            this.Controls.Add(this.txDisFolder);
            this.Controls.Add(this.txSorFolder);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txMakingDis);
            this.Controls.Add(this.laMakingDis);
            this.Controls.Add(this.txInspectSor);
            this.Controls.Add(this.laInspectSor);
            this.Name = "CopyFolderSingleDlg";
            this.Text = "フォルダ転送画面";
            this.Load += new EventHandler(this.CopyFolderSingleDlg_Load);
            this.Shown += new EventHandler(this.CopyFolderSingleDlg_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
