using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CramLinkCS;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's windows as a user would: modal windows are answered one step at a time
/// while the action runs.
/// </summary>
static class Ui
{
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    public static string Dir { get { return Application.StartupPath; } }

    public static object Call(object Obj, string Name, params object[] Args)
    {
        MethodInfo Method = Obj.GetType().GetMethods(All).First(m => m.Name == Name && m.GetParameters().Length == Args.Length);
        try
        {
            return Method.Invoke(Obj, Args);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    public static T Get<T>(object Obj, string Name)
    {
        return (T)Obj.GetType().GetField(Name, All).GetValue(Obj);
    }

    public static void Set(object Obj, string Name, object Value)
    {
        Obj.GetType().GetField(Name, All).SetValue(Obj, Value);
    }

    public static T Control<T>(Control Parent, string Name) where T : Control
    {
        return (T)Parent.Controls.Find(Name, true).First();
    }

    /// <summary>Clicks from the message loop, so a window the click opens is answered too.</summary>
    public static void Click(Control Target, string Name)
    {
        Button Bt = Control<Button>(Target, Name);
        Target.BeginInvoke(new MethodInvoker(Bt.PerformClick));
    }

    public static bool Answer(Form Dlg, DialogResult Result)
    {
        Dlg.DialogResult = Result;
        return true;
    }

    public static void Pump(int Ms)
    {
        DateTime End = DateTime.Now.AddMilliseconds(Ms);
        while (DateTime.Now < End)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    public static bool PumpUntil(Func<bool> Done, int Ms = 10000)
    {
        DateTime End = DateTime.Now.AddMilliseconds(Ms);
        while (!Done() && DateTime.Now < End)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
        return Done();
    }

    /// <summary>
    /// Runs Action; each modal window that comes up goes to the next step, which returns true when
    /// it has dealt with it. Returns the captions of the windows dealt with. Fails when a step was
    /// never reached, or when another window came up after the last step (it is cancelled).
    /// </summary>
    public static List<string> Run(Action Action, params Func<Form, bool>[] Steps)
    {
        List<string> Captions = new List<string>();
        List<string> Strays = new List<string>();
        HashSet<Form> Seen = new HashSet<Form>();
        Queue<Func<Form, bool>> Queue = new Queue<Func<Form, bool>>(Steps);
        Form Last = null;
        int Wait = 0;
        bool Busy = false;
        Timer Tm = new Timer();
        Tm.Interval = 100;
        Tm.Tick += (s, e) =>
        {
            if (Busy) return;
            Form Top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (Queue.Count == 0 && Top != null && !Seen.Contains(Top))
            {
                Strays.Add(Top.Text);
                Top.DialogResult = DialogResult.Cancel;
            }
            if (Queue.Count == 0 || Top == null || (Top == Last && Wait-- > 0)) return;
            Busy = true;
            try
            {
                if (Queue.Peek()(Top))
                {
                    Captions.Add(Top.Text);
                    Seen.Add(Top);
                    Queue.Dequeue();
                    Last = Top;
                    Wait = 3;
                }
            }
            finally
            {
                Busy = false;
            }
        };
        Tm.Start();
        try
        {
            Action();
        }
        finally
        {
            Tm.Stop();
            Tm.Dispose();
        }
        Assert.True(Queue.Count == 0, "windows answered: " + string.Join(", ", Captions));
        Assert.True(Strays.Count == 0, "windows not expected: " + string.Join(", ", Strays));
        return Captions;
    }

    /// <summary>Types the number the unregistered-use dialog shows, as its user does.</summary>
    public static bool TypeShownNumber(Form Dlg)
    {
        if (!(Dlg is nobNonRegistDlg.NonRegistDlg)) return false;
        string Shown = Control<Label>(Dlg, "lbMessage").Text;
        Control<TextBox>(Dlg, "txNumber").Text = Shown.Substring(Shown.LastIndexOf(' ') + 1);
        Control<Button>(Dlg, "btOk").PerformClick();
        return true;
    }

    /// <summary>Starts the program past the unregistered-use dialog, with no settings file unless Keep.</summary>
    public static Form1 Start(Action<Form1> BeforeShow = null, bool KeepCfg = false)
    {
        if (!KeepCfg) File.Delete(Path.Combine(Dir, "CramLinkCS.cfg"));
        Form1 Fm = new Form1();
        if (BeforeShow != null) BeforeShow(Fm);
        Run(() =>
        {
            Fm.Show();
            Assert.True(PumpUntil(() => Fm.IsDisposed || Get<bool>(Fm, "m_StartFlg")));
        }, TypeShownNumber);
        return Fm;
    }

    /// <summary>Closes the program, confirming the unsaved-list question when it comes.</summary>
    public static void Stop(Form1 Fm)
    {
        if (Fm.IsDisposed) return;
        Set(Fm, "m_ExitFlg", false);
        Fm.Close();
        Fm.Dispose();
    }

    /// <summary>A fresh folder for one test, with rooted backslash paths (MONO_IOMAP).</summary>
    public static string NewTemp()
    {
        string Tmp = Path.Combine(Path.GetTempPath(), "cramtest", Guid.NewGuid().ToString("N").Substring(0, 8));
        Directory.CreateDirectory(Tmp);
        return Tmp;
    }

    public static string Win(string UnixPath)
    {
        return UnixPath.Replace('/', '\\');
    }
    /// <summary>Types a file name into a file dialog and presses Save or Open.</summary>
    public static bool TypeFileName(Form Dlg, string FileName)
    {
        Dlg.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = FileName;
        Button Bt = Dlg.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open");
        Dlg.BeginInvoke(new MethodInvoker(Bt.PerformClick));
        return true;
    }

    public static void Menu(Form1 Fm, string Name)
    {
        Get<ToolStripMenuItem>(Fm, Name).PerformClick();
    }

    public static void Drop(Control Target, params string[] Paths)
    {
        DataObject Data = new DataObject(DataFormats.FileDrop, Paths);
        Call(Target, "OnDragDrop", new DragEventArgs(Data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
    }

    /// <summary>
    /// Writes a .cram list. Each entry is "flags|title|action|path", flags being "", "☆", "★" or
    /// "☆★".
    /// </summary>
    public static string WriteCram(string Folder, string Title, params string[] Docs)
    {
        StringBuilder Xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><リンクの箱詰><リスト管理>");
        Xml.AppendFormat("<リストタイトル>{0}</リストタイトル><TopPos>120</TopPos><LeftPos>130</LeftPos>", Title);
        Xml.Append("<WidthSize>300</WidthSize><HeightSize>400</HeightSize><SleepTime>0</SleepTime></リスト管理><ドキュメント管理>");
        foreach (string Doc in Docs)
        {
            string[] Part = Doc.Split('|');
            Xml.AppendFormat("<ドキュメント属性><DocPathName>{0}</DocPathName><DocName></DocName><TitleName>{1}</TitleName>", Part[3], Part[1]);
            Xml.AppendFormat("<ActionName>{0}</ActionName><FlgStart>{1}</FlgStart><FlgEnd>{2}</FlgEnd></ドキュメント属性>",
                Part[2], Part[0].Contains("☆") ? "☆" : "-", Part[0].Contains("★") ? "★" : "-");
        }
        Xml.Append("</ドキュメント管理></リンクの箱詰>");
        string FileName = Path.Combine(Folder, Title + ".cram");
        File.WriteAllText(FileName, Xml.ToString());
        return FileName;
    }

    /// <summary>Starts the program with a .cram path, as given on the command line.</summary>
    public static Form1 StartWith(string CramPath, bool AutoStart = false)
    {
        return Start(Fm =>
        {
            Set(Fm, "m_CmdPathName", CramPath);
            Set(Fm, "m_CmdAutoStart", AutoStart);
        });
    }

    public static string HostTool { get { return Path.Combine(Dir, "HostTool.exe"); } }

    /// <summary>Points the folder, web, "txt" and "myact" tools at the host-tool stand-in.</summary>
    public static void UseHostTool(Form1 Fm)
    {
        structCFG Cfg = Get<structCFG>(Fm, "m_Cfgs");
        Cfg.FolderTool.ToolPathName = HostTool;
        Cfg.FolderTool.ToolPara = "\"%\"";
        Cfg.WebTool.ToolPathName = HostTool;
        Cfg.WebTool.ToolPara = "\"%\"";
        structTool Txt = new structTool("");
        Txt.Ext = "txt";
        Txt.ToolPathName = HostTool;
        Txt.ToolPara = "\"%\"";
        structTool Usr = new structTool("myact");
        Usr.ToolPathName = HostTool;
        Usr.ToolPara = "-u \"%\"";
        Cfg.InTools = new[] { Txt };
        Cfg.UsrActTools = new[] { Usr };
        Set(Fm, "m_Cfgs", Cfg);
    }

    /// <summary>A fresh log for the host-tool stand-in.</summary>
    public static string NewLog()
    {
        string Log = Path.Combine(NewTemp(), "host.log");
        Environment.SetEnvironmentVariable("HOSTTOOL_LOG", Log);
        return Log;
    }

    /// <summary>The lines the host-tool stand-in logged, once Count of them are there.</summary>
    public static string[] WaitLog(string Log, int Count)
    {
        PumpUntil(() => File.Exists(Log) && File.ReadAllLines(Log).Length >= Count);
        return File.Exists(Log) ? File.ReadAllLines(Log) : new string[0];
    }
}
