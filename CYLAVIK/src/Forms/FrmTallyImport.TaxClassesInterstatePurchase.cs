/*
 * Turns tax-classification names from an imported accounting XML export into purchase and sale
 * classes with ledger details, and fills GrdTallyImport3 with inter-state purchase vouchers.
 * TransInterstatePurchase loads the file into a DataSet and may replace its default table and
 * column names with values from tblTAGSeeting. For each voucher it finds the matching ledger
 * entries and uses GetTypeOfPurchase on the second entry's classification to keep only inter-state
 * purchases. For those it adds a grid row filled through GetISPurInfo, but only when the voucher
 * date falls inside the period from ClsCommon. The lookup helpers are string switches that give
 * empty strings and zero rates for names they don't know.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;

namespace CYLAVIK.Forms
{
	public partial class FrmTallyImport : System.Windows.Forms.Form
	{
		/// <summary>
		/// Matching is exact, so case, spacing and punctuation must be identical. Every other
		/// value, including an empty string, counts as a local purchase.
		/// </summary>
		private ePurchaseClass GetTypeOfPurchase(string Stype)
		{

			// "Interstate Purchases @ 4%" (no hyphen) and "Inter-State Purchases" are listed
			// separately because only the exact text matches.
			if (Stype == "Consignment/Branch Transfer Inward" || Stype == "Consignment/Branch Transfer Outward (Non VATable)" || Stype == "Imports" || Stype == "Inter-State Purchases" || Stype == "Consignment/Branch Transfer Inward (Non VATable)" || Stype == "Interstate Purchases @ 4%")
			{
				return ePurchaseClass.enumInterState;
			}
			else
			{
				// purchase is from same state
				return ePurchaseClass.enumLocal;
			}
		}

		/// <summary>
		/// Walks the voucher's ledger-entry lists and returns at the first TAXCLASSIFICATIONNAME
		/// element that has content. An earlier local entry therefore wins over a later inter-state
		/// one, and enumNone means no usable classification was found.
		/// </summary>
		private eSaleClass GetClassOfSale(System.Xml.XmlNode vnode)
		{
			// function used to decide whether a bill is inter-state or not 
			for (int i = 0; i < vnode.ChildNodes.Count; i++)
			{
				// Both list names are accepted because a voucher can carry its ledger entries
				// under either element.
				if (vnode.ChildNodes[i].Name == "ALLLEDGERENTRIES.LIST" || vnode.ChildNodes[i].Name == "LEDGERENTRIES.LIST")
				{
					for (int j = 0; j < vnode.ChildNodes[i].ChildNodes.Count; j++)
					{
						if (vnode.ChildNodes[i].ChildNodes[j].Name == "TAXCLASSIFICATIONNAME")
						{ //this attribute is present in both local & inter state
							// Both branches return, so this loop runs at most once. Its only
							// effect is to skip a TAXCLASSIFICATIONNAME element with no child
							// nodes (no text node), so the search moves on to later entries.
							for (int k = 0; k < vnode.ChildNodes[i].ChildNodes[j].ChildNodes.Count; k++)
							{

								// The test reads the whole element's InnerText, not the k-th
								// child. A name outside these six, such as "Output VAT @ 4%",
								// returns enumLocal.
								if ((vnode.ChildNodes[i].ChildNodes[j].InnerText == "Inter-State Sales" || vnode.ChildNodes[i].ChildNodes[j].InnerText == "Consignment/Branch Transfer Outward (Non VATable)" || vnode.ChildNodes[i].ChildNodes[j].InnerText == "Consignment/Branch Transfer Outward" || vnode.ChildNodes[i].ChildNodes[j].InnerText == "Exports" || vnode.ChildNodes[i].ChildNodes[j].InnerText == "Inter- State Sales - Exempted" || vnode.ChildNodes[i].ChildNodes[j].InnerText == "Sales in the Course of Import Into India"))
								{
									return eSaleClass.enumInterState;
								}
								else
								{
									return eSaleClass.enumLocal;
								}
							}
						}
					}
				}
			}
			// Reached when no ledger list has a TAXCLASSIFICATIONNAME with content, including
			// vouchers that have no ledger lists at all.
			return eSaleClass.enumNone;
		}

		/// <summary>
		/// Every out value is reset first so the method can return through the switch. An unknown
		/// classification leaves the group, ledger, goods type and deal type empty and the rate 0.
		/// Every known case sets the group to "Purchase Accounts".
		/// </summary>
		private void GetLocalPurInformation(string strTaxClass, out string strGroup, out string strLedger, out string strGoodsType, out string strDealType, out double RateofTx)
		{
			strGroup = "";
			strLedger = "";
			strGoodsType = "";
			strDealType = "";
			RateofTx = 0;
			switch (strTaxClass)
			{
				case "Input VAT @ 1%":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase - 1%";
					strGoodsType = "VAT";
					strDealType = "Registered";
					RateofTx = 1;
					break;
				// This label begins with a space, so it only matches an untrimmed input. "Input
				// VAT @ 12.5%" below gives the same ledger.
				case " Input Tax 12.50%":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase 12.50%";
					strGoodsType = "VAT";
					strDealType = "Registered";
					RateofTx = 12.50;
					break;
				case "Input VAT @ 12.5%":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase 12.50%";
					strGoodsType = "VAT";
					strDealType = "Registered";
					RateofTx = 12.50;
					break;
				case "Purchases @ 20% (Non VATable)":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase 20% Non VAT";
					strGoodsType = "Non VAT";
					strDealType = "Registered";
					RateofTx = 1;
					break;
				case "Purchases @ 21% (Non VATable)":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase 21% Non VAT";
					strGoodsType = "Non VAT";
					strDealType = "Registered";
					RateofTx = 21;
					break;
				case "Purchases @ 26% (Non VATable)":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase 26% Non VAT";
					strGoodsType = "Non VAT";
					strDealType = "Registered";
					RateofTx = 26;
					break;
				case "Purchases @ 32.5% (Non VATable)":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase 32.50% Non VAT";
					strGoodsType = "Non VAT";
					strDealType = "Registered";
					RateofTx = 26;
					break;
				case "Input VAT @ 4%":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase 4%";
					strGoodsType = "VAT";
					strDealType = "Registered";
					RateofTx = 4;
					break;
				case "Purchases @ 4% (Non VATable)":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase 4% Non VATABLE";
					strGoodsType = "Non VAT";
					strDealType = "Registered";
					RateofTx = 4;
					break;
				case "Purchases - Capital Goods @ 12.5%":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase  Capital Goods 12.5%";
					strGoodsType = "Capital Goods";
					strDealType = "Registered";
					RateofTx = 12.5;
					break;
				case "Purchases - Capital Goods @ 4%":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase Capital Goods 4%";
					strGoodsType = "Capital Goods";
					strDealType = "Registered";
					RateofTx = 4;
					break;
				case "Purchases - Exempt":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase- Exempt";
					strGoodsType = "Exempt";
					strDealType = "Registered";
					RateofTx = 0;
					break;
				case "Purchases - Exempt (Non VATable)":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase- Exempt Non VATABLE";
					strGoodsType = "Exempt";
					strDealType = "Registered";
					RateofTx = 0;
					break;
				case "Purchase From Ex. UP (Non VATable)":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase- Ex Up Non VATABLE";
					strGoodsType = "Non VAT";
					strDealType = "Registered";
					RateofTx = 0;
					break;
				// Unregistered-dealer cases set the deal type to "Non Registered". All other cases
				// in this switch use "Registered".
				case "Purchases - From Unregistered Dealers":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase- From Unregistered Dealer";
					strGoodsType = "Exempt";
					strDealType = "Non Registered";
					RateofTx = 0;
					break;
				case "Purchases - Others":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase- Other";
					strGoodsType = "VAT";
					strDealType = "Registered";
					RateofTx = 0;
					break;
				case "Purchases - Others (Non VATable)":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase- Other Non VAT";
					strGoodsType = "Non VAT";
					strDealType = "Registered";
					RateofTx = 1;
					break;
				case "Purchase From URDs - Taxable Goods @ 12.5%":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase - URD Taxable 12.50%";
					strGoodsType = "VAT";
					strDealType = "Non Registered";
					RateofTx = 12.5;
					break;
				case "Purchase From URDs - Taxable Goods @ 4%":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase URD Taxable 4%";
					strGoodsType = "VAT";
					strDealType = "Non Registered";
					RateofTx = 4;
					break;
				case "Purchase From URDs - Taxable Goods @ 1%":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase URD - Taxable Goods 1%";
					strGoodsType = "VAT";
					strDealType = "Non Registered";
					RateofTx = 1;
					break;
				case "Purchase From URDs - Non Taxable Goods @ 32.5%":
					strGroup = "Purchase Accounts";
					strLedger = "Pur - Non VAT Goods 32.50%";
					strGoodsType = "Non VAT";
					strDealType = "Non Registered";
					RateofTx = 32.5;
					break;
				case "Purchase From URDs - Non Taxable Goods @ 26%":
					strGroup = "Purchase Accounts";
					strLedger = "Pur- URD Non VAT 26%";
					strGoodsType = "Non VAT";
					strDealType = "Non Registered";
					RateofTx = 26;
					break;
				case "Purchase From URDs - Non Taxable Goods @ 20%":
					strGroup = "Purchase Accounts";
					strLedger = "Pur- URO Non VAT 20%";
					strGoodsType = "Non VAT";
					strDealType = "Non Registered";
					RateofTx = 20;
					break;
				case "Purchase From URDs - Non Taxable Goods @ 21%":
					strGroup = "Purchase Accounts";
					strLedger = "Pur - URO Non VAT 21%";
					strGoodsType = "Non VAT";
					strDealType = "Non Registered";
					RateofTx = 21;
					break;
                // The "(Addl.Tax @ 1% Applicable)" suffix is part of the key. This method never
                // parses the additional rate, unlike the sale helpers.
                case "Input VAT @ 4% (Addl.Tax @ 1% Applicable)":
                    strGroup = "Purchase Accounts";
					strLedger = "Pur - URO Non VAT 4%";
					strGoodsType = "VAT";
					strDealType = "Registered";
					RateofTx = 4;
					break;


			}
		}

		/// <summary>
		/// Works in three steps, in this order. First the switch fills known names. Then keyword
		/// tests on the name overwrite the goods type. Last, an "Addl" name overwrites AddRate with
		/// a number parsed from the text.
		/// </summary>
		private void GetLocalSaleInformation(string strTaxClass, out string strGroup, out string strLedger, out string strGoodsType, out double RateofTx, out double AddRate)
		{
			strGroup = "";
			strLedger = "";
			strGoodsType = "";

			RateofTx = 0;
			AddRate = 0;
			// The switch needs an exact match. For an unknown name the group and ledger stay empty
			// and both rates stay 0, but the goods type can still be set by the keyword tests
			// below.
			switch (strTaxClass)
			{
				case "Output VAT @ 12.5%":
					strGroup = "Duties & Taxes";
					strLedger = "Output VAT 12.50%";
					strGoodsType = "VAT";
					RateofTx = 12.5;
					AddRate = 0;
					break;
				case "Output VAT @ 1%":
					strGroup = "Sales Accounts";
					strLedger = "Sales 1%";
					strGoodsType = "VAT";
					RateofTx = 1;
					AddRate = 0;
					break;
				case "Output Tax @ 21% (Non VATable)":
					strGroup = "Sales Accounts";
					strLedger = "Sales 21% Non VATable";
					strGoodsType = "Non VAT";
					RateofTx = 21;
					AddRate = 0;
					break;
				case "Output Tax @ 26% (Non VATable)":
					strGroup = "Sales Accounts";
					strLedger = "Sales 26% Non VATable";
					strGoodsType = "Non VAT";
					RateofTx = 26;
					AddRate = -1;
					break;
				case "Output Tax @ 32.5% (Non VATable)":
					strGroup = "Sales Accounts";
					strLedger = "Sales 32.5% Non VATABLE";
					strGoodsType = "Non VAT";
					RateofTx = 32.50;
					AddRate = -1;
					break;
				case "Output VAT @ 4%":
					strGroup = "Sales Accounts";
					strLedger = "Sales 4%";
					strGoodsType = "VAT";
					RateofTx = 4;
					AddRate = -1;
					break;
				case "Output Tax @ 4% (Non VATable)":
					strGroup = "Sales Accounts";
					strLedger = "Sales 4% Non VATABLE";
					strGoodsType = "Non VAT";
					RateofTx = 4;
					AddRate = 0;
					break;
				case "Sales - Exempt":
					strGroup = "Sales Accounts";
					strLedger = "Sales- Exempt";
					strGoodsType = "Exempt";
					RateofTx = 0;
					AddRate = 0;
					break;
				case "Sales - Exempt (Non VATable)":
					strGroup = "Sales Accounts";
					strLedger = "Sales - Exempt Non VAT";
					strGoodsType = "Exempt";
					RateofTx = 0;
					AddRate = 0;
					break;
				case "Output Tax @ 20% (Non VATable)":
					strGroup = "Sales Accounts";
					strLedger = "Sales - Non Vat Goods-20%";
					strGoodsType = "Non VAT";
					RateofTx = 20;
					AddRate = 0;
					break;
				case "Sales - Others":
					strGroup = "Sales Accounts";
					strLedger = "Sales - Others";
					strGoodsType = "VAT";
					RateofTx = 0;
					AddRate = 0;
					break;
				case "Sales - Others (Non VATable)":
					strGroup = "Sales Accounts";
					strLedger = "Sales - Other Non VATable";
					strGoodsType = "Non VAT";
					RateofTx = 0;
					AddRate = 0;
					break;
				case "Output VAT (Retail) @ 1%":
					strGroup = "Sales Accounts";
					strLedger = "Sales Retail 1%";
					strGoodsType = "VAT";
					RateofTx = 1;
					AddRate = 0;
					break;
				case "Output VAT (Retail) @ 12.5%":
					strGroup = "Sales Accounts";
					strLedger = "Sales Retail 12.50%";
					strGoodsType = "VAT";
					RateofTx = 12.5;
					AddRate = -1;
					break;
				case "Output VAT (Retail) @ 4%":
					strGroup = "Sales Accounts";
					strLedger = "Sales Retail 4%";
					strGoodsType = "VAT";
					RateofTx = 4;
					AddRate = -1;
					break;
				case "Sales - Tax Paid Turnover (Non VATable)":
					strGroup = "Sales Accounts";
					strLedger = "Sales - Tax Paid Turnover Non VAT";
					strGoodsType = "VAT";
					RateofTx = 0;
					AddRate = 0;
					break;
				case "Sales - Zero Rated":
					strGroup = "Sales Accounts";
					strLedger = "Sales - Zero Rated";
					strGoodsType = "VAT";
					RateofTx = 0;

					AddRate = 0;
					break;
			}

			// Runs after the switch and overrides it. For example, "Sales - Tax Paid Turnover (Non
			// VATable)" gets "VAT" in the switch, has no "Exempt", but contains "Non", so it ends
			// as "Non VAT". The checks go Exempt, then Non, then VAT, so "Sales - Exempt (Non
			// VATable)" stays "Exempt".
			if (strTaxClass.Contains("Exempt"))
			{
				strGoodsType = "Exempt";
			}
			else if (strTaxClass.Contains("Non"))
			{
				strGoodsType = "Non VAT";
			}
			else if (strTaxClass.Contains("VAT"))
			{
				strGoodsType = "VAT";
			}

			// This applies to any name containing "Addl", whether or not the switch matched it.
			// The parsed value replaces the AddRate set by the switch.
			if (strTaxClass.Contains("Addl"))
			{
				// this is used to read the additional tax rate from
				// the tax classification

				string RateofExTextPar = string.Empty;
				string[] spl;
				// Needs at least two '@' characters, or spl[2] throws IndexOutOfRangeException.
				// For "Output VAT @ 4% (Addl.Tax @ 1% Applicable)" the parts are "Output VAT ", "
				// 4% (Addl.Tax " and " 1% Applicable)".
				spl = strTaxClass.Split('@');
				// Gathers every digit and '.' after the second '@', in order. From " 1%
				// Applicable)" it keeps "1". Digits later in that part would be joined on, for
				// example " 1% of 2" gives "12".
				for (int i = 0; i < spl[2].Length; i++)
				{
					if (char.IsDigit(spl[2][i]) || Convert.ToString(spl[2][i]) == ".")
					{
						if (Convert.ToString(spl[2][i]) == "%")
						{
							break;
						}
						RateofExTextPar = RateofExTextPar + Convert.ToString(spl[2])[i];
					}
				}
				// When no digits follow the second '@', AddRate becomes 0 and is not left at the
				// switch value.
				if (RateofExTextPar != string.Empty)
				{
					AddRate = System.Convert.ToDouble(RateofExTextPar);
				}
				else
				{
					AddRate = 0;
				}
			}
		}



		/// <summary>
		/// Same reset-then-switch pattern as the local helpers, with extra outputs for deal type
		/// and type of sale. Every case sets RateofTx to 0. For a name not listed, every string
		/// comes back empty and both rates 0.
		/// </summary>
		private void GetISSaleInfo(string strTaxClass, out string strGroup, out string strLedger, out string strGoodsType, out string strDeal, out string TypOfSale, out double RateofTx, out double AddRate)
		{
			strGroup = "";
			strLedger = "";
			strGoodsType = "";
			RateofTx = 0;
			strDeal = "";
			TypOfSale = "";
			AddRate = 0;
			switch (strTaxClass)
			{
				case "Inter-State Sales":
					strGroup = "Sales Accounts";
					strLedger = "Inter State Sales";
					strGoodsType = "VAT";
					strDeal = "Registered";
					TypOfSale = "Sales Outside The State";
					RateofTx = 0;
					AddRate = -1;
					break;
				// Branch and consignment transfers and import/export cases leave strDeal empty.
				// Only the plain inter-state and CST cases set "Registered".
				case "Consignment/Branch Transfer Outward (Non VATable)":
					strGroup = "Sales Accounts";
					strLedger = "Sales- Consignemt Branch Transfer (Non VAT)";
					strGoodsType = "Non VAT";
					strDeal = "";
					TypOfSale = "Branch/Consignment Transfer";
					RateofTx = 0;
					AddRate = 0;
					break;
				case "Consignment/Branch Transfer Outward":
					strGroup = "Sales Accounts";
					strLedger = "Inter State Sales";
					strGoodsType = "VAT";
					strDeal = "";
					TypOfSale = "Branch/Consignment Transfer";
					RateofTx = 0;
					AddRate = 0;
					break;
				case "Exports":
					strGroup = "Sales Accounts";
					strLedger = "Sales - Export";
					strGoodsType = "VAT";
					strDeal = "";
					TypOfSale = "In The Course Of Export u/s 5(1)";
					RateofTx = 0;
					AddRate = 0;
					break;
				case "Inter- State Sales - Exempted":
					strGroup = "Sales Accounts";
					strLedger = "Sales - Inter State Exempted";
					strGoodsType = "VAT";
					strDeal = "Registered";
					TypOfSale = "Sales Outside The State";
					RateofTx = 0;
					AddRate = -1;
					break;
				case "Sales in the Course of Import Into India":
					strGroup = "Sales Accounts";
					strLedger = "Sales- In the Course of import";
					strGoodsType = "VAT";
					strDeal = "";
					TypOfSale = "In The Course Of Import";
					RateofTx = 0;
					AddRate = 0;
					break;
				case "CST @ 4%":
					strGroup = "Sales Accounts";
					strLedger = "Inter State Sales";
					strGoodsType = "VAT";
					strDeal = "Registered";
					TypOfSale = "Sales Outside The State";
					RateofTx = 0;
					AddRate = -1;
					break;
			}

			// for addittional rate Text only
			if (strTaxClass.Contains("Addl"))
			{
				// this is used to read the additional tax rate from
				// the tax classification
				string RateofExTextPar = string.Empty;
				string[] spl;
				// Same extraction as in GetLocalSaleInformation. The second '@' must be present,
				// and the digits and dots after it become AddRate, or 0 if there are none.
				spl = strTaxClass.Split('@');
				for (int i = 0; i < spl[2].Length; i++)
				{
					if (char.IsDigit(spl[2][i]) || Convert.ToString(spl[2][i]) == ".")
					{
						if (Convert.ToString(spl[2][i]) == "%")
						{
							break;
						}
						RateofExTextPar = RateofExTextPar + Convert.ToString(spl[2])[i];
					}
				}
				if (RateofExTextPar != string.Empty)
				{
					AddRate = System.Convert.ToDouble(RateofExTextPar);
				}
				else
				{
					AddRate = 0;
				}
			}
		}

		/// <summary>
		/// Gives the grid text for an inter-state purchase classification. TypOfPur goes to grid
		/// column 4 and strGoodsType to column 10 in TransInterstatePurchase. An unknown name gives
		/// empty strings, which then show as blank cells.
		/// </summary>
		private void GetISPurInfo(string strTaxClass, out string strGroup, out string strLedger, out string strGoodsType, out string strDeal, out string TypOfPur, out double RateofTx, out double AddRate)
		{
			strGroup = "";
			strLedger = "";
			strGoodsType = "";
			RateofTx = 0;
			strDeal = "";
			TypOfPur = "";
			AddRate = 0;

			switch (strTaxClass)
			{
				case "Consignment/Branch Transfer Inward":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase- Consigment Branch Transfer Inward";
					strGoodsType = "VAT";
					strDeal = "Registered";
					TypOfPur = "In The Course Of Interstate Trade Or Commerce";
					RateofTx = 0;
					AddRate = -1;
					break;
				case "Consignment/Branch Transfer Inward (Non VATable)":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase- Consignment Branch Transfer Inward Non VA";
					strGoodsType = "Non VAT";
					strDeal = "Registered";
					TypOfPur = "In The Course Of Interstate Trade Or Commerce";
					RateofTx = 0;
					AddRate = -1;
					break;
				case "Imports":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase - Import";
					strGoodsType = "Exempt";
					strDeal = "Registered";
					TypOfPur = "In The Course Of Import";
					RateofTx = 0;
					AddRate = -1;
					break;
				case "Inter-State Purchases":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase- Inter State";
					strGoodsType = "VAT";
					strDeal = "Registered";
					TypOfPur = "In The Course Of Interstate Trade Or Commerce";
					RateofTx = 0;
					AddRate = -1;
					break;
				case "Interstate Purchases @ 4%":
					strGroup = "Purchase Accounts";
					strLedger = "Purchase- Inter State";
					strGoodsType = "VAT";
					strDeal = "Registered";
					TypOfPur = "In The Course Of Interstate Trade Or Commerce";
					RateofTx = 0;
					AddRate = -1;
					break;
			}
		}

		/// <summary>
		/// Clears GrdTallyImport3 and refills it from the XML at vPath, one row for each
		/// inter-state purchase voucher dated inside the current period. TranType is not read. Any
		/// exception ends the import and is shown in a message box, and the rows added before it
		/// stay in the grid.
		/// </summary>
		private void TransInterstatePurchase(string vPath, string TranType)
		{
			ClsCommon cCommon = new ClsCommon();

			string strGroup;
			string strLedger;
			string strGoodsType;
			string strDeal;
			string TypOfPur;
			// These out targets are overwritten by GetISPurInfo for each voucher that gets a row,
			// so their starting values are never shown.
			double RateofTx = 0;
			double AddRate = 0;
			try
			{
				// The grid is emptied before the file is read, so a file that fails to load leaves
				// an empty grid.
				GrdTallyImport3.Rows.Clear();
				DataSet oDataSet = new DataSet();
				DataTable DTTags = new DataTable();

				// Default element names used as DataSet table and column names. DataSet.ReadXml
				// creates one table per repeating element and links child rows to their parent
				// through generated "<Parent>_Id" columns, which is why names like VOUCHER_Id
				// appear here.
				string vchTag = "VOUCHER",
					ledgerTAG = "ALLLEDGERENTRIES.LIST",
					EffectDateTag = "EFFECTIVEDATE",
					RefTag = "REFERENCE",
					PartyTag = "PARTYNAME",
					TaxableValueTag = "VATASSESSABLEVALUE",
					TinTag = "BASICBUYERSSALESTAXNO",
					RateOfTaxNode = "BASICRATEOFINVOICETAX.LIST",
					strLedgerGuidId = "ALLLEDGERENTRIES.LIST_ID",
					strb9Rate = "BASICRATEOFINVOICETAX",
					LedgerValTag = "AMOUNT",
					vchGuidTag = "VOUCHER_Id",
					voucherIdTag = "TALLYMESSAGE_ID",
					strb7Rate = "RATEOFINVOICETAX",
					strb7RateString = "RATEOFINVOICETAX_Text",
					strRateGuidId7 = "RATEOFINVOICETAX.LIST_Id",
					strB7TinNo = "BUYERSSALESTAXNO",
					strb7TinText = "BUYERSSALESTAXNO_Text",
					strTaxClass = "TAXCLASSIFICATIONNAME",
					InventoryNode = "INVENTORYALLOCATIONS.LIST",
					itemTag = "STOCKITEMNAME",
					StrFormType = "CSTFORMISSUETYPE",
					StrFormNo = "CSTFORMISSUENUMBER",
					ItemNode = "ALLINVENTORYENTRIES.LIST",
					strUnitQty = "ACTUALQTY";

				// The overrides run only when tblTAGSeeting has rows. Each one reads a single cell
				// chosen by nRecID: cDefaultTable holds table names and cDefaultTag holds column
				// names.
				DTTags = Con.Execute("Select * From tblTAGSeeting", "DATATAG");

				if (DTTags.Rows.Count > 0)
				{
					string strVchNode = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 1"); //InventoryNode
					// An empty result keeps the default name, so a blank cell does not blank out a
					// tag.
					if (strVchNode != "")
						InventoryNode = strVchNode.Trim();

					string strItemNode = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 2");
					if (strItemNode != "")
						vchTag = strItemNode.Trim();

					string strBillNode = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 3");
					if (strBillNode != "")
						vchTag = strBillNode.Trim();

					string strLedgNode = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 4");
					if (strLedgNode != "")
						ledgerTAG = strLedgNode.Trim();

					string strPartyNode = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 5");
					if (strPartyNode != "")
						ledgerTAG = strPartyNode.Trim();

					string strTinNode = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 6");
					if (strTinNode != "")
						ItemNode = strTinNode.Trim();

					string strCstTypetNode = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 7");
					if (strCstTypetNode != "")
						ledgerTAG = strCstTypetNode.Trim();

					string strVchBillTagNode = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 8");
					if (strTinNode != "")
						RateOfTaxNode = strVchBillTagNode.Trim();

					string strVchBillNoNode = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 9");
					if (strTinNode != "")
						ItemNode = strVchBillNoNode.Trim();

					string strItemTag = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 1"); //itemTag
					if (strItemTag != "")
						itemTag = strItemTag.Trim();

					string strBillNoTag = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 2"); //RefTag
					if (strBillNoTag != "")
						RefTag = strBillNoTag.Trim();

					string strBillDateTag = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 3"); //EffectDateTag
					if (strBillDateTag != "")
						EffectDateTag = strBillDateTag.Trim();

					string strPartyTag = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 4"); //PartyTag
					if (strPartyTag != "")
						PartyTag = strPartyTag.Trim();

					string strTinTag = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 5"); //strTinTag
					if (strTinTag != "")
						TinTag = strTinTag.Trim();

					string strQtyTag = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 6");
					if (strQtyTag != "")
						strUnitQty = strQtyTag.Trim();

					string strValTag = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 7");
					if (strValTag != "")
						TaxableValueTag = strValTag.Trim();

					string strVchRateTag = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 8"); //RateOfTax
					if (strQtyTag != "")
						strb9Rate = strVchRateTag.Trim();

					string strVchRateNoTag = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 9");
					if (strValTag != "")
						strUnitQty = strVchRateNoTag.Trim();
				}


				int nIndx = 0;
				// Clearing before ReadXml keeps rows from any earlier load out of this DataSet.
				oDataSet.Clear();

				oDataSet.ReadXml(vPath);

				// The period bounds are turned into dd/MM/yyyy strings and later parsed back with
				// Convert.ToDateTime, so they are compared as dates, not as text.
				string dtpFrom = cCommon.GetDatePeriodFrom().ToString();
				dtpFrom = Convert.ToDateTime(dtpFrom).ToString("dd/MM/yyyy");
				string dtpTo = cCommon.GetDatePeriodTo().ToString();
				dtpTo = Convert.ToDateTime(dtpTo).ToString("dd/MM/yyyy");

				// Only the first voucher's VCHTYPE is checked. A file with no voucher rows throws
				// here, and the catch block below shows it.
				if ((oDataSet.Tables[vchTag].Rows[0]["VCHTYPE"].ToString() == "Purchase"))
				{
					int n = 0;
					// n indexes voucher rows, while nIndx only counts grid rows that are actually
					// added. This keeps the grid free of gaps when vouchers are skipped.
					while (n < oDataSet.Tables[vchTag].Rows.Count)
					{
						// This loop retries at most once with the other ledger table name. The
						// fallback stays in ledgerTAG for all later vouchers.
						while (true)
						{
							if (oDataSet.Tables.Contains(ledgerTAG))
							{
								// Selects this voucher's ledger entries with a non-empty AMOUNT.
								// The filter compares the ledger table's VOUCHER_Id column with
								// the voucher row's TALLYMESSAGE_ID value.
								DataRow[] dr = oDataSet.Tables[ledgerTAG].Select(vchGuidTag + ("=" + (oDataSet.Tables[vchTag].Rows[n][voucherIdTag] + (" and " + (LedgerValTag + "<>''")))));

								if (dr.Length > 0)
								{
									// The voucher's type is decided from the second matching
									// ledger entry (dr[1]), read by column ordinal from its
									// ItemArray.
									if ((GetTypeOfPurchase(dr[1].ItemArray[oDataSet.Tables[ledgerTAG].Columns[strTaxClass].Ordinal].ToString().Trim()) == ePurchaseClass.enumInterState))
									{
										if (dr.Length > 0)
										{
											// if true is inter state purchase
											string strDt = "";
											// EFFECTIVEDATE is expected as yyyyMMdd. For example,
											// "20140415" becomes "15/04/2014" through the
											// substrings at 6, 4 and 0.
											strDt = oDataSet.Tables[vchTag].Rows[n][EffectDateTag].ToString();
											strDt = strDt.ToString().Substring(6, 2) + "/" + strDt.ToString().Substring(4, 2) + "/" + strDt.ToString().Substring(0, 4);
											// Both bounds are inclusive. Vouchers outside the
											// period are skipped without a grid row and without
											// moving nIndx.
											if ((Convert.ToDateTime(strDt) >= Convert.ToDateTime(dtpFrom) && (Convert.ToDateTime(strDt) <= Convert.ToDateTime(dtpTo))))
											{
												// The row is added before any cell is filled. If a
												// later read throws, that row stays in the grid
												// partly filled.
												GrdTallyImport3.Rows.Add(1);
												// RptTally9 and RptTally7 pick which rate table is
												// used. With RptTally9 the rate rows are linked
												// through the third ledger entry's id. With
												// RptTally7 they are linked through the voucher id.
												if (this.RptTally9.Checked == true)
												{
													if (dr.Length > 2)
													{
														if (oDataSet.Tables.Contains(RateOfTaxNode))
														{
															if (oDataSet.Tables[ledgerTAG].Columns.Contains(strLedgerGuidId))
															{
																// DRRate9 and DRRate7 are form fields, not locals,
																// so when these conditions fail they keep whatever
																// they last held.
																DRRate9 = oDataSet.Tables[RateOfTaxNode].Select(strLedgerGuidId + "=" + dr[2].ItemArray[oDataSet.Tables[ledgerTAG].Columns[strLedgerGuidId].Ordinal].ToString() + " ");
															}
														}
													}

												}
												else if (this.RptTally7.Checked == true)
												{
													if (oDataSet.Tables.Contains(strb7Rate))
													{
														DRRate7 = oDataSet.Tables[strb7Rate].Select(strRateGuidId7 + "=" + oDataSet.Tables[vchTag].Rows[n][voucherIdTag].ToString() + " ");
													}
												}
												// Column 0 is a 1-based serial number taken from
												// nIndx, not the voucher index.
												GrdTallyImport3[0, nIndx].Value = (nIndx + 1).ToString();


												// The inventory row is read with the voucher index
												// n, so row n of the inventory table is paired with
												// voucher n.
												if (oDataSet.Tables.Contains(InventoryNode))
												{
													if (oDataSet.Tables[InventoryNode].Columns.Contains(itemTag))
														GrdTallyImport3[1, nIndx].Value = oDataSet.Tables[InventoryNode].Rows[n][itemTag].ToString() ?? "";
												}
												else
												{
													// Falls back to ALLINVENTORYENTRIES.LIST when the
													// configured inventory table is missing. The new
													// name stays in InventoryNode for later vouchers.
													InventoryNode = "ALLINVENTORYENTRIES.LIST";
													if (oDataSet.Tables[InventoryNode].Columns.Contains(itemTag))
														GrdTallyImport3[1, nIndx].Value = oDataSet.Tables[InventoryNode].Rows[n][itemTag].ToString() ?? "";
												}

												GrdTallyImport3[2, nIndx].Value = oDataSet.Tables[vchTag].Rows[n][RefTag].ToString() ?? "";
												GrdTallyImport3[3, nIndx].Value = Convert.ToDateTime(Convert.ToString(strDt ?? "")).ToString("dd/MM/yyyy");
												// The same trimmed classification used for the
												// inter-state test fills the goods type (column 10)
												// and the type of purchase (column 4).
												GetISPurInfo(dr[1].ItemArray[oDataSet.Tables[ledgerTAG].Columns[strTaxClass].Ordinal].ToString().Trim() ?? "", out strGroup, out strLedger, out strGoodsType, out strDeal, out TypOfPur, out RateofTx, out AddRate);

												GrdTallyImport3[4, nIndx].Value = TypOfPur;

												if (oDataSet.Tables[vchTag].Columns.Contains(StrFormType))
													GrdTallyImport3[5, nIndx].Value = oDataSet.Tables[vchTag].Rows[n][StrFormType].ToString() ?? ""; //Consolidated Form
												if (oDataSet.Tables[vchTag].Columns.Contains(StrFormNo))
													GrdTallyImport3[6, nIndx].Value = oDataSet.Tables[vchTag].Rows[n][StrFormNo].ToString() ?? ""; //CST FormNo



												GrdTallyImport3[10, nIndx].Value = strGoodsType;




												// If the party column is missing, PARTYLEDGERNAME is
												// tried instead. The new name stays in PartyTag for
												// later vouchers.
												if (oDataSet.Tables[vchTag].Columns.Contains(PartyTag))
													GrdTallyImport3[8, nIndx].Value = oDataSet.Tables[vchTag].Rows[n][PartyTag].ToString() ?? "";

												else
												{
													PartyTag = "PARTYLEDGERNAME";
													if (oDataSet.Tables[vchTag].Columns.Contains(PartyTag))
														GrdTallyImport3[8, nIndx].Value = oDataSet.Tables[vchTag].Rows[n][PartyTag].ToString() ?? "";
												}


												// With RptTally9 the buyer's tax number is read from
												// the voucher row. With RptTally7 it is read from
												// row n of the BUYERSSALESTAXNO table.
												if (RptTally9.Checked == true)
												{
													if (oDataSet.Tables[vchTag].Columns.Contains(TinTag))
														GrdTallyImport3[9, nIndx].Value = oDataSet.Tables[vchTag].Rows[n][TinTag].ToString() ?? "";
												}
												else if (this.RptTally7.Checked == true)
												{
													if (oDataSet.Tables[strB7TinNo].Columns.Contains(strb7TinText))
														GrdTallyImport3[9, nIndx].Value = oDataSet.Tables[strB7TinNo].Rows[n][strb7TinText].ToString() ?? "";
												}

												if (oDataSet.Tables.Contains(ItemNode))
												{
													if (oDataSet.Tables[ItemNode].Columns.Contains(strUnitQty))
														GrdTallyImport3[11, nIndx].Value = FindUnitsLett(oDataSet.Tables[ItemNode].Rows[n][strUnitQty].ToString() ?? "");
												}
												// Column 12 shows the second ledger entry's AMOUNT
												// after ClsCommon.val, with the sign removed by
												// Math.Abs.
												GrdTallyImport3[12, nIndx].Value = Math.Abs(ClsCommon.val(dr[1].ItemArray[oDataSet.Tables[ledgerTAG].Columns[LedgerValTag].Ordinal].ToString() ?? ""));

												if (RptTally9.Checked == true)
												{
													// Convert.ToString of a null array returns an empty
													// string, so this check only tests for null before
													// the first rate row is read.
													if (System.Convert.ToString(DRRate9) != "")
														GrdTallyImport3[13, nIndx].Value = DRRate9[0].ItemArray[oDataSet.Tables[RateOfTaxNode].Columns[strb9Rate].Ordinal].ToString().Trim() ?? "";
												}
												else if (this.RptTally7.Checked == true)
													if (System.Convert.ToString(DRRate7) != "")
														GrdTallyImport3[13, nIndx].Value = DRRate7[0].ItemArray[oDataSet.Tables[strb7Rate].Columns[strb7RateString].Ordinal].ToString().Trim() ?? "";


												// Column 14 is filled only when there is a third
												// ledger entry. Its amount is shown without sign in
												// the same way as column 12.
												if (dr.Length > 2)
												{
													GrdTallyImport3[14, nIndx].Value = Math.Abs(ClsCommon.val(dr[2].ItemArray[oDataSet.Tables[ledgerTAG].Columns[LedgerValTag].Ordinal].ToString() ?? ""));
												}
												// Moves to the next grid row only after all of this
												// voucher's cells are written.
												nIndx = nIndx + 1;

											}
										}
									}
								}
								break;
							}
							// Reached only when the current ledger table name is missing from the
							// DataSet. The loop then tries LEDGERENTRIES.LIST.
							ledgerTAG = "LEDGERENTRIES.LIST";
						}
						n = (n + 1);
					}
				}
				else
				{
					// Shown when the first voucher's VCHTYPE is not exactly "Purchase". No rows
					// are added in that case.
					MessageBox.Show("Invalid Transaction Xml File. Please Select Purchase Transaction Xml File ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				// A null-reference failure, for example from a missing table, is reported as an
				// invalid file by comparing its message text. Every other exception shows its own
				// message.
				if (ex.Message == "Object reference not set to an instance of an object.")
				{
					MessageBox.Show(" Invalid Transaction Xml File ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);

				}
				else
				{
					MessageBox.Show(ex.Message);
				}
			}
		}
	}
}
