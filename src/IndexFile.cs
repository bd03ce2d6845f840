using System.Collections;
using System.IO;
using System.Text;

namespace IxreNo
{
    /// <summary>
    /// The index uploaded ahead of a device's system-health files. It is a text file of
    /// "&lt;Tag&gt;=value" lines: Version, Date Time, Location, Serial Number, then one Health
    /// File line per file giving the device's file name and the local path it was copied to,
    /// separated by a tab. Opening an index by path reads those lines back, so the files of an
    /// earlier upload can be deleted.
    /// </summary>
    class IndexFile
    {
        private string version = "";
        private string dateTime = "";
        private string location = "";
        private string serialNumber = "";

        public ArrayList HealthFiles { get; private set; }
        public string PathName { get; private set; }

        /// <summary>
        /// A missing or empty path gives an index with no files.
        /// </summary>
        public IndexFile(string pathName)
        {
            HealthFiles = new ArrayList();
            PathName = pathName;
            if (string.IsNullOrEmpty(pathName) || !File.Exists(pathName))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(pathName))
            {
                int end = line.IndexOf(">=");
                if (!line.StartsWith("<") || end < 0)
                {
                    continue;
                }
                string tag = line.Substring(1, end - 1);
                string value = line.Substring(end + 2);
                switch (tag)
                {
                    case "Version": version = value; break;
                    case "Date Time": dateTime = value; break;
                    case "Location": location = value; break;
                    case "Serial Number": serialNumber = value; break;
                    case "Health File":
                        string[] names = value.Split('\t');
                        if (names.Length == 2)
                        {
                            HealthFiles.Add(new HealthFile(names[0], names[1]));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// A new index, kept in a new temporary file until Write.
        /// </summary>
        public IndexFile(string version, string dateTime, string location, string serialNumber)
        {
            HealthFiles = new ArrayList();
            PathName = new TemporaryFile(".txt").FullPath;
            this.version = version;
            this.dateTime = dateTime;
            this.location = location;
            this.serialNumber = serialNumber;
        }

        /// <summary>
        /// Valid when every header value is set.
        /// </summary>
        public bool IsValid()
        {
            return version != "" && dateTime != "" && location != "" && serialNumber != "";
        }

        public void AddHealthFile(HealthFile file)
        {
            HealthFiles.Add(file);
        }

        public void Write()
        {
            StringBuilder text = new StringBuilder();
            text.Append("<Version>=" + version + "\r\n");
            text.Append("<Date Time>=" + dateTime + "\r\n");
            text.Append("<Location>=" + location + "\r\n");
            text.Append("<Serial Number>=" + serialNumber + "\r\n");
            foreach (HealthFile file in HealthFiles)
            {
                text.Append("<Health File>=" + file.NetworkFileName + "\t" + file.PathName + "\r\n");
            }
            File.WriteAllText(PathName, text.ToString());
        }

        /// <summary>
        /// Deletes the local copies of the health files and the index file itself.
        /// </summary>
        public void DeleteAllFiles()
        {
            foreach (HealthFile file in HealthFiles)
            {
                File.Delete(file.PathName);
            }
            HealthFiles.Clear();
            if (!string.IsNullOrEmpty(PathName))
            {
                File.Delete(PathName);
            }
        }
    }
}
