/*
 * Supplies the client's settings by reading each one from Settings.Default on first access and
 * caching it in a nullable field, so later reads return the cached value. Every setter throws
 * NotSupportedException, which makes the configuration read-only through this interface. A
 * reference-type setting whose source is null is not cached and is read again on the next access,
 * except where the getter substitutes an empty string. Mode is the only value checked for
 * validity, and LogDir derives its value from Mode.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using GARLENOR.Logger.Client.Properties;

namespace GARLENOR.Logger.Client
{
    internal class ClientConfigManager : BaseConfigManager, IClientConfigManager
    {
        /// <summary>
        /// Backing caches; null means the setting has not been read yet, or, for strings, that it
        /// was read as null.
        /// </summary>
        private Guid? m_reportingId;
        private string m_programName;
        private Mode? m_mode;
        private string m_logDir;
        private string m_customerId;
        private string m_serverName;
        private bool? m_testEnvironment;
        private bool? m_sendRuntimeInfo;
        private bool? m_logDebugInfo;
        private bool? m_suppressExceptions;
        private string m_emailTo;
        private string m_summarySubject;
        private string m_wsUrl;
        private string m_csvDirectory;
        private int? m_logMessageMaxSize;
        private bool? m_writeFullEventMessageAlso;
        private bool? m_ignoreCertificateError;

        #region IClientConfigManager Members

        public Guid ReportingId
        {
            get
            {
                if (m_reportingId == null)
                    m_reportingId = Settings.Default.ReportingId;
                return m_reportingId.Value;
            }
            set { throw new NotSupportedException(); }
        }

        public string ProgramName
        {
            get
            {
                // A null setting becomes an empty string, so this property never returns null and
                // reads the setting only once.
                if (m_programName == null)
                    m_programName = Settings.Default.ProgramName ?? string.Empty;
                return m_programName;
            }
            set { throw new NotSupportedException(); }
        }

        public Mode Mode
        {
            get
            {
                if (m_mode == null)
                {
                    Mode mode;
                    // Enum.TryParse here is case-sensitive and also accepts numeric strings. A
                    // value that fails to parse is not cached, so every access reads the setting
                    // again and throws ConfigFileException again.
                    if (Enum.TryParse<Mode>(Settings.Default.Mode, out mode))
                        m_mode = mode;
                    else
                        throw new ConfigFileException("Mode", ConfigFileException.MessageType.Invalid);
                }
                return m_mode.Value;
            }
            set { throw new NotSupportedException(); }
        }

        public string LogDir
        {
            get
            {
                if (m_logDir == null)
                {
                    // SendOnly never writes locally, so the directory is forced to empty without
                    // consulting the setting.
                    if (this.Mode == Mode.SendOnly)
                        m_logDir = string.Empty;
                    else
                    {
                        m_logDir = Settings.Default.LogDir ?? string.Empty;
                        // Only SendOrWrite falls back to the temp directory. In any other writing
                        // mode a blank setting is returned as it stands.
                        if (string.IsNullOrWhiteSpace(m_logDir) && this.Mode == Mode.SendOrWrite)
                            m_logDir = System.IO.Path.GetTempPath();
                    }
                }
                return m_logDir;
            }
            set { throw new NotSupportedException(); }
        }

        public string CustomerId
        {
            get
            {
                // There is no null fallback here. If the setting is null, the field stays null,
                // the property returns null and the setting is read again next time.
                if (m_customerId == null)
                    m_customerId = Settings.Default.CustomerId;
                return m_customerId;
            }
            set { throw new NotSupportedException(); }
        }

        public string ServerName
        {
            get
            {
                if (m_serverName == null)
                    m_serverName = Settings.Default.ServerName;
                return m_serverName;
            }
            set { throw new NotSupportedException(); }
        }

        public bool TestEnvironment
        {
            get
            {
                if (m_testEnvironment == null)
                    m_testEnvironment = Settings.Default.TestEnvironment;
                return m_testEnvironment.Value;
            }
            set { throw new NotSupportedException(); }
        }

        public bool SendRuntimeInfo
        {
            get
            {
                if (m_sendRuntimeInfo == null)
                    m_sendRuntimeInfo = Settings.Default.SendRuntimeInfo;
                return m_sendRuntimeInfo.Value;
            }
            set { throw new NotSupportedException(); }
        }

        public bool LogDebugInfo
        {
            get
            {
                if (m_logDebugInfo == null)
                    m_logDebugInfo = Settings.Default.LogDebugInfo;
                return m_logDebugInfo.Value;
            }
            set { throw new NotSupportedException(); }
        }

        public bool SuppressExceptions
        {
            get
            {
                // When true, the handlers return a failed EventResult instead of throwing wrapped
                // exceptions; configuration exceptions are rethrown either way.
                if (m_suppressExceptions == null)
                    m_suppressExceptions = Settings.Default.SuppressExceptions;
                return m_suppressExceptions.Value;
            }
            set { throw new NotSupportedException(); }
        }

        public string EmailTo
        {
            get
            {
                if (m_emailTo == null)
                    m_emailTo = Settings.Default.EmailTo ?? string.Empty;

                return m_emailTo;
            }
            set { throw new NotSupportedException(); }
        }

        public string SummarySubject
        {
            get
            {
                if (m_summarySubject == null)
                    m_summarySubject = Settings.Default.SummarySubject ?? string.Empty;
                return m_summarySubject;
            }
            set { throw new NotSupportedException(); }
        }

        public string WsUrl
        {
            get
            {
                if (m_wsUrl == null)
                    m_wsUrl = Settings.Default.ReportEventWSUrl;
                return m_wsUrl;
            }
            set { throw new NotSupportedException(); }
        }

        public string CSVDirectory
        {
            get
            {
                if (m_csvDirectory == null)
                    m_csvDirectory = Settings.Default.CSVDirectory;
                return m_csvDirectory;
            }
            set { throw new NotSupportedException(); }
        }

        public int LogMessageMaxSize
        {
            get
            {
                if (m_logMessageMaxSize == null)
                    m_logMessageMaxSize = Settings.Default.LogMessageMaxSize;
                return m_logMessageMaxSize.Value;
            }
            set { throw new NotSupportedException(); }
        }

        public bool WriteFullEventMessageAlso
        {
            get
            {
                if (m_writeFullEventMessageAlso == null)
                    m_writeFullEventMessageAlso = Settings.Default.WriteFullEventMessageAlso;
                return (bool)m_writeFullEventMessageAlso;
            }
            set { throw new NotSupportedException(); }
        }

        public bool IgnoreCertificateError
        {
            get
            {
                if (m_ignoreCertificateError == null)
                    m_ignoreCertificateError = Settings.Default.IgnoreCertificateError;
                return (bool)m_ignoreCertificateError;
            }
            set { throw new NotSupportedException(); }
        }

        #endregion
    }
}
