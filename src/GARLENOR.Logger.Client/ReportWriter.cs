/*
 * Writes event reports to the log directory as UTF-16 XML files, one new file per report. The
 * constructor picks the file name once, and WriteToDir uses it for the detail file, the summary
 * entry and the mail. In WriteWithSummary mode each write also appends a line pair to a monthly
 * summary file and, for errors, sends a mail to the configured addresses. Writing is skipped for
 * event types that ClientConfigHelper.AllowWriting rejects. WriteInternalError writes only the
 * detail file, under a fresh name.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace GARLENOR.Logger.Client
{
    internal class ReportWriter
    {
        protected ReportEventInfo m_report;

        private string m_fileName;

        /// <summary>
        /// The name is chosen here, so a writer instance always targets the same file.
        /// </summary>
        internal ReportWriter(ReportEventInfo _report)
        {
            m_report = _report;
            m_fileName = GetNewFileName(_report.EventType);
        }

        internal void WriteToDir()
        {
            // Types rejected here produce no file, summary line or mail.
            if (!ClientConfigHelper.AllowWriting(m_report.EventType))
            {
                return;
            }
            if (!m_report.EventIdentifier.HasValue)
            {
                m_report.EventIdentifier = Guid.NewGuid();
            }
            WriteFile(m_report, ClientKeeper.INSTANCE.Repositories.Config.LogDir, m_fileName);

            // Summary and mail follow the detail file, so the file they point to already exists.
            if (ClientKeeper.INSTANCE.Repositories.Config.Mode == Mode.WriteWithSummary)
            {
                WriteToSummaryFile(m_report, m_fileName);
                SendMail();
            }
        }

        /// <summary>
        /// Writes an extra report through this writer's rules but under its own new file name,
        /// without a summary line or mail.
        /// </summary>
        internal void WriteInternalError(ReportEventInfo _report)
        {
            if (!ClientConfigHelper.AllowWriting(_report.EventType))
            {
                return;
            }
            String filename = GetNewFileName(_report.EventType);
            WriteFile(_report, ClientKeeper.INSTANCE.Repositories.Config.LogDir, filename);
        }

        /// <summary>
        /// Builds "&lt;type&gt;_&lt;date&gt;_&lt;time&gt;_&lt;guid&gt;.xml"; the Guid keeps names
        /// distinct when several reports are written in the same second.
        /// </summary>
        internal static string GetNewFileName(int _eventType)
        {
            return String.Format("{0}_{1}_{2}.xml",
                    GetFileType(_eventType),
                    DateTime.Now.ToString("yyyyMMdd_hhmmss"),
                    Guid.NewGuid());
        }

        /// <summary>
        /// INFORMATION becomes "NOTIFICATION"; DEBUG, INTERNAL and any unknown value share "DEBUG".
        /// </summary>
        internal static string GetFileType(int _eventType)
        {
            switch (_eventType)
            {
                case (int)EventType.ERROR:
                    return "ERROR";
                case (int)EventType.WARNING:
                    return "WARNING";
                case (int)EventType.INFORMATION:
                    return "NOTIFICATION";
                case (int)EventType.DEBUG:
                case (int)EventType.INTERNAL:
                default:
                    return "DEBUG";
            }
        }

        /// <summary>
        /// Appends to Summaries/Summary_&lt;year&gt;_&lt;month&gt;.log under LogDir, so one summary
        /// file collects a month. _detailFilePath receives the bare file name from WriteToDir. Each
        /// entry is a timestamp with type, then the message with that name, then a blank line.
        /// </summary>
        internal void WriteToSummaryFile(ReportEventInfo _report, string _detailFilePath)
        {
            string summaryDir = Path.Combine(ClientKeeper.INSTANCE.Repositories.Config.LogDir, "Summaries");
            ClientKeeper.INSTANCE.Repositories.StorageManager.CreateDirectoryIfNotExists(summaryDir);

            String filepath = Path.Combine(summaryDir, String.Format("Summary_{0}.log", DateTime.Today.ToString("yyyy_MM")));

            using (StreamWriter writer = new StreamWriter(ClientKeeper.INSTANCE.Repositories.StorageManager.GetStream(filepath, FileMode.Append, FileAccess.Write)))
            {
                writer.WriteLine(String.Format("{0} ({1})", DateTime.Now.ToString("yyyy-MM-dd HH;mm;ss.fff"), GetFileType(_report.EventType)));
                writer.WriteLine(String.Format("{0}: More info {1}", _report.Message, _detailFilePath));
                writer.WriteLine();
                writer.Flush();
            }
        }

        /// <summary>
        /// Uses Append mode, though new names mean the file is normally new. CloseOutput makes
        /// disposing the XmlWriter close the storage stream. UTF-16 must stay in step with
        /// ReadEvent.
        /// </summary>
        private void WriteFile(ReportEventInfo _report, String _dir, String _filename)
        {
            ClientKeeper.INSTANCE.Repositories.StorageManager.CreateDirectoryIfNotExists(_dir);

            XmlWriterSettings settings = new XmlWriterSettings()
            {
                Encoding = Encoding.Unicode,
                Indent = true,
                OmitXmlDeclaration = true,
                CloseOutput = true
            };
            using (XmlWriter writer = XmlWriter.Create(ClientKeeper.INSTANCE.Repositories.StorageManager.GetStream(_dir, _filename, FileMode.Append, FileAccess.Write), settings))
            {

                DataContractSerializer serializer = new DataContractSerializer(typeof(ReportEventInfo));
                serializer.WriteObject(writer, _report);
                writer.Flush();
            }
        }

        /// <summary>
        /// Only ERROR reports mail, and only when EmailTo is not blank. The body gives the full
        /// detail path, while the subject adds the server name in parentheses when one is set.
        /// </summary>
        private void SendMail()
        {
            if (m_report.EventType == (int)EventType.ERROR &&
                !String.IsNullOrWhiteSpace(ClientKeeper.INSTANCE.Repositories.Config.EmailTo))
            {
                string postfix = String.Empty;
                if (!String.IsNullOrEmpty(m_report.ServerName))
                {
                    postfix = String.Format(" ({0})", m_report.ServerName);
                }

                MailMessage message = new MailMessage()
                {
                    Body = String.Format("{0}, more info: {1}", m_report.Message, Path.Combine(ClientKeeper.INSTANCE.Repositories.Config.LogDir, m_fileName)),
                    BodyEncoding = Encoding.UTF8,
                    DeliveryNotificationOptions = DeliveryNotificationOptions.None,
                    Subject = String.Format("{0}{1} has reported new event", m_report.ProgramName, postfix),
                    SubjectEncoding = Encoding.UTF8
                };

                // Both ';' and ',' separate addresses: "x;y," splits into "x", "y" and "", and the
                // empty part is skipped.
                String[] emailAddresses = ClientKeeper.INSTANCE.Repositories.Config.EmailTo.Replace(';', ',').Split(',');
                foreach (string eAdr in emailAddresses)
                {
                    if (!String.IsNullOrWhiteSpace(eAdr))
                    {
                        message.To.Add(eAdr);
                    }
                }

                ClientKeeper.INSTANCE.Repositories.EmailSender.SendEmail(message);
            }
        }
    }
}
