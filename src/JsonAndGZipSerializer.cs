/*
 * Turns any object into gzip-compressed JSON bytes; the bundle query results are packed this way.
 */
using System.IO;
using System.IO.Compression;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary
{
    class JsonAndGZipSerializer
    {
        private static readonly JsonSerializer JsonSerializer = new JsonSerializer();

        public static byte[] Serialize(object obj)
        {
            using (var memoryStream = new MemoryStream())
            {
                using (var writer = new StreamWriter(memoryStream))
                {
                    using (var jsonWriter = new JsonTextWriter(writer))
                    {
                        JsonSerializer.Serialize(jsonWriter, obj);
                        // Flush pushes the buffered JSON into memoryStream, and rewinding lets
                        // Compress read it from the start; without both, the output would be empty
                        // or truncated.
                        writer.Flush();
                        memoryStream.Position = 0;
                        return Compress(memoryStream);
                    }
                }
            }
        }

        private static byte[] Compress(Stream stream)
        {
            using (var outputStream = new MemoryStream())
            {
                // Disposing the GZipStream writes the gzip footer and closes outputStream. ToArray
                // still works on a closed MemoryStream, so it must come after this block.
                using (var gZipStream = new GZipStream(outputStream, CompressionMode.Compress))
                {
                    stream.CopyTo(gZipStream);
                }
                return outputStream.ToArray();
            }
        }
    }
}
