/*
 * Starts the Windows Forms application. It creates a trace source, builds the main form, applies
 * the command-line options to the form and to tracing, then runs the message loop until the window
 * closes. ParseOptions has to run before Application.Run. It sets the form's PortableMode and
 * FileNameArgument, and it may attach a file listener to the trace source, which the form then
 * gets through its Trace property. The launch event is traced while the switch is at All, before
 * ParseOptions lowers the level.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using System.IO;

namespace MulSync
{
    public static class AppMain
    {
        /// <summary>
        /// Current culture name captured once in Main, for example "ja-JP".
        /// </summary>
        public static string RunningCulture { get; set; }

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            TraceSource traceBase = new TraceSource("MulSync");
            traceBase.Switch.Level = SourceLevels.All;
            traceBase.TraceEvent(TraceEventType.Start, 0, "MulSync application launched.");
            traceBase.Flush();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Captured before the form is built, so code running during form construction can
            // already read it.
            RunningCulture = CultureInfo.CurrentCulture.Name;

            {
                MainForm form = new MainForm();

                // Options are applied before the form is shown, so Load sees the final
                // PortableMode, FileNameArgument and trace level.
                ParseOptions(form, traceBase);

                form.Trace = traceBase;
                Application.Run(form);

                // Goes through whatever level ParseOptions left, so with no log option this Stop
                // event is filtered out.
                traceBase.TraceEvent(TraceEventType.Stop, 1, "MulSync application window closeed.");
                traceBase.Flush();
            }
        }

        // オプション解析
        private static void ParseOptions(MainForm form, TraceSource trace)
        {
            // Index 0 is the program path, which is why the loop starts at 1.
            string[] args = Environment.GetCommandLineArgs();
            bool log = false;

            // すべてのトレースフラグをOFFにする
            trace.Switch.Level = SourceLevels.Off;

            for (int i = 1; i < args.Length; ++i)
            {
                // "/Portable" is matched case-sensitively, while the two log switches ignore case.
                if (args[i].Equals("/Portable"))
                    form.PortableMode = true;
                else if (args[i].Equals("/ErrorLog", StringComparison.CurrentCultureIgnoreCase))
                {
                    // If both log switches are given, the one that comes last on the command line
                    // sets the level.
                    trace.Switch.Level = SourceLevels.Error;
                    log = true;
                }
                else if (args[i].Equals("/VerboseLog", StringComparison.CurrentCultureIgnoreCase))
                {
                    trace.Switch.Level = SourceLevels.Verbose;
                    log = true;
                }
                else if (string.IsNullOrEmpty(form.FileNameArgument))
                {
                    string fullPath = Path.GetFullPath(args[i]);
                    form.FileNameArgument = fullPath;
                }
            }

            // Looks up the data folder and falls back to creating it. If both calls throw, or the
            // folder is empty, no listener is added, but the raised switch level stays.
            if(log)
            {
                string folder;
                try
                {
                    folder = Util.GetDataFolder();
                }
                catch (Exception)
                {
                    try
                    {
                        folder = Util.CreateDataFolder();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }

                if (string.IsNullOrEmpty(folder))
                    return;

                // ログ出力を行う場合
                MulSyncTrace mulSyncTrace = new MulSyncTrace(folder + "\\MulSync.log");
                // The log file is MulSync.log in the data folder, joined with a backslash.
                trace.Listeners.Add(mulSyncTrace);
            }
        }

    }
}
