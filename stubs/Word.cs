// Stand-in for Syncfusion's DocIO (Word documents, mail merge) and DocToPDFConverter: the documents
// are kept with DocumentFormat.OpenXml and laid out as PDF by LibreOffice.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Syncfusion.DocIO.DLS;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Syncfusion.DocIO
{
    public enum FormatType
    {
        Docx
    }
}

namespace Syncfusion.DocToPDFConverter
{
    public class DocToPDFConverter
    {
        public Syncfusion.Pdf.PdfDocument ConvertToPDF(WordDocument document)
        {
            return new Syncfusion.Pdf.PdfDocument(document.ToPdf());
        }
    }
}

namespace Syncfusion.DocIO.DLS
{
    public class WordDocument
    {
        internal WordprocessingDocument Package;

        /// <summary>
        /// An empty document, with no section until AddSection.
        /// </summary>
        public WordDocument()
        {
            this.Package = WordprocessingDocument.Create(new MemoryStream(), WordprocessingDocumentType.Document);
            this.Package.AddMainDocumentPart().Document = new W.Document(new W.Body());
        }

        public WordDocument(Stream docx)
        {
            this.Load(docx);
        }

        public void Open(string path)
        {
            using (var file = File.OpenRead(path))
            {
                this.Package.Dispose();
                this.Load(file);
            }
        }

        private void Load(Stream docx)
        {
            var copy = new MemoryStream();
            docx.CopyTo(copy);
            this.Package = WordprocessingDocument.Open(copy, true);
        }

        internal MainDocumentPart Main => this.Package.MainDocumentPart;

        internal W.Body Body => this.Main.Document.Body;

        /// <summary>
        /// Each read gives a new MailMerge. This stub has no merge settings such as DocIO's
        /// ClearFields or RemoveEmptyParagraphs, so nothing carries from one call to the next.
        /// </summary>
        public MailMerge MailMerge => new MailMerge(this);

        public WSection LastSection => new WSection(this);

        /// <summary>
        /// Ends the current last section, if the body has one with content, and starts a new one.
        /// </summary>
        public IWSection AddSection()
        {
            var last = this.Body.Elements<W.SectionProperties>().LastOrDefault();
            // If the body holds only its section properties, no second section is made and the
            // existing one is returned. DocIO's AddSection always adds a new section.
            if (last != null && this.Body.ChildElements.Count > 1)
            {
                last.Remove();
                this.Body.Append(new W.Paragraph(new W.ParagraphProperties(last)));
                last = null;
            }
            if (last == null)
            {
                this.Body.Append(new W.SectionProperties());
            }
            return this.LastSection;
        }

        public void Save(string path, FormatType format)
        {
            // The format argument is ignored and the file is always written as docx, since
            // FormatType here has only Docx. DocIO writes the format that is asked for.
            File.WriteAllBytes(path, this.ToDocx());
        }

        internal byte[] ToDocx()
        {
            var docx = new MemoryStream();
            this.Package.Clone(docx).Dispose();
            return docx.ToArray();
        }

        internal byte[] ToPdf()
        {
            return Tool.InTempFolder(folder =>
            {
                File.WriteAllBytes(Path.Combine(folder, "document.docx"), this.ToDocx());
                // A user profile of its own lets several conversions run side by side.
                Tool.Run("soffice", $"-env:UserInstallation=file://{folder}/profile --headless --convert-to pdf --outdir \"{folder}\" \"{folder}/document.docx\"");
                return File.ReadAllBytes(Path.Combine(folder, "document.pdf"));
            });
        }

        public Stream RenderAsImages(int pageIndex, ImageFormat format)
        {
            byte[] png = Tool.RenderPages(this.ToPdf(), $"-f {pageIndex + 1} -l {pageIndex + 1}").Single();
            if (format.Equals(ImageFormat.Png))
            {
                // As pdftoppm wrote it, with the resolution that it was drawn at.
                return new MemoryStream(png);
            }
            var image = new MemoryStream();
            using (var page = Image.FromStream(new MemoryStream(png)))
            {
                page.Save(image, format);
            }
            image.Position = 0;
            return image;
        }

        public void Close()
        {
            this.Package.Dispose();
        }
    }

    public interface IWSection
    {
        WTextBody Body { get; }

        WHeadersFooters HeadersFooters { get; }
    }

    /// <summary>
    /// The document's last section: the body up to its final section properties.
    /// </summary>
    public class WSection : IWSection
    {
        private readonly WordDocument document;

        internal WSection(WordDocument document)
        {
            this.document = document;
        }

        /// <summary>
        /// The body given here is the whole document body, not just the last section's content as
        /// in DocIO. Paragraphs added through it land at the end of the body.
        /// </summary>
        public WTextBody Body => new WTextBody(this.document.Main, this.document.Body);

