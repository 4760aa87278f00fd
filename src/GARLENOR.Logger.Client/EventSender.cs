using System;

namespace GARLENOR.Logger.Client
{
    /// <summary>
    /// Yleinen apuohjelma sovelluskoodiin ohjelmointiin.
    /// Virhetilanteiden raportointiin.
    /// Asetukset haetaan sovelluksen config-tiedostosta, asetukset:
    ///   GARLENOR.Logger.Client.Properties.Settings.ReportingId                (Vaatimus riippuu Modesta)
    ///   GARLENOR.Logger.Client.Properties.Settings.ProgramName                (Pakollinen)
    ///   GARLENOR.Logger.Client.Properties.Settings.Mode                       (Pakollinen)
    ///   GARLENOR.Logger.Client.Properties.Settings.LogDir                     (Vaatimus riippuu Modesta)
    ///   GARLENOR.Logger.Client.Properties.Settings.CSVDirectory               (Vaatimus riippuu Modesta)
    ///   GARLENOR.Logger.Client.Properties.Settings.ServerName
    ///   GARLENOR.Logger.Client.Properties.Settings.SendRuntimeInfo
    ///   GARLENOR.Logger.Client.Properties.Settings.IgnoreCertificateError
    ///   GARLENOR.Logger.Client.Properties.Settings.ReportEventWSUrl           (Vaatimus riippuu Modesta)
    ///   GARLENOR.Logger.Client.Properties.Settings.LogDebugInfo
    ///   GARLENOR.Logger.Client.Properties.Settings.SuppressExceptions
    ///   GARLENOR.Logger.Client.Properties.Settings.EmailTo
    ///   GARLENOR.Logger.Client.Properties.Settings.SummarySubject
    ///   GARLENOR.Logger.Client.Properties.Settings.WriteFullEventMessageAlso
    ///   GARLENOR.Logger.Client.Properties.Settings.TestEnvironment
    ///   GARLENOR.Logger.Client.Properties.Settings.CustomerId
    ///   GARLENOR.Logger.Client.Properties.Settings.LogMessageMaxSize
    /// </summary>
    public class EventSender : IEventSender
    {
        /// <summary>
        /// Shared instance, created on first read of INSTANCE. The setter can replace it with any
        /// IEventSender. Setting null makes the next read build a new EventSender.
        /// </summary>
        private static IEventSender m_eventSender;

        public static IEventSender INSTANCE
        {
            get
            {
                if (m_eventSender == null)
                {
                    m_eventSender = new EventSender();
                }
                return m_eventSender;
            }
            set
            {
                m_eventSender = value;
            }
        }

        /// <summary>
        /// Checks the configuration here, so a bad setup fails when the sender is created rather
        /// than on the first report. Throws ConfigFileException naming the first missing setting.
        /// ProgramName is required in every mode; the other required settings depend on Mode.
        /// </summary>
        public EventSender()
        {
            if (string.IsNullOrWhiteSpace(ClientKeeper.INSTANCE.Repositories.Config.ProgramName))
            {
                throw new ConfigFileException("ProgramName", ConfigFileException.MessageType.Missing);
            }

            switch (ClientKeeper.INSTANCE.Repositories.Config.Mode)
            {
                // Sending needs both the service URL and a ReportingId. An empty Guid counts as
                // not set.
                case Mode.SendOnly:
                case Mode.SendOrWrite:
                    if (string.IsNullOrWhiteSpace(ClientKeeper.INSTANCE.Repositories.Config.WsUrl))
                    {
                        throw new ConfigFileException("WsUrl", ConfigFileException.MessageType.Missing);
                    }
                    if (ClientKeeper.INSTANCE.Repositories.Config.ReportingId == Guid.Empty)
                    {
                        throw new ConfigFileException("ReportingId", ConfigFileException.MessageType.Missing);
                    }
                    break;
                // Modes that only write files need LogDir.
                case Mode.Write:
                case Mode.WriteWithSummary:
                    if (string.IsNullOrWhiteSpace(ClientKeeper.INSTANCE.Repositories.Config.LogDir))
                    {
                        throw new ConfigFileException("LogDir", ConfigFileException.MessageType.Missing);
                    }
                    break;
                // LogDir is required here only when the full event message is also written.
                // CSVDirectory is always required in this mode.
                case Mode.EventLogAndCSV:
                    if (string.IsNullOrWhiteSpace(ClientKeeper.INSTANCE.Repositories.Config.LogDir) &&
                        ClientKeeper.INSTANCE.Repositories.Config.WriteFullEventMessageAlso)
                    {
                        throw new ConfigFileException("LogDir", ConfigFileException.MessageType.Missing);
                    }
                    if (string.IsNullOrWhiteSpace(ClientKeeper.INSTANCE.Repositories.Config.CSVDirectory))
                    {
                        throw new ConfigFileException("CSVDirectory", ConfigFileException.MessageType.Missing);
                    }
                    break;
            }
        }

