/*
 * Hands out one shared Logger per functional-area name, with log4net configured from a file this
 * class writes itself. The first use of the class runs the static constructor, which creates the
 * log directory, copies an embedded log4net config resource into it and has log4net load and watch
 * that copy. Each named property, and GetLogger directly, goes through one lock-guarded
 * dictionary, so asking twice for a name returns the same instance.
 */
#region using
using System.Collections.Generic;

#endregion

namespace TELRAVIK.Framework.Logging
{
    public class LoggerManager
    {
        #region fields

        private const string LogPath = @"C:\TELRAVIK.ZENSANIA.Logs\";
        private const string LogConfigFile = "Log4net.config";
        /// <summary>
        /// Set once in the static constructor; GetLogger depends on it being non-null.
        /// </summary>
        private static LoggerManager _loggerManager;
        /// <summary>
        /// Cache keyed by functional-area name, read and written only while holding _locker.
        /// </summary>
        private Dictionary<string, Logger> _loggers = new Dictionary<string, Logger>();
        private object _locker = new object();

        #endregion Fields

        #region Nested Classes

        /// <summary>
        /// Keeps the single instance in its own static field, created the first time Nested is
        /// touched.
        /// </summary>
        class Nested
        {
            internal static LoggerManager LoggerManager = new LoggerManager();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The steps must run in this order: the directory has to exist before the config file is
        /// written, and the file has to be written before Init points log4net at it.
        /// </summary>
        static LoggerManager()
        {
            if (_loggerManager == null)
            {
                _loggerManager = Nested.LoggerManager;

                if (!System.IO.Directory.Exists(LogPath))
                {
                    System.IO.Directory.CreateDirectory(LogPath);
                }
                
                var assemblyName = System.Reflection.Assembly.GetExecutingAssembly();
                // Manifest resource name is the assembly name, a dot, then the file name, e.g.
                // "MyAsm" gives "MyAsm.Log4net.config"; the resource must exist under exactly that
                // name.
                string configFilePath = string.Format("{0}.{1}", assemblyName.GetName().Name, LogConfigFile);
                using (var input = new System.IO.StreamReader(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(configFilePath)))
                {
                    // Passing false overwrites any existing file, so edits made on disk are
                    // replaced by the embedded copy each time the type initializes.
                    using (var target = new System.IO.StreamWriter(LogPath + LogConfigFile, false))
                    {
                        target.Write(input.ReadToEnd());
                    }
                }

                _loggerManager.Init(LogPath + LogConfigFile);

            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each of these properties only passes a fixed name to GetLogger.
        /// </summary>
        public static Logger WebLogger
        {
            get
            {
                return GetLogger("WebLogger");
            }
        }

        public static Logger ServiceLogger
        {
            get
            {
                return GetLogger("ServiceLogger");
            }
        }

        public static Logger BusinessLogger
        {
            get
            {
                return GetLogger("BusinessLogger");
            }
        }

        public static Logger OthersLogger
        {
            get
            {
                return GetLogger("OthersLogger");
            }
        }

        public static Logger TracePageStartLogger
        {
            get
            {
                return GetLogger("Trace.Page.Start");
            }
        }

        public static Logger TracePageEndLogger
        {
            get
            {
                return GetLogger("Trace.Page.End");
            }
        }

        public static Logger TraceServiceClientStartLogger
        {
            get
            {
                return GetLogger("Trace.Service.Client.Start");
            }
        }

        public static Logger TraceServiceClientEndLogger
        {
            get
            {
                return GetLogger("Trace.Service.Client.End");
            }
        }

        public static Logger TraceServiceServerStartLogger
        {
            get
            {
                return GetLogger("Trace.Service.Server.Start");
            }
        }

        public static Logger TraceServiceServerEndLogger
        {
            get
            {
                return GetLogger("Trace.Service.Server.End");
            }
        }

        #endregion Properties

        #region Methods

        public virtual void Init(string fileName)
        {
            // ConfigureAndWatch also reloads the configuration whenever the file changes.
            log4net.Config.XmlConfigurator.ConfigureAndWatch(new System.IO.FileInfo(fileName));
        }

        protected Logger Logger(string functionalArea)
        {
            Logger logger;
            // Lookup and insert share one lock so two threads asking for a new name cannot create
            // two Loggers; a null name makes the dictionary throw.
            lock (_locker)
            {
                if (_loggers.ContainsKey(functionalArea))
                {
                    logger = _loggers[functionalArea];
                }
                else
                {
                    logger = new Logger(functionalArea);
                    _loggers[functionalArea] = logger;
                }
            }
            return logger;
        }

        public static Logger GetLogger(string functionalArea)
        {
            // Static entry point that forwards to the single shared instance.
            return _loggerManager.Logger(functionalArea);
        }
        #endregion Methods
    }
}
