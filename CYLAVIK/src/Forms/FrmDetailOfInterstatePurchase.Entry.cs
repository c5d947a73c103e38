/*
 * Maintains the interstate purchase records in tblintpur for the current code number, financial
 * year, period, return and office held on Program. Clicking a grid row sets nRecid and the four
 * linked ids (cRecoIDFrom, cRecoIDTo, cRecoIDE, cRecoIDC), then fills the entry controls. The
 * save, update and delete handlers later reuse those same fields, so they act on whichever row was
 * loaded last. Whenever the rate, the tax-included choice or the taxable amount changes, the tax
 * amount is recomputed through Program.CalcTax. Free text is passed through SqlText before it is
 * placed inside SQL literals.
 */
#region Imports

using System;
using System.Data;
using System.Windows.Forms;

#endregion
namespace CYLAVIK.Forms
{
	public partial class FrmDetailOfInterstatePurchase : System.Windows.Forms.Form
	{
		/// <summary>
		/// Loads the record behind a grid row. A negative index returns at once, and the grid's
		/// last row leaves Edit disabled.
		/// </summary>
		private void GridClick(int RowIndex)
		{
			if (RowIndex < 0) return;
			CmdEdit.Enabled = (RowIndex != GrdDetailInPurchase.Rows.Count - 1);

            // The record id is read from the grid's first column.
            // The empty register's total row has no id (NULL): it reads as 0, no record.
            nRecid = Convert.ToInt64(ClsCommon.val(this.GrdDetailInPurchase[0, RowIndex].Value + ""));

			// Each linked id is read by its own query. An empty result skips the assignment below,
			// so that field keeps whatever value it held before.
			string cResult1 = Con.ExecuteResult("Select cRecoIDFrom From tblintpur Where nRecId = '" + nRecid + "'");
			string cResult2 =Con.ExecuteResult("Select cRecoIDTo From tblintpur Where nRecId = '" + nRecid + "'");
			string cResult3 =Con.ExecuteResult("Select cRecoIDE From tblintpur Where nRecId = '" + nRecid + "'");
			string cResult4 =Con.ExecuteResult("Select cRecoIDC From tblintpur Where nRecId = '" + nRecid + "'");

			if (cResult1 != "")
			{
                // Convert.ToInt32 throws a FormatException if the column holds text that is not an
                // integer.
                cRecoIDFrom = Convert.ToInt32(cResult1);
			}
		
			if (cResult2 != "")
			{
				cRecoIDTo = Convert.ToInt32(cResult2);
			}
		
			if (cResult3 != "")
			{
				cRecoIDE = Convert.ToInt32(cResult3);
			}
			
			if (cResult4 != "")
			{
				cRecoIDC = Convert.ToInt32(cResult4);
			}
			// This runs after the linked ids are set, because GetdataFromGrid uses them to look up
			// the state, export and C-form texts.
			GetdataFromGrid();
		}

