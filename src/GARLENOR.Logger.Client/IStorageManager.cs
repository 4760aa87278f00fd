/*
 * File access used by the resend and write paths. One GetStream overload takes a full path, the
 * other a directory and file name; DeleteFiles takes full paths.
 */
using System.IO;

namespace GARLENOR.Logger.Client
{
    internal interface IStorageManager
    {
        bool DirectoryExists(string _dir);
        void CreateDirectoryIfNotExists(string _dir);
        bool FileExists(string _filenameWithDir);
        string[] GetFilenames(string _dir, string _searchPattern = null);
        void DeleteFiles(string[] _filenamesWithDir);
        void RenameFile(string _oldName, string _newName);
        Stream GetStream(string _filenameWithDir, FileMode _fileMode, FileAccess _fileAccess);
        Stream GetStream(string _dir, string _filename, FileMode _fileMode, FileAccess _fileAccess);
    }
}
