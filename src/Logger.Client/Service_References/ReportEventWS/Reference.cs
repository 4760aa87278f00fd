/*
 * Declares the data contracts exchanged with the ReportEventWS reporting service: IsAliveInfo,
 * ParamsOut with its ErrorCode and RequestConfig values, EventInfo with a nested ExceptionData
 * chain, and ConfigFileEventInfo carrying ConfigFile entries. DataContractSerializer writes each
 * class under one shared contract namespace. Each class keeps incoming elements that match no
 * member in ExtensionData, so they are written back out on the next serialization. Every data
 * member setter raises PropertyChanged only when its guard sees a new value. Element order on the
 * wire comes from the Order values, with alphabetical order among members of equal Order, so
 * renaming a member can move its element.
 */
namespace GARLENOR.Logger.Client.ReportEventWS {
    /// <summary>
    /// Contains data about any system application or service that is actively monitored by system administration.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="IsAliveInfo", Namespace="http://www.reporting.example/ReportEventWS_Ver3")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    internal class IsAliveInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// NonSerialized keeps the unknown-element store out of [Serializable] runtime
        /// serialization, so its content survives only data contract round-trips.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// OptionalField lets a runtime-serialized stream that lacks this field still deserialize,
        /// leaving the field null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProgramNameField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServerNameField;

        private bool TestEnvironmentField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerIdField;
        
        /// <summary>
        /// The serializer fills this with elements of the incoming XML that match no data member
        /// and emits them again when the object is serialized; Browsable(false) hides it from
        /// property grids.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// EmitDefaultValue=false means a null ProgramName produces no element at all. The members
        /// without Order sort alphabetically as ProgramName, ServerName, TestEnvironment, and
        /// CustomerId (Order=3) follows them.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        internal string ProgramName {
            get {
                return this.ProgramNameField;
            }
            set {
                // The check is by reference, so assigning a different string instance with the
                // same text still counts as a change and raises the event; assigning the same
                // instance, or null over null, does not.
                if ((object.ReferenceEquals(this.ProgramNameField, value) != true)) {
                    this.ProgramNameField = value;
                    this.RaisePropertyChanged("ProgramName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        internal string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ServerNameField, value) != true)) {
                    this.ServerNameField = value;
                    this.RaisePropertyChanged("ServerName");
                }
            }
        }
        
