/*
 * Shared base for the client tests. It resets the library's settings for each sender, gives each
 * test its own ReportingId and case directory under TEST_RUN_DIR, and reads back what the service,
 * the log folder and the mailbox received. Parallel runs are turned off because Settings.Default,
 * ClientKeeper's static field, the certificate callback and MONO_EVENTLOG_TYPE are all
 * process-wide.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using GARLENOR.Logger.Client.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GARLENOR.Logger.Client.Tests
{
    // The run directory comes from tests/run.sh: ws/ and ws-quota/ are the data folders of the
    // web service stand-ins (ports 8443 and 8444, quota 1), mail/ the SMTP server's mailbox.
    public abstract class LoggerTest
    {
        protected const string QUOTA_URL = "https://localhost:8444/ReportEventWS_Ver3.asmx";
        protected static readonly string RunDir = Environment.GetEnvironmentVariable("TEST_RUN_DIR");
        private static readonly XNamespace DC = "http://www.reporting.example/ReportEventWS_Ver3";

        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own id and therefore
        /// its own event and config folders at the service.
        /// </summary>
        protected readonly Guid m_reportingId = Guid.NewGuid();
        protected readonly string m_dir = Path.Combine(RunDir, "cases", Guid.NewGuid().ToString("N"));

        protected string LogDir { get { return Path.Combine(m_dir, "logs"); } }
        protected string CsvDir { get { return Path.Combine(m_dir, "csv"); } }

        // Configures the library as a host program does (its App.config, then the given name and value pairs)
        // and creates the sender anew, with a new ClientKeeper reading those settings.
        protected EventSender CreateSender(string _mode, params object[] _settings)
        {
            // Settings.Default is static and earlier tests changed it, so each setting is set back
            // to its App.config value, converted to the property's type, before the overrides are
            // applied.
            Settings.Default.Reload();
            ClientSettingsSection section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/GARLENOR.Logger.Client.Properties.Settings");
            foreach (SettingElement setting in section.Settings)
                Settings.Default[setting.Name] = TypeDescriptor.GetConverter(Settings.Default.Properties[setting.Name].PropertyType).ConvertFromInvariantString(setting.Value.ValueXml.InnerText);
            Settings.Default["Mode"] = _mode;
            Settings.Default["ReportingId"] = m_reportingId;
            Settings.Default["LogDir"] = LogDir;
            Settings.Default["CSVDirectory"] = CsvDir;
            // Name and value pairs are applied last, so they can override even the fixed values
            // above, such as LogDir.
            for (int i = 0; i < _settings.Length; i += 2)
                Settings.Default[(string)_settings[i]] = _settings[i + 1];
            // Clears any certificate callback that an earlier sender set, so each sender starts
            // with default validation.
            ServicePointManager.ServerCertificateValidationCallback = null;
            // Points Mono's event log at files under this case directory.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(m_dir, "eventlog"));
            // The field is private and is reached by name, so renaming it breaks every test.
            typeof(ClientKeeper).GetField("m_keeper", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return new EventSender();
        }

        protected XElement[] Arrived(string _service = "ws")
        {
            string dir = Path.Combine(RunDir, _service, "events", m_reportingId.ToString());
            // Sorting by file name follows arrival order, because the service names its files with
            // a running six-digit number; a missing folder means nothing arrived.
            return Directory.Exists(dir) ? Directory.GetFiles(dir).OrderBy(f => f).Select(f => XElement.Load(f)).ToArray() : new XElement[0];
        }

        protected static string Field(XElement _event, params string[] _path)
        {
            // Walks the path one child element at a time in the service's data namespace; a
            // missing step yields null instead of throwing.
            XElement element = _path.Aggregate(_event, (e, name) => e?.Element(DC + name));
            return element?.Value;
        }

        protected string[] LogFiles(string _pattern = "*.xml")
        {
            return Directory.Exists(LogDir) ? Directory.GetFiles(LogDir, _pattern) : new string[0];
        }

        internal static ReportEventInfo ReadBack(string _file)
        {
            using (Stream stream = File.OpenRead(_file))
                return FileReaderHelperFunctions.ReadEvent(stream);
        }

        protected static string[] Mails(string _marker)
        {
            // Reads the whole shared mailbox and keeps only the mails that contain the marker.
            return Directory.GetFiles(Path.Combine(RunDir, "mail", "new")).Select(ReadMail).Where(m => m.Contains(_marker)).ToArray();
        }

        private static string ReadMail(string _file)
        {
            string mail = File.ReadAllText(_file);
            // The body starts after the first blank line; only base64 bodies are decoded, and the
            // headers are kept as they are.
            int body = mail.IndexOf("\n\n") + 2;
            if (!mail.Contains("Content-Transfer-Encoding: base64"))
                return mail;
            return mail.Substring(0, body) + Encoding.UTF8.GetString(Convert.FromBase64String(mail.Substring(body)));
        }
    }
}
