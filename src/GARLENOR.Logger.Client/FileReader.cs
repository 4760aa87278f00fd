/*
 * Resends event reports that were saved as XML files in the configured log directory.
 * ReadErrorDirectory lists the files, opens them in batches and passes each batch to
 * SendLockedFiles, which deserializes the events and sends them in one web-service call through
 * ReportEventHandler. After each batch the sent files are deleted and the streams are closed. A
 * quota-exceeded error code stops the loop and is reported back in the EventResult. Any other
 * failure is logged as an internal error and rethrown wrapped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GARLENOR.Logger.Client
{
    internal class FileReader
    {
        /// <summary>
        /// Batch size, so that one web-service call carries at most 100 events.
        /// </summary>
        private const int MAX_FILES_PER_WS_CALL = 100;

        /// <summary>
        /// Error code from the web service that ends the resend and sets eventQuotaExceed.
        /// </summary>
        private const int ERROR_CODE_LIMIT_EXCEEDED = 20;

        private ReportEventHandler m_reportEventHandler;

        internal FileReader()
        {
            m_reportEventHandler = new ReportEventHandler();
        }

        internal EventResult ReadErrorDirectory()
        {
            List<Stream> files = new List<Stream>();
            try
            {
                string[] filenames = FileReaderHelperFunctions.GetFilenames(ClientKeeper.INSTANCE.Repositories.Config.LogDir);
                // With no saved files, nothing is sent and successfulRequest is false.
                if (filenames.Length == 0)
                {
                    return new EventResult(successfulRequest: false, noInternetConnection: false, eventQuotaExceed: false);
                }
                // Batches are taken by offset: 250 files give batches starting at 0, 100 and 200,
                // of 100, 100 and 50 files.
                for (int i = 0; i < filenames.Length; i += MAX_FILES_PER_WS_CALL)
                {
                    string[] temp = filenames.Skip(i).Take(MAX_FILES_PER_WS_CALL).ToArray();
                    files = FileReaderHelperFunctions.LockFiles(temp);
                    Tuple<int, string[]> status = SendLockedFiles(files);
                    // On the quota code the batch stays on disk for a later attempt; on any other
                    // nonzero code SendLockedFiles returns an empty name list, so nothing is
                    // deleted either.
                    if (status.Item1 != ERROR_CODE_LIMIT_EXCEEDED)
                    {
                        ClientKeeper.INSTANCE.Repositories.StorageManager.DeleteFiles(status.Item2);
                    }
                    FileReaderHelperFunctions.TryToCloseAll(files);
                    files.Clear();
                    // Later batches are not tried once the quota is exceeded.
                    if (status.Item1 == ERROR_CODE_LIMIT_EXCEEDED)
                    {
                        return new EventResult(
                            successfulRequest: true,
                            noInternetConnection: false,
                            eventQuotaExceed: status.Item1 == ERROR_CODE_LIMIT_EXCEEDED
                        ); // Organization limit exceeded;
                    }
                }
                return new EventResult(successfulRequest: true, noInternetConnection: false, eventQuotaExceed: false);
            }
            catch (Exception exp)
            {
                FileReaderHelperFunctions.TryToCloseAll(files);
                FileReaderHelperFunctions.AddInternalError("Reading error directory failed.", exp);
                throw new GarlenorLoggerClientException("Sending logs failed.", exp);
            }
        }

        /// <summary>
        /// Returns the service error code and the names of the files whose events were sent. Files
        /// that do not deserialize are left out of both the event list and the name list, so they
        /// are never deleted here.
        /// </summary>
        private Tuple<int, string[]> SendLockedFiles(List<Stream> _files)
        {
            List<ReportEventInfo> events = new List<ReportEventInfo>();
            List<string> filenames = new List<string>();
            foreach (Stream file in _files)
            {
                ReportEventInfo temp = FileReaderHelperFunctions.ReadEvent(file);
                if (temp != null)
                {
                    events.Add(temp);
                    if (file is MockStream)
                    {
                        filenames.Add(((MockStream) file).Name);
                    }
                    else
                    {
                        filenames.Add(((FileStream)file).Name);
                    }
                }
            }
            ReportEventWS.ParamsOut result = m_reportEventHandler.SendEvents(events);
            // On any error, no names are returned, which keeps every file in the batch.
            if (result.ErrorCode != 0)
            {
                return new Tuple<int, string[]>(result.ErrorCode, new string[] { });
            }

            return new Tuple<int, string[]>(result.ErrorCode, filenames.ToArray());
        }
    }
}
