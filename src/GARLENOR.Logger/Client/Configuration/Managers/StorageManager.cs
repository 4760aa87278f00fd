/*
 * Wraps System.IO file and directory calls, rejecting null, empty or whitespace paths with
 * ArgumentNullException before touching the file system. Listing files, and opening a stream by
 * directory and name, both create the directory first, so those calls do not fail because the
 * directory is missing. The single-path GetStream has no such step.
 */
using System;
using System.IO;

namespace GARLENOR.Logger.Client
{
    internal class StorageManager : IStorageManager
    {
        #region IStorageManager Members

        public bool DirectoryExists(string _dir)
        {
            if (string.IsNullOrWhiteSpace(_dir))
                throw new ArgumentNullException("_dir");
            return Directory.Exists(_dir);
        }

        public void CreateDirectoryIfNotExists(string _dir)
        {
            if (string.IsNullOrWhiteSpace(_dir))
                throw new ArgumentNullException("_dir");

            if (!DirectoryExists(_dir))
                Directory.CreateDirectory(_dir);
        }

        public bool FileExists(string _filenameWithDir)
        {
            if (string.IsNullOrWhiteSpace(_filenameWithDir))
                throw new ArgumentNullException("_filenameWithDir");

            return File.Exists(_filenameWithDir);
        }

        public string[] GetFilenames(string _dir, string _searchPattern = null)
        {
            if (string.IsNullOrWhiteSpace(_dir))
                throw new ArgumentNullException("_dir");

            // A missing directory is created here, so the result is an empty array rather than an
            // exception.
            CreateDirectoryIfNotExists(_dir);

            if (!string.IsNullOrWhiteSpace(_searchPattern))
                return Directory.GetFiles(_dir, _searchPattern);

            return Directory.GetFiles(_dir);
        }

        public void DeleteFiles(string[] _filenamesWithPath)
        {
            // Null or empty input does nothing. Individual paths are not checked, and File.Delete
            // does nothing for a file that does not exist.
            if (_filenamesWithPath == null || _filenamesWithPath.Length == 0)
                return;
            foreach (var filenameWithPath in _filenamesWithPath)
                System.IO.File.Delete(filenameWithPath);
            
        }

        public void RenameFile(string _oldName, string _newName)
        {
            if (string.IsNullOrWhiteSpace(_oldName))
                throw new ArgumentNullException("_oldName");
            if (string.IsNullOrWhiteSpace(_newName))
                throw new ArgumentNullException("_newName");

            // File.Move throws if the target already exists.
            File.Move(_oldName, _newName);
        }

        public Stream GetStream(string _filenameWithDir, FileMode _fileMode, FileAccess _fileAccess)
        {
            if (string.IsNullOrWhiteSpace(_filenameWithDir))
                throw new ArgumentNullException("_filenameWithDir");

            // The FileMode decides how an existing file is treated: Append writes at its end,
            // CreateNew throws if it exists, and Open throws if it does not.
            return new FileStream(_filenameWithDir, _fileMode, _fileAccess);
        }

        public Stream GetStream(string _dir, string _filename, FileMode _fileMode, FileAccess _fileAccess)
        {
            if (string.IsNullOrWhiteSpace(_dir))
                throw new ArgumentNullException("_dir");

            if (string.IsNullOrWhiteSpace(_filename))
                throw new ArgumentNullException("_filename");

            CreateDirectoryIfNotExists(_dir);

            return GetStream(Path.Combine(_dir, _filename), _fileMode, _fileAccess);
        }

        #endregion
    }
}
