/*
 * Turns four DataGridViews into DataTables and keeps derived amount cells in three of them current
 * while they are edited. The four grids hold local sales, local purchases, inter-state sales and
 * inter-state purchases. Each Get…Table method builds a new table with named, typed columns and
 * fills it by reading grid cells by column position. The CellValueChanged handlers use the same
 * positions to recompute taxable amounts and tax totals. Grid column order is therefore shared
 * state between the builders and the handlers. Each value a handler writes raises CellValueChanged
 * again for that cell, so a single edit can cascade through several derived columns.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmTallyImport : Form
    {
        /// <summary>
        /// Purchase classification with three values. enumNone is declared first and so has the
        /// value 0, which means default(ePurchaseClass) and any unassigned field of this type read
        /// as enumNone.
        /// </summary>
        internal enum ePurchaseClass
        {
            enumNone,
            enumLocal,
            enumInterState
        }

        /// <summary>
        /// Same three-way split for sales, with enumNone as its default value. Being a separate
        /// type, an eSaleClass value can't be passed where an ePurchaseClass is expected without a
        /// cast.
        /// </summary>
        internal enum eSaleClass
        {
            enumNone,
            enumLocal,
            enumInterState
        }

        /// <summary>
        /// Rewrites exactly three labels into "Form X" wording, so "C Form" becomes "Form C".
        /// Matching is exact and case-sensitive, so "c form" or "C Form " with a trailing space
        /// fall through to the default. Such values come back unchanged, and null is returned as
        /// null.
        /// </summary>
        public string GetFormType(string Text)
        {
            switch (Text)
            {
                case "C Form":
                    return "Form C";
                case "H Form":
                    return "Form H";
                case "F Form":
                    return "Form F";
                default:
                    return Text;
            }
        }
        //Local Sale
        private DataTable GetLocalSlsTable()
        {

            // Columns are added in a fixed order with fixed types. The loop below fills them from
            // grid columns 0 to 19 by position, so inserting or moving a grid column shifts every
            // later value into the wrong field.
            DataTable Tbl = new DataTable();
            Tbl.Columns.Add(new DataColumn("SNo", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Name of Commodity", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Tax Invoice Number", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Invoice Date", typeof(DateTime)));
            Tbl.Columns.Add(new DataColumn("Type of Sale", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Type of Dealer", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Name of Purchaser", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Certificate Number", typeof(string)));
            Tbl.Columns.Add(new DataColumn("TIN of Purchaser", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Type of Goods", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Measure/Quantity/Weight", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Gross Amount", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Any Other Reduction", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Taxable Amount", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Rate of Tax", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Additional Rate of Tax", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Tax Amount", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Additional Tax Amount", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Total Tax", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Units", typeof(string)));
            // Builds one table row per grid row. A null cell becomes DBNull so the typed columns
            // accept it. Any other value is handed to the DataRow, which converts it to the column
            // type and throws if it can't, for example text in Invoice Date.
            for (var J = 0; J < GrdTallyImport.Rows.Count; J++)
            {
                DataRow r = Tbl.NewRow();
                r["SNo"] = (GrdTallyImport[0, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[0, J].Value;
                r["Name of Commodity"] = (GrdTallyImport[1, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[1, J].Value;
                r["Tax Invoice Number"] = (GrdTallyImport[2, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[2, J].Value;
                r["Invoice Date"] = (GrdTallyImport[3, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[3, J].Value;
                r["Type of Sale"] = (GrdTallyImport[4, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[4, J].Value;
                r["Type of Dealer"] = (GrdTallyImport[5, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[5, J].Value;
                r["Name of Purchaser"] = (GrdTallyImport[6, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[6, J].Value;
                r["Certificate Number"] = (GrdTallyImport[7, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[7, J].Value;
                r["TIN of Purchaser"] = (GrdTallyImport[8, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[8, J].Value;
                r["Type of Goods"] = (GrdTallyImport[9, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[9, J].Value;
                // An empty-string quantity cell is overwritten with 0 in the grid itself, so the
                // double column gets a number instead of a string it couldn't convert. This edit
                // stays in the grid after the table is built.
                if (GrdTallyImport[10, J].Value == "")
                {
                    GrdTallyImport[10, J].Value = Convert.ToDouble(0);
                }
                r["Measure/Quantity/Weight"] = (GrdTallyImport[10, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[10, J].Value;
                r["Gross Amount"] = (GrdTallyImport[11, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[11, J].Value;
                r["Any Other Reduction"] = (GrdTallyImport[12, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[12, J].Value;
                r["Taxable Amount"] = (GrdTallyImport[13, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[13, J].Value;
                // Rates are stored as fractions, not percentages: a cell that ClsCommon.val reads
                // as 12.5 goes into the table as 0.125. The tax amount columns that follow are
                // copied as they stand in the grid and are not recomputed from this rate.
                r["Rate of Tax"] = (GrdTallyImport[14, J].Value == null) ? (object)System.DBNull.Value : ClsCommon.val(GrdTallyImport[14, J].Value.ToString()) / 100;
                r["Additional Rate of Tax"] = (GrdTallyImport[15, J].Value == null) ? (object)System.DBNull.Value : ClsCommon.val(GrdTallyImport[15, J].Value.ToString()) / 100;
                r["Tax Amount"] = (GrdTallyImport[16, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[16, J].Value;
                r["Additional Tax Amount"] = (GrdTallyImport[17, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[17, J].Value;
                r["Total Tax"] = (GrdTallyImport[18, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[18, J].Value;
                r["Units"] = (GrdTallyImport[19, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport[19, J].Value;
                Tbl.Rows.Add(r);
            }

            // Each call returns a newly built table that reflects the grid at that moment; nothing
            // is cached between calls.
            return Tbl;

        }
        //Local Purchase
        private DataTable GetLocalPurTable()
        {

            // GrossAmt holds the number parsed from grid column 12 and ends up in
            // Measure/Quantity/Weight, not in any amount column.
            Nullable<double> GrossAmt;
            string[] Split;
            DataTable Tbl = new DataTable();
            Tbl.Columns.Add(new DataColumn("SNo", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Name of Commodity", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Tax Invoice Number", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Invoice Date", typeof(DateTime)));
            Tbl.Columns.Add(new DataColumn("Type of Dealer", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Type of Purchase", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Certificate Number of From V", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Name of Seller", typeof(string)));
            Tbl.Columns.Add(new DataColumn("TIN of Selling Dealer", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Type of Goods", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Date of Purchase of Capital Goods", typeof(DateTime)));
            Tbl.Columns.Add(new DataColumn("VAT Goods Used", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Measure/Quantity/Weight", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Taxable Amount", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Rate of Tax", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Additional Rate of Tax", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Tax Amount", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Additional Tax Amount", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Total Tax", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Tax Paid", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Units", typeof(string)));
            // Grid columns 0 to 18 map in order, with the same null-to-DBNull rule as the local
            // sale table. The grid holds Tax Paid at 19 and Units at 20, while the table lists
            // Units last. Order in the table doesn't matter for the assignments because they are
            // by column name.
            for (var J = 0; J < GrdTallyImport1.Rows.Count; J++)
            {
                DataRow r = Tbl.NewRow();
                if (GrdTallyImport1[12, J].Value == null)
                {
                    GrossAmt = 0;
                }
                else
                {
                    Split = GrdTallyImport1[12, J].Value.ToString().Trim().Split(' ');
                    GrossAmt = Convert.ToDouble(Split[0]);
                }

                r["SNo"] = (GrdTallyImport1[0, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[0, J].Value;
                r["Name of Commodity"] = (GrdTallyImport1[1, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[1, J].Value;
                r["Tax Invoice Number"] = (GrdTallyImport1[2, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[2, J].Value;
                r["Invoice Date"] = (GrdTallyImport1[3, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[3, J].Value;
                r["Type of Dealer"] = (GrdTallyImport1[4, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[4, J].Value;
                r["Type of Purchase"] = (GrdTallyImport1[5, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[5, J].Value;
                r["Certificate Number of From V"] = (GrdTallyImport1[6, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[6, J].Value;
                r["Name of Seller"] = (GrdTallyImport1[7, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[7, J].Value;
                r["TIN of Selling Dealer"] = (GrdTallyImport1[8, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[8, J].Value;
                r["Type of Goods"] = (GrdTallyImport1[9, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[9, J].Value;
                r["Date of Purchase of Capital Goods"] = (GrdTallyImport1[10, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[10, J].Value;
                r["VAT Goods Used"] = (GrdTallyImport1[11, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[11, J].Value;
                r["Measure/Quantity/Weight"] = GrossAmt;
                r["Taxable Amount"] = (GrdTallyImport1[13, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[13, J].Value;
                // Both rates are turned from percentages into fractions, so 5 becomes 0.05. The
                // tax amounts beside them were computed by GrdTallyImport1_CellValueChanged from
                // the percentage form.
                r["Rate of Tax"] = (GrdTallyImport1[14, J].Value == null) ? (object)System.DBNull.Value : ClsCommon.val(GrdTallyImport1[14, J].Value.ToString()) / 100;
                r["Additional Rate of Tax"] = (GrdTallyImport1[15, J].Value == null) ? (object)System.DBNull.Value : ClsCommon.val(GrdTallyImport1[15, J].Value.ToString()) / 100;
                r["Tax Amount"] = (GrdTallyImport1[16, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[16, J].Value;
                r["Additional Tax Amount"] = (GrdTallyImport1[17, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[17, J].Value;
                r["Total Tax"] = (GrdTallyImport1[18, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[18, J].Value;
                r["Units"] = (GrdTallyImport1[20, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[20, J].Value;
                // Tax Paid comes from grid column 19, which GrdTallyImport1_CellValueChanged keeps
                // equal to Total Tax in column 18.
                r["Tax Paid"] = (GrdTallyImport1[19, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport1[19, J].Value;

                Tbl.Rows.Add(r);
            }
            return Tbl;

        }
        //Inter State Sale
        private DataTable GetIstateSaleTable()
        {

            // Eighteen columns are filled from grid columns 0 to 17 in order.
            // Measure/Quantity/Weight is copied as it stands, without the space-splitting used for
            // local purchases, so a value such as "25 Kg" can't be converted to double by the
            // DataRow.
            DataTable Tbl = new DataTable();
            Tbl.Columns.Add(new DataColumn("SNo", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Name of Commodity", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Tax Invoice Number", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Invoice Date", typeof(DateTime)));
            Tbl.Columns.Add(new DataColumn("Name of Purchaser", typeof(string)));
            Tbl.Columns.Add(new DataColumn("TIN of Purchaser", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Type of Dealer", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Type of Sale", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Type of Goods", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Measure/Quantity/Weight", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Print No of Form", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Certificate Number of Form 21", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Gross Amount", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Non Taxable Charges", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Net Taxable Amount", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Rate of Tax", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Tax Amount", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Units", typeof(string)));
            for (var J = 0; J < GrdTallyImport2.Rows.Count; J++)
            {
                DataRow Row = Tbl.NewRow();
                Row["SNo"] = (GrdTallyImport2[0, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[0, J].Value;
                Row["Name of Commodity"] = (GrdTallyImport2[1, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[1, J].Value;
                Row["Tax Invoice Number"] = (GrdTallyImport2[2, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[2, J].Value;
                Row["Invoice Date"] = (GrdTallyImport2[3, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[3, J].Value;
                Row["Name of Purchaser"] = (GrdTallyImport2[4, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[4, J].Value;
                Row["TIN of Purchaser"] = (GrdTallyImport2[5, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[5, J].Value;
                Row["Type of Dealer"] = (GrdTallyImport2[6, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[6, J].Value;
                Row["Type of Sale"] = (GrdTallyImport2[7, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[7, J].Value;
                Row["Type of Goods"] = (GrdTallyImport2[8, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[8, J].Value;
                Row["Measure/Quantity/Weight"] = (GrdTallyImport2[9, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[9, J].Value;
                Row["Print No of Form"] = (GrdTallyImport2[10, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[10, J].Value;
                Row["Certificate Number of Form 21"] = (GrdTallyImport2[11, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[11, J].Value;
                Row["Gross Amount"] = (GrdTallyImport2[12, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[12, J].Value;
                Row["Non Taxable Charges"] = (GrdTallyImport2[13, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[13, J].Value;
                Row["Net Taxable Amount"] = (GrdTallyImport2[14, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[14, J].Value;
                // The rate sits at grid column 15 here and is stored as a fraction. None of the
                // handlers below recalculate this grid, so Net Taxable Amount and Tax Amount are
                // whatever the grid holds.
                Row["Rate of Tax"] = (GrdTallyImport2[15, J].Value == null) ? (object)System.DBNull.Value : ClsCommon.val(GrdTallyImport2[15, J].Value.ToString()) / 100;
                Row["Tax Amount"] = (GrdTallyImport2[16, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[16, J].Value;
                Row["Units"] = (GrdTallyImport2[17, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport2[17, J].Value;
                Tbl.Rows.Add(Row);
            }
            return Tbl;

        }
        //Inter State Purchase
        private DataTable GetIstatePurTable()
        {

            // Sixteen columns are filled from grid columns 0 to 15. Two names differ from the
            // other builders ("Tax Invoice No" and "Amount of Tax"), so code that reads these
            // tables by column name must use these spellings.
            DataTable Tbl = new DataTable();
            Tbl.Columns.Add(new DataColumn("SNo", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Name of Commodity", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Tax Invoice No", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Invoice Date", typeof(DateTime)));
            Tbl.Columns.Add(new DataColumn("Type of Purchase", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Form Name", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Certificate Number", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Serial Number of Form 38", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Name of Seller", typeof(string)));
            Tbl.Columns.Add(new DataColumn("TIN of Selling Dealer", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Type of Goods", typeof(string)));
            Tbl.Columns.Add(new DataColumn("Measure/Quantity/Weight", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Taxable Amount", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Rate of Tax", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Amount of Tax", typeof(double)));
            Tbl.Columns.Add(new DataColumn("Units", typeof(string)));
            for (var J = 0; J < GrdTallyImport3.Rows.Count; J++)
            {
                DataRow r = Tbl.NewRow();
                r["SNo"] = (GrdTallyImport3[0, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport3[0, J].Value;
                r["Name of Commodity"] = (GrdTallyImport3[1, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport3[1, J].Value;
                r["Tax Invoice No"] = (GrdTallyImport3[2, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport3[2, J].Value;
                r["Invoice Date"] = (GrdTallyImport3[3, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport3[3, J].Value;
                r["Type of Purchase"] = (GrdTallyImport3[4, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport3[4, J].Value;
                r["Form Name"] = (GrdTallyImport3[5, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport3[5, J].Value;
                r["Certificate Number"] = (GrdTallyImport3[6, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport3[6, J].Value;
                r["Serial Number of Form 38"] = (GrdTallyImport3[7, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport3[7, J].Value;
                r["Name of Seller"] = (GrdTallyImport3[8, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport3[8, J].Value;
                r["TIN of Selling Dealer"] = (GrdTallyImport3[9, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport3[9, J].Value;
                r["Type of Goods"] = (GrdTallyImport3[10, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport3[10, J].Value;
                r["Measure/Quantity/Weight"] = (GrdTallyImport3[11, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport3[11, J].Value;
                r["Taxable Amount"] = (GrdTallyImport3[12, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport3[12, J].Value;
                // The rate at grid column 13 is stored as a fraction. Amount of Tax at 14 is the
                // value GrdTallyImport3_CellValueChanged computed from the percentage: 1000 at 5
                // gives 50 in the table, next to a stored rate of 0.05.
                r["Rate of Tax"] = (GrdTallyImport3[13, J].Value == null) ? (object)System.DBNull.Value : ClsCommon.val(GrdTallyImport3[13, J].Value.ToString()) / 100;
                r["Amount of Tax"] = (GrdTallyImport3[14, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport3[14, J].Value;
                r["Units"] = (GrdTallyImport3[15, J].Value == null) ? (object)System.DBNull.Value : GrdTallyImport3[15, J].Value;
                Tbl.Rows.Add(r);
            }
            return Tbl;
        }

        /// <summary>
        /// Recalculates the local sale grid only while the tab named "TbLSale" is selected on
        /// TbLocalSale. Edits made under any other tab leave columns 13, 16, 17 and 18 as they
        /// were. Each value written here raises this event again for the written column, which
        /// drives the cascade below.
        /// </summary>
        private void GrdTallyImport_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (TbLocalSale.SelectedTab.Name == "TbLSale")
            {
                // 'Taxable Amount
                if (e.ColumnIndex == 11 | e.ColumnIndex == 12)
                {
                    // Taxable Amount is Gross Amount minus Any Other Reduction, so 1000 and 100
                    // give 900. Writing column 13 re-enters this handler with ColumnIndex 13,
                    // which then recomputes both tax amounts.
                    GrdTallyImport[13, e.RowIndex].Value = ClsCommon.val(string.Concat(GrdTallyImport[11, e.RowIndex].Value)) - ClsCommon.val(string.Concat(GrdTallyImport[12, e.RowIndex].Value));
                }
                //'Total Tax
                if (e.ColumnIndex == 16 | e.ColumnIndex == 17)
                {
                    // Total Tax is Tax Amount plus Additional Tax Amount. It is reached directly
                    // when the user edits 16 or 17, and indirectly through the writes to 16 and 17
                    // below.
                    GrdTallyImport[18, e.RowIndex].Value = ClsCommon.val(string.Concat(GrdTallyImport[16, e.RowIndex].Value)) + ClsCommon.val(string.Concat(GrdTallyImport[17, e.RowIndex].Value));
                }
                //'Tax Amount
                if ((e.ColumnIndex == 13 | e.ColumnIndex == 14 | e.ColumnIndex == 15))
                {
                    // Program.CalcTax is called with the rate, the taxable amount in 13, and 0.
                    // Column 16 uses the rate in 14 and column 17 the additional rate in 15.
                    // Writing 16 first triggers a Total Tax update that still uses the old 17.
                    // Writing 17 then triggers another update, so Total Tax ends up as the sum of
                    // both new values.
                    GrdTallyImport[16, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(string.Concat(GrdTallyImport[14, e.RowIndex].Value)), ClsCommon.val(string.Concat(GrdTallyImport[13, e.RowIndex].Value)), 0);
                    GrdTallyImport[17, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(string.Concat(GrdTallyImport[15, e.RowIndex].Value)), ClsCommon.val(string.Concat(GrdTallyImport[13, e.RowIndex].Value)), 0);
                }
            }
        }

        /// <summary>
        /// Recalculates the local purchase grid on every edit, whatever tab is selected. Results
        /// are written back as strings, so taxable 1000 at rate 5 stores "50". GetLocalPurTable
        /// later converts these strings to double.
        /// </summary>
        private void GrdTallyImport1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Tax Amount is Taxable Amount times Rate of Tax divided by 100.
            if (e.ColumnIndex == 13 | e.ColumnIndex == 14)
            {
                GrdTallyImport1[16, e.RowIndex].Value = (ClsCommon.val(string.Concat(GrdTallyImport1[13, e.RowIndex].Value)) * ClsCommon.val(string.Concat(GrdTallyImport1[14, e.RowIndex].Value)) / 100).ToString();
            }
            //Total Tax
            if (e.ColumnIndex == 17 | e.ColumnIndex == 16)
            {
                // Total Tax is the sum of the two tax amounts. It also runs in the nested events
                // raised by the writes to 16 and 17.
                GrdTallyImport1[18, e.RowIndex].Value = (ClsCommon.val(string.Concat(GrdTallyImport1[17, e.RowIndex].Value)) + ClsCommon.val(string.Concat(GrdTallyImport1[16, e.RowIndex].Value))).ToString();
            }
            //Additional Tax Amount
            if ((e.ColumnIndex == 13 | e.ColumnIndex == 15))
            {
                // Editing column 13 writes 16 first, whose nested event refreshes 18 with the old
                // 17. It then writes 17, whose nested event refreshes 18 again. So 1000 at 5% and
                // 1% ends as 50, 10 and 60.
                GrdTallyImport1[17, e.RowIndex].Value = (ClsCommon.val(string.Concat(GrdTallyImport1[13, e.RowIndex].Value)) * ClsCommon.val(string.Concat(GrdTallyImport1[15, e.RowIndex].Value)) / 100).ToString();
            }
            // Runs for a change in any column of this grid, copying Total Tax into Tax Paid. A
            // value typed into column 19 is therefore replaced with column 18 as soon as that edit
            // is committed.
            GrdTallyImport1[19, e.RowIndex].Value = GrdTallyImport1[18, e.RowIndex].Value;
        }

        /// <summary>
        /// Amount of Tax in column 14 is Taxable Amount in 12 times the rate in 13 divided by 100,
        /// stored as a string, so 2000 at 2 gives "40". A hand-typed Amount of Tax stays until
        /// column 12 or 13 changes again.
        /// </summary>
        private void GrdTallyImport3_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 12 | e.ColumnIndex == 13)
            {
                GrdTallyImport3[14, e.RowIndex].Value = (ClsCommon.val(string.Concat(GrdTallyImport3[12, e.RowIndex].Value)) * ClsCommon.val(string.Concat(GrdTallyImport3[13, e.RowIndex].Value)) / 100).ToString();
            }
        }

        /// <summary>
        /// Opens FrmTAGSeeting modally. ShowDialog blocks this handler until that form is closed,
        /// and nothing from the dialog is read back here.
        /// </summary>
        private void CmdSeeting_Click(object sender, EventArgs e)
        {
            FrmTAGSeeting frmTAGSeeting = new FrmTAGSeeting();
            frmTAGSeeting.ShowDialog();
        }
    }
}
