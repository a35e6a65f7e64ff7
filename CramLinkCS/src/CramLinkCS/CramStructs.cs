/*
 * Defines the value types passed between the main form and its dialogs: the saved configuration, a
 * tool definition and the parts of a split path. Each constructor sets every string field to an
 * empty string and every array field to an empty array, so freshly built values need no null
 * checks. Because these are structs they are copied on assignment, but a copy still shares the
 * same arrays as the original.
 */
using System.Drawing;

namespace CramLinkCS {
    /// <summary>
    /// 環境設定(CramLinkCS.cfg)。head は現在のファイル形式で、ReadCfg は先頭3桁をコード、
    /// 5文字目以降を製品名として読む。
    /// </summary>
    public struct structCFG {
        public string head;
        public int left;
        public int top;
        public int width;
        public int height;
        public string StdFolder;
        public int CramEditDlgWidth;
        public int CramEditDlgHeight;
        public bool TopMost;
        public structTool[] InTools;
        public int EditDlgTitleWidth;
        public int EditDlgPathNameWidth;
        public int SleepTime;
        public bool FlgMiniHeight;
        public structTool FolderTool;
        public structTool WebTool;
        public structTool[] UsrActTools;
        public bool ScreenPrmOnly;
        public Point DefPosition;

        public structCFG(int Left, int Top, int Width, int Height) {
            // New configurations always carry the current format string, whatever file they are
            // later written to.
            head = "008:CramLinkCS";
            left = Left;
            top = Top;
            width = Width;
            height = Height;
            StdFolder = "";
            CramEditDlgWidth = 0;
            CramEditDlgHeight = 0;
            TopMost = false;
            InTools = new structTool[0];
            EditDlgTitleWidth = 0;
            EditDlgPathNameWidth = 0;
            SleepTime = 0;
            FlgMiniHeight = false;
            FolderTool = new structTool("");
            WebTool = new structTool("");
            UsrActTools = new structTool[0];
            ScreenPrmOnly = false;
            // The default position starts at the same point as the window's left and top, for
            // example 100,100 for the configuration dialog's default.
            DefPosition = new Point(Left, Top);
        }
    }

    /// <summary>
    /// ツール定義。ToolPara の「%」はドキュメントのパス名に置き換わる。
    /// </summary>
    public struct structTool {
        public string Act;
        public string Ext;
        public string ToolPathName;
        public string ToolPara;

        /// <summary>
        /// Only Act comes from the argument and the other three strings start empty; new
        /// structTool("") therefore gives the all-empty tool used for FolderTool and WebTool.
        /// </summary>
        public structTool(string Act) {
            this.Act = Act;
            Ext = "";
            ToolPathName = "";
            ToolPara = "";
        }
    }

    /// <summary>
    /// パス名の分解結果。Kind: -1 未確認、0 フォルダ、1 ファイル(Form1.SplitPath)。
    /// </summary>
    public struct structSPLITPATH {
        public string Path;
        public int Kind;
        public string Media;
        public string Folder;
        public string FileShi;
        public string Ext;

        public structSPLITPATH(string Path) {
            this.Path = Path;
            Kind = -1;
            Media = "";
            Folder = "";
            FileShi = "";
            Ext = "";
        }
    }
}
