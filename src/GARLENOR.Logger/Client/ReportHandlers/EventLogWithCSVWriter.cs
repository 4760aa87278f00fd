/*
 * Records a report locally, first as a Windows event log entry and, only if that fails, as a
 * semicolon-separated row. The row goes to a log file named after the program in CSVDirectory.
 * Before a row is written, the date of the file's first row is read. If that date is not today,
 * the file is renamed to an archive name carrying that date and a new file is started. Write
 * returns false only when both targets fail.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using GARLENOR.Logger.Client.ReportEventWS;

namespace GARLENOR.Logger.Client
{
    internal class EventLogWithCSVWriter
    {
        /// <summary>
        /// This is fourteen digits, from year to second. The first column of every row uses it, and
        /// GetCurrentFileDate parses it back.
        /// </summary>
        public static string DATEFORMAT = "yyyyMMddHHmmss";

        private string m_fileName;
        private ReportEventInfo m_report;

        internal EventLogWithCSVWriter(ReportEventInfo _report)
        {
            m_fileName = Path.Combine(ClientKeeper.INSTANCE.Repositories.Config.CSVDirectory, ClientKeeper.INSTANCE.Repositories.Config.ProgramName + ".log");
            m_report = _report;

        }

        private string GetArchiveLogfilename(DateTime _logDate)
        {
            // For example, ProgramName Svc gives archivelog_Svc_ followed by the old file's
            // eight-digit date and .log.
            return Path.Combine(ClientKeeper.INSTANCE.Repositories.Config.CSVDirectory, "archivelog_" + ClientKeeper.INSTANCE.Repositories.Config.ProgramName + "_" + _logDate.ToString("yyyyMMdd") + ".log");
        }

        internal bool Write()
        {
            // WriteToCSV runs only when WriteEventLog returns false, so a successful event log
            // entry produces no row.
            if (!WriteEventLog() && !WriteToCSV())
                return false;

            return true;
        }

       

        /// <summary>
        /// EventLogEntryType has no debug level, so DEBUG maps to Information, and unknown values
        /// also fall back to Information.
        /// </summary>
        private static EventLogEntryType GetEventLogType(EventType _eventType)
        {
            switch (_eventType)
            {
                case EventType.DEBUG: return EventLogEntryType.Information;
                case EventType.INFORMATION: return EventLogEntryType.Information;
                case EventType.WARNING: return EventLogEntryType.Warning;
                case EventType.ERROR: return EventLogEntryType.Error;
            }
            return EventLogEntryType.Information;
        }

        private bool WriteEventLog()
        {
            try
            {
                // Line breaks are allowed in the event log; the CSV path passes false so the row
                // stays on one line.
                string message = ShortEventMessageBuilder.GetMessage(m_report, true);
                ClientKeeper.INSTANCE.Repositories.EventLogManager.WriteEntry(ClientKeeper.INSTANCE.Repositories.Config.ProgramName, message, GetEventLogType((EventType)m_report.EventType), m_report.ErrorCode);
            }
            catch
            {
                return false;
            }

            return true;
        }

        private bool WriteToCSV()
        {
            try
            {
                string message = ShortEventMessageBuilder.GetMessage(m_report, false);
                WriteRow(ClientKeeper.INSTANCE.Repositories.Config.ProgramName, message, GetEventLogType((EventType)m_report.EventType).ToString(), m_report.ErrorCode);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void WriteRow(string _programName, string _message, string _eventType, int? _errorCode, DateTime? _now = null)
        {
            if (_now == null)
                _now = DateTime.Now;
            Stream stream = null;
            if (ClientKeeper.INSTANCE.Repositories.StorageManager.FileExists(m_fileName))
            {
                DateTime logDate = GetCurrentFileDate(m_fileName);
                // A file started on an earlier day is moved aside, which leaves stream null so the
                // CreateNew branch below starts today's file.
                if (logDate == _now.Value.Date)
                    stream = ClientKeeper.INSTANCE.Repositories.StorageManager.GetStream(m_fileName, FileMode.Append, FileAccess.Write);
                else
                    File.Move(m_fileName, GetArchiveLogfilename(logDate));
            }

            if (stream == null)
                stream = ClientKeeper.INSTANCE.Repositories.StorageManager.GetStream(m_fileName, FileMode.CreateNew, FileAccess.Write);

            // A row has the form timestamp;entry type;message, plus ;error code when one is set.
            // For example, a row might end ;Error;Disk full;17.
            StringBuilder builder = new StringBuilder();
            builder.Append(_now.Value.ToString(DATEFORMAT));
            builder.Append(";" + _eventType);
            builder.Append(";" + _message);
            if (_errorCode != null)
                builder.Append(";" + _errorCode.Value.ToString());



            // Disposing the writer also closes the stream, which releases the file between writes.
            using (StreamWriter writer = new StreamWriter(stream))
            {
                writer.WriteLine(builder.ToString());
            }
        }

        private DateTime GetCurrentFileDate(string _fileName)
        {
            using (StreamReader reader = new StreamReader(ClientKeeper.INSTANCE.Repositories.StorageManager.GetStream(_fileName, FileMode.Open, FileAccess.Read)))
            {
                // Only the first row is read. An empty file makes row null and Split throw, which
                // WriteToCSV turns into false.
                string row = reader.ReadLine();
                string[] columns = row.Split(new string[] { ";" }, StringSplitOptions.None);
                DateTime dateTime = DateTime.ParseExact(columns[0], DATEFORMAT, CultureInfo.CurrentCulture);
                return dateTime.Date;
            }
        }
    }
}
