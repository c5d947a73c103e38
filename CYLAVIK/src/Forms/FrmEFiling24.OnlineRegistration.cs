/*
 * Part of a Windows Forms e-filing screen: several option radio buttons turn on the submit button,
 * the online-registration option swaps which group box is shown, and a pair of controls fills the
 * save-path box. CreateXMLCST builds an XFA data string for the CST form from the current code
 * number's registration, owner, CST and category rows plus a caller-supplied master row. Its
 * queries are keyed on Program.nCodeNo and, for CST tables, Program.cFinYear, so those must
 * already be set when it runs. Any exception is shown in a message box and the method returns an
 * empty string.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO.Compression;



namespace CYLAVIK.Forms
{
    public partial class FrmEFiling24 : Form
    {
        /// <summary>
        /// CheckedChanged also fires when the button is unchecked, so submit stays enabled once any
        /// of these options has been toggled; nothing here disables it again.
        /// </summary>
        private void rdbForm7_CheckedChanged(object sender, EventArgs e)
        {
            btnSubmit.Enabled = true;
        }

        private void rdbFormACST_CheckedChanged(object sender, EventArgs e)
        {
            btnSubmit.Enabled = true;
        }

        private void rdbETFormA_CheckedChanged(object sender, EventArgs e)
        {
            btnSubmit.Enabled = true;
        }

       

        
        /// <summary>
        /// Returns the XML as a string, or an empty string if any step throws. DTMst must carry at
        /// least one row with the PAN, TIN, email, mobile and office columns read below.
        /// </summary>
        private string CreateXMLCST(DataTable DTMst)
        {
            try
            {
                string strtemplateVer = "www.xfa.org/schema/xfa-data/1.0/\"";
                StringBuilder strTrn = new StringBuilder();

                strTrn.Append("<xfa:data xmlns:xfa=\"http://" + strtemplateVer + ">");
                strTrn.Append("<root>");
                DataTable dt = new DataTable();
                // Only row 0 of this table is read. If no registration row exists, Rows[0] throws
                // and the catch returns an empty string.
                dt = Con.Execute("Select * from tblregistration where nCodeNo=" + Program.nCodeNo, "reg");
                DataTable dtOwn = new DataTable();
                dtOwn = Con.Execute("Select * from  tblownerdetails where nCodeNo=" + Program.nCodeNo, "reg");

                // CST detail and category sections are written only when nWACST is "1". Otherwise
                // the result is just the empty root wrapped in xfa:data.
                if (dt.Rows[0]["nWACST"].ToString() == "1")
                {
                    DataTable dtchk = new DataTable();
                    dtchk = Con.Execute("select * from TblFormCST where nCodeNo=" + Program.nCodeNo + " and cFinYear=" + Program.cFinYear + " ", "dtchk");
                    // With no CST row for the year, the detail block is skipped but the category
                    // table below can still be written.
                    if (dtchk.Rows.Count > 0)
                    {
                        strTrn.Append("<sbfcstdetail>");
                        strTrn.Append("<chkDeclaration>1</chkDeclaration>");
                        strTrn.Append("<ddlCSTList>" + ClsCommon.SetXmlVal(dtchk.Rows[0]["cUnderSection"].ToString()) + "</ddlCSTList>");
                        strTrn.Append("<txtCSTParticulars>" + ClsCommon.SetXmlVal(dtchk.Rows[0]["cForceDealer"].ToString()) + "</txtCSTParticulars>");
                        // Any nMember value other than "1", including an empty one, produces Trade
                        // Association.
                        if (dtchk.Rows[0]["nMember"].ToString() == "1")
                        {
                            strTrn.Append("<ddlCSTMember>Commercial Body</ddlCSTMember>");
                        }
                        else
                        {
                            strTrn.Append("<ddlCSTMember>Trade Association</ddlCSTMember>");
                        }
                        // These values are appended through SetXmlVal, like the neighbouring
                        // fields.
                        strTrn.Append("<dtfCSTFirstSale>" + ClsCommon.SetXmlVal(dtchk.Rows[0]["cDateInter"].ToString()) + "</dtfCSTFirstSale>");
                        strTrn.Append("<TextField1>" + ClsCommon.SetXmlVal(dtchk.Rows[0]["cNameMang"].ToString()) + "</TextField1>");
                        strTrn.Append("<dddlCSTAccount>" + ClsCommon.SetXmlVal(dtchk.Rows[0]["cAccountSales"].ToString()) + "</dddlCSTAccount>");
                        strTrn.Append("<rblWM>" + ClsCommon.SetXmlVal(dtchk.Rows[0]["nBType"].ToString()) + "</rblWM>");
                        strTrn.Append("<txtMPE>" + ClsCommon.SetXmlVal(dtchk.Rows[0]["cClsGoodsFrmPwr"].ToString()) + "</txtMPE>");
                        strTrn.Append("<txtcstwholly>" + ClsCommon.SetXmlVal(dtchk.Rows[0]["cWholly"].ToString()) + "</txtcstwholly>");
                        strTrn.Append("<txtcstMainly>" + ClsCommon.SetXmlVal(dtchk.Rows[0]["cMainly"].ToString()) + "</txtcstMainly>");
                        strTrn.Append("<txtcstPartly>" + ClsCommon.SetXmlVal(dtchk.Rows[0]["cPartly"].ToString()) + "</txtcstPartly>");
                        strTrn.Append("<txtChallanNo>" + ClsCommon.SetXmlVal(dtchk.Rows[0]["nChallanNo"].ToString()) + "</txtChallanNo>");
                        strTrn.Append("<txtChallanAmnt>" + ClsCommon.SetXmlVal(dtchk.Rows[0]["nChlnAmt"].ToString()) + "</txtChallanAmnt>");
                        strTrn.Append("<dtChallan>" + ClsCommon.SetXmlVal(dtchk.Rows[0]["cChlnDate"].ToString()) + "</dtChallan>");
                        strTrn.Append("<txtPANNo>" + ClsCommon.SetXmlVal(DTMst.Rows[0]["cPANNO"].ToString()) + "</txtPANNo>");
                        strTrn.Append("<txtTIN>" + ClsCommon.SetXmlVal(DTMst.Rows[0]["cTINNO"].ToString()) + "</txtTIN>");
                        strTrn.Append("<txt9Email>" + ClsCommon.SetXmlVal(DTMst.Rows[0]["cEmail"].ToString()) + "</txt9Email>");
                        strTrn.Append("<txt8Mobile>" + ClsCommon.SetXmlVal(DTMst.Rows[0]["cMobNo"].ToString()) + "</txt8Mobile>");
                        strTrn.Append("<ddlLocations>" + ClsCommon.SetXmlVal(DTMst.Rows[0]["nAppliedOfc"].ToString()) + "</ddlLocations>");
                        strTrn.Append("<ddlOffice>" + ClsCommon.SetXmlVal(DTMst.Rows[0]["cOfcApplied"].ToString()) + "</ddlOffice>");
                        // The owner table's first row must exist here; an empty result makes
                        // Rows[0] throw.
                        strTrn.Append("<txt2FatherName>" + ClsCommon.SetXmlVal(dtOwn.Rows[0]["cFather"].ToString()) + "</txt2FatherName>");
                        strTrn.Append("</sbfcstdetail>");
                    }
                    DataTable dtCat = new DataTable();
                    // Ordering by nID fixes the order of the rows and therefore the serial numbers
                    // written below.
                    dtCat = Con.Execute("select * from tblCatgSec16 where nCodeNo=" + Program.nCodeNo + " and cFinYear=" + Program.cFinYear + " order by nID", "Cat16");
                    if (dtCat.Rows.Count > 0)
                    {
                        strTrn.Append("<sbfCST>");
                        strTrn.Append("<tblcstDetail>");
                        // This element uses the xfa prefix, so it depends on the namespace
                        // declared on the root tag.
                        strTrn.Append("<Row xfa:dataNode=\"dataGroup\"/>");

                        for (int i = 0; i < dtCat.Rows.Count; i++)
                        {
                            strTrn.Append("<rowcstDetail>");
                            // Serial numbers are one-based: three category rows yield 1, 2 and 3.
                            // Beyond 32767 rows Convert.ToInt16 throws OverflowException, which
                            // the catch turns into an empty result.
                            strTrn.Append("<cstser_no>" + Convert.ToInt16(i + 1) + "</cstser_no>");
                            strTrn.Append("<txtCSTCategory>" + ClsCommon.SetXmlVal(dtCat.Rows[i]["cActivity"].ToString()) + "</txtCSTCategory>");
                            strTrn.Append("<txtCSTComCode>" + ClsCommon.SetXmlVal(dtCat.Rows[i]["nCode"].ToString()) + "</txtCSTComCode>");
                            strTrn.Append("<txtDescription>" + ClsCommon.SetXmlVal(dtCat.Rows[i]["cDescCommodity"].ToString()) + "</txtDescription>");
                            strTrn.Append("</rowcstDetail>");
                        }
                        strTrn.Append("</tblcstDetail>");
                        strTrn.Append("</sbfCST>");
                    }
                }
                // The closing tags are appended on every successful path, so the two wrapper
                // elements are always balanced even when no section was added.
                strTrn.Append("</root>");
                strTrn.Append("</xfa:data>");
               
                return strTrn.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }
        }

        private void rdbOnlineReg_CheckedChanged(object sender, EventArgs e)
        {
            // Only the online-registration group stays visible; the other five groups are hidden
            // whichever was showing before.
            grpTokan.Visible = false;
            GrpForm24Opt.Visible = false;
            GrpCST.Visible = false;
            grpForm24.Visible = false;
            GRPNew24.Visible = false;
            grpOnlineReg.Visible = true;
        }

       
        private void ChksaveExcel_CheckedChanged(object sender, EventArgs e)
        {
            // While the box is checked, both path buttons are disabled, so TxtSavePath keeps its
            // current text.
            CmdDefaultPath.Enabled = !ChksaveExcel.Checked;
            CmdBrowse.Enabled = !ChksaveExcel.Checked;
        }

        
       

       
       
        private void CmdDefaultPath_Click(object sender, EventArgs e)
        {
            TxtSavePath.Text = Application.StartupPath;
        }

        private void CmdBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "pdf file|*.pdf";
            // The dialog result is not checked, so the text box receives whatever FileName holds
            // after the dialog closes, including when it is cancelled.
            saveFileDialog1.ShowDialog();
            TxtSavePath.Text = saveFileDialog1.FileName;
        }

        private void rdbForm7_CheckedChanged_1(object sender, EventArgs e)
        {

        }

    }
}
