// Stands in for Infragistics.Documents.Word.WordDocumentWriter (Infragistics' Word library, not served): a plain .docx writer over DocumentFormat.OpenXml.
using System;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Infragistics.Documents.Word
{
    /// <summary>Writes a document in order: StartDocument, paragraphs of text runs, EndDocument (which saves it).
    /// A writer that is created but never started writes nothing.</summary>
    public class WordDocumentWriter : IDisposable
    {
        private readonly string fileName;
        private readonly Stream stream;
        private WordprocessingDocument document;
        private Body body;
        private Paragraph paragraph;

        private WordDocumentWriter(string fileName, Stream stream)
        {
            this.fileName = fileName;
            this.stream = stream;
        }

        public static WordDocumentWriter Create(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) throw new ArgumentNullException(nameof(fileName));
            return new WordDocumentWriter(fileName, null);
        }

        public static WordDocumentWriter Create(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            return new WordDocumentWriter(null, stream);
        }

        public void StartDocument()
        {
            document = stream != null
                ? WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document)
                : WordprocessingDocument.Create(fileName, WordprocessingDocumentType.Document);
            MainDocumentPart main = document.AddMainDocumentPart();
            body = new Body();
            main.Document = new Document(body);
        }

        public void StartParagraph()
        {
            paragraph = new Paragraph();
        }

        public void AddTextRun(string text)
        {
            if (paragraph == null) throw new InvalidOperationException("StartParagraph must come before AddTextRun");
            paragraph.AppendChild(new Run(new Text(text ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve }));
        }

        public void EndParagraph()
        {
            body.AppendChild(paragraph);
            paragraph = null;
        }

        public void EndDocument()
        {
            document.MainDocumentPart.Document.Save();
            document.Dispose();
            document = null;
        }

        public void Close()
        {
            document?.Dispose();
            document = null;
        }

        public void Dispose() => Close();
    }
}
