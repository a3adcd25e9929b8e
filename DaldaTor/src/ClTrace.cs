/*
 * Provides two logging helpers. ClTrace's WriteLine overloads forward text to CLogger.Info, and
 * its syslog and mail methods have empty bodies. ClTraceEvt reads its event log name, source and
 * level from appSettings once, in its static constructor, then writes Windows Event Log entries
 * whose type ranks at or below the configured level. Failures in ClTraceEvt are reported back
 * through ClTrace.WriteLine, so they reach the NLog output instead of being thrown.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Configuration;

namespace DaldaTor
{
    [Obsolete("Utiliser à la place CLogger.Info|Warn|Error")]
    public class ClTrace
    {

        /// <summary>
        /// Empty body, so calling it has no effect; the same holds for StopSysLog, WriteSyslog and
        /// SendMail.
        /// </summary>
        public static void StartSysLog(String Ip, String Name)
        {

        }

        public static void StopSysLog()
        {

        }

        public static void WriteSyslog(String text)
        {

        }
        /// <summary>
        /// Passed to CLogger.Info with no format arguments, so braces in text are logged literally;
        /// CLogger skips this class when naming the caller.
        /// </summary>
        public static void WriteLine(String text)
        {
            CLogger.Info(text);
        }

        public static void WriteLine(String strFormat, params object[] args)
        {
            String text;
            // Passing args as an explicit null makes args.Length throw, and nothing here catches
            // it.
            if (args.Length > 0)
                text = String.Format(strFormat, args);
            else
                text = strFormat;

            // Already formatted, so CLogger does not format it again.
            CLogger.Info(text);
        }
        public static void SendMail(String strFormat, params object[] args)
        {

        }
    }

    public class ClTraceEvt
    {

        /// <summary>
        /// Stays null unless the EventLog setting is present and set-up succeeds; until then every
        /// WriteEvt call writes nothing.
        /// </summary>
        private static EventLog m_EvtLog = null;
        private static String Source = null;
        private static String Name = null;
        /// <summary>
        /// Highest level written. The default of 0, also used for a missing or non-numeric
        /// EventLevel, lets only Information entries through.
        /// </summary>
        private static int Level = 0;
        static ClTraceEvt()
        {
            try {
                Name = ConfigurationSettings.AppSettings["EventLog"];
                Source = ConfigurationSettings.AppSettings["EventSource"];
                String strLevel = ConfigurationSettings.AppSettings["EventLevel"];
                if (strLevel == null) Level = 0;
                else
                {
                    try {
                        Level = Convert.ToInt32(strLevel);
                    } catch {
                        Level = 0;
                    }
                }
                
            if (Name != null) {
                // Source defaults to the log name. Creating a source needs registry write rights;
                // if this or SourceExists throws, the catch below leaves m_EvtLog null.
                if (Source == null) Source = Name;
                if (!EventLog.SourceExists(Source)) EventLog.CreateEventSource(Source, Name);
                m_EvtLog = new EventLog();
                m_EvtLog.Source = Source;
            }
            } catch (Exception e) {
                ClTrace.WriteLine("ERROR: {0}", e.Message);
            }
        }

        public static void WriteEvt(String strFormat,EventLogEntryType type ,params object[] args) {
            String text;
            int level = 0;
            try {
                // Information maps to 0, Warning to 1, Error to 2 and FailureAudit to 3, while
                // SuccessAudit keeps 0. Example: EventLevel 2 writes Information, Warning and
                // Error entries but skips FailureAudit.
                switch (type)
                {
                    case EventLogEntryType.Information:
                        level = 0;
                        break;
                    case EventLogEntryType.Warning:
                        level = 1;
                        break;
                    case EventLogEntryType.Error:
                        level = 2;
                        break;
                    case EventLogEntryType.FailureAudit:
                        level = 3;
                        break;
                }
                if (level <= Level)
                {
                    // A format string that does not match args throws here; the catch reports it
                    // through ClTrace, and no entry is written.
                    text = String.Format(strFormat, args);
                    if (m_EvtLog != null) m_EvtLog.WriteEntry(text, type);
                }
            } catch (Exception e) {
                ClTrace.WriteLine("ERROR: {0}",e.Message);
            }
        }
        /// <summary>
        /// Same filtering as above, but it also records an event id and binary data, with category
        /// 0.
        /// </summary>
        public static void WriteEvt(String strFormat, EventLogEntryType type,int id, Byte[] data, params object[] args)
        {
            String text;
            int level = 0;
            try
            {
                switch (type)
                {
                    case EventLogEntryType.Information:
                        level = 0;
                        break;
                    case EventLogEntryType.Warning:
                        level = 1;
                        break;
                    case EventLogEntryType.Error:
                        level = 2;
                        break;
                    case EventLogEntryType.FailureAudit:
                        level = 3;
                        break;
                }
                if (level <= Level)
                {
                    text = String.Format(strFormat, args);
                    if (m_EvtLog != null) m_EvtLog.WriteEntry(text, type, id, 0, data);
                }
            }
            catch (Exception e)
            {
                ClTrace.WriteLine("ERROR: {0}", e.Message);
            }
        }
    }
}
