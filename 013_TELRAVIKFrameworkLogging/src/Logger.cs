#region using
using log4net;

#endregion

namespace TELRAVIK.Framework.Logging
{
    /// <summary>
    /// The log4net logger of one functional area, handed out by LoggerManager.
    /// </summary>
    public class Logger
    {
        #region fields

        private readonly ILog _log;

        #endregion Fields

        #region Constructors

        public Logger(string functionalArea)
        {
            // log4net returns the same logger for the same name, so Loggers for one functional
            // area share its configuration.
            _log = LogManager.GetLogger(functionalArea);
        }

        #endregion

        #region Methods

        public void Info(object message)
        {
            _log.Info(message);
        }

        #endregion
    }
}
