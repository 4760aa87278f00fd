/*
 * Drives EventSender end to end in each mode. Every test builds a fresh sender through
 * CreateSender with a mode and extra settings, calls one public method, and then checks what
 * reached the service's event folder (Arrived), the log directory (LogFiles), the event log or CSV
 * folders, or the mailbox (Mails). Each test has its own ReportingId and case directory, so files
 * from other tests do not show up in these checks. Random markers tell mails apart, because the
 * whole run shares one mailbox.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace GARLENOR.Logger.Client.Tests
{
    // One test for each job of the library, through EventSender as a host program calls it.
    public class JobTests : LoggerTest
    {
        [Fact]
        public void CreateSender_ChecksTheSettingsOfItsMode()
        {
            // Settings are checked when the sender is created, so the errors come from
            // CreateSender itself. SendOnly needs no LogDir, and EventLogAndCSV needs one only
            // with WriteFullEventMessageAlso.
            Assert.NotNull(CreateSender("SendOnly"));
            Assert.NotNull(CreateSender("EventLogAndCSV", "LogDir", ""));
            Assert.Equal("Missing the ProgramName.", Assert.Throws<ConfigFileException>(() => CreateSender("Write", "ProgramName", "")).Message);
            Assert.Contains("Missing the WsUrl.", Assert.Throws<ConfigFileException>(() => CreateSender("SendOrWrite", "ReportEventWSUrl", "")).Message);
            // Guid.Empty counts as a missing ReportingId.
            Assert.Contains("Missing the ReportingId.", Assert.Throws<ConfigFileException>(() => CreateSender("SendOnly", "ReportingId", Guid.Empty)).Message);
            Assert.Contains("Missing the LogDir.", Assert.Throws<ConfigFileException>(() => CreateSender("WriteWithSummary", "LogDir", "")).Message);
            Assert.Contains("Missing the LogDir.", Assert.Throws<ConfigFileException>(() => CreateSender("EventLogAndCSV", "LogDir", "", "WriteFullEventMessageAlso", true)).Message);
            Assert.Contains("Missing the CSVDirectory.", Assert.Throws<ConfigFileException>(() => CreateSender("EventLogAndCSV", "CSVDirectory", "")).Message);
            Assert.Contains("Invalid the Mode.", Assert.Throws<ConfigFileException>(() => CreateSender("Sometimes")).Message);
        }

        [Fact]
        public void ReportEvent_SendOnly_ReachesTheService()
        {
            EventSender sender = CreateSender("SendOnly", "CustomerId", "C-1");
            // WARNING arrives as 2 because the enum's int value is sent. ProgramName and
            // ServerName come from the test configuration, not from the event.
            Event e = new Event("Disk almost full", EventType.WARNING, "92 %") { EventCode = 7, EndUsername = "alice", RuntimeInfo = "<disk/>", RuntimeInfoType = "Disk" };

            Assert.True(sender.ReportEvent(e));

            XElement arrived = Assert.Single(Arrived());
            string[] names = { "Message", "EventType", "Details", "ErrorCode", "EndUsername", "ProgramName", "ServerName", "CustomerId", "RuntimeInfo", "RuntimeInfoType" };
            Assert.Equal(new[] { "Disk almost full", "2", "92 %", "7", "alice", "LoggerTests", "localhost", "C-1", "<disk/>", "Disk" }, names.Select(n => Field(arrived, n)));
            // SendOnly writes nothing to the log directory, even after a successful send.
            Assert.Empty(LogFiles());
        }

        [Fact]
        public void ReportEvent_SendOrWrite_KeepsEventsWhileTheServiceIsDownAndSendsThemLater()
        {
            // The send to this URL fails, so SendOrWrite writes the event to a file and returns
            // false.
            EventSender down = CreateSender("SendOrWrite", "ReportEventWSUrl", "https://localhost:1/ReportEventWS_Ver3.asmx");
            Assert.False(down.ReportEvent(new Event("While down", EventType.ERROR)));
            Assert.Single(LogFiles());

            // This sender uses the configured URL: it sends its own event and then the saved one,
            // whose file is deleted afterwards. The service numbers its files in arrival order, so
            // the expected order is Back up, then While down.
            EventSender up = CreateSender("SendOrWrite");
            Assert.True(up.ReportEvent(new Event("Back up", EventType.ERROR)));

            Assert.Equal(new[] { "Back up", "While down" }, Arrived().Select(e => Field(e, "Message")));
            Assert.Empty(LogFiles());
        }

        [Fact]
        public void ReportEvent_Write_WritesAnXmlFileThatReadsBack()
        {
            // Write mode returns false even though the file is written, because only sends count
            // as processed.
            Assert.False(CreateSender("Write").ReportEvent(new Event("Written", EventType.INFORMATION, "to a file")));

            // The file name starts with NOTIFICATION_ for INFORMATION, and reading it back shows
            // that an EventIdentifier was set along the way.
            ReportEventInfo info = ReadBack(Assert.Single(LogFiles("NOTIFICATION_*.xml")));
            Assert.Equal("Written", info.Message);
            Assert.Equal("to a file", info.Details);
            Assert.NotNull(info.EventIdentifier);
            Assert.Empty(Arrived());
        }

        [Fact]
        public void ReportEvent_WriteWithSummary_WritesFileAndSummaryLineAndMailsErrors()
        {
            EventSender sender = CreateSender("WriteWithSummary");
            string marker = Guid.NewGuid().ToString("N");

            // Return values are not checked, since writing modes return false anyway.
            sender.ReportEvent(new Event("Warning " + marker, EventType.WARNING));
            sender.ReportEvent(new Event("Error " + marker, EventType.ERROR));

            // Both events get a file and a line in the monthly summary file, named by year and
            // month, but only the ERROR event is mailed, which Assert.Single on the marker
            // confirms.
            Assert.Equal(2, LogFiles().Length);
            string summary = File.ReadAllText(Path.Combine(LogDir, "Summaries", "Summary_" + DateTime.Today.ToString("yyyy_MM") + ".log"));
            Assert.Contains("Warning " + marker + ": More info WARNING_", summary);
            Assert.Contains("(ERROR)", summary);
            string mail = Assert.Single(Mails(marker));
            Assert.Contains("Subject: LoggerTests (localhost) has reported new event", mail);
            Assert.Contains("Error " + marker, mail);
        }

        [Fact]
        public void ReportEvent_EventLogAndCSV_WritesAnEventLogEntryAndTheFullXml()
        {
            EventSender sender = CreateSender("EventLogAndCSV", "WriteFullEventMessageAlso", true);

            // The event log is written to files under m_dir because CreateSender points
            // MONO_EVENTLOG_TYPE there. The CSV folder stays absent when the event log succeeds,
            // and WriteFullEventMessageAlso adds the ERROR_ XML file.
            Assert.False(sender.ReportEvent(new Event("Logged", EventType.ERROR, "why") { EventCode = 42 }));

            string entry = File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(m_dir, "eventlog", "Application"))));
            Assert.Contains("Source: LoggerTests", entry);
            Assert.Contains("InstanceID: 42", entry);
            Assert.Contains("Logged" + Environment.NewLine + "Details: why", entry);
            Assert.False(Directory.Exists(CsvDir));
            Assert.Single(LogFiles("ERROR_*.xml"));
        }

        [Fact]
        public void ReportException_SendsTheExceptionWithItsInnerExceptions()
        {
            EventSender sender = CreateSender("SendOnly");
            // Three levels, all within the kept depth, so the innermost message still arrives; the
            // Field paths walk down the nested InnerException elements.
            Exception exception = new ApplicationException("Outer", new InvalidOperationException("Inner", new ArgumentException("Innermost")));

            Assert.True(sender.ReportException(new ExceptionEvent("Failed", EventType.ERROR, exception)));

            XElement arrived = Assert.Single(Arrived());
            Assert.Equal("Failed", Field(arrived, "Message"));
            Assert.Equal("Outer", Field(arrived, "ExceptionData", "Message"));
            Assert.Equal("System.InvalidOperationException", Field(arrived, "ExceptionData", "InnerException", "ExceptionType"));
            Assert.Equal("Innermost", Field(arrived, "ExceptionData", "InnerException", "InnerException", "Message"));
        }

        [Fact]
        public void SendIsAlive_ReachesTheService()
        {
            Assert.True(CreateSender("SendOnly").SendIsAlive());

            // The service's isalive.log is shared by all tests, so the check looks for a line with
            // this test's own reporting id.
            Assert.Contains(" " + m_reportingId + " LoggerTests localhost", File.ReadAllText(Path.Combine(RunDir, "ws", "isalive.log")));
        }

        [Fact]
        public void ReportSummary_SendsTheSummaryAndMailsIt()
        {
            string marker = Guid.NewGuid().ToString("N");

            Assert.True(CreateSender("SendOnly").ReportSummary("Day done " + marker));

            XElement arrived = Assert.Single(Arrived());
            // A summary arrives as an event with Message Summary, EventType 3 and the text as
            // Details, and it is also mailed to the configured recipient.
            Assert.Equal(new[] { "Summary", "3", "Day done " + marker }, new[] { "Message", "EventType", "Details" }.Select(n => Field(arrived, n)));
            string mail = Assert.Single(Mails(marker));
            Assert.Contains("Subject: LoggerTests (localhost): Summary", mail);
            Assert.Contains("To: admin@example.test", mail);
        }

        [Fact]
        public void SendPreviousEvents_SendsSavedEventsInBatchesAndDeletesTheirFiles()
        {
            EventSender writer = CreateSender("Write");
            // All 101 saved events must arrive and every one of their files must be deleted,
            // however they are split into batches.
            for (int i = 0; i < 101; i++)
                writer.ReportEvent(new Event("Saved " + i, EventType.WARNING));

            Assert.True(CreateSender("SendOrWrite").SendPreviousEvents());

            Assert.Equal(101, Arrived().Length);
            Assert.Empty(LogFiles());
        }

        [Fact]
        public void RequestConfig_UploadsTheFilesTheHostReturnsOnce()
        {
            EventSender sender = CreateSender("SendOnly");
            int asked = 0;
            // The service answers RequestConfig true only until a config folder exists for the
            // reporting id, so after the first upload SendIsAlive does not ask again and the count
            // stays at 1.
            sender.RequestConfigEvent += (_sender, _e) =>
            {
                asked++;
                RequestConfigResult result = new RequestConfigResult("alice");
                result.AddConfigFile("host.config", Encoding.UTF8.GetBytes("<configuration />"));
                return result;
            };

            sender.ReportEvent(new Event("First", EventType.INFORMATION));
            sender.SendIsAlive();

            Assert.Equal(1, asked);
            Assert.Equal("<configuration />", File.ReadAllText(Path.Combine(RunDir, "ws", "configs", m_reportingId.ToString(), "host.config")));
        }

        [Fact]
        public void SerializeRuntimeInfo_GivesTheObjectAsXmlForTheEvent()
        {
            // RuntimeSample is public and has a parameterless constructor, both of which
            // XmlSerializer needs.
            string text = EventSender.SerializeRuntimeInfo(new RuntimeSample { Job = "import", Rows = 12 });

            Assert.Contains("<Job>import</Job>", text);
            Assert.Contains("<Rows>12</Rows>", text);
        }
    }

    /// <summary>
    /// Public type with public settable properties, so XmlSerializer writes Job and Rows as
    /// elements.
    /// </summary>
    public class RuntimeSample
    {
        public string Job { get; set; }
        public int Rows { get; set; }
    }
}
