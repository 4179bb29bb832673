// Replacement of the iText 7 kernel (not the real product): only the members the e-invoice add-on calls, to
// embed a file into a copy of a PDF as a file attachment annotation on the first page. Built on PDFsharp 6.2.4
// (its low-level objects: no text is drawn).
using System;
using Sharp = PdfSharp.Pdf;

namespace iText.Kernel.Geom
{
    /// <summary>
    /// Stands in for a few iText 7 kernel classes on top of PDFsharp. The reader and writer only
    /// keep file paths. The document opens the source in modify mode and saves it to the writer's
    /// path on Close. The file attachment annotation is built as raw PDF dictionaries on the first
    /// page.
    /// </summary>
    public class Rectangle
    {
        public float Width { get; }
        public float Height { get; }

        public Rectangle(float width, float height)
        {
            Width = width;
            Height = height;
        }
    }
}

namespace iText.Kernel.Pdf
{
    /// <summary>Source PDF to read.</summary>
    public class PdfReader
    {
        internal readonly string path;
        public PdfReader(string filename) { path = filename; }
    }

    /// <summary>Destination PDF, written when the document is closed.</summary>
    public class PdfWriter
    {
        internal readonly string path;
        /// <summary>
        /// Only the path is kept, so nothing is created or written until PdfDocument.Close; iText's
        /// PdfWriter opens the output file when it is constructed.
        /// </summary>
        public PdfWriter(string filename) { path = filename; }
    }

    /// <summary>A PDF opened from a reader for stamping into a writer.</summary>
    public class PdfDocument
    {
        internal readonly Sharp.PdfDocument doc;
        readonly PdfWriter writer;

        public PdfDocument(PdfReader reader, PdfWriter writer)
        {
            doc = Sharp.IO.PdfReader.Open(reader.path, Sharp.IO.PdfDocumentOpenMode.Modify);
            this.writer = writer;
        }

        public PdfPage GetFirstPage()
        {
            return new PdfPage(this, doc.Pages[0]);
        }

        public void Close()
        {
            doc.Save(writer.path);
            doc.Close();
        }
    }

    public class PdfPage
    {
        readonly PdfDocument document;
        readonly Sharp.PdfPage page;

        internal PdfPage(PdfDocument document, Sharp.PdfPage page)
        {
            this.document = document;
            this.page = page;
        }

        public void AddAnnotation(Annot.PdfFileAttachmentAnnotation annotation)
        {
            Sharp.PdfDictionary dict = annotation.build(document);
            dict.Elements.SetReference("/P", page);
            Sharp.PdfArray annots = page.Elements.GetArray("/Annots");
            if (annots == null)
            {
                annots = new Sharp.PdfArray(document.doc);
                page.Elements["/Annots"] = annots;
            }
            annots.Elements.Add(dict.Reference);
        }
    }
}

namespace iText.Kernel.Pdf.Filespec
{
    using iText.Kernel.Pdf;

    /// <summary>File specification with the file embedded.</summary>
    public class PdfFileSpec
    {
        internal Sharp.PdfDictionary dict;

        /// <summary>Embeds fileStore; description and the shown file name as given; mime type and relationship optional.</summary>
        public static PdfFileSpec CreateEmbeddedFileSpec(PdfDocument doc, byte[] fileStore, string description, string fileDisplay, string mimeType, object fileParameter, string afRelationshipValue)
        {
            Sharp.PdfDocument d = doc.doc;
            Sharp.PdfDictionary ef = new Sharp.PdfDictionary(d);
            ef.Elements.SetName("/Type", "/EmbeddedFile");
            if (mimeType != null)
            {
                ef.Elements.SetName("/Subtype", "/" + mimeType.Replace("/", "#2F"));
            }
            Sharp.PdfDictionary pars = new Sharp.PdfDictionary(d);
            pars.Elements.SetInteger("/Size", fileStore.Length);
            ef.Elements["/Params"] = pars;
            ef.CreateStream(fileStore);
            d.Internals.AddObject(ef);

            Sharp.PdfDictionary efs = new Sharp.PdfDictionary(d);
            efs.Elements.SetReference("/F", ef);
            efs.Elements.SetReference("/UF", ef);

            Sharp.PdfDictionary spec = new Sharp.PdfDictionary(d);
            spec.Elements.SetName("/Type", "/Filespec");
            spec.Elements.SetString("/F", fileDisplay);
            spec.Elements.SetString("/UF", fileDisplay);
            if (description != null)
            {
                spec.Elements.SetString("/Desc", description);
            }
            spec.Elements["/EF"] = efs;
            if (afRelationshipValue != null)
            {
                spec.Elements.SetName("/AFRelationship", "/" + afRelationshipValue);
            }
            d.Internals.AddObject(spec);
            return new PdfFileSpec { dict = spec };
        }
    }
}

namespace iText.Kernel.Pdf.Annot
{
    using iText.Kernel.Geom;
    using iText.Kernel.Pdf;
    using iText.Kernel.Pdf.Filespec;
    using System.Collections.Generic;

    public class PdfFileAttachmentAnnotation
    {
        readonly Rectangle rect;
        readonly PdfFileSpec file;
        readonly List<PdfFileSpec> associated = new List<PdfFileSpec>();

        public PdfFileAttachmentAnnotation(Rectangle rect, PdfFileSpec file)
        {
            this.rect = rect;
            this.file = file;
        }

        public void AddAssociatedFile(PdfFileSpec fs)
        {
            associated.Add(fs);
        }

        internal Sharp.PdfDictionary build(PdfDocument document)
        {
            Sharp.PdfDocument d = document.doc;
            Sharp.PdfDictionary a = new Sharp.PdfDictionary(d);
            a.Elements.SetName("/Type", "/Annot");
            a.Elements.SetName("/Subtype", "/FileAttachment");
            Sharp.PdfArray r = new Sharp.PdfArray(d);
            r.Elements.Add(new Sharp.PdfReal(0));
            r.Elements.Add(new Sharp.PdfReal(0));
            r.Elements.Add(new Sharp.PdfReal(rect.Width));
            r.Elements.Add(new Sharp.PdfReal(rect.Height));
            a.Elements["/Rect"] = r;
            a.Elements.SetReference("/FS", file.dict);
            if (associated.Count > 0)
            {
                Sharp.PdfArray af = new Sharp.PdfArray(d);
                foreach (PdfFileSpec fs in associated)
                {
                    af.Elements.Add(fs.dict.Reference);
                }
                a.Elements["/AF"] = af;
            }
            d.Internals.AddObject(a);
            return a;
        }
    }
}
