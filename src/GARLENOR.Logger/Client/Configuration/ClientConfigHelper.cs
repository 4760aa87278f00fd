/*
 * Answers policy questions from the current configuration in ClientKeeper.INSTANCE: whether events
 * may be sent to the web service or written locally, whether a given event type passes the debug
 * filter, and whether a server certificate is acceptable. The overloads that take an event type
 * combine the mode check with AllowLogging. As a result, DEBUG events are dropped from both paths
 * unless LogDebugInfo is set.
 */
using System;
using System.Net;
using System.Net.Security;

namespace GARLENOR.Logger.Client
{
    internal class ClientConfigHelper
    {
        public static bool AllowSending()
        {
            return ClientKeeper.INSTANCE.Repositories.Config.Mode == Mode.SendOnly || ClientKeeper.INSTANCE.Repositories.Config.Mode == Mode.SendOrWrite;
        }

        public static bool AllowSending(int _eventType)
        {
            return AllowSending() && AllowLogging(_eventType);
        }

        public static bool AllowWriting()
        {
            // True for every mode except SendOnly, so SendOrWrite and any other mode allow local
            // writing.
            return ClientKeeper.INSTANCE.Repositories.Config.Mode != Mode.SendOnly;
        }

        public static bool AllowWriting(int _eventType)
        {
            return AllowWriting() && AllowLogging(_eventType);
        }

        // With IgnoreCertificateError a certificate error is passed over for the service's own address only.
        public static bool IsCertificateAccepted(object _sender, SslPolicyErrors _sslPolicyErrors)
        {
            HttpWebRequest request = _sender as HttpWebRequest;
            return _sslPolicyErrors == SslPolicyErrors.None || (request != null && Uri.Compare(request.RequestUri, new Uri(ClientKeeper.INSTANCE.Repositories.Config.WsUrl), UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0);
        }

        public static bool AllowLogging(int _eventType)
        {
            return _eventType != (int)EventType.DEBUG || (_eventType == (int)EventType.DEBUG && ClientKeeper.INSTANCE.Repositories.Config.LogDebugInfo);
        }
    }
}
