/*
 * Builds an entry tax form by opening the FormAET.ZEN report template from the data path and
 * filling its numbered fields and table cells from the database. It fills, in order: the
 * authorised signatory chosen for the current return period, the client master record, up to three
 * names from the entry tax detail for the financial year, and today's date. It then applies the
 * letterhead and displays the document. All lookups are keyed on the code number, financial year,
 * period and return ID held statically on Forms.Program.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK
{
    class ClsFormAEntryTax
    {
        /// <summary>
        /// Returns an empty string once the document is shown, or a message string if the client
        /// master has no row for the current code number.
        /// </summary>
        public string FormAET(string WhereString)
        {
            DbConnection dbConnection = new DbConnection();
            System.Data.DataTable dataTable = new System.Data.DataTable();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            // The template is opened before any query runs, so every SetFieldText and TableText
            // call below writes into this one document instance.
            KDKWord.KDKWord oKDKWord = ClsCommon.StartKDKWord(Forms.Program.vDataPath + "\\Reports\\FormAET.ZEN");

            dataTable = dbConnection.Execute("Select nAuthSignID From  tblreturnperiod "
                                                + " where  nCodeNo = '" + Forms.Program.nCodeNo + "'"
                                                + " and nFinYear ='" + Forms.Program.cFinYear + "'"
                                                + " and nPeriod = " + Forms.Program.nPeriod + ""
                                                + " and nReturnID = '" + Forms.Program.nReturnID + "'" 
                                                ,"AtuhSignatory");

            // With no return period row, or an nAuthSignID of zero, the signatory fields and cells
            // are left as the template has them.
            if (dataTable.Rows.Count > 0)
            {
                // The sign of nAuthSignID picks the source table. A negative value such as -7
                // looks up owner record 7 in tblownerdetails after the minus is stripped. A
                // positive value looks up tblauthsignatory directly.
                if (ClsCommon.val(dataTable.Rows[0]["nAuthSignID"].ToString()) < 0)
                {
                    // Field 101 takes the father's name, field 100 the name and status, and table
                    // 102 gets the status at row 2, column 5 and the joined address at row 3,
                    // column 5.
                    oKDKWord.SetFieldText(101, dbConnection.ExecuteResult("Select cFather From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + dataTable.Rows[0]["nAuthSignID"].ToString().Replace("-","")));
                    oKDKWord.SetFieldText(100, dbConnection.ExecuteResult("Select Concat_ws( ', ' ,cName, cStatus) From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + dataTable.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    oKDKWord.TableText(102, 2, 5, dbConnection.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + dataTable.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    oKDKWord.TableText(102, 3, 5, dbConnection.ExecuteResult("Select Concat_ws(',',cBldNo,cBldName,cStreet,cArea,cCity,cPIN,cDistrict,cState) as `Address` From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + dataTable.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                }
                else if (ClsCommon.val(dataTable.Rows[0]["nAuthSignID"].ToString()) > 0)
                {
                    oKDKWord.SetFieldText(101, dbConnection.ExecuteResult("Select cFather From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + dataTable.Rows[0]["nAuthSignID"].ToString()));
                    oKDKWord.TableText(102, 2, 5, dbConnection.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + dataTable.Rows[0]["nAuthSignID"].ToString()));
                    oKDKWord.SetFieldText(100, dbConnection.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + dataTable.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    oKDKWord.TableText(102, 3, 5, dbConnection.ExecuteResult("Select Concat_ws(',',cBldNo,cBldName,cStreet,cArea,cCity,cPIN,cDistrict,cState) as `Address` From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + dataTable.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                }
            }             

            // The CM table is merged into the DataSet so its columns, including Address, can be
            // read by name below.
            dataSet.Merge(dbConnection.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Forms.Program.nCodeNo + "", "CM"));
            // The template has already been opened at this point, but when this returns early it
            // is not shown.
            if (dataSet.Tables["CM"].Rows.Count == 0)
                return "Please Create a client in Client Master, and try again";

            oKDKWord.SetFieldText(102, dataSet.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() );
            oKDKWord.SetFieldText(103, dataSet.Tables["CM"].Rows[0]["Address"].ToString().ToUpper().ToUpper() );
            oKDKWord.SetFieldText(104, dataSet.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper() );
            oKDKWord.SetFieldText(105, dataSet.Tables["CM"].Rows[0]["cDateReg"].ToString().ToUpper() );
            // Table 102 receives the city at row 2, column 2, separate from field 102, which holds
            // the client name.
            oKDKWord.TableText(102, 2, 2, dataSet.Tables["CM"].Rows[0]["cCity"].ToString().ToUpper());
            // This replaces the signatory result in dataTable; only the first row's three names
            // are used.
            dataTable = dbConnection.Execute("Select * From tblEntryTaxDetail "
                                             + " Where nCodeNo=" + Forms.Program.nCodeNo + " and nFinYear=" + Forms.Program.cFinYear + "", "tblEntryTaxDetail");
            if (dataTable.Rows.Count > 0)
            {
                oKDKWord.TableText(101, 2, 3, dataTable.Rows[0]["cName1"].ToString());
                oKDKWord.TableText(101, 3, 3, dataTable.Rows[0]["cName2"].ToString());
                oKDKWord.TableText(101, 4, 3, dataTable.Rows[0]["cName3"].ToString());
            }
             DateTime mydate = default(DateTime);
            string strpaydate = "";
            mydate = System.Convert.ToDateTime(DateTime.Now);
             // Formats the date as a two-digit day, month and year joined by slashes.
             strpaydate = mydate.Date.ToString("dd") + "/" + mydate.Date.ToString("MM") + "/" + mydate.Date.ToString("yy");

            if (strpaydate != "")
            {
                oKDKWord.TableText(102, 3, 2, strpaydate);
            }
            // The letterhead header is applied after all fields are filled and before the document
            // is displayed.
            Forms.FrmLetterHeadMaster Frm = new Forms.FrmLetterHeadMaster();
            Frm.SetHeader(oKDKWord);
            oKDKWord.ShowWord();
            // An empty string tells the caller the form was produced.
            return "";

        }
    }
}
