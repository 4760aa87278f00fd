/*
 * Collects configuration files and an optional end-user name for UploadConfigHandler, and
 * ConfigFile pairs a file name with its raw bytes. The list is created in the constructor and only
 * grows through AddConfigFile, so it is never null. An upload still rejects it while it is empty.
 */
using System.Collections.Generic;
using GARLENOR.Logger.Client.ReportEventWS;

namespace GARLENOR.Logger.Client
{
    public class RequestConfigResult
    {
        public List<ConfigFile> ConfigFiles { get; private set; }

        public string EndUsername { get; private set; }

        public RequestConfigResult(string _endUsername = null)
        {
            ConfigFiles = new List<ConfigFile>();
            EndUsername = _endUsername;
        }

        public void AddConfigFile(string _filename, byte[] _data)
        {
            ConfigFiles.Add(new ConfigFile(_filename, _data));
        }
    }

    public class ConfigFile
    {
        public string Filename { get; private set; }
        public byte[] Data { get; private set; }

        public ConfigFile(string _filename, byte[] _data)
        {
            Filename = _filename;
            Data = _data;
        }
    }
}