        public WHeadersFooters HeadersFooters => new WHeadersFooters(this.document);
    }

    public class WHeadersFooters
    {
        private readonly WordDocument document;

        internal WHeadersFooters(WordDocument document)
        {
            this.document = document;
        }

        /// <summary>
        /// The section's first-page footer, made and switched on if it has none.
        /// </summary>
        public WTextBody FirstPageFooter
        {
            get
            {
                var main = this.document.Main;
                var section = this.document.Body.Elements<W.SectionProperties>().LastOrDefault() ?? this.document.Body.AppendChild(new W.SectionProperties());
                var reference = section.Elements<W.FooterReference>().FirstOrDefault(r => r.Type?.Value == W.HeaderFooterValues.First);
                if (reference != null)
                {
                    var existing = (FooterPart)main.GetPartById(reference.Id);
                    return new WTextBody(existing, existing.Footer);
                }
                var footer = main.AddNewPart<FooterPart>();
                footer.Footer = new W.Footer();
                section.AddChild(new W.FooterReference { Type = W.HeaderFooterValues.First, Id = main.GetIdOfPart(footer) });
                // Adding TitlePage here switches the first-page footer on by itself. DocIO leaves
                // that to the section's PageSetup.DifferentFirstPage.
                if (section.GetFirstChild<W.TitlePage>() == null)
                {
                    section.AddChild(new W.TitlePage());
                }
                return new WTextBody(footer, footer.Footer);
            }
        }
    }

    public class WTextBody
    {
        internal WTextBody(OpenXmlPart part, OpenXmlCompositeElement container)
        {
            this.Paragraphs = new WParagraphCollection(part, container);
        }

        public WParagraphCollection Paragraphs { get; }
    }

    public class WParagraphCollection
    {
        private readonly OpenXmlPart part;
        private readonly OpenXmlCompositeElement container;

        internal WParagraphCollection(OpenXmlPart part, OpenXmlCompositeElement container)
        {
            this.part = part;
            this.container = container;
        }

        /// <summary>
        /// Adds the paragraph at the end, before the body's section properties; its pictures are
        /// stored in the part that it goes into.
        /// </summary>
        public void Add(WParagraph paragraph)
        {
            foreach (var picture in paragraph.Pictures)
            {
                var image = this.part.AddNewPart<ImagePart>("image/png", null);
                var png = new MemoryStream();
                picture.Save(png, ImageFormat.Png);
                png.Position = 0;
                image.FeedData(png);
                paragraph.Element.Append(new W.Run(new W.Picture(
                    "<w:pict xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:v=\"urn:schemas-microsoft-com:vml\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">"
                    + $"<v:shape stroked=\"f\" style=\"width:{picture.Width}px;height:{picture.Height}px\"><v:imagedata r:id=\"{this.part.GetIdOfPart(image)}\"/></v:shape></w:pict>")));
            }
            paragraph.Pictures.Clear();
            if (this.container.LastChild is W.SectionProperties section)
            {
                section.InsertBeforeSelf(paragraph.Element);
            }
            else
            {
                this.container.Append(paragraph.Element);
            }
        }
    }

    public class WParagraph
    {
        internal readonly W.Paragraph Element = new W.Paragraph();
        internal readonly List<Image> Pictures = new List<Image>();

        /// <summary>
        /// The document argument is ignored, and the paragraph keeps no link to any document. In
        /// DocIO a paragraph belongs to the document it is made for.
        /// </summary>
        public WParagraph(WordDocument document)
        {
        }

        public string Text
        {
            // Only a setter, which replaces every run with one text run. DocIO's WParagraph.Text
            // can also be read.
            set
            {
                this.Element.RemoveAllChildren<W.Run>();
                this.Element.Append(new W.Run(new W.Text(value) { Space = SpaceProcessingModeValues.Preserve }));
            }
        }

        /// <summary>
        /// The picture is stored once the paragraph is added to a body or footer.
        /// </summary>
        public void AppendPicture(Image image)
        {
            this.Pictures.Add(image);
        }
    }

    /// <summary>
    /// Merges into the document's MERGEFIELD fields, simple or complex, in the body, headers and
    /// footers.
    /// </summary>
    public class MailMerge
    {
        private static readonly Regex FieldName = new Regex("^\\s*MERGEFIELD\\s+(?:\"([^\"]*)\"|(\\S+))", RegexOptions.IgnoreCase);
        private readonly WordDocument document;

        internal MailMerge(WordDocument document)
        {
            this.document = document;
        }

        public string[] GetMergeFieldNames()
        {
            return this.Fields().Select(Name).Distinct().ToArray();
        }

