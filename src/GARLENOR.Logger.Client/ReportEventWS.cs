namespace GARLENOR.Logger.Client.ReportEventWS
{
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.eventreports.example/ReportEventWS_Ver3", ConfigurationName="ReportEventWS.ReportEventWS_Ver3Soap")]
    internal interface ReportEventWS_Ver3Soap {
        
        // CODEGEN: Generating message contract since member TestConnection is not RPC compatible.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.eventreports.example/ReportEventWS_Ver3/TestConnection", ReplyAction="*")]
        GARLENOR.Logger.Client.ReportEventWS.TestConnectionResponse TestConnection(GARLENOR.Logger.Client.ReportEventWS.TestConnectionRequest request);
        
        // CODEGEN: Generating message contract since member IsAlive is not RPC compatible.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.eventreports.example/ReportEventWS_Ver3/IsAlive", ReplyAction="*")]
        GARLENOR.Logger.Client.ReportEventWS.IsAliveResponse IsAlive(GARLENOR.Logger.Client.ReportEventWS.IsAliveRequest request);
        
        // CODEGEN: Generating message contract since member ReportEvent is not RPC compatible.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.eventreports.example/ReportEventWS_Ver3/ReportEvent", ReplyAction="*")]
        GARLENOR.Logger.Client.ReportEventWS.ReportEventResponse ReportEvent(GARLENOR.Logger.Client.ReportEventWS.ReportEventRequest request);
        
        // CODEGEN: Generating message contract since member UploadConfigFile is not RPC compatible.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.eventreports.example/ReportEventWS_Ver3/UploadConfigFile", ReplyAction="*")]
        GARLENOR.Logger.Client.ReportEventWS.UploadConfigFileResponse UploadConfigFile(GARLENOR.Logger.Client.ReportEventWS.UploadConfigFileRequest request);
    }
}
