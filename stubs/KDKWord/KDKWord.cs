// Stand-in for KDKWord.KDKWord, the maker's report component: it loads a .ZEN template into a
// TX Text Control (ctl), fills its tables and text fields by numeric id, adds table rows, sums
// table columns and shows the filled document in a window with print and print preview.
//
// A .ZEN file is this stand-in's own XML format, elements in document order:
//   <zen title="FORM XXIV">
//     <p>Any paragraph of text; it may hold fields: Name <field id="101"/></p>
//     <field id="100">default text</field>
//     <table id="101" cols="4" border="0">      (border in twips, default 20 = one point)
//       <row><cell>Caption</cell><cell/><cell/><cell/></row>
//       <row/>                                  (missing cells are padded to cols)
//     </table>
//   </zen>
// Rows and columns are 1-based.
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using TXTextControl;

namespace KDKWord
{
    public class KDKWord
    {
        public TextControl ctl;
        string title = "KDK Word";

        // An empty document.
        public KDKWord()
        {
            ctl = new TextControl();
        }

        public void FileOpen(string path)
        {
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            XmlDocument xml = new XmlDocument();
            xml.Load(path);
            XmlElement root = xml.DocumentElement;
            title = root.GetAttribute("title");
            if (title == "") title = Path.GetFileNameWithoutExtension(path);
            ctl.Main.Clear();
            foreach (XmlNode node in root.ChildNodes)
            {
                XmlElement e = node as XmlElement;
                if (e == null) continue;
                switch (e.Name)
                {
                    case "p":
                        Paragraph(e);
                        break;
                    case "field":
                        ctl.Main.AddField(ctl.Main.AddParagraph(), Id(e), e.InnerText.Trim());
                        break;
                    case "table":
                        Table(e);
                        break;
                }
            }
        }

        static int Id(XmlElement e)
        {
            return int.Parse(e.GetAttribute("id"), CultureInfo.InvariantCulture);
        }

        static string Collapse(string s)
        {
            return Regex.Replace(s, @"\s+", " ");
        }

        void Paragraph(XmlElement e)
        {
            Paragraph p = ctl.Main.AddParagraph();
            int count = e.ChildNodes.Count;
            for (int i = 0; i < count; i++)
            {
                XmlNode n = e.ChildNodes[i];
                if (n is XmlElement && n.Name == "field")
                {
                    ctl.Main.AddField(p, Id((XmlElement)n), n.InnerText.Trim());
                }
                else if (n is XmlText || n is XmlWhitespace || n is XmlSignificantWhitespace)
                {
                    string s = Collapse(n.Value);
                    if (i == 0) s = s.TrimStart();
                    if (i == count - 1) s = s.TrimEnd();
                    ctl.Main.AddText(p, s);
                }
            }
            if (count == 0) ctl.Main.AddText(p, "");
        }

        void Table(XmlElement e)
        {
            int cols = int.Parse(e.GetAttribute("cols"), CultureInfo.InvariantCulture);
            string border = e.GetAttribute("border");
            Table t = new Table(Id(e), cols, border == "" ? 20 : int.Parse(border, CultureInfo.InvariantCulture));
            foreach (XmlNode rn in e.ChildNodes)
            {
                if (!(rn is XmlElement) || rn.Name != "row") continue;
                t.AddRow(t.RowList.Count);
                int c = 1;
                foreach (XmlNode cn in rn.ChildNodes)
                {
                    if (!(cn is XmlElement) || cn.Name != "cell" || c > cols) continue;
                    t.Cells.GetItem(t.RowList.Count, c++).Text = Collapse(cn.InnerText).Trim();
                }
            }
            ctl.Main.Add(t);
        }

        TableCell Cell(int table, int row, int col)
        {
            Table t = ctl.Main.Tables.GetItem(table);
            return t == null ? null : t.Cells.GetItem(row, col);
        }

        // Writes the text in the cell; a cell the template lacks is left alone.
        public void TableText(int table, int row, int col, string text)
        {
            TableCell c = Cell(table, row, col);
            if (c != null) c.Text = text;
        }

        // As above, into column column of the row: Form 1's signature row keeps the status
        // (written this way) beside the date that is written later in column col.
        public void TableText(int table, int row, int col, int column, string text)
        {
            TableText(table, row, column, text);
        }

