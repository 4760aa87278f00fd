/*
 * Web-service operations keyed by reporting id; ReportEventWS_Ver3SoapClient implements them by
 * wrapping arguments into request messages.
 */
using GARLENOR.Logger.Client.ReportEventWS;

namespace GARLENOR.Logger.Client.ReportEventWS
{
    internal interface IReportEventWS
    {
        ParamsOut IsAlive(System.Guid ReportingId, IsAliveInfo IsAliveInfo);

        ParamsOut ReportEvent(System.Guid ReportingId, EventInfo[] EventInfo);

        string TestConnection(System.Guid ReportingId);

        int UploadConfigFile(System.Guid ReportingId, ConfigFileEventInfo ConfigFileEventInfo);
    }
}
