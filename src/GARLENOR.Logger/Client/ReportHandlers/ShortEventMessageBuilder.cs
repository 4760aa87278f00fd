/*
 * Builds a short text for a report: the message, then labelled details, runtime info and the
 * exception's message when present. These parts are separated by a line break or a space, and the
 * whole is cut to LogMessageMaxSize characters.
 */
using System.Text;
using GARLENOR.Logger.Client.ReportEventWS;

namespace GARLENOR.Logger.Client
{
    internal class ShortEventMessageBuilder
    {
        internal static string GetMessage(ReportEventInfo _reportEventInfo, bool _useLineFeeds)
        {
            var builder = new StringBuilder();
            builder.Append(_reportEventInfo.Message);
            if (!string.IsNullOrEmpty(_reportEventInfo.Details))
                AppendString(builder, "Details: " + _reportEventInfo.Details, _useLineFeeds);
            if (!string.IsNullOrEmpty(_reportEventInfo.RuntimeInfo))
                AppendString(builder, "Runtime info: " + _reportEventInfo.RuntimeInfo, _useLineFeeds);
            if (_reportEventInfo.Exception != null)
                AppendString(builder, "Exception: " + _reportEventInfo.Exception.Message, _useLineFeeds);
            // For example, message Disk full with details C: and spaces gives "Disk full Details:
            // C:", which is 21 characters. A LogMessageMaxSize of 9 returns "Disk full".
            if (builder.Length > ClientKeeper.INSTANCE.Repositories.Config.LogMessageMaxSize)
                return builder.ToString(0, ClientKeeper.INSTANCE.Repositories.Config.LogMessageMaxSize);
            return builder.ToString();
        }

        private static void AppendString(StringBuilder _builder, string _append, bool _useLineFeeds)
        {
            if (_useLineFeeds)
                _builder.AppendLine();
            else
                _builder.Append(" ");
            _builder.Append(_append);
        }
    }
}
