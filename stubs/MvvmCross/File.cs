// Stand-in for the MvvmCross File plugin: IMvxFileStore on a real folder.
using System;
using System.IO;

namespace MvvmCross.Plugins.File
{
    public interface IMvxFileStore
    {
        bool Exists(string path);
        bool TryReadTextFile(string path, out string contents);
        void WriteFile(string path, string contents);
        Stream OpenWrite(string path);
        void EnsureFolderExists(string folderPath);
        void DeleteFile(string path);
        string NativePath(string path);
    }

    /// <summary>Relative paths are taken under the root folder given at creation.</summary>
    public class MvxFileStore : IMvxFileStore
    {
        private readonly string _root;

        public MvxFileStore(string rootFolder)
        {
            _root = rootFolder;
            Directory.CreateDirectory(_root);
        }

        public string NativePath(string path) => Path.Combine(_root, path);

        public bool Exists(string path) => System.IO.File.Exists(NativePath(path));

        public bool TryReadTextFile(string path, out string contents)
        {
            contents = Exists(path) ? System.IO.File.ReadAllText(NativePath(path)) : null;
            return contents != null;
        }

        public void WriteFile(string path, string contents)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(NativePath(path)));
            System.IO.File.WriteAllText(NativePath(path), contents);
        }

        public Stream OpenWrite(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(NativePath(path)));
            return System.IO.File.Open(NativePath(path), FileMode.Create, FileAccess.Write);
        }

        public void EnsureFolderExists(string folderPath) => Directory.CreateDirectory(NativePath(folderPath));

        public void DeleteFile(string path) => System.IO.File.Delete(NativePath(path));
    }
}
