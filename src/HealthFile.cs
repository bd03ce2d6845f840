using System.IO;

namespace IxreNo
{
    /// <summary>
    /// A system-health file of the connected device (NetworkFileName) and the local file it is
    /// copied to before upload (PathName, a new temporary file with the same extension).
    /// </summary>
    class HealthFile
    {
        public string NetworkFileName { get; private set; }
        public string PathName { get; private set; }

        public HealthFile(string networkFileName)
            : this(networkFileName, new TemporaryFile(Path.GetExtension(networkFileName)).FullPath)
        {
        }

        public HealthFile(string networkFileName, string pathName)
        {
            NetworkFileName = networkFileName;
            PathName = pathName;
        }
    }
}
