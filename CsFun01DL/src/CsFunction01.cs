/*
 * Resolves folder macros, which are path prefixes beginning with ':' that stand for a real folder,
 * and copies files and folders between them. Each step reports through a usrRetMsg, and
 * UpdateRetMsg merges these as it goes. DllStartSetup must run first. It fills m_FolderMacros with
 * three fixed macros followed by user macros read from an XML or binary file, and every resolver
 * searches that list. The copy entry points fan a list of sources out to single-file copies. A
 * single-file copy checks whether the target name is taken, applies the ModeSw mode, may ask
 * through OverWriteDlg, and ends in either File.Copy or a progress dialog, chosen by file size.
 * Folder copies are handed to CopyFolderSingleDlg. ResetCopyPara clears the state shared across
 * one transfer (the remembered overwrite choice, the success count and the message flags) before
 * the next transfer.
 */
namespace CsFun01DL
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the macro table and the per-transfer settings. Every copy and lookup method reads
    /// these fields, so one instance should serve one transfer at a time, reset in between with
    /// ResetCopyPara.
    /// </summary>
    public class CsFunction01
    {
        /// <summary>
        /// Real folder that the ::StartupFolder: macro maps to. It is read only when DllStartSetup
        /// builds the fixed macros, so changing it later has no effect until setup runs again.
        /// </summary>
        private string m_AppStartupFolder = "";
        /// <summary>
        /// Full path of the user macro file. When it is empty, DllStartSetup substitutes
        /// MyDocuments\FolderMacros\ plus m_MacroDefFileName. Its extension decides whether it is
        /// read and written as XML or as binary.
        /// </summary>
        private string m_FolderMacroPathName = "";
        /// <summary>
        /// Screen position handed to every dialog. -1 means unset; MacroListEdit2nd places its
        /// dialog only when both left and top are zero or more.
        /// </summary>
        private int m_FormLeft = -1;
        private int m_FormTop = -1;
        /// <summary>
        /// Width passed only to CopyFileSingleDlg; -1 until a caller sets FormWidth.
        /// </summary>
        private int m_FormWidth = -1;
        /// <summary>
        /// Size threshold in bytes, 10 * 1024 * 1024 = 10,485,760. CopyFileSingle with an Int64
        /// threshold sends files of at least this size to the progress dialog and copies smaller
        /// ones directly with File.Copy.
        /// </summary>
        private Int64 m_UseDlgFileSize = 10 * 1024 * 1024;
        private string m_OkBell = "";
        private string m_DameBell = "";
        private string m_CancelBell = "";
        /// <summary>
        /// Remembered answer to the duplicate-name question. 0 means ask through QuestionOverWrite.
        /// JudgOverWrite stores 1, 2 or 6 after the choices that apply to all later items, and
        /// later collisions reuse that value without a dialog until ResetOverCode or ResetCopyPara
        /// clears it.
        /// </summary>
        private int m_OverCode = 0;
        /// <summary>
        /// When true, each method appends its parameters and decision notes to InfoMsg.
        /// CopyFileSingle with two string arguments and CopyFileSingle with an Int64 threshold add
        /// theirs regardless.
        /// </summary>
        private bool m_FlgInfoMsg = false;
        /// <summary>
        /// When true, successful copies and skips add lines to OkMsg; failures are reported in
        /// ErMsg either way.
        /// </summary>
        private bool m_FlgOkMsg = false;
        /// <summary>
        /// Incremented by the two low-level copy routines each time a copy ends with status 0, so
        /// it counts files written, not requests made.
        /// </summary>
        private int m_CopyOkCounter = 0;
        /// <summary>
        /// Read by GetFilesFromFolder2nd to decide whether system-attribute files are listed, and
        /// passed to each folder-copy dialog.
        /// </summary>
        private bool m_FlgSendSystemFile = false;
        private bool m_FlgSendHiddenFile = false;
        private string m_DllFileName = "CsFun01DL.dll";
        /// <summary>
        /// The working macro list. It holds the MACROCNT fixed macros first, then the user macros
        /// in file order. Resolution scans it in order, so a fixed macro wins when names overlap.
        /// </summary>
        private List<usrFldMacro> m_FolderMacros = new List<usrFldMacro>();
        /// <summary>
        /// File name used when DllStartSetup chooses the default macro file location; its .Xml
        /// ending selects the XML reader and writer.
        /// </summary>
        private string m_MacroDefFileName = "FolderMacros.Xml";
        /// <summary>
        /// Number of built-in macros. It sizes m_InitMacros and bounds the loop that copies them
        /// into the working list.
        /// </summary>
        private const int MACROCNT = 3;
        /// <summary>
        /// Part selectors for GetPartFromMacroPath (1 to 6), also exposed through the PT_
        /// properties so callers need not know the numbers.
        /// </summary>
        private const int MEDIA = 1;
        private const int FOLDER = 2;
        private const int FOLDERPATH = 3;
        private const int FILESHI = 4;
        private const int FILENAME = 5;
        private const int EXT = 6;
        /// <summary>
        /// Fixed macros, filled by DllStartSetup and prepended to the working list by
        /// MacroListSetup2nd.
        /// </summary>
        private usrFldMacro[] m_InitMacros = new usrFldMacro[MACROCNT];
        #region パブリックコンストラクタ／デストラクタ
        public CsFunction01()
        {
            //処理なし。
        }
        /// <summary>
        /// Sets only the startup folder; the macro file path stays empty, so DllStartSetup will use
        /// the default location.
        /// </summary>
        public CsFunction01(string AppStartupFolder)
        {
            m_AppStartupFolder = AppStartupFolder;
        }
        /// <summary>
        /// Supplies both the startup folder and an explicit macro file, so DllStartSetup skips
        /// creating the default folder.
        /// </summary>
        public CsFunction01(string AppStartupFolder, string FolderMacroPathName)
        {
            m_AppStartupFolder = AppStartupFolder;
            m_FolderMacroPathName = FolderMacroPathName;
        }
        #endregion パブリックコンストラクタ／デストラクタ
        #region パブリックプロパティ
        /// <summary>
        /// システムファイルをコピー対象の送り対象にするかしないか。
        /// </summary>
        public bool FlgSendSystemFile
        {
            set { m_FlgSendSystemFile = value; }
        }
        /// <summary>
        /// 隠しファイルをコピー対象の送り対象にするかしないか。
        /// </summary>
        public bool FlgSendHiddenFile
        {
            set { m_FlgSendHiddenFile = value; }
        }
        /// <summary>
        /// アプリケーション・スタートアップ・フォルダ
        /// </summary>
        public string AppStartupFolder
        {
            set { m_AppStartupFolder = value; }
        }
        /// <summary>
        /// フォルダマクロ定義ファイルの絶対パス
        /// </summary>
        public string FolderMacroPathName
        {
            // The getter lets callers see the path DllStartSetup chose when none was given.
            get { return m_FolderMacroPathName; }
            set { m_FolderMacroPathName = value; }
        }
        /// <summary>
        /// 修正ダイアログを表示するスクリーン位置の指定（Ｘ）
        /// </summary>
        public int FormLeft
        {
            set { m_FormLeft = value; }
        }
        /// <summary>
        /// 修正ダイアログを表示するスクリーン位置の指定（Ｙ）
        /// </summary>
        public int FormTop
        {
            set { m_FormTop = value; }
        }
        /// <summary>
        /// 修正ダイアログの大きさ.
        /// </summary>
        public int FormWidth
        {
            set { m_FormWidth = value; }
        }
        /// <summary>
        /// ファイル転送成功音ファイル
        /// </summary>
        public string OkBell
        {
            set { m_OkBell = value; }
        }
        /// <summary>
        /// ファイル転送失敗音ファイル
        /// </summary>
        public string DameBell
        {
            set { m_DameBell = value; }
        }
        /// <summary>
        /// ファイル転送キャンセル音ファイル
        /// </summary>
        public string CancelBell
        {
            set { m_CancelBell = value; }
        }
        /// <summary>
        /// フルパス名／フォルダ名／ファイル名などなどの内部情報
        /// </summary>
        public bool FlgInfoMsg
        {
            set { m_FlgInfoMsg = value; }
        }
        /// <summary>
        /// コピー・移動・削除など成功した動作一覧
        /// </summary>
        public bool FlgOkMsg
        {
            set { m_FlgOkMsg = value; }
        }
        /// <summary>
        /// この分割単位からコピー制御画面になります。
        /// </summary>
        public Int64 UseDlgFileSize
        {
            set { m_UseDlgFileSize = value; }
        }
        /// <summary>
        /// 使用している当該ＤＬＬ名を参照するときに使います。
        /// </summary>
        public string DLLFileName
        {
            // Returns the fixed DLL file name held in m_DllFileName.
            get { return (m_DllFileName); }
        }
        /// <summary>
        /// フォルダマクロ
        /// </summary>
        public List<usrFldMacro> FolderMacros
        {
            // Returns the list field itself, not a copy. Adding or removing entries through it
            // changes what GetRealPathName2nd and GetMacroPathName2nd search.
            get { return (m_FolderMacros); }
        }
        /// <summary>
        /// パス部位指定: フォルダマクロもしくはドライブ
        /// </summary>
        public int PT_MEDIA
        {
            // These PT_ getters expose the private part numbers used by GetPartFromMacroPath's
            // switch. PT_MEDIA returns 1.
            get { return (MEDIA); }
        }
        /// <summary>
        /// パス部位指定: フォルダパス＋ルート
        /// </summary>
        public int PT_FOLDER
        {
            get { return (FOLDER); }
        }
        /// <summary>
        /// パス部位指定: フォルダパス
        /// </summary>
        public int PT_FOLDERPATH
        {
            get { return (FOLDERPATH); }
        }
        /// <summary>
        /// パス部位指定: ファイル部
        /// </summary>
        public int PT_FILESHI
        {
            get { return (FILESHI); }
        }
        /// <summary>
        /// パス部位指定: ファイル名
        /// </summary>
        public int PT_FILENAME
        {
            get { return (FILENAME); }
        }
        /// <summary>
        /// パス部位指定: 拡張子
        /// </summary>
        public int PT_EXT
        {
            get { return (EXT); }
        }
        #endregion パブリックプロパティ
        #region パブリックメソッド

        /// <summary>
        /// 重複ファイルの上書き選択フラグを解除（初期化へ）.
        /// </summary>
        public void ResetOverCode()
        {
            // Setting 0 makes the next collision open the question dialog again instead of reusing
            // a stored choice.
            m_OverCode = 0;
        }

        /// <summary>
        /// ファイルコピー成功件数を0にする。
        /// </summary>
        public void ResetCopyCounter()
        {
            // Call before a transfer so GetCopyCounter reports only that transfer's successes.
            m_CopyOkCounter = 0;
        }
        /// <summary>
        /// 同じ転送操作でおこなう各コピーにおいて共通となるパラメータを初期化する。
        /// </summary>
        /// <param name="Left"></param>
        /// <param name="Top"></param>
        /// <param name="UseDlgFileSize"></param>
        /// <remarks>初期化の対象となるもの
        /// ResetOverCode()、ResetCopyCounter()
        /// m_FormLeft、m_FormTop、m_UseDlgFileSize、
        /// m_FlgInfoMsg、m_FlgOkMsg
        /// </remarks>
        public void ResetCopyPara(int Left, int Top, Int64 UseDlgFileSize)
        {
            // Resets first, then overrides only with non-negative values. Passing -1 for Left or
            // Top keeps the previous position, because the parameterless reset does not touch
            // position. Passing -1 for UseDlgFileSize leaves the 10 MiB default that the reset
            // just restored.
            ResetCopyPara();
            if (Left >= 0) m_FormLeft = Left;
            if (Top >= 0) m_FormTop = Top;
            if (UseDlgFileSize >= 0) m_UseDlgFileSize = UseDlgFileSize;
        }

        /// <summary>
        /// 同じ転送操作でおこなう各コピーにおいて共通となるパラメータを初期化する。
        /// </summary>
        /// <remarks>初期化の対象となるもの
        /// ResetOverCode()、ResetCopyCounter()
        /// m_UseDlgFileSize、
        /// m_FlgInfoMsg、m_FlgOkMsg
        /// </remarks>
        public void ResetCopyPara()
        {
            // Clears the counter, the remembered overwrite choice, the dialog-size threshold and
            // both message flags. Position, width and the hidden or system flags keep their
            // values.
            m_CopyOkCounter = 0;
            m_OverCode = 0;
            m_UseDlgFileSize = 10 * 1024 * 1024;
            m_FlgInfoMsg = false;
            m_FlgOkMsg = false;
        }

        /// <summary>
        /// ファイルコピー成功件数の返却。
        /// </summary>
        /// <returns></returns>
        /// <remarks>ファイルコピ－が成功したときに１インクリメントした値。
        /// コピー処理を実行する前にResetCopyCounter()メソッドで初期化しておくこと。
        /// </remarks>
        public int GetCopyCounter()
        {
            // Reflects the copies counted since the last ResetCopyCounter or ResetCopyPara; both
            // copy routines add to it.
            return (m_CopyOkCounter);
        }

        /// <summary>
        /// DLL初期設定処理
        /// </summary>
        /// <returns></returns>
        public usrRetMsg DllStartSetup()
        {
            // Must run before any path resolution. The fixed macros are filled first because
            // MacroListSetup2nd copies m_InitMacros into the new list. The macro file path is
            // settled next, and the list is loaded last.
            usrRetMsg RetMsg = new usrRetMsg("DllStartSetup");
            //
            m_InitMacros[0].MacroName = "::StartupFolder:";
            m_InitMacros[0].FolderName = m_AppStartupFolder;
            m_InitMacros[1].MacroName = "::DeskTopFolder:";
            // Desktop and Documents come from Microsoft.VisualBasic.FileIO.SpecialDirectories, so
            // they follow the current user's profile at setup time.
            m_InitMacros[1].FolderName = Microsoft.VisualBasic.FileIO.SpecialDirectories.Desktop;
            m_InitMacros[2].MacroName = "::MyDocumentFolder:";
            m_InitMacros[2].FolderName = Microsoft.VisualBasic.FileIO.SpecialDirectories.MyDocuments;
            //
            //ユーザマクロ・ファイルの確認と作成
            if ( m_FolderMacroPathName.Length == 0 )
            {
                string MacroDir = Microsoft.VisualBasic.FileIO.SpecialDirectories.MyDocuments
                    + "\\FolderMacros";
                if ( !Directory.Exists(MacroDir) )
                {
                    // The result of MakeFolder2nd is not checked here. The following
                    // Directory.Exists call decides success instead, so a folder created by
                    // someone else in the meantime also counts.
                    MakeFolder2nd(MacroDir); //第２版は作成したときにResultstatusを渡さないので２重作成になっても大丈夫.
                }
                // Checked again after the creation attempt; only an existing folder makes the
                // default file path usable.
                if ( Directory.Exists(MacroDir) )
                {
                    m_FolderMacroPathName = Microsoft.VisualBasic.FileIO.SpecialDirectories.MyDocuments
                        + "\\FolderMacros\\" + this.m_MacroDefFileName;
                }
                else
                {
                    // The path stays empty on this branch, so MacroListSetup2nd loads only the
                    // three fixed macros.
                    RetMsg.ErMsg += string.Format("◆下記フォルダマクロの保存フォルダが作成できません\r\n ... {0}\r\n", MacroDir);
                    RetMsg.RetStatus = -1;
                }
            } //マクロ・ファイルの確認と作成終わり

            // Only the list is taken from the load result. The status returned by this method
            // reflects folder setup, not whether the macro file could be read.
            usrRetMsg UsrRet = MacroListSetup2nd(this.m_FolderMacroPathName);
            m_FolderMacros = (List<usrFldMacro>)UsrRet.RetObject;
            return (RetMsg);
        }

        /// <summary>
        /// この関数は使いません。
        /// </summary>
        /// <param name="MacroItem"></param>
        /// <returns></returns>
        public usrRetMsg MacroListUpdate(usrFldMacro MacroItem)
        {
            // Inserts or replaces one macro in the working list by an exact, case-sensitive name
            // match. It only changes memory; MacroListSaving must be called to persist the change.
            usrRetMsg RetMsg = new usrRetMsg("MacroListUpdate");
            int iItem;
            int iCnt = m_FolderMacros.Count;
            for ( iItem = 0; iItem < iCnt; iItem++)
            {
                if ( m_FolderMacros[iItem].MacroName == MacroItem.MacroName )
                {
                    break;
                }
            }
            // The loop leaves iItem equal to iCnt when no name matched, so that marks a new entry.
            // Otherwise iItem is the position to replace in place.
            if ( iItem >= iCnt )
            {
                m_FolderMacros.Add(MacroItem);
                RetMsg.RetStatus = 0;
                RetMsg.OkMsg = "追加しました";
            }
            else
            {
                m_FolderMacros[iItem] = MacroItem;
                RetMsg.RetStatus = 0;
                RetMsg.OkMsg = "修正しました";
            }
            return (RetMsg);
        }
        /// <summary>
        /// 指定フォルダ作成（フォルダマクロ可）
        /// </summary>
        /// <param name="FolderPath"></param>
        /// <returns></returns>
        public usrRetMsg MakeFolder2nd(string FolderPath)
        {
            usrRetMsg RetMsg = new usrRetMsg("MakeFolder2nd");
            // The path is resolved through macros first. An unmatched macro resolves to "", which
            // CreateDirectory refuses; that and any other refusal are reported as a failure.
            string RealPath = (string)GetRealPathName2nd(FolderPath).RetObject;
            // An existing folder is left alone and no message is added.
            if ( !Directory.Exists(RealPath) )
            {
                DirectoryInfo DirInfo = null;
                try
                {
                    // Directory.CreateDirectory also creates any missing parent folders, so a
                    // nested path needs only this one call.
                    DirInfo = Directory.CreateDirectory(RealPath);
                }
                catch (Exception)
                {
                }
                // A null DirInfo means the creation threw. Exists is checked as well before status
                // 1 and the message are set.
                if ( DirInfo == null || !DirInfo.Exists )
                {
                    RetMsg.ErMsg = string.Format("フォルダ作成に失敗しました。\r\n... {0}\r\n", RealPath);
                    RetMsg.RetStatus = 1;
                }
            }
            return (RetMsg);
        }

        /// <summary>
        /// Builds a fresh macro list: the fixed macros, then the user macros read from
        /// UsrMacroPathName. An empty path skips the file entirely, and the fixed macros are still
        /// returned.
        /// </summary>
        private usrRetMsg MacroListSetup2nd(string UsrMacroPathName)
        {
            List<usrFldMacro> RealMacros = new List<usrFldMacro>();
            usrRetMsg RetMsg = new usrRetMsg("MacroListSetup2nd"); //初期化メソッド.

            // Fixed macros go first, so any lookup that scans in order matches them before user
            // macros.
            for ( int iSys = 0; iSys < MACROCNT; iSys++ )
            {
                RealMacros.Add(m_InitMacros[iSys]);
            }
            if ( UsrMacroPathName.Length > 0 )
            {
                if ( File.Exists(UsrMacroPathName) )
                {
                    List<usrFldMacro> UsrMacroList = new List<usrFldMacro>();
                    // The extension, compared case-insensitively, picks the format: ".xml" goes to
                    // the XML reader, any other extension to the binary reader.
                    if ( UsrMacroPathName.ToLower().EndsWith(".xml") )
                    {
                        usrRetMsg URetMsg = ReadUsrMacroListXml(UsrMacroPathName);
                        // UpdateRetMsg takes the status from the reader, so RetMsg now carries the
                        // reader's status and messages.
                        RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                        // The reader's list is used only when it reports status 0. After a failed
                        // read the user macros are left out and the list holds just the fixed
                        // three.
                        if ( URetMsg.RetStatus == 0 )
                            UsrMacroList = (List<usrFldMacro>)URetMsg.RetObject;
                    }
                    else ///基本的には当該クラスで読み込むのはアンマッチ
                    {
                        usrRetMsg URetMsg = ReadUsrMacroList(UsrMacroPathName);
                        RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                        if ( URetMsg.RetStatus == 0 )
                            UsrMacroList = (List<usrFldMacro>)URetMsg.RetObject;
                    }
                    if ( UsrMacroList.Count > 0 )
                    {
                        for ( int iUsr = 0; iUsr < UsrMacroList.Count; iUsr++ )
                        {
                            RealMacros.Add(UsrMacroList[iUsr]);
                        }
                    }
                }
                else
                {
                    // A path that names no existing file gives status 1. The fixed macros are
                    // still returned through RetObject.
                    RetMsg.RetStatus = 1;
                    RetMsg.ErMsg = string.Format("下記ユーザマクロファイルにアクセスできません。\r\n... {0}\r\n", UsrMacroPathName);
                }
            } //初期化関数内でのユーザマクロ一覧ファイル読み込み終
            RetMsg.RetObject = RealMacros;
            if ( RealMacros.Count == 0 )
                RetMsg.RetObject = new List<usrFldMacro>();
            return (RetMsg);
        }
        /// <summary>
        /// フォルダマクロ定義上書き
        /// </summary>
        /// <returns></returns>
        public usrRetMsg MacroListSaving()
        {
            // Saves the working list to the current macro file; only entries without the "::"
            // prefix are written.
            return(MacroListSaving(this.m_FolderMacroPathName,this.m_FolderMacros));
        }
        /// <summary>
        /// 指定ユーザマクロ定義上書き。
        /// </summary>
        /// <returns></returns>
        public usrRetMsg MacroListSaving(string UsrMacroPathName)
        {
            return (MacroListSaving(UsrMacroPathName, m_FolderMacros));
        }
        /// <summary>
        /// 指定ユーザマクロ定義を指定した内容で上書き
        /// </summary>
        /// <param name="MacroListAll"></param>
        /// <returns></returns>
        public usrRetMsg MacroListSaving(string UsrMacroPathName, List<usrFldMacro> MacroListAll)
        {
            usrRetMsg RetMsg = new usrRetMsg("MacroListSaving");

            // The same case-insensitive extension test as on load, so a file saved here is read
            // back by the matching reader.
            if ( UsrMacroPathName.ToLower().EndsWith(".xml") )
            {
                RetMsg = WriteUsrMacroListXml(UsrMacroPathName, MacroListAll);
            }
            else ///基本的には当該クラスで読み込むのはアンマッチ
            {
                RetMsg = WriteUsrMacroList(UsrMacroPathName, MacroListAll);
            }
            return (RetMsg);
        }
        /// <summary>
        /// ユーザマクロ定義をファイルから読み込む。
        /// </summary>
        /// <returns></returns>
        public usrRetMsg ReadUsrMacroList()
        {
            return (ReadUsrMacroList(this.m_FolderMacroPathName));
        }
        /// <summary>
        /// 指定ユーザマクロ定義をファイルから読み込む。
        /// </summary>
        /// <returns></returns>
        private usrRetMsg ReadUsrMacroList(string UsrMacroPathName)
        {
            // Reads the binary macro format: one Int32 count followed by that many MacroName and
            // FolderName pairs, each written as a length-prefixed string by
            // BinaryWriter.Write(string).
            usrRetMsg RetMsg = new usrRetMsg("ReadUsrMacroList");
            List<usrFldMacro> UsrMacroList = new List<usrFldMacro>();

            FileStream FS = null;
            BinaryReader BR = null;
            try
            {
                if (File.Exists(UsrMacroPathName))
                {
                    FS = new FileStream(UsrMacroPathName, FileMode.Open, FileAccess.Read);
                    BR = new BinaryReader(FS);
                    int LineCnt = BR.ReadInt32();
                    // A zero or negative count yields an empty list with status unchanged.
                    if (LineCnt > 0)
                    {
                        for (int line = 0; line < LineCnt; line++)
                        {
                            usrFldMacro Macro = new usrFldMacro();
                            Macro.MacroName = BR.ReadString();
                            Macro.FolderName = BR.ReadString();
                            // Entries starting with "::" are dropped, so fixed macros in the file
                            // cannot duplicate the ones DllStartSetup adds.
                            if (Macro.MacroName.Substring(0, 2) != "::") //この状態では「::」始まりはカウントアップしない.
                                UsrMacroList.Add(Macro);
                        }
                    }
                }
                else
                {
                    // -2 marks a missing file, as distinct from -1 for a failure while reading.
                    RetMsg.RetStatus = -2;
                    RetMsg.ErMsg = string.Format("◆ユーザマクロファイルにアクセスできません。\r\n ... {0}\r\n", UsrMacroPathName);
                }
            }
            catch (Exception)
            {
                // Any exception, such as a truncated file, gives status -1. Entries read before
                // the failure stay in the list, because RetObject is assigned after the catch.
                RetMsg.RetStatus = -1;
                RetMsg.ErMsg = string.Format("◆ユーザマクロファイル読み込み時でアクセスエラーが発生しました。\r\n ... {0}\r\n", UsrMacroPathName);
            }
            RetMsg.RetObject = UsrMacroList;
            // The reader and stream are closed after the try and catch on both the normal and the
            // error path.
            if ( BR != null ) BR.Close();
            if ( FS != null ) FS.Close();
            if ( UsrMacroList.Count == 0 )
                RetMsg.RetObject = new List<usrFldMacro>();
            //
            return (RetMsg);
        }
        /// <summary>
        /// ユーザマクロ定義をファイルから読み込む。
        /// </summary>
        /// <returns></returns>
        public usrRetMsg ReadUsrMacroListXml()
        {
            return (ReadUsrMacroListXml(this.m_FolderMacroPathName));
        }
        /// <summary>
        /// Streams the XML with XmlTextReader. The expected layout is a root フォルダマクロ定義ファイル element
        /// holding 定義領域 entries, each with マクロ名 and フォルダパス名 child elements. Other nodes and unknown
        /// elements are ignored.
        /// </summary>
        private usrRetMsg ReadUsrMacroListXml(string UsrMacroPathName)
        {
            usrRetMsg RetMsg = new usrRetMsg("ReadUsrMacroListXml");
            List<usrFldMacro> UsrMacroList = new List<usrFldMacro>();
            
            bool FlgDefStart = false; //プロジェクト定義開始
            bool FlgDefEnd = false; //プロジェクト定義終了
            usrFldMacro Macro = new usrFldMacro();

            XmlTextReader xmlreader = null;
            try
            {
                //
                xmlreader = new XmlTextReader(UsrMacroPathName);
                // A null XmlResolver stops the reader from fetching external DTDs or entities that
                // the file refers to.
                xmlreader.XmlResolver = null;
                while (xmlreader.Read())
                {
                    if (xmlreader.NodeType == XmlNodeType.Element)
                    {
                        switch (xmlreader.Name)
                        {
                            // Macros are collected only after the root element has been seen. A
                            // file with a different root therefore yields no entries and status
                            // -2.
                            case "フォルダマクロ定義ファイル": //Root名(大文字小文字も含め）一致.　開始フラグON
                                FlgDefStart = true;
                                break;
                            case "定義領域":
                                // A fresh usrFldMacro for each entry element, so a field missing
                                // from one entry is not carried over from the previous entry.
                                Macro = new usrFldMacro();
                                break;
                            case "マクロ名":
                                // ReadString returns the element's text content and moves the
                                // reader past it.
                                Macro.MacroName = xmlreader.ReadString();
                                break;
                            case "フォルダパス名":
                                Macro.FolderName = xmlreader.ReadString();
                                break;
                        }
                    }
                    else if (xmlreader.NodeType == XmlNodeType.EndElement)
                    {
                        switch (xmlreader.Name)
                        {
                            case "フォルダマクロ定義ファイル": //Root終わり.　終了フラグON
                                FlgDefEnd = true;
                                break;
                            case "定義領域":
                                // An entry is added when its end tag arrives, and only inside the
                                // root. Any of its children may be missing, leaving those fields
                                // at their defaults.
                                if (FlgDefStart) UsrMacroList.Add(Macro);
                                break;
                        }
                    }
                    else
                    {
                        ///説明定義などは一応読み飛ばす.
                    }

                    // Reading stops at the root's end tag, so anything after it in the file is not
                    // read.
                    if (FlgDefEnd) break;
                } //while終わり
                if (!FlgDefStart)
                {
                    // The root was never found, so the file is treated as not a macro file; the
                    // list is empty.
                    RetMsg.RetStatus = -2;
                    RetMsg.ErMsg = string.Format("◆指定のファイルは正しいユーザマクロ・ファイル(.Xml)ではありません。\r\n ... {0}\r\n", UsrMacroPathName);
                }
            }
            catch (Exception)
            {
                // Missing files and malformed XML both land here with -1. Entries completed before
                // the error remain in the returned list.
                RetMsg.RetStatus = -1;
                RetMsg.ErMsg = string.Format("◆ユーザマクロ・ファイル読み込み時でアクセスエラーが発生しました。\r\n ... {0}\r\n", UsrMacroPathName);
            }
            RetMsg.RetObject = UsrMacroList;
            if (xmlreader != null) xmlreader.Close();
            if (UsrMacroList.Count == 0)
                RetMsg.RetObject = new List<usrFldMacro>();
            //
            return (RetMsg);
        }
        /// <summary>
        /// ユーザ定義マクロだけを分離
        /// </summary>
        /// <returns></returns>
        public List<usrFldMacro> GetUsrMacroFromAll()
        {
            // Works on the working list; the fixed macros are the entries whose name starts with
            // "::".
            return (GetUsrMacroFromAll(this.m_FolderMacros));
        }
        /// <summary>
        /// ユーザ定義マクロのみを取りだしてＲｅｔｕｒｎ
        /// </summary>
        /// <param name="MacroListAll"></param>
        /// <returns></returns>
        private List<usrFldMacro> GetUsrMacroFromAll(List<usrFldMacro> MacroListAll)
        {
            // Keeps the entries whose name does not start with "::". Together with
            // GetSystemMacroFromAll it splits the list into two disjoint parts in original order.
            List<usrFldMacro> MacroList = new List<usrFldMacro>();
            for ( int iMcro = 0; iMcro < MacroListAll.Count; iMcro++ )
            {
                if (MacroListAll[iMcro].MacroName.Substring(0,2) != "::" )
                {
                    MacroList.Add(MacroListAll[iMcro]);
                }
            }
            return (MacroList);
        }
        /// <summary>
        /// システム定義マクロだけを分離
        /// </summary>
        /// <returns></returns>
        public List<usrFldMacro> GetSystemMacroFromAll()
        {
            return (GetSystemMacroFromAll(this.m_FolderMacros));
        }
        /// <summary>
        /// システム定義マクロのみを取りだしてＲｅｔｕｒｎ
        /// </summary>
        /// <param name="MacroListAll"></param>
        /// <returns></returns>
        private List<usrFldMacro> GetSystemMacroFromAll(List<usrFldMacro> MacroListAll)
        {
            // The complement of GetUsrMacroFromAll: only "::" names, that is, the fixed macros
            // DllStartSetup created.
            List<usrFldMacro> MacroList = new List<usrFldMacro>();
            for (int iMcro = 0; iMcro < MacroListAll.Count; iMcro++)
            {
                if (MacroListAll[iMcro].MacroName.Substring(0, 2) == "::")
                {
                    MacroList.Add(MacroListAll[iMcro]);
                }
            }
            return (MacroList);
        }
        //
        private usrRetMsg WriteUsrMacroList()
        {
            return (WriteUsrMacroList(this.m_FolderMacroPathName, this.m_FolderMacros));
        }
        
        /// <summary>
        /// 指定ファイルに(ユーザ定義の)マクロ一覧を作成する.
        /// </summary>
        /// <param name="UsrMacroPathName"></param>
        /// <returns></returns>
        private usrRetMsg WriteUsrMacroList(string UsrMacroPathName)
        {
            return (WriteUsrMacroList(UsrMacroPathName, this.m_FolderMacros));
        }
        /// <summary>
        /// 指定ファイルに指定されたマクロ一覧から定義を作成する.
        /// </summary>
        /// <param name="UsrMacroPathName"></param>
        /// <param name="MacroListAll"></param>
        /// <returns></returns>
        private usrRetMsg WriteUsrMacroList(string UsrMacroPathName, List<usrFldMacro> MacroListAll)
        {
            // Writes the binary format that ReadUsrMacroList reads. FileMode.Create replaces any
            // existing file, so the file ends up holding exactly the user macros passed in.
            usrRetMsg RetMsg = new usrRetMsg("WriteUsrMacroList");

            FileStream FS = null;
            BinaryWriter BW = null;
            try
            {
                FS = new FileStream(UsrMacroPathName, FileMode.Create);
                BW = new BinaryWriter(FS);
                // Fixed "::" macros are filtered out before writing, so the count written first
                // matches the number of pairs that follow.
                List<usrFldMacro> UsrMacroList = GetUsrMacroFromAll(MacroListAll);
                /////////////////////////
                BW.Write(UsrMacroList.Count);
                for ( int line = 0; line < UsrMacroList.Count; line++)
                {
                    BW.Write(UsrMacroList[line].MacroName);
                    BW.Write(UsrMacroList[line].FolderName);
                }
            }
            catch (Exception)
            {
                RetMsg.RetStatus = -1;
                RetMsg.ErMsg = string.Format("◆ユーザマクロファイル書き込み時でアクセスエラーが発生しました。\r\n ... {0}\r\n", UsrMacroPathName);
            }
            // Closing the writer flushes the buffered data before the stream is closed; both are
            // closed even after an exception.
            if ( BW != null ) BW.Close();
            if ( FS != null ) FS.Close();
            //
            return (RetMsg);
        }
        /// <summary>
        /// 指定ファイルにマクロ一覧を作成する.
        /// </summary>
        /// <returns></returns>
        private usrRetMsg WriteUsrMacroListXml()
        {
            return (WriteUsrMacroListXml(this.m_FolderMacroPathName, this.m_FolderMacros));
        }

        private usrRetMsg WriteUsrMacroListXml(string UsrMacroPathName)
        {
            return (WriteUsrMacroListXml(UsrMacroPathName, this.m_FolderMacros));
        }
        /// <summary>
        /// 指定ファイルに指定されたマクロ一覧から定義を作成する.
        /// </summary>
        /// <param name="UsrMacroPathName"></param>
        /// <param name="MacroListAll"></param>
        /// <returns></returns>
        private usrRetMsg WriteUsrMacroListXml(string UsrMacroPathName, List<usrFldMacro> MacroListAll)
        {
            // Writes the XML layout that ReadUsrMacroListXml expects, holding only the user
            // macros. The file is created anew each time with the system default encoding and
            // indented output.
            usrRetMsg RetMsg = new usrRetMsg("WriteUsrMacroListXml");
            
            XmlTextWriter xmlwriter = null;
            try
            {
                //
                xmlwriter = new XmlTextWriter(UsrMacroPathName, Encoding.Default);
                xmlwriter.Formatting = Formatting.Indented; // 書き込みにスタイルをつける。
                // WriteStartDocument(true) writes the XML declaration with standalone="yes".
                xmlwriter.WriteStartDocument(true); // スタートドキュメント(Xmlヘッダ)の書き込み.
                // The root name must match the reader's case exactly, because the reader compares
                // element names with a switch on the exact string.
                xmlwriter.WriteStartElement("フォルダマクロ定義ファイル"); //Root開始。
                //
                List<usrFldMacro> UsrMacroList = GetUsrMacroFromAll(MacroListAll);
                /////////////////////////
                for ( int line = 0; line < UsrMacroList.Count; line++)
                {
                    // One entry element per macro, closed at once with WriteEndElement so each
                    // entry's two children stay grouped.
                    xmlwriter.WriteStartElement("定義領域");
                    xmlwriter.WriteElementString("マクロ名", UsrMacroList[line].MacroName);
                    xmlwriter.WriteElementString("フォルダパス名", UsrMacroList[line].FolderName);
                    xmlwriter.WriteEndElement();
                }
                xmlwriter.WriteEndElement(); //Rootの終了。
            }
            catch (Exception)
            {
                RetMsg.RetStatus = -1;
                RetMsg.ErMsg = string.Format("◆ユーザマクロ・ファイル書き込み時でアクセスエラーが発生しました。\r\n ... {0}\r\n", UsrMacroPathName);
            }
            if ( xmlwriter != null ) xmlwriter.Close();
            //
            return (RetMsg);
        }
        /// <summary>
        /// 「マクロ一覧＆編集」表示
        ///  定義内容で使えるマクロ情報（更新されたものが返却される）.
        /// </summary>
        /// <returns></returns>
        public usrRetMsg MacroListEdit()
        {
            // Opens the edit dialog on the working list and adopts the edited list only when the
            // dialog returns OK. A cancel leaves m_FolderMacros as it was.
            usrRetMsg RetMsg = MacroListEdit2nd(this.m_FolderMacros);
            if ( RetMsg.RetStatus == 0 )
            {
                m_FolderMacros = (List<usrFldMacro>)RetMsg.RetObject;
            }
            return (RetMsg);
        }
        /// <summary>
        /// 「マクロ一覧＆編集」表示
        ///  定義内容で使えるマクロ情報（更新されたものが返却される）.
        /// Retobjectは使用時のフォルダマクロが返却される。
        /// </summary>
        /// <returns></returns>
        private usrRetMsg MacroListEdit2nd(List<usrFldMacro> MacroList)
        {
            // Shows FolderMacroDlg and returns its list on OK (status 0), or status 1 with a
            // cancel message.
            usrRetMsg RetMsg = new usrRetMsg("MacroListEdit2nd");
            List<usrFldMacro> UsrMacroList = new List<usrFldMacro>();
            //
            FolderMacroDlg fmDlg = new FolderMacroDlg();

            // The position is applied only when both coordinates were set; otherwise the dialog
            // keeps its own placement.
            if ( m_FormLeft >= 0 && m_FormTop >= 0 )
            {
                fmDlg.LeftDlg = this.m_FormLeft;
                fmDlg.TopDlg = this.m_FormTop;
            }
            
            fmDlg.FolderMacroPathName = this.m_FolderMacroPathName;

            // The dialog receives the list reference itself, so edits made through it may already
            // be visible in the caller's list before OK or cancel.
            fmDlg.FolderMacros = MacroList;
            DialogResult DiagRet = fmDlg.ShowDialog();
            if (DiagRet == DialogResult.OK)
            {
                UsrMacroList = fmDlg.FolderMacros;
                RetMsg.RetObject = UsrMacroList; //成功なら札だけはかえしておく.
                RetMsg.RetStatus = 0;
            }
            else
            {
                RetMsg.RetStatus = 1;
                RetMsg.ErMsg = "◆オペレータによりキャンセルされました。\r\n";
            }
            // A cancelled or empty result still gives callers a non-null empty list in RetObject.
            if (UsrMacroList.Count == 0)
                RetMsg.RetObject = new List<usrFldMacro>();
            //
            return (RetMsg);
        }
        /// <summary>
        /// マクロ・ディレクトリと実ディレクトリの解決.
        /// </summary>
        /// <param name="PathName"></param>
        /// <returns>usrRetMsg.RetObjectに実パス名がはいってる。</returns>
        public usrRetMsg GetRealPathName2nd(string PathName)
        {
            // Replaces a leading macro with its folder. Names are compared case-insensitively, the
            // first match in list order wins, and the rest of the path is appended unchanged.
            // Example: "::DeskTopFolder:\a.txt" becomes the desktop path followed by "\a.txt".
            // Paths not starting with ':' come back unchanged.
            usrRetMsg RetMsg = new usrRetMsg("GetRealPathName2nd");
            //
            if ( PathName.Length > 0 && PathName[0] == ':' )  ///「：」初めはマクロがあると確定できる.
            {
                int MacroCnt = m_FolderMacros.Count;
                for ( int iMcro = 0; iMcro < MacroCnt; iMcro++ )
                {
                    int Length = m_FolderMacros[iMcro].MacroName.Length; //マクロの長さ
                    // Macros longer than the path cannot be its prefix and are skipped, so
                    // Substring never runs past the end of PathName.
                    if ( PathName.Length >= Length) //切り出すに足る長さ（絶対ではないが）
                    {
                        // Only a prefix test, so a macro name that is a prefix of a longer one
                        // matches first if it comes earlier in the list.
                        if ( PathName.Substring(0,Length).ToLower() == m_FolderMacros[iMcro].MacroName.ToLower() )
                        {
                            RetMsg.RetObject = m_FolderMacros[iMcro].FolderName + PathName.Substring(Length);
                            break;
                        }
                    }
                }
                // No macro matched: RetObject becomes "" and status -2. Callers that read only
                // RetObject then see "", which makes any following File.Exists or Directory.Exists
                // test false.
                if ( RetMsg.RetObject == null ) ///該当なし.
                {
                    RetMsg.RetObject = "";
                    RetMsg.RetStatus = -2;
                    RetMsg.ErMsg = string.Format("◆フォルダマクロの指定に誤りがあります。\r\n ... {0}\r\n", PathName);
                }
            }
            else
            {
                RetMsg.RetObject = PathName;
            }
            return (RetMsg);
        }
        /// <summary>
        /// マクロ・ディレクトリと実ディレクトリの解決.
        /// </summary>
        /// <param name="PathName"></param>
        /// <returns>"ファイル名を返却"</returns>
        public string GetRealPathName1st(string PathName)
        {
            // Same resolution as GetRealPathName2nd without a status: an unmatched macro path is
            // returned unchanged instead of as "".
            string RealPath = PathName;
            //
            if (PathName.Length > 0 && PathName[0] == ':')  ///「：」初めはマクロがあると確定できる.
            {
                int MacroCnt = m_FolderMacros.Count;
                for (int iMcro = 0; iMcro < MacroCnt; iMcro++)
                {
                    int Length = m_FolderMacros[iMcro].MacroName.Length; //マクロの長さ
                    if (PathName.Length >= Length) //切り出すに足る長さ（絶対ではないが）
                    {
                        if (PathName.Substring(0, Length).ToLower() == m_FolderMacros[iMcro].MacroName.ToLower())
                        {
                            RealPath = m_FolderMacros[iMcro].FolderName + PathName.Substring(Length);
                            break;
                        }
                    }
                }
            }
            return (RealPath);
        }


        /// <summary>
        /// マクロ・ディレクトリか実ディレクトリの判別または実ディレクトリの部位の切出し.
        /// PathNameには存在の確認できるパス名を指定している.
        /// Docパスは固有のパス(仕様）のため引数ではなく直に取得する.
        /// </summary>
        /// <param name="PartNum">1->フォルダマクロもしくはドライブ(ネットワーク含む)、2->フォルダパス＋ルート、
        ///   3->フォルダパス、4->ファイル部、5->ファイル名、6->拡張子.</param>
        /// <returns></returns>
        public string GetPartFromMacroPath(int PartNum, string PathName)
        {
            // Same as the three-argument form with FlgRootSpt false, so a root folder comes back
            // without a trailing backslash.
            return (GetPartFromMacroPath(PartNum, PathName, false));
        }

        /// <summary>
        /// Cuts one part from a path that may start with a macro, a drive or a UNC server. Paths
        /// shorter than three characters always give "". Unknown part numbers also give "".
        /// </summary>
        public string GetPartFromMacroPath(int PartNum, string PathName, bool FlgRootSpt)
        {
            string Part = "";
            if (PathName.Length >= 3)
            {
                switch (PartNum)
                {
                    case MEDIA: //1->フォルダマクロもしくはドライブ(ネットワーク含む)
                        // Macro forms are tested before the drive letter because "::X:" also has
                        // ':' at index 1. Example: "::Doc:\a\b.txt" finds the closing ':' at index
                        // 5 and returns "::Doc:".
                        if (PathName.Substring(0, 2) == "::")
                        {
                            int DrvPos = PathName.IndexOf(':', 2);
                            if (DrvPos > 2)
                                Part = PathName.Substring(0, DrvPos + 1);
                        }
                        else if (PathName.Substring(0, 1) == ":")
                        {
                            // Single-colon macro: ":M:\x.txt" returns ":M:".
                            int DrvPos = PathName.IndexOf(':', 1);
                            if (DrvPos > 1)
                                Part = PathName.Substring(0, DrvPos + 1);
                        }
                        else if (PathName.Substring(1, 1) == ":")
                        {
                            // Drive path: "C:\a\b.txt" returns "C:".
                            Part = PathName.Substring(0, 2);
                        }
                        else if (PathName.Substring(0, 2) == "\\\\")
                        {
                            // UNC path: "\\srv\share\x" finds the next backslash at index 5 and
                            // returns "\\srv" without the share.
                            int DrvPos = PathName.IndexOf('\\', 2);
                            if (DrvPos > 2)
                                Part = PathName.Substring(0, DrvPos);
                        }
                        break;
                    case FOLDER: //2->フォルダパス＋ルート
                        // DirPosD is where the part after the media starts, and the result runs
                        // from there to the last backslash. Example: "C:\a\b.txt" gives DirPosD 2
                        // and last backslash 4, so "\a".
                        int DirPosD = 0;
                        if (PathName.Substring(0, 2) == "::")
                        {
                            int DrvPos = PathName.IndexOf(':', 2);
                            if (DrvPos > 2)
                                DirPosD = DrvPos + 1;
                        }
                        else if (PathName.Substring(0, 1) == ":")
                        {
                            int DrvPos = PathName.IndexOf(':', 1);
                            if (DrvPos > 1)
                                DirPosD = DrvPos + 1;
                        }
                        else if (PathName.Substring(1, 1) == ":")
                        {
                            DirPosD = 2;
                        }
                        else if (PathName.Substring(0, 2) == "\\\\")
                        {
                            int DrvPos = PathName.IndexOf('\\', 2);
                            if (DrvPos > 2)
                                DirPosD = DrvPos;
                        }
                        int DirPos = PathName.LastIndexOf('\\');
                        if (DirPosD < DirPos)
                        {
                            // UNC example: "\\srv\share\x" gives start 5 and end 11, so "\share".
                            Part = PathName.Substring(DirPosD, DirPos - DirPosD);
                        }
                        if (FlgRootSpt)
                        {
                            // A file directly in the root leaves Part empty because both positions
                            // are equal. With FlgRootSpt it becomes "\", so "C:\b.txt" gives "\".
                            if (DirPosD == DirPos) Part += "\\";
                        }
                        break;
                    case FOLDERPATH: //3->フォルダパス
                        // Everything before the last backslash, media included: "C:\a\b.txt" gives
                        // "C:\a", and "::Doc:\x.txt" gives "::Doc:".
                        int DirPosD2 = 0;
                        int DirPos2 = PathName.LastIndexOf('\\');
                        if (DirPosD2 < DirPos2)
                        {
                            Part = PathName.Substring(DirPosD2, DirPos2 - DirPosD2);
                        }
                        if (FlgRootSpt)
                        {
                            // With FlgRootSpt, a bare media part gets its root backslash back.
                            // "C:" (shorter than 3) becomes "C:\". "::Doc:" has no backslash from
                            // index 2 onward, so it becomes "::Doc:\". A path without any
                            // backslash gives "\".
                            if ( Part.Length >= 3 )
                            {
                                if ( Part.IndexOf('\\',2) < 0 ) Part += "\\";
                            }
                            else
                            {
                                 Part += "\\";
                            }
                        }
                        break;
                    case FILESHI: //4->ファイル部
                        // File name without its extension: "C:\a\b.txt" gives "b". "C:\a\b" has no
                        // dot and gives "b". A bare "b.txt" without a backslash gives "b".
                        int DirPos3 = PathName.LastIndexOf('\\');
                        int ExtPos3 = PathName.LastIndexOf('.');
                        if (DirPos3 > 0 && (DirPos3 + 1) < PathName.Length)
                        {
                            if (ExtPos3 < 0)
                            {
                                Part = PathName.Substring(DirPos3 + 1);
                            }
                            else if ((DirPos3 + 1) < ExtPos3)
                            {
                                Part = PathName.Substring(DirPos3 + 1, ExtPos3 - (DirPos3 + 1));
                            }
                        }
                        else if (DirPos3 < 0 && ExtPos3 > 0)
                        {
                            Part = PathName.Substring(0, ExtPos3);
                        }
                        break;
                    case FILENAME: //5->ファイル名
                        int DirPos4 = PathName.LastIndexOf('\\');
                        // Text after the last backslash: "C:\a\b.txt" gives "b.txt". A path
                        // without a backslash is returned whole, and one ending in a backslash
                        // gives "".
                        if (DirPos4 > 0 && (DirPos4 + 1) < PathName.Length)
                        {
                            Part = PathName.Substring(DirPos4 + 1);
                        }
                        else if (DirPos4 < 0)
                        {
                            Part = PathName;
                        }
                        break;
                    case EXT: //6->拡張子
                        // Text after the last dot in the whole string, so "C:\a\b.txt" gives
                        // "txt". A dot at index 0 or at the very end gives "".
                        int DirPos5 = PathName.LastIndexOf('.');
                        if (DirPos5 > 0 && (DirPos5 + 1) < PathName.Length)
                            Part = PathName.Substring(DirPos5 + 1);
                        break;
                }
            }
            return (Part);
        }

        /// <summary>
        /// PathNameに対するフォルダマクロパスを取り出す。
        /// </summary>
        /// <param name="PathName"></param>
        /// <returns></returns>
        public usrRetMsg GetMacroPathName2nd(string PathName)
        {
            // Turns a real path into macro form. It picks the macro whose FolderName is the
            // longest case-insensitive prefix of the path. Example: with one macro on "D:\Work"
            // and another on "D:\Work\Src", "D:\Work\Src\a.c" becomes the second macro name plus
            // "\a.c". With no match the path comes back unchanged; status is never set here.
            usrRetMsg RetMsg = new usrRetMsg("GetMacroPathName2nd");
            string Macro = "";
            //
            int MacroSel = -1;
            int MacroEqual = 0;
            for (int iMcro = 0; iMcro < m_FolderMacros.Count; iMcro++)
            {
                // Folders longer than the path cannot be its prefix and are skipped before
                // Substring is called.
                if (PathName.Length >= m_FolderMacros[iMcro].FolderName.Length) //切り出すに足る長さ（絶対ではないが）
                {
                    if (PathName.Substring(0, m_FolderMacros[iMcro].FolderName.Length).ToLower()
                        == m_FolderMacros[iMcro].FolderName.ToLower())
                    {
                        // Strict greater-than, starting from 0, has two effects. A macro with an
                        // empty FolderName is never chosen. Among equal-length matches the
                        // earliest in the list wins, which makes fixed macros win over user ones.
                        if (m_FolderMacros[iMcro].FolderName.Length > MacroEqual)
                        {
                            MacroEqual = m_FolderMacros[iMcro].FolderName.Length;
                            MacroSel = iMcro;
                        }
                    }
                }
            }
            if (MacroSel >= 0)
            {
                Macro = m_FolderMacros[MacroSel].MacroName
                       + PathName.Substring(m_FolderMacros[MacroSel].FolderName.Length);
            }
            else ///該当なし.
            {
                Macro = PathName;
            }
            RetMsg.RetObject = Macro;
            return (RetMsg);
        }

        /// <summary>
        /// PathNameに対するフォルダマクロパスを取り出す。
        /// </summary>
        /// <param name="PathName"></param>
        /// <returns></returns>
        public string GetMacroPathName1st(string PathName)
        {
            // String-returning twin of GetMacroPathName2nd with identical longest-prefix
            // selection.
            string Macro = PathName;
            //
            int MacroSel = -1;
            int MacroEqual = 0;
            for (int iMcro = 0; iMcro < m_FolderMacros.Count; iMcro++)
            {
                if (PathName.Length >= m_FolderMacros[iMcro].FolderName.Length) //切り出すに足る長さ（絶対ではないが）
                {
                    if (PathName.Substring(0, m_FolderMacros[iMcro].FolderName.Length).ToLower()
                        == m_FolderMacros[iMcro].FolderName.ToLower())
                    {
                        if (m_FolderMacros[iMcro].FolderName.Length > MacroEqual)
                        {
                            MacroEqual = m_FolderMacros[iMcro].FolderName.Length;
                            MacroSel = iMcro;
                        }
                    }
                }
            }
            if (MacroSel >= 0)
            {
                Macro = m_FolderMacros[MacroSel].MacroName
                       + PathName.Substring(m_FolderMacros[MacroSel].FolderName.Length);
            }
            return (Macro);
        }

        /// <summary>
        /// 指定パスがフォルダなのかファイルなのかはわからないが、パスが有効である事を確認（実ファイルシステムに対して）
        /// していない時は起動を抑制する。
        /// </summary>
        /// <param name="ItemPaths"></param>
        public usrRetMsg CheckListFileSystem(List<string> ItemPaths)
        {
            // Accepts either a file or a folder for each entry, after macro resolution. Status is
            // incremented once per inaccessible entry, so it equals the count of bad paths when it
            // starts at zero.
            usrRetMsg RetMsg = new usrRetMsg();
            //
            int iCnt = ItemPaths.Count;
            string ErrPath = "";
            for (int i = 0; i < iCnt; i++)
            {
                string ItemPath = (string)GetRealPathName2nd(ItemPaths[i]).RetObject;
                // An unmatched macro resolves to "", so it fails both tests and is listed here.
                if (!File.Exists(ItemPath) && !Directory.Exists(ItemPath))
                {
                    // The resolved form is shown in parentheses only when it differs from what the
                    // caller passed.
                    if (ItemPaths[i] == ItemPath)
                    {
                        ErrPath += string.Format(" ... {0}\r\n", ItemPaths[i]);
                    }
                    else
                    {
                        ErrPath += string.Format(" ... {0}({1})\r\n", ItemPaths[i], ItemPath);
                    }
                    RetMsg.RetStatus += 1;
                }
            }
            if (RetMsg.RetStatus != 0)
            {
                RetMsg.ErMsg += string.Format("◆以下のファイルシステムにアクセスできません。\r\n... {0}\r\n", ErrPath);
            }
            return (RetMsg);
        }
        /// <summary>
        /// 指定パスがフォルダではない場合、警告とする場合は分離関数に置き換えてください。
        /// </summary>
        /// <param name="FilePath"></param>
        public usrRetMsg CheckListFilePath(List<string> FilePaths)
        {
            // Like CheckListFileSystem, but only existing files pass; a folder at the path counts
            // as inaccessible.
            usrRetMsg RetMsg = new usrRetMsg();
            //
            int iCnt = FilePaths.Count;
            string ErrPath = "";
            for (int i = 0; i < iCnt; i++ )
            {
                string FilePath = (string)GetRealPathName2nd(FilePaths[i]).RetObject;
                if (!File.Exists(FilePath))
                {
                    ErrPath += string.Format(" ... {0}({1})\r\n", FilePaths[i], FilePath);
                    RetMsg.RetStatus += 1;
                }
            }
            if (RetMsg.RetStatus != 0)
            {
                RetMsg.ErMsg += string.Format("◆以下のファイルにアクセスできません。\r\n... {0}\r\n", ErrPath);
            }
            return (RetMsg);
        }
        /// <summary>
        /// 指定パスがフォルダでない時、エラー通知.
        /// </summary>
        /// <param name="FolderPaths"></param>
        public usrRetMsg CheckListFolderPath(List<string> FolderPaths)
        {
            // Only existing folders pass; status counts the entries that fail.
            usrRetMsg RetMsg = new usrRetMsg("CheckListFolderPath");
            //
            string ErrPath = "";
            int iCnt = FolderPaths.Count;
            for (int i = 0; i < iCnt; i++)
            {
                string FolderPath = (string)GetRealPathName2nd(FolderPaths[i]).RetObject;
                if (!Directory.Exists(FolderPath))
                {
                    ErrPath += string.Format(" ... {0}({1})\r\n", FolderPaths[i], FolderPath);
                    RetMsg.RetStatus += 1;
                }
            }
            if (RetMsg.RetStatus != 0)
            {
                RetMsg.ErMsg += string.Format("◆以下のフォルダにアクセスできません。\r\n... {0}\r\n", ErrPath);
            }
            return (RetMsg);
        }

        /// <summary>
        /// ファイルの集団を転送する
        /// </summary>
        /// <param name="SorFilePaths"></param>
        /// <param name="DisFolderPaths"></param>
        /// <returns></returns>
        public usrRetMsg CopyFileGathering(List<string> SorFilePaths, List<string> DisFolderPaths, int ModeSw)
        {
            // Copies each source file under its own name to every destination folder, by way of
            // the list form of CopyFileSingle. A missing source is reported and skipped. A status
            // of 9999 from an inner copy, which JudgOverWrite sets on cancel, stops the loop.
            usrRetMsg RetMsg = new usrRetMsg("CopyFileGathering13");
            //
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorFilePaths= {0}\r\n", "ファイルリスト");
                RetMsg.InfoMsg += string.Format("DisFolderPaths= {0}\r\n", "フォルダリスト");
                RetMsg.InfoMsg += string.Format("ModeSw = {0}\r\n", ModeSw.ToString("d2"));
            }
            //
            int FileCnt = SorFilePaths.Count;
            for (int i = 0; i < FileCnt; i++) //コピー
            {
                string SorFilePath = (string)GetRealPathName2nd(SorFilePaths[i]).RetObject;
                if (File.Exists(SorFilePath))
                {
                    string DisFileName = GetPartFromMacroPath(PT_FILENAME, SorFilePath);
                    // The original, possibly macro, path is passed down because each lower level
                    // resolves paths itself and uses the macro form in its messages.
                    usrRetMsg URetMsg = CopyFileSingle(SorFilePaths[i], DisFolderPaths, DisFileName, ModeSw);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                    if (URetMsg.RetStatus == 9999)
                        break;
                }
                else
                {
                    RetMsg.ErMsg += "以下の転送元ファイルにアクセスできません。\r\n";
                    RetMsg.ErMsg += string.Format(" ...{0}({1})\r\n", SorFilePaths[i], SorFilePath);
                }
            }
            // UpdateRetMsg keeps only the latest status, so an earlier failure could be hidden by
            // a later success. Any accumulated error text therefore raises status 0 to 1.
            if (RetMsg.ErMsg.Length > 0 && RetMsg.RetStatus == 0)
                RetMsg.RetStatus = 1;
            //
            return (RetMsg);
        }
        /// <summary>
        /// ファイルの集団を単一フォルダへ転送する
        /// </summary>
        /// <param name="SorFileNames"></param>
        /// <param name="DisFolderName"></param>
        /// <returns></returns>
        public usrRetMsg CopyFileGathering(List<string> SorFilePaths, string DisFolderPath, int ModeSw)
        {
            // Single-destination version: the destination folder is checked once up front. If it
            // is missing, nothing is copied and only an error is recorded.
            usrRetMsg RetMsg = new usrRetMsg("CopyFileGathering[11]");
            //
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorFilePaths= {0}\r\n", "ファイルリスト");
                RetMsg.InfoMsg += string.Format("DisFolderPath= {0}\r\n", DisFolderPath);
                RetMsg.InfoMsg += string.Format("ModeSw = {0}\r\n", ModeSw.ToString("d2"));
            }
            string RealDisPath = (string)GetRealPathName2nd(DisFolderPath).RetObject;
            if (Directory.Exists(RealDisPath))
            {
                int FileCnt = SorFilePaths.Count;
                for (int i = 0; i < FileCnt; i++) //moving
                {
                    string SorFilePath = (string)GetRealPathName2nd(SorFilePaths[i]).RetObject;
                    if (File.Exists(SorFilePath) )
                    {
                        string DisDocName = GetPartFromMacroPath(PT_FILENAME, SorFilePath);
                        // With a string destination this resolves to the four-argument
                        // CopyFileSingle, which applies ModeSw collision handling.
                        usrRetMsg URetMsg = CopyFileSingle(SorFilePaths[i], DisFolderPath, DisDocName, ModeSw);
                        RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                        if (URetMsg.RetStatus == 9999)
                            break;
                    }
                    else
                    {
                        RetMsg.ErMsg += "以下の転送元ファイルにアクセスできません。\r\n";
                        RetMsg.ErMsg += string.Format(" ...{0}({1})\r\n", SorFilePaths[i], SorFilePath);
                    }
                }
            }
            else
            {
                RetMsg.ErMsg += "以下の転送先フォルダにアクセスできません。\r\n";
                RetMsg.ErMsg += string.Format(" ...{0}({1})\r\n", DisFolderPath, RealDisPath);
            }
            if (RetMsg.ErMsg.Length > 0 && RetMsg.RetStatus == 0)
                RetMsg.RetStatus = 1;
            //
            return (RetMsg);
        }

        /// <summary>
        /// 単独ファイルをフォルダ群に対して転送する。
        /// ファイル名が変更になる場合distfilenameがそれになる　それ以外はfilename部を使用する。
        /// distfilenameはパスがあっても良いが分離して受け取る。
        /// </summary>
        /// <param name="SorFilePath"></param>
        /// <param name="DisFolderPaths"></param>
        /// <param name="DisFileName"></param>
        /// <returns></returns>
        public usrRetMsg CopyFileSingle(string SorFilePath, List<string> DisFolderPaths, string DisFileName, int ModeSw)
        {
            // Sends one file to several folders. The destination name is DisFileName when given,
            // otherwise the source's own file name. Each reachable folder gets one call of the
            // string-destination form, and missing folders are reported and skipped.
            usrRetMsg RetMsg = new usrRetMsg("CopyFileSingle[03]");
            //
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorFilePath= {0}\r\n", SorFilePath);
                RetMsg.InfoMsg += string.Format("DisFolderPaths= {0}\r\n", "フォルダリスト");
                RetMsg.InfoMsg += string.Format("DisFileName= {0}\r\n", DisFileName);
                RetMsg.InfoMsg += string.Format("ModeSw = {0}\r\n", ModeSw.ToString("d2"));
            }
            //
            int DisCnt = DisFolderPaths.Count;
            string DisDocName = GetPartFromMacroPath(PT_FILENAME, SorFilePath);
            // An empty DisFileName means no rename. The source name from PT_FILENAME is kept.
            if (DisFileName.Length > 0) DisDocName = DisFileName;
            string RealSorPath = (string)GetRealPathName2nd(SorFilePath).RetObject;
            if (File.Exists(RealSorPath))
            {
                for (int i = 0; i < DisCnt; i++) //moving
                {
                    string RealDisPath = (string)GetRealPathName2nd(DisFolderPaths[i]).RetObject;
                    if (Directory.Exists(RealDisPath))
                    {
                        usrRetMsg URetMsg = CopyFileSingle(SorFilePath, DisFolderPaths[i], DisDocName, ModeSw);
                        RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                        // Cancel-all from the collision dialog ends the loop, so remaining folders
                        // are not tried.
                        if (URetMsg.RetStatus == 9999)
                            break;
                    }
                    else
                    {
                        RetMsg.ErMsg += "以下の転送先フォルダにアクセスできません。\r\n";
                        RetMsg.ErMsg += string.Format(" ... {0} ({1})\r\n", DisFolderPaths[i], RealDisPath);
                    }
                }
            }
            else
            {
                RetMsg.ErMsg += "以下の転送元ファイルにアクセスできません。\r\n";
                RetMsg.ErMsg += string.Format(" ... {0} ({1})\r\n", SorFilePath, RealSorPath);
            }
            if (RetMsg.ErMsg.Length > 0 && RetMsg.RetStatus == 0)
                RetMsg.RetStatus = 1;
            //
            return (RetMsg);
        }

        /// <summary>
        /// 単独ファイルを単独フォルダに対して転送する。
        /// 一応分離しておいたが実際に先の関数の下請け関数になる。
        /// </summary>
        /// <param name="SorFilePath"></param>
        /// <param name="DisFilePath"></param>
        /// <returns></returns>
        public usrRetMsg CopyFileSingle(string SorFilePath, string DisFilePath, int ModeSw)
        {
            // Accepts a full destination path and splits it. "::Doc:\out\a.txt" gives folder
            // "::Doc:\out" and name "a.txt". Both parts are passed to the four-argument form.
            usrRetMsg RetMsg = new usrRetMsg("CopyFileSingle[02]");
            //
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorFilePath= {0}\r\n", SorFilePath);
                RetMsg.InfoMsg += string.Format("DisFilePath= {0}\r\n", DisFilePath);
                RetMsg.InfoMsg += string.Format("ModeSw = {0}\r\n", ModeSw.ToString("d2"));
            }
            //
            string DisFolderPath = GetPartFromMacroPath(PT_FOLDERPATH, DisFilePath);
            string DisDocName = GetPartFromMacroPath(PT_FILENAME, DisFilePath);
            usrRetMsg URetMsg = CopyFileSingle(SorFilePath, DisFolderPath, DisDocName, ModeSw);
            RetMsg = UpdateRetMsg(RetMsg, URetMsg);
            return (RetMsg);
        }

        /// <summary>
        /// 重複処理問い合わせ
        /// </summary>
        /// <param name="SorFilePath"></param>
        /// <param name="DisFolderPath"></param>
        /// <param name="DisFileName"></param>
        private usrRetMsg QuestionOverWrite(string SorFilePath, string DisFolderPath, string DisFileName)
        {
            // Shows OverWriteDlg when the destination name is already taken and returns the
            // dialog's usrRetMsg. The caller reads its RetStatus as the choice code passed to
            // JudgOverWrite and, for choice 3, its RetObject as the new file name.
            bool FlgExitSomething = true;
            // リターン経路
            usrRetMsg RetMsg = new usrRetMsg("CopyFileQuestionWrite");
            //
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorFilePath= {0}\r\n", SorFilePath);
                RetMsg.InfoMsg += string.Format("DisFolderPath= {0}\r\n", DisFolderPath);
                RetMsg.InfoMsg += string.Format("DisFileName= {0}\r\n", DisFileName);
            }
            string RealSorPath = (string)GetRealPathName2nd(SorFilePath).RetObject;
            string RealFolderPath = (string)GetRealPathName2nd(DisFolderPath).RetObject;
            // 転送先パス計算
            string DisFileShi = GetPartFromMacroPath(PT_FILENAME, SorFilePath);
            string DisDocName = DisFileShi;
            if (DisFileName.Length > 0) DisDocName = DisFileName;
            // The destination is built from the macro-form folder and then resolved, so the macro
            // path can be shown in the dialog text while the real path is tested.
            string DisDocPath = DisFolderPath + "\\" + DisDocName;
            string RealDisDocPath = (string)GetRealPathName2nd(DisDocPath).RetObject;
            // 設定ダイアログへのパス格納
            OverWriteDlg OvwDlg = new OverWriteDlg(m_FormLeft, m_FormTop);
            //既存ファイルフォルダ判定
            if (Directory.Exists(RealDisDocPath))
            {
                OvwDlg.DlgMessage = string.Format("◇転送先フォルダ({0})に\r\n", DisFolderPath)
                    + "  転送ファイルと同一名のフォルダがあります。ファイル名を変更してください。";
                OvwDlg.CheckNum = 2;
            }
            else if (File.Exists(RealDisDocPath))
            {
                OvwDlg.DlgMessage = string.Format("◇転送先フォルダ({0})に\r\n", DisFolderPath)
                    + "  転送ファイルと同一名のファイルがあります。上書きしてもよいですか?";
                OvwDlg.CheckNum = 0;
            }
            else
            {
                // Nothing occupies the name, so no dialog is shown and status 0 is returned.
                // JudgOverWrite treats 0 as overwrite, which then simply copies.
                FlgExitSomething = false;
                RetMsg.RetStatus = 0;
            }
            if (FlgExitSomething)
            {
                // The dialog gets this instance along with both the macro and the real paths.
                OvwDlg.CsFun01 = this;
                //
                OvwDlg.OrgSorFilePath = SorFilePath;
                OvwDlg.OrgDisFolderPath = DisFolderPath;
                OvwDlg.OrgDisFileName = DisDocName;
                OvwDlg.RelSorFilePath = RealSorPath;
                OvwDlg.RelDisFolderPath = RealFolderPath;
                DialogResult DiagRet = OvwDlg.ShowDialog();
                // RetMsg is replaced by the dialog's result; the InfoMsg lines gathered above are
                // not kept in it.
                RetMsg = OvwDlg.RetCodeDlg;
            }
            return (RetMsg);
        }

        /// <summary>
        /// 単独ファイルを転送する
        /// </summary>
        /// <param name="SorFilePath"></param>
        /// <param name="DisFolderPath"></param>
        /// <param name="DisFileName"></param>
        /// <returns></returns>
        public usrRetMsg CopyFileSingle(string SorFilePath, string DisFolderPath, string DisFileName, int ModeSw)
        {
            // Copies one file into one folder under DisFileName, or under the source name when
            // that is empty, and handles an occupied target name according to ModeSw. Every copy
            // goes through the size-threshold router, so large files show the progress dialog.
            usrRetMsg RetMsg = new usrRetMsg("CopyFileSingle[01]");
            //
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorFilePath= {0}\r\n", SorFilePath);
                RetMsg.InfoMsg += string.Format("DisFolderPath= {0}\r\n", DisFolderPath);
                RetMsg.InfoMsg += string.Format("DisFileName= {0}\r\n", DisFileName);
                RetMsg.InfoMsg += string.Format("ModeSw = {0}\r\n", ModeSw.ToString("d2"));
            }
            // 実パス取得しておく
            string RealSorPath = (string)GetRealPathName2nd(SorFilePath).RetObject;
            string RealFolderPath = (string)GetRealPathName2nd(DisFolderPath).RetObject;
            // 転送先パス計算
            string DisFileShi = GetPartFromMacroPath(PT_FILENAME, SorFilePath);
            string DisDocName = DisFileShi;
            if (DisFileName.Length > 0) DisDocName = DisFileName; //リネームっがあれば
            string DisDocPath = DisFolderPath + "\\" + DisDocName;
            string RealDisDocPath = (string)GetRealPathName2nd(DisDocPath).RetObject;
            // 既存ファイル判定
            int ExistSw = 0; //0 未存在 1 フォルダ存在 2 ファイル存在
            if (File.Exists(RealDisDocPath))
            {
                ExistSw = 2;
            }
            if (Directory.Exists(RealDisDocPath))
            {
                ExistSw = 1;
            }

            // Mode 0 copies over an existing file without asking. Only a same-named folder leads
            // to the question, or to the stored m_OverCode choice.
            if (ModeSw == 0) //---0 = 常に同名を上書きで転送する　
            {
                if ( ExistSw == 0 || ExistSw == 2 )
                {
                    // m_UseDlgFileSize is an Int64, so this picks the private three-argument
                    // overload that chooses between dialog and direct copy by size.
                    usrRetMsg URetMsg = CopyFileSingle(SorFilePath, DisDocPath, m_UseDlgFileSize);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                }
                else
                {
                    //中身はMODE=4です。メッセージの位置が異なるだけ.
                    int JudgCode = 0; //任意の求めません時はオーバーライド値MODE=1.
                    string NexDisFileName = "";
                    // With no stored choice the user is asked. Otherwise the stored code is
                    // reused: after "overwrite all", m_OverCode is 1 and the next collision
                    // overwrites without a dialog.
                    if (m_OverCode == 0)
                    {
                        usrRetMsg Q2Msg = QuestionOverWrite(SorFilePath, DisFolderPath, DisFileName);
                        JudgCode = Q2Msg.RetStatus;
                        // Choice 3 carries the user's new file name in RetObject; every other
                        // choice ignores NexDisFileName.
                        if (JudgCode == 3) NexDisFileName = (string)Q2Msg.RetObject;
                    }
                    else
                    {
                        JudgCode = m_OverCode;
                    }
                    usrRetMsg URetMsg = JudgOverWrite(JudgCode, ExistSw,
                        SorFilePath, DisDocPath, NexDisFileName);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                }
            }
            else if (ModeSw == 1)//---1 = 同名があれば上書きする。
            {
                // Mode 1 copies freely only when the name is free; any existing file or folder
                // goes through the question or the stored choice.
                if (ExistSw == 0)
                {
                    usrRetMsg URetMsg = CopyFileSingle(SorFilePath, DisDocPath, m_UseDlgFileSize);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                }
                else
                {
                    int JudgCode = 0; //任意の求めません時はオーバーライド値MODE=1.
                    string NexDisFileName = "";
                    if (m_OverCode == 0)
                    {
                        usrRetMsg Q2Msg = QuestionOverWrite(SorFilePath, DisFolderPath, DisFileName);
                        JudgCode = Q2Msg.RetStatus;
                        if (JudgCode == 3) NexDisFileName = (string)Q2Msg.RetObject;
                    }
                    else
                    {
                        JudgCode = m_OverCode;
                    }
                    usrRetMsg URetMsg = JudgOverWrite(JudgCode, ExistSw,
                        SorFilePath, DisDocPath, NexDisFileName);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                }
            }
            else if (ModeSw == 2) //---2 = 常に同名があったらリネームする。
            {
                // Mode 2 never asks. An occupied name is replaced by the next free "_%nnn" name
                // from GetNextName.
                if (ExistSw == 0)
                {
                    usrRetMsg URetMsg = CopyFileSingle(SorFilePath, DisDocPath, m_UseDlgFileSize);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                }
                else
                {
                    string NewDisFile = GetNextName(DisDocPath); //ファイル名に置き換えのはず.
                    usrRetMsg URetMsg = CopyFileSingle(SorFilePath, NewDisFile, m_UseDlgFileSize);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                }
            }
            else //---その他 = 同名がなければ転送する(警告付き)。
            {
                // Any other mode copies only to a free name; otherwise it records an error with
                // status 1 and copies nothing.
                if (ExistSw == 0)
                {
                    usrRetMsg URetMsg = CopyFileSingle(SorFilePath, DisDocPath, m_UseDlgFileSize);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);  ///オペレータ通知は必要.
                }
                else
                {
                    RetMsg.ErMsg += "転送先に同名のファイルもしくはフォルダがあります。\r\n";
                    RetMsg.ErMsg += string.Format(" ... {0}\r\n", DisDocPath);
                    RetMsg.RetStatus = 1; //中止
                }
            }
            return (RetMsg);
        }

        /// <summary>
        /// 次の名前.
        /// </summary>
        /// <param name="DisFilePath"></param>
        /// <returns></returns>
        private string GetNextName(string DisFilePath)
        {
            // Builds a renamed destination that keeps the macro form of the folder. Free names are
            // searched in the real folder, and the chosen name is joined back onto the macro
            // folder path.
            string Stock = DisFilePath;
            string RealDisPath = GetRealPathName1st(DisFilePath); //リアルパス名のみ取得
            string RealDisFolderPath = GetPartFromMacroPath(PT_FOLDERPATH, RealDisPath); //リアルフォルダバス
            string DisFolderPath = GetPartFromMacroPath(PT_FOLDERPATH, DisFilePath); //マクロフォルダバス
            string FileShi = GetPartFromMacroPath(PT_FILESHI, DisFilePath); //拡張子以外
            string Ext = GetPartFromMacroPath(PT_EXT, DisFilePath); //拡張子のみ
            //次のファイルを取得
            string NexDisFileName = GetNextName(RealDisFolderPath, FileShi, Ext);
            // An empty name from the search leaves the original path unchanged.
            if (NexDisFileName.Length > 0)
                Stock = DisFolderPath + "\\" + NexDisFileName;
            //
            return (Stock);
        }

        /// <summary>
        /// 実フォルダ内で重複しない次のファイル名（ファイル部_%連番.拡張子）を求める.
        /// </summary>
        /// <param name="RealFolderPath"></param>
        /// <param name="FileShi"></param>
        /// <param name="Ext"></param>
        /// <returns>ファイル名</returns>
        private string GetNextName(string RealFolderPath, string FileShi, string Ext)
        {
            // Returns a file name, not a path. The original name is returned when it is free.
            // Otherwise "_%nnn" is appended: if "report.txt" exists, "report_%001.txt" is tried,
            // then "report_%002.txt", and so on. A name that is free of both files and folders
            // ends the loop.
            string NextName = FileShi;
            if (Ext.Length > 0) NextName = FileShi + "." + Ext;
            string NextPath = RealFolderPath + "\\" + NextName;
            if (File.Exists(NextPath) || Directory.Exists(NextPath))
            {
                int SeqNo = 1;
                string BaseName = FileShi;
                // A name already ending in "_%" and three digits continues its sequence:
                // "report_%004" tries "report_%005" next on base "report". A name of exactly five
                // characters is not parsed, so "_%004" itself gets a new suffix.
                if (FileShi.Length > 5)
                {
                    int NameLen = FileShi.Length;
                    string Tail = FileShi.Substring(NameLen - 5); //「_%nnn」部
                    bool FlgSeq = true;
                    if (Tail[0] != '_') FlgSeq = false;
                    if (Tail[1] != '%') FlgSeq = false;
                    for (int iChr = 2; iChr < 5; iChr++)
                    {
                        if (Tail[iChr] < '0' || Tail[iChr] > '9') FlgSeq = false;
                    }
                    if (FlgSeq)
                    {
                        SeqNo = int.Parse(Tail.Substring(2));
                        SeqNo++;
                        BaseName = FileShi.Substring(0, NameLen - 5);
                    }
                }
                while (true)
                {
                    // {1:d3} pads to three digits, so 7 becomes "007"; numbers never pass 999
                    // because of the reset below.
                    NextName = string.Format("{0}_%{1:d3}", BaseName, SeqNo);
                    if (Ext.Length > 0) NextName = string.Format("{0}_%{1:d3}.{2}", BaseName, SeqNo, Ext);
                    NextPath = RealFolderPath + "\\" + NextName;
                    if (!File.Exists(NextPath) && !Directory.Exists(NextPath)) break;
                    if (SeqNo >= 999)
                    {
                        // After 999 the base is prefixed with FileShi and "_" and numbering
                        // restarts at 1. From FileShi "report" the next candidates are
                        // "report_report_%001" and onward.
                        BaseName = BaseName.Insert(0, FileShi + "_");
                        SeqNo = 1;
                    }
                    else
                    {
                        SeqNo++;
                    }
                }
            }
            return (NextName);
        }

        /// <summary>
        /// 重複ファイル処置（送信処理）の理由.
        /// JudgCode: 0|1=上書き 2=スキップ 3=リネーム 4=以降上書き 5=以降スキップ 6=以降リネーム 7=以降キャンセル
        /// 判定1 スキップ(0)		以降/スキップ(1)			以降/リネーム(2)		以降/キャンセル(3)
        /// 判定2 		  上書き(0)/ リネーム(1)/ キャンセル(2)
        /// </summary>
        /// <param name="SorFilePath"></param>
        /// <param name="DisFolderPath"></param>
        /// <param name="ExistSw">指定パスに同じ名前のフォルダがあるかどうか</param>
        /// <returns></returns>
        private usrRetMsg JudgOverWrite(int JudgCode, int ExistSw, string SorFilePath, string DisFilePath, string NexDisFileName)
        {
            // Carries out a duplicate-name choice. 0 or 1 overwrites; 2 skips; 3 copies under the
            // name given in NexDisFileName; 4 overwrites; 5 skips; 6 auto-renames. Choices 4 to 6
            // also store a follow-up code in m_OverCode. Any other code cancels with status 9999,
            // which every calling loop treats as stop.
            usrRetMsg RetMsg = new usrRetMsg();
            usrRetMsg URetMsg = new usrRetMsg();
            //
            if (JudgCode == 0) JudgCode = 1;
            switch (JudgCode)
            {
                case 1: //重複確認画面: 選択・上書き
                    // Overwriting works only over a file or an empty slot. A same-named folder
                    // cannot be replaced, so status 3 and an error are returned without copying.
                    if (ExistSw == 0 || ExistSw == 2)
                    {
                        URetMsg = CopyFileSingle(SorFilePath, DisFilePath, m_UseDlgFileSize);
                        RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                    }
                    else
                    {
                        if (m_FlgInfoMsg) RetMsg.InfoMsg += ">重複確認画面: 選択・上書き。\r\n";
                        RetMsg.ErMsg += "転送先に同名のフォルダがあります。\r\n";
                        RetMsg.ErMsg += string.Format(" ... {0}\r\n", DisFilePath);
                        RetMsg.RetStatus = 3;
                    }
                    break;
                case 2: //重複確認画面: 選択・スキップ
                    if (m_FlgInfoMsg) RetMsg.InfoMsg += ">重複確認画面: 選択・スキップ。\r\n";
                    if (m_FlgOkMsg)
                    {
                        RetMsg.OkMsg += "オペレータによりこの処理はスキップされました。\r\n";
                        RetMsg.OkMsg += string.Format(" ... SKIP:CopyTo {0}\r\n", DisFilePath);
                    }
                    // A skip counts as success with status 0, but no copy happens, so the success
                    // counter does not change.
                    RetMsg.RetStatus = 0;
                    break;
                case 3: //重複確認画面: 選択・リネーム
                    if (m_FlgInfoMsg) RetMsg.InfoMsg += ">重複確認画面: 選択・リネーム。\r\n";
                    //新規同名回避のときはNexDisFileNameフルパスで返却される.
                    //ファイル部だけ置換して戻す必要あり。
                    string DisFolderPath = GetPartFromMacroPath(PT_FOLDERPATH, DisFilePath);
                    string NexDisFilePath = DisFolderPath + "\\" + NexDisFileName;
                    URetMsg = CopyFileSingle(SorFilePath, NexDisFilePath, m_UseDlgFileSize);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                    break;
                case 4: //重複確認画面: 選択・一時上書
                    if (ExistSw == 0 || ExistSw == 2)
                    {
                        URetMsg = CopyFileSingle(SorFilePath, DisFilePath, m_UseDlgFileSize);
                        RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                    }
                    else
                    {
                        if (m_FlgInfoMsg) RetMsg.InfoMsg += ">重複確認画面: 選択・上書き。\r\n";
                        RetMsg.ErMsg += "転送先に同名のフォルダがあります。\r\n";
                        RetMsg.ErMsg += string.Format(" ... {0}\r\n", DisFilePath);
                        RetMsg.RetStatus = 3;
                    }
                    // Stores 1, so later collisions overwrite without asking, as case 1. A later
                    // folder collision still returns status 3.
                    m_OverCode = 1; //上書 自動判定値を1に強設定するので、以後ファイルのみの場合は上書を抜けなくする.
                    break;
                case 5: //重複確認画面: 選択・スキップ
                    if (m_FlgInfoMsg) RetMsg.InfoMsg += ">重複確認画面: 選択・スキップ。\r\n";
                    if (m_FlgOkMsg)
                    {
                        RetMsg.OkMsg += "オペレータによりこの処理はスキップされました。\r\n";
                        RetMsg.OkMsg += string.Format(" ... SKIP:CopyTo {0}\r\n", DisFilePath);
                    }
                    // Stores 2, so later collisions are skipped without asking.
                    m_OverCode = 2; //スキップ 自動判定値を2に強設定するので、以後ファイルのみの場合は上書を抜けなくする.
                    RetMsg.RetStatus = 0;
                    break;
                case 6: //重複確認画面: 一時リネーム
                    if (m_FlgInfoMsg) RetMsg.InfoMsg += ">重複確認画面: 選択・定型リネーム。\r\n";
                    // Uses the automatic "_%nnn" name rather than a user-supplied one, and stores
                    // 6 so later collisions are renamed the same way.
                    string NexDisFile = GetNextName(DisFilePath);
                    URetMsg = CopyFileSingle(SorFilePath, NexDisFile, m_UseDlgFileSize);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                    m_OverCode = 6; //上書 自動判定値を6に強設定するので、以後ファイルのみの場合はリネームを抜けなくする.
                    break;
                default:
                    if (m_FlgInfoMsg) RetMsg.InfoMsg += ">重複確認画面: 選択・以降全てキャンセル。\r\n";
                    RetMsg.ErMsg += "オペレータによりこれ以降の処理はキャンセルされました。\r\n";
                    RetMsg.ErMsg += string.Format(" ... CANCEL:CopyTo {0}\r\n", DisFilePath);
                    // 9999 is the status the gathering and folder loops test to stop processing
                    // the remaining items; m_OverCode is left unchanged.
                    RetMsg.RetStatus = 9999;
                    break;
            }
            return (RetMsg);
        }

        /// <summary>
        /// ファイルを転送する。ユーザファイルサイズによってAPI関数との使い分け.
        /// </summary>
        /// <param name="SorFilePath"></param>
        /// <param name="DisFilePath"></param>
        /// <returns></returns>
        private usrRetMsg CopyFileSingle(string SorFilePath, string DisFilePath)
        {
            // Copies through CopyFileSingleDlg. The dialog gets the resolved paths plus this
            // instance and the message flags. Its RetCodeDlg becomes the result, and success or
            // failure lines are added with the macro path shown alongside its real path.
            usrRetMsg RetMsg = new usrRetMsg("CopyFileSingle[91]");
            //
            RetMsg.InfoMsg += string.Format("SorFilePath= {0}\r\n", SorFilePath);
            RetMsg.InfoMsg += string.Format("DisFilePath= {0}\r\n", DisFilePath);
            //
            CopyFileSingleDlg CopyDlg = new CopyFileSingleDlg(this.m_FormLeft, this.m_FormTop, this.m_FormWidth);
            CopyDlg.CsFun01 = this;
            CopyDlg.FlgInfoMsg = this.m_FlgInfoMsg;
            CopyDlg.FlgOkMsg = this.m_FlgOkMsg;
            CopyDlg.SorFilePath = (string)GetRealPathName2nd(SorFilePath).RetObject;
            CopyDlg.DisFilePath = (string)GetRealPathName2nd(DisFilePath).RetObject;
            CopyDlg.ShowDialog();
            //
            RetMsg = UpdateRetMsg(RetMsg, CopyDlg.RetCodeDlg);
            if (CopyDlg.RetCodeDlg.RetStatus == 0)
            {
                if (this.m_FlgOkMsg)
                {
                    RetMsg.OkMsg += string.Format("転送元: {0}\r\n", SorFilePath);
                    // A macro destination is reported with its resolved path in parentheses so
                    // both forms appear in the log.
                    if (DisFilePath.Substring(0, 1) == ":")
                    {
                        RetMsg.OkMsg += string.Format(" ... OK:CopyTo {0} ({1})\r\n", DisFilePath,
                            (string)GetRealPathName2nd(DisFilePath).RetObject);
                    }
                    else
                    {
                        RetMsg.OkMsg += string.Format(" ... OK:CopyTo {0}\r\n", DisFilePath);
                    }
                }
            }
            else
            {
                RetMsg.ErMsg += string.Format("転送元: {0}\r\n", SorFilePath);
                if (DisFilePath.Substring(0, 1) == ":")
                {
                    RetMsg.ErMsg += string.Format(" ... ER:CopyTo {0} ({1})\r\n", DisFilePath,
                        (string)GetRealPathName2nd(DisFilePath).RetObject);
                }
                else
                {
                    RetMsg.ErMsg += string.Format(" ... ER:CopyTo {0}\r\n", DisFilePath);
                }
            }
            if (RetMsg.RetStatus == 0) m_CopyOkCounter++;
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly after its result has been read.
            CopyDlg.Dispose();
            // Processes pending window messages before returning, so the caller's window repaints
            // between consecutive copies.
            Application.DoEvents();
            //
            return (RetMsg);
        }

        /// <summary>
        /// 小さなファイルを転送する。
        /// </summary>
        /// <param name="SorFilePath"></param>
        /// <param name="DisFolderPath"></param>
        private usrRetMsg CopyFileSingle(string SorFilePath, string DisFilePath, Int64 DlgFileSize)
        {
            // Routes one copy by source size. With the default threshold of 10,485,760 bytes, a
            // 10,485,760-byte file goes to the progress dialog and a 10,485,759-byte file to
            // File.Copy. A missing source adds only an error message.
            usrRetMsg RetMsg = new usrRetMsg("CopyFileSingle[92]");
            //
            RetMsg.InfoMsg += string.Format("SorFilePath= {0}\r\n", SorFilePath);
            RetMsg.InfoMsg += string.Format("DisFilePath= {0}\r\n", DisFilePath);
            RetMsg.InfoMsg += string.Format("DlgFileSize= {0}\r\n", DlgFileSize.ToString());
            //
            string RealPath = GetRealPathName1st(SorFilePath);
            if ( File.Exists(RealPath) )
            {
                FileInfo FI = new FileInfo(RealPath);
                if (FI.Length >= DlgFileSize)
                {
                    usrRetMsg URetMsg = CopyFileSingle(SorFilePath, DisFilePath);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                }
                else
                {
                    usrRetMsg URetMsg = CopyFileNondlgSub(SorFilePath, DisFilePath);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                }
            }
            else
            {
                if ( SorFilePath == RealPath )
                {
                    RetMsg.ErMsg += string.Format("転送元パス名にアクセスできません。\r\n... {0}\r\n", SorFilePath);
                }
                else
                {
                    RetMsg.ErMsg += string.Format("転送元パス名にアクセスできません。\r\n... {0} ({1})\r\n", SorFilePath, RealPath);
                }
            }
            //
            return (RetMsg);
        }

        /// <summary>
        /// ファイル一つを転送する 応答はMessageBoxに行う
        /// FileCopy()を使用するため２ＧＢ以下のファイルになるはず.
        /// </summary>
        /// <param name="SorFilePath"></param>
        /// <param name="DisFilePath"></param>
        /// <returns></returns> 
        private usrRetMsg CopyFileNondlgSub(string SorFilePath, string DisFilePath)
        {
            // Copies one file directly with File.Copy, overwriting any existing target. Status is
            // set to 0 on success and 1 on any exception, and the success counter is bumped on 0.
            usrRetMsg RetMsg = new usrRetMsg("CopyFileNondlgSub");
            //---------------------------
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorFilePath= {0}\r\n", SorFilePath);
                RetMsg.InfoMsg += string.Format("DisFilePath= {0}\r\n", DisFilePath);
            }
            //
            string RealSorPath = (string)GetRealPathName2nd(SorFilePath).RetObject;
            string RealDisPath = (string)GetRealPathName2nd(DisFilePath).RetObject;
            //
            try
            {
                if ( File.Exists(RealDisPath) ) //コピー元は使う前(GetRealPathName1st)に検査済み.
                {
                    // File.Copy cannot overwrite a read-only destination, so the existing target's
                    // attributes are reset to Normal first.
                    File.SetAttributes(RealDisPath, FileAttributes.Normal);
                }
                File.Copy(RealSorPath, RealDisPath, true);
                RetMsg.RetStatus = 0;
                if (m_FlgOkMsg)
                {
                    if ( SorFilePath == RealSorPath ) 
                    {
                        RetMsg.OkMsg += string.Format("転送元: {0}\r\n", SorFilePath);
                    }
                    else
                    {
                        RetMsg.OkMsg += string.Format("転送元: {0} ({1})\r\n", SorFilePath, RealSorPath);
                    }
                    if ( DisFilePath == RealDisPath )
                    {
                        RetMsg.OkMsg += string.Format(" ... OK:CopyTo {0}\r\n", DisFilePath);
                    }
                    else
                    {
                        RetMsg.OkMsg += string.Format(" ... OK:CopyTo {0} ({1})\r\n", DisFilePath, RealDisPath);
                    }
                }
            }
            catch
            {
                // Every exception, including one from the attribute reset, is reported in the same
                // way with status 1.
                RetMsg.RetStatus = 1;
                if (SorFilePath == RealSorPath)
                {
                    RetMsg.ErMsg += string.Format("転送元: {0}\r\n", SorFilePath);
                }
                else
                {
                    RetMsg.ErMsg += string.Format("転送元: {0} ({1})\r\n", SorFilePath, RealSorPath);
                }
                if (DisFilePath == RealDisPath)
                {
                    RetMsg.ErMsg += string.Format(" ... ER:CopyTo {0}\r\n", DisFilePath);
                }
                else
                {
                    RetMsg.ErMsg += string.Format(" ... ER:CopyTo {0} ({1})\r\n", DisFilePath, RealDisPath);
                }
            }
            if (RetMsg.RetStatus == 0) m_CopyOkCounter++;
            Application.DoEvents();
            //
            return (RetMsg);
        }

        //
        /// <summary>
        /// ファイル一つを転送する　このメソッドはユーザダイアログ無しで.
        /// </summary>
        /// <param name="SorFilePath"></param>
        /// <param name="DisFolderPath"></param>
        /// <param name="DisFileName"></param>
        /// <returns></returns>
        public usrRetMsg CopyFileNondlg(string SorFilePath, string DisFolderPath, string DisFileName, int ModeSw)
        {
            // Same ModeSw rules as the four-argument CopyFileSingle, but direct copies go to
            // CopyFileNondlgSub whatever the file size. Collision handling still runs through
            // QuestionOverWrite and JudgOverWrite, and these copy through the size-dependent
            // router.
            usrRetMsg RetMsg = new usrRetMsg("CopyFileNondlg[21]");
            //
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorFilePath= {0}\r\n", SorFilePath);
                RetMsg.InfoMsg += string.Format("DisFolderPath= {0}\r\n", DisFolderPath);
                RetMsg.InfoMsg += string.Format("DisFileName= {0}\r\n", DisFileName);
                RetMsg.InfoMsg += string.Format("ModeSw = {0}\r\n", ModeSw.ToString("d2"));
            }
            // 未存在判断
            string RealSorPath = (string)GetRealPathName2nd(SorFilePath).RetObject;
            string RealFolderPath = (string)GetRealPathName2nd(DisFolderPath).RetObject;
            // 転送先パス計算
            string DisFileShi = GetPartFromMacroPath(PT_FILENAME, SorFilePath);
            string DisDocName = DisFileShi;
            if (DisFileName.Length > 0) DisDocName = DisFileName;
            string DisDocPath = DisFolderPath + "\\" + DisDocName;
            string RealDisDocPath = (string)GetRealPathName2nd(DisDocPath).RetObject;
            // 既存ファイル判定
            int ExistSw = 0; //0 未存在 1 フォルダ存在 2 ファイル存在
            // Same encoding as the dialog version: 0 free, 2 file, 1 folder; a folder overrides.
            if (File.Exists(RealDisDocPath))
            {
                ExistSw = 2;
            }
            if (Directory.Exists(RealDisDocPath))
            {
                ExistSw = 1;
            }

            if (ModeSw == 0) //---0 = 常に同名を上書きで転送する　
            {
                if (ExistSw == 0 || ExistSw == 2)
                {
                    usrRetMsg URetMsg = CopyFileNondlgSub(SorFilePath, DisDocPath);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                }
                else
                {
                    //中身はMODE=4です。メッセージの位置が異なるだけ.
                    int JudgCode = 0; //任意の求めません時はオーバーライド値MODE=1.
                    string NexDisFileName = "";
                    if (m_OverCode == 0)
                    {
                        usrRetMsg Q2Msg = QuestionOverWrite(SorFilePath, DisFolderPath, DisFileName);
                        JudgCode = Q2Msg.RetStatus;
                        if (JudgCode == 3) NexDisFileName = (string)Q2Msg.RetObject;
                    }
                    else
                    {
                        JudgCode = m_OverCode;
                    }
                    usrRetMsg URetMsg = JudgOverWrite(JudgCode, ExistSw,
                        SorFilePath, DisDocPath, NexDisFileName);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                }
            }
            else if (ModeSw == 1)//---1 = 同名があれば上書きする。
            {
                if (ExistSw == 0)
                {
                    usrRetMsg URetMsg = CopyFileNondlgSub(SorFilePath, DisDocPath);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                }
                else
                {
                    int JudgCode = 0; //任意の求めません時はオーバーライド値MODE=1.
                    string NexDisFileName = "";
                    if (m_OverCode == 0)
                    {
                        usrRetMsg Q2Msg = QuestionOverWrite(SorFilePath, DisFolderPath, DisFileName);
                        JudgCode = Q2Msg.RetStatus;
                        if (JudgCode == 3) NexDisFileName = (string)Q2Msg.RetObject;
                    }
                    else
                    {
                        JudgCode = m_OverCode;
                    }
                    usrRetMsg URetMsg = JudgOverWrite(JudgCode, ExistSw,
                        SorFilePath, DisDocPath, NexDisFileName);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                }
            }
            else if (ModeSw == 2) //---2 = 常に同名があったらリネームする。
            {
                if (ExistSw == 0)
                {
                    usrRetMsg URetMsg = CopyFileNondlgSub(SorFilePath, DisDocPath);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                }
                else
                {
                    // Mode 2 renames automatically without asking, as in the dialog version.
                    string NewDisFile = GetNextName(DisDocPath); //ファイル名に置き換えのはず.
                    usrRetMsg URetMsg = CopyFileNondlgSub(SorFilePath, NewDisFile);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                }
            }
            else //---その他 = 同名がなければ転送する(警告付き)。
            {
                if (ExistSw == 0)
                {
                    if (m_FlgInfoMsg) RetMsg.InfoMsg += ">モード上書き不可: 重複なし。\r\n";
                    usrRetMsg URetMsg = CopyFileNondlgSub(SorFilePath, DisDocPath);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);  ///オペレータ通知は必要.
                }
                else
                {
                    if (m_FlgInfoMsg) RetMsg.InfoMsg += ">モード上書き不可: 重複あり。\r\n";
                    RetMsg.ErMsg += "転送先に同名のファイルもしくはフォルダがあります。\r\n";
                    RetMsg.ErMsg += string.Format(" ... {0}\r\n", DisDocPath);
                    RetMsg.RetStatus = 1; //中止
                }
            }

            return (RetMsg);
        }

        /// <summary>
        /// フォルダからフォルダコピー　ダイアログ有り
        /// 
        ///  ヒューリスティック解析で一緒に払い出されるものがあるため初期的に削除されるファイルを選定してからの移動.
        /// 
        /// </summary>
        /// <param name="SorFolderPath"></param>
        /// <param name="DisFolderPath"></param>
        /// <param name="FolderFlg"></param>
        public usrRetMsg CopyFolderSingle(string SorFolderPath, string DisFolderPath, bool FolderFlg, int ModeSw)
        {
            // Hands a whole folder copy to CopyFolderSingleDlg with the current flags and
            // threshold, and returns the dialog's merged result.
            usrRetMsg RetMsg = new usrRetMsg("CopyFolderSingle[31]");
            //
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorFolderPath= {0}\r\n", SorFolderPath);
                RetMsg.InfoMsg += string.Format("DisFolderPath= {0}\r\n", DisFolderPath);
                RetMsg.InfoMsg += string.Format("FolderFlg= {0}\r\n", FolderFlg.ToString());
                RetMsg.InfoMsg += string.Format("ModeSw = {0}\r\n", ModeSw.ToString("d2"));
            }
            // The position is saved before the dialog and restored after it, so later dialogs open
            // where this call started.
            int FormLeft = this.m_FormLeft;
            int FormTop = this.m_FormTop;
            CopyFolderSingleDlg CopyDlg = new CopyFolderSingleDlg(this,
                FormLeft, FormTop);
            CopyDlg.SorFolderPath = SorFolderPath;
            CopyDlg.DisFolderPath = DisFolderPath;
            CopyDlg.FolderFlg = FolderFlg;
            CopyDlg.ModeSw = ModeSw;
            CopyDlg.FlgSendHiddenFile = this.m_FlgSendHiddenFile;
            CopyDlg.FlgSendSystemFile = this.m_FlgSendSystemFile;
            CopyDlg.UseDlgFileSize = this.m_UseDlgFileSize;
            //
            CopyDlg.ShowDialog();
            RetMsg = UpdateRetMsg(RetMsg, CopyDlg.RetCodeDlg);
            //
            m_FormLeft = FormLeft;
            m_FormTop = FormTop;
            return (RetMsg);
        }

        /// <summary>
        /// 二つの戻り値を合成する（状態とオブジェクトは後者、メッセージは連結）.
        /// </summary>
        /// <param name="RetMsg1"></param>
        /// <param name="RetMsg2"></param>
        /// <returns></returns>
        public usrRetMsg UpdateRetMsg(usrRetMsg RetMsg1, usrRetMsg RetMsg2)
        {
            // Merges two results. Status and RetObject come from the second; InfoMsg, ErMsg and
            // OkMsg are the first's text followed by the second's. Repeated use as RetMsg =
            // UpdateRetMsg(RetMsg, next) therefore accumulates every message while the status
            // always reflects the latest step.
            usrRetMsg RetMsg = new usrRetMsg();
            RetMsg.RetStatus = RetMsg2.RetStatus;
            RetMsg.RetObject = RetMsg2.RetObject;
            RetMsg.InfoMsg = RetMsg1.InfoMsg + RetMsg2.InfoMsg;
            RetMsg.ErMsg = RetMsg1.ErMsg + RetMsg2.ErMsg;
            RetMsg.OkMsg = RetMsg1.OkMsg + RetMsg2.OkMsg;
            return (RetMsg);
        }

        /// <summary>
        /// パス名の種別判定.
        /// </summary>
        /// <param name="PathName"></param>
        /// <returns>-1=アクセス不可 1=フォルダ 2=ファイル</returns>
        public int CheckPathName(string PathName)
        {
            // Resolves macros, then tests folder before file: 1 for a folder, 2 for a file, -1
            // when neither exists or a macro is unknown.
            int RetAcc = -1;
            string RealPath = (string)GetRealPathName2nd(PathName).RetObject;
            if (Directory.Exists(RealPath))
            {
                RetAcc = 1;
            }
            else if (File.Exists(RealPath))
            {
                RetAcc = 2;
            }
            return (RetAcc);
        }

        /// <summary>
        /// パス名一覧の種別判定.
        /// </summary>
        /// <param name="PathNameList"></param>
        /// <returns></returns>
        public List<usrPathNameAcc> CheckListPathName(List<string> PathNameList)
        {
            // One result per input, in input order, holding the caller's original path and the
            // code from CheckPathName.
            List<usrPathNameAcc> AccList = new List<usrPathNameAcc>();
            int iCnt = PathNameList.Count;
            for (int i = 0; i < iCnt; i++)
            {
                usrPathNameAcc Acc = new usrPathNameAcc();
                Acc.RetAcc = CheckPathName(PathNameList[i]);
                Acc.PathName = PathNameList[i];
                AccList.Add(Acc);
            }
            return (AccList);
        }

        /// <summary>
        /// 指定フォルダ配下のフォルダ構造を取得する.
        /// RetObjectの先頭はスタートフォルダの実パス、以降はそこからの相対パス.
        /// </summary>
        /// <param name="StartFolderPath"></param>
        /// <returns></returns>
        public usrRetMsg GetFolderStruct2nd(string StartFolderPath)
        {
            // Lists the folder tree breadth-first by appending to the same list it walks. Example:
            // "D:\Data" holding "A", which holds "B", gives ["D:\Data", "A", "A\B"]. The first
            // entry is the real start path and the rest are relative to it.
            usrRetMsg RetMsg = new usrRetMsg("GetFolderStruct2nd");
            List<string> FolderList = new List<string>();
            // A trailing backslash is trimmed so StartLen + 1 skips exactly one separator when
            // subfolder paths are made relative.
            string StartPath = StartFolderPath.TrimEnd('\\');
            string RealStartPath = (string)GetRealPathName2nd(StartPath).RetObject;
            int StartLen = RealStartPath.Length;
            if (Directory.Exists(RealStartPath))
            {
                FolderList.Add(RealStartPath);
                for (int iFld = 0; iFld < FolderList.Count; iFld++)
                {
                    string SerchPath = RealStartPath + "\\" + FolderList[iFld];
                    if (iFld == 0) SerchPath = FolderList[iFld];
                    // A bare drive such as "C:" would mean that drive's current directory, so a
                    // backslash is added to list its root. For root "C:", StartLen is 2 and "C:\X"
                    // becomes "X".
                    if (SerchPath.Length == 2 && SerchPath.Substring(1, 1) == ":") SerchPath += "\\"; //ドライブのみ
                    string[] SubDirs;
                    // A subfolder that cannot be read is reported and left out of the list.
                    try
                    {
                        SubDirs = Directory.GetDirectories(SerchPath);
                    }
                    catch (Exception)
                    {
                        RetMsg.ErMsg += string.Format("フォルダにアクセスできません。\r\n... {0}\r\n", SerchPath);
                        RetMsg.RetStatus = 1;
                        // An unreadable folder is removed and the index stepped back, so the entry
                        // that moved into its slot is still visited.
                        FolderList.RemoveAt(iFld--);
                        continue;
                    }
                    foreach (string SubDir in SubDirs)
                    {
                        string SubName = SubDir.Substring(StartLen + 1);
                        // The comparison uses the relative name, so these system folders are
                        // excluded only directly under the start folder; deeper paths carry a
                        // parent prefix and are kept.
                        if (SubName != "." && SubName != ".."
                            && SubName.ToUpper() != "$RECYCLE.BIN"
                            && SubName.ToUpper() != "RECYCLER"
                            && SubName.ToUpper() != "SYSTEM VOLUME INFORMATION"
                            && SubName.ToUpper() != "THUMBS.DB")
                        {
                            FolderList.Add(SubName);
                        }
                    }
                }
                RetMsg.RetObject = FolderList;
            }
            else
            {
                RetMsg.ErMsg = string.Format("スタートフォルダにアクセスできません。\r\n... {0}", RealStartPath);
                RetMsg.RetStatus = 1;
            }
            // A failed start still returns an empty list rather than null.
            if (FolderList.Count == 0) RetMsg.RetObject = new List<string>();
            return (RetMsg);
        }

        /// <summary>
        /// ファイル複数登録に対応するメソッド
        /// フォルダからフォルダコピー フォルダ群へコピーする.
        /// 既存に重複が有れば一端上位集合に戻し存在チェックを行なう.
        /// </summary>
        /// <param name="SorFolderPath"></param>
        /// <param name="DisFolderPaths"></param>
        /// <param name="FolderFlg"></param>
        /// <returns></returns>
        public usrRetMsg CopyFolderSingle(string SorFolderPath, List<string> DisFolderPaths, bool FolderFlg, int ModeSw)
        {
            // Runs one folder-copy dialog per destination folder. The InspSorFolder list a dialog
            // returns is given to the next dialog when it is non-empty, and the loop stops on
            // 9999.
            usrRetMsg RetMsg = new usrRetMsg("CopyFolderSingle[33]");
            //
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorFolderPath= {0}\r\n", SorFolderPath);
                RetMsg.InfoMsg += string.Format("DisFolderPaths= {0}\r\n", DisFolderPaths.ToString());
                RetMsg.InfoMsg += string.Format("FolderFlg= {0}\r\n", FolderFlg.ToString());
                RetMsg.InfoMsg += string.Format("ModeSw = {0}\r\n", ModeSw.ToString("d2"));
            }
            int FormLeft = this.m_FormLeft;
            int FormTop = this.m_FormTop;
            //
            List<string> InspList = new List<string>(); //SorFolderPathの下位集合が差しもどってくる.
            //
            int DisFolderCnt = DisFolderPaths.Count;
            for ( int iDfld = 0; iDfld < DisFolderCnt; iDfld++ )
            {
                CopyFolderSingleDlg CopyDlg = new CopyFolderSingleDlg(this,
                    FormLeft, FormTop);
                // The first dialog gets no list and keeps its own default; later dialogs receive
                // what the previous one returned.
                if (InspList.Count > 0) CopyDlg.InspSorFolder = InspList;
                CopyDlg.SorFolderPath = SorFolderPath;
                CopyDlg.DisFolderPath = DisFolderPaths[iDfld];
                CopyDlg.FolderFlg = FolderFlg;
                CopyDlg.ModeSw = ModeSw;
                CopyDlg.FlgSendHiddenFile = this.m_FlgSendHiddenFile;
                CopyDlg.FlgSendSystemFile = this.m_FlgSendSystemFile;
                CopyDlg.UseDlgFileSize = this.m_UseDlgFileSize;
                //
                CopyDlg.ShowDialog();
                RetMsg = UpdateRetMsg(RetMsg, CopyDlg.RetCodeDlg);
                InspList = CopyDlg.InspSorFolder;
                if ( RetMsg.RetStatus == 9999 ) break;
            }
            //
            m_FormLeft = FormLeft;
            m_FormTop = FormTop;
            return (RetMsg);
        }
        /// <summary>
        /// ファイル修正指定のために新規に設けた関数
        /// フォルダからフォルダコピー フォルダ群へコピーする.
        /// 既存に重複が有れば一端上位集合に戻し存在チェックを行なう.
        /// </summary>
        /// <param name="SorFolderPath"></param>
        /// <param name="DisFolderPaths"></param>
        /// <param name="FolderFlg"></param>
        /// <returns></returns>
        public usrRetMsg CopyFolderSingle(string SorFolderPath, List<string> DisFolderPaths, string SorFilter,
            bool FolderFlg, string DisDocName, int ModeSw)
        {
            // Forwards with DisPosition 1.
            usrRetMsg RetMsg = CopyFolderSingle(SorFolderPath, DisFolderPaths, SorFilter, FolderFlg,
                DisDocName, ModeSw, 1);
            return (RetMsg);
        }
        /// <summary>
        /// Like the multi-destination version above, but also passes a source filter, a destination
        /// document name and DisPosition. Each is applied only when given, so an empty filter or
        /// name, or a negative position, leaves the dialog's own default.
        /// </summary>
        public usrRetMsg CopyFolderSingle(string SorFolderPath, List<string> DisFolderPaths, string SorFilter,
            bool FolderFlg, string DisDocName, int ModeSw, int DisPosition)
        {
            usrRetMsg RetMsg = new usrRetMsg("CopyFolderSingle[35]");
            //
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorFolderPath= {0}\r\n", SorFolderPath);
                RetMsg.InfoMsg += string.Format("DisFolderPaths= {0}\r\n", DisFolderPaths.ToString());
                RetMsg.InfoMsg += string.Format("SorFilter= {0}\r\n", SorFilter);
                RetMsg.InfoMsg += string.Format("FolderFlg= {0}\r\n", FolderFlg.ToString());
                RetMsg.InfoMsg += string.Format("ModeSw= {0}\r\n", ModeSw.ToString("d2"));
                RetMsg.InfoMsg += string.Format("DisPosition= {0}\r\n", DisPosition.ToString());
            }
            int FormLeft = this.m_FormLeft;
            int FormTop = this.m_FormTop;
            //
            List<string> InspList = new List<string>(); //SorFolderPathの下位集合が差しもどってくる.
            //
            int DisFolderCnt = DisFolderPaths.Count;
            for (int iDfld = 0; iDfld < DisFolderCnt; iDfld++)
            {
                CopyFolderSingleDlg CopyDlg = new CopyFolderSingleDlg(this,
                    FormLeft, FormTop);
                if (InspList.Count > 0) CopyDlg.InspSorFolder = InspList;
                CopyDlg.SorFolderPath = SorFolderPath;
                CopyDlg.DisFolderPath = DisFolderPaths[iDfld];
                CopyDlg.FolderFlg = FolderFlg;
                CopyDlg.ModeSw = ModeSw;
                CopyDlg.FlgSendHiddenFile = this.m_FlgSendHiddenFile;
                CopyDlg.FlgSendSystemFile = this.m_FlgSendSystemFile;
                if ( SorFilter.Length > 0 ) CopyDlg.Pattern = SorFilter; //Ｆ７で絞込したパターンを引き継ぐ.
                if (DisDocName.Length > 0) CopyDlg.DisDocName = DisDocName; //assyドキュメント名また上格納フォルダ名指定.
                if (DisPosition >= 0) CopyDlg.DisPosition = DisPosition; //既存フォルダをどのようにあつかうか
                CopyDlg.UseDlgFileSize = this.m_UseDlgFileSize;
                //
                CopyDlg.ShowDialog();
                RetMsg = UpdateRetMsg(RetMsg, CopyDlg.RetCodeDlg);
                InspList = CopyDlg.InspSorFolder;
                if (RetMsg.RetStatus == 9999) break;
            }
            //
            m_FormLeft = FormLeft;
            m_FormTop = FormTop;
            return (RetMsg);
        }
        /// <summary>
        /// Replication ＆ Version control 対応
        /// </summary>
        /// <param name="SorFolderPath"></param>
        /// <param name="DisFolderPaths"></param>
        /// <param name="Para"></param>
        /// <returns></returns>
        public usrRetMsg CopyFolderSingle(string SorFolderPath, List<string> DisFolderPaths, usrFLDPARA Para)
        {
            // Variant driven by a usrFLDPARA. FlgUse is set before the loop and the same Para is
            // given to every destination dialog; the dialog-size threshold is taken from Para
            // rather than from m_UseDlgFileSize.
            usrRetMsg RetMsg = new usrRetMsg("CopyFolderSingle[36]");
            //
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorFolderPath= {0}\r\n", SorFolderPath);
                RetMsg.InfoMsg += string.Format("DisFolderPaths= {0}\r\n", DisFolderPaths.ToString());
                RetMsg.InfoMsg += string.Format("Para= {0}\r\n", Para.ToString());
            }
            int FormLeft = this.m_FormLeft;
            int FormTop = this.m_FormTop;
            //
            Para.FlgUse = true;
            //
            List<string> InspList = new List<string>(); //SorFolderPathの下位集合が差しもどってくる.
            //
            int DisFolderCnt = DisFolderPaths.Count;
            for (int iDfld = 0; iDfld < DisFolderCnt; iDfld++)
            {
                CopyFolderSingleDlg CopyDlg = new CopyFolderSingleDlg(this,
                    FormLeft, FormTop);
                if (InspList.Count > 0) CopyDlg.InspSorFolder = InspList;
                CopyDlg.FlgSendHiddenFile = this.m_FlgSendHiddenFile;
                CopyDlg.FlgSendSystemFile = this.m_FlgSendSystemFile;
                CopyDlg.SorFolderPath = SorFolderPath;
                CopyDlg.DisFolderPath = DisFolderPaths[iDfld];
                CopyDlg.Para = Para;
                //
                CopyDlg.ShowDialog();
                RetMsg = UpdateRetMsg(RetMsg, CopyDlg.RetCodeDlg);
                InspList = CopyDlg.InspSorFolder;
                if (RetMsg.RetStatus == 9999) break;
            }
            //
            m_FormLeft = FormLeft;
            m_FormTop = FormTop;
            return (RetMsg);
        }
        /// <summary>
        /// フォルダ混在、フォルダ転送先複数ＤＬＬ関数.
        /// </summary>
        /// <param name="SorPaths"></param>
        /// <param name="DisFolderPaths"></param>
        /// <returns></returns>
        public usrRetMsg CopyGathering(List<string> SorPaths, List<string> DisFolderPaths,
            bool FolderFlg, int ModeSw)
        {
            // Copies a mixed list. Files go to CopyFileSingle under their own names, and folders
            // to the CopyFolderSingle form that takes FolderFlg and ModeSw. A source that is
            // neither is skipped without a message.
            usrRetMsg RetMsg = new usrRetMsg("CopyGathering[41]");
            //
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorFolderPaths= {0}\r\n", SorPaths.ToString());
                RetMsg.InfoMsg += string.Format("DisFolderPaths= {0}\r\n", DisFolderPaths.ToString());
                RetMsg.InfoMsg += string.Format("FolderFlg= {0}\r\n", FolderFlg.ToString());
                RetMsg.InfoMsg += string.Format("ModeSw = {0}\r\n", ModeSw.ToString("d2"));
            }
            int FormLeft = this.m_FormLeft;
            int FormTop = this.m_FormTop;
            //
            int SorCnt = SorPaths.Count;
            for ( int iSor = 0; iSor < SorCnt; iSor++ )
            {
                string RealPath = (string)GetRealPathName2nd(SorPaths[iSor]).RetObject;
                if (File.Exists(RealPath)) //ファイル
                {
                    usrRetMsg URetMsg = CopyFileSingle(SorPaths[iSor], DisFolderPaths, "", ModeSw);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                    // The merged status equals the inner call's status, so 9999 from a cancel ends
                    // the whole list.
                    if (RetMsg.RetStatus == 9999)
                        break;
                }
                else if (Directory.Exists(RealPath)) //ディレクトリ
                {
                    usrRetMsg URetMsg = CopyFolderSingle(SorPaths[iSor], DisFolderPaths,
                        FolderFlg, ModeSw);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                    if (RetMsg.RetStatus == 9999)
                        break;
                }
            }
            m_FormLeft = FormLeft;
            m_FormTop = FormTop;

            return (RetMsg);
        }
        /// <summary>
        /// フォルダ混在、フォルダ転送先単独ＤＬＬ関数.
        /// </summary>
        /// <param name="SorPaths"></param>
        /// <param name="DisFolderPaths"></param>
        /// <returns></returns>
        public usrRetMsg CopyGathering(List<usrSENDSOR> SorDocList,
                List<string> DisFolderPaths, bool FlgDisAllType)
        {
            // Each usrSENDSOR source is OyaFolder joined with SorDocName. Files use the item's own
            // DisDocName and SwOverWrite. Folders get a usrFLDPARA built from the item, and a
            // non-empty DisDocName requests a top folder with that name.
            usrRetMsg RetMsg = new usrRetMsg("CopyGathering[46]");
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorDocList= {0}\r\n", SorDocList.ToString());
                RetMsg.InfoMsg += string.Format("DisFolderPaths= {0}\r\n", DisFolderPaths.ToString());
                RetMsg.InfoMsg += string.Format("FlgDisAllType= {0}\r\n", FlgDisAllType.ToString());
            }
            int FormLeft = this.m_FormLeft;
            int FormTop = this.m_FormTop;
            //
            //
            int SorCnt = SorDocList.Count;
            for (int iSor = 0; iSor < SorCnt; iSor++)
            {
                string CheckPath = SorDocList[iSor].OyaFolder + "\\" + SorDocList[iSor].SorDocName;
                string RealPath = (string)GetRealPathName2nd(CheckPath).RetObject; //検査用リアルパス
                if (File.Exists(RealPath)) //ファイル
                {
                    string DisDocName = SorDocList[iSor].DisDocName;
                    int SwOverWrite = SorDocList[iSor].SwOverWrite;
                    usrRetMsg URetMsg = CopyFileSingle(CheckPath, DisFolderPaths,
                        DisDocName, SwOverWrite);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                    if (RetMsg.RetStatus == 9999)
                        break;
                }
                else if (Directory.Exists(RealPath)) //ディレクトリ
                {
                    usrFLDPARA Para = new usrFLDPARA(true);
                    Para.SorPattern = SorDocList[iSor].Filter;
                    Para.FlgMakeTopFolder = false;
                    if (SorDocList[iSor].DisDocName.Length > 0)
                    {
                        Para.FlgMakeTopFolder = true;
                        Para.DisTopFolder = SorDocList[iSor].DisDocName;
                    }
                    Para.SwMode = SorDocList[iSor].SwOverWrite;
                    Para.FlgDisAllType = FlgDisAllType;
                    // The threshold is copied into Para because the usrFLDPARA form of
                    // CopyFolderSingle does not pass m_UseDlgFileSize itself.
                    Para.UseDlgFileSize = this.m_UseDlgFileSize;
                    usrRetMsg URetMsg = CopyFolderSingle(CheckPath, DisFolderPaths,Para);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                    if (RetMsg.RetStatus == 9999)
                        break;
                }
            }
            m_FormLeft = FormLeft;
            m_FormTop = FormTop;

            return (RetMsg);
        }
        public usrRetMsg CopyGathering(List<usrSENDSOR> SorDocList,
                List<string> DisFolderPaths, int DisPosition)
        {
            // Same source handling as the usrFLDPARA variant, but folders go through the
            // CopyFolderSingle form that takes DisPosition. A non-empty DisDocName turns on
            // FolderFlg and is passed as the destination folder name.
            usrRetMsg RetMsg = new usrRetMsg("CopyGathering[45]");
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorDocList= {0}\r\n", SorDocList.ToString());
                RetMsg.InfoMsg += string.Format("DisFolderPaths= {0}\r\n", DisFolderPaths.ToString());
                RetMsg.InfoMsg += string.Format("DisPosition= {0}\r\n", DisPosition.ToString());
            }
            int FormLeft = this.m_FormLeft;
            int FormTop = this.m_FormTop;
            //
            //
            int SorCnt = SorDocList.Count;
            for (int iSor = 0; iSor < SorCnt; iSor++)
            {
                string CheckPath = SorDocList[iSor].OyaFolder + "\\" + SorDocList[iSor].SorDocName;
                string RealPath = (string)GetRealPathName2nd(CheckPath).RetObject; //検査用リアルパス
                if (File.Exists(RealPath)) //ファイル
                {
                    string DisDocName = SorDocList[iSor].DisDocName;
                    int SwOverWrite = SorDocList[iSor].SwOverWrite;
                    usrRetMsg URetMsg = CopyFileSingle(CheckPath, DisFolderPaths,
                        DisDocName, SwOverWrite);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                    if (RetMsg.RetStatus == 9999)
                        break;
                }
                else if (Directory.Exists(RealPath)) //ディレクトリ
                {
                    string SorFilter = SorDocList[iSor].Filter;
                    int SwOverWrite = SorDocList[iSor].SwOverWrite;
                    bool FolderFlg = false;
                    string DisDocName = "";
                    if (SorDocList[iSor].DisDocName.Length > 0)
                    {
                        FolderFlg = true;
                        DisDocName = SorDocList[iSor].DisDocName;
                    }
                    usrRetMsg URetMsg = CopyFolderSingle(CheckPath, DisFolderPaths,
                        SorFilter, FolderFlg, DisDocName, SwOverWrite, DisPosition);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                    if (RetMsg.RetStatus == 9999)
                        break;
                }
            }
            m_FormLeft = FormLeft;
            m_FormTop = FormTop;

            return (RetMsg);
        }
        public usrRetMsg CopyGathering(List<usrSENDSOR> SorDocList, List<string> DisFolderPaths)
        {
            // Same as the DisPosition variant without it; folders use the six-argument
            // CopyFolderSingle, which supplies DisPosition 1.
            usrRetMsg RetMsg = new usrRetMsg("CopyGathering[42]");
            if (m_FlgInfoMsg)
            {
                RetMsg.InfoMsg += string.Format("SorDocList= {0}\r\n", SorDocList.ToString());
                RetMsg.InfoMsg += string.Format("DisFolderPaths= {0}\r\n", DisFolderPaths.ToString());
            }
            int FormLeft = this.m_FormLeft;
            int FormTop = this.m_FormTop;
            //
            //
            int SorCnt = SorDocList.Count;
            for (int iSor = 0; iSor < SorCnt; iSor++)
            {
                string CheckPath = SorDocList[iSor].OyaFolder + "\\" + SorDocList[iSor].SorDocName;
                string RealPath = (string)GetRealPathName2nd(CheckPath).RetObject; //検査用リアルパス
                if (File.Exists(RealPath)) //ファイル
                {
                    string DisDocName = SorDocList[iSor].DisDocName;
                    int SwOverWrite = SorDocList[iSor].SwOverWrite;
                    usrRetMsg URetMsg = CopyFileSingle(CheckPath, DisFolderPaths,
                        DisDocName, SwOverWrite);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                    if (RetMsg.RetStatus == 9999)
                        break;
                }
                else if (Directory.Exists(RealPath)) //ディレクトリ
                {
                    string SorFilter = SorDocList[iSor].Filter;
                    int SwOverWrite = SorDocList[iSor].SwOverWrite;
                    bool FolderFlg = false;
                    string DisDocName = "";
                    if (SorDocList[iSor].DisDocName.Length > 0)
                    {
                        FolderFlg = true;
                        DisDocName = SorDocList[iSor].DisDocName;
                    }
                    usrRetMsg URetMsg = CopyFolderSingle(CheckPath, DisFolderPaths,
                        SorFilter, FolderFlg, DisDocName, SwOverWrite);
                    RetMsg = UpdateRetMsg(RetMsg, URetMsg);
                    if (RetMsg.RetStatus == 9999)
                        break;
                }
            }
            m_FormLeft = FormLeft;
            m_FormTop = FormTop;

            return (RetMsg);
        }
        

        /// <summary>
        /// フォルダ指定のために用意したドライバ.
        ///  フォルダ
        /// </summary>
        /// <param name="FolderPath"></param>
        /// <param name="Pattern"></param>
        public usrRetMsg GetFilesFromFolder2nd(string FolderPath, string Pattern)
        {
            // Lists the files directly in a folder, without recursion, filtered by Pattern and by
            // the hidden and system flags. An unmatched macro gives status -2 from the resolver
            // and lands in the error branch.
            usrRetMsg RetMsg = new usrRetMsg("GetFilesFromFolder2nd");

            List<string> Files = new List<string>();
            usrRetMsg URetMsg = GetRealPathName2nd(FolderPath);
            if (URetMsg.RetStatus == 0)
            {
                string RealPath = (string)URetMsg.RetObject;
                string[] FilePathes = { };
                // An empty pattern becomes "*.*".
                if (Pattern.Length > 0)
                {
                    FilePathes = Directory.GetFiles(RealPath, Pattern, SearchOption.TopDirectoryOnly);
                }
                else
                {
                    FilePathes = Directory.GetFiles(RealPath, "*.*", SearchOption.TopDirectoryOnly);
                }
                //
                foreach (string FullPath in FilePathes)
                {
                    // CpySw stops a file from being added twice. A hidden file is added only with
                    // m_FlgSendHiddenFile, and a system file only with m_FlgSendSystemFile. A file
                    // that is both is added if either flag is set. A file with neither attribute
                    // is always added.
                    int CpySw = 0; //隠しファイルかシステムファイルに引っかからなかった場合は１を格納して単なるファイルとして転送する.
                    FileAttributes FolderAttr = File.GetAttributes(FullPath);
                    FileAttributes FolderHidA = FolderAttr & FileAttributes.Hidden;
                    FileAttributes FolderSysA = FolderAttr & FileAttributes.System;
                    if (CpySw == 0 && FolderHidA == FileAttributes.Hidden)
                    {
                        if (m_FlgSendHiddenFile)
                        {
                            Files.Add(FullPath);
                            CpySw++;
                        }
                    }
                    if (CpySw == 0 && FolderSysA == FileAttributes.System)
                    {
                        if (CpySw == 0 && m_FlgSendSystemFile)
                        {
                            Files.Add(FullPath);
                            CpySw++;
                        }
                    }
                    if (CpySw == 0 && FolderHidA != FileAttributes.Hidden
                        && FolderSysA != FileAttributes.System)
                    {
                        Files.Add(FullPath);
                        CpySw++;
                    }
                }
                if (Files.Count > 0) RetMsg.RetObject = Files;
            }
            else
            {
                RetMsg.RetStatus = 1;
                RetMsg.ErMsg = string.Format("以下のフォルダパスは無効です。\r\n... {0}\r\n", FolderPath);
            }
            if (Files.Count == 0) RetMsg.RetObject = new List<string>();
            return (RetMsg);
        }

        /// <summary>
        /// 送信前に必要なチェックを行なう クライアント側のみで実行する。
        /// </summary>
        /// <param name="SorDocList">VSM物品の場合は件数２件のリストを渡す。名前はファイル名</param>
        /// <param name="DisDocList"></param>
        public usrRetMsg DoAccessCheck(List<usrSENDSOR> SorDocList, List<string> DisDocList)
        {
            // Checks before a transfer without copying anything. It first keeps the destination
            // folders that exist, then for each source predicts name clashes in those folders. Any
            // error text makes the status 1. Paths are used as given, without macro resolution.
            usrRetMsg RetMsg = new usrRetMsg("DoAccessCheck");
            bool ReturnCode = false;
            string ErrDoc = "";
            string SucDoc = "";

            List<string> AcceptDoc = new List<string>();
            int DestCnt = DisDocList.Count;
            for (int i = 0; i < DestCnt; i++) //転送先Doc検査
            {
                // Each check may touch slow or network drives, so pending UI messages are
                // processed between steps.
                Application.DoEvents();
                if (Directory.Exists(DisDocList[i]))
                {
                    AcceptDoc.Add(DisDocList[i]);
                    SucDoc += string.Format("... {0}\r\n", DisDocList[i]);
                }
                else
                {
                    ErrDoc += string.Format("... {0}\r\n", DisDocList[i]);
                }
            }
            if (SucDoc.Length > 0)
            {
                RetMsg.OkMsg += string.Format("◇以下の転送先フォルダへのアクセスが確認されました。\r\n{0}", SucDoc);
                SucDoc = "";
            }
            if (ErrDoc.Length > 0)
            {
                RetMsg.ErMsg += string.Format("◆以下の転送先フォルダにアクセスできませんでした。\r\n{0}", ErrDoc);
                ErrDoc = "";
            }
            string InfoCpy = "";
            int SorCnt = SorDocList.Count;
            for (int i = 0; i < SorCnt; i++) //ドキュメント検査
            {
                Application.DoEvents();
                string SorDocName = SorDocList[i].SorDocName; //doc検索用ストリング.
                string SorFilter = SorDocList[i].Filter; //ファイル検索用m_MatrixArea.
                int SerchPosition = SorDocList[i].SerchPosition; //ネストの位置・ファイルかフォルダか	
                string DisDocName = SorDocList[i].DisDocName; //転送先の指定・ファイルかフォルダか
                string OyaFolder = SorDocList[i].OyaFolder; //オリジナルフォルダパス
                int SwOverWrite = SorDocList[i].SwOverWrite; //重複時の挙動

                string SorDocPath = OyaFolder + "\\" + SorDocName;
                if (Directory.Exists(SorDocPath))	// ディレクトリの場合
                {
                    // SerchPosition 0 checks only the files directly in the source folder; any
                    // other value walks the whole tree from GetFolderStruct2nd.
                    if (SerchPosition == 0)
                    {
                        usrRetMsg URetMsg = GetFilesFromFolder2nd(SorDocPath, SorFilter);
                        List<string> FilePathes = new List<string>(0);
                        if (URetMsg.RetObject != null) FilePathes = (List<string>)URetMsg.RetObject;
                        int FileCnt = FilePathes.Count;
                        for (int iFile = 0; iFile < FileCnt; iFile++) //同一Doc名検査
                        {
                            Application.DoEvents();
                            string FileShi = GetPartFromMacroPath(PT_FILENAME, FilePathes[iFile]);
                            // With a DisDocName, files are expected inside a folder of that name
                            // in each destination. Example: source "D:\Src", DisDocName "Pack",
                            // destination "E:\Out" and file "a.txt" check "E:\Out\Pack\a.txt". A
                            // file already named "E:\Out\Pack" blocks creating that folder and is
                            // reported.
                            if (DisDocName.Length > 0)
                            {
                                for (int i2 = 0; i2 < AcceptDoc.Count; i2++) //転送先Doc検査
                                {
                                    Application.DoEvents();
                                    string DistDocPath = AcceptDoc[i2] + "\\" + DisDocName;
                                    if (Directory.Exists(DistDocPath))
                                    {
                                        string NexDisPath = DistDocPath + "\\" + FileShi;
                                        if (Directory.Exists(NexDisPath))
                                        {
                                            InfoCpy += string.Format("同一フォルダ名あり: {0}\r\n", NexDisPath);
                                            ErrDoc += string.Format("同一フォルダ名あり(ファイルが作成できません): {0}\r\n", NexDisPath);
                                        }
                                        else if (File.Exists(NexDisPath))
                                        {
                                            InfoCpy += string.Format("同一ファイル名あり: {0}\r\n", NexDisPath);
                                            // An existing file is always noted in InfoMsg, but
                                            // counts as an error only when SwOverWrite is 9. A
                                            // same-named folder is always an error, because a file
                                            // cannot replace it.
                                            if (SwOverWrite == 9)
                                                ErrDoc += string.Format("同一ファイル名あり(回避されます): {0}\r\n", NexDisPath);
                                        }
                                    }
                                    else if (File.Exists(DistDocPath))
                                    {
                                        ErrDoc += string.Format("転送先に同一名ファイルがあります。フォルダが作成できません。。\r\n... {0}\r\n", DistDocPath);
                                    }
                                }
                            }
                            else
                            {
                                for (int i2 = 0; i2 < AcceptDoc.Count; i2++) //転送先Doc検査
                                {
                                    Application.DoEvents();
                                    string NexDisPath = AcceptDoc[i2] + "\\" + FileShi;
                                    if (Directory.Exists(NexDisPath))
                                    {
                                        InfoCpy += string.Format("同一フォルダ名あり: {0}\r\n", NexDisPath);
                                        ErrDoc += string.Format("同一フォルダ名あり(ファイルが作成できません): {0}\r\n", NexDisPath);
                                    }
                                    else if (File.Exists(NexDisPath))
                                    {
                                        InfoCpy += string.Format("同一ファイル名あり: {0}\r\n", NexDisPath);
                                        if (SwOverWrite == 9)
                                            ErrDoc += string.Format("同一ファイル名あり(回避されます): {0}\r\n", NexDisPath);
                                    }
                                }
                            }
                        }
                    }
                    else //ネストあり.
                    {
                        usrRetMsg URetMsg = GetFolderStruct2nd(SorDocPath);
                        List<string> FolderPath = new List<string>();
                        if (URetMsg.RetObject != null) FolderPath = (List<string>)URetMsg.RetObject;
                        ErrDoc += URetMsg.ErMsg;
                        string SorFolder = FolderPath[0];
                        int FldCnt = FolderPath.Count;
                        for (int iFld = 0; iFld < FldCnt; iFld++) //同一Doc名検査((上下層移し替え))
                        {
                            Application.DoEvents();
                            string SorDocPathB = FolderPath[0];
                            // Entry 0 is the real start folder; later entries are relative and are
                            // appended to it to form each source folder.
                            if (iFld > 0) SorDocPathB = SorDocPathB + "\\" + FolderPath[iFld];
                            URetMsg = GetFilesFromFolder2nd(SorDocPathB, SorFilter);
                            List<string> FilePathes = new List<string>();
                            if (URetMsg.RetObject != null) FilePathes = (List<string>)URetMsg.RetObject;
                            int FileCnt = FilePathes.Count;
                            for ( int iFile = 0; iFile < FileCnt; iFile++ )
                            {
                                Application.DoEvents();
                                string FileShi = GetPartFromMacroPath(PT_FILENAME, FilePathes[iFile]);
                                if ( DisDocName.Length > 0 )
                                {
                                    for (int i2 = 0; i2 < AcceptDoc.Count; i2++) //転送先Doc検査
                                    {
                                        Application.DoEvents();
                                        string DistDocPath = AcceptDoc[i2] + "\\" + DisDocName;
                                        // The same relative subfolder is mirrored under the
                                        // destination, so the check looks where the nested copy
                                        // would place each file.
                                        if (iFld > 0) DistDocPath = DistDocPath + "\\" + FolderPath[iFld];
                                        if (Directory.Exists(DistDocPath))
                                        {
                                            string NexDisPath = DistDocPath + "\\" + FileShi;
                                            if (Directory.Exists(NexDisPath))
                                            {
                                                InfoCpy += string.Format("同一フォルダ名あり: {0}\r\n", NexDisPath);
                                                ErrDoc += string.Format("同一フォルダ名あり(ファイルが作成できません): {0}\r\n", NexDisPath);
                                            }
                                            else if (File.Exists(NexDisPath))
                                            {
                                                InfoCpy += string.Format("同一ファイル名あり: {0}\r\n", NexDisPath);
                                                if (SwOverWrite == 9)
                                                    ErrDoc += string.Format("同一ファイル名あり(回避されます): {0}\r\n", NexDisPath);
                                            }
                                        }
                                        else if (File.Exists(DistDocPath))
                                        {
                                            ErrDoc += string.Format("転送先に同一名ファイルがあります。フォルダが作成できません。。\r\n... {0}\r\n", DistDocPath);
                                        }
                                    }
                                }
                                else
                                {
                                    for (int i2 = 0; i2 < AcceptDoc.Count; i2++) //転送先Doc検査
                                    {
                                        Application.DoEvents();
                                        string DistDocPath = AcceptDoc[i2];
                                        if (iFld > 0) DistDocPath = DistDocPath + "\\" + FolderPath[iFld];
                                        if (Directory.Exists(DistDocPath))
                                        {
                                            string NexDisPath = DistDocPath + "\\" + FileShi;
                                            if (Directory.Exists(NexDisPath))
                                            {
                                                InfoCpy += string.Format("同一フォルダ名あり: {0}\r\n", NexDisPath);
                                                ErrDoc += string.Format("同一フォルダ名あり(ファイルが作成できません): {0}\r\n", NexDisPath);
                                            }
                                            else if (File.Exists(NexDisPath))
                                            {
                                                InfoCpy += string.Format("同一ファイル名あり: {0}\r\n", NexDisPath);
                                                if (SwOverWrite == 9)
                                                    ErrDoc += string.Format("同一ファイル名あり(回避されます): {0}\r\n", NexDisPath);
                                            }
                                        }
                                        else if (File.Exists(DistDocPath))
                                        {
                                            ErrDoc += string.Format("転送先に同一名ファイルがあります。フォルダが作成できません。。\r\n... {0}\r\n", DistDocPath);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (File.Exists(SorDocPath))	//ファイルの場合
                {
                    // For a single file, DisDocName is the destination file name itself, and each
                    // destination is checked for that name.
                    if (DisDocName.Length > 0)
                    {
                        for (int i2 = 0; i2 < AcceptDoc.Count; i2++) //転送先Doc検査
                        {
                            Application.DoEvents();
                            string DistDocPath = AcceptDoc[i2] + "\\" + DisDocName;
                            if (Directory.Exists(DistDocPath))
                            {
                                InfoCpy += string.Format("同一フォルダ名あり: {0}\r\n", DistDocPath);
                                ErrDoc += string.Format("同一フォルダ名あり(ファイルが作成できません): {0}\r\n", DistDocPath);
                            }
                            else if (File.Exists(DistDocPath))
                            {
                                InfoCpy += string.Format("同一ファイル名あり: {0}\r\n", DistDocPath);
                                if (SwOverWrite == 9)
                                    ErrDoc += string.Format("同一ファイル名あり(回避されます): {0}\r\n", DistDocPath);
                            }
                        }
                    }
                    else
                    {
                        ErrDoc += string.Format("転送先ドキュメント名が空欄です。\r\n... {0}\r\n", SorDocPath);
                        // A file source without a destination name is an error that also ends the
                        // source loop, so later sources are not checked.
                        ReturnCode = true;
                    }
                }
                else
                {
                    ErrDoc += string.Format("転送元ドキュメントにアクセスできません。\r\n... {0}\r\n", SorDocPath);
                }
                if (ReturnCode) break; //ドキュメント検査ループからの脱出
            }
            if (InfoCpy.Length > 0)
                RetMsg.InfoMsg += InfoCpy;
            if (SucDoc.Length > 0)
                RetMsg.OkMsg += SucDoc;
            if (ErrDoc.Length > 0)
                RetMsg.ErMsg += ErrDoc;

            // Any error text, from either phase, gives status 1.
            if (RetMsg.ErMsg.Length > 0)
                RetMsg.RetStatus = 1; //1=キャンセル
            return (RetMsg);
        }

        #endregion パブリックメソッド
    }
}
