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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TestConnection", WrapperNamespace="http://www.eventreports.example/ReportEventWS_Ver3", IsWrapped=true)]
    internal partial class TestConnectionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.eventreports.example/ReportEventWS_Ver3", Order=0)]
        public System.Guid ReportingId;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TestConnectionResponse", WrapperNamespace="http://www.eventreports.example/ReportEventWS_Ver3", IsWrapped=true)]
    internal partial class TestConnectionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.eventreports.example/ReportEventWS_Ver3", Order=0)]
        public string TestConnectionResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IsAlive", WrapperNamespace="http://www.eventreports.example/ReportEventWS_Ver3", IsWrapped=true)]
    internal partial class IsAliveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.eventreports.example/ReportEventWS_Ver3", Order=0)]
        public System.Guid ReportingId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.eventreports.example/ReportEventWS_Ver3", Order=1)]
        public GARLENOR.Logger.Client.ReportEventWS.IsAliveInfo IsAliveInfo;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IsAliveResponse", WrapperNamespace="http://www.eventreports.example/ReportEventWS_Ver3", IsWrapped=true)]
    internal partial class IsAliveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.eventreports.example/ReportEventWS_Ver3", Order=0)]
        public GARLENOR.Logger.Client.ReportEventWS.ParamsOut IsAliveResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReportEvent", WrapperNamespace="http://www.eventreports.example/ReportEventWS_Ver3", IsWrapped=true)]
    internal partial class ReportEventRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.eventreports.example/ReportEventWS_Ver3", Order=0)]
        public System.Guid ReportingId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.eventreports.example/ReportEventWS_Ver3", Order=1)]
        public GARLENOR.Logger.Client.ReportEventWS.EventInfo[] EventInfo;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReportEventResponse", WrapperNamespace="http://www.eventreports.example/ReportEventWS_Ver3", IsWrapped=true)]
    internal partial class ReportEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.eventreports.example/ReportEventWS_Ver3", Order=0)]
        public GARLENOR.Logger.Client.ReportEventWS.ParamsOut ReportEventResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadConfigFile", WrapperNamespace="http://www.eventreports.example/ReportEventWS_Ver3", IsWrapped=true)]
    internal partial class UploadConfigFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.eventreports.example/ReportEventWS_Ver3", Order=0)]
        public System.Guid ReportingId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.eventreports.example/ReportEventWS_Ver3", Order=1)]
        public GARLENOR.Logger.Client.ReportEventWS.ConfigFileEventInfo ConfigFileEventInfo;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadConfigFileResponse", WrapperNamespace="http://www.eventreports.example/ReportEventWS_Ver3", IsWrapped=true)]
    internal partial class UploadConfigFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.eventreports.example/ReportEventWS_Ver3", Order=0)]
        public int UploadConfigFileResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal partial class ReportEventWS_Ver3SoapClient : System.ServiceModel.ClientBase<GARLENOR.Logger.Client.ReportEventWS.ReportEventWS_Ver3Soap>, GARLENOR.Logger.Client.ReportEventWS.ReportEventWS_Ver3Soap, GARLENOR.Logger.Client.ReportEventWS.IReportEventWS {
        
        public ReportEventWS_Ver3SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARLENOR.Logger.Client.ReportEventWS.TestConnectionResponse GARLENOR.Logger.Client.ReportEventWS.ReportEventWS_Ver3Soap.TestConnection(GARLENOR.Logger.Client.ReportEventWS.TestConnectionRequest request) {
            return base.Channel.TestConnection(request);
        }
        
        public string TestConnection(System.Guid ReportingId) {
            GARLENOR.Logger.Client.ReportEventWS.TestConnectionRequest inValue = new GARLENOR.Logger.Client.ReportEventWS.TestConnectionRequest();
            inValue.ReportingId = ReportingId;
            GARLENOR.Logger.Client.ReportEventWS.TestConnectionResponse retVal = ((GARLENOR.Logger.Client.ReportEventWS.ReportEventWS_Ver3Soap)(this)).TestConnection(inValue);
            return retVal.TestConnectionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARLENOR.Logger.Client.ReportEventWS.IsAliveResponse GARLENOR.Logger.Client.ReportEventWS.ReportEventWS_Ver3Soap.IsAlive(GARLENOR.Logger.Client.ReportEventWS.IsAliveRequest request) {
            return base.Channel.IsAlive(request);
        }
        
        public GARLENOR.Logger.Client.ReportEventWS.ParamsOut IsAlive(System.Guid ReportingId, GARLENOR.Logger.Client.ReportEventWS.IsAliveInfo IsAliveInfo) {
            GARLENOR.Logger.Client.ReportEventWS.IsAliveRequest inValue = new GARLENOR.Logger.Client.ReportEventWS.IsAliveRequest();
            inValue.ReportingId = ReportingId;
            inValue.IsAliveInfo = IsAliveInfo;
            GARLENOR.Logger.Client.ReportEventWS.IsAliveResponse retVal = ((GARLENOR.Logger.Client.ReportEventWS.ReportEventWS_Ver3Soap)(this)).IsAlive(inValue);
            return retVal.IsAliveResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARLENOR.Logger.Client.ReportEventWS.ReportEventResponse GARLENOR.Logger.Client.ReportEventWS.ReportEventWS_Ver3Soap.ReportEvent(GARLENOR.Logger.Client.ReportEventWS.ReportEventRequest request) {
            return base.Channel.ReportEvent(request);
        }
        
        public GARLENOR.Logger.Client.ReportEventWS.ParamsOut ReportEvent(System.Guid ReportingId, GARLENOR.Logger.Client.ReportEventWS.EventInfo[] EventInfo) {
            GARLENOR.Logger.Client.ReportEventWS.ReportEventRequest inValue = new GARLENOR.Logger.Client.ReportEventWS.ReportEventRequest();
            inValue.ReportingId = ReportingId;
            inValue.EventInfo = EventInfo;
            GARLENOR.Logger.Client.ReportEventWS.ReportEventResponse retVal = ((GARLENOR.Logger.Client.ReportEventWS.ReportEventWS_Ver3Soap)(this)).ReportEvent(inValue);
            return retVal.ReportEventResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARLENOR.Logger.Client.ReportEventWS.UploadConfigFileResponse GARLENOR.Logger.Client.ReportEventWS.ReportEventWS_Ver3Soap.UploadConfigFile(GARLENOR.Logger.Client.ReportEventWS.UploadConfigFileRequest request) {
            return base.Channel.UploadConfigFile(request);
        }
        
        public int UploadConfigFile(System.Guid ReportingId, GARLENOR.Logger.Client.ReportEventWS.ConfigFileEventInfo ConfigFileEventInfo) {
            GARLENOR.Logger.Client.ReportEventWS.UploadConfigFileRequest inValue = new GARLENOR.Logger.Client.ReportEventWS.UploadConfigFileRequest();
            inValue.ReportingId = ReportingId;
            inValue.ConfigFileEventInfo = ConfigFileEventInfo;
            GARLENOR.Logger.Client.ReportEventWS.UploadConfigFileResponse retVal = ((GARLENOR.Logger.Client.ReportEventWS.ReportEventWS_Ver3Soap)(this)).UploadConfigFile(inValue);
            return retVal.UploadConfigFileResult;
        }
    }
}
