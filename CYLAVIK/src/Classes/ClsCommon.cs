using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYLAVIK.Forms;

namespace CYLAVIK
{
    /// <summary>
    /// Helpers shared by the forms and reports: number and date text, the grid set-up calls, the
    /// active client/period, and the input validators. The KDKWord helpers are in
    /// ClsCommon.Reports.cs.
    /// </summary>
    public partial class ClsCommon
    {
        #region Text and numbers

        /// <summary>A number typed or read as text; blank or unreadable text is 0.</summary>
        public static double val(string Value)
        {
            double d;
            if (double.TryParse((Value ?? "").Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                return d;
            // Like Val, the number a text starts with: rates are read from their list text, e.g. "12.5%".
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match((Value ?? "").Trim(), @"^[-+]?(\d+\.?\d*|\.\d+)");
            return m.Success ? double.Parse(m.Value, CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>Trimmed text made safe for a quoted SQL literal.</summary>
        public static string Txt(string Value)
        {
            return (Value ?? "").Trim().Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>Text for inside an SQL string literal.</summary>
        public static string datastr(string Value)
        {
            return (Value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>Free text made safe for an element of the e-filing XML.</summary>
        public static string SetXmlVal(string Value)
        {
            return System.Security.SecurityElement.Escape((Value ?? "").Trim());
        }

        /// <summary>Keeps letters, digits, spaces and . , ( ) / - only.</summary>
        public static string RemoveSplChar(string Value)
        {
            return Regex.Replace(Value ?? "", "[^A-Za-z0-9 .,()/-]", "");
        }

        /// <summary>Excess deductions never become a negative figure: below 0 gives 0.</summary>
        public static double CheckNegative(double Value)
        {
            return Value < 0 ? 0 : Value;
        }

        private static readonly string[] DateFormats = {
            "d/M/yyyy", "d-M-yyyy", "d.M.yyyy", "d/M/yy", "d-M-yy", "d.M.yy", "ddMMyyyy", "ddMMyy",
            "d/MMM/yyyy", "d-MMM-yyyy", "d MMM yyyy", "d/MMM/yy", "d-MMM-yy", "yyyy-M-d",
            "d/M/yyyy H:mm:ss", "d/M/yyyy h:mm:ss tt", "d-M-yyyy H:mm:ss", "yyyy-M-d H:mm:ss" };

        /// <summary>
        /// Typed date text in the program's form dd/MM/yyyy (e.g. "1-4-12" gives "01/04/2012");
        /// "" when the text is not a date.
        /// </summary>
        public static string GetDate(string Value)
        {
            DateTime d;
            if (DateTime.TryParseExact((Value ?? "").Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d))
                return d.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            return "";
        }

        /// <summary>The month's id in tblListFill 'Period' (April 1 ... March 12) as text, "0" if none.</summary>
        public static string GetMonthID(string Month)
        {
            string[] Months = { "APRIL", "MAY", "JUNE", "JULY", "AUGUST", "SEPTEMBER", "OCTOBER", "NOVEMBER", "DECEMBER", "JANUARY", "FEBRUARY", "MARCH" };
            int i = Array.IndexOf(Months, (Month ?? "").Trim().ToUpper());
            return (i + 1).ToString();
        }

        private static readonly string[] Ones = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
            "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        private static readonly string[] Tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

        private static string Below100(long n)
        {
            if (n < 20) return Ones[n];
            return (Tens[n / 10] + " " + Ones[n % 10]).Trim();
        }

        /// <summary>
        /// An amount in words in the Indian way (crore, lakh, thousand, hundred), e.g. 1234567
        /// gives "Twelve Lakh Thirty Four Thousand Five Hundred Sixty Seven". With AddOnly the
        /// words end in " Only".
        /// </summary>
        public static string No_To_Word(long Amount, bool AddOnly = false)
        {
            string s = "";
            long n = Math.Abs(Amount);
            if (n == 0)
                s = "Zero";
            if (n >= 10000000)
            {
                s += No_To_Word(n / 10000000) + " Crore ";
                n %= 10000000;
            }
            if (n >= 100000)
            {
                s += Below100(n / 100000) + " Lakh ";
                n %= 100000;
            }
            if (n >= 1000)
            {
                s += Below100(n / 1000) + " Thousand ";
                n %= 1000;
            }
            if (n >= 100)
            {
                s += Ones[n / 100] + " Hundred ";
                n %= 100;
            }
            s = (s + Below100(n)).Trim();
            if (Amount < 0)
                s = "Minus " + s;
            return AddOnly ? s + " Only" : s;
        }

        /// <summary>The path a workbook copy is saved to: doubled backslashes made single, but for the two that open a network folder.</summary>
        public static string SaveCopyPath(string vFileName)
        {
            return (vFileName.StartsWith(@"\\") ? @"\" : "") + vFileName.Replace(@"\\", @"\");
        }

        #endregion

        #region Validators

        private static bool Fits(string Value, string Pattern)
        {
            return Regex.IsMatch(Value ?? "", Pattern);
        }

        /// <summary>"" when blank or a 6-digit PIN code, else the message.</summary>
        public static string ValidatPIN(string Value)
        {
            Value = (Value ?? "").Trim();
            return Value == "" || Fits(Value, "^[1-9][0-9]{5}$") ? "" : "PIN code must be 6 digits.";
        }

        /// <summary>"" when blank or a 10-digit mobile number (a leading 0 allowed), else the message.</summary>
        public static string ValidatMobile(string Value)
        {
            Value = (Value ?? "").Trim();
            return Value == "" || Fits(Value, "^0?[6-9][0-9]{9}$") ? "" : "Mobile number must be 10 digits.";
        }

        /// <summary>"" when blank or STD code plus phone make 10 or 11 digits, else the message.</summary>
        public static string ValidatSTDPHONE(string Value)
        {
            Value = (Value ?? "").Trim();
            return Value == "" || Fits(Value, "^[0-9]{10,11}$") ? "" : "STD code and phone number must make 10 or 11 digits.";
        }

        /// <summary>"" when blank or a PAN (AAAAA9999A), else the message.</summary>
        public static string validatPAN(string Value)
        {
            Value = (Value ?? "").Trim();
            return Value == "" || Fits(Value.ToUpper(), "^[A-Z]{5}[0-9]{4}[A-Z]$") ? "" : "Invalid PAN: it must be 5 letters, 4 digits and a letter (e.g. ABCDE1234F).";
        }

        /// <summary>"" when blank or an Uttar Pradesh TIN (11 digits starting 09), else the message.</summary>
        public static string ValidatTIN(string Value)
        {
            Value = (Value ?? "").Trim();
            return Value == "" || Fits(Value, "^09[0-9]{9}$") ? "" : "Invalid TIN: it must be 11 digits starting with 09.";
        }

        // The validators below return "" for invalid text and "Valid" otherwise; blank is valid.
        private static string Valid(string Value, string Pattern)
        {
            Value = (Value ?? "").Trim();
            return Value == "" || Fits(Value, Pattern) ? "Valid" : "";
        }

        public static string ValidatEmail(string Value)
        {
            return Valid(Value, "^[A-Za-z0-9._%+-]+@[A-Za-z0-9.-]+\\.[A-Za-z]{2,}$");
        }

        public static string ValidatEmailHO(string Value)
        {
            return ValidatEmail(Value);
        }

        /// <summary>Letters, digits, space and . , / - ( ).</summary>
        public static string OnlyAlphaSlash(string Value)
        {
            return Valid(Value, "^[A-Za-z0-9 .,/()-]+$");
        }

        /// <summary>Letters, digits, dot, slash and space.</summary>
        public static string OnlyAlpha(string Value)
        {
            return Valid(Value, "^[A-Za-z0-9 ./]+$");
        }

        /// <summary>Letters, digits and space.</summary>
        public static string OnlyAlphaNumeric(string Value)
        {
            return Valid(Value, "^[A-Za-z0-9 ]+$");
        }

        /// <summary>Letters and space.</summary>
        public static string OnlyAlphabet(string Value)
        {
            return Valid(Value, "^[A-Za-z ]+$");
        }

        /// <summary>Letters and digits.</summary>
        public static string Alphanumeric(string Value)
        {
            return Valid(Value, "^[A-Za-z0-9]+$");
        }

        #endregion

        #region Grid set-up

        public static void AddColumnText(DataGridView Grd, string Header)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.HeaderText = Header;
            c.Name = Header;
            Grd.Columns.Add(c);
            Grd.CellValidating -= RowAddedByUser;
            Grd.CellValidating += RowAddedByUser;
        }

        public static void AddColumnText(DataGridView Grd, string Header, int MaxLength)
        {
            AddColumnText(Grd, Header);
            ((DataGridViewTextBoxColumn)Grd.Columns[Grd.Columns.Count - 1]).MaxInputLength = MaxLength;
        }

        public static void AddColumnCombo(DataGridView Grd, string Header, DataTable Source, string DisplayMember, string ValueMember)
        {
            DataGridViewComboBoxColumn c = new DataGridViewComboBoxColumn();
            c.HeaderText = Header;
            c.Name = Header;
            c.DataSource = Source;
            c.DisplayMember = DisplayMember;
            c.ValueMember = ValueMember;
            Grd.Columns.Add(c);
            // Mono's combo cell keeps the text picked and shows a stored value as it is: map them as Windows does.
            // Mono parses a pick by the type of the value the cell holds, not the column's String, so a picked
            // or stored id is held as text: a number there would fail the next pick's commit in silence.
            Grd.CellValueChanged += (s, e) =>
            {
                DataRow r = e.RowIndex < 0 || Grd.Columns[e.ColumnIndex] != c ? null : ComboRow(Source, DisplayMember, Grd[e.ColumnIndex, e.RowIndex].Value) ?? ComboRow(Source, ValueMember, Grd[e.ColumnIndex, e.RowIndex].Value);
                if (r != null && !Equals(Convert.ToString(r[ValueMember]), Grd[e.ColumnIndex, e.RowIndex].Value))
                    Grd[e.ColumnIndex, e.RowIndex].Value = Convert.ToString(r[ValueMember]);
            };
            Grd.CellFormatting += (s, e) =>
            {
                DataRow r = e.RowIndex < 0 || Grd.Columns[e.ColumnIndex] != c ? null : ComboRow(Source, ValueMember, e.Value);
                if (r != null) { e.Value = Convert.ToString(r[DisplayMember]); e.FormattingApplied = true; }
            };
            // Mono's combo editor opens on its first item, not the cell's, and commits that item when left: select the cell's.
            // From an index above 0, Mono's bound editor takes one set of -1 (an empty cell) as 0, the first item: the second set holds.
            Grd.EditingControlShowing += (s, e) =>
            {
                if (e.Control is ComboBox && Grd.Columns[Grd.CurrentCell.ColumnIndex] == c)
                    for (int i = 0; i < 2; i++)
                        ((ComboBox)e.Control).SelectedIndex = ((ComboBox)e.Control).FindStringExact(Convert.ToString(Grd.CurrentCell.FormattedValue));
            };
            // Mono makes the form's BindingContext on the first edit of a bound combo cell, and ends that edit: make it now.
            _ = Grd.BindingContext;
        }

        private static DataRow ComboRow(DataTable Source, string Member, object Value)
        {
            foreach (DataRow r in Source.Rows)
                if (Value != null && Convert.ToString(r[Member]) == Convert.ToString(Value))
                    return r;
            return null;
        }

        /// <summary>
        /// Sets a bound combo's SelectedValue as Windows does: the value is converted to the type of the list's
        /// value column first (Mono matches a value of that type only, and selects nothing or the first item
        /// for "4", 4.0 or (short)4 against an Int32 column), and a value no item has leaves no item selected.
        /// </summary>
        public static void SetSelectedValue(ComboBox Cmb, object Value)
        {
            // A combo with no list takes no SelectedValue, on Windows as on Mono.
            if (Cmb.DataSource == null)
                return;
            object v = Value is DBNull ? Value : Convert.ChangeType(Value, Cmb.BindingContext[Cmb.DataSource].GetItemProperties().Find(Cmb.ValueMember, true).PropertyType);
            Cmb.SelectedValue = v;
            // No match: from an item above the first, Mono's own SelectedIndex of -1 landed on the first item.
            if (!Equals(Cmb.SelectedValue, v))
                ClearSelection(Cmb);
        }

        /// <summary>
        /// Leaves no item selected, as one SelectedIndex of -1 does on Windows. From an item above the first of a
        /// bound list, Mono takes one set of -1 as 0 (it moves the list's CurrencyManager to its first row): the
        /// second set holds.
        /// </summary>
        public static void ClearSelection(ComboBox Cmb)
        {
            Cmb.SelectedIndex = -1;
            if (Cmb.SelectedIndex != -1)
                Cmb.SelectedIndex = -1;
        }

        /// <summary>Items given as one string, separated by '|'.</summary>
        public static void AddColumnCombo(DataGridView Grd, string Header, string Items)
        {
            DataGridViewComboBoxColumn c = new DataGridViewComboBoxColumn();
            c.HeaderText = Header;
            c.Name = Header;
            c.Items.AddRange(Items.Split('|'));
            Grd.Columns.Add(c);
        }

        public static void AddColumnDelBtn(DataGridView Grd, string Header)
        {
            DataGridViewButtonColumn c = new DataGridViewButtonColumn();
            c.HeaderText = Header;
            c.Name = Header;
            c.Text = Header;
            c.UseColumnTextForButtonValue = true;
            Grd.Columns.Add(c);
        }

        public static void AddColumnChkBox(DataGridView Grd, string Header)
        {
            DataGridViewCheckBoxColumn c = new DataGridViewCheckBoxColumn();
            c.HeaderText = Header;
            c.Name = Header;
            Grd.Columns.Add(c);
        }

        /// <summary>Turns one cell of a text column into a check box.</summary>
        public static void AddCellCheckBox(DataGridView Grd, int Row, int Col, bool Value = false)
        {
            DataGridViewCheckBoxCell c = new DataGridViewCheckBoxCell();
            Grd.Rows[Row].Cells[Col] = c;
            // Mono's cell setter inserts the cell instead of replacing it: drop the old one, so the
            // cells after Col (the checklist's row id in column 5) keep their columns and values.
            if (Grd.Rows[Row].Cells.Count > Grd.Columns.Count)
                Grd.Rows[Row].Cells.RemoveAt(Col + 1);
            c.Value = Value;
        }

        public static void GridAlignmentCol(DataGridView Grd, int Col, DataGridViewContentAlignment Alignment)
        {
            Grd.Columns[Col].DefaultCellStyle.Alignment = Alignment;
        }

        public static void GridAlignment(DataGridView Grd, int Row, DataGridViewContentAlignment Alignment)
        {
            if (Row < Grd.Rows.Count)
                Grd.Rows[Row].DefaultCellStyle.Alignment = Alignment;
        }

        public static void GrdReadOnlyCol(DataGridView Grd, int Col, bool ReadOnly)
        {
            Grd.Columns[Col].ReadOnly = ReadOnly;
        }

        public static void GrdReadOnlyRow(DataGridView Grd, int Row, bool ReadOnly)
        {
            Grd.Rows[Row].ReadOnly = ReadOnly;
        }

        public static void GrdReadOnlyCell(DataGridView Grd, int Row, int Col, bool ReadOnly)
        {
            Grd.Rows[Row].Cells[Col].ReadOnly = ReadOnly;
        }

        /// <summary>Bold column captions with the given alignment.</summary>
        public static void SetFontBold(DataGridView Grd, DataGridViewContentAlignment Alignment)
        {
            Grd.ColumnHeadersDefaultCellStyle.Font = new Font(Grd.Font, FontStyle.Bold);
            Grd.ColumnHeadersDefaultCellStyle.Alignment = Alignment;
        }

        /// <summary>One row in bold (totals, headings).</summary>
        public static void SetFontBold(DataGridView Grd, int Row)
        {
            Grd.Rows[Row].DefaultCellStyle.Font = new Font(Grd.Font, FontStyle.Bold);
        }

        /// <summary>Renumbers the serial column 1, 2, 3 ... (or from Start).</summary>
        public static void SetReIndex(DataGridView Grd, int SrCol, int Start = 1)
        {
            for (int i = 0; i < Grd.Rows.Count; i++)
                if (!Grd.Rows[i].IsNewRow)
                    Grd[SrCol, i].Value = Start + i;
        }

        /// <summary>
        /// Mono keeps the row a user starts typing in as the grid's new row, whose cells read as empty, until
        /// the edit has ended and its events have run, and raises no RowsAdded (where the forms number their
        /// Sr.No): make it a row when its first value is committed, and raise RowsAdded, as Windows does.
        /// </summary>
        private static void RowAddedByUser(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView Grd = (DataGridView)sender;
            FieldInfo Editing = typeof(DataGridView).GetField("editing_row", BindingFlags.Instance | BindingFlags.NonPublic);
            if (Editing == null || e.RowIndex != Grd.NewRowIndex || Convert.ToString(e.FormattedValue) == "")
                return;
            typeof(DataGridView).GetField("new_row_editing", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Grd, false);
            Editing.SetValue(Grd, null);
            typeof(DataGridView).GetMethod("PrepareEditingRow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Grd, new object[] { true, false });
            typeof(DataGridView).GetMethod("OnRowsAdded", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Grd, new object[] { new DataGridViewRowsAddedEventArgs(Grd.NewRowIndex, 1) });
        }

        public static void SetNonSort(DataGridView Grd)
        {
            foreach (DataGridViewColumn c in Grd.Columns)
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// Marks the required cells (comma-separated column indexes) of the edited row: an empty
        /// one is tinted, a filled one shown plain.
        /// </summary>
        public static void CheckFields(string Cols, int Row, DataGridView Grd)
        {
            foreach (string s in Cols.Split(','))
            {
                DataGridViewCell c = Grd.Rows[Row].Cells[Convert.ToInt32(s)];
                c.Style.BackColor = Convert.ToString(c.Value).Trim() == "" ? Color.MistyRose : Color.Empty;
            }
        }

        #endregion

        #region Client, period and forms

        /// <summary>
        /// Makes a client, year ("2012-2013", or "" when none), period and return the active ones,
        /// and shows them in the main window's status bar.
        /// </summary>
        public static void SetClientInfo(int CodeNo, string FinYear, int Period, int ReturnID)
        {
            Program.nCodeNo = (short)CodeNo;
            Program.cFinYear = FinYear.Length >= 4 ? FinYear.Substring(0, 4) : FinYear;
            Program.nPeriod = (short)Period;
            Program.nReturnID = (short)ReturnID;
            if (Program.Fm == null)
                return;
            DbConnection Con = new DbConnection();
            Program.Fm.tsClientName.Text = Con.ExecuteResult("Select " + ClsSecurity.GFS("cClientName", "") + " from tblclientmaster where nCodeNo=?", new object[] { CodeNo });
            Program.Fm.tsFYear.Text = FinYear;
            Program.Fm.tsPeriod.Text = Con.ExecuteResult("Select cName from tbllistfill where cType=? and nID=?", new object[] { "Period", Period });
            Program.Fm.tsDealerType.Text = FinYear == "" ? "" : Con.ExecuteResult("Select IF(nDealerType=0,'VAT Dealer','Composition Dealer') from tblreturnperiod where nCodeNo=? and nFinYear=? and nPeriod=? and nReturnID=?", new object[] { CodeNo, Program.cFinYear, Period, ReturnID });
        }

        /// <summary>Closes every other child window of the main window before Keep is shown.</summary>
        public static void CloseAllForm(Form Keep)
        {
            if (Program.Fm == null)
                return;
            foreach (Form f in Program.Fm.MdiChildren)
                if (f != Keep)
                    f.Close();
        }

        /// <summary>
        /// First day of the active return period: periods 1-12 are April to March, 13-16 the
        /// quarters from April, 17 (or none) the whole year.
        /// </summary>
        public DateTime GetDatePeriodFrom()
        {
            DateTime y = new DateTime((int)val(Program.cFinYear), 4, 1);
            if (Program.nPeriod >= 1 && Program.nPeriod <= 12)
                return y.AddMonths(Program.nPeriod - 1);
            if (Program.nPeriod >= 13 && Program.nPeriod <= 16)
                return y.AddMonths((Program.nPeriod - 13) * 3);
            return y;
        }

        /// <summary>Last day of the active return period.</summary>
        public DateTime GetDatePeriodTo()
        {
            DateTime f = GetDatePeriodFrom();
            if (Program.nPeriod >= 1 && Program.nPeriod <= 12)
                return f.AddMonths(1).AddDays(-1);
            if (Program.nPeriod >= 13 && Program.nPeriod <= 16)
                return f.AddMonths(3).AddDays(-1);
            return f.AddYears(1).AddDays(-1);
        }

        /// <summary>
        /// Is the date (dd/MM/yyyy) inside the active return period. ShowMsg false keeps it silent
        /// (import checks).
        /// </summary>
        public bool IsValidPeriodDate(string Date, bool ShowMsg = true)
        {
            DateTime d;
            if (!DateTime.TryParseExact(GetDate(Date), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            {
                if (ShowMsg)
                    MessageBox.Show("Invalid Date!!!", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (d < GetDatePeriodFrom() || d > GetDatePeriodTo())
            {
                if (ShowMsg)
                    MessageBox.Show("Date must be within the return period " + GetDatePeriodFrom().ToString("dd/MM/yyyy") + " to " + GetDatePeriodTo().ToString("dd/MM/yyyy") + ".", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps a commodity-detail row of another period (and year, when given) to the row of the
        /// active period and return with the same commodity, rate and additional rate, creating
        /// it by copying the source row when missing. Returns 0 when the source row does not exist.
        /// </summary>
        public static int CheckComm(int CommID, int nPeriod, int nReturnID, DbConnection Con, string FinYear = null)
        {
            DataTable CM = Con.Execute("select * from tblcommoditydetails Where nCodeNo =? and nFinYear=? and  nPeriod = ? and nReturnID = ?  and nRecID = ?", "CM", new object[] { Program.nCodeNo, FinYear ?? Program.cFinYear, nPeriod, nReturnID, CommID });
            if (CM.Rows.Count == 0)
                return 0;
            DataTable tmp = Con.Execute("select * from tblcommoditydetails Where nCodeNo =? and nFinYear=? and  nPeriod = ? and nReturnID = ?  and cCommID = ?  and cRate = ?  and cAddRate = ?", "CM", new object[] { Program.nCodeNo, Program.cFinYear, Program.nPeriod, Program.nReturnID, CM.Rows[0]["cCommID"], CM.Rows[0]["cRate"], CM.Rows[0]["cAddRate"] });
            if (tmp.Rows.Count > 0)
                return Convert.ToInt32(tmp.Rows[0]["nRecID"]);
            int tmpID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails"));
            Con.Execute("insert into tblcommoditydetails( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID , cRate , cTrType , cGdsType , cCommNature , cTradeMark , cISIMark,cAddRate ) values (?,?,?,?,?,?,?,?,?,?,?,?,?)",
                new object[] { tmpID, Program.nCodeNo, Program.cFinYear, Program.nPeriod, Program.nReturnID, CM.Rows[0]["cCommID"], CM.Rows[0]["cRate"], CM.Rows[0]["cTrType"], CM.Rows[0]["cGdsType"], CM.Rows[0]["cCommNature"], CM.Rows[0]["cTradeMark"], CM.Rows[0]["cISIMark"], CM.Rows[0]["cAddRate"] });
            return tmpID;
        }

        /// <summary>Adds a commodity to the master under the next negative id, as the registers' Excel imports do; returns that id.</summary>
        public static string AddCommodity(DbConnection Con, string cName)
        {
            string nRecID = Con.ExecuteResult("Select if(IFNULL(MIN(nRecID)-1,0)=0,-1,IFNULL(MIN(nRecID)-1,0)) From tblcommoditymaster");
            Con.Execute("INSERT INTO tblcommoditymaster (nRecID,cName,cCode) values (?,?,'')", new object[] { nRecID, cName });
            return nRecID;
        }

        #endregion
    }

    /// <summary>The string forms of ClsCommon.Txt and ClsCommon.val ("12".val()).</summary>
    public static class ClsCommonText
    {
        public static string Txt(this string Value)
        {
            return ClsCommon.Txt(Value);
        }

        public static double val(this string Value)
        {
            return ClsCommon.val(Value);
        }
    }
}
