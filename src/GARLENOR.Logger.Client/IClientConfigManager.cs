/*
 * Configuration values read by the client. EventSender checks ProgramName on creation and checks
 * WsUrl, ReportingId, LogDir or CSVDirectory depending on Mode; ReportWriter uses LogDir, Mode and
 * EmailTo.
 */
namespace GARLENOR.Logger.Client
{
    internal interface IClientConfigManager
    {
        System.Guid ReportingId { get; set; }
        string ProgramName { get; set; }
        Mode Mode { get; set; }
        string LogDir { get; set; }
        string CustomerId { get; set; }
        string ServerName { get; set; }
        bool TestEnvironment { get; set; }
        bool SendRuntimeInfo { get; set; }
        bool LogDebugInfo { get; set; }
        bool SuppressExceptions { get; set; }
        string EmailTo { get; set; }
        string SummarySubject { get; set; }
        string WsUrl { get; set; }
        string CSVDirectory { get; set; }
        System.Int32 LogMessageMaxSize { get; set; }
        bool WriteFullEventMessageAlso { get; set; }
        bool IgnoreCertificateError { get; set; }
    }
}
