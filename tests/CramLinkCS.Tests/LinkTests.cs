/*
 * Starts Form1 of CramLinkCS on link lists written into a per-test temporary folder. Links are run
 * through buttons, menus, key states, the drop-down and private methods called by name. Each entry
 * string is a mark field, a name, an action word and a target, split by "|". The external tool
 * appends one line per run to m_Log, in the form "[argument]", and the tests compare those lines
 * in order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CramLinkCS;
using CsFun01DL;
using Xunit;

/// <summary>Running links and opening folders, with the host-tool stand-in as every tool.</summary>
public class LinkTests
{
    string m_Tmp = Ui.NewTemp();
    string m_Log = Ui.NewLog();
    string m_Txt;
    string m_Folder;

    /// <summary>
    /// Creates a.txt, b.txt and dir\\k.c under m_Tmp, then keeps the W-style forms of a.txt and dir
    /// that the entries and expected log lines use.
    /// </summary>
    public LinkTests()
    {
        File.WriteAllText(Path.Combine(m_Tmp, "a.txt"), "a");
        File.WriteAllText(Path.Combine(m_Tmp, "b.txt"), "b");
        Directory.CreateDirectory(Path.Combine(m_Tmp, "dir"));
        File.WriteAllText(Path.Combine(m_Tmp, "dir", "k.c"), "k");
        m_Txt = Ui.Win(Path.Combine(m_Tmp, "a.txt"));
        m_Folder = Ui.Win(Path.Combine(m_Tmp, "dir"));
    }

    Form1 StartList(bool AutoStart, params string[] Docs)
    {
        Form1 Fm = Ui.StartWith(Ui.WriteCram(m_Tmp, "links", Docs), AutoStart);
        Ui.UseHostTool(Fm);
        return Fm;
    }

    [Fact]
    public void ClickRunsOpenFolderWebUserActionClipAndBrokenLinks()
    {
        // Entries 0-3 run from the fixed buttons, while entries 4 and 5 run from the first created
        // button and the drop-down. Entry 6 points at a file that does not exist, and entry 7 at a
        // one-letter extension.
        Form1 Fm = StartList(false, "|T|open|" + m_Txt, "|F|open|" + m_Folder, "|W|web|http://example.invalid/",
            "|U|myact|" + m_Txt, "|C|clipon|copied text", "|X|clipclear|", "|L|open|\\tmp\\gone.txt", "|K|open|" + m_Folder + "\\k.c");
        Ui.Control<Button>(Fm, "btLinkNum0").PerformClick();
        Ui.WaitLog(m_Log, 1);
        Ui.Control<Button>(Fm, "btLinkNum1").PerformClick();
        Ui.WaitLog(m_Log, 2);
        Ui.Control<Button>(Fm, "btLinkNum2").PerformClick();
        Ui.WaitLog(m_Log, 3);
        Ui.Control<Button>(Fm, "btLinkNum3").PerformClick();
        // The user action "myact" logs "-u" as an argument before the target path.
        Assert.Equal(new[] { "[" + m_Txt + "]", "[" + m_Folder + "]", "[http://example.invalid/]", "[-u] [" + m_Txt + "]" },
            Ui.WaitLog(m_Log, 4));

        // the created buttons and the drop-down run entries past the fourth
        Button[] Adds = Ui.Get<Button[]>(Fm, "m_ButtonAdds");
        Adds[0].PerformClick();
        Assert.Equal("copied text", Clipboard.GetText());
        ComboBox Cb = Ui.Control<ComboBox>(Fm, "cbLinkNumN");
        Cb.SelectedIndex = 1;
        Ui.Control<Button>(Fm, "btLinkNumN").PerformClick();
        Assert.False(Clipboard.ContainsText());

        // a broken link runs nothing
        Assert.False((bool)Ui.Call(Fm, "ProcButton2nd", 6));
        Ui.Pump(1500);
        Assert.Equal(4, File.ReadAllLines(m_Log).Length);

        // a one-letter extension reaches its tool
        structCFG Cfg = Ui.Get<structCFG>(Fm, "m_Cfgs");
        // Giving the first configured tool the extension "c" makes k.c run through that tool as
        // the fifth log line.
        Cfg.InTools[0].Ext = "c";
        Ui.Set(Fm, "m_Cfgs", Cfg);
        Assert.True((bool)Ui.Call(Fm, "ProcButton2nd", 7));
        Assert.Equal("[" + m_Folder + "\\k.c]", Ui.WaitLog(m_Log, 5)[4]);
        Ui.Stop(Fm);
    }

    /// <summary>A ★ entry closes the program after it ran, unless Shift was held.</summary>
    [Fact]
    public void EndMarkedEntryClosesUnlessShiftHeld()
    {
        Form1 Fm = StartList(false, "★|E|open|" + m_Txt);
        // While Shift is held the ★ entry runs but the form survives the wait; after OnKeyUp the
        // same click closes it, and both runs are logged.
        Ui.Call(Fm, "OnKeyDown", new KeyEventArgs(Keys.Shift | Keys.ShiftKey));
        Ui.Control<Button>(Fm, "btLinkNum0").PerformClick();
        Ui.Pump(3500);
        Assert.False(Fm.IsDisposed);
        Ui.Call(Fm, "OnKeyUp", new KeyEventArgs(Keys.ShiftKey));
        Ui.Control<Button>(Fm, "btLinkNum0").PerformClick();
        Assert.True(Ui.PumpUntil(() => Fm.IsDisposed));
        Assert.Equal(2, Ui.WaitLog(m_Log, 2).Length);
    }

    [Fact]
    public void CtrlClickOpensTheFolderThatHoldsTheLink()
    {
        // The two "||open|" entries fill buttons 2 and 3, so the fifth entry sits on the first
        // created button.
        Form1 Fm = StartList(false, "|T|open|" + m_Txt, "|F|open|" + m_Folder, "||open|", "||open|", "|E|open|" + m_Folder + "\\..\\b.txt");
        Ui.Call(Fm, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.ControlKey));
        Ui.Control<Button>(Fm, "btLinkNum0").PerformClick();
        Ui.WaitLog(m_Log, 1);
        Ui.Call(Fm, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.ControlKey));
        Ui.Control<Button>(Fm, "btLinkNum1").PerformClick();
        Ui.WaitLog(m_Log, 2);
        Ui.Call(Fm, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.ControlKey));
        Ui.Get<Button[]>(Fm, "m_ButtonAdds")[0].PerformClick();
        // With Ctrl held, a file link opens m_Tmp, which holds it, and the folder link opens the
        // folder itself. The "dir\\..\\b.txt" link opens "dir\\..", so the path is cut at its last
        // backslash without resolving "..".
        Assert.Equal(new[] { "[" + Ui.Win(m_Tmp) + "]", "[" + m_Folder + "]", "[" + m_Folder + "\\..]" }, Ui.WaitLog(m_Log, 3));
        Ui.Stop(Fm);
    }

    /// <summary>/g runs the ☆ entries one per tick; a ☆★ entry ends the run and the program.</summary>
    [Fact]
    public void AutoStartRunsMarkedEntriesAndStopsAtStartEndMark()
    {
        string B = Ui.Win(Path.Combine(m_Tmp, "b.txt"));
        // Entry 1 runs, unmarked entry 2 is skipped, and ☆★ entry 3 runs and ends the program, so
        // entry 4 never runs and the log holds two lines.
        Form1 Fm = StartList(true, "☆|1|open|" + m_Txt, "|2|open|" + m_Txt, "☆★|3|open|" + B, "☆|4|open|" + m_Txt);
        Assert.True(Ui.PumpUntil(() => Fm.IsDisposed, 15000));
        Ui.Pump(1500);
        Assert.Equal(new[] { "[" + m_Txt + "]", "[" + B + "]" }, File.ReadAllLines(m_Log));
    }

    /// <summary>The task table: a task waits DelayCnt ticks, and only one slot is served per tick.</summary>
    [Fact]
    public void TimerTaskTableCountsDownBeforeFiring()
    {
        Form1 Fm = StartList(false, "|T|open|" + m_Txt);
        // With the timer stopped, only the direct timer1_Tick calls below advance the task table.
        Ui.Get<Timer>(Fm, "timer1").Enabled = false;
        usrTmTaskSet[] Table = Ui.Get<usrTmTaskSet[]>(Fm, "m_TimerTask");
        // A negative delay is stored as 0.
        Ui.Call(Fm, "SetTimerTask", 0, -5);
        Assert.True(Table[0].FlgTask);
        Assert.Equal(0, Table[0].DelayCnt);
        Ui.Call(Fm, "ClearTimerTask", 0);
        Ui.Call(Fm, "SetTimerTask", 10, 1);     // past the table: ignored
        // Slot 2 counts 2 to 1 to 0 over two ticks, and the third tick runs its exit.
        Ui.Call(Fm, "SetTimerTask", 2, 2);      // auto exit after two counted ticks
        Ui.Call(Fm, "timer1_Tick", null, EventArgs.Empty);
        Ui.Call(Fm, "timer1_Tick", null, EventArgs.Empty);
        Assert.False(Fm.IsDisposed);
        Assert.Equal(0, Table[2].DelayCnt);
        Ui.Call(Fm, "timer1_Tick", null, EventArgs.Empty);
        Assert.True(Ui.PumpUntil(() => Fm.IsDisposed));
    }

    /// <summary>ProcExtSerch: the folder marker needs a real folder tool; extensions ignore case.</summary>
    [Fact]
    public void ExtensionSearchAndParameterRule()
    {
        Form1 Fm = StartList(false, "|T|open|" + m_Txt);
        string Tool = "", Para = "";
        // "TXT" finds the txt tool, so extensions match ignoring case; status 0 returns the tool
        // path and the parameter "\"%\"". The folder marker gives -2 here, and an extension with
        // no tool gives -1.
        Assert.Equal(0, Fm.SptProcExtSerch("TXT", ref Tool, ref Para));
        Assert.Equal(new[] { Ui.HostTool, "\"%\"" }, new[] { Tool, Para });
        Assert.Equal(-2, Fm.SptProcExtSerch("\\", ref Tool, ref Para));
        Assert.Equal(-1, Fm.SptProcExtSerch("doc", ref Tool, ref Para));

        structCFG Cfg = Ui.Get<structCFG>(Fm, "m_Cfgs");
        Cfg.FolderTool.ToolPara = "/e,";
        Ui.Set(Fm, "m_Cfgs", Cfg);
        // The folder tool's parameter "/e," and the folder are joined with one space.
        Assert.Equal("/e, " + m_Folder, Fm.SptSetActionFolder(m_Folder).ToolPara);
        Cfg.FolderTool.ToolPara = "";
        Cfg.FolderTool.ToolPathName = "";
        Ui.Set(Fm, "m_Cfgs", Cfg);
        // with no folder tool and no system directory the default explorer path is still built
        Assert.Equal(m_Folder, Fm.SptSetActionFolder(m_Folder).ToolPara);
        Assert.EndsWith("\\explorer.exe", Fm.SptSetActionFolder(m_Folder).ToolPathName);
        Assert.Equal(-1, Fm.SptProcExtSerch("\\", ref Tool, ref Para));
        Ui.Stop(Fm);
    }

    [Fact]
    public void OpenStandardAndInstallFoldersAndExit()
    {
        // meOpenStdFolder opens Cfg.StdFolder, both install-folder items open Ui.Dir, and the Exit
        // variant then closes the form.
        Form1 Fm = StartList(false, "|T|open|" + m_Txt);
        structCFG Cfg = Ui.Get<structCFG>(Fm, "m_Cfgs");
        Cfg.StdFolder = m_Folder;
        Ui.Set(Fm, "m_Cfgs", Cfg);
        Ui.Menu(Fm, "meOpenStdFolder");
        Ui.WaitLog(m_Log, 1);
        Ui.Menu(Fm, "meOpenInstFolder");
        Ui.WaitLog(m_Log, 2);
        Ui.Menu(Fm, "meOpenInstFolderExit");
        Assert.True(Ui.PumpUntil(() => Fm.IsDisposed));
        Assert.Equal(new[] { "[" + m_Folder + "]", "[" + Ui.Dir + "]", "[" + Ui.Dir + "]" }, Ui.WaitLog(m_Log, 3));
    }

    [Fact]
    public void ClearClipboardFromTheMenu()
    {
        Form1 Fm = Ui.Start();
        Clipboard.SetText("something");
        Ui.Menu(Fm, "meClipClear");
        Assert.False(Clipboard.ContainsText());
        Ui.Stop(Fm);
    }

    /// <summary>
    /// A file with no tool opens through the shell (here: an executable file runs), one whose
    /// configured tool is missing asks first. The support page has no shell handler on this host:
    /// its failed start is caught and the program goes on.
    /// </summary>
    [Fact]
    public void FilesWithoutToolOpenThroughTheShellAndSupportPageFailsQuietly()
    {
        // The script appends "[run.sh]" to the file named by HOSTTOOL_LOG, and chmod marks it
        // executable so the shell start can run it.
        File.WriteAllText(Path.Combine(m_Tmp, "run.sh"), "#!/bin/sh\necho \"[run.sh]\" >> \"$HOSTTOOL_LOG\"\n");
        Process.Start("chmod", "+x " + Path.Combine(m_Tmp, "run.sh")).WaitForExit();
        File.WriteAllText(Path.Combine(m_Tmp, "c.md"), "c");
        Form1 Fm = StartList(false, "|S|open|" + Ui.Win(Path.Combine(m_Tmp, "run.sh")), "|M|open|" + Ui.Win(Path.Combine(m_Tmp, "c.md")));
        structCFG Cfg = Ui.Get<structCFG>(Fm, "m_Cfgs");
        // Pointing the md tool at a path that does not exist makes the second link ask first,
        // under the caption "確認"; answering No logs nothing.
        Cfg.InTools[0].Ext = "md";
        Cfg.InTools[0].ToolPathName = "\\tmp\\no-such-tool";
        Ui.Set(Fm, "m_Cfgs", Cfg);
        Ui.Control<Button>(Fm, "btLinkNum0").PerformClick();
        Assert.Equal(new[] { "[run.sh]" }, Ui.WaitLog(m_Log, 1));
        var Captions = Ui.Run(() => Ui.Control<Button>(Fm, "btLinkNum1").PerformClick(), Msg => Ui.Answer(Msg, DialogResult.No));
        Assert.Equal(new[] { "確認" }, Captions);

        // After the support page item the log still has one line and the form stays visible, so
        // the failed start did not stop the program.
        Ui.Menu(Fm, "meSupportWebPage");
        Ui.Pump(1000);
        Assert.Single(File.ReadAllLines(m_Log));
        Assert.True(Fm.Visible);
        Ui.Stop(Fm);
    }
}
