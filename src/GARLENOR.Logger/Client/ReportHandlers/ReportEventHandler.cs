/*
 * Turns an Event into a ReportEventInfo, with its fields cut to their maximum lengths and its
 * exception chain copied to a limited depth, and then, depending on the configured mode, sends it
 * to the report web service, writes it to files, or writes it to the event log and CSV.
 * ReportEvent is the entry point. GetReportEvent builds the report, Send and SendOrWrite go
 * through SendEvents, which maps reports to the service's EventInfo type, and the writers handle
 * the other modes. Settings are read through ClientKeeper.INSTANCE on each call rather than held
 * in fields. Failures become a GarlenorLoggerClientException, or an all-false EventResult when
 * SuppressExceptions is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using GARLENOR.Logger.Client.ReportEventWS;

namespace GARLENOR.Logger.Client
{
    internal class ReportEventHandler
    {
        /// <summary>
        /// ErrorCode value that Send maps to the third flag of EventResult; the same answer also
        /// leaves the first flag false.
        /// </summary>
        private const int ERROR_CODE_LIMIT_EXCEEDED = 20;

        public EventResult ReportEvent(Event _event)
        {
            try
            {
                ReportEventInfo report = GetReportEvent(_event);
                // Event types the configuration does not allow, such as DEBUG without LogDebugInfo
                // as RuleTests shows, stop here with nothing sent or written.
                if (!ClientConfigHelper.AllowLogging(report.EventType))
                    return new EventResult(false, false, false);

                switch (ClientKeeper.INSTANCE.Repositories.Config.Mode)
                {
                    case Mode.SendOnly:
                        return Send(report);
                    case Mode.SendOrWrite:
                        return SendOrWrite(report);
                    case Mode.EventLogAndCSV:
                        // The exception thrown here is caught by the general handler below, so the
                        // caller gets it wrapped a second time, or gets an all-false result under
                        // SuppressExceptions.
                        if (!new EventLogWithCSVWriter(report).Write())
                            throw new GarlenorLoggerClientException("Writing event log and CSV failed.");
                        if (ClientKeeper.INSTANCE.Repositories.Config.WriteFullEventMessageAlso)
                            new ReportWriter(report).WriteToDir();
                        break;
                    // Every other mode, such as Write and WriteWithSummary in the tests, goes to
                    // ReportWriter.WriteToDir.
                    default:
                        new ReportWriter(report).WriteToDir();
                        break;
                }
                // Writing paths always report Processed as false; only a successful send returns
                // true.
                return new EventResult(false, false, false);
            }
            catch (System.Configuration.ConfigurationException)
            {
                // Configuration errors pass through unwrapped and are not suppressed, even with
                // SuppressExceptions.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, including a failed send in SendOnly mode, is wrapped here, or
                // turned into an all-false result when SuppressExceptions is set.
                if (!ClientKeeper.INSTANCE.Repositories.Config.SuppressExceptions)
                    throw new GarlenorLoggerClientException("Reporting event failed.", ex);
                else
                    return new EventResult(false, false, false);
            }
        }

        public static string SerializeRuntimeInfo(object _runtimeInfo)
        {
            if (_runtimeInfo == null)
                return null;
            using (StringWriter writer = new StringWriter())
            {
                // The serializer is built for the runtime type rather than for object, so the
                // public members of the actual class become elements; a type XmlSerializer cannot
                // handle makes this throw.
                new XmlSerializer(_runtimeInfo.GetType()).Serialize(writer, _runtimeInfo);
                return writer.ToString();
            }
        }

        internal ReportEventInfo GetReportEvent(Event _event)
        {
            IClientConfigManager config = ClientKeeper.INSTANCE.Repositories.Config;
            // OccuredOn is the local time at which the report is built. EventIdentifier is not set
            // here.
            ReportEventInfo report = new ReportEventInfo
            {
                ProgramName = Cut(config.ProgramName, FieldMaxLength.PROGRAM_NAME),
                ServerName = Cut(config.ServerName, FieldMaxLength.SERVER_NAME),
                CustomerId = Cut(config.CustomerId, FieldMaxLength.CUSTOMER_ID),
                TestEnvironment = config.TestEnvironment,
                Message = Cut(_event.Message, FieldMaxLength.MESSAGE),
                Details = Cut(_event.Details, FieldMaxLength.DETAILS),
                EventType = (int)_event.EventType,
                EndUsername = Cut(_event.EndUsername, FieldMaxLength.END_USERNAME),
                ErrorCode = _event.EventCode,
                OccuredOn = DateTime.Now
            };
            // Without SendRuntimeInfo both runtime fields stay null, in written files as well as
            // in sends.
            if (config.SendRuntimeInfo)
            {
                report.RuntimeInfo = Cut(_event.RuntimeInfo, FieldMaxLength.RUNTIME_INFO);
                report.RuntimeInfoType = Cut(_event.RuntimeInfoType, FieldMaxLength.RUNTIME_INFO_TYPE);
            }
            ExceptionEvent exceptionEvent = _event as ExceptionEvent;
            // Only an ExceptionEvent carries an exception; other events leave report.Exception
            // null.
            if (exceptionEvent != null)
                report.Exception = GetExceptionInfo(exceptionEvent.Exception, FieldMaxLength.Exception.INNER_EXCEPTION_COUNT);
            return report;
        }

        internal ParamsOut SendEvents(List<ReportEventInfo> _events)
        {
            // ServerCertificateValidationCallback is static and process-wide: once set, it applies
            // to every HTTPS request in the process until it is replaced, which is why the tests
            // reset it to null.
            if (ClientKeeper.INSTANCE.Repositories.Config.IgnoreCertificateError)
                ServicePointManager.ServerCertificateValidationCallback = delegate(object _sender, X509Certificate _certificate, X509Chain _chain, System.Net.Security.SslPolicyErrors _sslPolicyErrors)
                {
                    return ClientConfigHelper.IsCertificateAccepted(_sender, _sslPolicyErrors);
                };
            // Copies each report field by field into the service contract type, converting the
            // exception chain with GetExceptionData; an empty list gives an empty array that is
            // still sent.
            EventInfo[] events = _events.Select(report => new EventInfo
            {
                ProgramName = report.ProgramName,
                Message = report.Message,
                EventType = report.EventType,
                OccurredOn = report.OccuredOn,
                Details = report.Details,
                RuntimeInfo = report.RuntimeInfo,
                RuntimeInfoType = report.RuntimeInfoType,
                ErrorCode = report.ErrorCode,
                ServerName = report.ServerName,
                EventIdentifier = report.EventIdentifier,
                TestEnvironment = report.TestEnvironment,
                EndUsername = report.EndUsername,
                CustomerId = report.CustomerId,
                ExceptionData = GetExceptionData(report.Exception)
            }).ToArray();
            // The whole batch goes out in one call under the configured ReportingId, and transport
            // errors propagate to the caller.
            return ClientKeeper.INSTANCE.Repositories.ReportEventWS.ReportEvent(ClientKeeper.INSTANCE.Repositories.Config.ReportingId, events);
        }

        private EventResult Send(ReportEventInfo _report)
        {
            ParamsOut result = SendEvents(new List<ReportEventInfo> { _report });
            // Example: ErrorCode 0 gives Processed true; 20 gives Processed false with the third
            // flag true; any other code leaves both false. The second flag passes on the service's
            // RequestConfig.
            return new EventResult(result.ErrorCode == 0, result.RequestConfig, result.ErrorCode == ERROR_CODE_LIMIT_EXCEEDED);
        }

        private EventResult SendOrWrite(ReportEventInfo _report)
        {
            EventResult result;
            // Any send failure, an unreachable service included, is swallowed here so that the
            // event is written to a file instead of being lost.
            try
            {
                result = Send(_report);
            }
            catch (Exception)
            {
                result = new EventResult(false, false, false);
            }
            // A failed or refused send, including ErrorCode 20, writes the file. After a
            // successful send the saved events are sent as well, so the current event arrives
            // before the older ones, as JobTests checks.
            if (!result.Processed)
                new ReportWriter(_report).WriteToDir();
            else
                SendPreviousEventsHandler.SendPreviousEvents();
            return result;
        }

        /// <summary>
        /// Example: a count of 2 copies the top exception, its inner one with count 1, and that
        /// one's inner with count 0, whose InnerException is set to null whatever it holds. The
        /// chain ends sooner when InnerException is null.
        /// </summary>
        private static ExceptionInfo GetExceptionInfo(Exception _exception, int _innerExceptionCount)
        {
            if (_exception == null)
                return null;
            // TargetSite is null for an exception that was never thrown, hence the
            // null-conditional; Cut returns null values unchanged.
            return new ExceptionInfo
            {
                Message = Cut(_exception.Message, FieldMaxLength.Exception.MESSAGE),
                Source = Cut(_exception.Source, FieldMaxLength.Exception.SOURCE),
                StackTrace = Cut(_exception.StackTrace, FieldMaxLength.Exception.STACK_TRACE),
                TargetSite = Cut(_exception.TargetSite?.ToString(), FieldMaxLength.Exception.TARGET_SITE),
                ExceptionType = Cut(_exception.GetType().FullName, FieldMaxLength.Exception.EXCEPTION_TYPE),
                ExceptionDetails = Cut(_exception.ToString(), FieldMaxLength.Exception.EXCEPTION_DETAILS),
                InnerException = _innerExceptionCount > 0 ? GetExceptionInfo(_exception.InnerException, _innerExceptionCount - 1) : null
            };
        }

        /// <summary>
        /// Recurses to whatever depth GetExceptionInfo kept and adds no limit of its own.
        /// </summary>
        private static ExceptionData GetExceptionData(ExceptionInfo _info)
        {
            if (_info == null)
                return null;
            return new ExceptionData
            {
                Message = _info.Message,
                Source = _info.Source,
                StackTrace = _info.StackTrace,
                TargetSite = _info.TargetSite,
                ExceptionType = _info.ExceptionType,
                ExceptionDetails = _info.ExceptionDetails,
                InnerException = GetExceptionData(_info.InnerException)
            };
        }

        private static string Cut(string _value, int _maxLength)
        {
            // Null stays null. A 250-character value with a limit of 200 keeps its first 200
            // characters, and shorter values come back unchanged.
            return _value != null && _value.Length > _maxLength ? _value.Substring(0, _maxLength) : _value;
        }
    }
}
