/*
 * Sends the configuration files collected in a RequestConfigResult to the report web service.
 * UploadConfig first checks that at least one file is present and, if configured, installs a
 * certificate callback. It then builds a ConfigFileEventInfo from the result and the client
 * settings and calls UploadConfigFile with the reporting ID. Other failures are wrapped in
 * GarlenorLoggerClientException, or swallowed when SuppressExceptions is set.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using GARLENOR.Logger.Client.ReportEventWS;

namespace GARLENOR.Logger.Client
{
    internal class UploadConfigHandler
    {
        public void UploadConfig(RequestConfigResult _result)
        {
            if (_result == null)
                throw new ArgumentNullException("_configFiles");
            if (_result.ConfigFiles == null || _result.ConfigFiles.Count == 0)
                throw new ArgumentNullException("_configFiles.ConfigFiles");
            
            try
            {
                // ServicePointManager's callback is process-wide. Once set, it also governs every
                // later HTTPS request in the process, not only this upload.
                if (ClientKeeper.INSTANCE.Repositories.Config.IgnoreCertificateError)
                    ServicePointManager.ServerCertificateValidationCallback = delegate(object _sender, X509Certificate _certificate, System.Security.Cryptography.X509Certificates.X509Chain _chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return ClientConfigHelper.IsCertificateAccepted(_sender, sslPolicyErrors);
                    };
                var info = CreateConfigFileEventInfo(_result);
                

                ClientKeeper.INSTANCE.Repositories.ReportEventWS.UploadConfigFile(ClientKeeper.INSTANCE.Repositories.Config.ReportingId, info);
            }
            catch (System.Configuration.ConfigurationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                if (!ClientKeeper.INSTANCE.Repositories.Config.SuppressExceptions)
                    throw new GarlenorLoggerClientException("Processing log failed.", ex);
            }
        }

        private ConfigFileEventInfo CreateConfigFileEventInfo(RequestConfigResult _result)
        {
            return new ConfigFileEventInfo
            {
                ConfigFiles = Convert(_result.ConfigFiles),
                CustomerId = ClientKeeper.INSTANCE.Repositories.Config.CustomerId,
                EndUsername = _result.EndUsername,
                ProgramName = ClientKeeper.INSTANCE.Repositories.Config.ProgramName,
                ServerName = ClientKeeper.INSTANCE.Repositories.Config.ServerName,
                TestEnvironment = ClientKeeper.INSTANCE.Repositories.Config.TestEnvironment
            };
        }

        private ReportEventWS.ConfigFile[] Convert(List<ConfigFile> _source)
        {
            // Copies each entry into the service's ConfigFile type, index by index; the byte
            // arrays are assigned, not cloned.
            ReportEventWS.ConfigFile[] destination = new ReportEventWS.ConfigFile[_source.Count];
            for (int i = 0; i < _source.Count; i++)
                destination[i] = new ReportEventWS.ConfigFile
                {
                    Data = _source[i].Data,
                    Filename = _source[i].Filename
                };
            return destination;
        }
    }
}