		private void GetdataFromGrid()
		{
			DataTable rsColl = new DataTable();
			// An nRecid of 0, as for a row with no id, leaves every control unchanged.
			if (nRecid > 0)
			{
				// The aliases (Unid, TypeofGoods, nSaleAmount, S.NO.of Form 38 and so on) are the
				// column names read below. Unid is the commodity-detail id, and it selects the
				// commodity combo. Rows are limited to the current Program scope and the chosen
				// nRecid.
				rsColl = Con.Execute("Select tblcommoditydetails.nRecID as `Unid`,nCommId as  `CommId` ,cUnit,cPurType, cGoodsType as  `TypeofGoods` , nWTIncluded,nRate,nSuppID,cInvoiceNo,cInvoiceDate,nQty,nTaxableAmt as  `nSaleAmount`,cFormType as `cFormType`,cCertificateNo as `cCertificateNo`, nSNO38  as `S.NO.of Form 38`,nPURID as `nPURID`,cPOrderNo,cPOrderDate ,cFOrderNo,cFOrderDate,cNameAirport,cNameAirline,cTransDocuNo,cTransDocuDate,cGoodsDate  from tblintpur left join tblcommoditydetails on nCommID=tblcommoditydetails.nRecID left join tblcommoditymaster on tblcommoditymaster.nRecID=tblcommoditydetails.cCommID    where  tblintpur.nCodeNo=" + Program.nCodeNo + " and  tblintpur.nFinYear  ='" + Program.cFinYear + "' and tblintpur.nPeriod = " + Program.nPeriod + " and tblintpur.nReturnID =" + Program.nReturnID + " and  tblintpur.nRecId= " + nRecid + " and nOfficeID = " + Program.nOfficeID, "tblintpur");
				if (rsColl.Rows.Count > 0)
				{
					ClsCommon.SetSelectedValue(this.CmbNameOfCommodity, rsColl.Rows[0]["Unid"]);
					this.CmbTypeofGoods.Text = rsColl.Rows[0]["TypeofGoods"].ToString();
					this.CmbSaleType.Text = rsColl.Rows[0]["cPurType"].ToString();
					ClsCommon.SetSelectedValue(this.CmbNameSeller, rsColl.Rows[0]["nSuppID"]);
					// The supplier's TIN is not part of the record, so it is read from tblcustomer
					// by supplier id, restricted to rows of type 'SUPP'.
					this.TxtTIN.Text = Con.ExecuteResult("Select cTIn From tblcustomer  Where nCodeno =" + Program.nCodeNo + " and nRecid =" + rsColl.Rows[0]["nSuppID"] + " and cType='SUPP'");
					this.TxtInvoiceNo.Text = rsColl.Rows[0]["cInvoiceNo"].ToString();
					this.TxtInvoiceDate.Text = rsColl.Rows[0]["cInvoiceDate"].ToString();
					this.TxtMQW.Text = rsColl.Rows[0]["nQty"].ToString();
					this.TxtTaxableAmt.Text = rsColl.Rows[0]["nSaleAmount"].ToString();
					// nWTIncluded holds the combo's SelectedIndex from the time of saving, so it
					// is restored as an index.
					this.CmbWTaxIncluded.SelectedIndex = Convert.ToInt16(rsColl.Rows[0]["nWTIncluded"].ToString());
					// The stored rate gets a "%" appended before it is matched against the rate
					// combo's values.
					ClsCommon.SetSelectedValue(this.CmbRateofTax, rsColl.Rows[0]["nRate"].ToString() + "%");
					// The tax amount is recomputed rather than read back. A stored flag of 1
					// becomes CalcTax's third argument 0, and any other flag becomes 1, the same
					// mapping Calculation uses. For example, nWTIncluded = 1 gives CalcTax(rate,
					// amount, 0).
					this.TxtTaxAmt.Text = Convert.ToString(Program.CalcTax(CYLAVIK.ClsCommon.val(rsColl.Rows[0]["nRate"].ToString()), Convert.ToDouble(rsColl.Rows[0]["nSaleAmount"]), Convert.ToInt16(rsColl.Rows[0]["nWTIncluded"]) == 1 ? 0 : 1));
					this.CmbUnits.Text = rsColl.Rows[0]["cUnit"].ToString();
					this.CmbFName.Text = rsColl.Rows[0]["cFormType"].ToString();
					this.TxtCerNo.Text = rsColl.Rows[0]["cCertificateNo"].ToString();
					this.TxtSNOF.Text = rsColl.Rows[0]["S.NO.of Form 38"].ToString();
					// nPURID is the purpose combo's SelectedIndex from the time of saving.
					// ClsCommon.val turns it into a number before it becomes the index again.
					this.CmbPurpose.SelectedIndex = Convert.ToInt16(CYLAVIK.ClsCommon.val(rsColl.Rows[0]["nPURID"].ToString()));
					this.TxtPurOrderNo.Text = rsColl.Rows[0]["cPOrderNo"].ToString();
					this.TxtPurOrderDate.Text = rsColl.Rows[0]["cPOrderDate"].ToString();
					this.TxtOrderNoofForg.Text = rsColl.Rows[0]["cFOrderNo"].ToString();
					this.TxtOrderDateofForg.Text = rsColl.Rows[0]["cFOrderDate"].ToString();
					this.TxtAirportName.Text = rsColl.Rows[0]["cNameAirport"].ToString();
					this.TxtAirlineName.Text = rsColl.Rows[0]["cNameAirline"].ToString();
					this.TxtTransDocuNo.Text = rsColl.Rows[0]["cTransDocuNo"].ToString();
					this.TxtTransDocuDate.Text = rsColl.Rows[0]["cTransDocuDate"].ToString();
					this.TxtDateofGoods.Text = rsColl.Rows[0]["cGoodsDate"].ToString();
					// The state row comes from the A.nRecID filter, set to cRecoIDFrom here and to
					// cRecoIDTo on the next line, both as loaded by GridClick.
					this.TxtStateFromW.Text = Con.ExecuteResult("Select A.cState From TblStateComExported as A left join  tblIntPur as B on B.cRecoIDFrom = A.nRecID Where A.nCodeNo = " + Program.nCodeNo + "  and A.nFinYear ='" + Program.cFinYear + "' and A.nPeriod ='" + Program.nPeriod + "' and A.nReturnID = '" + Program.nReturnID + "' and A.nOfficeID = " + Program.nOfficeID + " and A.nRecID=" + cRecoIDFrom + "");
					this.TxtStateToW.Text = Con.ExecuteResult("Select A.cState From TblStateComExported as A left join  tblIntPur as B on B.cRecoIDFrom = A.nRecID Where A.nCodeNo = " + Program.nCodeNo + "  and A.nFinYear ='" + Program.cFinYear + "' and A.nPeriod ='" + Program.nPeriod + "' and A.nReturnID = '" + Program.nReturnID + "' and A.nOfficeID = " + Program.nOfficeID + " and A.nRecID=" + cRecoIDTo + "");
					// The exported-commodity link (cRecoIDE) is turned into a commodity master
					// name by going through the commodity details table.
					this.TxtExportComm.Text = Con.ExecuteResult("Select tblcommoditymaster.cName as `NAME` from TblExporteCommDetail AS A left join  tblintpur as M on M.cRecoIDE = A.nRecID  left join tblcommoditydetails on A.nCommID=tblcommoditydetails.nRecID left join tblcommoditymaster on tblcommoditymaster.nRecID=tblcommoditydetails.cCommID Where A.nCodeNo = " + Program.nCodeNo + "  and A.nFinYear ='" + Program.cFinYear + "' and A.nPeriod ='" + Program.nPeriod + "' and A.nReturnID = '" + Program.nReturnID + "' and A.nOfficeID = " + Program.nOfficeID + " and A.nRecID=" + cRecoIDE + "");
					// The C-form link (cRecoIDC) is turned into the stored C-form serial number
					// text.
					this.TxtCForm.Text = Con.ExecuteResult("Select A.cSlNoofCFornRec From TblCFormAgE1E2 as A left join  tblIntPur as B on B.cRecoIDC = A.nRecID Where A.nCodeNo = " + Program.nCodeNo + "  and A.nFinYear ='" + Program.cFinYear + "' and A.nPeriod ='" + Program.nPeriod + "' and A.nReturnID = '" + Program.nReturnID + "' and A.nOfficeID = " + Program.nOfficeID + " and A.nRecID=" + cRecoIDC + "");
					
			}
			}
		}

