// Stand-in for the host programs that the links start (Windows Explorer for folders, Internet
// Explorer for web links, the tools set per extension and per user action), none of which exist
// here. It appends one line with the arguments it received, each in [], to the log file named by
// the environment variable HOSTTOOL_LOG (default /tmp/hosttool.log), and exits 0.
using System;
using System.IO;

namespace HostTool
{
    static class Program
    {
        static int Main(string[] args)
        {
            string LogPath = Environment.GetEnvironmentVariable("HOSTTOOL_LOG");
            if (string.IsNullOrEmpty(LogPath))
            {
                LogPath = "/tmp/hosttool.log";
            }
            File.AppendAllText(LogPath, "[" + string.Join("] [", args) + "]" + Environment.NewLine);
            return 0;
        }
    }
}
