/*
 * Data contracts for one stored or sent event and its exception chain. ReportWriter serializes
 * ReportEventInfo to XML files with DataContractSerializer and FileReaderHelperFunctions reads
 * them back with the same serializer, so renaming or retyping a member changes the element names
 * and makes older files fail to deserialize. The empty namespace keeps the elements unqualified.
 */
using System;
using System.Runtime.Serialization;

namespace GARLENOR.Logger.Client
{
    [DataContract(Namespace = "")]
    internal class ReportEventInfo
    {
        [DataMember]
        public string ProgramName { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public string RuntimeInfo { get; set; }
        [DataMember]
        public string RuntimeInfoType { get; set; }
        [DataMember]
        public string ServerName { get; set; }
        [DataMember]
        public string Details { get; set; }

        [DataMember]
        public Nullable<int> ErrorCode { get; set; }

        [DataMember]
        public ExceptionInfo Exception { get; set; }

        /// <summary>
        /// Holds an EventType value as int; ReportWriter.GetFileType maps it to a file prefix.
        /// </summary>
        [DataMember]
        public int EventType { get; set; }
        [DataMember]
        public DateTime OccuredOn { get; set; }
        /// <summary>
        /// Assigned a new Guid by ReportWriter.WriteToDir when empty, so each written file carries
        /// an identifier.
        /// </summary>
        [DataMember]
        public Nullable<Guid> EventIdentifier { get; set; }
        [DataMember]
        public bool TestEnvironment { get; set; }

        [DataMember]
        public string EndUsername { get; set; }

        [DataMember]
        public string CustomerId { get; set; }
    }

    [DataContract(Namespace = "")]
    internal class ExceptionInfo
    {
        /// <summary>
        /// Nested exceptions form a chain through this member, one level per inner exception.
        /// </summary>
        [DataMember]
        public ExceptionInfo InnerException { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public string Source { get; set; }
        [DataMember]
        public string StackTrace { get; set; }
        [DataMember]
        public string TargetSite { get; set; }
        [DataMember]
        public string ExceptionType { get; set; }
        [DataMember]
        public string ExceptionDetails { get; set; }
    }
}