        // "þ" is the tick of a box; it shows as a ticked box.
        public void SetFieldText(int fieldId, string text)
        {
            TextField f = ctl.Main.TextFields.GetItem(fieldId);
            if (f != null) f.Text = text;
        }

        // Adds n empty rows after (or, with Before, above) the row.
        public void AddTableRow(int table, int row, int n, TableAddPosition position)
        {
            Table t = ctl.Main.Tables.GetItem(table);
            if (t != null) t.InsertRows(row, n, position);
        }

        public void AddTableRow(int table, int row, int n)
        {
            AddTableRow(table, row, n, TableAddPosition.After);
        }

        public void AddTableRow(int table, int row)
        {
            AddTableRow(table, row, 1, TableAddPosition.After);
        }

        // The sum of the numbers in the column over rows fromRow..toRow; text that is no number counts 0.
        public double GetSum(int table, int col, int fromRow, int toRow)
        {
            double sum = 0;
            for (int r = fromRow; r <= toRow; r++)
            {
                TableCell c = Cell(table, r, col);
                double v;
                if (c != null && double.TryParse(c.Text.Replace(",", "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                    sum += v;
            }
            return sum;
        }

        public double GetSum(int table, int col)
        {
            Table t = ctl.Main.Tables.GetItem(table);
            return t == null ? 0 : GetSum(table, col, 1, t.Rows.Count);
        }

        // Shows the filled document in a window of its own, with Print and Print Preview.
        public void ShowWord()
        {
            Form f = new Form();
            f.Text = title;
            f.Size = new System.Drawing.Size(860, 700);
            f.StartPosition = FormStartPosition.CenterScreen;
            f.WindowState = FormWindowState.Maximized;

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add(new ToolStripMenuItem("&Print...", null, (s, e) => Print(), Keys.Control | Keys.P));
            file.DropDownItems.Add(new ToolStripMenuItem("Print Pre&view", null, (s, e) => Preview()));
            file.DropDownItems.Add(new ToolStripSeparator());
            file.DropDownItems.Add(new ToolStripMenuItem("&Close", null, (s, e) => f.Close()));
            menu.Items.Add(file);

            ToolStrip tools = new ToolStrip();
            tools.Items.Add(new ToolStripButton("Print", null, (s, e) => Print()) { Name = "Print" });
            tools.Items.Add(new ToolStripButton("Print Preview", null, (s, e) => Preview()) { Name = "PrintPreview" });
            tools.Items.Add(new ToolStripButton("Close", null, (s, e) => f.Close()) { Name = "Close" });

            ctl.Dock = DockStyle.Fill;
            f.Controls.Add(ctl);
            f.Controls.Add(tools);
            f.Controls.Add(menu);
            f.MainMenuStrip = menu;
            f.Show();
        }

        void Print()
        {
            try
            {
                using (PrintDialog dlg = new PrintDialog())
                {
                    dlg.Document = ctl.CreatePrintDocument(title);
                    dlg.UseEXDialog = true;
                    if (dlg.ShowDialog() == DialogResult.OK) dlg.Document.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // The pages as they will print, one under another, with a Print button.
        void Preview()
        {
            using (Form f = new Form())
            {
                f.Text = "Print Preview - " + title;
                f.Size = new System.Drawing.Size(860, 760);
                f.StartPosition = FormStartPosition.CenterScreen;
                Panel pages = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = System.Drawing.Color.DimGray };
                int y = 10;
                foreach (System.Drawing.Bitmap page in ctl.PreviewPages())
                {
                    pages.Controls.Add(new PictureBox { Image = page, Size = page.Size, Location = new System.Drawing.Point(10, y) });
                    y += page.Height + 10;
                }
                ToolStrip tools = new ToolStrip();
                tools.Items.Add(new ToolStripButton("Print", null, (s, e) => Print()) { Name = "Print" });
                tools.Items.Add(new ToolStripButton("Close", null, (s, e) => f.Close()) { Name = "Close" });
                f.Controls.Add(pages);
                f.Controls.Add(tools);
                f.ShowDialog();
            }
        }
    }
}
