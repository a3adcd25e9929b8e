/*
 * Wraps NLog behind static Info, Warn and Error calls that prefix each message with the
 * Type.Method() of the code that called the logging layer. Each entry point checks its switch
 * (RightLog for info, RightErrorLog for warnings and errors), formats the message, picks a logger
 * by name or falls back to one derived from the application domain name, and writes through it.
 * Loggers are created once per name and cached in a shared dictionary under a lock on the class
 * type. Errors can also be copied to the Windows Event Log through ClTraceEvt, and exceptions
 * raised while logging are swallowed rather than passed back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace DaldaTor
{
    public class CLogger
    {
        #region attributs
        /// <summary>
        /// Cache of NLog loggers keyed by exact logger name; it is read and filled only inside
        /// getCurrentLogger(String), under the lock on typeof(CLogger).
        /// </summary>
        private static Dictionary<String, Logger> _loggers = new Dictionary<string, NLog.Logger>();
        /// <summary>
        /// Switch read by Info and InfoLog; when false they return before formatting or looking up
        /// a logger. Starts true.
        /// </summary>
        private static bool _rightLog = true;
        public static bool RightLog
        {
            get { return CLogger._rightLog; }
            set { CLogger._rightLog = value; }
        }
        /// <summary>
        /// Switch read by Warn, WarnLog and the final ErrorLog overload, so it also governs the
        /// Event Log copy of errors. Starts true.
        /// </summary>
        private static bool _rightErrorLog = true;
        public static bool RightErrorLog
        {
            get { return CLogger._rightErrorLog; }
            set { CLogger._rightErrorLog = value; }
        } 
        #endregion

        #region methods public static
        /// <summary>
        /// Log the public properties of each parameter
        /// </summary>
        public static void Parameters(params Object[] parameters)
        {
            try
            {
                if (parameters != null)
                {
                    foreach (Object obj in parameters)
                    {
                        if (obj != null)
                        {
                            Type myType = obj.GetType();
                            // Builds one line per object such as "Point : X=1, Y=2, ", with the
                            // trailing separator left in place; a null property value prints as
                            // nothing after "=".
                            String message = myType.Name + " : ";
                            foreach (var property in myType.GetProperties())
                            {
                                // An indexed property, or a getter that throws, raises here; the
                                // empty catch then ends the whole loop, so the remaining
                                // parameters are not logged.
                                message = message + property.Name + "=" + property.GetValue(obj, null) + ", ";
                            }
                            // Passed with no format arguments, so braces inside property values
                            // are logged literally instead of being read as format items.
                            CLogger.Info(message);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Info
        /// </summary>
        public static void Info()
        {
            // An empty logger name makes getCurrentLogger fall back to the default logger, so this
            // writes only the caller name followed by "|".
            InfoLog("", "", new String[0]);
        }
        /// <summary>
        /// Info
        /// </summary>
        /// <param name="message"></param>
        /// <param name="args"></param>
        public static void Info(String message, String[] args)
        {
            try
            {
                // The String[] parameter is not params, so this overload is chosen only with an
                // explicit array; a call with a single string resolves to the params Object[]
                // overload below.
                InfoLog("", message, args);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Info
        /// </summary>
        /// <param name="message"></param>
        /// <param name="args"></param>
        public static void Info(String message, params Object[] args)
        {
            try
            {
                if (CLogger.RightLog)
                {
                    String callerMethod = getCurrentMethod();
                    Logger logger = getCurrentLogger();
                    // Formats only when arguments are given: Info("{0} rows", 3) logs "3 rows",
                    // while Info("{x}") logs "{x}" unchanged. A message that does not match its
                    // arguments makes String.Format throw, and the entry is dropped.
                    String msg = args != null && args.Length > 0 ? String.Format(message, args) : message;
                    logger.Info(callerMethod + "|" + msg);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same as the Info above but writes to the logger named loggerName; a null, empty or
        /// whitespace name falls back to the default logger.
        /// </summary>
        public static void InfoLog(String loggerName, String message, params String[] args)
        {
            try
            {
                if (CLogger.RightLog)
                {
                    String callerMethod = getCurrentMethod();
                    Logger logger = getCurrentLogger(loggerName);
                    String msg = args != null && args.Length > 0 ? String.Format(message, args) : message;
                    logger.Info(callerMethod + "|" + msg);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Warn the current logger
        /// </summary>
        public static void Warn(String message, params Object[] args)
        {
            try
            {
                if (CLogger.RightErrorLog)
                {
                    String callerMethod = getCurrentMethod();
                    Logger logger = getCurrentLogger();
                    String msg = args != null && args.Length > 0 ? String.Format(message, args) : message;
                    // Warnings and errors put " : " between caller and message, where info entries
                    // use "|".
                    logger.Warn(callerMethod + " : " + msg);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Named-logger variant of Warn; the name falls back to the default logger the same way as
        /// in InfoLog.
        /// </summary>
        public static void WarnLog(String loggerName, String message, params String[] args)
        {
            try
            {
                if (CLogger.RightErrorLog)
                {
                    String callerMethod = getCurrentMethod();
                    Logger logger = getCurrentLogger(loggerName);
                    String msg = args != null && args.Length > 0 ? String.Format(message, args) : message;
                    logger.Warn(callerMethod + " : " + msg);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Error the current logger
        /// </summary>
        public static void Error(Exception exception)
        {
            ErrorLog(null, exception, null);
        }
        /// <summary>
        /// Error the current logger
        /// </summary>
        public static void Error(Exception exception, bool isEventLog)
        {
            ErrorLog(null, exception, null, isEventLog);
        }
        /// <summary>
        /// Error the current logger
        /// </summary>
        public static void ErrorLog(String loggerName, Exception exception)
        {
            ErrorLog(loggerName, exception, null);
        }
        /// <summary>
        /// Error the current logger
        /// </summary>
        public static void Error(String message, params String[] args)
        {
            ErrorLog(null, null, message, args);
        }
        /// <summary>
        /// Error the current logger
        /// </summary>
        public static void ErrorLog(String loggerName, String message, params String[] args)
        {
            ErrorLog(loggerName, null, message, args);
        }
        /// <summary>
        /// Error the current logger
        /// </summary>
        public static void Error(Exception exception, String message, params String[] args)
        {
            ErrorLog(null, exception, message, args);
        }
        /// <summary>
        /// Error the current logger
        /// </summary>
        public static void ErrorLog(String loggerName, Exception exception, String message
            , params String[] args)
        {
            // Forwards with isEventLog false. The stack walk in getCurrentMethod skips these
            // chained CLogger frames, so the reported caller is still the code outside CLogger.
            ErrorLog(loggerName, exception, message, false, args);
        }
        /// <summary>
        /// Common path for every Error and ErrorLog overload. A null message with non-empty args
        /// makes String.Format throw, and the whole entry, including any Event Log copy, is dropped
        /// by the empty catch.
        /// </summary>
        public static void ErrorLog(String loggerName, Exception exception, String message
            , bool isEventLog = false ,params String[] args)
        {
            try
            {
                if (CLogger.RightErrorLog)
                {
                    // The caller message is formatted first, so braces in the exception text are
                    // never read as format items.
                    if (args != null && args.Length > 0)
                        message = String.Format(message, args);
                    // Example: message "Save failed" with an exception whose Message is "Disk
                    // full" gives "Save failed", then "Disk full", Source and StackTrace on
                    // following lines; with no message, the exception text stands alone.
                    if (exception != null)
                        message = (string.IsNullOrEmpty(message) ?
                            GetExceptionMessage(exception) : message + Environment.NewLine + GetExceptionMessage(exception));

                    String callerMethod = getCurrentMethod();
                    Logger logger = null;
                    if (string.IsNullOrEmpty(loggerName)) logger = getCurrentLogger();
                    else logger = getCurrentLogger(loggerName);
                    logger.Error(callerMethod + " : " + message);
                    // Without an exception, the Event Log copy has no source or stack trace.
                    if (isEventLog)
                    {
                        // The text is the single argument to "{0}", so braces in it are not parsed
                        // again. ClTraceEvt writes it only when an event log is configured and its
                        // EventLevel is at least 2, the level it gives Error entries.
                        ClTraceEvt.WriteEvt("{0}", EventLogEntryType.Error, callerMethod + " : " + message +
                            Environment.NewLine + exception?.Source + Environment.NewLine + exception?.StackTrace);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns an empty string for null. Otherwise it returns the message, then the first inner
        /// exception's message only (deeper ones are not walked), then Source and StackTrace, each
        /// on its own line and left out when empty.
        /// </summary>
        private static String GetExceptionMessage(Exception ex)
        {
            String message = "";
            if (ex != null)
            {
                message = ex.Message;
                if (ex.InnerException != null && !string.IsNullOrEmpty(ex.InnerException.Message))
                    message = message + Environment.NewLine + "InnerException: " + ex.InnerException.Message;
                if (!string.IsNullOrEmpty(ex.Source))
                    message = message + Environment.NewLine + "Source: " + ex.Source;
                if (!string.IsNullOrEmpty(ex.StackTrace))
                    message = message + Environment.NewLine + "StackTrace: " + ex.StackTrace;
            }
            return message;
        }
        #endregion methods public static

        #region methods private static
        /// <summary>
        /// Default logger name: the application domain name without ".exe". When the name matches
        /// the regex, it is cut down to the fixed prefix plus the letters and digits that come
        /// before the following hyphen.
        /// </summary>
        private static Logger getCurrentLogger()
        {
            // The lock is taken again inside getCurrentLogger(String); a thread may re-enter a
            // monitor it already holds, so this does not deadlock.
            lock (typeof(CLogger))
            {
                String loggerName = AppDomain.CurrentDomain.FriendlyName;
                loggerName = loggerName.Replace(".exe", "");
                //gestion des services
                Match match = Regex.Match(loggerName, @"(SELDAREX_[a-zA-Z0-9]+)-");
                if (match != null && match.Groups.Count > 1 && match.Groups[1].Captures.Count > 0)
                {
                    loggerName = match.Groups[1].Captures[0].Value;
                }
                return getCurrentLogger(loggerName);
            }
        }

        private static Logger getCurrentLogger(String loggerName)
        {
            if (string.IsNullOrWhiteSpace(loggerName))
                return getCurrentLogger();
            else
            {
                lock (typeof(CLogger))
                {
                    // Creates the NLog logger only on the first request for a name; later calls
                    // return the cached instance.
                    if (!_loggers.ContainsKey(loggerName))
                    {
                        Logger logger = LogManager.GetLogger(loggerName);
                        _loggers.Add(loggerName, logger);
                    }
                    return _loggers[loggerName];
                }
            }
        }

        /// <summary>
        /// Returns "Type.Method()" for the first stack frame, counting from two frames up, whose
        /// declaring type is not one of the logging classes listed.
        /// </summary>
        private static String getCurrentMethod()
        {
            String[] lstIgnoreClass = { "CLogger", "ClTrace", "CExceptionManager", "CMethodLogger" };

            #region getCurrentMethod
            StackFrame sf = null;
            // Frame 0 is this method and frame 1 is the CLogger method that called it. Example:
            // Foo.Bar calls ClTrace.WriteLine, which calls CLogger.Info; frame 2 is
            // ClTrace.WriteLine and is skipped, and frame 3 gives "Foo.Bar()".
            int i = 2;
            do
            {
                // If every remaining frame belongs to a listed class, GetMethod returns null past
                // the end of the stack, and the resulting exception is swallowed by the calling
                // log method.
                sf = new StackFrame(i);
                i++;
            } while (lstIgnoreClass.Contains(sf.GetMethod().DeclaringType.Name));
            System.Reflection.MethodBase method = sf.GetMethod();

            return (method.DeclaringType.Name + "." + method.Name + "()");
            #endregion getCurrentMethod
        } 
        #endregion methods private static
    }
}
