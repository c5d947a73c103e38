/*
 * Loads the saved data for one section of the FrmPartI screen, chosen by the text in GrdType, into
 * the form's controls or into dataGridView2. GetData1 walks a chain of exact string checks on
 * GrdType. Each branch builds a SQL query scoped to Program.nCodeNo and Program.cFinYear, and some
 * also use Program.nPeriod and the form's AuditReturnID. Results come through Con.Execute or
 * Con.ExecuteResult. List sections clear the grid and add one row per stored record, usually
 * keeping nRecID in a fixed column. Layout sections keep the rows already in the grid and look up
 * each row's saved values by the key in its first cell, so that layout must exist before the call.
 * Several branches then call SetCellEndEdit on chosen cells, and the verification sections hand
 * the grid to ClA methods and then call GetData.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Imaging;
using DataTable = System.Data.DataTable;
using Application = System.Windows.Forms.Application;

namespace CYLAVIK.Forms
{
    public partial class FrmPartI : Form
    {
        #region Show GRID

        /// <summary>
        /// Picks one branch by exact, case-sensitive match on GrdType. A value that matches no
        /// branch leaves every control and the grid untouched. Every query filters on
        /// Program.nCodeNo and Program.cFinYear, so both must be set before this runs.
        /// </summary>
        private void GetData1()
		{
			DbConnection Db = new DbConnection();
			DataTable Dt = new DataTable();
			// Used only by the Part1 branch, where it receives the consultant list that becomes
			// the consultant combo's DataSource.
			DataTable dataTable = new DataTable();
			// In list branches i ends as the number of loaded records. That is also the index of
			// the first row past them, which the serial steps below fill with i + 1.
			int i = 0;
			// Shared row index for the branches that walk rows already in the grid. Its start
			// value, 0 or 1, differs by section.
			int j;
			// Part1 does not use the grid. It fills the header text boxes, combos and check boxes
			// from the tblarpart1 record for the current code and year.
			if (this.GrdType == "Part1")
			{
				Dt = this.Con.Execute(string.Concat(new object[]
				{
					"Select * From tblarpart1  where  nCodeNo = '",
					Program.nCodeNo,
					"' and nFinYear = '",
					Program.cFinYear,
					"' "
				}), "DATA");
				// Only the first returned row is read. Any further rows for the same code and year
				// are ignored.
				bool flag = Dt.Rows.Count > 0;
				if (flag)
				{
					// Cleared here and then set again below from nIsChOther, so it ends up
					// matching the stored flag.
					this.ChkOther.Checked = false;
					this.TxtCertificateEntitleNo.Text = Dt.Rows[0]["cEntiNo"].ToString();
					this.TxtAuditReport.Text = Dt.Rows[0]["cAuditReportDate"].ToString();
					this.TxtRtnVerifiedTo.Text = Dt.Rows[0]["cPeriodTo"].ToString();
					this.TxtxRtnVerifiedFrom.Text = Dt.Rows[0]["cPeriodFrom"].ToString();
					// The firm is selected before the consultant list is built, because the
					// consultant query below is keyed on the firm combo's SelectedValue.
					ClsCommon.SetSelectedValue(this.CmbFirm, Dt.Rows[0]["nFirmID"]);
					// When no firm item is selected after the call above, the consultant query is
					// skipped and the consultant combo keeps whatever list it already had.
					bool flag2 = this.CmbFirm.SelectedIndex != -1;
					if (flag2)
					{
						// Loads the consultants whose nConID equals the selected firm. cName is
						// shown and nRecID is kept as the item value.
						dataTable = this.Con.Execute("Select cName,nRecID From tblconsultantmem Where  nConID = " + this.CmbFirm.SelectedValue, "DATA");
						this.CmbConsultant.DataSource = dataTable;
						this.CmbConsultant.DisplayMember = "cName";
						this.CmbConsultant.ValueMember = "nRecID";
					}
					// Comes after the DataSource assignment, so the stored nConID is applied to
					// the consultant list of the firm just selected.
					ClsCommon.SetSelectedValue(this.CmbConsultant, Dt.Rows[0]["nConID"]);
					// Each flag column is compared as text with "1". Any other text, including an
					// empty or null field, unchecks the box. For example, nIsAct2008 = 1 checks
					// ChlUnUPVATAct8 and 0 unchecks it.
					bool @checked = Dt.Rows[0]["nIsAct2008"].ToString() == "1";
					bool flag3 = @checked;
					if (flag3)
					{
						this.ChlUnUPVATAct8.Checked = true;
					}
					else
					{
						this.ChlUnUPVATAct8.Checked = false;
					}
					bool checked2 = Dt.Rows[0]["nIsAct1956"].ToString() == "1";
					bool flag4 = checked2;
					if (flag4)
					{
						this.ChkUnCSTAct56.Checked = true;
					}
					else
					{
						this.ChkUnCSTAct56.Checked = false;
					}
					bool checked3 = Dt.Rows[0]["nIsChBusiness"].ToString() == "1";
					bool flag5 = checked3;
					if (flag5)
					{
						this.ChkConstOfBus.Checked = true;
					}
					else
					{
						this.ChkConstOfBus.Checked = false;
					}
					bool checked4 = Dt.Rows[0]["nIsChStock"].ToString() == "1";
					bool flag6 = checked4;
					if (flag6)
					{
						this.ChkMethOfValOfStock.Checked = true;
					}
					else
					{
						this.ChkMethOfValOfStock.Checked = false;
					}
					bool checked5 = Dt.Rows[0]["nIsChSystem"].ToString() == "1";
					bool flag7 = checked5;
					if (flag7)
					{
						this.ChkAccSystem.Checked = true;
					}
					else
					{
						this.ChkAccSystem.Checked = false;
					}
					bool flag8 = Dt.Rows[0]["nIsChOther"].ToString() == "1";
					if (flag8)
					{
						this.ChkOther.Checked = true;
					}
					else
					{
						this.ChkOther.Checked = false;
					}
					// cOther is copied whatever the nIsChOther flag says.
					this.TxtOther.Text = Dt.Rows[0]["cOther"].ToString();
				}
				else
				{
					// With no saved record only the text fields are blanked and ChkOther is
					// cleared. The combos and the other check boxes keep their current state.
					this.TxtCertificateEntitleNo.Text = "";
					this.TxtAuditReport.Text = "";
					this.TxtRtnVerifiedTo.Text = "";
					this.TxtxRtnVerifiedFrom.Text = "";
					this.TxtOther.Text = "";
					this.ChkOther.Checked = false;
				}
			}
			else
			{
				// These three sections share tbldescription and are told apart by cTableID, which
				// holds the GrdType text itself.
				bool flag9 = this.GrdType == "ACMaintained" || this.GrdType == "DocumentInSupport" || this.GrdType == "AnyOtherDocument";
				if (flag9)
				{
					Dt = this.Con.Execute(string.Concat(new object[]
					{
						"Select * From tbldescription  where  nCodeNo = '",
						Program.nCodeNo,
						"' and nFinYear = '",
						Program.cFinYear,
						"' and cTableID='",
						this.GrdType,
						"'order by nRecID"
					}), "DATA");
					// Cleared even when the query returns nothing, so a section with no saved
					// records shows an empty grid.
					this.dataGridView2.Rows.Clear();
					bool flag10 = Dt.Rows.Count > 0;
					if (flag10)
					{
						i = Dt.Rows.Count;
						for (int k = 0; k < Dt.Rows.Count; k++)
						{
							// Each added row gets 1 in its first cell. Only the row after the
							// loaded ones is given a running serial, below.
							this.dataGridView2.Rows.Add(new object[]
							{
								1
							});
							// Column 1 shows the description and column 4 keeps nRecID, which ties
							// the grid row to its database record.
							this.dataGridView2.Rows[k].Cells[1].Value = Dt.Rows[k]["cDescription"].ToString();
							this.dataGridView2.Rows[k].Cells[4].Value = Dt.Rows[k]["nRecID"].ToString();
						}
						// Index i is one past the last added row, so the grid must hold an extra
						// row after the loaded ones. With 3 records, Rows[3] receives 4.
						this.dataGridView2.Rows[i].Cells[0].Value = i + 1;
					}
				}
				else
				{
					// SummaryOfResult keeps the grid's existing rows and fills each one from
					// tblarpartsummary, matching cRowID to the row's column 0 value.
					bool flag11 = this.GrdType == "SummaryOfResult";
					if (flag11)
					{
						// Starts at row 1 and stops before the last row, so the first and last
						// grid rows are never looked up. Each row costs one query.
						for (j = 1; j < this.dataGridView2.Rows.Count - 1; j++)
						{
							Dt = this.Con.Execute(string.Concat(new object[]
							{
								"Select * From tblarpartsummary  where  nCodeNo = '",
								Program.nCodeNo,
								"' and nFinYear = '",
								Program.cFinYear,
								"'and cRowID = '",
								this.dataGridView2.Rows[j].Cells[0].Value,
								"'order by cRowID "
							}), "DATA");
							bool flag12 = Dt.Rows.Count > 0;
							if (flag12)
							{
								// The two amounts are stored as raw field values rather than text,
								// unlike the record id in column 6.
								this.dataGridView2.Rows[j].Cells[2].Value = Dt.Rows[0]["nAsReturnAmt"];
								this.dataGridView2.Rows[j].Cells[3].Value = Dt.Rows[0]["nAsAcAmt"];
								this.dataGridView2.Rows[j].Cells[6].Value = Dt.Rows[0]["nRecID"].ToString();
								// SetCellEndEdit is called on columns 2, 3 and 4 of the row once
								// its values are in place.
								this.SetCellEndEdit(2, j);
								this.SetCellEndEdit(3, j);
								this.SetCellEndEdit(4, j);
							}
						}
					}
					else
					{
						// ReviseReturn lists every tblarpartadvised record for the code and year:
						// return period from and to, difference amount and claim amount.
						bool flag13 = this.GrdType == "ReviseReturn";
						if (flag13)
						{
							Dt = this.Con.Execute(string.Concat(new object[]
							{
								"Select * From tblarpartadvised  where  nCodeNo = '",
								Program.nCodeNo,
								"'and nFinYear ='",
								Program.cFinYear,
								"'order by nRecID "
							}), "DATA");
							this.dataGridView2.Rows.Clear();
							bool flag14 = Dt.Rows.Count > 0;
							if (flag14)
							{
								i = Dt.Rows.Count;
								for (int l = 0; l < Dt.Rows.Count; l++)
								{
									this.dataGridView2.Rows.Add(new object[]
									{
										1
									});
									this.dataGridView2.Rows[l].Cells[1].Value = Dt.Rows[l]["cReturnFrom"].ToString();
									this.dataGridView2.Rows[l].Cells[2].Value = Dt.Rows[l]["cReturnTo"].ToString();
									this.dataGridView2.Rows[l].Cells[3].Value = Dt.Rows[l]["nDifAmt"].ToString();
									this.dataGridView2.Rows[l].Cells[4].Value = Dt.Rows[l]["nClaimAmt"].ToString();
									// nRecID goes to column 7 here. The record id column differs
									// per section, so each branch's indexes must match that
									// section's grid layout.
									this.dataGridView2.Rows[l].Cells[7].Value = Dt.Rows[l]["nRecID"].ToString();
								}
								// Same serial step as the other lists: row i, just past the loaded
								// records, receives i + 1.
								this.dataGridView2.Rows[i].Cells[0].Value = i + 1;
							}
						}
						else
						{
							// CommodityDetail fills its list without writing a serial into a
							// trailing row.
							bool flag15 = this.GrdType == "CommodityDetail";
							if (flag15)
							{
								Dt = this.Con.Execute(string.Concat(new object[]
								{
									"Select * From tblgeninfocomm where  nCodeNo = '",
									Program.nCodeNo,
									"'and nFinYear ='",
									Program.cFinYear,
									"' Order by nRecID "
								}), "DATA");
								this.dataGridView2.Rows.Clear();
								bool flag16 = Dt.Rows.Count > 0;
								if (flag16)
								{
									i = Dt.Rows.Count;
									for (int m = 0; m < Dt.Rows.Count; m++)
									{
										this.dataGridView2.Rows.Add(new object[]
										{
											1
										});
										this.dataGridView2.Rows[m].Cells[1].Value = Dt.Rows[m]["cClassGoods"].ToString();
										// nCommId and nAddTaxRate are placed as raw field values,
										// while nTaxRate is turned into text.
										this.dataGridView2.Rows[m].Cells[2].Value = Dt.Rows[m]["nCommId"];
										this.dataGridView2.Rows[m].Cells[3].Value = Dt.Rows[m]["nTaxRate"].ToString();
										this.dataGridView2.Rows[m].Cells[4].Value = Dt.Rows[m]["nAddTaxRate"];
										this.dataGridView2.Rows[m].Cells[7].Value = Dt.Rows[m]["nRecID"].ToString();
									}
								}
							}
							else
							{
								// FormIssuedByDepartment keeps the grid's rows and matches each
								// row's column 0 value to nRecID. The lookup is further limited to
								// the current Program.nPeriod, AuditReturnID and cFormType equal
								// to GrdType.
								bool flag17 = this.GrdType == "FormIssuedByDepartment";
								if (flag17)
								{
									// Starts at row 0, unlike SummaryOfResult, and skips only the
									// last row.
									for (j = 0; j < this.dataGridView2.Rows.Count - 1; j++)
									{
										Dt = this.Con.Execute(string.Concat(new object[]
										{
											"Select * From tblformissued  where nCodeNo = '",
											Program.nCodeNo,
											"' and nFinYear ='",
											Program.cFinYear,
											"' and nPeriod = '",
											Program.nPeriod,
											"'  and nReturnID = '",
											this.AuditReturnID,
											"' and  nRecID = '",
											this.dataGridView2.Rows[j].Cells[0].Value,
											"' and cFormType = '",
											this.GrdType,
											"' order by nRecID"
										}), "DATA");
										bool flag18 = Dt.Rows.Count > 0;
										if (flag18)
										{
											this.dataGridView2.Rows[j].Cells[1].Value = Dt.Rows[0]["cFormName"].ToString();
											this.dataGridView2.Rows[j].Cells[2].Value = Dt.Rows[0]["nOpBalance"].ToString();
											this.dataGridView2.Rows[j].Cells[3].Value = Dt.Rows[0]["nRecevied"].ToString();
											this.dataGridView2.Rows[j].Cells[4].Value = Dt.Rows[0]["nUsed"].ToString();
											this.dataGridView2.Rows[j].Cells[5].Value = Dt.Rows[0]["nUsedAmt"].ToString();
											this.dataGridView2.Rows[j].Cells[6].Value = Dt.Rows[0]["nLostDestroy"].ToString();
											this.dataGridView2.Rows[j].Cells[7].Value = Dt.Rows[0]["nSurrended"].ToString();
											// Of the filled columns, only column 7 gets the
											// SetCellEndEdit call for each matched row.
											this.SetCellEndEdit(7, j);
										}
									}
								}
								else
								{
									// AmounCoveredByForm fills only columns 2 and 3 of the
									// prepared rows, from tblformissuedcov.
									bool flag19 = this.GrdType == "AmounCoveredByForm";
									if (flag19)
									{
										// Rows 1 through Count - 2 are looked up. With 6 grid rows
										// that is rows 1 to 4.
										for (j = 1; j < this.dataGridView2.Rows.Count - 1; j++)
										{
											// cRecID is written into the SQL without quotes, so
											// column 0 of each looked-up row must hold a numeric
											// key.
											Dt = this.Con.Execute(string.Concat(new object[]
											{
												"Select * From tblformissuedcov  where nCodeNo = '",
												Program.nCodeNo,
												"' and nFinYear ='",
												Program.cFinYear,
												"' and nPeriod = '",
												Program.nPeriod,
												"' and nReturnID = '",
												this.AuditReturnID,
												"' and cRecID=",
												this.dataGridView2.Rows[j].Cells[0].Value,
												" and cFormType = '",
												this.GrdType,
												"' order by cRecID"
											}), "DATA");
											// A row without a saved record keeps its current
											// cells.
											bool flag20 = Dt.Rows.Count > 0;
											if (flag20)
											{
												this.dataGridView2.Rows[j].Cells[2].Value = Dt.Rows[0]["nDecNo"].ToString();
												this.dataGridView2.Rows[j].Cells[3].Value = Dt.Rows[0]["nCovAmt"].ToString();
											}
										}
									}
									else
									{
										// DetailInformation lists the tblsearchseizure records of
										// the code and year: date, name and result, with nRecID in
										// column 6.
										bool flag21 = this.GrdType == "DetailInformation";
										if (flag21)
										{
											Dt = this.Con.Execute(string.Concat(new object[]
											{
												"Select * From tblsearchseizure  where  nCodeNo = '",
												Program.nCodeNo,
												"'and nFinYear ='",
												Program.cFinYear,
												"'order by nRecID "
											}), "DATA");
											this.dataGridView2.Rows.Clear();
											bool flag22 = Dt.Rows.Count > 0;
											if (flag22)
											{
												i = Dt.Rows.Count;
												for (int n = 0; n < Dt.Rows.Count; n++)
												{
													this.dataGridView2.Rows.Add(new object[]
													{
														1
													});
													this.dataGridView2.Rows[n].Cells[1].Value = Dt.Rows[n]["cDate"].ToString();
													this.dataGridView2.Rows[n].Cells[2].Value = Dt.Rows[n]["cName"].ToString();
													this.dataGridView2.Rows[n].Cells[3].Value = Dt.Rows[n]["cResult"].ToString();
													this.dataGridView2.Rows[n].Cells[6].Value = Dt.Rows[n]["nRecID"].ToString();
												}
												this.dataGridView2.Rows[i].Cells[0].Value = i + 1;
											}
										}
										else
										{
											// DetailOfPenaltyAppeal lists tblsearchseizuredetails
											// records. Date, order, penalty and the appeal stages
											// fill columns 1 to 7, and nRecID goes to column 10.
											bool flag23 = this.GrdType == "DetailOfPenaltyAppeal";
											if (flag23)
											{
												Dt = this.Con.Execute(string.Concat(new object[]
												{
													"Select * From tblsearchseizuredetails  where  nCodeNo = '",
													Program.nCodeNo,
													"'and nFinYear ='",
													Program.cFinYear,
													"' order by nRecID "
												}), "DATA");
												this.dataGridView2.Rows.Clear();
												bool flag24 = Dt.Rows.Count > 0;
												if (flag24)
												{
													i = Dt.Rows.Count;
													for (int num = 0; num < Dt.Rows.Count; num++)
													{
														this.dataGridView2.Rows.Add(new object[]
														{
															1
														});
														this.dataGridView2.Rows[num].Cells[1].Value = Dt.Rows[num]["cDate"].ToString();
														this.dataGridView2.Rows[num].Cells[2].Value = Dt.Rows[num]["cOrder"].ToString();
														this.dataGridView2.Rows[num].Cells[3].Value = Dt.Rows[num]["cPenaltyAmt"].ToString();
														this.dataGridView2.Rows[num].Cells[4].Value = Dt.Rows[num]["c1stAppeal"].ToString();
														this.dataGridView2.Rows[num].Cells[5].Value = Dt.Rows[num]["cTribunal"].ToString();
														this.dataGridView2.Rows[num].Cells[6].Value = Dt.Rows[num]["cSettlement"].ToString();
														this.dataGridView2.Rows[num].Cells[7].Value = Dt.Rows[num]["cHighCourt"].ToString();
														this.dataGridView2.Rows[num].Cells[10].Value = Dt.Rows[num]["nRecID"].ToString();
													}
													this.dataGridView2.Rows[i].Cells[0].Value = i + 1;
												}
											}
											else
											{
												// InvestmentT lists tblcapitalgoodsinv rows with
												// opening, purchase, sale and transfer quantities
												// and values. The stored closing value goes to
												// column 11, and column 10 is not set from the
												// record.
												bool flag25 = this.GrdType == "InvestmentT";
												if (flag25)
												{
													Dt = this.Con.Execute(string.Concat(new object[]
													{
														"Select * From tblcapitalgoodsinv  where  nCodeNo = '",
														Program.nCodeNo,
														"'and nFinYear ='",
														Program.cFinYear,
														"'order by nRecID "
													}), "DATA");
													this.dataGridView2.Rows.Clear();
													bool flag26 = Dt.Rows.Count > 0;
													if (flag26)
													{
														i = Dt.Rows.Count;
														for (int num2 = 0; num2 < Dt.Rows.Count; num2++)
														{
															this.dataGridView2.Rows.Add(new object[]
															{
																1
															});
															this.dataGridView2.Rows[num2].Cells[1].Value = Dt.Rows[num2]["cDescription"].ToString();
															this.dataGridView2.Rows[num2].Cells[2].Value = Dt.Rows[num2]["nOpQty"].ToString();
															this.dataGridView2.Rows[num2].Cells[3].Value = Dt.Rows[num2]["nOpValue"].ToString();
															this.dataGridView2.Rows[num2].Cells[4].Value = Dt.Rows[num2]["nPurQty"].ToString();
															this.dataGridView2.Rows[num2].Cells[5].Value = Dt.Rows[num2]["nPurValue"].ToString();
															this.dataGridView2.Rows[num2].Cells[6].Value = Dt.Rows[num2]["nSaleQty"].ToString();
															this.dataGridView2.Rows[num2].Cells[7].Value = Dt.Rows[num2]["nSaleValue"].ToString();
															this.dataGridView2.Rows[num2].Cells[8].Value = Dt.Rows[num2]["nTranQty"].ToString();
															this.dataGridView2.Rows[num2].Cells[9].Value = Dt.Rows[num2]["nTranValue"].ToString();
															this.dataGridView2.Rows[num2].Cells[11].Value = Dt.Rows[num2]["nClosingValue"].ToString();
															this.dataGridView2.Rows[num2].Cells[14].Value = Dt.Rows[num2]["nRecID"].ToString();
															// SetCellEndEdit is called on column 8 for each row
															// once its values are in place.
															this.SetCellEndEdit(8, num2);
														}
														this.dataGridView2.Rows[i].Cells[0].Value = i + 1;
													}
												}
												else
												{
													// CapitalI writes into two fixed rows, so the grid
													// must already hold both. Row 0 column 2 gets
													// nWorkingCap and row 1 column 2 gets nFixedAsset.
													bool flag27 = this.GrdType == "CapitalI";
													if (flag27)
													{
														Dt = this.Con.Execute(string.Concat(new object[]
														{
															"Select * From tblcapitalgoodscapital  where  nCodeNo = '",
															Program.nCodeNo,
															"'and nFinYear ='",
															Program.cFinYear,
															"'order by nRecID "
														}), "DATA");
														bool flag28 = Dt.Rows.Count > 0;
														if (flag28)
														{
															// Every record overwrites the same two cells, so
															// with several records the last one in nRecID order
															// is what stays shown.
															for (int num3 = 0; num3 < Dt.Rows.Count; num3++)
															{
																this.dataGridView2.Rows[0].Cells[2].Value = Dt.Rows[num3]["nWorkingCap"].ToString();
																this.dataGridView2.Rows[1].Cells[2].Value = Dt.Rows[num3]["nFixedAsset"].ToString();
															}
														}
													}
													else
													{
														// These twelve field types share tblquantitative,
														// selected by cFieldType equal to GrdType. They are
														// also scoped to Program.nPeriod and AuditReturnID.
														bool flag29 = this.GrdType == "OP" || this.GrdType == "PUR" || this.GrdType == "RECTR" || this.GrdType == "RECOTH" || this.GrdType == "SALEST" || this.GrdType == "INSALE" || this.GrdType == "SALEEX" || this.GrdType == "SALEIM" || this.GrdType == "SALEOUT" || this.GrdType == "MAN" || this.GrdType == "CPRO" || this.GrdType == "CPAC";
														if (flag29)
														{
															// Here the grid is emptied before the query rather
															// than after it.
															this.dataGridView2.Rows.Clear();
															Dt = this.Con.Execute(string.Concat(new object[]
															{
																"Select nRecID,nCommID, nQty, nValue From tblquantitative   where  nCodeNo = '",
																Program.nCodeNo,
																"'and nFinYear ='",
																Program.cFinYear,
																"'and nPeriod = '",
																Program.nPeriod,
																"' and nReturnID ='",
																this.AuditReturnID,
																"' and cFieldType ='",
																this.GrdType,
																"' order by nRecID "
															}), "DATA");
															bool flag30 = Dt.Rows.Count > 0;
															if (flag30)
															{
																i = Dt.Rows.Count;
																for (j = 0; j < Dt.Rows.Count; j++)
																{
																	this.dataGridView2.Rows.Add(new object[]
																	{
																		1
																	});
																	// nCommID goes in as a raw value, while quantity,
																	// value and nRecID are turned into text.
																	this.dataGridView2.Rows[j].Cells[1].Value = Dt.Rows[j]["nCommID"];
																	this.dataGridView2.Rows[j].Cells[2].Value = Dt.Rows[j]["nQty"].ToString();
																	this.dataGridView2.Rows[j].Cells[3].Value = Dt.Rows[j]["nValue"].ToString();
																	this.dataGridView2.Rows[j].Cells[6].Value = Dt.Rows[j]["nRecID"].ToString();
																	// Column 24 is passed to SetCellEndEdit for each
																	// loaded row.
																	this.SetCellEndEdit(24, j);
																}
																this.dataGridView2.Rows[i].Cells[0].Value = i + 1;
															}
														}
														else
														{
															// CS derives each commodity's closing quantity from
															// the other quantitative field types in one grouped
															// query. It then fetches the stored CS value and
															// record id separately for each commodity.
															bool flag31 = this.GrdType == "CS";
															if (flag31)
															{
																// The sum adds nQTY for inflow types and subtracts
																// it for SALEST, InSale, SaleEx, SaleIm, Saleout,
																// Man, CPRO, CPAC and DIS. Types beginning with Q
																// and the CS rows themselves are excluded. For
																// example, OP 100, PUR 50 and SALEST 30 for one
																// commodity and cType give 100 + 50 - 30 = 120.
																Dt = this.Con.Execute(string.Concat(new object[]
																{
																	"select nCommID,cType,cFieldType,sum(nQTY*(if(cFieldType in ('SALEST','InSale','SaleEx','SaleIm','Saleout','Man','CPRO','CPAC','DIS'),-1,1))) nQTY,sum(nValue*if(cFieldType='CS',1,0)) cVal from tblquantitative   Where nCodeNo= ",
																	Program.nCodeNo,
																	" and nFinYear = ",
																	Program.cFinYear,
																	" and nPeriod =",
																	Program.nPeriod,
																	" and nReturnID = ",
																	this.AuditReturnID,
																	"  and left(cFieldType,1)!='Q' and cFieldType<>'CS' Group by nCommID,cType order by nRecID"
																}), "tblquantitative");
																bool flag32 = Dt.Rows.Count > 0;
																if (flag32)
																{
																	// Adds as many blank rows as there are commodity
																	// groups in one call, then fills rows from index 0
																	// onward. The grid is not cleared first, so these
																	// writes land in its first rows.
																	this.dataGridView2.Rows.Add(Dt.Rows.Count);
																	for (int num4 = 0; num4 < Dt.Rows.Count; num4++)
																	{
																		// Column 0 gets a 1-based serial, so the third group
																		// shows 3.
																		this.dataGridView2[0, num4].Value = num4 + 1;
																		this.dataGridView2[1, num4].Value = Dt.Rows[num4]["nCommID"];
																		this.dataGridView2[2, num4].Value = Dt.Rows[num4]["nQTY"];
																		// The closing value is not taken from the grouped
																		// query. It is read from the CS row with the same
																		// commodity and cType, which is also filtered by
																		// Program.nOfficeID.
																		string argument = this.Con.ExecuteResult(string.Concat(new object[]
																		{
																			"Select nValue from tblquantitative where nCodeNo= ",
																			Program.nCodeNo,
																			" and nFinYear = ",
																			Program.cFinYear,
																			" and nPeriod =",
																			Program.nPeriod,
																			" and nReturnID = ",
																			this.AuditReturnID,
																			" and nOfficeID = ",
																			Program.nOfficeID,
																			" and cFieldType='CS' and nCommID=",
																			Dt.Rows[num4]["nCommID"],
																			" and cType='",
																			Dt.Rows[num4]["cType"],
																			"'"
																		}));
																		this.dataGridView2[3, num4].Value = argument;
																		// A second single-value lookup on the same filter
																		// returns that CS row's nRecID for column 5.
																		string argument2 = this.Con.ExecuteResult(string.Concat(new object[]
																		{
																			"Select nRecID from tblquantitative where nCodeNo= ",
																			Program.nCodeNo,
																			" and nFinYear = ",
																			Program.cFinYear,
																			" and nPeriod =",
																			Program.nPeriod,
																			" and nReturnID = ",
																			this.AuditReturnID,
																			" and nOfficeID = ",
																			Program.nOfficeID,
																			" and cFieldType='CS' and nCommID=",
																			Dt.Rows[num4]["nCommID"],
																			" and cType='",
																			Dt.Rows[num4]["cType"],
																			"'"
																		}));
																		this.dataGridView2[5, num4].Value = argument2;
																	}
																}
															}
															else
															{
																// PurchaseDetail and SalesDetails reuse the prepared
																// grid rows. They read VAT, non-VAT and exempt
																// amounts from tblturnoverdetails by cTableID and
																// the row key in column 0.
																bool flag33 = this.GrdType == "PurchaseDetail" || this.GrdType == "SalesDetails";
																if (flag33)
																{
																	// Rows 0 through Count - 2 are looked up, one query
																	// each. The key is written without quotes, so column
																	// 0 must hold a number.
																	for (j = 0; j < this.dataGridView2.Rows.Count - 1; j++)
																	{
																		Dt = this.Con.Execute(string.Concat(new object[]
																		{
																			"Select * From tblturnoverdetails  where  nCodeNo = '",
																			Program.nCodeNo,
																			"' and nFinYear = '",
																			Program.cFinYear,
																			"'  and cTableID = '",
																			this.GrdType,
																			"' and cRowId = ",
																			this.dataGridView2.Rows[j].Cells[0].Value,
																			" order by cRowId "
																		}), "DATA");
																		bool flag34 = Dt.Rows.Count > 0;
																		if (flag34)
																		{
																			this.dataGridView2.Rows[j].Cells[2].Value = Dt.Rows[0]["nVatGoods"].ToString();
																			this.dataGridView2.Rows[j].Cells[3].Value = Dt.Rows[0]["nNonVatGoods"].ToString();
																			this.dataGridView2.Rows[j].Cells[4].Value = Dt.Rows[0]["nExemptGoods"].ToString();
																			this.dataGridView2.Rows[j].Cells[7].Value = Dt.Rows[0]["nRecID"].ToString();
																			this.SetCellEndEdit(4, j);
																		}
																	}
																}
																else
																{
																	// Four sections share tbltaxpayable, split by
																	// cTableID. They list commodity and turnover, with
																	// nRecID in column 9.
																	bool flag35 = this.GrdType == "RegisteredDealer" || this.GrdType == "UnderUPVAT" || this.GrdType == "UnderUPVATAct" || this.GrdType == "UnderUPVATAct2008";
																	if (flag35)
																	{
																		Dt = this.Con.Execute(string.Concat(new object[]
																		{
																			"select * from tbltaxpayable where nCodeNo= '",
																			Program.nCodeNo,
																			"' and nFinYear='",
																			Program.cFinYear,
																			"'and cTableID = '",
																			this.GrdType,
																			"' order by nRecId "
																		}), "DATA");
																		this.dataGridView2.Rows.Clear();
																		bool flag36 = Dt.Rows.Count > 0;
																		if (flag36)
																		{
																			i = Dt.Rows.Count;
																			for (int num5 = 0; num5 < Dt.Rows.Count; num5++)
																			{
																				this.dataGridView2.Rows.Add(new object[]
																				{
																					1
																				});
																				this.dataGridView2.Rows[num5].Cells[1].Value = Dt.Rows[num5]["nCommID"];
																				this.dataGridView2.Rows[num5].Cells[2].Value = Dt.Rows[num5]["nTurnOver"].ToString();
																				this.dataGridView2.Rows[num5].Cells[9].Value = Dt.Rows[num5]["nRecID"].ToString();
																				// SetCellEndEdit runs on columns 1 and 2 of each
																				// loaded row.
																				this.SetCellEndEdit(1, num5);
																				this.SetCellEndEdit(2, num5);
																			}
																		}
																		// Called with column 0 after the refill, whether or
																		// not any record came back.
																		ClsCommon.SetReIndex(this.dataGridView2, 0);
																	}
																	else
																	{
																		// UnderCST reads the same tbltaxpayable table but
																		// with its own layout: commodity, particular,
																		// turnover and rate, with nRecID in column 8.
																		bool flag37 = this.GrdType == "UnderCST";
																		if (flag37)
																		{
																			Dt = this.Con.Execute(string.Concat(new object[]
																			{
																				"Select * From tbltaxpayable where  nCodeNo = '",
																				Program.nCodeNo,
																				"' and nFinYear = '",
																				Program.cFinYear,
																				"' and cTableID = '",
																				this.GrdType,
																				"' order by nRecID "
																			}), "DATA");
																			this.dataGridView2.Rows.Clear();
																			bool flag38 = Dt.Rows.Count > 0;
																			if (flag38)
																			{
																				i = Dt.Rows.Count;
																				for (int num6 = 0; num6 < Dt.Rows.Count; num6++)
																				{
																					this.dataGridView2.Rows.Add(new object[]
																					{
																						1
																					});
																					this.dataGridView2.Rows[num6].Cells[1].Value = Dt.Rows[num6]["nCommID"];
																					this.dataGridView2.Rows[num6].Cells[2].Value = Dt.Rows[num6]["cParticular"];
																					this.dataGridView2.Rows[num6].Cells[3].Value = Dt.Rows[num6]["nTurnOver"];
																					// The rate is shown as the field's text followed by
																					// "%", so a stored 5 shows as 5%.
																					this.dataGridView2.Rows[num6].Cells[4].Value = Dt.Rows[num6]["nRate"] + "%";
																					this.dataGridView2.Rows[num6].Cells[8].Value = Dt.Rows[num6]["nRecID"];
																					this.SetCellEndEdit(4, num6);
																				}
																			}
																			// Same ClsCommon.SetReIndex call as the other
																			// tbltaxpayable sections, run even when the grid
																			// stays empty.
																			ClsCommon.SetReIndex(this.dataGridView2, 0);
																		}
																		else
																		{
																			// WorksContract and UnderCSTAct1965 read
																			// tbltaxpayable1, where each record is shown either
																			// with its plain turnover or with its C-form
																			// turnover.
																			bool flag39 = this.GrdType == "WorksContract" || this.GrdType == "UnderCSTAct1965";
																			if (flag39)
																			{
																				Dt = this.Con.Execute(string.Concat(new object[]
																				{
																					"Select * From tbltaxpayable1 where  nCodeNo = '",
																					Program.nCodeNo,
																					"' and nFinYear = '",
																					Program.cFinYear,
																					"' and cTableID = '",
																					this.GrdType,
																					"' order by nRecID "
																				}), "DATA");
																				this.dataGridView2.Rows.Clear();
																				bool flag40 = Dt.Rows.Count > 0;
																				if (flag40)
																				{
																					i = Dt.Rows.Count;
																					for (int num7 = 0; num7 < Dt.Rows.Count; num7++)
																					{
																						this.dataGridView2.Rows.Add(new object[]
																						{
																							1
																						});
																						this.dataGridView2.Rows[num7].Cells[1].Value = Dt.Rows[num7]["nCommID"];
																						this.dataGridView2.Rows[num7].Cells[2].Value = Dt.Rows[num7]["nRate"] + "%";
																						// A record whose nTurnOver text is exactly "0" is
																						// shown as Against C Form, with nTurnOverC as the
																						// amount. Any other text, including empty, is shown
																						// as Without C Form with nTurnover. For example,
																						// nTurnOver 0 and nTurnOverC 5000 gives Against C
																						// Form, 5000.
																						bool flag41 = Dt.Rows[num7]["nTurnOver"].ToString() == "0";
																						if (flag41)
																						{
																							this.dataGridView2.Rows[num7].Cells[3].Value = "Against C Form";
																							this.dataGridView2.Rows[num7].Cells[4].Value = Dt.Rows[num7]["nTurnOverC"].ToString();
																						}
																						else
																						{
																							this.dataGridView2.Rows[num7].Cells[3].Value = "Without C Form";
																							this.dataGridView2.Rows[num7].Cells[4].Value = Dt.Rows[num7]["nTurnover"].ToString();
																						}
																						this.dataGridView2.Rows[num7].Cells[8].Value = Dt.Rows[num7]["nRecID"].ToString();
																						this.SetCellEndEdit(4, num7);
																					}
																					// Serial for the trailing row, as in the other list
																					// sections.
																					this.dataGridView2.Rows[i].Cells[0].Value = i + 1;
																				}
																			}
																			else
																			{
																				// CompositionMoney lists every tbltaxpayablecom
																				// record of the code and year, with no cTableID
																				// filter.
																				bool flag42 = this.GrdType == "CompositionMoney";
																				if (flag42)
																				{
																					Dt = this.Con.Execute(string.Concat(new object[]
																					{
																						"Select * From tbltaxpayablecom  where  nCodeNo = '",
																						Program.nCodeNo,
																						"' and nFinYear = '",
																						Program.cFinYear,
																						"' order by nRecID  "
																					}), "DATA");
																					this.dataGridView2.Rows.Clear();
																					bool flag43 = Dt.Rows.Count > 0;
																					if (flag43)
																					{
																						i = Dt.Rows.Count;
																						for (int num8 = 0; num8 < Dt.Rows.Count; num8++)
																						{
																							this.dataGridView2.Rows.Add(new object[]
																							{
																								1
																							});
																							this.dataGridView2.Rows[num8].Cells[1].Value = Dt.Rows[num8]["cNature"].ToString();
																							this.dataGridView2.Rows[num8].Cells[2].Value = Dt.Rows[num8]["nTotalAmotRec"].ToString();
																							this.dataGridView2.Rows[num8].Cells[3].Value = Dt.Rows[num8]["cDeduction"].ToString();
																							this.dataGridView2.Rows[num8].Cells[4].Value = Dt.Rows[num8]["nAmtLiable"].ToString();
																							// The rate goes to column 5 with "%" appended, and
																							// SetCellEndEdit is then called on that column.
																							this.dataGridView2.Rows[num8].Cells[5].Value = Dt.Rows[num8]["nRate"] + "%";
																							this.dataGridView2.Rows[num8].Cells[9].Value = Dt.Rows[num8]["nRecID"].ToString();
																							this.SetCellEndEdit(5, num8);
																						}
																					}
																				}
																				else
																				{
																					// ITCT reuses the prepared rows and quotes the
																					// column 0 key. On rows with no saved record it
																					// blanks columns 2 and 4, so no earlier values
																					// remain there.
																					bool flag44 = this.GrdType == "ITCT";
																					if (flag44)
																					{
																						for (j = 0; j < this.dataGridView2.Rows.Count - 1; j++)
																						{
																							Dt = this.Con.Execute(string.Concat(new object[]
																							{
																								"Select * From tblturnoverdetails  where  nCodeNo = '",
																								Program.nCodeNo,
																								"' and nFinYear = '",
																								Program.cFinYear,
																								"' and cTableID = '",
																								this.GrdType,
																								"' and cRowId = '",
																								this.dataGridView2.Rows[j].Cells[0].Value,
																								"' order by cRowId "
																							}), "DATA");
																							bool flag45 = Dt.Rows.Count > 0;
																							if (flag45)
																							{
																								this.dataGridView2.Rows[j].Cells[2].Value = Dt.Rows[0]["nVatGoods"].ToString();
																								this.dataGridView2.Rows[j].Cells[4].Value = Dt.Rows[0]["nRecID"].ToString();
																							}
																							else
																							{
																								this.dataGridView2.Rows[j].Cells[2].Value = "";
																								this.dataGridView2.Rows[j].Cells[4].Value = "";
																							}
																						}
																						// Application.DoEvents lets pending window messages
																						// run before the two SetCellEndEdit calls that
																						// follow.
																						Application.DoEvents();
																						// SetCellEndEdit is called only on column 2 of rows
																						// 0 and 4, once after the loop rather than per row,
																						// so both of those rows must exist in the grid.
																						this.SetCellEndEdit(2, 0);
																						this.SetCellEndEdit(2, 4);
																					}
																					else
																					{
																						// FilingDetail lists filing records with period, due
																						// date and filing date, and nRecID in column 6.
																						bool flag46 = this.GrdType == "FilingDetail";
																						if (flag46)
																						{
																							Dt = this.Con.Execute(string.Concat(new object[]
																							{
																								"Select *  From tblFillingDetails where  nCodeNo = '",
																								Program.nCodeNo,
																								"' and nFinYear = '",
																								Program.cFinYear,
																								"' order by nRecID "
																							}), "DATA");
																							this.dataGridView2.Rows.Clear();
																							bool flag47 = Dt.Rows.Count > 0;
																							if (flag47)
																							{
																								i = Dt.Rows.Count;
																								for (int num9 = 0; num9 < Dt.Rows.Count; num9++)
																								{
																									this.dataGridView2.Rows.Add(new object[]
																									{
																										1
																									});
																									// Prefixing "0" lets an empty or null nPeriod
																									// convert to 0 instead of failing. A stored 7
																									// becomes "07" and then 7.
																									this.dataGridView2.Rows[num9].Cells[1].Value = Convert.ToInt32("0" + Dt.Rows[num9]["nPeriod"]);
																									this.dataGridView2.Rows[num9].Cells[2].Value = Dt.Rows[num9]["cFillingDueDate"].ToString();
																									this.dataGridView2.Rows[num9].Cells[3].Value = Dt.Rows[num9]["cFilingDate"].ToString();
																									this.dataGridView2.Rows[num9].Cells[6].Value = Dt.Rows[num9]["nRecID"].ToString();
																								}
																							}
																						}
																						else
																						{
																							// PaymentDetail joins tblPayDetails with tbllistfill
																							// entries of cType 'Period'. A payment whose nPeriod
																							// has no such entry is left out by the join.
																							bool flag48 = this.GrdType == "PaymentDetail";
																							if (flag48)
																							{
																								Dt = this.Con.Execute(string.Concat(new object[]
																								{
																									"Select cPayDueDate,cPayDate,nPayAmt,cTCNo, cBankName,cBranch,nRecID, b.nID  as 'nID' From tblPayDetails as a ,tbllistfill as b  where  nCodeNo = '",
																									Program.nCodeNo,
																									"' and nFinYear = '",
																									Program.cFinYear,
																									"' and a.nPeriod = b.nID  and b.cType ='Period'  order by nRecID "
																								}), "DATA");
																								this.dataGridView2.Rows.Clear();
																								bool flag49 = Dt.Rows.Count > 0;
																								if (flag49)
																								{
																									i = Dt.Rows.Count;
																									for (int num10 = 0; num10 < Dt.Rows.Count; num10++)
																									{
																										this.dataGridView2.Rows.Add(new object[]
																										{
																											1
																										});
																										// Column 1 gets the matched list id, which equals
																										// the payment's nPeriod, as a raw value.
																										this.dataGridView2.Rows[num10].Cells[1].Value = Dt.Rows[num10]["nID"];
																										this.dataGridView2.Rows[num10].Cells[2].Value = Dt.Rows[num10]["cPayDueDate"].ToString();
																										this.dataGridView2.Rows[num10].Cells[3].Value = Dt.Rows[num10]["cPayDate"].ToString();
																										this.dataGridView2.Rows[num10].Cells[4].Value = Dt.Rows[num10]["nPayAmt"].ToString();
																										this.dataGridView2.Rows[num10].Cells[5].Value = Dt.Rows[num10]["cTCNo"].ToString();
																										this.dataGridView2.Rows[num10].Cells[6].Value = Dt.Rows[num10]["cBankName"].ToString();
																										this.dataGridView2.Rows[num10].Cells[7].Value = Dt.Rows[num10]["cBranch"].ToString();
																										this.dataGridView2.Rows[num10].Cells[10].Value = Dt.Rows[num10]["nRecID"].ToString();
																										// SetCellEndEdit runs on the amount column, 4, of
																										// each loaded payment row.
																										this.SetCellEndEdit(4, num10);
																									}
																								}
																							}
																							else
																							{
																								// ObservationN reads tbldescription without an order
																								// and copies the first record's description into
																								// column 0 of every row except the last. With no
																								// record, the rows stay as they are.
																								bool flag50 = this.GrdType == "ObservationN";
																								if (flag50)
																								{
																									Dt = this.Con.Execute(string.Concat(new object[]
																									{
																										"Select * From tbldescription  where  nCodeNo = '",
																										Program.nCodeNo,
																										"' and nFinYear = '",
																										Program.cFinYear,
																										"' and cTableID = '",
																										this.GrdType,
																										"'  "
																									}), "DATA");
																									for (j = 0; j < this.dataGridView2.Rows.Count - 1; j++)
																									{
																										bool flag51 = Dt.Rows.Count > 0;
																										if (flag51)
																										{
																											this.dataGridView2.Rows[j].Cells[0].Value = Dt.Rows[0]["cDescription"].ToString();
																										}
																									}
																								}
																								else
																								{
																									// FormXXXIIIA joins tbladjustments to the 'Period'
																									// list through nMonth, so column 2 holds that
																									// month's list id.
																									bool flag52 = this.GrdType == "FormXXXIIIA";
																									if (flag52)
																									{
																										Dt = this.Con.Execute(string.Concat(new object[]
																										{
																											"Select cOrderNo,nAmount,cYear ,nRecID ,b.nID  as 'nID' From tbladjustments as a ,tbllistfill as b where  nCodeNo = '",
																											Program.nCodeNo,
																											"' and nFinYear = '",
																											Program.cFinYear,
																											"' and a.nMonth = b.nID  and b.cType='Period' order by nRecID "
																										}), "DATA");
																										this.dataGridView2.Rows.Clear();
																										bool flag53 = Dt.Rows.Count > 0;
																										if (flag53)
																										{
																											i = Dt.Rows.Count;
																											for (int num11 = 0; num11 < Dt.Rows.Count; num11++)
																											{
																												this.dataGridView2.Rows.Add(new object[]
																												{
																													1
																												});
																												this.dataGridView2.Rows[num11].Cells[1].Value = Dt.Rows[num11]["cOrderNo"].ToString();
																												this.dataGridView2.Rows[num11].Cells[2].Value = Dt.Rows[num11]["nID"];
																												this.dataGridView2.Rows[num11].Cells[3].Value = Dt.Rows[num11]["nAmount"].ToString();
																												this.dataGridView2.Rows[num11].Cells[4].Value = Dt.Rows[num11]["cYear"].ToString();
																												this.dataGridView2.Rows[num11].Cells[7].Value = Dt.Rows[num11]["nRecID"].ToString();
																											}
																										}
																									}
																									else
																									{
																										// FormXXXI lists tbltdsdetailsxxxi records: dealer
																										// name, address, contact, date, amount and form
																										// number, with nRecID in column 9.
																										bool flag54 = this.GrdType == "FormXXXI";
																										if (flag54)
																										{
																											Dt = this.Con.Execute(string.Concat(new object[]
																											{
																												"Select * From tbltdsdetailsxxxi  where  nCodeNo = '",
																												Program.nCodeNo,
																												"' and nFinYear = '",
																												Program.cFinYear,
																												"' order by nRecID "
																											}), "DATA");
																											this.dataGridView2.Rows.Clear();
																											bool flag55 = Dt.Rows.Count > 0;
																											if (flag55)
																											{
																												i = Dt.Rows.Count;
																												for (int num12 = 0; num12 < Dt.Rows.Count; num12++)
																												{
																													this.dataGridView2.Rows.Add(new object[]
																													{
																														1
																													});
																													this.dataGridView2.Rows[num12].Cells[1].Value = Dt.Rows[num12]["cDealerName"].ToString();
																													this.dataGridView2.Rows[num12].Cells[2].Value = Dt.Rows[num12]["cAddress"].ToString();
																													this.dataGridView2.Rows[num12].Cells[3].Value = Dt.Rows[num12]["cContactNo"].ToString();
																													this.dataGridView2.Rows[num12].Cells[4].Value = Dt.Rows[num12]["cDate"].ToString();
																													this.dataGridView2.Rows[num12].Cells[5].Value = Dt.Rows[num12]["nTDSAmt"].ToString();
																													this.dataGridView2.Rows[num12].Cells[6].Value = Dt.Rows[num12]["cFormNo"].ToString();
																													this.dataGridView2.Rows[num12].Cells[9].Value = Dt.Rows[num12]["nRecID"].ToString();
																												}
																											}
																										}
																										else
																										{
																											// The six verification sections run no query here.
																											// Each one passes the grid to its own ClA method,
																											// and all of them then call GetData.
																											bool flag56 = this.GrdType == "VerificationOfPurchase" || this.GrdType == "VerOpeningClosingStock" || this.GrdType == "VerificationOfSales" || this.GrdType == "CompOfITCRITC" || this.GrdType == "VerOfPurchasesITC" || this.GrdType == "VerOfReturnCST1956";
																											if (flag56)
																											{
																												bool flag57 = this.GrdType == "VerOpeningClosingStock";
																												if (flag57)
																												{
																													// Each check below is independent, but GrdType can
																													// equal only one of these texts, so exactly one ClA
																													// method runs before GetData.
																													this.ClA.VerOpeningClocingStock(this.dataGridView2);
																												}
																												bool flag58 = this.GrdType == "VerificationOfPurchase";
																												if (flag58)
																												{
																													this.ClA.VerOfPurchase(this.dataGridView2);
																												}
																												bool flag59 = this.GrdType == "VerificationOfSales";
																												if (flag59)
																												{
																													this.ClA.VerOfSale(this.dataGridView2);
																												}
																												bool flag60 = this.GrdType == "VerOfPurchasesITC";
																												if (flag60)
																												{
																													this.ClA.VerOfPurITC(this.dataGridView2);
																												}
																												bool flag61 = this.GrdType == "CompOfITCRITC";
																												if (flag61)
																												{
																													this.ClA.VerOfPurITCRITC(this.dataGridView2);
																												}
																												bool flag62 = this.GrdType == "VerOfReturnCST1956";
																												if (flag62)
																												{
																													this.ClA.VerOfReturn1956(this.dataGridView2);
																												}
																												this.GetData();
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

        #endregion
    }
}