		/// <summary>
		/// Recomputes the tax only when both the tax-included combo and the rate combo have a
		/// selection. Index 1 of the tax-included combo maps to 0, and any other index maps to 1.
		/// For example, index 1, rate "5%" and amount "1000" give CalcTax(val("5%"), 1000, 0).
		/// </summary>
		private void Calculation()
		{
			int nWTIncl = 0;
			if (CmbWTaxIncluded.SelectedIndex != -1 && CmbRateofTax.SelectedIndex != -1)
			{
				nWTIncl = CmbWTaxIncluded.SelectedIndex == 1 ? 0 : 1;
				TxtTaxAmt.Text = Convert.ToString(Program.CalcTax(CYLAVIK.ClsCommon.val(CmbRateofTax.Text.ToString()), Convert.ToDouble(TxtTaxableAmt.Text), nWTIncl));
			}
		}

		/// <summary>
		/// Refreshes the TIN after the seller is chosen. With no selection it returns and leaves
		/// the TIN text as it is.
		/// </summary>
		private void CmbNameSeller_Leave(object sender, System.EventArgs e)
		{
            DataTable rscustomer = new DataTable();
            if (Convert.ToInt32(CmbNameSeller.SelectedIndex) < 0) { return; }
            this.TxtTIN.Text = Con.ExecuteResult("Select cTIN  From tblcustomer where nCodeno =" + Program.nCodeNo + " and nrecId =" + this.CmbNameSeller.SelectedValue + " and cType='SUPP'");
		}

