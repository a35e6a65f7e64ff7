/*
 * Runs the main window of a launcher that keeps an ordered list of document links, shows the first
 * four as fixed buttons and the rest as a drop-down plus buttons created at run time, and carries
 * out each entry's action when clicked. Startup runs through the constructor, then Form1_Load
 * (binary settings file, screen size, command line, registration, helper setup, timer reset), then
 * Form1_Shown (registration prompt, folder macro, command-line list, timer start). Lists are saved
 * and loaded as XML .cram files by WriteCramLink and ReadCramLink, settings by WriteCfg and
 * ReadCfg, and m_ExitFlg tracks list changes not yet written. A click looks up the entry's action
 * in ProcAction and launches tools through Process, while a click with Ctrl held opens the entry's
 * folder instead. A one-second timer walks a small task table, and its tasks fire by disabling
 * hidden menu items whose EnabledChanged handlers start the marked documents one by one or close
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CsFun01DL;

namespace CramLinkCS
{
  public partial class Form1 : Form
  {

    /// <summary>
    /// Number of fixed designer buttons. List entries 0 to BTCNT-1 belong to them, every later
    /// entry goes to the drop-down and to a run-time button, and the click handlers rebuild list
    /// indexes as BTCNT plus the drop-down position.
    /// </summary>
    private const int BTCNT = 4;      //ボタン初期数     2024/10/15
    /// <summary>
    /// Size of m_TimerTask. timer1_Tick scans this many slots round-robin, and SetTimerTask and
    /// ClearTimerTask ignore task numbers at or above it.
    /// </summary>
    private const int TTCNT = 10;     //タイマータスク数 2024/10/17
    /// <summary>
    /// Y of the first run-time button. Button n sits at BTOFFSET + n * BTSKIP and btAddLink_Click
    /// inverts the same formula to get n back, so both constants must change together. Example: n =
    /// 2 gives Y 250, and (250 - 190) / 30 = 2.
    /// </summary>
    private const int BTOFFSET = 190;    //ボタン先頭オフセット数 2024/10/18
    /// <summary>
    /// Also serves in ProcInitLoad as the margin that sends a saved position back to the default
    /// when it lies within 30 pixels of the right or bottom edge of m_ScreenSize.
    /// </summary>
    private const int BTSKIP = 30;     //ボタンスキップ数 2024/10/18

    //TimerTaskIndex番号割当て 2024/10/17
    private const int TM_APPEXIT = 9;     //アプリ終了処理

    /// <summary>
    /// Created only when the helper DLL file exists beside the program. The form passes it the
    /// startup folder, registers the list-folder macro with it and runs paths through its
    /// GetRealPathName methods before checking them on disk.
    /// </summary>
    private CsFun01DL.CsFunction01 m_CsFun01;
    /// <summary>
    /// Recomputed by ProcSetupButton and MakeAddButtonSetup, and set back to 0 by RemoveAllButton.
    /// </summary>
    private int m_BtAddcnt;//ボタン追加数//2024/10/18
    /// <summary>
    /// Set once in Form1_Load, either from the primary screen's working area alone or as the summed
    /// widths of all screens with the primary height; ProcInitLoad checks saved positions against
    /// it.
    /// </summary>
    private Size m_ScreenSize;//スクリーンの大きさ 2024/10/16
    /// <summary>
    /// True while the list holds changes not written to a .cram file. Reading another list and
    /// closing the form both ask for confirmation while it is set.
    /// </summary>
    private bool m_ExitFlg;//終了時の保存要求確会の判別 2024/10/16

    /// <summary>
    /// Both flags are copied from every KeyDown and KeyUp of the form, so a mouse click can tell
    /// whether Shift or Ctrl is held. The Ctrl flag is also cleared after a Ctrl click has been
    /// handled.
    /// </summary>
    private bool m_ShiftKeyDown;//ShiftKeyの状態 2024/10/17
    private bool m_CtrlKeyDown;//ctrlKeyの状態 2024/10/17

    /// <summary>
    /// Set from the registration file in Form1_Load or by the registration dialog. While it is
    /// false, Form1_Shown shows the unregistered prompt before anything else.
    /// </summary>
    public bool m_flgRgt;//登録判別(trueで登録)
    /// <summary>
    /// Set by the /g or /g=on argument. Form1_Shown then schedules timer task 1; the flag is
    /// cleared when that task fires and set again when the chain moves on to the next entry.
    /// </summary>
    private bool m_CmdAutoStart;//起動時に自起動(起動時のみ) 2024/10/18
    /// <summary>
    /// Index in m_DocList where the next auto-start scan begins. meEntryAutoStart_EnabledChanged
    /// moves it past each entry it visits, so successive firings walk the list once from top to
    /// bottom.
    /// </summary>
    private int m_CmdAutoPoint;//起動時に自起動時のポイント 2024/10/18

    /// <summary>
    /// Stays false until Form1_Shown has finished its startup work. timer1_Tick does nothing before
    /// then, so no task fires while the registration prompt or the command-line read is still
    /// running.
    /// </summary>
    private bool m_StartFlg;// 起動時の動作前か 2024/10/19

    /// <summary>
    /// Slot where the last timer scan stopped. The next scan starts one past it, which rotates the
    /// order in which pending tasks are checked.
    /// </summary>
    private int m_TaskNum;//TimerTask切換え用  2024/10/17

    /// <summary>
    /// Stays all zeros when the DLL file is missing; the version dialog shows it in the same layout
    /// as m_ProjectVer.
    /// </summary>
    private int[] m_CsFun01Ver = new int[] { 0, 0, 0, 0 };//CsFun01.dllのVersion番号


    //初期化子の設定※新規項目は初期化子を追加する 2024/10/15
    private structCFG m_Cfgs = new structCFG(100, 100, 0, 0);

    /// <summary>
    /// Binary settings file kept in the startup folder. It is read in Form1_Load and written on
    /// every close that goes ahead.
    /// </summary>
    private string m_CfgFileName = "CramLinkCS.cfg";//環境ファイル名 2024/10/17

    private string m_WebToolPathName = "";//EXE競馬の「URL表示(WEBブラウザ)」用 2024/10/18

    /*機能名：行動(Action)表示色//2024/10/18 */
    /*Action語句追加はここに記述//2024/10/18 */
    private Color[] m_ActionColor = new Color[] { Color.Black, Color.Blue, Color.Blue, Color.Red, Color.Green };
    /// <summary>
    /// Parallel to m_ActionColor: name i gets color i, and m_ActionColor has one extra last color
    /// that GetActionColor uses for any name not listed here. A new built-in action needs a name
    /// here, a color at the same index and a branch in ProcAction.
    /// </summary>
    private string[] m_ActionCmd = new string[] { "open", "clipon", "clipclear", "web" };

    private string m_ProjectName = "リンクの箱詰";//このプロジエクトの名称//2024/10/15

    private string m_ProjectVer = "";//このプロジエクトのVersion名称//2024/10/16

    /// <summary>
    /// Full path of the .cram file last read or saved, empty until then. Overwrite save, the
    /// auto-save after editing and the close handler write to it only while the file still exists.
    /// </summary>
    private string m_DocListPathName = "";//現在のドキュメントリストのパス名//2024/10/15

    /// <summary>
    /// Title read from or given to the current list. While it is non-empty the window title shows
    /// it in brackets instead of the version.
    /// </summary>
    private string m_DocListName = "";//現在のドキュメントリスト名//2024/10/15

    /// <summary>
    /// The current link list. Positions below BTCNT map to m_Buttons and later ones to the
    /// drop-down and m_ButtonAdds. ReadCramLink and the edit dialog replace the whole object rather
    /// than editing it.
    /// </summary>
    private CFileDocList m_DocList = new CFileDocList(BTCNT);//物件のリスト//2024/10/16
    /// <summary>
    /// Filled in the constructor; the index of a button equals the list position it shows.
    /// </summary>
    private Button[] m_Buttons = new Button[BTCNT];//ボタン配列//2024/10/15
    /// <summary>
    /// Starts empty and is replaced by a newly sized array whenever the run-time buttons are
    /// rebuilt.
    /// </summary>
    private Button[] m_ButtonAdds = new Button[0];//追加ボタン配列//2024/10/18

    //共通Macroアサイン用 2024/10/17
    private CsFun01DL.usrFldMacro m_CramMacro = new CsFun01DL.usrFldMacro();

    //Userパスワード用 2024/10/16
    public int[] m_PassMask = new int[] { 0, 0, 0 };//パスワードマスク(値は要設定)

    public string m_UsrName = "";//登録ユーザ名 2024/10/18

    /// <summary>
    /// Looked up in the startup folder both in Form1_Load and in the registration dialog.
    /// </summary>
    public string m_FileNameRgt = "CramLinkCS.rgt";//登録情報ファイル名

    public string m_PassVersion = "";//Passwordのバージョン/2024/10/16

    //TimerSet用※仕様変更の場合 M_TIMERTASK 配列を流用し、特定のTaskNumに対応し使用する 2024/10/17
    private string m_CmdPathName = "";//TimerTask用 2024/10/20

    /// <summary>
    /// Task table driven by timer1_Tick; each slot has a pending flag and a number of ticks to
    /// wait. Slot 1 runs the next auto-start entry, slot 2 closes the application and slot 9 only
    /// clears itself.
    /// </summary>
    private usrTmTaskSet[] m_TimerTask = new usrTmTaskSet[TTCNT];//TimerTask用変数

    //--------------------------------------
    public Form1()
    {
      // Must run first, so the designer buttons exist before they are copied into m_Buttons below.
      InitializeComponent();

      int iMajor = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;
      int iMinor = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor;
      int iBuild = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build;
      int iRevision = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision;
      m_ProjectVer = string.Format("{0:d}.{1:d2}.{2:d}  {3:d}", iMajor, iMinor, iBuild, iRevision);

      //DllのVersion取得
      string strFileName = Application.StartupPath + "\\" + "CsFun01DL.dll";
      // AssemblyName.GetAssemblyName reads the version from the file's metadata, and the DLL's
      // version is taken only when the file exists.
      if (System.IO.File.Exists(strFileName) == true)
      {
        m_CsFun01 = new CsFun01DL.CsFunction01();

        //VersionのAssemblyName.GetAssemblyName()取得
        System.Reflection.AssemblyName nAss = System.Reflection.AssemblyName.GetAssemblyName(strFileName);
        if (nAss != null)
        {
          m_CsFun01Ver[0] = nAss.Version.Major;
          m_CsFun01Ver[1] = nAss.Version.Minor;
          m_CsFun01Ver[2] = nAss.Version.Build;
          m_CsFun01Ver[3] = nAss.Version.Revision;
        }
      }

      // These assignments fix the mapping from list position to button used by ProcSetupButton and
      // ProcDragDrop.
      m_Buttons[0] = btLinkNum0;
      m_Buttons[1] = btLinkNum1;
      m_Buttons[2] = btLinkNum2;
      m_Buttons[3] = btLinkNum3;

      // The macro name stays fixed; SetCramMacro sets its folder each time a list is read or saved
      // and pushes it to the helper.
      m_CramMacro.MacroName = "::CramFolder:";
      m_CramMacro.FolderName = "";
    }

    //--------------------------------------
    //ドキュメント終了※ファイルメニュー「終了」
    private void meExit_Click(object sender, EventArgs e)
    {
      // Goes through Form1_FormClosing, so the unsaved-changes prompt can still cancel the exit.
      this.Close();
    }

    //--------------------------------------
    /*	メニュークリック時のフォーム表示後に操作をする場合。
		
			b-1) メニュークリック
			b-2) Form1_Shown
			b-3) ファイル読込
    */
    private void Form1_Shown(object sender, EventArgs e)
    {
      // Unregistered start: TopMost is dropped so the modal prompt is not hidden behind this
      // window, the prompt is placed just below this window's top edge, and a return code of -1
      // closes the form.
      if (m_flgRgt == false)
      {
        //パスワードダイアログボックスの設定//2024/10/16
        TopMost = false;
        var fNonReg = new nobNonRegistDlg.NonRegistDlg();
        fNonReg.RandumKeta = 3;
        fNonReg.SoftName = "CramLinkCS(リンクの箱詰)";
        fNonReg.ReadMeName = "CramLinkCS.txt";
        fNonReg.Discliption = "※「DocLaunCS」と同一パスワードで使用できます!!。";

        fNonReg.LeftPos = this.Left;
        fNonReg.TopPos = this.Top + 52;
        fNonReg.ShowDialog();
        int iRet = fNonReg.RetCodeDlg;

        if (iRet == -1) this.Close();

        TopMost = m_Cfgs.TopMost;
      }

      //Cramフォルダマクロの登録→動的に追加するパターン 2024/10/17
      SetCramMacro(m_CmdPathName);

      //コマンドラインのCram(リンクの箱詰ファイル)読込み 2024/10/17
      if (m_CmdPathName.Length > 0)
      {//起動時にファイルパスがあった場合⇒Form1_Loadで設定されたm_CmdPathName 2024/10/17
        // The saved geometry is zeroed before the read, so position values missing from the .cram
        // file end up as defaults in ProcInitLoad. If the read fails, m_Cfgs is put back to this
        // zeroed state but ProcInitLoad is skipped, so the window keeps the geometry from
        // Form1_Load.
        m_Cfgs.left = 0;
        m_Cfgs.top = 0;
        m_Cfgs.width = 0;
        m_Cfgs.height = 0;

        // ReadCramLink returns 0 only when the file's root end tag was reached; any other result
        // leaves the previous list in place.
        int iRet = ReadCramLink(m_CmdPathName);//リンクの箱詰ファイルの読込み

        if (iRet == 0) ProcInitLoad();//変数m_Cfgs値でフォーム位置を合わせる
      }

      // The timer is started only after the settings and the list are loaded, and its ticks stay
      // idle until m_StartFlg is set below.
      timer1.Enabled = true;//Timerを始動させる//2024/10/18

      if (m_CmdAutoStart == true)
      {
        // Auto-start begins at the first list entry. With one waiting tick, task 1 fires on the
        // second tick that reaches it, about two seconds at the 1000 ms interval.
        m_CmdAutoPoint = 0;//ポインタ切り離し場所設定：ドキュメント先頭
        SetTimerTask(1, 1);//起動時、自起動動作のSetTimerTask 2024/10/18
      }

      m_StartFlg = true;//起動時ダイアログ処理完了//Define処理中に念のための措置//2024/10/18
    }
    //--------------------------------------
    private void SetCramMacro(string CramPath)
    {
      //Cramフォルダマクロの登録→動的に追加するパターン 2024/10/17
      m_CramMacro.FolderName = "";

      //リンクの箱詰:標準フォルダ
      if (m_Cfgs.StdFolder.Length > 0)
      {
        // The configured standard folder is only the fallback; an existing list file checked next
        // overrides it, and with neither the macro folder stays empty.
        m_CramMacro.FolderName = m_Cfgs.StdFolder;
      }

      //リンクの箱詰:開かれたファイル(あればそっちを優先)
      if ((CramPath.Length > 0) && (System.IO.File.Exists(CramPath) == true))
      {
        // Example: "D:\lists\work.cram" splits into Media "D:" and Folder "\lists", so the macro
        // folder becomes "D:\lists".
        structSPLITPATH sptSub = new structSPLITPATH(CramPath);
        SplitPath(ref sptSub);
        m_CramMacro.FolderName = sptSub.Media + sptSub.Folder;
      }

      //マクロリストにない場合は追加/あった場合は変数を変更する 2024/10/17
      m_CsFun01.MacroListUpdate(m_CramMacro);
    }

    //--------------------------------------
    private void Form1_Load(object sender, EventArgs e)
    {
      //環境ファイルの読み込み 2024/10/15
      string strCfgPath = Application.StartupPath + "\\" + m_CfgFileName;
      // ReadCfg runs before anything reads m_Cfgs; without the file the struct keeps its
      // initializer values.
      if (System.IO.File.Exists(strCfgPath) == true)
      {
        ReadCfg(strCfgPath);//環境ファイルの読み込み
      }

      //環境変数CfgsをDefault値で合わせる//2024/10/15
      this.Left = m_Cfgs.DefPosition.X;
      this.Top = m_Cfgs.DefPosition.Y;
      // The window starts at minimum size; ProcInitLoad below replaces this with saved geometry
      // that is large enough.
      this.Width = this.MinimumSize.Width;
      this.Height = this.MinimumSize.Height;

      //Screenオブジェクトに各スクリーンの情報を配列で格納 2024/10/16
      Screen[] scrs = Screen.AllScreens;
      // The screen size is rebuilt from zero. Example with ScreenPrmOnly off and a 1920-wide
      // primary beside a 1280-wide second screen: width 3200, height from the primary only, so a
      // saved position below the primary's height falls back to the default even on a taller
      // second screen.
      m_ScreenSize.Width = 0;
      m_ScreenSize.Height = 0;

      //スクリーンの大きさ※プライマリスクリーンのみ 2024/10/16
      if (m_Cfgs.ScreenPrmOnly == true)
      {
        // If no screen reports itself primary, both values stay 0 and ProcInitLoad falls back to
        // the default position on both axes for any saved position.
        for (int i = 0; i < scrs.Length; i++)
        {
          if (scrs[i].Primary == true)
          {
            m_ScreenSize.Width = scrs[i].WorkingArea.Width;
            m_ScreenSize.Height = scrs[i].WorkingArea.Height;
            break;
          }
        }
      }

      //プライマリスクリーンからの横並べ※縦で隙間が出る場合あり、条件をできない 2024/10/16
      if (m_Cfgs.ScreenPrmOnly == false)
      {
        for (int i = 0; i < scrs.Length; i++)
        {
          if (scrs[i].Primary == true)
          {
            m_ScreenSize.Width += scrs[i].WorkingArea.Width;
            m_ScreenSize.Height = scrs[i].WorkingArea.Height;
          }
          else
          {
            m_ScreenSize.Width += scrs[i].WorkingArea.Width;
          }
        }
      }

      //環境変数CfgsをDefault値で合わせる//2024/10/15
      ProcInitLoad();

      //TopMostの初期状態に合わせる 2024/10/20
      TopMost = m_Cfgs.TopMost;

      //ミニマムサイズ指定がある場合 2024/10/20
      if (m_Cfgs.FlgMiniHeight == true)
      {
        this.Height = this.MinimumSize.Height;
      }

      //コマンドラインからの起動※/でスラッシュを指定
      int iCmdCnt = Environment.GetCommandLineArgs().Length;
      string strCommand;
      // Index 0 is the program path, which matches neither rule. Arguments are lowercased and
      // trimmed first, so "/G=ON" also works and the stored .cram path is the lowercased form;
      // when several existing .cram files are given, the last one wins.
      for (int i = 0; i < iCmdCnt; i++)
      {
        strCommand = Environment.GetCommandLineArgs()[i].ToLower();
        strCommand = strCommand.Trim();

        if ((strCommand == "/g=on") || (strCommand == "/g"))
        {
          m_CmdAutoStart = true;//起動時に自起動(起動時のみ)⇒Form1_Load()で判定 2024/10/17
        }
        else if ((strCommand.EndsWith(".cram") == true) && (System.IO.File.Exists(strCommand) == true))
        {
          m_CmdPathName = strCommand;
        }
      }

      // Without a command-line list the window is kept at minimum height whatever height was
      // saved.
      if (m_CmdPathName.Length == 0)
      {
        this.Height = this.MinimumSize.Height;
      }

      //ユーザ登録の読み込み 2024/10/18
      string strRgtPath = Application.StartupPath + "\\" + m_FileNameRgt;
      selnoFen.CPassWord objPass = new selnoFen.CPassWord(m_PassMask);

      // The password library's version is shown only when it reports exactly three parts.
      int[] iVerNum = objPass.Vernum;
      if (iVerNum.GetLength(0) == 3)
      {
        m_PassVersion = string.Format("{0:d}.{1:d2}.{2:d}", iVerNum[0], iVerNum[1], iVerNum[2]);
      }

      string strRgtName = "";
      string strMdsKey = "";
      //ユーザ情報の読込み 2024/10/18
      if (objPass.ReadRgt(strRgtPath, ref strRgtName, ref strMdsKey) == 0)
      {
        // ReadRgt returning 0 counts as registered; any other value leaves m_flgRgt false and
        // Form1_Shown shows the prompt.
        m_flgRgt = true;
        m_UsrName = strRgtName;
      }

      //Function.dllの初期処理、フォルダマクロリストの作成等 2024/10/15
      m_CsFun01.AppStartupFolder = Application.StartupPath;
      // Must follow the startup-folder assignment and run before Form1_Shown registers the
      // list-folder macro with the same object.
      m_CsFun01.DllStartSetup();

      //EXE競馬のTOOLパス名初期登録 2024/10/18
      if (m_WebToolPathName.Length == 0)
      {
        // Search order: the 32-bit program folder path, then the native one, then the bare file
        // name, which is left to the system's search when started.
        if (System.IO.File.Exists(@"C:\Program Files (x86)\Internet Explorer\iexplore.exe") == true)
        {
          m_WebToolPathName = @"C:\Program Files (x86)\Internet Explorer\iexplore.exe";
        }
        else if (System.IO.File.Exists(@"C:\Program Files\Internet Explorer\iexplore.exe") == true)
        {
          m_WebToolPathName = @"C:\Program Files\Internet Explorer\iexplore.exe";
        }
        else
        {
          m_WebToolPathName = @"iexplore.exe";
        }
      }

      //Timerの初期化 2024/10/17
      timer1.Enabled = false;
      // Replaces the designer's 200 ms, so delays given to SetTimerTask count one-second ticks.
      timer1.Interval = 1000;//1秒のインターバル//分解能
      // Every slot starts idle with no delay.
      for (int i = 0; i < TTCNT; i++)
      {
        ClearTimerTask(i);//Timerタスクの初期化
      }
    }
    //--------------------------------------
    private void ProcInitLoad()
    {
      /*
       * b-4)ProcInitLoad
       * 環境設定変数にフォームのパラメタを入れている（flgClipOnの変更はここにはない）
       * ドキュメントリストにフォームのパラメタを入れている/読込み
       */

      //位置、サイズ、JOB番号等の初期処理 2024/10/15

      //左位置指定がない場合、中央位置を指定.右下にボタンが隠れるようではまずいので条件を設ける 2024/10/16
      if ((m_Cfgs.left + BTSKIP >= m_ScreenSize.Width) || (m_Cfgs.top + BTSKIP >= m_ScreenSize.Height))
      {
        // Example on a 1920 x 1040 working area: a saved left of 1900 gives 1930 >= 1920, so the
        // window goes to the default position on both axes instead of appearing almost off screen.
        this.Left = m_Cfgs.DefPosition.X;
        this.Top = m_Cfgs.DefPosition.Y;
      }
      else
      {//調整 2024/10/16
        // Zero or negative values count as no saved position, and each axis falls back on its own:
        // a list read with TopPos 0 and LeftPos 300 keeps left 300 but takes the default top.
        if (m_Cfgs.left > 0)
        {
          this.Left = m_Cfgs.left;
        }
        else
        {
          this.Left = m_Cfgs.DefPosition.X;
        }
        if (m_Cfgs.top > 0)
        {
          this.Top = m_Cfgs.top;
        }
        else
        {
          this.Top = m_Cfgs.DefPosition.Y;
        }
      }

      //プロジェクトウインドウサイズ指定がない場合、環境設定値を設定.設定があっても最小サイズに満たない場合最小サイズ指定
      //環境設定m_Cfgsの初期設定は初期化子で実施//初期化子を00で設定した場合のため更新 2024/10/16
      if (m_Cfgs.width >= this.MinimumSize.Width)
      {
        // Sizes below MinimumSize (260 x 220), including the zeros left when a list file has none,
        // are raised to the minimum.
        this.Width = m_Cfgs.width;
      }
      else
      {
        this.Width = this.MinimumSize.Width;
      }

      //環境設定m_Cfgsの初期設定は初期化子で実施//初期化子を00で設定した場合のため更新 2024/10/16
      if (m_Cfgs.height >= this.MinimumSize.Height)
      {
        this.Height = m_Cfgs.height;
      }
      else
      {
        this.Height = this.MinimumSize.Height;
      }

      //ドキュメントリスト名があって初めてタイトルバー[]表示できるようにする//2024/10/18
      if (m_DocListName.Length > 0)
      {
        // The title shows the list name in brackets once the list has one, otherwise the program
        // version.
        this.Text = string.Format("{0} [{1}]", m_ProjectName, m_DocListName);
      }
      else
      {//先に表示させてしまう 2024/10/18
        this.Text = string.Format("{0} Ver.{1}", m_ProjectName, m_ProjectVer);
      }

      //変数m_DocList値を反映させてる
      ProcSetupButton();

    }

    //--------------------------------------
    private Color GetActionColor(string ActionCmd)
    {
      Color csRet = Color.Black;
      /*機能名：行動(Action)表示色//2024/10/18 */

      int i = 0;
      // Names are compared exactly. When none matches, the loop leaves i equal to
      // m_ActionCmd.Length, which indexes the extra last color. Example: "web" stops at 3 and
      // gives Red; a user-defined action name runs to 4 and gives Green.
      for (; i < m_ActionCmd.Length; i++)
      {
        if (ActionCmd == m_ActionCmd[i]) break;
      }

      csRet = m_ActionColor[i];

      return csRet;
    }
    //--------------------------------------
    private void ProcSetupButton()
    {
      /*機能名：行動(Action)表示色//2024/10/18 */

      //LinkNumN(ドロップダウンリスト)初期化
      cbLinkNumN.Items.Clear();
      //ボタンの初期化
      RemoveAllButton();

      //定義ボタン処理
      for (int i = 0; i < BTCNT; i++)
      {
        //リストのドキュメントの属性情報を得る
        CFileDoc objDocSet = m_DocList.Select(i);//ドキュメントリストから得る 2024/10/16

        //得られた属性情報からボタンにセットする
        if (objDocSet.TitleName.Length == 0)
        {
          // An entry with an empty title shows as unset with its index, and the button color goes
          // back to black.
          m_Buttons[i].Text = "未設定:" + i.ToString();
          m_Buttons[i].ForeColor = Color.Black;
        }
        else
        {
          // Example: title "Report" with both flags shows as "☆ Report ★"; the same marked text
          // goes into the drop-down, and MakeAddButtonSetup later copies it onto rebuilt buttons.
          string strTitle = objDocSet.TitleName;
          if (objDocSet.FlgStart == true)
          {
            strTitle = strTitle.Insert(0, "☆ ");
          }
          if (objDocSet.FlgEnd == true)
          {
            strTitle = strTitle + " ★";
          }

          m_Buttons[i].Text = strTitle;
          m_Buttons[i].ForeColor = GetActionColor(objDocSet.ActionName);
        }
      }

      //定義ボタン以外の処理
      int iCount = m_DocList.Count;

      // Zero or negative when the list has no entries past the fixed buttons; then no run-time
      // buttons are made and the drop-down stays empty.
      m_BtAddcnt = iCount - BTCNT;

      if (m_BtAddcnt > 0)
      {
        // Drop-down item k and run-time button k both stand for list entry BTCNT + k, and the
        // click handlers rely on that pairing to find the list index.
        m_ButtonAdds = new Button[m_BtAddcnt];
        for (int i = BTCNT; i < iCount; i++)
        {
          //リストのドキュメントの属性情報を得る
          CFileDoc objDocSet = m_DocList.Select(i);//ドキュメントリストから得る 2024/10/16

          //得られた属性情報からボタンにセットする
          string strTitle = objDocSet.TitleName;

          if (objDocSet.FlgStart == true)
          {
            strTitle = strTitle.Insert(0, "☆ ");
          }
          if (objDocSet.FlgEnd == true)
          {
            strTitle = strTitle + " ★";
          }

          cbLinkNumN.Items.Add(strTitle);
          MakeAddButton(i - BTCNT, strTitle, GetActionColor(objDocSet.ActionName));
        }

        //ドロップダウンリストの初期化
        cbLinkNumN.SelectedIndex = 0;
      }
    }
    //--------------------------------------
    private void MakeAddButtonSetup()
    {//ボタン作り直し
      // Rebuilds the run-time buttons from the drop-down texts rather than from m_DocList, all in
      // black; entries added by a file drop use the "open" action, whose color is black as well.
      RemoveAllButton();
      if (cbLinkNumN.Items.Count > 0)
      {
        m_BtAddcnt = cbLinkNumN.Items.Count;
        m_ButtonAdds = new Button[m_BtAddcnt];
        for (int i = 0; i < m_BtAddcnt; i++)
        {
          string strTitle = cbLinkNumN.Items[i].ToString();
          MakeAddButton(i, strTitle, Color.Black);
        }
      }
    }
    //--------------------------------------
    private void MakeAddButton(int BtNum, string Title, Color Forecolor)
    {
      // Size comes from the first fixed button and Y grows by BTSKIP per button from BTOFFSET,
      // which btAddLink_Click reads back to find the index. The caller must have sized
      // m_ButtonAdds to hold BtNum.
      m_ButtonAdds[BtNum] = new Button();
      m_ButtonAdds[BtNum].Size = m_Buttons[0].Size;
      m_ButtonAdds[BtNum].Location = new Point(12, BtNum * BTSKIP + BTOFFSET); //BTOFFSETからBTSKIPだけYに加算してく 2024/10/18
      m_ButtonAdds[BtNum].Text = Title;
      m_ButtonAdds[BtNum].ForeColor = Forecolor;
      this.Controls.Add(m_ButtonAdds[BtNum]);
      //ボタンのプロパティ設定はControls.Addの後に実施する
      m_ButtonAdds[BtNum].Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);//ボタンのAnchor設定 2024/10/17
      m_ButtonAdds[BtNum].Enabled = true;
      m_ButtonAdds[BtNum].Click += new EventHandler(btAddLink_Click);
    }
    //--------------------------------------
    private void MakeAddButton(int BtNum, string Title)
    {
      // Same as the overload above but keeps the default text color.
      m_ButtonAdds[BtNum] = new Button();
      m_ButtonAdds[BtNum].Size = m_Buttons[0].Size;
      m_ButtonAdds[BtNum].Location = new Point(12, BtNum * BTSKIP + BTOFFSET); //BTOFFSETからBTSKIPだけYに加算してく 2024/10/18
      m_ButtonAdds[BtNum].Text = Title;
      this.Controls.Add(m_ButtonAdds[BtNum]);
      //ボタンのプロパティ設定はControls.Addの後に実施する
      m_ButtonAdds[BtNum].Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);//ボタンのAnchor設定 2024/10/17
      m_ButtonAdds[BtNum].Enabled = true;
      m_ButtonAdds[BtNum].Click += new EventHandler(btAddLink_Click);
    }
    //--------------------------------------
    private void RemoveAllButton()
    {
      // Only buttons still in Controls are removed. The array is then replaced by an empty one and
      // the count set to 0, so callers must allocate a new array before MakeAddButton.
      int iCount = m_ButtonAdds.Length;
      for (int i = 0; i < iCount; i++)
      {
        if (this.Controls.Contains(m_ButtonAdds[i]) == true)
        {
          this.Controls.Remove(m_ButtonAdds[i]);
        }
      }

      m_BtAddcnt = 0;
      m_ButtonAdds = new Button[m_BtAddcnt];
    }
    //--------------------------------------
    private void meVersion_Click(object sender, EventArgs e)
    {
      // The dialog opens just right of and below this window's corner. TopMost is dropped during
      // the modal call and restored from the settings afterwards, the same pattern the other
      // dialogs here use.
      VersionDlg fVer = new VersionDlg();

      fVer.LeftDlg = this.Left + 38;//2024/10/15
      fVer.TopDlg = this.Top + 6;   //2024/10/15
      fVer.PassVersion = m_PassVersion;

      fVer.CsFun01DLVersion = string.Format("{0:d}.{1:d2}.{2:d}  {3:d}", m_CsFun01Ver[0], m_CsFun01Ver[1], m_CsFun01Ver[2], m_CsFun01Ver[3]);

      TopMost = false;
      fVer.ShowDialog();
      TopMost = m_Cfgs.TopMost;//2024/10/20
    }
    //--------------------------------------
    private void ProcDragDrop(int PosNum, DragEventArgs e)
    {
      //ドキュメントの指定。
      if ((PosNum >= 0) && (PosNum < BTCNT))
      {
        // Only drops on the fixed buttons change anything. The path is stored as dropped and
        // always gets the "open" action.
        CFileDoc DocSet = new CFileDoc();//2024/10/16

        string[] strList = (string[])(e.Data.GetData(DataFormats.FileDrop));
        int iMax = strList.GetLength(0);

        if (iMax > 0)
        {
          DocSet.DocPathName = strList[0];//1行目のみを対象とする(MULなし)
          DocSet.ActionName = "open";
          structSPLITPATH sptChr = new structSPLITPATH(DocSet.DocPathName);
          SplitPath(ref sptChr);

          // Example: "C:\docs\plan.v2.xlsx" gives FileShi "plan.v2" and Ext "xlsx", so both names
          // become "plan.v2.xlsx"; the folder "C:\docs\old" has no extension and keeps "old".
          if (sptChr.Ext.Length > 0)
          {
            DocSet.DocName = sptChr.FileShi + "." + sptChr.Ext;
            DocSet.TitleName = sptChr.FileShi + "." + sptChr.Ext;
          }
          else
          {
            DocSet.DocName = sptChr.FileShi;
            DocSet.TitleName = sptChr.FileShi;
          }

          // Replaces the entry at that position and marks the list unsaved.
          m_DocList.SelectSet(PosNum, DocSet);
          m_Buttons[PosNum].Text = DocSet.TitleName;

          m_ExitFlg = true;//最新データは保存されてない 2024/10/16
        }
      }
    }
    //--------------------------------------
    private void ProcDragEnter(DragEventArgs e)
    {
      // Only file-system drops are accepted; anything else gets the no-drop effect, so DragDrop
      // never runs for it.
      if (e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        e.Effect = DragDropEffects.Copy;
      }
      else
      {
        e.Effect = DragDropEffects.None;
      }
    }
    //--------------------------------------
    public void SptSplitPath(ref structSPLITPATH spath)
    {
      // Public pass-through so code outside this class can split paths the same way.
      SplitPath(ref spath);
    }
    //--------------------------------------
    private void SplitPath(ref structSPLITPATH spath)
    {//パス名の分解
      // A leading "\\" makes Split produce two empty parts; iNetcode skips them, so Media becomes
      // "\\server" instead of an empty string.
      int iNetcode = 0;

      spath.Media = "";
      spath.Folder = "";
      spath.FileShi = "";
      spath.Ext = "";

      if (spath.Path.StartsWith(@"\\") == true)
      {
        iNetcode = 2;
      }

      // Kind -1 means unknown and is resolved here: 0 for an existing folder, 1 for an existing
      // file, and it stays -1 when the path exists as neither.
      if(spath.Kind == -1)
      {
        if(System.IO.Directory.Exists(spath.Path) == true)
        {
          spath.Kind = 0;
        }
        else if(System.IO.File.Exists(spath.Path) == true)
        {
          spath.Kind = 1;
        }
      }

      // Example: "\\srv\share\dir\f.txt" splits into "", "", "srv", "share", "dir", "f.txt" (6
      // parts), giving Media "\\srv", Folder "\share\dir", FileShi "f" and Ext "txt".
      string[] strSubA = spath.Path.Split('\\');
      int iMaxA = strSubA.Length;

      // A path with fewer than two parts after any network prefix, such as a bare "file.txt",
      // leaves all four parts empty.
      if (iMaxA >= iNetcode + 2)
      {
        if (iNetcode == 0)
        {
          spath.Media = strSubA[iNetcode];
        }
        else
        {
          spath.Media = "\\\\" + strSubA[iNetcode];
        }

        string strName = strSubA[iMaxA - 1];

        // Only the last dot separates the extension and earlier dots stay in FileShi: "a.tar.gz"
        // gives FileShi "a.tar" and Ext "gz". A name like ".hoge" is handled below, and a trailing
        // backslash leaves the name empty.
        string[] strSubB = strName.Split('.');
        int iMaxB = strSubB.Length;

        if (iMaxB >= 2)
        {
          spath.Ext = strSubB[iMaxB - 1];

          for (int i = 0; i < iMaxB - 1; i++)
          {
            if (i == 0)
            {
              spath.FileShi = spath.FileShi + strSubB[i];
            }
            else
            {
              spath.FileShi = spath.FileShi + "." + strSubB[i];
            }
          }

          //拡張子のみ .で始まるファイルの場合、拡張子.hogeとなった場合への対応　2024/5/3
          if((spath.FileShi.Length == 0) && (spath.Ext.Length > 0))
          {
            spath.FileShi = "." + spath.Ext;
            spath.Ext = "";
          }
        }
        else
        {
          spath.FileShi = strName;
        }

        // Folder collects the parts between Media and the name, each with a leading backslash, so
        // Media + Folder rebuilds the parent path. Example: "C:\a\b\c.txt" gives Media "C:" and
        // Folder "\a\b"; "C:\c.txt" gives an empty Folder.
        if (iMaxA >= iNetcode + 3)
        {
          for (int i = iNetcode + 1; i < iMaxA - 1; i++)
          {
            spath.Folder = spath.Folder + "\\";
            spath.Folder = spath.Folder + strSubA[i];
          }
        }
        else
        {
          spath.Folder = "";
        }
      }

      // Every part ends non-null, so callers can test Length without null checks.
      if (spath.Media == null) spath.Media = "";
      if (spath.Folder == null) spath.Folder = "";
      if (spath.FileShi == null) spath.FileShi = "";
      if (spath.Ext == null) spath.Ext = "";
    }
    //--------------------------------------
    private void btLinkNum0_DragEnter(object sender, DragEventArgs e)
    {
      // All four fixed buttons share this accept test; their drop handlers differ only in the
      // position they pass.
      ProcDragEnter(e);
    }
    //--------------------------------------
    private void btLinkNum1_DragEnter(object sender, DragEventArgs e)
    {
      ProcDragEnter(e);
    }
    //--------------------------------------
    private void btLinkNum2_DragEnter(object sender, DragEventArgs e)
    {
      ProcDragEnter(e);
    }
    //--------------------------------------
    private void btLinkNum3_DragEnter(object sender, DragEventArgs e)
    {
      ProcDragEnter(e);
    }
    //--------------------------------------
    private void btLinkNum0_DragDrop(object sender, DragEventArgs e)
    {
      ProcDragDrop(0, e);
    }
    //--------------------------------------
    private void btLinkNum1_DragDrop(object sender, DragEventArgs e)
    {
      ProcDragDrop(1, e);
    }
    //--------------------------------------
    private void btLinkNum2_DragDrop(object sender, DragEventArgs e)
    {
      ProcDragDrop(2, e);
    }
    //--------------------------------------
    private void btLinkNum3_DragDrop(object sender, DragEventArgs e)
    {
      ProcDragDrop(3, e);
    }
    //--------------------------------------
    public int SptProcExtSerch(string Ext, ref string Tool, ref string Para)
    {
      // Fills Tool and Para from the matching InTools entry for an index, from the folder tool for
      // -2, and leaves both unchanged for -1.
      int iRet = ProcExtSerch(Ext);
      if (iRet >= 0)
      {
        Tool = m_Cfgs.InTools[iRet].ToolPathName;
        Para = m_Cfgs.InTools[iRet].ToolPara;
      }
      else if(iRet == -2)
      {
        Tool = m_Cfgs.FolderTool.ToolPathName;
        Para = m_Cfgs.FolderTool.ToolPara;
      }

      return iRet;
    }
    //--------------------------------------
    private int ProcExtSerch(string Ext)
    {
      //拡張子とツールのサーチ 2024/10/17
      int iRet = -1;
      
      // The extension is lowercased here and each InTools extension below, so matching ignores
      // case; the first matching entry wins.
      string strExt = Ext.ToLower();
      string strSub = m_CsFun01.GetRealPathName1st(m_Cfgs.FolderTool.ToolPathName);

      // "\" is the folder marker from ActionOpen. -2 is returned only when the configured folder
      // tool really exists. Otherwise the marker falls through to the InTools search.
      if((strExt == @"\") && (System.IO.File.Exists(strSub) == true))
      {
        iRet = -2;
      }
      else
      {
        int iMax = m_Cfgs.InTools.Length;

        for (int i = 0; i < iMax; i++)
        {
          if (m_Cfgs.InTools[i].Ext.ToLower() == strExt)
          {
            iRet = i;
            break;
          }
        }
      }

      return iRet;
    }

    //---------------------------------------------
    private bool OpenDocButton(int PosNum)
    {
      //ドキュメント実行
      bool bRet = false;

      int iRet = 0;
      string strFolder = "";

      // Ctrl-click path for fixed buttons: a folder opens itself, and a file is reduced to its
      // parent folder, which then opens in the folder tool.
      if ((PosNum >= 0) && (PosNum < BTCNT))
      {
        CFileDoc DocSet = m_DocList.Select(PosNum);

        //マクロ変換パスを得る
        string strSub = (string)m_CsFun01.GetRealPathName2nd(DocSet.DocPathName).RetObject;

        if (System.IO.Directory.Exists(strSub) == true)
        {
          strFolder = strSub;
        }
        else if (System.IO.File.Exists(strSub) == true)
        {
          structSPLITPATH sptSub = new structSPLITPATH(strSub);
          SplitPath(ref sptSub);
          strFolder = sptSub.Media + sptSub.Folder;
        }

        // A link that resolves to nothing existing opens nothing and returns false without a
        // sound; a tool that fails to start plays the error sound.
        if (strFolder.Length > 0)
        {
          structTool strToolSub = SetActionFolder(strFolder);
          iRet = RunProgTool(strToolSub.ToolPathName, strToolSub.ToolPara, 0);
          if (iRet == 0)
          {
            bRet = true;
          }
          else
          {
            PlaySoundWav("Dame");
          }
        }
      }

      return bRet;
    }

    //---------------------------------------------
    private bool OpenDocButton(int BtCnt, int CbIndex)
    {
      //ドキュメント実行
      bool bRet = false;

      int iRet = 0;
      string strFolder = "";

      // The list index is the fixed-button count plus the drop-down position, so BtCnt 4 and
      // CbIndex 2 reach entry 6; unlike the overload above, the bound is the whole list length.
      int iCoupleCnt = BtCnt + CbIndex;

      if ((iCoupleCnt >= 0) && (iCoupleCnt < m_DocList.Count))
      {
        CFileDoc DocSet = m_DocList.Select(iCoupleCnt);

        //マクロ変換パスを得る
        string strSub = (string)m_CsFun01.GetRealPathName2nd(DocSet.DocPathName).RetObject;

        if (System.IO.Directory.Exists(strSub) == true)
        {
          strFolder = strSub;
        }
        else if (System.IO.File.Exists(strSub) == true)
        {
          structSPLITPATH sptSub = new structSPLITPATH(strSub);
          SplitPath(ref sptSub);
          strFolder = sptSub.Media + sptSub.Folder;
        }

        if (strFolder.Length > 0)
        {
          structTool strToolSub = SetActionFolder(strFolder);
          iRet = RunProgTool(strToolSub.ToolPathName, strToolSub.ToolPara, 0);
          if (iRet == 0)
          {
            bRet = true;
          }
          else
          {
            PlaySoundWav("Dame");
          }
        }
      }

      return bRet;
    }
    //--------------------------------------
    private void btLinkNum0_Click(object sender, EventArgs e)
    {
      //Ctrl押下時はドキュメントのフォルダを開く 2024/10/17
      if (m_CtrlKeyDown == true)
      {
        // With Ctrl held the entry's folder opens instead of its action running, and the flag is
        // cleared so the next click runs normally unless another key event sets it again.
        OpenDocButton(0);
        m_CtrlKeyDown = false;
        return;
      }

      ProcButton2nd(0);
    }
    //--------------------------------------
    private void btLinkNum1_Click(object sender, EventArgs e)
    {
      if (m_CtrlKeyDown == true)
      {
        OpenDocButton(1);
        m_CtrlKeyDown = false;
        return;
      }

      ProcButton2nd(1);
    }
    //--------------------------------------
    private void btLinkNum2_Click(object sender, EventArgs e)
    {
      if (m_CtrlKeyDown == true)
      {
        OpenDocButton(2);
        m_CtrlKeyDown = false;
        return;
      }

      ProcButton2nd(2);
    }
    //--------------------------------------
    private void btLinkNum3_Click(object sender, EventArgs e)
    {
      if (m_CtrlKeyDown == true)
      {
        OpenDocButton(3);
        m_CtrlKeyDown = false;
        return;
      }

      ProcButton2nd(3);
    }
    //--------------------------------------
    private void meCramLinkSave_Click(object sender, EventArgs e)
    {

      // Reset clears settings left by an earlier use; no filter is set here, only the default
      // extension.
      saveFileDialog1.Reset();

      saveFileDialog1.Title = "リンクの箱詰ファイルの保存";
      string strCramFolder = m_CsFun01.GetRealPathName1st(m_Cfgs.StdFolder);
      
      // The folder of the current list is preferred, but it is only considered when the standard
      // folder also exists.
      if(System.IO.Directory.Exists(strCramFolder) == true)
      {
        saveFileDialog1.InitialDirectory = strCramFolder;

        //Cram上書きくらいだったら使えても良いのでは?　2024/5/11
        string strSubFolder = "";
        if (m_DocListPathName.Length > 0)
        {
          structSPLITPATH sptSub = new structSPLITPATH(m_DocListPathName);
          SplitPath(ref sptSub);
          strSubFolder = sptSub.Media + sptSub.Folder;
          if(System.IO.Directory.Exists(strSubFolder) == true)
          {
            saveFileDialog1.InitialDirectory = strSubFolder;
          }
        }
      }

      if (m_DocListName.Length > 0)
      {
        saveFileDialog1.FileName = m_DocListName;
      }
      else
      {
        saveFileDialog1.FileName = "無題";  // 初期ファイル名　2020/12/30
      }

      saveFileDialog1.DefaultExt = "cram";
      saveFileDialog1.OverwritePrompt = true;

      DialogResult ret = saveFileDialog1.ShowDialog();

      if (ret == DialogResult.OK)
      {
        //指定したファイルに対する処理

        string spFile = saveFileDialog1.FileName;

        structSPLITPATH sptSub = new structSPLITPATH(spFile);
        SplitPath(ref sptSub);
        // The list title is the file name without its last extension: "C:\lists\My.Set.cram" gives
        // "My.Set".
        string strCramTitle = sptSub.FileShi;

        // The current window geometry goes into m_Cfgs before writing, so the file reopens at this
        // size and place.
        m_Cfgs.top = this.Top;//現在のウインドウ位置保存 2024/10/17
        m_Cfgs.left = this.Left;//現在のウインドウ位置保存 2024/10/17
        m_Cfgs.width = this.Width;//現在のウインドウ位置保存 2024/10/17
        m_Cfgs.height = this.Height;//現在のウインドウ位置保存 2024/10/17

        int iRet = WriteCramLink(spFile, strCramTitle, m_Cfgs);
        
        // State changes only after a successful write; a failed write shows no message and keeps
        // the old name, path and unsaved flag.
        if (iRet == 0)
        {//マクロリスト更新 2024/10/17
          SetCramMacro(spFile);

          m_DocListPathName = spFile;
          m_DocListName = strCramTitle;
          this.Text = string.Format("{0} [{1}]", m_ProjectName, m_DocListName);
          m_ExitFlg = false;//最新データは保存されてる 2024/10/16
        }
      }
    }
    //--------------------------------------------
    private int WriteCramLink(string PathName, string CramTitle, structCFG Cfgs)
    {
      // Returns 0 on success and -1 if any step throws; the writer is closed in either case.
      int iRet = 0;

      System.Xml.XmlTextWriter xwCram = null;
      try
      {
        //xmlファイル 読み書き　 2024/10/17
        xwCram = new System.Xml.XmlTextWriter(PathName, Encoding.Default);
        xwCram.Formatting = Formatting.Indented;//インデント付き

        // The element names written here are exactly the ones ReadCramLink switches on; renaming
        // one on only one side drops that value when reading.
        xwCram.WriteStartDocument(true);
        xwCram.WriteStartElement("リンクの箱詰");

        xwCram.WriteStartElement("リスト管理");
        xwCram.WriteElementString("リストタイトル", CramTitle);//本体に記載されてる＝ファイル名と同じだが別にもつ//ファイル名変更されても保存されてるので設定文は保持
        xwCram.WriteElementString("TopPos", Cfgs.top.ToString());
        xwCram.WriteElementString("LeftPos", Cfgs.left.ToString());
        xwCram.WriteElementString("WidthSize", Cfgs.width.ToString());
        xwCram.WriteElementString("HeightSize", Cfgs.height.ToString());
        xwCram.WriteElementString("CramEditDlgWidth", Cfgs.CramEditDlgWidth.ToString());
        xwCram.WriteElementString("CramEditDlgHeight", Cfgs.CramEditDlgHeight.ToString());
        xwCram.WriteElementString("EditDlgTitleWidth", Cfgs.EditDlgTitleWidth.ToString());
        xwCram.WriteElementString("EditDlgPathNameWidth", Cfgs.EditDlgPathNameWidth.ToString());
        xwCram.WriteElementString("SleepTime", Cfgs.SleepTime.ToString());
        xwCram.WriteEndElement();

        xwCram.WriteStartElement("ドキュメント管理");
        // Every list entry is written, including untitled ones at the fixed positions.
        int iMax = m_DocList.Count;
        for (int i = 0; i < iMax; i++)
        {
          CFileDoc objSub = m_DocList.Select(i);

          xwCram.WriteStartElement("ドキュメント属性");
          xwCram.WriteElementString("DocPathName", objSub.DocPathName);
          xwCram.WriteElementString("DocName", objSub.DocName);
          xwCram.WriteElementString("TitleName", objSub.TitleName);
          xwCram.WriteElementString("ActionName", objSub.ActionName);
          // Flags are written as a mark or "-"; the reader treats any text other than "-" as set.
          if (objSub.FlgStart == true)
          {
            xwCram.WriteElementString("FlgStart", "☆");
          }
          else
          {
            xwCram.WriteElementString("FlgStart", "-");
          }

          if (objSub.FlgEnd == true)
          {
            xwCram.WriteElementString("FlgEnd", "★");
          }
          else
          {
            xwCram.WriteElementString("FlgEnd", "-");
          }
          xwCram.WriteEndElement();
        }
        xwCram.WriteEndElement();

        xwCram.WriteEndElement();
      }
      catch (Exception)
      {
        iRet = -1;
      }

      if (xwCram != null)
      {
        xwCram.Close();
      }

      return iRet;
    }
    //----------------------------------------
    private int ReadCramLink(string PathName)
    {
      // Starts at 1, so a file whose root is never found or never closed counts as failed: only
      // the root end tag sets 0.
      int iRet = 1;

      bool bFlg = false;

      CFileDoc DocSub = new CFileDoc();
      System.Xml.XmlTextReader xrCram = null;

      // A file that is not read to its end leaves the current list, its name and settings as they were.
      CFileDocList DocListOld = m_DocList;
      string strDocListNameOld = m_DocListName;
      string strDocListPathNameOld = m_DocListPathName;
      structCFG CfgsOld = m_Cfgs;

      try
      {
        xrCram = new System.Xml.XmlTextReader(PathName);
        // With no resolver, external resources referenced by the file are not resolved while
        // reading.
        xrCram.XmlResolver = null;

        // Scans until an element with the root name appears; a file without one ends the loop with
        // bFlg false and iRet still 1.
        while (xrCram.Read())
        {
          if (xrCram.NodeType == System.Xml.XmlNodeType.Element)
          {
            if (xrCram.Name == "リンクの箱詰")
            {
              bFlg = true;
              break;
            }
          }
        }

        // The current list is replaced only after the root element has been found. A file with the
        // wrong root leaves the loaded links untouched. A failure after this point puts the old list
        // back.
        if (bFlg == true)
        {
          //毎回初期処理
          m_DocList = new CFileDocList();

          while (xrCram.Read())
          {
            if (xrCram.NodeType == System.Xml.XmlNodeType.Element)
            {
              switch (xrCram.Name)
              {
                case "リスト管理":
                  // Position and column widths are zeroed when the settings block starts, so
                  // values missing from the file stay 0 and ProcInitLoad replaces the geometry
                  // with defaults; edit-dialog size and sleep time keep their previous values when
                  // absent.
                  m_Cfgs.top = 0;
                  m_Cfgs.left = 0;
                  m_Cfgs.width = 0;
                  m_Cfgs.height = 0;
                  m_Cfgs.EditDlgTitleWidth = 0;
                  m_Cfgs.EditDlgPathNameWidth = 0;
                  break;
                case "リストタイトル":
                  // The title is taken from inside the file, not from its name, and the recorded
                  // path is the one passed in.
                  m_DocListName = xrCram.ReadString();
                  m_DocListPathName = PathName;
                  break;
                case "TopPos":
                  // int.Parse throws on a non-numeric value, which lands in the catch and brings
                  // back the previous state.
                  m_Cfgs.top = int.Parse(xrCram.ReadString());
                  break;
                case "LeftPos":
                  m_Cfgs.left = int.Parse(xrCram.ReadString());
                  break;
                case "WidthSize":
                  m_Cfgs.width = int.Parse(xrCram.ReadString());
                  break;
                case "HeightSize":
                  m_Cfgs.height = int.Parse(xrCram.ReadString());
                  break;
                case "CramEditDlgWidth":
                  m_Cfgs.CramEditDlgWidth = int.Parse(xrCram.ReadString());
                  break;
                case "CramEditDlgHeight":
                  m_Cfgs.CramEditDlgHeight = int.Parse(xrCram.ReadString());
                  break;
                case "EditDlgTitleWidth":
                  m_Cfgs.EditDlgTitleWidth = int.Parse(xrCram.ReadString());
                  break;
                case "EditDlgPathNameWidth":
                  m_Cfgs.EditDlgPathNameWidth = int.Parse(xrCram.ReadString());
                  break;
                case "SleepTime":
                  m_Cfgs.SleepTime = int.Parse(xrCram.ReadString());
                  break;


                case "ドキュメント属性":
                  // Each document block starts a fresh object, filled by its child elements and
                  // added to the list when the block's end tag arrives.
                  DocSub = new CFileDoc();
                  break;
                case "DocPathName":
                  DocSub.DocPathName = xrCram.ReadString();
                  break;
                case "DocName":
                  DocSub.DocName = xrCram.ReadString();
                  break;
                case "TitleName":
                  DocSub.TitleName = xrCram.ReadString();
                  break;
                case "ActionName":
                  DocSub.ActionName = xrCram.ReadString();
                  break;
                case "FlgStart":
                  // Any text other than "-" sets the flag; a flag element missing from a block
                  // leaves the new object's default.
                  if (xrCram.ReadString() != "-") DocSub.FlgStart = true;
                  break;
                case "FlgEnd":
                  if (xrCram.ReadString() != "-") DocSub.FlgEnd = true;
                  break;

              }
            }
            else if (xrCram.NodeType == System.Xml.XmlNodeType.EndElement)
            {
              switch (xrCram.Name)
              {
                case "リスト管理":
                  break;
                case "リンクの箱詰":
                  // Reaching the root end tag is the only success signal.
                  iRet = 0;
                  break;
                case "ドキュメント属性":
                  m_DocList.Add(DocSub);
                  break;
              }
            }
          }
        }

      }
      catch (Exception)
      {
        iRet = -1;
      }

      if (xrCram != null)
      {
        xrCram.Close();
      }

      // Any failure puts back the list, name, path and settings captured before reading.
      if (iRet != 0)
      {
        m_DocList = DocListOld;
        m_DocListName = strDocListNameOld;
        m_DocListPathName = strDocListPathNameOld;
        m_Cfgs = CfgsOld;
      }

      return iRet;
    }
    //--------------------------------------------
    private void meCramLinkRead_Click(object sender, EventArgs e)
    {
      DialogResult Dr = DialogResult.OK;
      // Unsaved changes ask first, and Cancel leaves everything as it was.
      if (m_ExitFlg == true)
      {//保存されてない 2024/10/16
        string strMsg = "「リンクの箱詰」最新データが保存されていません。\r\nこのまま読込みを行いますか?";
        Dr = MessageBox.Show(strMsg, "保存確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
      }

      if (Dr == DialogResult.OK)
      {
        // The dialog opens in the standard folder when it exists.
        string strCramFolder = m_CsFun01.GetRealPathName1st(m_Cfgs.StdFolder);

        openFileDialog1.Reset();
        openFileDialog1.CheckPathExists = true;//存在検査
        openFileDialog1.FileName = "";//コモンダイアログのファイル名の初期値
        openFileDialog1.Filter = "リンクの箱詰(*.cram)|*.cram|すべてのファイル(*.*)|*.*";//拡張
        openFileDialog1.Multiselect = false;//複数のファイルを指定
        openFileDialog1.ReadOnlyChecked = false;//チェックの初期値
        openFileDialog1.Title = "リンクの箱詰ファイルを開く";//タイトル
        if (System.IO.Directory.Exists(strCramFolder) == true)
        {
          openFileDialog1.InitialDirectory = strCramFolder;
        }

        DialogResult Ret = openFileDialog1.ShowDialog();
        // Open-Fileフォームの表示

        if (Ret == DialogResult.OK)
        {
          string spFile = openFileDialog1.FileName;
          int iSub = ReadCramLink(spFile);
          // On success the macro folder follows the new file, the window takes the file's geometry
          // and buttons, and the list counts as saved; a failed read shows nothing and keeps the
          // old list.
          if (iSub == 0)
          {//マクロリスト更新 2024/10/17
            SetCramMacro(spFile);
            ProcInitLoad();

            m_ExitFlg = false;//登録情報と現在の情報が一致している 2024/10/16
          }
        }
      }
    }
    //--------------------------------------
    private void SetTimerTask(int TaskNum, int DelayCnt)
    {
      //Timerのタスクセット関数
      if (TaskNum < TTCNT)
      {
        // A negative delay is stored as 0, so the task fires on the first tick that reaches it.
        // Calling again for a pending task just overwrites its delay.
        if (DelayCnt >= 0)
        {
          m_TimerTask[TaskNum].DelayCnt = DelayCnt;
        }
        else
        {
          m_TimerTask[TaskNum].DelayCnt = 0;
        }
        m_TimerTask[TaskNum].FlgTask = true;
      }
    }
    //--------------------------------------
    private void ClearTimerTask(int TaskNum)
    {
      //Timerのタスククリア関数
      if (TaskNum < TTCNT)
      {
        // Marks the slot idle; each task clears itself when it fires, so it runs once per
        // SetTimerTask.
        m_TimerTask[TaskNum].FlgTask = false;
        m_TimerTask[TaskNum].DelayCnt = 0;
      }
    }
    //--------------------------------------
    private void timer1_Tick(object sender, EventArgs e)
    {

      if (m_StartFlg == true)//起動ダイアログ働いてた 2024/10/18
      {
        // The timer is stopped while a task is handled, so a slow action or a dialog it opens
        // cannot start nested ticks; it restarts at the end.
        timer1.Enabled = false;//Timer離脱 2024/10/18

        //Taskの巡回処理 2024/10/17
        bool bFlgTask = false;

        // Round-robin scan starting one slot past where the last one stopped. It stops at the
        // first pending slot, which either loses one tick of delay or fires, so only one slot is
        // touched per tick and other pending slots get their turn.
        for (int i = 0; i < TTCNT; i++)
        {
          m_TaskNum++;
          if (m_TaskNum >= TTCNT)
          {
            m_TaskNum = 0;
          }

          if (m_TimerTask[m_TaskNum].FlgTask == true)
          {
            if (m_TimerTask[m_TaskNum].DelayCnt > 0)
            {
              m_TimerTask[m_TaskNum].DelayCnt--;
              break;
            }
            else
            {
              bFlgTask = true;
              break;//Task発動
            }
          }

        }

        if (bFlgTask == true)
        {
          switch (m_TaskNum)
          {
            case 0:
              break;
            case 1:
              //リンクの箱詰自起動  2024/10/18
              ClearTimerTask(1);
              // Task 1 only disables the hidden auto-start menu item; its EnabledChanged handler
              // runs the next entry and re-enables the item for the next firing.
              if (m_StartFlg == true && m_CmdAutoStart == true)
              {
                m_CmdAutoStart = false;//自起動終わり 2024/10/18
                meEntryAutoStart.Enabled = false;//TimeTask実行 2024/10/20
              }
              break;
            case 2:
              //リンクの箱詰自動終了  2024/10/18
              ClearTimerTask(2);
              // Task 2 disables the hidden auto-exit menu item, whose EnabledChanged handler
              // closes the application.
              if (m_StartFlg == true)
              {
                meEntryAutoExit.Enabled = false;//TimeTask実行 2024/10/20
              }
              break;
            case TM_APPEXIT:
              // Slot 9 is cleared when it fires and does nothing else here.
              ClearTimerTask(TM_APPEXIT);
              break;
            default:
              break;
          }
        }

        timer1.Enabled = true;//Timer始動 2024/10/18
      }

    }
    //---------------------------------------------
    private void btLinkNumN_DragEnter(object sender, DragEventArgs e)
    {
      ProcDragEnter(e);
    }
    //---------------------------------------------
    private void btLinkNumN_DragDrop(object sender, DragEventArgs e)
    {

      // Unlike a drop on a fixed button, every dropped path is appended as a new "open" entry,
      // added to the drop-down and selected, so the last one dropped ends up selected.
      string[] strList = (string[])e.Data.GetData(DataFormats.FileDrop);
      int iMax = strList.GetLength(0);
      for (int i = 0; i < iMax; i++)
      {
        CFileDoc DocSet = new CFileDoc();//2024/10/16
        DocSet.DocPathName = strList[i];
        DocSet.ActionName = "open";

        structSPLITPATH sptChr = new structSPLITPATH(DocSet.DocPathName);
        SplitPath(ref sptChr);

        if (sptChr.Ext.Length > 0)
        {
          DocSet.DocName = sptChr.FileShi + "." + sptChr.Ext;
          DocSet.TitleName = sptChr.FileShi + "." + sptChr.Ext;
        }
        else
        {
          DocSet.DocName = sptChr.FileShi;
          DocSet.TitleName = sptChr.FileShi;
        }

        // The list and the drop-down grow together, keeping them in step for the index arithmetic
        // of the click handlers.
        m_DocList.Add(DocSet);
        int iNow = cbLinkNumN.Items.Add(DocSet.TitleName);
        cbLinkNumN.SelectedIndex = iNow;
        m_ExitFlg = true;//最新データは保存されてない 2024/10/16
      }

      //ボタンを作り直す
      MakeAddButtonSetup();
    }
    //---------------------------------------------
    private bool ProcButton2nd(int IndexNum)
    {
      bool bRet = false;

      // Normal click path for any list index: it runs the entry's action and plays the error sound
      // on failure. A successful entry marked as end closes the application through timer task 2
      // after one waiting tick, unless Shift is held.
      if ((IndexNum >= 0) && (IndexNum < m_DocList.Count))
      {
        CFileDoc DocSub = m_DocList.Select(IndexNum);//ドキュメントリストから得る 2024/10/16
        bRet = ProcAction(DocSub.ActionName, DocSub.DocPathName);
        if ((bRet == true) && (m_ShiftKeyDown == false) && (DocSub.FlgEnd == true)) SetTimerTask(2, 1);
      }

      if (bRet == false) //分岐の余地※ActionによってDameさせないことは起こりうる
      {
        PlaySoundWav("Dame");
      }

      return bRet;
    }
    //---------------------------------------------
    private bool ActionOpenUsr(structTool Tool, string DocPathName)
    {
      bool bRet = false;
      bool bFlgRun = false;

      string strDocPath = m_CsFun01.GetRealPathName1st(DocPathName);  // Doc　2023/03/14
      string strToolPathName = m_CsFun01.GetRealPathName1st(Tool.ToolPathName);

      // A missing tool plays the broken-link sound and returns false without starting anything;
      // the document path itself is not checked.
      if (System.IO.File.Exists(strToolPathName) == true)
      {
        bFlgRun = true;
      }
      else
      {
        PlaySoundWav("リンクが切れています.wav");
      }

      if (bFlgRun == true)
      {
        System.Diagnostics.Process objProcess = new System.Diagnostics.Process();

        string strCmdPara = Tool.ToolPara;

        objProcess.StartInfo.FileName = strToolPathName;

        // Argument rule shared with the other launchers: each % becomes the document path,
        // otherwise the path is appended after a space, or used alone when no parameters are set.
        // Example: "-r %" and "-r" both give "-r C:\a.txt" for "C:\a.txt".
        if (strCmdPara.IndexOf('%') >= 0)
        {
          //文字列変換　2021/04/01
          strCmdPara = strCmdPara.Replace("%", strDocPath);
        }
        else if (strCmdPara.Length > 0)
        {
          strCmdPara = strCmdPara + " " + strDocPath;
        }
        else
        {
          strCmdPara = strDocPath;
        }

        objProcess.StartInfo.Arguments = strCmdPara;
        objProcess.Start();
        bRet = true;
      }

      return bRet;
    }
    //---------------------------------------------
    private bool ActionOpen(string DocPathName)
    {
      bool bRet = false;
      string strExt = "";
      bool bFlgRun = false;

      // The path goes through GetRealPathName1st before the existence checks.
      string strDocPath = m_CsFun01.GetRealPathName1st(DocPathName);

      if (System.IO.File.Exists(strDocPath) == true)
      {
        int iSub = strDocPath.LastIndexOf('.');
        if (iSub >= 0)
        {
          // The dot must have at least one character after it, or the file is not run. "a.c"
          // passes (dot at 1, length 3). A trailing dot does not, and returns false without a
          // sound.
          if (iSub < strDocPath.Length - 1)
          {
            strExt = strDocPath.Substring(iSub + 1);
            bFlgRun = true;
          }
        }
      }
      else if (System.IO.Directory.Exists(strDocPath) == true)
      {
        // A folder is marked with the extension "\" and always uses the configured folder tool.
        strExt = @"\";
        bFlgRun = true;
      }
      else
      {
        // A path that exists as neither file nor folder plays the broken-link sound and returns
        // false.
        PlaySoundWav("リンクが切れています.wav");
      }

      if (bFlgRun == true)
      {
        string strDefToolPath = "";
        string strDefParaPath = "";
        if (strExt == @"\")
        {
          strDefToolPath = m_CsFun01.GetRealPathName1st(m_Cfgs.FolderTool.ToolPathName);
          strDefParaPath = m_Cfgs.FolderTool.ToolPara;
        }
        else
        {
          // An extension with no InTools entry leaves the tool path empty, which leads to the
          // direct start below without asking.
          int iRet1 = ProcExtSerch(strExt);
          if (iRet1 >= 0)
          {
            strDefToolPath = m_CsFun01.GetRealPathName1st(m_Cfgs.InTools[iRet1].ToolPathName);
            strDefParaPath = m_Cfgs.InTools[iRet1].ToolPara;
          }
        }

        System.Diagnostics.Process objProcess = new System.Diagnostics.Process();

        if (System.IO.File.Exists(strDefToolPath) == true)
        {
          objProcess.StartInfo.FileName = strDefToolPath;

          if (strDefParaPath.IndexOf('%') >= 0)
          {//文字列変換　2021/04/01
            strDefParaPath = strDefParaPath.Replace("%", strDocPath);
          }
          else if (strDefParaPath.Length > 0)
          {
            strDefParaPath = strDefParaPath + " " + strDocPath;
          }
          else
          {
            strDefParaPath = strDocPath;
          }

          objProcess.StartInfo.Arguments = strDefParaPath;
          objProcess.Start();
        }
        else
        {
          // The tool does not exist here: with no tool configured the document is started
          // directly, and with a configured but missing tool the user chooses. Either way the
          // method returns true once the document path was valid, even if No was chosen.
          DialogResult dRet = DialogResult.No;
          if (strDefToolPath.Length == 0)
          {
            dRet = DialogResult.Yes;
          }
          else
          {
            string strMsg = string.Format("ツールのリンクが切れています。\r\n... {0}\r\n標準ツールで実行しますか(Yes/No)?"
              , strDefToolPath);
            dRet = MessageBox.Show(strMsg, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
          }

          if (dRet == DialogResult.Yes)
          {
            objProcess.StartInfo.FileName = strDocPath;
            objProcess.Start();
          }
        }

        bRet = true;
      }

      return bRet;
    }
    //--------------------------------------------
    private bool ActionWeb(string DocPathName)
    {
      bool bRet = false;

      // SetActionWeb builds the tool and argument, and RunIE starts it without checking that the
      // tool exists; failure means only that the start threw.
      structTool strToolSub = SetActionWeb(DocPathName);
      int iRet = RunIE(strToolSub.ToolPathName, strToolSub.ToolPara, 0);
      if (iRet == 0)
      {
        bRet = true;
      }
      else
      {
        PlaySoundWav("Dame");
      }

      return bRet;
    }

    //--------------------------------------
    private bool ActionClipon(string DocPathName)
    {
      bool bRet = true;

      // A clipboard failure plays the error sound and reports false.
      try
      {
        Clipboard.SetText(DocPathName);
        PlaySoundWav("Ok");
      }
      catch (Exception)
      {
        PlaySoundWav("Dame");
        bRet = false;
      }

      return bRet;
    }
    //--------------------------------------
    private bool ActionClipclear()
    {
      // Always reports success and plays no sound.
      bool bRet = true;

      Clipboard.Clear();

      return bRet;
    }
    //--------------------------------------
    private void btAddLink_Click(object sender, EventArgs e)
    {
      // All run-time buttons share this handler, so the list index is recovered from the sender's
      // Y position instead of being stored on the button.
      Button objSender = (Button)sender;
      Point objLocation = objSender.Location;

      //ボタンの場所から番号を求めている 2024/10/18
      int iNum = (objLocation.Y - BTOFFSET) / BTSKIP;

      // Example: Y 280 gives (280 - 190) / 30 = 3, which is drop-down item 3 and list entry BTCNT
      // + 3 = 7. Results outside the drop-down range and items with empty text do nothing.
      if ((iNum >= 0) && (iNum < cbLinkNumN.Items.Count))//ボタン数の配列数以内であるための制限 2024/10/18
      {
        if (m_CtrlKeyDown == true)
        {
          if (cbLinkNumN.Items[iNum].ToString().Length > 0)
          {
            OpenDocButton(BTCNT, iNum);//数+数
          }

          m_CtrlKeyDown = false;
        }
        else
        {
          if (cbLinkNumN.Items[iNum].ToString().Length > 0)
          {
            ProcButton2nd(BTCNT + iNum);//数+数
          }
        }
      }
    }
    //---------------------------------------------
    private void btLinkNumN_Click(object sender, EventArgs e)
    {
      // The drop-down's text is empty when nothing is selected, and then neither the Ctrl path nor
      // the normal path runs anything.
      if (m_CtrlKeyDown == true)
      {
        if (cbLinkNumN.Text.Length > 0)
        {
          int iNum = cbLinkNumN.SelectedIndex;
          OpenDocButton(BTCNT, iNum);//数+数
        }

        m_CtrlKeyDown = false;
      }
      else
      {
        if (cbLinkNumN.Text.Length > 0)
        {
          int iNum = cbLinkNumN.SelectedIndex;
          ProcButton2nd(BTCNT + iNum);//数+数
        }
      }
    }
    //--------------------------------------
    private void meCramLinkEdit_Click(object sender, EventArgs e)
    {
      // The dialog gets the list, its stored size and column widths, the helper object and this
      // form; the user action names from the settings are passed only when any exist.
      CramEditDlg cramDlg = new CramEditDlg();
      cramDlg.LeftDlg = this.Left + 64;//2024/10/15
      cramDlg.TopDlg = this.Top + 64;//2024/10/15

      cramDlg.WidthDlg = m_Cfgs.CramEditDlgWidth;//2024/10/15
      cramDlg.HeightDlg = m_Cfgs.CramEditDlgHeight;//2024/10/15
      cramDlg.TitleWidth = m_Cfgs.EditDlgTitleWidth;//2024/10/15
      cramDlg.PathNameWidth = m_Cfgs.EditDlgPathNameWidth;//2024/10/15
      cramDlg.DocList = m_DocList;//2024/10/15
      cramDlg.CsFun01 = m_CsFun01;//2024/10/21
      cramDlg.pfm = this;//2024/10/21

      //構造体国設定の更新 2024/10/21
      int iUsrCnt = m_Cfgs.UsrActTools.Length;
      if (iUsrCnt > 0)
      {
        string[] strSub = new string[iUsrCnt];
        for(int i = 0;i < iUsrCnt;i++)
        {
          strSub[i] = m_Cfgs.UsrActTools[i].Act;
        }
        cramDlg.ActUser = strSub;
      }

      TopMost = false;
      DialogResult Dr = cramDlg.ShowDialog();
      if (Dr == DialogResult.OK)
      {
        //  ■設定項目■
        //CramEditDlg判別情報
        //Form1構造体環境情報

        m_DocList = cramDlg.DocList;//2024/10/15
        // OK takes back the list and the dialog layout and rebuilds all buttons; Cancel keeps
        // everything.
        m_Cfgs.CramEditDlgWidth = cramDlg.WidthDlg;//2024/10/15
        m_Cfgs.CramEditDlgHeight = cramDlg.HeightDlg;//2024/10/15
        m_Cfgs.EditDlgTitleWidth = cramDlg.TitleWidth;//2024/10/15
        m_Cfgs.EditDlgPathNameWidth = cramDlg.PathNameWidth;//2024/10/15

        ProcSetupButton();
        // The list counts as changed only when at least one entry has a title; an all-empty list
        // leaves the flag as it was.
        if (GetTrueDocCount() > 0)
        {
          m_ExitFlg = true;//最新データは保存されてない 2024/10/16
        }

        //  ■保存項目■
        if ((System.IO.File.Exists(m_DocListPathName) == true) //m_DocListPathNameの存在確認とファイル拡張子指定チェック　2020/3/2
          && (m_DocListPathName.ToLower().EndsWith(".cram") == true))
        {//m_DocListPathNameは.cram拡張子で実在する

          // When an existing .cram file is open, the edited list is written at once with the
          // current geometry, and a successful write clears the unsaved flag again.
          m_Cfgs.top = this.Top;//現在のウインドウ位置保存 2024/10/17
          m_Cfgs.left = this.Left;//現在のウインドウ位置保存 2024/10/17
          m_Cfgs.width = this.Width;//現在のウインドウ位置保存 2024/10/17
          m_Cfgs.height = this.Height;//現在のウインドウ位置保存 2024/10/17

          int iRet = WriteCramLink(m_DocListPathName, m_DocListName, m_Cfgs);
          if (iRet == 0)
          {
            this.Text = string.Format("{0} [{1}]", m_ProjectName, m_DocListName);
            //最新データは保存されてる 2024/10/16
            m_ExitFlg = false;
          }
        }
      }
      TopMost = m_Cfgs.TopMost;//2024/10/20
    }
    //--------------------------------------
    private int GetTrueDocCount()
    {
      // Entries with a path but an empty title are not counted.
      int iRet = 0;

      int iMax = m_DocList.Count;
      for(int i = 0; i < iMax; i++)
      {
        CFileDoc objSub = m_DocList.Select(i);//ドキュメントリストから得る 2024/10/16

        if(objSub.TitleName.Length > 0)
        {
          iRet++;
        }
      } 
      return iRet;
    }

    //-------------------------------------------------
    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {
      /*
       * b-5)sysCfg書換え
       * 最小化の解除
       * ウインドウ位置を変数値にいれる
       * ウインドウサイズを変数値にいれる
       * 
       * c-10)状態保存(ファイル:CramLinkCS.cfg .cram)
       */

      DialogResult Dr = DialogResult.OK;
      // The prompt covers only unsaved list changes; Cancel stops the close before anything is
      // written.
      if (m_ExitFlg == true)
      {//CramLink保存されてない 2024/10/16
        string strMsg = "リンクの箱詰の最新データが保存されていません。\r\nこのまま終了しますか?";
        Dr = MessageBox.Show(strMsg, "保存確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
      }

      if (Dr != DialogResult.OK)
      {
        e.Cancel = true;//閉じるの安否
        return;
      }


      int iRet = 0;
      string strErMsg = "";

      // The normal state is restored first, so the geometry saved below is the normal window's and
      // not a minimized or maximized one.
      if (this.WindowState != FormWindowState.Normal)
      {
        this.WindowState = FormWindowState.Normal;//FormWindowState.Normal…通常の大きさウインドウ
      }

      //変更後のサイズ・位置を記憶//2024/10/15
      m_Cfgs.left = this.Left;
      m_Cfgs.top = this.Top;
      m_Cfgs.width = this.Width;
      m_Cfgs.height = this.Height;

      //環境情報の保存
      string strPath = Application.StartupPath + "\\" + m_CfgFileName;
      // The settings file is written on every close that goes ahead, and failures of both writes
      // are gathered into one message.
      iRet = WriteCfg(strPath);
      if (iRet != 0)
      {
        strErMsg += string.Format("◇ファイルの上書き保存に失敗しました。\r\n　{0}\r\n", strPath);
      }

      //情報リストファイルの保存
      if (System.IO.File.Exists(m_DocListPathName) == true)
      {
        // The open list file is rewritten whenever it exists, with the geometry just captured.
        iRet = WriteCramLink(m_DocListPathName, m_DocListName, m_Cfgs);
        if (iRet != 0)
        {
          strErMsg += string.Format("◇ファイルの上書き保存に失敗しました。\r\n　{0}\r\n", m_DocListPathName);
        }
      }

      if (strErMsg.Length > 0)
      {
        MessageBox.Show(strErMsg, "ファイル保存エラー", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }
    //----------------------------------------------------
    private int WriteCfg(string PathName)
    {
      int iRet = 0;
      System.IO.FileStream objFS = null;
      System.IO.BinaryWriter objBR = null;

      try
      {
        // Fields are written in exactly the order ReadCfg reads them, starting with the header
        // string; a new field belongs at the end behind a higher format number, so older files
        // still read.
        objFS = new System.IO.FileStream(PathName, System.IO.FileMode.Create);
        objBR = new System.IO.BinaryWriter(objFS);

        objBR.Write(m_Cfgs.head);
        objBR.Write(m_Cfgs.left);
        objBR.Write(m_Cfgs.top);
        objBR.Write(m_Cfgs.width);
        objBR.Write(m_Cfgs.height);

        objBR.Write(m_Cfgs.StdFolder);
        objBR.Write(m_Cfgs.CramEditDlgWidth);
        objBR.Write(m_Cfgs.CramEditDlgHeight);

        objBR.Write(m_Cfgs.TopMost);
        // Arrays are written as a count followed by their items, which ReadCfg reads back the same
        // way.
        objBR.Write(m_Cfgs.InTools.Length);
        for (int i = 0; i < m_Cfgs.InTools.Length; i++)
        {
          objBR.Write(m_Cfgs.InTools[i].Ext);
          objBR.Write(m_Cfgs.InTools[i].ToolPathName);
          objBR.Write(m_Cfgs.InTools[i].ToolPara);
        }

        objBR.Write(m_Cfgs.EditDlgTitleWidth);
        objBR.Write(m_Cfgs.EditDlgPathNameWidth);

        objBR.Write(m_Cfgs.SleepTime);

        objBR.Write(m_Cfgs.FlgMiniHeight);

        objBR.Write(m_Cfgs.FolderTool.Ext);
        objBR.Write(m_Cfgs.FolderTool.ToolPathName);
        objBR.Write(m_Cfgs.FolderTool.ToolPara);
        objBR.Write(m_Cfgs.WebTool.Ext);
        objBR.Write(m_Cfgs.WebTool.ToolPathName);
        objBR.Write(m_Cfgs.WebTool.ToolPara);

        objBR.Write(m_Cfgs.UsrActTools.Length);
        for (int i = 0; i < m_Cfgs.UsrActTools.Length; i++)
        {
          objBR.Write(m_Cfgs.UsrActTools[i].Act);
          objBR.Write(m_Cfgs.UsrActTools[i].Ext);
          objBR.Write(m_Cfgs.UsrActTools[i].ToolPathName);
          objBR.Write(m_Cfgs.UsrActTools[i].ToolPara);
        }

        objBR.Write(m_Cfgs.ScreenPrmOnly);
        objBR.Write(m_Cfgs.DefPosition.X);
        objBR.Write(m_Cfgs.DefPosition.Y);
      }
      catch (Exception)
      {
        string strErMsg = "環境ファイル書き込み時でアクセスエラーが発生しました。\r\n";
        strErMsg += PathName;
        strErMsg += "\r\n";
        MessageBox.Show(strErMsg, "環境ファイル書き込みエラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        // Returns -1 after showing its own message, 0 on success.
        iRet = -1;
      }

      if (objBR != null) objBR.Close();
      if (objFS != null) objFS.Close();

      return iRet;
    }
    //----------------------------------------------------
    private int ReadCfg(string PathName)
    {
      int iRet = 0;
      System.IO.FileStream objFS = null;
      System.IO.BinaryReader objBR = null;

      try
      {
        if (System.IO.File.Exists(PathName) == true)
        {
          objFS = new System.IO.FileStream(PathName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
          objBR = new System.IO.BinaryReader(objFS);

          // The header's first three characters are the format number, the fourth is skipped, and
          // the rest must equal "CramLinkCS". A shorter header or a non-number there throws and is
          // reported as an access error.
          string strHead = objBR.ReadString();
          int iHeadCode = Convert.ToInt32(strHead.Substring(0, 3));
          if ((iHeadCode >= 1) && (strHead.Substring(4) == "CramLinkCS"))
          {
            // Each block is read only when the format number reaches its level, so a file whose
            // number is 3 reads levels 1 to 3 and keeps initial values for everything later.
            if (iHeadCode >= 1)
            {
              m_Cfgs.left = objBR.ReadInt32();
              m_Cfgs.top = objBR.ReadInt32();
              m_Cfgs.width = objBR.ReadInt32();
              m_Cfgs.height = objBR.ReadInt32();

              m_Cfgs.StdFolder = objBR.ReadString();
              m_Cfgs.CramEditDlgWidth = objBR.ReadInt32();
              m_Cfgs.CramEditDlgHeight = objBR.ReadInt32();
            }

            if (iHeadCode >= 2)
            {
              m_Cfgs.TopMost = objBR.ReadBoolean();
              int iMaxIntools = objBR.ReadInt32();
              // A count of 0 or less keeps the existing array.
              if (iMaxIntools > 0)
              {
                m_Cfgs.InTools = new structTool[iMaxIntools];
                for (int i = 0; i < iMaxIntools; i++)
                {
                  m_Cfgs.InTools[i].Ext = objBR.ReadString();
                  m_Cfgs.InTools[i].ToolPathName = objBR.ReadString();
                  m_Cfgs.InTools[i].ToolPara = objBR.ReadString();
                }
              }
            }

            if (iHeadCode >= 3)
            {
              m_Cfgs.EditDlgTitleWidth = objBR.ReadInt32();
              m_Cfgs.EditDlgPathNameWidth = objBR.ReadInt32();
            }

            if (iHeadCode >= 4)
            {
              m_Cfgs.SleepTime = objBR.ReadInt32();
            }
            if (iHeadCode >= 5)
            {
              m_Cfgs.FlgMiniHeight = objBR.ReadBoolean();
            }
            if (iHeadCode >= 6)
            {
              m_Cfgs.FolderTool.Ext = objBR.ReadString();
              m_Cfgs.FolderTool.ToolPathName = objBR.ReadString();
              m_Cfgs.FolderTool.ToolPara = objBR.ReadString();
              m_Cfgs.WebTool.Ext = objBR.ReadString();
              m_Cfgs.WebTool.ToolPathName = objBR.ReadString();
              m_Cfgs.WebTool.ToolPara = objBR.ReadString();
            }

            if (iHeadCode >= 7)
            {
              int iMaxUsrActTools = objBR.ReadInt32();
              if (iMaxUsrActTools > 0)
              {
                m_Cfgs.UsrActTools = new structTool[iMaxUsrActTools];
                for (int i = 0; i < iMaxUsrActTools; i++)
                {
                  m_Cfgs.UsrActTools[i].Act = objBR.ReadString();
                  m_Cfgs.UsrActTools[i].Ext = objBR.ReadString();
                  m_Cfgs.UsrActTools[i].ToolPathName = objBR.ReadString();
                  m_Cfgs.UsrActTools[i].ToolPara = objBR.ReadString();
                }
              }
            }

            if (iHeadCode >= 8)
            {
              m_Cfgs.ScreenPrmOnly = objBR.ReadBoolean();
              m_Cfgs.DefPosition.X = objBR.ReadInt32();
              m_Cfgs.DefPosition.Y = objBR.ReadInt32();
            }

            // A header different from the one this program writes shows a notice; the next close
            // writes the current header.
            if (m_Cfgs.head != strHead)
            {
              string strMsg = "環境ファイルが追加変更(バージョンアップ)されました。\r\n";
              strMsg += "追加変更された箇所は初期状態になっています。\r\n環境設定を確認し必要に応じて再設定してください。";
              MessageBox.Show(strMsg, "バージョンアップ お知らせメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
          }
          else
          {
            // A wrong name or a format number below 1 keeps the defaults and returns -2.
            string strErMsg = "環境ファイルの内容が壊れています。\r\n";
            strErMsg += "初期設定の状態で動作します。環境設定を再設定してください。\r\n\r\n";
            strErMsg += PathName;
            strErMsg += "\r\n";
            MessageBox.Show(strErMsg, "環境ファイル読み込みエラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            iRet = -2;
          }
        }
      }
      catch (Exception)
      {
        string strErMsg = "環境ファイル読み込み時でアクセスエラーが発生しました。\r\n\r\n";
        strErMsg += PathName;
        strErMsg += "\r\n";
        MessageBox.Show(strErMsg, "環境ファイル読み込みエラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        // Fields read before the exception keep their new values.
        iRet = -1;
      }

      if (objBR != null) objBR.Close();
      if (objFS != null) objFS.Close();

      return iRet;
    }
    //-----------------------------------------
    private void meConfigEdit_Click(object sender, EventArgs e)
    {

      ConfigEditDlg cfgDlg = new ConfigEditDlg();
      cfgDlg.LeftDlg = this.Left + 64;//2024/10/15
      cfgDlg.TopDlg = this.Top + 64;//2024/10/15
      cfgDlg.Cfgs = m_Cfgs;
      cfgDlg.CsFun01 = m_CsFun01;//2024/10/21
      cfgDlg.pfm = this;//2024/10/21

      TopMost = false;
      DialogResult Dr = cfgDlg.ShowDialog();
      if (Dr == DialogResult.OK)
      {
        // On OK the dialog's settings replace m_Cfgs as a whole, and TopMost below is taken from
        // the new values.
        m_Cfgs = cfgDlg.Cfgs;
      }
      TopMost = m_Cfgs.TopMost;//2024/10/20
    }
    //-----------------------------------------
    public int SptRunProgTool(string ToolPath, string DocPath, int WinSize)
    {
      // Public pass-through; these Spt methods are the members that code holding this form, such
      // as the edit dialogs given it as pfm, can call.
      return RunProgTool(ToolPath, DocPath, WinSize);
    }

    //------------------------------------------
    private int RunProgTool(string ToolPath, string DocPath, int WinSize)
    {
      //ツールのExcuteプログラム  　2020/2/14 ※初期化子の変更に伴い見直し 2024/10/16
      int iRet = 0;

      //マクロ変換パスを得る
      string strTool = m_CsFun01.GetRealPathName1st(ToolPath);
      // Both paths go through GetRealPathName1st before being checked or used.
      string strDoc = m_CsFun01.GetRealPathName1st(DocPath);

      //※ツールのパスが存在してるとき実行
      if (System.IO.File.Exists(strTool) == true || (strDoc.Length == 0 && System.IO.Directory.Exists(strTool) == true))
      {
        // Starts when the tool is an existing file, or when no document is given and the tool path
        // is a folder. Returns 0, -1 when the start throws, -2 when neither holds, and plays the
        // error sound for any nonzero result.
        try
        {
          //プロセスを実行する
          System.Diagnostics.Process process = new System.Diagnostics.Process();
          process.StartInfo.FileName = strTool;
          if (strDoc.Length > 0)
          {
            process.StartInfo.Arguments = strDoc;
          }

          // The working directory is always the startup folder, not the document's folder.
          process.StartInfo.WorkingDirectory = Application.StartupPath;

          //起動時のウィンドウ//0-標準/1-最小化/2-最大化
          if (WinSize == 1)
          {
            process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
          }
          else if (WinSize == 2)
          {
            process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
          }
          else
          {
            process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
          }

          process.Start();
        }
        catch (Exception)
        {
          iRet = -1;
        }
      }
      else
      {
        iRet = -2;
      }

      if (iRet != 0)
      {
        PlaySoundWav("Dame");
      }

      return iRet;
    }
    //--------------------------------------------
    private int RunIE(string ToolPath, string DocPath, int WinSize)
    {
      int iRet = 0;
      // Same launch as RunProgTool but without the existence check; an empty or wrong tool path
      // fails only when Process.Start throws.
      string strTool = m_CsFun01.GetRealPathName1st(ToolPath);
      string strDoc = m_CsFun01.GetRealPathName1st(DocPath);

      try
      {
        //IE(インターネットブラウザ)の起動
        System.Diagnostics.Process process = new System.Diagnostics.Process();
        process.StartInfo.FileName = strTool;
        if (strDoc.Length > 0)
        {
          process.StartInfo.Arguments = strDoc;
        }

        process.StartInfo.WorkingDirectory = Application.StartupPath;

        //起動時のウィンドウ//0-標準/1-最小化/2-最大化
        if (WinSize == 1)
        {
          process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
        }
        else if (WinSize == 2)
        {
          process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
        }
        else
        {
          process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
        }

        process.Start();
      }
      catch (Exception)
      {
        iRet = -1;
      }

      if (iRet != 0)
      {
        PlaySoundWav("Dame");
      }

      return iRet;
    }
    //--------------------------------------------
    private void meOpenStdFolder_Click(object sender, EventArgs e)
    {
      //"リンクの箱詰:標準フォルダ"を開く
      string strSubFolder = m_CsFun01.GetRealPathName1st(m_Cfgs.StdFolder);
      // Nothing happens when the standard folder does not exist.
      if (System.IO.Directory.Exists(strSubFolder) == true)
      {
        structTool strToolSub = SetActionFolder(strSubFolder);
        RunProgTool(strToolSub.ToolPathName, strToolSub.ToolPara, 0);
      }
    }
    //--------------------------------------
    private void meOpenInstFolder_Click(object sender, EventArgs e)
    {
      //インストールフォルダを開く
      structTool strToolSub = SetActionFolder(Application.StartupPath);//2024/10/16
      RunProgTool(strToolSub.ToolPathName, strToolSub.ToolPara, 0);
    }
    //--------------------------------------
    private void meOpenInstFolderExit_Click(object sender, EventArgs e)
    {
      //インストールフォルダを開き終了
      structTool strToolSub = SetActionFolder(Application.StartupPath);//2024/10/16
      RunProgTool(strToolSub.ToolPathName, strToolSub.ToolPara, 0);
      // Exits through the menu item, so FormClosing still runs and can cancel.
      meExit.PerformClick();
    }
    //--------------------------------------
    private structTool SetActionFolder(string FolderPathName)
    {
      //Actを読み込む： フォルダ(ディレクトリ)オープン\ 
      structTool RetStructTool = new structTool("");

      string strFolder = m_CsFun01.GetRealPathName1st(FolderPathName);//Actionから

      string strSub = Environment.SystemDirectory;
      // The default tool is explorer.exe in the parent of the system directory:
      // "C:\Windows\System32" has its last backslash at 10, giving "C:\Windows\explorer.exe".
      // Math.Max keeps a path without backslash from giving -1.
      int iSub = Math.Max(strSub.LastIndexOf('\\'), 0);

      RetStructTool.ToolPathName = strSub.Substring(0, iSub) + "\\explorer.exe";
      RetStructTool.ToolPara = strFolder;

      // A configured folder tool replaces the default path, and its parameters follow the % rule:
      // "/n %" and "/n" both give "/n D:\x" for folder "D:\x", and no parameters leave just the
      // folder.
      if (m_Cfgs.FolderTool.ToolPathName.Length > 0)
      {
        RetStructTool.ToolPathName = m_CsFun01.GetRealPathName1st(m_Cfgs.FolderTool.ToolPathName);
      }

      if ((m_Cfgs.FolderTool.ToolPara.Length > 0) && (m_Cfgs.FolderTool.ToolPara.IndexOf('%') >= 0))
      {
        RetStructTool.ToolPara = m_Cfgs.FolderTool.ToolPara;
        RetStructTool.ToolPara = RetStructTool.ToolPara.Replace("%", strFolder);
      }
      else if (m_Cfgs.FolderTool.ToolPara.Length > 0)
      {
        RetStructTool.ToolPara = string.Format("{0} {1}", m_Cfgs.FolderTool.ToolPara, strFolder);
      }

      return RetStructTool;
    }
    //--------------------------------------
    private void meEntryAutoExit_EnabledChanged(object sender, EventArgs e)
    {
      //タイマータスクからの自動終了 2024/10/20
      if(meEntryAutoExit.Enabled == false)
      {
        // Acts only on the change to disabled made by timer task 2. DoEvents lets pending messages
        // run before closing, and re-enabling afterwards re-arms the trigger; that change raises
        // this handler again but is ignored because Enabled is then true.
        Application.DoEvents();
        meExit.PerformClick();
        meEntryAutoExit.Enabled = true;
      }
    }
    //--------------------------------------
    private bool ProcAction(string ActName, string ActDoc)
    {
      // Built-in names are checked first and compared exactly, case included.
      bool bRet = true;//エラーの時false

      /*機能名：行動(Action)追加 2024/10/18 */
      /*Action語句追加はここにも記述//2024/10/18 */

      if (ActName == "open")
      {
        //ファイル・フォルダオープン　2023/3/21
        bRet = ActionOpen(ActDoc);
      }
      else if (ActName == "clipon")
      {
        //クリップボードコピー 2024/10/21
        bRet = ActionClipon(ActDoc);
      }
      else if (ActName == "clipclear")
      {
        //クリップボードクリア 2024/10/21
        bRet = ActionClipclear();
      }
      else if (ActName == "web")
      {
        //EXE型競馬の時 暫定処置 2021/2/27
        bRet = ActionWeb(ActDoc);
      }
      else
      {
        //ツールの呼び出し(ファイル指定する場合)
        //ツール定義の数を取得
        int iMax = m_Cfgs.UsrActTools.Length;

        //ツール定義から引数で指定されているツールのパスを取得
        int i = 0;
        // Any other name is looked up among the user actions from the settings, and the first
        // match wins; an unknown name or an empty table returns false.
        if (iMax > 0)
        {
          for (; i < iMax; i++)
          {
            if (ActName == m_Cfgs.UsrActTools[i].Act) break;
          }

          if (i < iMax)
          {
            bRet = ActionOpenUsr(m_Cfgs.UsrActTools[i], ActDoc);
          }
          else
          {
            bRet = false;
          }
        }
        else
        {
          bRet = false;
        }
      }

      return bRet;
    }
    //--------------------------------------
    private void meEntryAutoStart_EnabledChanged(object sender, EventArgs e)
    {
      //コマンドラインから自動起動の場合 2024/10/20
      if (meEntryAutoStart.Enabled == false)
      {
        // Acts only on the change to disabled made by timer task 1; DoEvents lets pending messages
        // run before the entry starts.
        Application.DoEvents();

        //m_CmdAutoPointから始まるドキュメントリストの実行  2024/10/20
        int iMax = m_DocList.Count;
        // Entries without the start mark are skipped, the first marked entry at or after
        // m_CmdAutoPoint runs, and the scan stops. Example list A (start), B, C (start and end):
        // the first firing runs A and points at 1; the next skips B, runs C, points at 3 and
        // schedules the exit.
        if (iMax > m_CmdAutoPoint)
        {
          while (m_CmdAutoPoint < iMax)
          {
            bool bRet = false;
            CFileDoc DocSub = m_DocList.Select(m_CmdAutoPoint);//ドキュメントリストから得る 2024/10/16
            if (DocSub.FlgStart == true)
            {
              bRet = ProcAction(DocSub.ActionName, DocSub.DocPathName);

              // After a successful run, an end mark schedules the exit; otherwise task 1 is
              // scheduled again so the next marked entry runs on a later tick. A failed run plays
              // the error sound and ends the chain.
              if  ((bRet == true) && (DocSub.FlgEnd == true))
              {
                SetTimerTask(2, 1);//アプリ終了処理 //2024/10/18
              }
              else if(bRet == true)
              {//次のドキュメントがあれば自起動 2024/10/18
                if(m_CmdAutoPoint < iMax)
                {
                  m_CmdAutoStart = true;//次のドキュメント起動 2024/10/18
                  SetTimerTask(1, 1);//自起動動作のSetTimerTask 2024/10/18
                }
              }
              else
              {
                PlaySoundWav("Dame");
              }

              m_CmdAutoPoint++;
              break;
            }

            m_CmdAutoPoint++;
          }

        }//途中でm_CmdAutoPointが最後のドキュメントに到達した場合終了 2024/10/18

        // Re-enabling re-arms the trigger for the next firing of task 1; the resulting change
        // event is ignored by the check above.
        meEntryAutoStart.Enabled = true;//処理完了した
      }
    }
    //---------------------------------------------
    private structTool SetActionWeb(string WebAddress)
    {
      //インターネットを開く Act
      structTool structToolSub = new structTool("");


      //IE(インターネットブラウザ)パス指定
      string strSub = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
      // The default tool is the browser under the program-files folder. A configured web tool path
      // replaces it unresolved here, since RunIE resolves it later.
      structToolSub.ToolPathName = strSub + "\\Internet Explorer\\iexplore.exe";
      structToolSub.ToolPara = WebAddress;

      if (m_Cfgs.WebTool.ToolPathName.Length > 0)
      {
        structToolSub.ToolPathName = m_Cfgs.WebTool.ToolPathName;
      }

      // Same % rule as SetActionFolder, applied to the address.
      if ((m_Cfgs.WebTool.ToolPara.Length > 0) && (m_Cfgs.WebTool.ToolPara.IndexOf('%') >= 0))
      {
        structToolSub.ToolPara = m_Cfgs.WebTool.ToolPara;
        structToolSub.ToolPara = structToolSub.ToolPara.Replace("%", WebAddress);
      }
      else if (m_Cfgs.WebTool.ToolPara.Length > 0)
      {
        structToolSub.ToolPara = string.Format("{0} {1}", m_Cfgs.WebTool.ToolPara, WebAddress);
      }

      return structToolSub;
    }
    //--------------------------------------
    private void Form1_KeyDown(object sender, KeyEventArgs e)
    {
      //フォーム全体のキー入力時の状態をm_ShiftKeyDownに反映 2024/10/17
      m_ShiftKeyDown = e.Shift;
      // Both handlers copy the whole modifier state, so releasing Ctrl clears the flag; KeyPreview
      // lets the form see these keys even while a button has focus.
      m_CtrlKeyDown = e.Control;
    }

    //--------------------------------------
    private void Form1_KeyUp(object sender, KeyEventArgs e)
    {
      //フォーム全体のキー入力時の状態をm_ShiftKeyDownに反映 2024/10/17
      m_ShiftKeyDown = e.Shift;
      m_CtrlKeyDown = e.Control;
    }
    //--------------------------------------
    private void meCramLinkSaveOver_Click(object sender, EventArgs e)
    {
      //リンクの箱詰上書き保存 2024/10/15
      if (System.IO.File.Exists(m_DocListPathName) == true)
      {
        // Only an existing list file is overwritten; with none, the save-as command runs instead.
        m_Cfgs.top = this.Top;//現在のウインドウ位置保存 2024/10/17
        m_Cfgs.left = this.Left;//現在のウインドウ位置保存 2024/10/17
        m_Cfgs.width = this.Width;//現在のウインドウ位置保存 2024/10/17
        m_Cfgs.height = this.Height;//現在のウインドウ位置保存 2024/10/17

        int iRet = WriteCramLink(m_DocListPathName, m_DocListName, m_Cfgs);

        if (iRet == 0)
        {
          //マクロリスト更新 2024/10/17
          SetCramMacro(m_DocListPathName);
          this.Text = string.Format("{0} [{1}]", m_ProjectName, m_DocListName);
          m_ExitFlg = false;//最新データは保存されてる 2024/10/16
        }
        else
        {
          // Unlike save-as, a failed overwrite shows a message.
          string strMsg = string.Format("ファイルの上書き保存に失敗しました。\r\n{0}", m_DocListPathName);
          MessageBox.Show(strMsg, "ファイル保存エラー", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
      }
      else
      {//ファイル名を付けて保存する
        meCramLinkSave.PerformClick();
      }
    }

    //-----------------------------------------
    public bool sptPlaySoundWav(string SoundName)
    {
      return PlaySoundWav(SoundName);
    }

    //-----------------------------------------
    private bool PlaySoundWav(string SoundName)
    {
      bool bRet = false;

      // Example: "Dame" becomes "Dame.wav", tried first relative to the current directory and then
      // in the startup folder; a missing file returns false without a sound. SoundPlayer.Play
      // returns without waiting for the sound to end.
      string strWavName = SoundName.Trim();

      if (strWavName.ToLower().EndsWith(".wav") == true) { }
      else
      {
        strWavName = strWavName + ".wav";
      }

      if (System.IO.File.Exists(strWavName) == true) { }
      else
      {
        strWavName = System.Windows.Forms.Application.StartupPath + "\\" + strWavName;
      }

      if (System.IO.File.Exists(strWavName) == true)
      {
        System.Media.SoundPlayer player = new System.Media.SoundPlayer(strWavName);
        player.Play();
        bRet = true;
      }

      return bRet;
    }

    //--------------------------------------
    private void meSupportWebPage_Click(object sender, EventArgs e)
    {
      //サポートWEBページ表示 2021/2/27

      System.Diagnostics.Process mainprocess = new System.Diagnostics.Process();
      mainprocess.StartInfo.FileName = "http://support.example/";

      try
      {
        // A failed start gives a short 1200 Hz, 120 ms beep instead of a message.
        mainprocess.Start();
      }
      catch (Exception)
      {
        System.Console.Beep(1200, 120);
      }
    }

    //--------------------------------------
    private void meUsrRgt_Click(object sender, EventArgs e)
    {
      TopMost = false;
      string strRgtPath = Application.StartupPath + "\\" + m_FileNameRgt;
      selnoFen.CUsrRgtDlg fUsr = new selnoFen.CUsrRgtDlg(strRgtPath, m_PassMask);
      fUsr.LeftPos = this.Left;
      fUsr.TopPos = this.Top + 48;
      fUsr.flgUsrOn = m_flgRgt;

      fUsr.ShowDialog();

      // Only a return code of 0 takes the dialog's registration state.
      if (fUsr.RetCodeDlg == 0)
      {
        m_flgRgt = fUsr.flgUsrOn;
      }
      TopMost = m_Cfgs.TopMost;
    }
    //--------------------------------------
    public structTool SptSetActionFolder(string FolderPathName)
    {
      return SetActionFolder(FolderPathName);
    }
    //--------------------------------------
    private void meClipClear_Click(object sender, EventArgs e)
    {
      ProcClipClear();
    }

    //---------------------------------------------
    private void ProcClipClear()
    {
      // Unlike the clipclear action, this menu command confirms with the OK sound.
      Clipboard.Clear();
      PlaySoundWav("Ok");
    }
  }
}
