/*
 * Turns label templates and per-record tag values into one PDF byte array. Each public entry point
 * builds a list of (record id, template, values) triples and hands it to Render. Render opens a
 * page of the configured size for every record and copy and writes the Fill text. When a hazard
 * matches the record, it then adds that hazard's UN number, severity and icons. Icons come only
 * from hazardImages, so GenerateHazardImagesForLabel must be called before rendering, and a hazard
 * id with no stored image is skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BVUtilities.Helpers;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace BraveNor.Utilities
{
    /// <summary>
    /// Prints labels as PDF: one page of the label's size (in inches) per record and copy, holding
    /// the HTML template with each #Tag replaced by the record's value (as text: markup is dropped,
    /// block ends become line breaks), then the record's UN number, severity and the images of its
    /// hazards (GHS0n) that were given with GenerateHazardImagesForLabel.
    /// </summary>
    public class BVPdfLabelGenerator
    {
        private readonly float height;
        private readonly float width;
        private readonly string htmlTemplate;
        private readonly int quantity;
        /// <summary>
        /// Keyed ignoring case, so an image stored as "ghs02" is still found by AddHazard's "GHS02"
        /// lookup.
        /// </summary>
        private readonly Dictionary<string, byte[]> hazardImages = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        public BVPdfLabelGenerator(float height, float width, string htmlTemplate, int quantity)
        {
            // Sizes are in inches; zero or negative values fall back to the defaults, and a
            // quantity below 1 still prints one copy per record.
            this.height = height > 0 ? height : 3.97f;
            this.width = width > 0 ? width : 2.95f;
            this.htmlTemplate = htmlTemplate ?? string.Empty;
            this.quantity = quantity > 0 ? quantity : 1;
        }

        /// <summary>Keeps a hazard's image (base64 text) under its name, GHS0 and the hazard id.</summary>
        public void GenerateHazardImagesForLabel(string name, string image)
        {
            if (string.IsNullOrEmpty(name) || string.IsNullOrWhiteSpace(image)) return;
            try
            {
                // A data URI such as "data:image/png;base64,AAAA" is cut after its first comma to
                // "AAAA"; plain base64 passes unchanged, and a later image under the same name
                // replaces the earlier one.
                string data = image.Contains(",") && image.TrimStart().StartsWith("data:") ? image.Substring(image.IndexOf(',') + 1) : image;
                hazardImages[name] = Convert.FromBase64String(data.Trim());
            }
            catch (FormatException)
            {
                // An image that is not base64 is left out of the label.
            }
        }

        public byte[] GetPdfLabelByHTMLTemplate(List<ObjectTagValue> tagValues, string labelFor, List<string> recordIDs, List<SampleProductHazard> hazards, bool landscape)
        {
            // One label per record id, in the given order; a record with no values still gets a
            // page, showing its #tags unreplaced but its markup stripped.
            var labels = (recordIDs ?? new List<string>()).Select(id => Tuple.Create(id, htmlTemplate, Of(tagValues, id))).ToList();
            return Render(labels, labelFor, hazards);
        }

        public byte[] GetPdfLabelByHTMLTemplateMemory(List<ObjectTagValue> tagValues, string labelFor, List<string> recordIDs, List<SampleProductHazard> hazards, bool landscape)
        {
            return GetPdfLabelByHTMLTemplate(tagValues, labelFor, recordIDs, hazards, landscape);
        }

        /// <summary>As GetPdfLabelByHTMLTemplate; the records are given by UniqueRecordID where the values carry one.</summary>
        public byte[] GetPdfLabelByHTMLTemplateMemoryParallel(List<ObjectTagValue> tagValues, string labelFor, List<string> uniqueRecordIDs, List<SampleProductHazard> hazards, bool landscape)
        {
            var labels = (uniqueRecordIDs ?? new List<string>()).Select(id =>
            {
                // Values match on UniqueRecordID, or on RecordID where that is null, so two prints
                // of one record stay separate labels.
                List<ObjectTagValue> values = (tagValues ?? new List<ObjectTagValue>()).Where(v => (v.UniqueRecordID ?? v.RecordID) == id).ToList();
                // The label keeps the values' RecordID, falling back to the id itself, because
                // Render matches hazards by RecordID.
                return Tuple.Create(values.Select(v => v.RecordID).FirstOrDefault() ?? id, htmlTemplate, values);
            }).ToList();
            return Render(labels, labelFor, hazards);
        }

        /// <summary>Each label: its record id, its own template and its values.</summary>
        public byte[] GetPDFLabelByVariousHTMLTemplate(List<Tuple<string, string, List<ObjectTagValue>>> labels, string labelFor, List<SampleProductHazard> hazards)
        {
            return Render(labels ?? new List<Tuple<string, string, List<ObjectTagValue>>>(), labelFor, hazards);
        }

        private static List<ObjectTagValue> Of(List<ObjectTagValue> tagValues, string recordID)
        {
            return (tagValues ?? new List<ObjectTagValue>()).Where(v => v.RecordID == recordID).ToList();
        }

        /// <summary>The template with each #Tag (longest first, any case) replaced by its value, as plain text.</summary>
        public static string Fill(string template, IEnumerable<ObjectTagValue> values)
        {
            string text = template ?? string.Empty;
            // Longest tag first: with tags Lot and LotNo, replacing Lot first would turn #LotNo
            // into the Lot value followed by "No". Dollar signs are doubled so Regex.Replace takes
            // them literally rather than as group references.
            foreach (ObjectTagValue value in (values ?? Enumerable.Empty<ObjectTagValue>()).Where(v => !string.IsNullOrEmpty(v.Tag)).OrderByDescending(v => v.Tag.Length))
                text = Regex.Replace(text, "#" + Regex.Escape(value.Tag), (value.Value ?? string.Empty).Replace("$", "$$"), RegexOptions.IgnoreCase);
            // Values go in before markup is removed and entities decoded, so markup inside a value
            // is stripped too. For example, "<p>A</p><br/>&amp;B" becomes "A", a blank line and
            // "&B", and the blank line is then dropped, giving two lines.
            text = Regex.Replace(text, @"<\s*(br|/p|/div|/tr|/h\d|/li)\s*/?\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);
            text = WebUtility.HtmlDecode(text);
            return string.Join("\n", text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0));
        }

        private byte[] Render(List<Tuple<string, string, List<ObjectTagValue>>> labels, string labelFor, List<SampleProductHazard> hazards)
        {
            // iText measures in points, 72 per inch: a 2.95 by 3.97 inch label is 212.4 by 285.84
            // points.
            var pageSize = new Rectangle(width * 72f, height * 72f);
            using (var output = new MemoryStream())
            {
                var document = new Document(pageSize, 6f, 6f, 6f, 6f);
                PdfWriter.GetInstance(document, output);
                document.Open();
                var font = FontFactory.GetFont(FontFactory.HELVETICA, 7f);
                bool any = false;
                foreach (var label in labels)
                {
                    // The first hazard for this record whose BelongsTo equals labelFor ignoring
                    // case; a null on either side matches any.
                    SampleProductHazard hazard = (hazards ?? new List<SampleProductHazard>())
                        .FirstOrDefault(h => h.RecordID == label.Item1 && (labelFor == null || h.BelongsTo == null || string.Equals(h.BelongsTo, labelFor, StringComparison.OrdinalIgnoreCase)));
                    // Every copy repeats the whole label, so two records at quantity 3 give six
                    // pages, record by record.
                    for (int copy = 0; copy < quantity; copy++)
                    {
                        document.NewPage();
                        any = true;
                        document.Add(new Paragraph(Fill(label.Item2, label.Item3), font));
                        if (hazard != null)
                            AddHazard(document, hazard, font);
                    }
                }
                // iText cannot close a document with no pages, so an empty record list yields a
                // single blank page instead of failing.
                if (!any)
                {
                    document.NewPage();
                    document.Add(new Paragraph(" ", font));
                }
                document.Close();
                // MemoryStream.ToArray still returns the bytes after the writer has closed the
                // stream.
                return output.ToArray();
            }
        }

        private void AddHazard(Document document, SampleProductHazard hazard, Font font)
        {
            // UN number and severity share one line, two spaces apart; an empty one is left out,
            // and no line is added when both are empty.
            string line = string.Join("  ", new[] { hazard.UNNumber, hazard.Severity }.Where(s => !string.IsNullOrEmpty(s)));
            if (line.Length > 0)
                document.Add(new Paragraph(line, font));
            // Ids of zero or below are skipped and repeats are printed once; id 2 looks up
            // "GHS02".
            foreach (int id in new[] { hazard.HZ1, hazard.HZ2, hazard.HZ3, hazard.HZ4, hazard.HZ5, hazard.HZ6 }.Where(i => i > 0).Distinct())
            {
                byte[] bytes;
                if (!hazardImages.TryGetValue("GHS0" + id, out bytes)) continue;
                try
                {
                    Image image = Image.GetInstance(bytes);
                    // 24 points is a third of an inch.
                    image.ScaleToFit(24f, 24f);
                    document.Add(image);
                }
                catch (Exception)
                {
                    // An image iText cannot read is left out of the label.
                }
            }
        }
    }
}
