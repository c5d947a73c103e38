// Stand-in for TX Text Control's tables: TableCollection, Table, TableRowCollection,
// TableCellCollection, TableCell, TableCellFormat and the TableAddPosition enum.
using System.Collections;
using System.Collections.Generic;

namespace TXTextControl
{
    public enum TableAddPosition { After, Below, BelowRow, Before, Under }

    // The tables of one part of the document (the main text or a header), addressed by their id.
    public class TableCollection : IEnumerable
    {
        readonly Document doc;
        internal TableCollection(Document doc) { this.doc = doc; }

        IEnumerable<Table> All()
        {
            foreach (Block b in doc.Blocks)
                if (b is Table) yield return (Table)b;
        }

        public Table GetItem(int id)
        {
            foreach (Table t in All())
                if (t.ID == id) return t;
            return null;
        }

        public Table this[int id] { get { return GetItem(id); } }

        // Adds an empty table at the input position; false when the id is taken.
        public bool Add(int rows, int columns, int id)
        {
            if (GetItem(id) != null) return false;
            Table t = new Table(id, columns);
            for (int r = 0; r < rows; r++) t.AddRow(t.RowList.Count);
            doc.InsertBlock(t, doc.Selection.Start);
            return true;
        }

        // Whether tables show light grid lines where a cell has no border.
        public bool GridLines
        {
            get { return doc.Owner == null || doc.Owner.GridLines; }
            set { if (doc.Owner != null) { doc.Owner.GridLines = value; doc.Changed(); } }
        }

        public IEnumerator GetEnumerator() { return All().GetEnumerator(); }
    }

    public class Table : Block
    {
        internal readonly List<List<TableCell>> RowList = new List<List<TableCell>>();

        internal Table(int id, int columns, int borderWidth = 0)
        {
            ID = id;
            Columns = columns < 1 ? 1 : columns;
            BorderWidth = borderWidth;
            Rows = new TableRowCollection(this);
            Cells = new TableCellCollection(this);
        }

        public int ID { get; }
        internal int Columns;
        internal int BorderWidth;
        public TableRowCollection Rows { get; }
        public TableCellCollection Cells { get; }

        // Inserts an empty row at 0-based index, taking the borders of the row beside it.
        internal void AddRow(int index)
        {
            List<TableCell> like = RowList.Count == 0 ? null : RowList[System.Math.Min(index, RowList.Count - 1)];
            List<TableCell> row = new List<TableCell>();
            for (int c = 0; c < Columns; c++)
            {
                TableCell cell = new TableCell(this);
                TableCellFormat f = like != null ? like[c].CellFormat : null;
                cell.CellFormat.LeftBorderWidth = f != null ? f.LeftBorderWidth : BorderWidth;
                cell.CellFormat.RightBorderWidth = f != null ? f.RightBorderWidth : BorderWidth;
                cell.CellFormat.TopBorderWidth = f != null ? f.TopBorderWidth : BorderWidth;
                cell.CellFormat.BottomBorderWidth = f != null ? f.BottomBorderWidth : BorderWidth;
                row.Add(cell);
            }
            RowList.Insert(index, row);
        }

        // Inserts count empty rows before or after the 1-based row.
        internal void InsertRows(int row, int count, TableAddPosition position)
        {
            if (row > RowList.Count) row = RowList.Count;
            if (row < 1) row = 1;
            int index = position == TableAddPosition.Before ? row - 1 : row;
            if (RowList.Count == 0) index = 0;
            for (int i = 0; i < count; i++) AddRow(index);
            Changed();
        }

        internal void Changed() { Doc?.Changed(); }
    }

    public class TableRowCollection
    {
        readonly Table table;
        internal TableRowCollection(Table table) { this.table = table; }
        public int Count { get { return table.RowList.Count; } }
    }

    public class TableCellCollection : IEnumerable
    {
        readonly Table table;
        internal TableCellCollection(Table table) { this.table = table; }

        // Row and column are 1-based; null when the table has no such cell.
        public TableCell GetItem(int row, int column)
        {
            if (row < 1 || row > table.RowList.Count) return null;
            List<TableCell> r = table.RowList[row - 1];
            if (column < 1 || column > r.Count) return null;
            return r[column - 1];
        }

        public IEnumerator GetEnumerator()
        {
            foreach (List<TableCell> r in table.RowList)
                foreach (TableCell c in r)
                    yield return c;
        }
    }

    public class TableCell
    {
        readonly Table table;
        string text = "";

        internal TableCell(Table table)
        {
            this.table = table;
            CellFormat = new TableCellFormat(table);
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; table.Changed(); }
        }

        public TableCellFormat CellFormat { get; }
        internal Table Table { get { return table; } }

        public int Row { get { return table.RowList.FindIndex(r => r.Contains(this)) + 1; } }

        // 1-based character position of the cell's text in its part of the document.
        public int Start { get { return table.Doc == null ? 0 : table.Doc.StartOf(this) + 1; } }
    }

    // Border widths in twips (20 = one point).
    public class TableCellFormat
    {
        readonly Table table;
        int left, right, top, bottom;
        internal TableCellFormat(Table table) { this.table = table; }
        public int LeftBorderWidth { get { return left; } set { left = value; table.Changed(); } }
        public int RightBorderWidth { get { return right; } set { right = value; table.Changed(); } }
        public int TopBorderWidth { get { return top; } set { top = value; table.Changed(); } }
        public int BottomBorderWidth { get { return bottom; } set { bottom = value; table.Changed(); } }
    }
}
