/*
 * Holds the single ClientKeeper whose Repositories every handler reaches through INSTANCE. The
 * first read of INSTANCE builds the default services and, from the configured WsUrl, the
 * web-service client. CreateKeeper(ClientRepositories) instead installs a set supplied by the
 * caller, replacing any existing instance.
 */
using System;
using System.ServiceModel;
using GARLENOR.Logger.Client.ReportEventWS;

namespace GARLENOR.Logger.Client
{
    internal class ClientKeeper
    {
        private static ClientKeeper m_keeper;

        private static void CreateKeeper()
        {

            ClientRepositories repositories = new ClientRepositories
            {
                Config = new ClientConfigManager(),
                EmailSender = new EmailSender(),
                StorageManager = new StorageManager(),
                EventLogManager = new EventLogManager()
            };
            // Config must already be set because the client is built from its WsUrl. A blank URL
            // leaves ReportEventWS null.
            repositories.ReportEventWS = GetReportEventWSClient(repositories.Config.WsUrl);
            m_keeper = new ClientKeeper { Repositories = repositories };
        }



        public ClientRepositories Repositories { get; set; }

        public static ClientKeeper INSTANCE
        {
            get
            {
                if (m_keeper == null)
                    CreateKeeper();
                return m_keeper;
            }
        }

        public static void CreateKeeper(ClientRepositories _repositories)
        {
            if (_repositories == null)
                throw new ArgumentNullException("_repositories");
            m_keeper = new ClientKeeper { Repositories = _repositories };
        }

        private static ReportEventWS_Ver3SoapClient GetReportEventWSClient(string _wsUrl)
        {
            if (string.IsNullOrWhiteSpace(_wsUrl))
                return null;
            BasicHttpBinding binding = new BasicHttpBinding();
            // Transport security means the endpoint is reached over HTTPS, where server
            // certificates are validated and a certificate callback can apply.
            binding.Security.Mode = BasicHttpSecurityMode.Transport;
            EndpointAddress address = new EndpointAddress(_wsUrl);
            return new ReportEventWS_Ver3SoapClient(binding, address);
        }
    }
}
