/*
 * Writes one entry with source, message, type and optional error code.
 */
using System.Diagnostics;

namespace GARLENOR.Logger.Client
{
    internal interface IEventLogManager
    {
        void WriteEntry(string _source, string _message, EventLogEntryType _entryType, int? _errorCode);
    }
}
