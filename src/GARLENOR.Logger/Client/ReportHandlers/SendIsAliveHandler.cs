/*
 * Tells the report web service that this client is running, identifying it by reporting ID,
 * customer, program, server and test flag. On success it returns a processed result whose
 * RequestConfig comes from the service's reply. Failures are wrapped, or turned into an
 * unprocessed result when SuppressExceptions is set; configuration exceptions pass through.
 */
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using GARLENOR.Logger.Client.ReportEventWS;

namespace GARLENOR.Logger.Client
{
    internal class SendIsAliveHandler
    {
        public static EventResult SendIsAlive()
        {
            try
            {
                // The callback is installed before the call so it is in place when the HTTPS
                // connection is validated, and it stays set process-wide afterwards.
                if (ClientKeeper.INSTANCE.Repositories.Config.IgnoreCertificateError)
                    ServicePointManager.ServerCertificateValidationCallback = delegate(object _sender, X509Certificate _certificate, System.Security.Cryptography.X509Certificates.X509Chain _chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return ClientConfigHelper.IsCertificateAccepted(_sender, sslPolicyErrors);
                    };
                var result = ClientKeeper.INSTANCE.Repositories.ReportEventWS.IsAlive(ClientKeeper.INSTANCE.Repositories.Config.ReportingId, CreateIsAliveInfo());
                
                // A null reply still counts as processed, with RequestConfig false. The quota flag
                // is always false here.
                return new EventResult(true, (result != null) ?result.RequestConfig:false, false);
            }
            catch (System.Configuration.ConfigurationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                if (!ClientKeeper.INSTANCE.Repositories.Config.SuppressExceptions)
                    throw new GarlenorLoggerClientException("Sending is alive info failed.", ex);
                else
                    return new EventResult(false, false, false);
            }
        }

        private static ReportEventWS.IsAliveInfo CreateIsAliveInfo()
        {
            return new ReportEventWS.IsAliveInfo
            {
                CustomerId = ClientKeeper.INSTANCE.Repositories.Config.CustomerId,
                ProgramName = ClientKeeper.INSTANCE.Repositories.Config.ProgramName,
                ServerName = ClientKeeper.INSTANCE.Repositories.Config.ServerName,
                TestEnvironment = ClientKeeper.INSTANCE.Repositories.Config.TestEnvironment
            };
        }
    }
}
