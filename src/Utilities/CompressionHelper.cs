using System.IO;
using System.IO.Compression;
using System.Text;

namespace BVUtilities.Helpers
{
    /// <summary>Compresses what the services send in bulk (JSON text) with GZip.</summary>
    public static class CompressionHelper
    {
        /// <summary>The text's UTF-8 bytes, GZip-compressed.</summary>
        public static byte[] Zip(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text ?? "");
            using (var output = new MemoryStream())
            {
                using (var gzip = new GZipStream(output, CompressionMode.Compress))
                    gzip.Write(bytes, 0, bytes.Length);
                return output.ToArray();
            }
        }

        /// <summary>The bytes (a PDF, say), GZip-compressed.</summary>
        public static byte[] ZipFromByte(byte[] bytes)
        {
            bytes = bytes ?? new byte[0];
            using (var output = new MemoryStream())
            {
                using (var gzip = new GZipStream(output, CompressionMode.Compress))
                    gzip.Write(bytes, 0, bytes.Length);
                return output.ToArray();
            }
        }
    }
}