		/// <summary>
		/// Enter is sent on as a Tab so that focus moves to the next control. The other KeyDown
		/// handlers below do the same.
		/// </summary>
		private void CmbNameOfCommodity_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyValue == Convert.ToInt16(Keys.Return))
            {
                SendKeys.Send("{Tab}");
            }
		}
		/// <summary>
		/// The switch has only the Return case, so every other key passes through unchanged.
		/// </summary>
		private void CmbTypeofGoods_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyValue)
			{
				case ((short)Keys.Return):
						SendKeys.Send("{Tab}");
						break;
			}
		}

		private void CmbSaleType_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyValue == Convert.ToInt16(Keys.Return))
            {
                SendKeys.Send("{Tab}");
            }
		
		}
		
		private void CmbNameSeller_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyValue == Convert.ToInt16(Keys.Return))
			{
				SendKeys.Send("{Tab}");
			}
		}
		private void CmbWTaxIncluded_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyValue == Convert.ToInt16(Keys.Return))
			{
				SendKeys.Send("{Tab}");
			}
		}
 
		private void CmbRateofTax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyValue == Convert.ToInt16(Keys.Return))
            {
                SendKeys.Send("{Tab}");
            }
		}
		
		/// <summary>
		/// Changing the rate, the tax-included choice or the taxable amount all lead to the same
		/// recomputation.
		/// </summary>
		private void CmbWTaxIncluded_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Calculation();
		}

		private void TxtTaxableAmt_Leave(object sender, System.EventArgs e)
		{
			Calculation();
		}

		private void CmbRateofTax_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Calculation();
		}
        /// <summary>
        /// One button serves two modes. When its text reads "&amp;Save", it validates and inserts a
        /// record; otherwise it clears the form for a new entry. Nothing happens if
        /// Program.CheckLock returns false.
        /// </summary>
        private void CmdNew_Click(object sender, System.EventArgs e)
        {
            if (!Program.CheckLock()) return;

            if (CmdNew.Text == "&Save")
            {
                if (!Validation())
                    return;
                
                // The unit list is updated before the record id is taken, because
                // FillDataInListFill also writes nMaxid. The record id must be computed afterwards
                // so it is not overwritten.
                FillDataInListFill(this.CmbUnits.Text);
                // The next id is the table's highest nRecID plus one, or 1 for an empty table. For
                // example, a highest id of 41 gives 42.
                nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
                // The values follow the column list in order. nWTIncluded and nPURID store combo
                // indexes, which GetdataFromGrid turns back into selections. The four linked ids
                // go in as they currently stand.
                Con.Execute("INSERT INTO   tblintpur  (nRecID, nCodeNo, nFinYear, nPeriod, nReturnID,nOfficeID ,nCommID, cGoodsType, cPurType, nSuppID, cInvoiceNo, cInvoiceDate, nQty, nRate, nTaxableAmt, nWTIncluded,cUnit,cFormType,cCertificateNo,nSNO38,nPURID,cPOrderNo,cPOrderDate,cFOrderNo,cFOrderDate,cNameAirport,cNameAirline,cTransDocuNo,cTransDocuDate,cGoodsDate,cRecoIDFrom,cRecoIDTo,cRecoIDE,cRecoIDC) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "', '" + Program.nReturnID + "'," + Program.nOfficeID + " ,'" + this.CmbNameOfCommodity.SelectedValue + "','" + SqlText(this.CmbTypeofGoods.Text) + "','" + SqlText(this.CmbSaleType.Text) + "','" + this.CmbNameSeller.SelectedValue + "','" + SqlText(this.TxtInvoiceNo.Text) + "','" + SqlText(this.TxtInvoiceDate.Text) + "','" + SqlText(this.TxtMQW.Text) + "','" + SqlText(this.CmbRateofTax.Text) + "','" + SqlText(this.TxtTaxableAmt.Text) + "','" + this.CmbWTaxIncluded.SelectedIndex + "','" + SqlText(this.CmbUnits.Text) + "','" + SqlText(this.CmbFName.SelectedItem) + "','" + SqlText(this.TxtCerNo.Text) + "','" + SqlText(this.TxtSNOF.Text) + "','" + this.CmbPurpose.SelectedIndex + "','" + SqlText(this.TxtPurOrderNo.Text) + "','" + SqlText(this.TxtPurOrderDate.Text) + "','" + SqlText(this.TxtOrderNoofForg.Text) + "','" + SqlText(this.TxtOrderDateofForg.Text) + "','" + SqlText(this.TxtAirportName.Text) + "','" + SqlText(this.TxtAirlineName.Text) + "','" + SqlText(this.TxtTransDocuNo.Text) + "','" + SqlText(this.TxtTransDocuDate.Text) + "','" + SqlText(this.TxtDateofGoods.Text) + "','" + cRecoIDFrom + "','" + cRecoIDTo + "','" + cRecoIDE + "','" + cRecoIDC + "')");
            
                FillGrid(TxtFrom.Text, TxtTo.Text);
            }
            else
            {
                // Resetting the linked ids stops a new record from taking over the links of the
                // row that was loaded before.
                cRecoIDFrom = 0;
                cRecoIDTo = 0;
                cRecoIDE = 0;
                cRecoIDC = 0;
                ClearData();
                if (CmbNameOfCommodity.Items.Count > 0)
                {
                    CmbNameOfCommodity.SelectedIndex = 0;
                }
                if (CmbNameSeller.Items.Count > 0)
                {
                    CmbNameSeller.SelectedIndex = 0;
                }
                CmbTypeofGoods.SelectedIndex = 0;
                CmbSaleType.SelectedIndex = 0;
                CmdStateFromW.Enabled = false;
                button1.Enabled = false;
                TxtDateofGoods.Enabled = false;
                CmdCform.Enabled = false;
            }
            // The button's text is read after the branch above. SetButton receives whether it
            // reads "&New", together with 1 for this button.
            SetButton(CmdNew.Text == "&New", 1);
        }

        /// <summary>
        /// Adds a unit name to the Units list in tblListFill when no row with that name exists. The
        /// new nID is the highest positive Units nID plus one, or 1 when there is none. The
        /// emptiness check reads CmbUnits.Text, and both callers pass that same text.
        /// </summary>
        private void FillDataInListFill(string TextName)
        {
            DataTable rsListFill = new DataTable();
            if ((CmbUnits.Text ?? "") != "")
            {
                rsListFill = Con.Execute("Select cName from tblListFill where cType = 'Units' and cName = '" + SqlText(TextName) + "'", "tblListFill");
                if (rsListFill.Rows.Count == 0)
                {                    
                    nMaxid = Con.ExecuteResult("select ifnull(Max(nID),0)+1 from tbllistfill where cType='Units' and nId>0   ");
                    Con.Execute("INSERT INTO  tblListFill(cType,nID,cName) values ( 'Units'," + nMaxid + ",'" + SqlText(TextName) + "')");
                }

            }
        }

        /// <summary>
        /// In "&amp;Update" mode this validates the form and then rewrites the loaded record. The
        /// same mode-switch pattern as CmdNew applies, with 2 for this button. Nothing happens if
        /// Program.CheckLock returns false.
        /// </summary>
        private void CmdEdit_Click(object sender, System.EventArgs e)
        {
            if (!Program.CheckLock()) return;

            if (CmdEdit.Text == "&Update")
            {
                if (!Validation())
                    return;

                FillDataInListFill(this.CmbUnits.Text);
                // The WHERE clause matches the record by nRecid and by the full Program scope.
                // Linked ids and combo indexes are written the same way as on insert.
                Con.Execute("UPDATE tblintpur SET nCommID='" + this.CmbNameOfCommodity.SelectedValue + "',cGoodsType='" + SqlText(this.CmbTypeofGoods.Text) + "',cPurType='" + SqlText(this.CmbSaleType.Text) + "',nSuppID='" + this.CmbNameSeller.SelectedValue + "',cInvoiceNo='" + SqlText(this.TxtInvoiceNo.Text) + "',cInvoiceDate='" + SqlText(this.TxtInvoiceDate.Text) + "',nQty='" + SqlText(this.TxtMQW.Text) + "',nRate='" + SqlText(this.CmbRateofTax.Text) + "',nTaxableAmt='" + SqlText(this.TxtTaxableAmt.Text) + "',nWTIncluded='" + this.CmbWTaxIncluded.SelectedIndex + "', cUnit = '" + SqlText(this.CmbUnits.Text) + "',cFormType = '" + SqlText(this.CmbFName.SelectedItem) + "',cCertificateNo = '" + SqlText(this.TxtCerNo.Text) + "',nSNO38 = '" + SqlText(this.TxtSNOF.Text) + "',nPURID = '" + this.CmbPurpose.SelectedIndex + "',cPOrderNo = '" + SqlText(this.TxtPurOrderNo.Text) + "',cPOrderDate = '" + SqlText(this.TxtPurOrderDate.Text) + "' ,cFOrderNo = '" + SqlText(this.TxtOrderNoofForg.Text) + "',cFOrderDate = '" + SqlText(this.TxtOrderDateofForg.Text) + "',cNameAirport='" + SqlText(this.TxtAirportName.Text) + "',cNameAirline='" + SqlText(this.TxtAirlineName.Text) + "',cTransDocuNo='" + SqlText(this.TxtTransDocuNo.Text) + "',cTransDocuDate ='" + SqlText(this.TxtTransDocuDate.Text) + "',cGoodsDate='" + SqlText(this.TxtDateofGoods.Text) + "' ,cRecoIDFrom = '" + cRecoIDFrom + "',cRecoIDTo ='" + cRecoIDTo + "',cRecoIDE='" + cRecoIDE + "',cRecoIDC='" + cRecoIDC + "' Where  nRecID= '" + nRecid + "' and  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = '" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID='" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " ");
                
                // The combos are rebound and the grid is refilled, so both show the updated
                // values.
                COMBOBIND();
                FillGrid(TxtFrom.Text,TxtTo.Text);
            }
            SetButton(CmdEdit.Text == "&Edit", 2);
        }
        /// <summary>
        /// Deletes only after a Yes answer. The record is removed along with the rows its four
        /// linked ids point to, each within the current Program scope.
        /// </summary>
        private void CmdDelete_Click(object sender, System.EventArgs e)
        {
            string Result = MessageBox.Show("Are You Sure,You want to Delete Current Record", "Contoso UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
            if (Result == "Yes")
            {
                Con.Execute("Delete From tblintpur where nRecID= '" + nRecid + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "");
                // cRecoIDFrom and cRecoIDTo both point into TblStateComExported, so that table is
                // cleared twice, once for each id.
                Con.Execute("Delete From TblStateComExported where nRecID= '" + cRecoIDFrom + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "");
                Con.Execute("Delete From TblStateComExported where nRecID= '" + cRecoIDTo  + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "");
                Con.Execute("Delete From TblExporteCommDetail where nRecID= '" + cRecoIDE + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "");
                Con.Execute("Delete From TblCFormAgE1E2 where nRecID= '" + cRecoIDC  + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "");


                FillGrid(TxtFrom.Text, TxtTo.Text);
            }

            // These steps run whether or not the user confirmed. The form is cleared, the buttons
            // are reset and the current grid row is reloaded, so nRecid and the linked ids refer
            // to a row that is still displayed.
            ClearData();
            SetButton(false, 0);
            if (GrdDetailInPurchase.CurrentRow != null)
                GridClick(GrdDetailInPurchase.CurrentRow.Index);
            else
                CmdEdit.Enabled = false;
        }

        private void CmdExit_Click(object sender, System.EventArgs e)
        {

            // Exit closes the form. In "&Cancel" mode it instead resets the buttons and reloads
            // the current row, which discards the edits made in the controls.
            if (CmdExit.Text != "&Cancel")
                this.Close();
            else
            {
                SetButton(false, 0);
                if (GrdDetailInPurchase.CurrentRow != null)
                    GridClick(GrdDetailInPurchase.CurrentRow.Index);
                else
                    CmdEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Prepares a value for a quoted SQL literal. Null becomes "", each backslash is doubled
        /// and each single quote is doubled. For example, A'B\C becomes A''B\\C.
        /// </summary>
        private static string SqlText(object value)
        {
            if (value == null) return "";
            return value.ToString().Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
