/*
 * Drives the CsFun01DL library from the command line, with the mode chosen by the first argument.
 * Every run first creates the library object with the application's start folder and calls
 * DllStartSetup. copy sends every path from the fourth argument on to a single destination folder,
 * using the mode number given as the second argument. check builds a source-document entry for
 * each path and runs an access check against a destination. macros lists the folder macros. The
 * exit code is the library's RetStatus, or 2 when the arguments match no mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CsFun01DL;

namespace CsFun01DLExample
{
    /// <summary>
    /// CsFun01DL の使用例。
    ///   copy ModeSw 転送先フォルダ 転送元...
    ///   check 転送先フォルダ 転送元...
    ///   macros
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            CsFunction01 CsFun01 = new CsFunction01(Application.StartupPath);
            usrRetMsg RetMsg = CsFun01.DllStartSetup();

            if (args.Length >= 4 && args[0] == "copy")
            {
                CsFun01.ResetCopyPara();
                CsFun01.FlgOkMsg = true;
                // GetRange(3, n - 3) takes the arguments from index 3 to the end, so "copy 1 out a
                // b" yields the sources a and b.
                List<string> SorPaths = new List<string>(args).GetRange(3, args.Length - 3);
                // The second argument is parsed as an integer for the copy mode.
                RetMsg = CsFun01.CopyGathering(SorPaths, new List<string> { args[2] }, true, int.Parse(args[1]));
                PrintRetMsg(RetMsg);
                Console.WriteLine("GetCopyCounter: {0}", CsFun01.GetCopyCounter());
            }
            else if (args.Length >= 3 && args[0] == "check")
            {
                List<usrSENDSOR> SorDocList = new List<usrSENDSOR>();
                for (int i = 2; i < args.Length; i++)
                {
                    // Each path is split by the library into its file name and its containing
                    // folder; the display name is set to that same file name.
                    usrSENDSOR SorDoc = new usrSENDSOR(CsFun01.GetPartFromMacroPath(CsFun01.PT_FILENAME, args[i]));
                    SorDoc.OyaFolder = CsFun01.GetPartFromMacroPath(CsFun01.PT_FOLDERPATH, args[i]);
                    SorDoc.DisDocName = SorDoc.SorDocName;
                    SorDocList.Add(SorDoc);
                }
                RetMsg = CsFun01.DoAccessCheck(SorDocList, new List<string> { args[1] });
                PrintRetMsg(RetMsg);
            }
            else if (args.Length == 1 && args[0] == "macros")
            {
                RetMsg = CsFun01.MacroListEdit();
                // Each folder macro is printed as its name and folder, separated by a tab.
                foreach (usrFldMacro Macro in CsFun01.FolderMacros)
                {
                    Console.WriteLine("{0}\t{1}", Macro.MacroName, Macro.FolderName);
                }
                Console.WriteLine("RetStatus: {0}", RetMsg.RetStatus);
            }
            else
            {
                Console.WriteLine("usage: copy ModeSw 転送先フォルダ 転送元... | check 転送先フォルダ 転送元... | macros");
                return 2;
            }
            // The status from DllStartSetup is overwritten in every mode that runs, so only the
            // last operation's status becomes the exit code.
            return RetMsg.RetStatus;
        }

        static void PrintRetMsg(usrRetMsg RetMsg)
        {
            Console.WriteLine("RetStatus: {0}", RetMsg.RetStatus);
            Console.WriteLine("OkMsg: {0}", RetMsg.OkMsg);
            Console.WriteLine("ErMsg: {0}", RetMsg.ErMsg);
        }
    }
}