        public void Execute(string[] fields, string[] values)
        {
            foreach (var field in this.Fields().ToList())
            {
                int index = Array.FindIndex(fields, f => string.Equals(f, Name(field), StringComparison.OrdinalIgnoreCase));
                if (index >= 0)
                {
                    Fill(field, values[index]);
                }
            }
        }

        /// <summary>
        /// Repeats the region from TableStart:Name to TableEnd:Name once per row of the table: the
        /// table row when both stand in one, else the paragraphs from the one to the other.
        /// </summary>
        public void ExecuteGroup(DataTable table)
        {
            string start = "TableStart:" + table.TableName, end = "TableEnd:" + table.TableName;
            var first = this.Fields().FirstOrDefault(f => Name(f) == start);
            var last = this.Fields().FirstOrDefault(f => Name(f) == end);
            if (first == null || last == null)
            {
                return;
            }
            var region = new List<OpenXmlElement>();
            var row = first.Ancestors<W.TableRow>().FirstOrDefault();
            if (row != null && row == last.Ancestors<W.TableRow>().FirstOrDefault())
            {
                region.Add(row);
            }
            else
            {
                OpenXmlElement paragraph = first.Ancestors<W.Paragraph>().First();
                region.Add(paragraph);
                while (paragraph != last.Ancestors<W.Paragraph>().First())
                {
                    paragraph = paragraph.NextSibling();
                    region.Add(paragraph);
                }
            }
            var anchor = region.Last();
            foreach (DataRow data in table.Rows)
            {
                foreach (var element in region)
                {
                    var copy = element.CloneNode(true);
                    foreach (var field in Fields(copy).ToList())
                    {
                        string name = Name(field);
                        if (table.Columns.Contains(name))
                        {
                            Fill(field, Convert.ToString(data[name], CultureInfo.CurrentCulture));
                        }
                        else if (name == start || name == end)
                        {
                            field.Remove();
                        }
                    }
                    anchor = anchor.InsertAfterSelf(copy);
                }
            }
            region.ForEach(e => e.Remove());
        }

        private IEnumerable<W.SimpleField> Fields()
        {
            var main = this.document.Main;
            var roots = new OpenXmlElement[] { main.Document }
                .Concat(main.HeaderParts.Select(p => p.Header))
                .Concat(main.FooterParts.Select(p => p.Footer));
            return roots.SelectMany(Fields);
        }

        /// <summary>
        /// Each complex merge field is first turned into the simple field that it stands for.
        /// </summary>
        private static IEnumerable<W.SimpleField> Fields(OpenXmlElement root)
        {
            foreach (var begin in root.Descendants<W.FieldChar>().Where(c => c.FieldCharType?.Value == W.FieldCharValues.Begin).ToList())
            {
                if (begin.Parent.Parent == null)
                {
                    continue;
                }
                var runs = new List<OpenXmlElement>();
                for (var run = begin.Parent; run != null; run = run.NextSibling())
                {
                    runs.Add(run);
                    if (run.Descendants<W.FieldChar>().Any(c => c.FieldCharType?.Value == W.FieldCharValues.End))
                    {
                        break;
                    }
                }
                string code = string.Concat(runs.SelectMany(r => r.Descendants<W.FieldCode>()).Select(c => c.Text));
                if (!FieldName.IsMatch(code))
                {
                    continue;
                }
                int separate = runs.FindIndex(r => r.Descendants<W.FieldChar>().Any(c => c.FieldCharType?.Value == W.FieldCharValues.Separate));
                var field = new W.SimpleField { Instruction = code };
                if (separate >= 0)
                {
                    field.Append(runs.Skip(separate + 1).Take(runs.Count - separate - 2).Select(r => r.CloneNode(true)));
                }
                runs[0].InsertBeforeSelf(field);
                runs.ForEach(r => r.Remove());
            }
            return root.Descendants<W.SimpleField>().Where(f => Name(f) != null);
        }

        private static string Name(W.SimpleField field)
        {
            var match = FieldName.Match(field.Instruction?.Value ?? "");
            return match.Success ? match.Groups[1].Value + match.Groups[2].Value : null;
        }

        /// <summary>
        /// The field gives way to its value, in the field's own run formatting.
        /// </summary>
        private static void Fill(W.SimpleField field, string value)
        {
            var run = new W.Run(new W.Text(value ?? "") { Space = SpaceProcessingModeValues.Preserve });
            var format = field.Descendants<W.RunProperties>().FirstOrDefault();
            if (format != null)
            {
                run.PrependChild(format.CloneNode(true));
            }
            field.InsertBeforeSelf(run);
            field.Remove();
        }
    }
}