        /// <summary>
        /// IsRequired=true makes deserialization throw a SerializationException when the element is
        /// absent, instead of silently reading false; false itself is still written on
        /// serialization.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        internal bool TestEnvironment {
            get {
                return this.TestEnvironmentField;
            }
            set {
                // bool.Equals compares values, so the event fires only when the flag actually
                // flips.
                if ((this.TestEnvironmentField.Equals(value) != true)) {
                    this.TestEnvironmentField = value;
                    this.RaisePropertyChanged("TestEnvironment");
                }
            }
        }
        
        /// <summary>
        /// Order=3 places CustomerId after the three members that carry no Order.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        internal string CustomerId {
            get {
                return this.CustomerIdField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerIdField, value) != true)) {
                    this.CustomerIdField = value;
                    this.RaisePropertyChanged("CustomerId");
                }
            }
        }
        
        /// <summary>
        /// Handlers receive the property name as a literal string, so renaming a property without
        /// updating its RaisePropertyChanged argument breaks listeners that match on the name.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot leave a null invocation.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace GARLENOR.Logger.Client.ReportEventWS {
    /// <summary>
    /// Contains possible SendIsAlive parameters.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ParamsOut", Namespace="http://www.reporting.example/ReportEventWS_Ver3")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    internal class ParamsOut : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Not written by the serializer; holds only elements the contract does not know about.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// Starts at 0 before any value is assigned or deserialized.
        /// </summary>
        private int ErrorCodeField;

        private bool RequestConfigField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Both members are required and have no Order, so the reply must contain ErrorCode
        /// followed by RequestConfig; a reply missing either fails to deserialize rather than
        /// yielding 0 or false.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        internal int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                // Assigning 0 to a fresh instance raises no event, because the field already holds
                // 0.
                if ((this.ErrorCodeField.Equals(value) != true)) {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }
        
        /// <summary>
        /// Required like ErrorCode, so an absent RequestConfig element is an error rather than a
        /// silent false.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        internal bool RequestConfig {
            get {
                return this.RequestConfigField;
            }
            set {
                // Value comparison, so only a real change of the flag notifies listeners.
                if ((this.RequestConfigField.Equals(value) != true)) {
                    this.RequestConfigField = value;
                    this.RaisePropertyChanged("RequestConfig");
                }
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy guards against the last handler being removed between the check and
            // the call.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace GARLENOR.Logger.Client.ReportEventWS {
    /// <summary>
    /// Any event what will be logged to the database.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="EventInfo", Namespace="http://www.reporting.example/ReportEventWS_Ver3")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    internal class EventInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Excluded from runtime serialization like the other contracts' unknown-element stores.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// Holds the nested exception contract; null when the event carries no exception.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ExceptionData ExceptionDataField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProgramNameField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;

        /// <summary>
        /// EventType is nullable but required, so a null value is still written, as a nil element.
        /// </summary>
        private global::System.Nullable<int> EventTypeField;

        /// <summary>
        /// Nullable occurrence time; together with EventIdentifier and ErrorCode it is a required
        /// member that may carry a nil value.
        /// </summary>
        private global::System.Nullable<System.DateTime> OccurredOnField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DetailsField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RuntimeInfoField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RuntimeInfoTypeField;

        private global::System.Nullable<int> ErrorCodeField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServerNameField;

        /// <summary>
        /// Nullable identifier of the event, written in the required EventIdentifier element.
        /// </summary>
        private global::System.Nullable<System.Guid> EventIdentifierField;

        private bool TestEnvironmentField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EndUsernameField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerIdField;
        
        /// <summary>
        /// Unmatched elements from the service are kept here and re-emitted on the next
        /// serialization.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Contains information about Exception logged in Garlenor Logger.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        internal ExceptionData ExceptionData {
            get {
                return this.ExceptionDataField;
            }
            set {
                // Reference comparison only: changing members of the same ExceptionData instance
                // raises nothing on this EventInfo.
                if ((object.ReferenceEquals(this.ExceptionDataField, value) != true)) {
                    this.ExceptionDataField = value;
                    this.RaisePropertyChanged("ExceptionData");
                }
            }
        }
        
        /// <summary>
        /// ExceptionData and ProgramName have no Order, so they are written first in alphabetical
        /// order, followed by Message (Order=2) through CustomerId (Order=13).
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        internal string ProgramName {
            get {
                return this.ProgramNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ProgramNameField, value) != true)) {
                    this.ProgramNameField = value;
                    this.RaisePropertyChanged("ProgramName");
                }
            }
        }
        
        /// <summary>
        /// Order=2 places Message right after the unordered ExceptionData and ProgramName elements;
        /// a null Message is omitted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        internal string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        /// <summary>
        /// IsRequired=true on a nullable member means the element must be present when reading, yet
        /// it may be nil; writing a null EventType emits a nil element instead of omitting it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        internal global::System.Nullable<int> EventType {
            get {
                return this.EventTypeField;
            }
            set {
                // Nullable<int>.Equals treats null and null as equal and null and 5 as different,
                // so the event fires only on a real change, including a change to or from null.
                if ((this.EventTypeField.Equals(value) != true)) {
                    this.EventTypeField = value;
                    this.RaisePropertyChanged("EventType");
                }
            }
        }
        
        /// <summary>
        /// Required like EventType; the serializer writes a UTC or local DateTime with its zone
        /// suffix and an unspecified kind without one, so the assigned value's Kind shapes what the
        /// service reads.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        internal global::System.Nullable<System.DateTime> OccurredOn {
            get {
                return this.OccurredOnField;
            }
            set {
                if ((this.OccurredOnField.Equals(value) != true)) {
                    this.OccurredOnField = value;
                    this.RaisePropertyChanged("OccurredOn");
                }
            }
        }
        
        /// <summary>
        /// Optional free text; null is omitted from the XML.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        internal string Details {
            get {
                return this.DetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.DetailsField, value) != true)) {
                    this.DetailsField = value;
                    this.RaisePropertyChanged("Details");
                }
            }
        }
        
        /// <summary>
        /// RuntimeInfo and RuntimeInfoType are independent members; nothing here requires one when
        /// the other is set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        internal string RuntimeInfo {
            get {
                return this.RuntimeInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.RuntimeInfoField, value) != true)) {
                    this.RuntimeInfoField = value;
                    this.RaisePropertyChanged("RuntimeInfo");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        internal string RuntimeInfoType {
            get {
                return this.RuntimeInfoTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.RuntimeInfoTypeField, value) != true)) {
                    this.RuntimeInfoTypeField = value;
                    this.RaisePropertyChanged("RuntimeInfoType");
                }
            }
        }
        
        /// <summary>
        /// Required nullable code; null is written as a nil element at position 8.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        internal global::System.Nullable<int> ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                if ((this.ErrorCodeField.Equals(value) != true)) {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }
        
        /// <summary>
        /// Optional; a null ServerName leaves out the element entirely.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        internal string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ServerNameField, value) != true)) {
                    this.ServerNameField = value;
                    this.RaisePropertyChanged("ServerName");
                }
            }
        }
        
        /// <summary>
        /// Required nullable Guid: a missing element fails deserialization, while a null value is
        /// written as nil.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        internal global::System.Nullable<System.Guid> EventIdentifier {
            get {
                return this.EventIdentifierField;
            }
            set {
                if ((this.EventIdentifierField.Equals(value) != true)) {
                    this.EventIdentifierField = value;
                    this.RaisePropertyChanged("EventIdentifier");
                }
            }
        }
        
        /// <summary>
        /// The only non-nullable required member here, so the flag is always written, false
        /// included.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        internal bool TestEnvironment {
            get {
                return this.TestEnvironmentField;
            }
            set {
                if ((this.TestEnvironmentField.Equals(value) != true)) {
                    this.TestEnvironmentField = value;
                    this.RaisePropertyChanged("TestEnvironment");
                }
            }
        }
        
        /// <summary>
        /// Optional end-user name; null is omitted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        internal string EndUsername {
            get {
                return this.EndUsernameField;
            }
            set {
                if ((object.ReferenceEquals(this.EndUsernameField, value) != true)) {
                    this.EndUsernameField = value;
                    this.RaisePropertyChanged("EndUsername");
                }
            }
        }
        
        /// <summary>
        /// Order=13 makes CustomerId the last element of EventInfo.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        internal string CustomerId {
            get {
                return this.CustomerIdField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerIdField, value) != true)) {
                    this.CustomerIdField = value;
                    this.RaisePropertyChanged("CustomerId");
                }
            }
        }
        
        /// <summary>
        /// Raised from every data member setter listed above when its guard detects a change.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Local copy so a concurrent unsubscribe cannot null the delegate between check and
            // call.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace GARLENOR.Logger.Client.ReportEventWS {
    /// <summary>
    /// Contains information about Exception logged in Garlenor Logger (very similar the Exception structure in .NET Framework).
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ExceptionData", Namespace="http://www.reporting.example/ReportEventWS_Ver3")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    internal class ExceptionData : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// Points to another ExceptionData of the same type, which lets one instance carry a whole
        /// chain of nested exceptions.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ExceptionData InnerExceptionField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StackTraceField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TargetSiteField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExceptionTypeField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExceptionDetailsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// The serializer walks the chain recursively and a null InnerException ends it without an
        /// element. The contract keeps no references, so an instance reachable from itself makes
        /// serialization throw instead of looping.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        internal ExceptionData InnerException {
            get {
                return this.InnerExceptionField;
            }
            set {
                if ((object.ReferenceEquals(this.InnerExceptionField, value) != true)) {
                    this.InnerExceptionField = value;
                    this.RaisePropertyChanged("InnerException");
                }
            }
        }
        
        /// <summary>
        /// InnerException, Message, Source, StackTrace and TargetSite have no Order and are written
        /// alphabetically in that sequence, before ExceptionType (Order=5) and ExceptionDetails
        /// (Order=6).
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        internal string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        internal string Source {
            get {
                return this.SourceField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceField, value) != true)) {
                    this.SourceField = value;
                    this.RaisePropertyChanged("Source");
                }
            }
        }
        
        /// <summary>
        /// Carried as plain text; null is omitted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        internal string StackTrace {
            get {
                return this.StackTraceField;
            }
            set {
                if ((object.ReferenceEquals(this.StackTraceField, value) != true)) {
                    this.StackTraceField = value;
                    this.RaisePropertyChanged("StackTrace");
                }
            }
        }
        
        /// <summary>
        /// A string, not a method object, so only text reaches the service.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        internal string TargetSite {
            get {
                return this.TargetSiteField;
            }
            set {
                if ((object.ReferenceEquals(this.TargetSiteField, value) != true)) {
                    this.TargetSiteField = value;
                    this.RaisePropertyChanged("TargetSite");
                }
            }
        }
        
        /// <summary>
        /// Order=5 puts the type name after all unordered members.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        internal string ExceptionType {
            get {
                return this.ExceptionTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ExceptionTypeField, value) != true)) {
                    this.ExceptionTypeField = value;
                    this.RaisePropertyChanged("ExceptionType");
                }
            }
        }
        
        /// <summary>
        /// Order=6 makes ExceptionDetails the last element of each ExceptionData.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        internal string ExceptionDetails {
            get {
                return this.ExceptionDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.ExceptionDetailsField, value) != true)) {
                    this.ExceptionDetailsField = value;
                    this.RaisePropertyChanged("ExceptionDetails");
                }
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Same null-safe notification as the other contracts.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace GARLENOR.Logger.Client.ReportEventWS {
    /// <summary>
    /// Contains information about config file.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ConfigFileEventInfo", Namespace="http://www.reporting.example/ReportEventWS_Ver3")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    internal class ConfigFileEventInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Runtime serialization skips this store; only data contract round-trips keep it.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProgramNameField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServerNameField;

        private bool TestEnvironmentField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EndUsernameField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerIdField;

        /// <summary>
        /// Array of the file entries carried by this event; null when no files are attached.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ConfigFile[] ConfigFilesField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// ProgramName, ServerName and TestEnvironment carry no Order and come first
        /// alphabetically, followed by EndUsername (3), CustomerId (4) and ConfigFiles (5).
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        internal string ProgramName {
            get {
                return this.ProgramNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ProgramNameField, value) != true)) {
                    this.ProgramNameField = value;
                    this.RaisePropertyChanged("ProgramName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        internal string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ServerNameField, value) != true)) {
                    this.ServerNameField = value;
                    this.RaisePropertyChanged("ServerName");
                }
            }
        }
        
        /// <summary>
        /// Required and non-nullable, so false is written and a missing element fails
        /// deserialization.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        internal bool TestEnvironment {
            get {
                return this.TestEnvironmentField;
            }
            set {
                if ((this.TestEnvironmentField.Equals(value) != true)) {
                    this.TestEnvironmentField = value;
                    this.RaisePropertyChanged("TestEnvironment");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        internal string EndUsername {
            get {
                return this.EndUsernameField;
            }
            set {
                if ((object.ReferenceEquals(this.EndUsernameField, value) != true)) {
                    this.EndUsernameField = value;
                    this.RaisePropertyChanged("EndUsername");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        internal string CustomerId {
            get {
                return this.CustomerIdField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerIdField, value) != true)) {
                    this.CustomerIdField = value;
                    this.RaisePropertyChanged("CustomerId");
                }
            }
        }
        
        /// <summary>
        /// A null array is omitted, while an empty array is written as an empty element, so the
        /// service can tell the two apart.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        internal ConfigFile[] ConfigFiles {
            get {
                return this.ConfigFilesField;
            }
            set {
                // Replacing items inside the same array raises no event, because only the array
                // reference is compared.
                if ((object.ReferenceEquals(this.ConfigFilesField, value) != true)) {
                    this.ConfigFilesField = value;
                    this.RaisePropertyChanged("ConfigFiles");
                }
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // The delegate is read once into a local so the null check and the invocation see the
            // same value.
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace GARLENOR.Logger.Client.ReportEventWS {
    /// <summary>
    /// Contains one config file of the program.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ConfigFile", Namespace="http://www.reporting.example/ReportEventWS_Ver3")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    internal class ConfigFile : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Kept out of runtime serialization; holds unknown incoming elements only.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FilenameField;

        /// <summary>
        /// Raw file content as bytes, sent whole within the message.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] DataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// No Order, so Filename is written before Data (Order=1).
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        internal string Filename {
            get {
                return this.FilenameField;
            }
            set {
                if ((object.ReferenceEquals(this.FilenameField, value) != true)) {
                    this.FilenameField = value;
                    this.RaisePropertyChanged("Filename");
                }
            }
        }
        
        /// <summary>
        /// The serializer writes the byte array as a single base64 text element; null is omitted
        /// and an empty array gives an empty element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        internal byte[] Data {
            get {
                return this.DataField;
            }
            set {
                // Overwriting bytes in the existing array raises no event, because only the
                // reference is compared.
                if ((object.ReferenceEquals(this.DataField, value) != true)) {
                    this.DataField = value;
                    this.RaisePropertyChanged("Data");
                }
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy keeps the call null-safe if the last handler is removed concurrently.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
