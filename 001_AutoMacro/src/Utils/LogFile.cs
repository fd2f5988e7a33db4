/*
 * Logs through two independent paths. Static methods send timestamped lines through
 * System.Diagnostics.Trace to a daily file under LocalApplicationData, and TraceInit must run
 * first for WriteLineEx output to reach that file. Each instance writes an indented debug file for
 * one workbook beside the executing assembly: Start opens the writer, and WriteLine, Write and
 * Close depend on it. Every instance write sets the error flag that Close reads.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Diagnostics.Tracing;
using System.Reflection;
using System.Diagnostics.Eventing.Reader;
using Microsoft.Vbe.Interop;
using System.Runtime.InteropServices;

namespace AutoMacro.Utils
{
    public class LogFile
    {
        private StreamWriter sw;
        /// <summary>
        /// Holds the bError value of the most recent WriteLine or Write, so only the last write
        /// decides whether Close adds the success line.
        /// </summary>
        public bool bIsExistError;
       

        public static void TraceInit() {
            var _dir = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"AutoMacro\LOG");
            if (!System.IO.Directory.Exists(_dir))
            {
                System.IO.Directory.CreateDirectory(_dir);
            }

            //  Need to change log filename if it is in use.
            var _logFilename = System.IO.Path.Combine(_dir, String.Format(@"{0}.log", DateTime.Today.ToString("yyyy-MM-dd")));
            int n = 1;
            // When today's file exists and is locked, it tries yyyy-MM-dd_1.log, then _2.log and
            // so on, until it finds a name that is missing or unlocked.
            while (File.Exists(_logFilename) && XmlServices.IsFileLocked(_logFilename))  //  If the log file is in use
            {
                _logFilename = System.IO.Path.Combine(_dir, String.Format(@"{0}_{1}.log", DateTime.Today.ToString("yyyy-MM-dd"), n));
                n += 1;
            }


            // AppendText appends to an existing file and creates a missing one.
            var _traceLog = new TextWriterTraceListener(System.IO.File.AppendText(_logFilename));
            System.Diagnostics.Trace.Listeners.Add(_traceLog);
            System.Diagnostics.Trace.AutoFlush = true;
            
            WriteLineEx("Start");
        }

        public static void WriteLineEx(string message, string category) { 
            // Timestamps come from TimeUtils.PST_Now, while Start and Close use DateTime.Now.
            System.DateTime now = TimeUtils.PST_Now;
            message = String.Format("{0} : {1}", now.ToString("MM-dd-yyyy HH:mm:ss"), message);
            Trace.WriteLine(message, category);
        }

        public static void WriteLineEx(string message)
        {
            System.DateTime now = TimeUtils.PST_Now;
            message = String.Format("{0} : {1}", now.ToString("MM-dd-yyyy HH:mm:ss"), message);
            Trace.WriteLine(message);
        }
        public void Start(string wbName)
        {
            System.DateTime currTime = System.DateTime.Now;
            string path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\LOG\\";
            // Month and day are not zero-padded, so month 3 and day 5 give a folder ending in
            // -3-5.
            path += String.Format("Debug_Log\\{0}-{1}-{2}\\", currTime.Year, currTime.Month, currTime.Day);


            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }

            // A time of 09:05:07 for workbook Book1 gives 9.5.7_Book1.log. The same second and
            // workbook name reuse the path, and StreamWriter overwrites that file.
            string debug_filename = String.Format("{0}.{1}.{2}_{3}.log", currTime.Hour, currTime.Minute, currTime.Second, wbName);
            sw = new StreamWriter(path + debug_filename);

            // Passing bError false starts the session with the flag clear.
            WriteLine(string.Format("Start Debugging - Workbook \"{0}\" : {1}:{2}:{3}", wbName, currTime.Hour, currTime.Minute, currTime.Second), 1, false);
        }

        public void WriteLine(string strLog, int ns = 2, bool bError = true)
        {
            sw.WriteLine(StringUtils.Space(ns) + strLog);
            bIsExistError = bError;
        }

        public void Write(string strLog, int ns = 2, bool bError = true)
        {
            sw.Write(StringUtils.Space(ns) + strLog);
            bIsExistError = bError;
        }

        public void Close()
        {
            // With the default bError of true, a final write that does not pass false suppresses
            // the success line.
            if (!bIsExistError)
                WriteLine("Successfully Done!", 2);

            System.DateTime currTime = System.DateTime.Now;
            WriteLine(string.Format("End Debugging : {0}:{1}:{2}", currTime.Hour, currTime.Minute, currTime.Second), 0);
            sw.Close();
        }

    }
}
