/*
 * Groups the services the client uses, so ClientKeeper can hand them out as one set and each can
 * be replaced by another implementation of its interface.
 */
namespace GARLENOR.Logger.Client
{
    internal class ClientRepositories
    {
        public IEmailSender EmailSender { get; set; }

        public IStorageManager StorageManager { get; set; }

        public ReportEventWS.IReportEventWS ReportEventWS { get; set; }

        public IEventLogManager EventLogManager { get; set; }

        public IClientConfigManager Config { get; set; }
    }
}
