// Stand-in for TX Text Control's TextControl / TextControlBase (a WinForms word-processing
// control), with Selection, Find, HeadersAndFooters, HeaderFooter, Image, ZoomFactor and the enums
// the callers name. It draws its document as a page and prints it through a PrintDocument.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TXTextControl
{
    public enum StringStreamType { RichTextFormat }
    public enum HeaderFooterType { Header }
    public enum FindOptions { NoMessageBox }

    public class TextControlBase : ScrollableControl
    {
        const float PageWidth = 720f, Margin = 36f;
        internal readonly Document Main;
        internal Document Active;
        int zoom = 100;
        internal bool GridLines = true;

        public TextControlBase()
        {
            Main = new Document(this);
            Active = Main;
            HeadersAndFooters = new HeaderFooterCollection(this);
            BackColor = Color.Gray;
            DoubleBuffered = true;
            ResizeRedraw = true;
            AutoScroll = true;
        }

        // The tables and the selection of the part being edited: the main text, or the activated header.
        public TableCollection Tables { get { return Active.Tables; } }
        public Selection Selection { get { return Active.Selection; } }
        public HeaderFooterCollection HeadersAndFooters { get; }

        public int ZoomFactor
        {
            get { return zoom; }
            set { zoom = Math.Max(10, Math.Min(400, value)); DocumentChanged(); }
        }

        // Finds text (ignoring case) in the main text from start; selects it and returns its position, or -1.
        public int Find(string text, int start, FindOptions options)
        {
            List<Segment> segs;
            string all = Main.Text(out segs);
            if (string.IsNullOrEmpty(text) || start < 0 || start > all.Length) return -1;
            int i = all.IndexOf(text, start, StringComparison.OrdinalIgnoreCase);
            if (i >= 0)
            {
                Main.Selection.Start = i;
                Main.Selection.Length = text.Length;
            }
            return i;
        }

        int version;
        int laidOut = -1;
        List<Document.Item> screenItems;

        internal void DocumentChanged()
        {
            version++;
            Invalidate();
        }

        internal HeaderFooter Header { get { return HeadersAndFooters.GetItem(HeaderFooterType.Header); } }

        // The laid-out header, or nothing when there is none.
        List<Document.Item> HeaderItems(Graphics g, float width)
        {
            HeaderFooter h = Header;
            return h == null ? new List<Document.Item>() : h.Doc.Layout(g, width);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            float z = zoom / 100f;
            float inner = PageWidth - 2 * Margin;
            if (laidOut != version)
            {
                screenItems = HeaderItems(g, inner);
                if (screenItems.Count > 0) screenItems.Add(new Gap());
                screenItems.AddRange(Main.Layout(g, inner));
                laidOut = version;
            }
            List<Document.Item> items = screenItems;
            float height = 2 * Margin;
            foreach (Document.Item i in items) height += i.Height;
            Size min = new Size((int)((PageWidth + 20) * z), (int)((height + 20) * z));
            if (AutoScrollMinSize != min) AutoScrollMinSize = min;
            float left = Math.Max(10f, (ClientSize.Width / z - PageWidth) / 2);
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            g.ScaleTransform(z, z);
            g.FillRectangle(Brushes.White, left, 10, PageWidth, height);
            float y = 10 + Margin;
            float top = -AutoScrollPosition.Y / z + e.ClipRectangle.Top / z, bottom = top + e.ClipRectangle.Height / z;
            foreach (Document.Item i in items)
            {
                if (y + i.Height >= top && y <= bottom) i.Draw(g, left + Margin, y);
                y += i.Height;
            }
        }

        class Gap : Document.Item
        {
            internal Gap() { Height = 8; }
            internal override void Draw(Graphics g, float x, float y) { }
        }

        // A print document that lays the header on top of each page and the text flowing over pages.
        internal PrintDocument CreatePrintDocument(string name)
        {
            PrintDocument pd = new PrintDocument();
            pd.DocumentName = name;
            List<Document.Item> items = null;
            int next = 0;
            pd.BeginPrint += (s, e) => { items = null; next = 0; };
            pd.PrintPage += (s, e) =>
            {
                Graphics g = e.Graphics;
                float scale = 100f / 96f; // the page unit is 1/100 inch; the layout is in 1/96 inch
                RectangleF m = e.MarginBounds;
                g.TranslateTransform(m.Left, m.Top);
                g.ScaleTransform(scale, scale);
                float width = m.Width / scale, height = m.Height / scale;
                if (items == null) items = Main.Layout(g, width);
                next = DrawPage(g, width, height, items, next);
                e.HasMorePages = next < items.Count;
            };
            return pd;
        }

        // Draws one page at the origin: the header, then the items from next on that fit in height
        // (at least one). Returns the item the next page starts with.
        int DrawPage(Graphics g, float width, float height, List<Document.Item> items, int next)
        {
            float y = 0;
            foreach (Document.Item h in HeaderItems(g, width)) { h.Draw(g, 0, y); y += h.Height; }
            if (y > 0) y += 8;
            bool first = true;
            while (next < items.Count && (first || y + items[next].Height <= height))
            {
                items[next].Draw(g, 0, y);
                y += items[next].Height;
                next++;
                first = false;
            }
            return next;
        }

        // The printed pages as pictures (A4 at 96 dpi, one-inch margins), for a print preview that
        // needs no printer.
        internal List<Bitmap> PreviewPages()
        {
            const int w = 794, h = 1123, margin = 96;
            List<Bitmap> pages = new List<Bitmap>();
            List<Document.Item> items = null;
            int next = 0;
            do
            {
                Bitmap page = new Bitmap(w, h);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    g.TranslateTransform(margin, margin);
                    if (items == null) items = Main.Layout(g, w - 2 * margin);
                    next = DrawPage(g, w - 2 * margin, h - 2 * margin, items, next);
                }
                pages.Add(page);
            }
            while (next < items.Count);
            return pages;
        }
    }

    public class TextControl : TextControlBase
    {
    }

    public class Selection
    {
        readonly Document doc;
        int start, length;
        internal Selection(Document doc) { this.doc = doc; }

        public int Start { get { return start; } set { start = Math.Max(0, value); } }
        public int Length { get { return length; } set { length = Math.Max(0, value); } }

        // Colours the background of the selected text.
        public Color TextBackColor
        {
            get { return doc.HighlightAt(start); }
            set
            {
                if (length > 0)
                {
                    doc.Highlights.Add(new Highlight { Start = start, Length = length, Color = value });
                    doc.Changed();
                }
            }
        }

        // Puts the text (RTF is read as its plain text) in place of the selection.
        public void Load(string text, StringStreamType type)
        {
            text = text ?? "";
            if (text.TrimStart().StartsWith("{\\rtf"))
            {
                using (RichTextBox rtb = new RichTextBox())
                {
                    rtb.Rtf = text;
                    text = rtb.Text.TrimEnd('\n', '\r');
                }
            }
            doc.Replace(start, length, text);
            start += text.Length;
            length = 0;
        }
    }

    public class HeaderFooterCollection
    {
        readonly TextControlBase owner;
        HeaderFooter header;
        internal HeaderFooterCollection(TextControlBase owner) { this.owner = owner; }

        public bool Add(HeaderFooterType type)
        {
            if (header != null) return false;
            header = new HeaderFooter(owner, type);
            return true;
        }

        public HeaderFooter GetItem(HeaderFooterType type) { return header; }
    }

    // The page header: a part of its own, with tables, a selection and images; Activate makes
    // the control's Tables and Selection address it.
    public class HeaderFooter
    {
        readonly TextControlBase owner;
        internal readonly Document Doc;

        internal HeaderFooter(TextControlBase owner, HeaderFooterType type)
        {
            this.owner = owner;
            Doc = new Document(owner);
            Images = new ImageCollection(Doc);
        }

        public TableCollection Tables { get { return Doc.Tables; } }
        public Selection Selection { get { return Doc.Selection; } }
        public ImageCollection Images { get; }
        public void Activate() { owner.Active = Doc; }
        public void Deactivate() { owner.Active = owner.Main; }
    }

    public class ImageCollection
    {
        readonly Document doc;
        internal ImageCollection(Document doc) { this.doc = doc; }

        // Adds the picture in image.FileName; false when it can't be read.
        public bool Add(Image image, int textPosition)
        {
            try
            {
                doc.Images.Add(new Bitmap(image.FileName));
            }
            catch (Exception)
            {
                return false;
            }
            doc.Changed();
            return true;
        }
    }

    public class Image
    {
        public string FileName { get; set; }
        public int ExportFilterIndex { get; set; }
        public int HorizontalScaling { get; set; } = 100;
        public int VerticalScaling { get; set; } = 100;
        public int ExportCompressionQuality { get; set; }
    }
}
