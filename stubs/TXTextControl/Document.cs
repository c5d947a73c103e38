// Stand-in for TX Text Control's document: the paragraphs (text runs and text fields) and tables
// of the main text or of a header, their character positions, and how they are laid out and drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace TXTextControl
{
    public abstract class Block
    {
        internal Document Doc;
    }

    // A text field, filled by its id.
    public class TextField
    {
        string text = "";
        internal Document Doc;
        /// <summary>
        /// Only this stub's own Document creates text fields, and each field's ID is fixed when it
        /// is made. In TX Text Control, TextField has public constructors and a settable ID, and
        /// the caller adds fields through TextFieldCollection.Add, which this stub's collection
        /// does not have.
        /// </summary>
        internal TextField(int id, string text) { ID = id; this.text = text ?? ""; }
        public int ID { get; }
        public string Text { get { return text; } set { text = value ?? ""; Doc?.Changed(); } }
    }

    public class TextFieldCollection
    {
        readonly Document doc;
        internal TextFieldCollection(Document doc) { this.doc = doc; }

        public TextField GetItem(int id)
        {
            foreach (Block b in doc.Blocks)
            {
                Paragraph p = b as Paragraph;
                if (p == null) continue;
                foreach (Run r in p.Runs)
                    if (r.Field != null && r.Field.ID == id) return r.Field;
            }
            return null;
        }
    }

    internal class Run
    {
        internal string Text = "";
        internal TextField Field;
        internal string Value { get { return Field != null ? Field.Text : Text; } }
    }

    internal class Paragraph : Block
    {
        internal readonly List<Run> Runs = new List<Run>();
    }

    internal class Segment
    {
        internal int Start;
        internal int Length;
        internal object Target; // a Run or a TableCell
    }

    internal class Highlight
    {
        internal int Start, Length;
        internal Color Color;
    }

    internal class Document
    {
        internal readonly TextControlBase Owner;
        internal readonly List<Block> Blocks = new List<Block>();
        internal readonly List<System.Drawing.Image> Images = new List<System.Drawing.Image>();
        internal readonly List<Highlight> Highlights = new List<Highlight>();
        internal readonly TableCollection Tables;
        internal readonly TextFieldCollection TextFields;
        internal readonly Selection Selection;

        internal Document(TextControlBase owner)
        {
            Owner = owner;
            Tables = new TableCollection(this);
            TextFields = new TextFieldCollection(this);
            Selection = new Selection(this);
        }

        internal void Changed() { Owner?.DocumentChanged(); }

        internal void Clear()
        {
            Blocks.Clear();
            Images.Clear();
            Highlights.Clear();
            Selection.Start = 0;
            Selection.Length = 0;
            Changed();
        }

        internal void Add(Block b)
        {
            b.Doc = this;
            Blocks.Add(b);
            Changed();
        }

        internal Paragraph AddParagraph()
        {
            Paragraph p = new Paragraph();
            Add(p);
            return p;
        }

        internal void AddText(Paragraph p, string text)
        {
            p.Runs.Add(new Run { Text = text ?? "" });
            Changed();
        }

        internal void AddField(Paragraph p, int id, string text)
        {
            TextField f = new TextField(id, text) { Doc = this };
            p.Runs.Add(new Run { Field = f });
            Changed();
        }

        // Inserts a block before the block that holds the character position.
        internal void InsertBlock(Block b, int position)
        {
            List<Segment> segs;
            Text(out segs);
            int index = Blocks.Count;
            foreach (Segment s in segs)
            {
                if (position <= s.Start + s.Length)
                {
                    Block owner = s.Target is Run ? FindParagraph((Run)s.Target) : (Block)((TableCell)s.Target).Table;
                    index = Blocks.IndexOf(owner);
                    break;
                }
            }
            b.Doc = this;
            Blocks.Insert(index < 0 ? Blocks.Count : index, b);
            Changed();
        }

        Paragraph FindParagraph(Run r)
        {
            foreach (Block b in Blocks)
                if (b is Paragraph && ((Paragraph)b).Runs.Contains(r)) return (Paragraph)b;
            return null;
        }

        // The plain text of the part: each paragraph ends in '\n', each table cell in '\a'.
        internal string Text(out List<Segment> segs)
        {
            StringBuilder sb = new StringBuilder();
            segs = new List<Segment>();
            foreach (Block b in Blocks)
            {
                if (b is Paragraph)
                {
                    foreach (Run r in ((Paragraph)b).Runs)
                    {
                        string v = r.Value;
                        segs.Add(new Segment { Start = sb.Length, Length = v.Length, Target = r });
                        sb.Append(v);
                    }
                    sb.Append('\n');
                }
                else
                {
                    foreach (TableCell c in ((Table)b).Cells)
                    {
                        segs.Add(new Segment { Start = sb.Length, Length = c.Text.Length, Target = c });
                        sb.Append(c.Text);
                        sb.Append('\a');
                    }
                }
            }
            return sb.ToString();
        }

        internal int StartOf(object target)
        {
            List<Segment> segs;
            Text(out segs);
            foreach (Segment s in segs)
                if (s.Target == target) return s.Start;
            return -1;
        }

        // Replaces length characters at position with text, inside the run or cell that holds the position.
        internal void Replace(int position, int length, string text)
        {
            List<Segment> segs;
            Text(out segs);
            foreach (Segment s in segs)
            {
                if (position < s.Start || position > s.Start + s.Length) continue;
                int off = position - s.Start;
                if (s.Target is TableCell)
                {
                    TableCell c = (TableCell)s.Target;
                    c.Text = c.Text.Substring(0, off) + text + c.Text.Substring(Math.Min(c.Text.Length, off + length));
                }
                else
                {
                    Run r = (Run)s.Target;
                    string v = r.Value;
                    v = v.Substring(0, off) + text + v.Substring(Math.Min(v.Length, off + length));
                    if (r.Field != null) r.Field.Text = v; else r.Text = v;
                    Changed();
                }
                return;
            }
            AddText(AddParagraph(), text);
        }

        internal Color HighlightAt(int position)
        {
            for (int i = Highlights.Count - 1; i >= 0; i--)
            {
                Highlight h = Highlights[i];
                if (position >= h.Start && position < h.Start + h.Length) return h.Color;
            }
            return Color.Empty;
        }

        // Text as it is shown: the Wingdings tick "þ" of a box shows as a ticked box.
        internal static string Shown(string s)
        {
            return s == "þ" ? "\u2611" : s;
        }

        // ---- layout: the document as a list of lines and table rows, each drawn at a given top ----

        internal static readonly Font TextFont = new Font(FontFamily.GenericSansSerif, 12f, GraphicsUnit.Pixel);
        static readonly StringFormat Measure = MakeFormat();

        static StringFormat MakeFormat()
        {
            StringFormat f = new StringFormat(StringFormat.GenericTypographic);
            f.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            return f;
        }

        internal abstract class Item
        {
            internal float Height;
            internal abstract void Draw(Graphics g, float x, float y);
        }

        class Word
        {
            internal string Text;
            internal float X, Width;
            internal Color Back;
        }

        class LineItem : Item
        {
            internal readonly List<Word> Words = new List<Word>();
            internal override void Draw(Graphics g, float x, float y)
            {
                foreach (Word w in Words)
                {
                    if (!w.Back.IsEmpty)
                        using (Brush b = new SolidBrush(w.Back)) g.FillRectangle(b, x + w.X, y, w.Width, Height);
                    g.DrawString(w.Text, TextFont, Brushes.Black, x + w.X, y + 2, Measure);
                }
            }
        }

        class RowItem : Item
        {
            internal List<TableCell> Cells;
            internal float ColWidth;
            internal bool GridLines;
            internal override void Draw(Graphics g, float x, float y)
            {
                for (int c = 0; c < Cells.Count; c++)
                {
                    TableCell cell = Cells[c];
                    RectangleF r = new RectangleF(x + c * ColWidth, y, ColWidth, Height);
                    string t = Shown(cell.Text);
                    if (t != "")
                        g.DrawString(t, TextFont, Brushes.Black, new RectangleF(r.X + 3, r.Y + 3, r.Width - 6, r.Height - 4));
                    TableCellFormat f = cell.CellFormat;
                    Border(g, f.TopBorderWidth, r.Left, r.Top, r.Right, r.Top);
                    Border(g, f.BottomBorderWidth, r.Left, r.Bottom, r.Right, r.Bottom);
                    Border(g, f.LeftBorderWidth, r.Left, r.Top, r.Left, r.Bottom);
                    Border(g, f.RightBorderWidth, r.Right, r.Top, r.Right, r.Bottom);
                }
            }

            void Border(Graphics g, int twips, float x1, float y1, float x2, float y2)
            {
                if (twips > 0)
                {
                    using (Pen p = new Pen(Color.Black, Math.Max(1f, twips / 20f))) g.DrawLine(p, x1, y1, x2, y2);
                }
                else if (GridLines)
                {
                    using (Pen p = new Pen(Color.LightGray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot }) g.DrawLine(p, x1, y1, x2, y2);
                }
            }
        }

        class ImageItem : Item
        {
            internal System.Drawing.Image Image;
            internal float Width;
            internal override void Draw(Graphics g, float x, float y) { g.DrawImage(Image, x, y, Width, Height); }
        }

        internal List<Item> Layout(Graphics g, float width)
        {
            List<Item> items = new List<Item>();
            foreach (System.Drawing.Image img in Images)
            {
                float h = Math.Min(80f, img.Height);
                items.Add(new ImageItem { Image = img, Height = h, Width = img.Width * h / Math.Max(1, img.Height) });
            }
            float lineHeight = TextFont.GetHeight(g) + 4;
            int pos = 0;
            foreach (Block b in Blocks)
            {
                if (b is Paragraph)
                {
                    LineItem line = new LineItem { Height = lineHeight };
                    float x = 0;
                    foreach (Run r in ((Paragraph)b).Runs)
                    {
                        string v = r.Value;
                        int i = 0;
                        while (i < v.Length)
                        {
                            if (v[i] == '\n' || v[i] == '\r')
                            {
                                if (v[i] == '\n') { items.Add(line); line = new LineItem { Height = lineHeight }; x = 0; }
                                i++;
                                continue;
                            }
                            int j = i;
                            while (j < v.Length && v[j] != ' ' && v[j] != '\n' && v[j] != '\r') j++;
                            while (j < v.Length && v[j] == ' ') j++;
                            string word = v.Substring(i, j - i);
                            string shown = r.Field != null ? Shown(word) : word;
                            float w = g.MeasureString(shown, TextFont, PointF.Empty, Measure).Width;
                            if (x > 0 && x + w > width)
                            {
                                items.Add(line);
                                line = new LineItem { Height = lineHeight };
                                x = 0;
                            }
                            line.Words.Add(new Word { Text = shown, X = x, Width = w, Back = HighlightAt(pos + i) });
                            x += w;
                            i = j;
                        }
                        pos += v.Length;
                    }
                    items.Add(line);
                    pos++;
                }
                else
                {
                    Table t = (Table)b;
                    float colWidth = width / t.Columns;
                    foreach (List<TableCell> row in t.RowList)
                    {
                        float h = lineHeight + 4;
                        foreach (TableCell c in row)
                        {
                            string s = Shown(c.Text);
                            if (s != "")
                                h = Math.Max(h, g.MeasureString(s, TextFont, (int)Math.Max(1, colWidth - 6)).Height + 6);
                            pos += c.Text.Length + 1;
                        }
                        items.Add(new RowItem { Cells = row, ColWidth = colWidth, Height = h, GridLines = Owner == null || Owner.GridLines });
                    }
                }
            }
            return items;
        }
    }
}
