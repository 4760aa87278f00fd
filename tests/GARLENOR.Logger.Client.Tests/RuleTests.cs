/*
 * Checks the rules under the jobs: which events are kept, how fields and exception chains are cut,
 * how failures surface with and without SuppressExceptions, how certificate checks and the service
 * quota behave, how the CSV fallback works, and how the summary subject is chosen. Each test
 * builds its senders with CreateSender and inspects files, service folders or mails afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Xunit;

namespace GARLENOR.Logger.Client.Tests
{
    // The rules and error paths that the jobs rest on.
    public class RuleTests : LoggerTest
    {
        [Fact]
        public void DebugEvents_AreKeptOnlyWithLogDebugInfo()
        {
            // DEBUG events are dropped before any writing unless LogDebugInfo is set; then they go
            // to a DEBUG_ file.
            CreateSender("Write").ReportEvent(new Event("Hidden", EventType.DEBUG));
            Assert.Empty(LogFiles());

            CreateSender("Write", "LogDebugInfo", true).ReportEvent(new Event("Shown", EventType.DEBUG));
            Assert.Equal("Shown", ReadBack(Assert.Single(LogFiles("DEBUG_*.xml"))).Message);
        }

        [Fact]
        public void RuntimeInfo_IsLeftOutWithoutSendRuntimeInfo()
        {
            // RuntimeInfo given on the event is dropped because SendRuntimeInfo is false.
            CreateSender("Write", "SendRuntimeInfo", false).ReportEvent(new Event("Plain", EventType.WARNING) { RuntimeInfo = "<state />", RuntimeInfoType = "State" });

            ReportEventInfo info = ReadBack(Assert.Single(LogFiles()));
            Assert.Null(info.RuntimeInfo);
            Assert.Null(info.RuntimeInfoType);
        }

        [Fact]
        public void Fields_AreCutToTheirMaxLengthAndTheInnerExceptionChainToItsDepth()
        {
            // 26 exceptions: the 3000-character base and 25 wrappers named Level 0 to Level 24.
            // Level 24 becomes the top ExceptionInfo and exactly 20 inner levels are expected
            // below it, so the deepest ones, the base included, are cut off.
            Exception exception = new Exception(new string('m', 3000));
            for (int i = 0; i < 25; i++)
                exception = new Exception("Level " + i, exception);

            CreateSender("Write").ReportException(new ExceptionEvent(new string('x', 250), EventType.ERROR, exception, new string('d', 2500)) { EndUsername = new string('u', 60) });

            ReportEventInfo info = ReadBack(Assert.Single(LogFiles()));
            // Message 250 becomes 200, Details 2500 becomes 2000, and EndUsername 60 becomes 50.
            Assert.Equal(new[] { 200, 2000, 50 }, new[] { info.Message, info.Details, info.EndUsername }.Select(s => s.Length));
            int depth = 0;
            for (ExceptionInfo inner = info.Exception.InnerException; inner != null; inner = inner.InnerException)
                depth++;
            Assert.Equal(20, depth);
            Assert.Equal("Level 24", info.Exception.Message);
        }

        [Fact]
        public void SuppressExceptions_TurnsFailuresIntoFalse()
        {
            // A plain file named file makes every directory path through it impossible to create,
            // so the log write fails; sends fail as well because of the URL.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(m_dir).FullName, "file"), "");
            string unusable = Path.Combine(m_dir, "file", "logs");
            const string DOWN = "https://localhost:1/ReportEventWS_Ver3.asmx";

            EventSender failing = CreateSender("Write", "LogDir", unusable, "ReportEventWSUrl", DOWN);
            Assert.Throws<GarlenorLoggerClientException>(() => failing.ReportEvent(new Event("Lost", EventType.ERROR)));
            Assert.Throws<GarlenorLoggerClientException>(() => failing.SendIsAlive());

            // The same failures with SuppressExceptions give false instead of an exception.
            EventSender quiet = CreateSender("Write", "LogDir", unusable, "ReportEventWSUrl", DOWN, "SuppressExceptions", true);
            Assert.False(quiet.ReportEvent(new Event("Lost", EventType.ERROR)));
            Assert.False(quiet.SendIsAlive());
        }

        [Fact]
        public void IgnoreCertificateError_False_RejectsTheSelfSignedService()
        {
            // 127.0.0.1 rather than localhost, so that no connection that an earlier test opened is reused.
            EventSender sender = CreateSender("SendOnly", "IgnoreCertificateError", false, "ReportEventWSUrl", "https://127.0.0.1:8443/ReportEventWS_Ver3.asmx");

            // Without IgnoreCertificateError the service's self-signed certificate is rejected,
            // the send fails, and SendOnly surfaces that as GarlenorLoggerClientException.
            Assert.Throws<GarlenorLoggerClientException>(() => sender.ReportEvent(new Event("Untrusted", EventType.ERROR)));
            Assert.Empty(Arrived());
        }

        [Fact]
        public void IgnoreCertificateError_True_TrustsTheServiceButNoOtherHost()
        {
            // The quota stand-in under 127.0.0.1 is another host than the service at localhost:8443.
            Action otherHostIsRejected = () => Assert.Equal(WebExceptionStatus.TrustFailure, Assert.Throws<WebException>(() => new WebClient().DownloadString("https://127.0.0.1:8444/")).Status);
            EventSender sender = CreateSender("SendOnly");

            Assert.True(sender.ReportEvent(new Event("Trusted", EventType.ERROR)));
            otherHostIsRejected();
            // Resetting the callback shows that each later call, the config upload and then
            // SendIsAlive, sets it again instead of relying on the earlier one.
            ServicePointManager.ServerCertificateValidationCallback = null;
            sender.RequestConfigEvent += (_sender, _e) => new RequestConfigResult("alice") { ConfigFiles = { new ConfigFile("host.config", new byte[1]) } };
            Assert.True(sender.ReportEvent(new Event("Uploads the config", EventType.ERROR)));
            Assert.True(File.Exists(Path.Combine(RunDir, "ws", "configs", m_reportingId.ToString(), "host.config")));
            otherHostIsRejected();
            ServicePointManager.ServerCertificateValidationCallback = null;
            Assert.True(sender.SendIsAlive());
            otherHostIsRejected();
        }

        [Fact]
        public void QuotaExceeded_KeepsTheFilesAndRaises()
        {
            EventSender writer = CreateSender("Write");
            writer.ReportEvent(new Event("Saved 1", EventType.WARNING));
            writer.ReportEvent(new Event("Saved 2", EventType.WARNING));
            EventSender sender = CreateSender("SendOrWrite", "ReportEventWSUrl", QUOTA_URL);

            // With a quota of 1, the two saved events are refused together, so nothing arrives and
            // both files stay.
            Assert.Throws<QuotaExceededException>(() => sender.SendPreviousEvents());
            Assert.Equal(2, LogFiles().Length);
            Assert.Empty(Arrived("ws-quota"));

            // Fits takes the only free place. Over is refused with error code 20, written as the
            // third file, and raised as QuotaExceededException.
            Assert.True(sender.ReportEvent(new Event("Fits", EventType.WARNING)));
            Assert.Throws<QuotaExceededException>(() => sender.ReportEvent(new Event("Over", EventType.WARNING)));
            Assert.Equal(new[] { "Fits" }, Arrived("ws-quota").Select(e => Field(e, "Message")));
            Assert.Equal(3, LogFiles().Length);
        }

        [Fact]
        public void EventLogFailure_FallsBackToCsvCutToLogMessageMaxSizeAndArchivesYesterdaysFile()
        {
            // LogMessageMaxSize 20 cuts the message to its first 20 characters in the CSV row.
            EventSender sender = CreateSender("EventLogAndCSV", "LogMessageMaxSize", 20);
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(m_dir).FullName, "file"), "");
            // An event log path under the plain file makes the event log write fail, which forces
            // the CSV path.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(m_dir, "file", "eventlog"));
            DateTime yesterday = DateTime.Now.AddDays(-1);
            Directory.CreateDirectory(CsvDir);
            // A row dated yesterday in the current CSV file makes the writer move that file to an
            // archive named by yesterday's date before it appends today's row.
            File.WriteAllText(Path.Combine(CsvDir, "LoggerTests.log"), yesterday.ToString("yyyyMMddHHmmss") + ";Error;Old row" + Environment.NewLine);

            sender.ReportEvent(new Event("A message longer than twenty", EventType.WARNING) { EventCode = 5 });

            Assert.Contains(";Error;Old row", File.ReadAllText(Path.Combine(CsvDir, "archivelog_LoggerTests_" + yesterday.ToString("yyyyMMdd") + ".log")));
            string row = Assert.Single(File.ReadAllLines(Path.Combine(CsvDir, "LoggerTests.log")));
            Assert.EndsWith(";Warning;A message longer tha;5", row);
            Assert.False(Directory.Exists(Path.Combine(m_dir, "eventlog")));
        }

        [Fact]
        public void SummarySubject_IsTheSettingElseTheDefaultWithOrWithoutTest()
        {
            string marker = Guid.NewGuid().ToString("N");

            // A set SummarySubject is used as it is; otherwise the default subject names the
            // program and the server, with test added under TestEnvironment.
            CreateSender("Write", "SummarySubject", "Night report").ReportSummary("Custom " + marker);
            CreateSender("Write", "TestEnvironment", true).ReportSummary("Test " + marker);

            Assert.Contains("Subject: Night report", Assert.Single(Mails("Custom " + marker)));
            Assert.Contains("Subject: LoggerTests (localhost, test): Summary", Assert.Single(Mails("Test " + marker)));
        }
    }
}
