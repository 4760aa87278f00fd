/*
 * Resends stored events by handing off to FileReader.ReadErrorDirectory, but only in SendOrWrite
 * mode; any other mode returns an unprocessed result at once. Other failures follow the
 * SuppressExceptions rule, while configuration exceptions pass through.
 */
using System;
using GARLENOR.Logger.Client.ReportEventWS;

namespace GARLENOR.Logger.Client
{
    internal class SendPreviousEventsHandler
    {
        public static EventResult SendPreviousEvents()
        {
            try
            {
                if (ClientKeeper.INSTANCE.Repositories.Config.Mode != Mode.SendOrWrite)
                    return new EventResult(false, false, false);

                var fileReader = new FileReader();
                return fileReader.ReadErrorDirectory();
            }
            catch (System.Configuration.ConfigurationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                if (!ClientKeeper.INSTANCE.Repositories.Config.SuppressExceptions)
                    throw new GarlenorLoggerClientException("Sending all events failed.", ex);
                else
                    return new EventResult(false, false, false);
            }
        }
    }
}
