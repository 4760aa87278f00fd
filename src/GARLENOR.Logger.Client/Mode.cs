/*
 * Selects sending, writing or both; EventSender validates settings per mode.
 */
namespace GARLENOR.Logger.Client
{
    internal enum Mode
    {
        SendOnly,
        SendOrWrite,
        Write,
        WriteWithSummary,
        EventLogAndCSV
    }
}
