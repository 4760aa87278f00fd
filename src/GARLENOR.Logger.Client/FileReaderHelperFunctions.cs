/*
 * Static helpers for resending saved reports: listing the *.xml files in a directory, opening them
 * for reading, deserializing one report per stream, closing streams and deleting files, all
 * through the storage manager held by ClientKeeper. They are called in that order by FileReader.
 * Failures while listing are logged through AddInternalError, which writes a new error report
 * file, and are rethrown as GarlenorLoggerClientException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace GARLENOR.Logger.Client
{
    internal class FileReaderHelperFunctions
    {
        internal static string[] GetFilenames(string _errorDirectory)
        {
            try
            {
                return ClientKeeper.INSTANCE.Repositories.StorageManager.GetFilenames(_errorDirectory, "*.xml");
            }
            catch (Exception exp)
            {
                AddInternalError("Reading error directory failed.", exp);
                throw new GarlenorLoggerClientException("Sending logs failed.", exp);
            }
        }

        /// <summary>
        /// Opens each named file for reading; with _dir given, names are joined with that directory
        /// by the storage manager. A file whose opening throws IOException or
        /// IsolatedStorageException is left out, so the result can be shorter than _filenames.
        /// </summary>
        internal static List<Stream> LockFiles(string[] _filenames, string _dir = null)
        {
            List<Stream> files = new List<Stream>();
            foreach (string filename in _filenames)
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_dir))
                    {
                        files.Add(ClientKeeper.INSTANCE.Repositories.StorageManager.GetStream(filename, FileMode.Open, FileAccess.Read));
                    }
                    else
                    {
                        files.Add(ClientKeeper.INSTANCE.Repositories.StorageManager.GetStream(_dir, filename, FileMode.Open, FileAccess.Read));
                    }
                }
                catch (IOException)
                {
                    // Do nothing
                }
                catch (IsolatedStorageException)
                {
                    // Do nothing
                }
                
            }
            return files;
        }

        /// <summary>
        /// Turns a library failure into an ERROR report and writes it to the log directory with
        /// ReportWriter. Any exception while doing so is wrapped and thrown, so callers get an
        /// exception from here instead of a silent loss.
        /// </summary>
        internal static void AddInternalError(string _message, Exception _ex)
        {
            try
            {
                ReportEventHandler handler = new ReportEventHandler();
                ReportEventInfo report = handler.GetReportEvent(new ExceptionEvent(_message, EventType.ERROR, _ex, null));
                ReportWriter writer = new ReportWriter(report);
                writer.WriteToDir();
            }
            catch (Exception innerEx)
            {
                throw new GarlenorLoggerClientException("Handling Internal Exception failed.", innerEx);
            }
        }

        /// <summary>
        /// Reads one ReportEventInfo from the stream, rewinding it first. UTF-16 decoding matches
        /// the Encoding.Unicode that ReportWriter writes with. DTDs are prohibited and no resolver
        /// is used. Disposing the StreamReader also closes _stream. Any failure returns null, which
        /// callers treat as an unreadable file.
        /// </summary>
        internal static ReportEventInfo ReadEvent(Stream _stream)
        {
            try
            {
                _stream.Position = 0;
                using (StreamReader reader = new StreamReader(_stream, Encoding.Unicode))
                using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(ReportEventInfo));
                    return (ReportEventInfo)serializer.ReadObject(xmlReader);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Closes every stream, ignoring errors so that one failing close does not leave the rest
        /// open; a null list does nothing.
        /// </summary>
        internal static void TryToCloseAll(List<Stream> _streams)
        {
            if (_streams == null)
                return;
            foreach (Stream str in _streams)
            {
                try
                {
                    str.Close();
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
        }

        internal static void DeleteFiles(string[] _filenames)
        {
            ClientKeeper.INSTANCE.Repositories.StorageManager.DeleteFiles(_filenames);
        }
    }
}
