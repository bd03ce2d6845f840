/*
 * Creates an empty, uniquely named file in the temp folder, optionally with an extension appended,
 * and deletes it on Dispose; FullPath gives its path.
 */
using System;
using System.IO;

namespace IxreNo
{
    internal class TemporaryFile : IDisposable
    {
        private string tempFile;

        public TemporaryFile() : this(string.Empty)
        { }

        public TemporaryFile(string extension)
        {
            tempFile = Path.GetTempFileName();

            if (!string.IsNullOrEmpty(extension))
            {
                // The extension is added to the generated name, not put in place of it:
                // "tmpA1.tmp" with ".csv" becomes "tmpA1.tmp.csv", and the first file is then
                // deleted.
                string tmpSaveName = tempFile + extension;

                FileStream stream = File.Create(tmpSaveName, 1024);

                stream.Dispose();

                File.Delete(tempFile);

                tempFile = tmpSaveName;
            }
        }


        /// <summary>
        /// Explicit interface method, so callers dispose through a using block or a cast to
        /// IDisposable.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (!string.IsNullOrEmpty(tempFile) && File.Exists(tempFile))
            {
                File.Delete(tempFile);
            }
        }

        public string FullPath
        {
            get { return tempFile; }
        }
    }
}