        /// <summary>
        /// Raised when a service result asks for configuration. See HandleRequestConfig.
        /// </summary>
        public event RequestConfigEventHandler RequestConfigEvent;

        /// <summary>
        /// Send nightly "IsAlive" (health check) signal. This is not the real event and can be left out if service is not serviced 24/7. If not sent alerts are not sent and lights on web page will be gray because service might be down.
        /// </summary>
        /// <returns>True, if web service was accessed and event was reported.</returns>
        public bool SendIsAlive()
        {
            // The IsAlive result is not checked against the quota, so this path never throws
            // QuotaExceededException.
            EventResult result = SendIsAliveHandler.SendIsAlive();
            HandleRequestConfig(result);
            return result?.Processed ?? false;
        }

        /// <summary>
        /// Reports event to monitoring tool. Event is saved to CSV or EventLog if service is down or internet problems.
        /// </summary>
        /// <param name="e">Event, which cannot be null and has to have message.</param>
        /// <returns>True, if web service was accessed and event was sent.</returns>
        public bool ReportEvent(Event e)
        {
            ReportEventHandler handler = new ReportEventHandler();
            EventResult result = handler.ReportEvent(e);
            // The quota check comes first. When it throws, a pending config request in the same
            // result is not handled.
            HandleEventLimitExceed(result);
            HandleRequestConfig(result);
            // A null result is reported as not processed.
            return result?.Processed ?? false;
        }

        /// <summary>
        /// Reports exception event to monitoring tool. Event is saved to CSV or EventLog if service is down or internet problems.
        /// </summary>
        /// <param name="eventException">Exception event, which cannot be null and has to have exception.</param>
        /// <returns>True, if web service was accessed and event was sent.</returns>
        public bool ReportException(ExceptionEvent eventException)
        {
            ReportEventHandler handler = new ReportEventHandler();
            EventResult result = handler.ReportEvent(eventException);
            HandleEventLimitExceed(result);
            HandleRequestConfig(result);
            return result?.Processed ?? false;
        }

        /// <summary>
        /// Reports ending of a day (business day or program start day).
        /// </summary>
        /// <param name="summary">String, which will be shown as comment in monitoring tool.</param>
        public bool ReportSummary(string summary)
        {
            EventResult result = ReportSummaryHandler.SendSummary(summary);
            HandleEventLimitExceed(result);
            HandleRequestConfig(result);
            return result?.Processed ?? false;
        }

        /// <summary>
        /// Sends reports, that could not be sent when create. If they where appended to existing file or eventlog.
        /// This is automatically called when you create event if connection is up.
        /// </summary>
        /// <returns>True, if web service was accessed and all events where sent and reading directory can continue.</returns>
        public bool SendPreviousEvents()
        {
            // Only the quota is checked here. A config request in this result is not acted on.
            EventResult result = SendPreviousEventsHandler.SendPreviousEvents();
            HandleEventLimitExceed(result);
            return result.Processed;
        }

        public static string SerializeRuntimeInfo(object runtimeInfo)
        {
            return ReportEventHandler.SerializeRuntimeInfo(runtimeInfo);
        }

        /// <summary>
        /// Turns a quota flag in the result into QuotaExceededException. A null result passes
        /// silently.
        /// </summary>
        private void HandleEventLimitExceed(EventResult _result)
        {
            if (_result != null && _result.EventQuotaExceed)
            {
                throw new QuotaExceededException("Organization event quota exceeded.");
            }
        }

        /// <summary>
        /// Calls the subscriber synchronously. Files are uploaded only when it returns at least one
        /// config file. With no subscriber, the request is ignored.
        /// </summary>
        private void HandleRequestConfig(EventResult _result)
        {
            if (_result != null && _result.RequestConfig && RequestConfigEvent != null)
            {
                RequestConfigResult result = RequestConfigEvent(this, new EventArgs());
                if (result != null && result.ConfigFiles != null && result.ConfigFiles.Count > 0)
                {
                    UploadConfigHandler handler = new UploadConfigHandler();
                    handler.UploadConfig(result);
                }
            }
        }
    }
}
