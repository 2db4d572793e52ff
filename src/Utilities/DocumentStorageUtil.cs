using System.IO;

namespace BraveNor.LIMS.DralaNo
{
    /// <summary>Writes documents to their storage folder.</summary>
    public static class DocumentStorageUtil
    {
        /// <summary>
        /// Writes the content to fileName in directory (made if missing) and sets output to the file's
        /// full path; false, with nothing written, when there is no content or no file name.
        /// </summary>
        public static bool WriteDocument(byte[] content, string directory, string fileName, ref string output)
        {
            if (content == null || string.IsNullOrEmpty(fileName))
                return false;
            Directory.CreateDirectory(directory);
            output = Path.Combine(directory, fileName);
            File.WriteAllBytes(output, content);
            return true;
        }
    }
}
