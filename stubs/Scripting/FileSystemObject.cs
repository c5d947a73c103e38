// Stand-in for the COM Scripting Runtime's FileSystemObject (scrrun.dll interop): only the
// members ReturnForm24 calls, FolderExists and CreateFolder, done with System.IO.
using System.IO;

namespace Scripting
{
    public interface FileSystemObject
    {
        bool FolderExists(string FolderSpec);
        Folder CreateFolder(string Path);
    }

    public class Folder
    {
        public string Path { get; internal set; }
    }

    public class FileSystemObjectClass : FileSystemObject
    {
        public virtual bool FolderExists(string FolderSpec)
        {
            return Directory.Exists(FolderSpec);
        }

        public virtual Folder CreateFolder(string Path)
        {
            return new Folder { Path = Directory.CreateDirectory(Path).FullName };
        }
    }
}
