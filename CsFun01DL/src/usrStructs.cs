/*
 * Plain value types carry settings, results and timer state between the program's routines.
 * usrRetMsg is the result record of the copy routines: CopyFileSingleDlg builds one per routine,
 * fills RetStatus and ErMsg, and merges the result into its own record through UpdateRetMsg.
 * usrTmTaskSet is one slot of that dialog's timer task table. Being structs, these values are
 * copied on assignment, so a changed copy has to be stored back to take effect.
 */
namespace CsFun01DL
{
    // *----------------------------------------------------------------------------*
    // *  フォルダ転送パラメータ
    // *----------------------------------------------------------------------------*
    public struct usrFLDPARA
    {
        public bool FlgUse;
        public string SorPattern;
        public bool FlgMakeTopFolder;
        public string DisTopFolder;
        public int SwMode;
        public bool FlgDisAllType;
        /// <summary>
        /// Size in bytes (1048576 = 1MB).
        /// </summary>
        public long UseDlgFileSize;

        /// <summary>
        /// Creating the struct without this constructor leaves every field at its default (false,
        /// null, 0), so these defaults apply only when this constructor is called.
        /// </summary>
        public usrFLDPARA(bool Use)
        {
            FlgUse = Use;
            SorPattern = "*.*";
            FlgMakeTopFolder = true;
            DisTopFolder = "";
            SwMode = 1;
            FlgDisAllType = true;
            UseDlgFileSize = 1048576;       // 1MB
        }
    }

    // *----------------------------------------------------------------------------*
    // *  送信元情報
    // *----------------------------------------------------------------------------*
    public struct usrSENDSOR
    {
        public string OyaFolder;
        public string SorDocName;
        public string Filter;
        public int SerchPosition;
        public string DisDocName;
        public int SwOverWrite;

        public usrSENDSOR(string DocName)
        {
            OyaFolder = "";
            SorDocName = DocName;
            Filter = "";
            SerchPosition = 0;
            DisDocName = "";
            SwOverWrite = 0;
        }
    }

    // *----------------------------------------------------------------------------*
    // *  戻り値情報
    // *----------------------------------------------------------------------------*
    public struct usrRetMsg
    {
        /// <summary>
        /// 0 means success. The copy routines also set 9999 for a cancel, -11 for a file access
        /// error and 13 for an unresolved rename.
        /// </summary>
        public int RetStatus;
        public string InfoMsg;
        public string ErMsg;
        public string OkMsg;
        public object RetObject;

        public usrRetMsg(string FunctionName)
        {
            RetStatus = 0;
            // A non-empty name gives the header "\r\n[ name ]\r\n". A null name throws here.
            if (FunctionName.Length > 0)
            {
                InfoMsg = "\r\n[ " + FunctionName + " ]\r\n";
            }
            else {
                InfoMsg = "\r\n";
            }
            // ErMsg starts empty so callers can build the error text by appending lines with +=.
            ErMsg = "";
            OkMsg = "";
            RetObject = null;
        }
    }

    // *----------------------------------------------------------------------------*
    // *  フォルダマクロ
    // *----------------------------------------------------------------------------*
    public struct usrFldMacro
    {
        public string MacroName;
        public string FolderName;
    }

    // *----------------------------------------------------------------------------*
    // *  パス名アクセス情報
    // *----------------------------------------------------------------------------*
    public struct usrPathNameAcc
    {
        public int RetAcc;
        public string PathName;
    }

    // *----------------------------------------------------------------------------*
    // *  タイマータスク
    // *----------------------------------------------------------------------------*
    public struct usrTmTaskSet
    {
        /// <summary>
        /// SetTimerTask sets this flag and ClearTimerTask clears it; the dialog's tick handler runs
        /// the slot's task only while it is true and DelayCnt has reached 0.
        /// </summary>
        public bool FlgTask;
        /// <summary>
        /// Each tick that reaches a flagged slot lowers this by one, so a delay of 1 runs the task
        /// on the second tick that reaches the slot.
        /// </summary>
        public int DelayCnt;
    }
}
