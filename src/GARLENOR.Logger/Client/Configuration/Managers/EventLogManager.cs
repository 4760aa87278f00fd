/*
 * Writes to the Windows event log under the given source, passing the error code as the entry's
 * event ID when one is supplied.
 */
using System.Diagnostics;

namespace GARLENOR.Logger.Client
{
    internal class EventLogManager : IEventLogManager
    {
        public void WriteEntry(string _source, string _message, EventLogEntryType _entryType, int? _errorCode = null)
        {
            if (_errorCode != null)
                EventLog.WriteEntry(_source, _message, _entryType, _errorCode.Value);
            else
                EventLog.WriteEntry(_source, _message, _entryType);
        }
    }
}
