/*
 * Defines the database schema for the client, return and form data that the rest of clsDataBase
 * reads and writes, in MySQL syntax (backtick identifiers, int(11), tinyint(4), longtext) over one
 * connection. CreatDB works through the tables one at a time. It creates each table if absent,
 * then passes its later columns to InsertColoum, so a database made before those columns existed
 * gets them too. Reference lists, the rules table and office data are filled once their tables
 * exist. Only when asked does it add demo rows and refresh Program.EnCode. No CREATE statement
 * here declares a primary key, unique key or index.
 */
namespace CYLAVIK.Classes {
    using System.Windows.Forms;
    using KDKWIN;
    using System;
    using Forms;
    using System.Data.Odbc;
    using ICSharpCode.SharpZipLib.Zip;

   
    internal partial class clsDataBase
    {

        /// <summary>
        /// Runs every schema statement in a fixed order, and each table's CREATE comes before any
        /// call that alters or fills that table. CREATE TABLE IF NOT EXISTS leaves an existing
        /// table exactly as it is, so a second run creates nothing new and sends the same column
        /// calls again. FillDummyData = true also builds the country table, fills the list and
        /// commodity tables, and inserts a demo client when tblClientMaster is empty. With false,
        /// only the schema steps, the rule fill, the office fill and the text update run. A failing
        /// Execute inside the method leaves everything after it unrun.
        /// </summary>
        public void CreatDB(DbConnection Con, bool FillDummyData)
        {
            // In MySQL, IF NOT EXISTS checks only the table name and not its columns, so an older
            // tblVATDBUserInfo keeps its old layout here. Columns that were added to the
            // definition later can reach such a table only through statements like the call that
            // follows.
            Con.Execute("CREATE TABLE if not exists tblVATDBUserInfo(cProdName varchar(100) Not Null,cSystemID Varchar(100) Not Null,cName Varchar(100) Not Null,cUserName Varchar(100) Not Null,cContactNo Varchar(100) Not Null,cLicKey Varchar(100) Not Null,cLicKeyNew text Not Null)");
            // cLicKeyNew already appears in the CREATE above, so a table made just now has it from
            // the start. The call is aimed at a tblVATDBUserInfo that existed before and was
            // skipped by IF NOT EXISTS.
            InsertColoum(Con, "tblVATDBUserInfo", "cLicKeyNew", "text Not Null", "");

            // The nIs… fields are TinyInt flags, and every date here, such as cDateOfFirstSale, is
            // stored as Varchar(10) text rather than a date type. The table has no nRecID, so
            // nCodeNo is the only column that ties a row to a client. Nothing in the schema stops
            // two rows from sharing one nCodeNo.
            Con.Execute("CREATE TABLE if not exists tblAddBusDetails (nCodeNo Int Not Null,  nIsWholeseller TinyInt Not Null,  nIsRetail TinyInt Not Null,  nIsManufacturer TinyInt Not Null,  nIsWorksContract TinyInt Not Null,  nIsHirePurchase TinyInt Not Null,  nIsImporter TinyInt Not Null,  nIsCommissionAgent TinyInt Not Null,  nIsTRGoods TinyInt Not Null,  nIsExporter TinyInt Not Null,  nIsOther TinyInt Not Null,  cOther Varchar(50) Not Null,  cBABrief Varchar(255) Not Null,  cDateOfCommOfBusiness Varchar(10) Not Null,  cDateOfFirstPurchase Varchar(10) Not Null,  cDateOfFirstSale Varchar(10) Not Null,  cWAMaintained Varchar(25) Not Null,  nAnnualEstimatedTurn Double Not Null,  nCapinKVAUPPCL Double Not Null,  nCapinKVASGen Double Not Null,  nCapinKVABoth Double Not Null,  nFSPowerGenerationUPPCL Double Not Null,  nFSPowerGenerationSGen Double Not Null,  nFSPowerGenerationBoth Double Not Null,  cCertificateNo Varchar(15) Not Null,  cCertificateDate Varchar(10) Not Null)");
            // Rows are told apart by nCodeNo plus nRecID. cRentPM is an Int despite its c prefix,
            // so the database stores only whole numbers in it. Names in this method do not always
            // match their column types, and the declared type is what counts.
            Con.Execute("CREATE TABLE if not exists tblAddBusPlace(nCodeNo Int Not Null,  nRecID Int Not Null,  cType varchar(75) Not Null,  cBldNoName varchar(75) Not Null,  cStreet varchar(75) Not Null,  cArea varchar(75) Not Null,  cCity varchar(75) Not Null,  cState varchar(75) Not Null,  nWOwned TinyInt Not Null,  cOwnerName varchar(75) Not Null,  cOwnerAddress varchar(255) Not Null,  cRentPM Int Not Null,  cDateOnRent varchar(10) Not Null)");
            // nFinYear is Varchar(10) text even though it starts with n, and the same holds for
            // most tables below. A year compares here as a string, so '10' sorts before '9'. In
            // MySQL, nMonth as a signed TinyInt holds values from -128 to 127.
            Con.Execute("CREATE TABLE if not exists tblAdjustments(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  cOrderNo Varchar(10) Not Null,  nMonth TinyInt Not Null,  nAmount Double Not Null,  cYear Varchar(10) Not Null)");
            // nCodeNo, nFinYear, nPeriod, nReturnID and nOfficeID form the column set that many
            // later tables repeat to tie a row to one client's return. Since there are no keys,
            // matching rows across tables depends on writers filling all five columns the same
            // way.
            Con.Execute("CREATE TABLE if not exists tblAdjXXXIII(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cOrderNo Varchar(15) Not Null,  cMonth Varchar(10) Not Null,  nAmt Double Not Null,  cYearFrom Varchar(10) Not Null)");
            // nFirmID and nConID are Int references by number. tblConsultant, created further
            // down, has an nRecID of the same type, and nothing in the schema enforces a link
            // between them. The nIsAct and nIsCh columns are TinyInt yes/no flags next to a
            // free-text cOther.
            Con.Execute("CREATE TABLE if not exists tblARPart1( nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nFirmID Int Not Null,  nConID Int Not Null,  cEntiNo Varchar(15) Not Null,  cAuditReportDate Varchar(10) Not Null,  cPeriodFrom Varchar(10) Not Null,  cPeriodTo Varchar(10) Not Null,  nIsAct2008 TinyInt Not Null,  nIsAct1956 TinyInt Not Null,  nIsChBusiness TinyInt Not Null,  nIsChStock TinyInt Not Null,  nIsChSystem TinyInt Not Null,  nIsChOther TinyInt Not Null,  cOther Varchar(25) Not Null)");
            Con.Execute("CREATE TABLE if not exists tblARPartAdvised(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  cReturnFrom Varchar(10) Not Null,  cReturnTo Varchar(10) Not Null,  nDifAmt Double Not Null,  nClaimAmt Double Not Null)");
            // tblARPartAdvised and tblARPartSummary both carry nFinYear but no nPeriod, so their
            // rows belong to a whole year. cRowID is a Varchar(25) label for the summary line a
            // row fills, paired with a return amount and an accounts amount.
            Con.Execute("CREATE TABLE if not exists tblARPartSummary(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  cRowID Varchar(25) Not Null,  nAsReturnAmt Double Not Null,  nAsAcAmt Double Not Null)");
            // The address and contact block appears twice. The second copy ends in P, as in
            // cBldNoP or cEmailP, and its columns parallel the first one by one. CpinP and CstdP
            // are spelled with a capital C. Column names in MySQL are not case-sensitive, so
            // queries can write them either way.
            Con.Execute("CREATE TABLE if not exists tblAuthsignatory(nCodeNo Int Not Null,  nRecID Int Not Null,  cName varchar(75) Not Null,  cFather varchar(75) Not Null,  cStatus varchar(50) Not Null,  cRelation varchar(50) Not Null,  cBldNo varchar(25) Not Null,  cBldName varchar(75) Not Null,  cStreet varchar(75) Not Null,  cArea varchar(75) Not Null,  cCity varchar(75) Not Null,  cPIN varchar(6) Not Null,  cDistrict varchar(75) Not Null,  cState varchar(75) Not Null,  cMobNo varchar(11) Not Null,  cSTD varchar(5) Not Null,  cPhone varchar(11) Not Null,  cFax varchar(11) Not Null,  cEmail varchar(75) Not Null,  cBldNoP varchar(25) Not Null,  cBldNameP varchar(75) Not Null,  cStreetP varchar(75) Not Null,  cAreaP varchar(75) Not Null,  cCityP varchar(75) Not Null,  CpinP varchar(6) Not Null,  cDistrictP varchar(75) Not Null,  cStateP varchar(75) Not Null,  cMobNoP varchar(11) Not Null,  CstdP varchar(5) Not Null, cPhoneP varchar(11) Not Null,  cFaxP varchar(11) Not Null, cEmailP varchar(75) Not Null,cSAnyother varchar(75) Not Null)");
            // cSAnyother is in the CREATE above. The call matters for a tblAuthsignatory made
            // before that column was part of the definition.
            InsertColoum(Con, "tblAuthsignatory", "cSAnyother", "varchar(75) Not Null","");
            // cAcNo is Varchar(16), so an account number keeps any leading zeros and is capped at
            // 16 characters. The table has no cDistrict column in its CREATE.
            Con.Execute("CREATE TABLE if not exists tblBankDetails(nCodeNo Int Not Null,  nRecID Int Not Null,  cBankName Varchar(75) Not Null,  cBranchName Varchar(75) Not Null,  cAddress Varchar(255) Not Null,  cAcType Varchar(25) Not Null,  cAcNo Varchar(16) Not Null)");
            // cDistrict is not in the tblBankDetails CREATE, so this call is the only statement in
            // the method that names it, whether the table is new or old.
            InsertColoum(Con, "tblBankDetails", "cDistrict","varchar(50) Not Null", "");

            // Both capital-goods tables are keyed by client and financial year only.
            // tblCapitalGoodsInv holds quantity and value pairs for opening, purchase, sale and
            // transfer, with a single closing value and no closing quantity.
            Con.Execute("CREATE TABLE if not exists tblCapitalGoodsCapital(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nWorkingCap Double Not Null,  nFixedAsset Double Not Null)");
            Con.Execute("CREATE TABLE if not exists tblCapitalGoodsInv(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  cDescription Varchar(75) Not Null,  nOpQty Double Not Null,  nOpValue Double Not Null,  nPurQty Double Not Null,  nPurValue Double Not Null,  nSaleQty Double Not Null,  nSaleValue Double Not Null,  nTranQty Double Not Null,  nTranValue Double Not Null,  nClosingValue Double Not Null)");
            // Most text widths here are one more than in the other tables: 76 against 75, 26
            // against 25, 12 against 11. nDisplayCodeNo is varchar(26), so the displayed code is
            // text while nCodeNo is an Int. nAppliedOfc is created Not Null with no default, and
            // ModifyCoumnIfNotExists below is passed a definition that adds default '0'.
            Con.Execute("CREATE TABLE if not exists tblClientMaster(nCodeNo Int Not Null,  nDisplayCodeNo varchar(26) Not Null,  cClientName varchar(76) Not Null,  cDateReg varchar(11) Not Null,  cStatus varchar(51) Not Null,  cTINNO varchar(12) Not Null,  cPANNO varchar(11) Not Null,  cCircle varchar(16) Not Null,  cBldNo varchar(26) Not Null,  cBldName varchar(76) Not Null,  cStreet varchar(76) Not Null,  cArea varchar(76) Not Null,  cCity varchar(76) Not Null,  cPIN varchar(7) Not Null,  cDistrict varchar(76) Not Null,  cState varchar(76) Not Null,  cMobNo varchar(12) Not Null,  cSTD varchar(6) Not Null,  cPhone varchar(12) Not Null,  cFax varchar(12) Not Null,  cEmail varchar(76) Not Null,  cBldNoR varchar(26) Not Null,  cBldNameR varchar(76) Not Null,  cStreetR varchar(76) Not Null,  cAreaR varchar(76) Not Null,  cCityR varchar(76) Not Null,  cPINR varchar(7) Not Null,  cDistrictR varchar(76) Not Null,  cStateR varchar(76) Not Null, cMobNoR varchar(12) Not Null,  cSTDR varchar(6) Not Null,  cPhoneR varchar(12) Not Null,  cFaxR varchar(12) Not Null,  cEmailR varchar(76) Not Null, nAppliedOfc varchar(15) Not Null)");
            // cCommID is Int and cRate and cAddRate are Double, despite the c prefix, so they hold
            // numbers. nPeriod and nReturnID are here but nOfficeID is not, unlike most per-return
            // tables.
            Con.Execute("CREATE TABLE if not exists tblCommodityDetails( nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null,  cCommID Int Not Null,  cRate Double Not Null,  cTrType Varchar(50) Not Null,  cGdsType Varchar(50) Not Null,  cCommNature Varchar(75) Not Null,  cTradeMark Varchar(50) Not Null,  cISIMark Varchar(50) Not Null,  cAddRate Double Not Null)");
            // The CREATE gives tblCommodityMaster only three columns, and cName is longtext. The
            // role flags such as nImporter and nManufacturer are added near the end of the method,
            // after FillCommodity has already run. On a fresh database, therefore, those columns
            // do not exist while this method's own fill step runs.
            Con.Execute("CREATE TABLE if not exists tblCommodityMaster(nRecID Int Not Null,  cName longtext Not Null,  cCode Varchar(10) Not Null)");
            // The columns come in pairs ending in R and B: gross turnover, net turnover, gross
            // profit and net profit, each twice. cMonth is Varchar(10) text, not a month number.
            Con.Execute("CREATE TABLE  if not exists tblComparision( nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null,  nOfficeID Int Not Null,  cMonth Varchar(10) Not Null,  nGTOR Double Not Null,  nGTOB Double Not Null,  nNTOR Double Not Null,  nNTOB Double Not Null,  nGPTOR Double Not Null,  nGPTOB Double Not Null,  nNPTOR Double Not Null,  nNPTOB Double Not Null)");
            Con.Execute("CREATE TABLE if not exists tblCompTax(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, nCommID Int Not Null,  nRate Double Not Null,  nTaxableTO Double Not Null,  nTaxAmt Double Not Null)");
            // There is no nRecID, so by its shape a row stands for one return, identified by
            // client, year, period, return and office. The database does not limit it to one such
            // row. The deduction amounts sit in separate Double columns, not in rows.
            Con.Execute("CREATE TABLE if not exists tblCompTaxable(nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, nGrossTO Double Not Null,  nDeductI Double Not Null,  nDeductII Double Not Null,  nDeductIIA Double Not Null,  nDeductIIB Double Not Null,  nDeductIIC Double Not Null)");
            // tblConsultant rows have only nRecID and no nCodeNo, so consultants are not tied to a
            // client in this table. tblConsultantMem links to them through nConID.
            Con.Execute("CREATE TABLE if not exists tblConsultant(nRecID Int Not Null,  cName varchar(75) Not Null,  cStatus varchar(25) Not Null,  cBldNo varchar(25) Not Null,  cBldName varchar(75) Not Null,  cStreet varchar(75) Not Null,  cArea varchar(75) Not Null,  cCity varchar(75) Not Null,  cPIN varchar(6) Not Null,  cDistrict varchar(75) Not Null,  cState varchar(75) Not Null,  cSTD varchar(5) Not Null,  cPhone varchar(11) Not Null)");
            Con.Execute("CREATE TABLE if not exists tblConsultantMem(nRecID Int Not Null,  nConID Int Not Null,  cName varchar(75) Not Null,  cMembershipNo varchar(15) Not Null)");
            // cType is varchar(10). cTIN is varchar(11) here but varchar(12) in tblClientMaster,
            // so a TIN copied between the two tables must fit 11 characters to be stored whole.
            Con.Execute("CREATE TABLE if not exists tblCustomer(nRecID Int Not Null,  nCodeNo Int Not Null, cType varchar(10) Not Null  ,cName varchar(75) Not Null,  cTIN varchar(11) Not Null,  cDealerType varchar(25) Not Null,  cStatus varchar(25) Not Null,  cBldNo varchar(25) Not Null,  cBldName varchar(75) Not Null,  cStreet varchar(75) Not Null,  cArea varchar(75) Not Null,  cCity varchar(75) Not Null,  cPIN varchar(6) Not Null,  cDistrict varchar(75) Not Null,  cState varchar(75) Not Null,  cSTD varchar(5) Not Null,  cPhone varchar(11) Not Null,  cCountry varchar(75) Not Null)");
            // This call's last argument is "INDIA", while most calls pass "" or "0". cCountry is
            // already in the CREATE above, so for a table made just now the value in the call does
            // not touch the column.
            InsertColoum(Con, "tblCustomer", "cCountry", "varchar(75) Not Null","INDIA");
            // cTableID is a Varchar(50) label that tells which part of a return a description
            // belongs to. The same column name appears in several later tables.
            Con.Execute("CREATE TABLE if not exists tblDescription(nCodeNo Int Not Null,  nRecID Int Not Null,  nFinYear Varchar(10) Not Null,  cTableID Varchar(50) Not Null,  cDescription Varchar(255) Not Null)");
            // The G- and R-prefixed columns at the end of this CREATE are the same twenty names
            // that the calls below pass one by one. nSalPriN, nSalGoodsN and nInterStateN appear
            // only here and are never passed to InsertColoum.
            Con.Execute("CREATE TABLE if not exists tblDetailsPurReg(nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null,  cReturnPeriod Varchar(10) Not Null,  nOfficeID Int Not Null,  nPurExe Double Not Null,  nPurExeN Double Not Null,  nPurPri Double Not Null,  nPurPriN Double Not Null,  nPurOth Double Not Null,  nPurOthN Double Not Null,  nSalUnD Double Not Null,  nSalCon Double Not Null,  nSalExe Double Not Null,  nSalExeN Double Not Null,  nSalPriN Double Not Null,  nSalGoodsN Double Not Null ,nInterStateN Double Not Null,  nSalOth Double Not Null,  nSalOthN Double Not Null,nGPurExe Double Not Null,nRPurExe Double Not Null,nGPurExeN Double Not Null,nRPurExeN Double Not Null,nGPurOth Double Not Null,nRPurOth Double Not Null,nGPurOthN Double Not Null,nRPurOthN Double Not Null,nGSaleCon Double Not Null,nRSaleCon Double Not Null,nGSalExe Double Not Null,nRSalExe Double Not Null,nGSalExeN Double Not Null,nRSalExeN Double Not Null,nGSalGoodsN Double Not Null,nRSalGoodsN Double Not Null,nGSalOth Double Not Null,nRSalOth Double Not Null,nGSalOthN Double Not Null,nRSalOthN Double Not Null)");
            // Although this sits among the tblDetailsPurReg calls, it targets tblClientMaster,
            // which was created earlier in the method. cTDNNO is not in that CREATE, so this call
            // is the only statement here that names it.
            InsertColoum(Con, "tblClientMaster", "cTDNNO", "varchar(12) Not Null", "");
            // This call and the nineteen after it pass tblDetailsPurReg columns that its CREATE
            // already lists. Only a table made before those columns were part of the definition
            // gets anything new from them.
            InsertColoum(Con, "tblDetailsPurReg", "nGPurExe", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nRPurExe", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nGPurExeN", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nRPurExeN", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nGPurOth", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nRPurOth", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nGPurOthN", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nRPurOthN", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nGSaleCon", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nRSaleCon", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nGSalExe", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nRSalExe", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nGSalExeN", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nRSalExeN", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nGSalGoodsN", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nRSalGoodsN", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nGSalOth", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nRSalOth", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nGSalOthN", "Double Not Null", "");
            InsertColoum(Con, "tblDetailsPurReg", "nRSalOthN", "Double Not Null", "");
            // tblFillingDetails and tblPayDetails hold due and actual dates as Varchar(10) text
            // for each client, year and period. Date order can be checked by string comparison
            // only if every writer uses the same fixed-width format.
            Con.Execute("CREATE TABLE if not exists tblFillingDetails( nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  cFillingDueDate Varchar(10) Not Null,  cFilingDate Varchar(10) Not Null)");
            Con.Execute("CREATE TABLE if not exists tblPayDetails( nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  cPayDueDate Varchar(10) Not Null,  cPayDate Varchar(10) Not Null,  nPayAmt Double Not Null,  cTCNo Varchar(15) Not Null,  cBankName Varchar(75) Not Null,  cBranch Varchar(255) Not Null)");
            // The form tables that follow share the return column set, with nDealerID or cConID
            // and nCommID as numeric references. cInvoiceNo is only Varchar(10) in these form
            // tables, against Varchar(50) in the purchase and sale tables below.
            Con.Execute("CREATE TABLE if not exists tblFormC(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cDecNo Varchar(10) Not Null,  nDealerID Int Not Null,  nCommID Int Not Null,  cInvoiceNo Varchar(10) Not Null,  cDate Varchar(10) Not Null,  nQty Double Not Null,  nTaxAmt Double Not Null,  cDecFormNo Varchar(25) Not Null)");
            Con.Execute("CREATE TABLE if not exists tblFormE(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cFormType Varchar(25) Not Null,  cCertNo Varchar(25) Not Null,  nDealerID Int Not Null,  cPlaceFrom Varchar(75) Not Null,  cPlaceTo Varchar(75) Not Null,  cInvoiceNo Varchar(10) Not Null,  cDate Varchar(10) Not Null,  nCommID Int Not Null,  nQty Double Not Null,  nGoodsValue Double Not Null,  cGRError Varchar(50) Not Null,  cFormCDealer Varchar(50) Not Null,  cFormCState Varchar(75) Not Null)");
            Con.Execute("CREATE TABLE if not exists tblFormFH(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cFormType Varchar(25) Not Null,  cCertNo Varchar(25) Not Null,  nDealerID Int Not Null,  cIssueDate Varchar(50) Not Null,  cDate Varchar(10) Not Null,  nCommID Int Not Null,  nQty Double Not Null,  nGoodsValue Double Not Null,  cExpoName Varchar(75) Not Null,  cAirlineName Varchar(75) Not Null,  cConsNo Varchar(15) Not Null,  cConDate Varchar(10) Not Null,  nQtySold Double Not Null,  nAmtSold Double Not Null,  nQtyRemain Double Not Null,  nAmtCheque Double Not Null,  nAmtCash Double Not Null,  nAmtBalance Double Not Null)");
            // Counts of forms (nOpBalance, nRecevied, nUsed and the others) are Int, but
            // nClBalance is Double. A computed closing balance is therefore stored as a
            // floating-point number, while its parts are whole numbers.
            Con.Execute("CREATE TABLE if not exists tblFormIssued(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cFormType Varchar(50) Not Null,  cFormName Varchar(50) Not Null,  nOpBalance Int Not Null,  nRecevied Int Not Null,  nUsed Int Not Null,  nUsedAmt Double Not Null,  nLostDestroy Int Not Null,  nSurrended Int Not Null,  nClBalance Double Not Null)");
            // cRecID is Varchar(10) text, unlike the Int nRecID in most tables. Any join against
            // an Int nRecID compares text with a number, and MySQL converts one of the two to do
            // it.
            Con.Execute("CREATE TABLE if not exists tblFormIssuedCov(nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cFormType Varchar(50) Not Null,  cRecID Varchar(10) Not Null,  nDecNo Int Not Null,  nCovAmt Double Not Null)");
            Con.Execute("CREATE TABLE if not exists tblFormXXI(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cFormNo Varchar(14) Not Null,  cConID Int Not Null,  cCommID Int Not Null,  cBillNo Varchar(14) Not Null,  cDate Varchar(10) Not Null,  cQty Double Not Null,  cAmount Double Not Null)");
            Con.Execute("CREATE TABLE if not exists tblFormXXXVIII(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cDecFormNo Varchar(10) Not Null,  cConID Int Not Null,  nCommID Int Not Null,  cInvoiceDate Varchar(10) Not Null,  nQty Double Not Null,  nQtyPerInvoice Double Not Null,  nAmt Double Not Null,  nAmtTaxSale Double Not Null,  cReason Varchar(10) Not Null,  cReason1 Varchar(10) Not Null)");
            // tblGenInfoComm links a goods class to a commodity through nCommID, along with a tax
            // rate and an additional rate, per client and year and with no period.
            Con.Execute("CREATE TABLE if not exists tblGenInfoComm( nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  cClassGoods Varchar(75) Not Null,  nCommID Int Not Null,  nTaxRate Double Not Null,  nAddTaxRate Double Not Null)");
            Con.Execute("CREATE TABLE if not exists tblImmPropertyDetails(nCodeNo Int Not Null,  nRecID Int Not Null,  nOwnerCode Int Not Null,  cDescription Varchar(75) Not Null,  cHouseNo Varchar(25) Not Null,  cStreet Varchar(75) Not Null,  cVillage Varchar(75) Not Null,  cCity Varchar(75) Not Null,  cDistrict Varchar(75) Not Null,  nExtentInterest Double Not Null,  nExtValue Double Not Null)");
            // cQty is Varchar(25) text, so quantities here are not summed as numbers by the
            // database. nWTIncluded is a TinyInt flag in this table. The newest columns, cUnit and
            // cCertificateNo, sit at the end of the list.
            Con.Execute("CREATE TABLE if not exists tblInterStateDetails(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, nCommID Int Not Null,  cSaleType Varchar(255) Not Null,  cGoodsType Varchar(25) Not Null,  cDealerType Varchar(25) Not Null,  nSuppID Int Not Null,  cInvoiceNo Varchar(50) Not Null,  cInvoiceDate Varchar(10) Not Null,  cQty Varchar(25) Not Null,  nPrintdForm Double Not Null,  nGAmount Double Not Null,  nCSTCollected Double Not Null,  nNonTaxCharge Double Not Null,  nRate Double Not Null,  nWTIncluded TinyInt Not Null,cUnit varchar(10) Not Null,cCertificateNo Varchar(25) Not Null)");
            // The next three columns are in the CREATE above. cSnoC, in the fourth call, is not.
            InsertColoum(Con, "tblInterStateDetails", "cUnit", "varchar(10) Not Null", "");
            InsertColoum(Con, "tblInterStateDetails", "nCSTCollected", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateDetails", "cCertificateNo", "Varchar(25) Not Null", "");
            // cSnoC appears in no CREATE, so this call is the only statement in the method that
            // names it for tblInterStateDetails.
            InsertColoum(Con, "tblInterStateDetails", "cSnoC", "Varchar(50) Not Null", "");
            // The CREATE holds only the original single-value columns. The R- and N-prefixed pairs
            // and the EXUPAC group exist only through the calls that follow.
            Con.Execute("CREATE TABLE if not exists tblInterStateSales(nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, nExport Double Not Null,  nImport Double Not Null,  nOutside Double Not Null,  nUFormH Double Not Null,  nUFormI Double Not Null,  nUFormF Double Not Null,  nS56CEI Double Not Null,  nS56CEII Double Not Null)");
            // Nineteen calls add columns that the CREATE lacks. nRImort and nNImort are spelled
            // that way, and every query has to use these exact names.
            InsertColoum(Con, "tblInterStateSales", "nRExport", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nNExport", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nRImort", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nNImort", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nROutside", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nNOutside", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nRUnderH", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nNUnderH", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nRUnderI", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nNUnderI", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nRUnderF", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nNUnderF", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nRUSCEI", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nNUSCEI", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nRUSCEII", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nNUSCEII", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nGEXUPAC", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nREXUPAC", "Double Not Null", "");
            InsertColoum(Con, "tblInterStateSales", "nNEXUPAC", "Double Not Null", "");
            // cDealerType and nTaxCollected are in the CREATE. The two calls that follow cover a
            // table made before they were part of it. nWTIncluded is Double here but TinyInt in
            // tblIntPur and tblPurReg.
            Con.Execute("CREATE TABLE if not exists tblTaxInterStateSales(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cTableID Varchar(50) Not Null,  cTraType Varchar(50) Not Null, cDealerType  Varchar(50) Not Null,  nRate Double Not Null,  nCommID Int Not Null,  nSaleAmt Double Not Null,  nSaleReturn Double Not Null,  nNetSale Double Not Null,  nTaxCollected Double Not Null,  nWTIncluded Double Not Null,  nTax Double Not Null)");
            InsertColoum(Con, "tblTaxInterStateSales", "nTaxCollected", "Double Not Null", "");
            InsertColoum(Con, "tblTaxInterStateSales", "cDealerType", "Varchar(50) Not Null", "");
            
            // The CREATE ends with cUnit, cFormType, cCertificateNo and nSNO38, and these four are
            // passed again further down. nSNO38 is Varchar(25) despite its n prefix.
            Con.Execute("CREATE TABLE if not exists tblIntPur(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, nCommID Int Not Null,  cGoodsType Varchar(25) Not Null,  cPurType Varchar(75) Not Null,  nSuppID Int Not Null,  cInvoiceNo Varchar(50) Not Null,  cInvoiceDate Varchar(10) Not Null,  nQty Double Not Null,  nRate Double Not Null,  nTaxableAmt Double Not Null,  nWTIncluded TinyInt Not Null,cUnit Varchar(10) Not Null,cFormType Varchar(75) Not Null,cCertificateNo Varchar(25) Not Null,nSNO38 Varchar(25) Not Null)");
            // The thirteen calls from here onward add order, airline, transport document,
            // goods-date and reconciliation columns, none of which is in the CREATE. The dates
            // among them are Varchar(15), not the Varchar(10) used elsewhere.
            InsertColoum(Con, "tblIntPur", "cPOrderNo", "Varchar(50) Not Null","");
            InsertColoum(Con, "tblIntPur", "cPOrderDate", "Varchar(15) Not Null", "");
            InsertColoum(Con, "tblIntPur", "cFOrderNo", "Varchar(50)  Not Null", "");
            InsertColoum(Con, "tblIntPur", "cFOrderDate", "Varchar(15) Not  Null", "");
            InsertColoum(Con, "tblIntPur", "cNameAirport", "Varchar(75) Not Null", "");
            InsertColoum(Con, "tblIntPur", "cNameAirline", "Varchar(75) Not  Null", "");
            InsertColoum(Con, "tblIntPur", "cTransDocuNo", "Varchar(50) Not Null", "");
            InsertColoum(Con, "tblIntPur", "cTransDocuDate", "Varchar(15) Not Null", "");
            InsertColoum(Con, "tblIntPur", "cGoodsDate", "Varchar(50) Not Null", "");
            // The four cRecoID columns are Int despite the c prefix, and their calls pass "0"
            // rather than "" as the last argument, matching their numeric type.
            InsertColoum(Con, "tblIntPur", "cRecoIDFrom", "Int  Not Null", "0");
            InsertColoum(Con, "tblIntPur", "cRecoIDTo", "Int  Not Null", "0");
            InsertColoum(Con, "tblIntPur", "cRecoIDE", "Int  Not Null", "0");
            InsertColoum(Con, "tblIntPur", "cRecoIDC", "Int  Not Null", "0");

            // Each ITC heading has an amount column and a matching …Claim column. The last four
            // columns in the CREATE are the ones the calls below pass, for a tblITCEarned made
            // before they were part of it.
            Con.Execute("CREATE TABLE if not exists tblITCEarned(nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, nITCSold Double Not Null,  nITCSoldClaim Double Not Null,  nITCManu Double Not Null,  nITCManuClaim Double Not Null,  nITCComm Double Not Null,  nITCCommClaim Double Not Null,  nITCDealer Double Not Null,  nITCDealerClaim Double Not Null,  cDateLiable Varchar(10) Not Null,  cDateLiableClaim Varchar(10) Not Null,  nInstallCS Double Not Null,  nInstallCSClaim Double Not Null,  nInstallPreYr Double Not Null,  nInstallPreYrClaim Double Not Null,  nInstallCurrYr Double Not Null,  nInstallCurrYrClaim Double Not Null,  nInstallAnyYr Double Not Null,  nInstallAnyYrClaim Double Not Null,  nAnyRITC Double Not Null,  nAnyRITCClaim Double Not Null,nITCCommFormIVAmt Double Not Null,nITCCommFormIVClm Double Not Null,nITCCG2010 Double Not Null,nITCCG2011 Double Not Null)");
            InsertColoum(Con, "tblITCEarned", "nITCCommFormIVAmt", "Double Not Null", "");
            InsertColoum(Con, "tblITCEarned", "nITCCommFormIVClm", "Double Not Null", "");
            InsertColoum(Con, "tblITCEarned", "nITCCG2010", "Double Not Null", "");
            InsertColoum(Con, "tblITCEarned", "nITCCG2011", "Double Not Null", "");
            
            // nNo is Double while invoice-style numbers in other tables are text, so a credit-note
            // number stored here loses any leading zeros. nPurID is the numeric reference to the
            // other party.
            Con.Execute("CREATE TABLE if not exists tblListCredit( nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cDate Varchar(10) Not Null,  nPurID Int Not Null,  nCommID Int Not Null,  nNo Double Not Null,  cDateInvoice Varchar(10) Not Null,  nExcAmtSale Double Not Null,  nAmountTax Double Not Null,  nAmountExTaxCr Double Not Null,  nAmountTaxCr Double Not Null)");
            // tblOutstandDues and tblOwnerDetails both carry nOwnerCode or nRecID next to nCodeNo.
            // tblImmPropertyDetails and tblOutstandDues point back to an owner by nOwnerCode, with
            // no constraint in the schema.
            Con.Execute("CREATE TABLE if not exists tblOutstandDues(nCodeNo Int Not Null,  nRecID Int Not Null,  nOwnerCode Int Not Null,  nUPTTAct Double Not Null,  nCSTAct Double Not Null,  nUPTax Double Not Null,  nUPVat Double Not Null)");
            Con.Execute("CREATE TABLE if not exists tblOwnerDetails(nCodeNo Int Not Null,  nRecID Int Not Null,  cName varchar(75) Not Null,  cFromDate varchar(10) Not Null,  cToDate varchar(10) Not Null,  cFather varchar(75) Not Null,  cStatus varchar(50) Not Null,  cStatusCode varchar(50) Not Null,  cPANNo varchar(10) Not Null,  nAge Double Not Null,  nExtentInterest Double Not Null,  cNationality varchar(75) Not Null,  nIsAuthBOD TinyInt Not Null,  nIsAuthTI TinyInt Not Null,  cBldNo varchar(25) Not Null,  cBldName varchar(75) Not Null,  cStreet varchar(75) Not Null,  cArea varchar(75) Not Null,  cCity varchar(75) Not Null,  cPIN varchar(6) Not Null,  cDistrict varchar(75) Not Null,  cState varchar(75) Not Null,  cMobNo varchar(11) Not Null,  cSTD varchar(5) Not Null,  cPhone varchar(11) Not Null,  cFax varchar(11) Not Null,  cEmail varchar(75) Not Null,  cBldNoP varchar(25) Not Null,  cBldNameP varchar(75) Not Null, cStreetP varchar(75) Not Null,  cAreaP varchar(75) Not Null,  cCityP varchar(75) Not Null,  CpinP varchar(6) Not Null,  cDistrictP varchar(75) Not Null,  cStateP varchar(75) Not Null,  cMobNoP varchar(11) Not Null,  CstdP varchar(5) Not Null,  cPhoneP varchar(11) Not Null,  cFaxP varchar(11) Not Null,  cEmailP varchar(75) Not Null)");
            // The CREATE holds the original paired columns, a value and an N variant for each
            // purchase kind. The R and N splits come only from the calls after it.
            Con.Execute("CREATE TABLE if not exists tblPurInterState(nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, nPurByTr Double Not Null,  nPurByTrN Double Not Null,  nPurPrin Double Not Null,  nPurPrinN Double Not Null,  nPurImport Double Not Null,  nPurImportN Double Not Null,  nPurExport Double Not Null,  nPurExportN Double Not Null,  nTaxable Double Not Null,  nTaxableN Double Not Null,  nOther Double Not Null,  nOtherN Double Not Null,  nPurEx Double Not Null,  nPurExN Double Not Null)");
            // Twenty-eight calls add nPurR… and nPurN… columns, each with its own …N twin, that
            // the CREATE does not contain. The EXUP group ends the list.
            InsertColoum(Con, "tblPurInterState", "nPurRByTr", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurRByTrN", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurNByTr", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurNByTrN", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurRPrin", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurRPrinN", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurNPrin", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurNPrinN", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurRImport", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurRImportN", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurNImport", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurNImportN", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurRExport", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurRExportN", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurNExport", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurNExportN", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurRTaxable", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurRTaxableN", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurNTaxable", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurNTaxableN", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurRAnyO", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurRAnyON", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurNAnyO", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurNAnyON", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurREXUP", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurREXUPN", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurNEXUP", "Double Not Null", "");
            InsertColoum(Con, "tblPurInterState", "nPurNEXUPN", "Double Not Null", "");
            
            // cVGUsed is Varchar(75). The update near the end of the method rewrites one
            // particular value of this column. cSaleType, cCertificateNo and nTaxPaid are the most
            // recent columns in the CREATE.
            Con.Execute("CREATE TABLE if not exists tblPurReg(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, nCommID Int Not Null,  cGoodsType Varchar(25) Not Null,  cDealerType Varchar(25) Not Null,  cSName Varchar(75) Not Null,  cVGUsed Varchar(75) Not Null,  cDatePur Varchar(10) Not Null,  cSTIN Varchar(11) Not Null,  cInvoiceNo Varchar(50) Not Null,  cInvoiceDate Varchar(10) Not Null,  nQty Double Not Null,  nRate Double Not Null,  nTaxableAmt Double Not Null,  nWTIncluded TinyInt Not Null,cSaleType Varchar(75) Not Null,cCertificateNo Varchar(25) Not Null,nTaxPaid Double Not Null)");
            // These three calls pass cInvoiceNo as Varchar(50) for tables whose CREATEs already
            // declare it with that width. All three tables exist at this point, since their
            // CREATEs run earlier in the method.
            InsertColoum(Con, "tblInterStateDetails", "cInvoiceNo", "Varchar(50) Not Null","");
            InsertColoum(Con, "tblIntPur", "cInvoiceNo", "Varchar(50) Not Null","");
            InsertColoum(Con, "tblPurReg", "cInvoiceNo", "Varchar(50) Not Null","");
            // cPOrderNo, cPOrderDate and, further down, cInvoReceived and cUnit are not in the
            // tblPurReg CREATE, so these calls are the only statements that name them. cSaleType,
            // cCertificateNo and nTaxPaid are in the CREATE.
            InsertColoum(Con, "tblPurReg", "cPOrderNo", "Varchar(50) Not Null","");
            InsertColoum(Con, "tblPurReg", "cPOrderDate", "Varchar(15) Not Null", "");
            InsertColoum(Con, "tblPurReg", "cSaleType", "Varchar(75) Not Null", "");
            InsertColoum(Con, "tblPurReg", "cCertificateNo", "Varchar(25) Not Null", "");
            InsertColoum(Con, "tblPurReg", "nTaxPaid", "Double Not Null", "");
            // The tblIntPur columns cFormType, cCertificateNo and nSNO38 are in its CREATE. nPURID
            // is not and is added as Varchar(10) text, so a purchase ID in this table compares as
            // a string.
            InsertColoum(Con, "tblIntPur", "cFormType", "Varchar(75) Not Null", "");
            InsertColoum(Con, "tblIntPur", "cCertificateNo", "Varchar(25) Not Null", "");
            InsertColoum(Con, "tblIntPur", "nSNO38", "Varchar(25) Not Null", "");
            InsertColoum(Con, "tblIntPur", "nPURID", "Varchar(10) Not Null", "");
            InsertColoum(Con, "tblPurReg", "cInvoReceived", "Varchar(15) Not Null", "");

            // cUnit is not in the tblPurReg CREATE, but it is in the tblIntPur CREATE. Both calls
            // use the same Varchar(10) width.
            InsertColoum(Con, "tblPurReg", "cUnit", "Varchar(10) Not Null", "");
            InsertColoum(Con, "tblIntPur", "cUnit", "Varchar(10) Not Null", "");
            

            // cType and cFieldType together label what a quantity and value pair stands for.
            // nClosingValue, which the next call passes, is already in the CREATE.
            Con.Execute("CREATE TABLE if not exists tblQuantitative(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, nCommID Int Not Null,  cType Varchar(75) Not Null, cFieldType varchar(25) NOT NULL, nQty Double Not Null,  nValue Double Not Null,  nClosingValue Double Not Null)");
            InsertColoum(Con, "tblQuantitative", "nClosingValue", "Double Not Null", "");
            Con.Execute("CREATE TABLE if not exists tblRegDetails(nCodeNo Int Not Null,  nRecID Int Not Null,  cName varchar(75) Not Null,  cRCNo varchar(25) Not Null,  cEDate varchar(10) Not Null)");
            // A row is keyed by nCodeNo and nAppID. The CH columns hold a payment instrument's
            // number, date, bank, branch and fee amounts. The enquiry dates and flags come from
            // the calls near the end of the method.
            Con.Execute("CREATE TABLE if not exists tblRegistration(nCodeNo Int Not Null,nAppID Int Not Null,  nRegType TinyInt Not Null,  cOtherType Varchar(50) Not Null,  cIName Varchar(75) Not Null,  cIStatus Varchar(50) Not Null,  cITINNo Varchar(11) Not Null,  cIFirmName Varchar(75) Not Null,  CIAddress Varchar(225) Not Null,  nIsJWDone TinyInt Not Null,  nIsJWOuts TinyInt Not Null,  cCHDes Varchar(225) Not Null,  cCHNo Varchar(10) Not Null,  cCHDate Varchar(10) Not Null,  cCHBankName Varchar(75) Not Null,  cCHBranch Varchar(75) Not Null,  nCHRegFee Double Not Null,  nCHLateFee Double Not Null)");
            // tblReturnPeriod defines each return by client, return ID, return period, period and
            // financial year, along with TinyInt type codes and flags. nAuthSignID is a numeric
            // reference to a signatory. The demo branch inserts one row into this table.
            Con.Execute("CREATE TABLE if not exists tblReturnPeriod(nCodeNo Int Not Null,  nReturnID Int Not Null,  nReturnPeriod TinyInt Not Null,  nPeriod TinyInt Not Null,  nFinYear Varchar(10) Not Null,  nDealerType TinyInt Not Null,  nReturnType TinyInt Not Null,  nIsReseller TinyInt Not Null,  nIsCivil TinyInt Not Null,  nIsElectrical TinyInt Not Null,  nIsOther TinyInt Not Null,  cOther Varchar(50) Not Null,  cAuthDesig Varchar(50) Not Null,nAuthSignID Int Not Null)");
            Con.Execute("CREATE TABLE if not exists tblRITC(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cDescription Varchar(75) Not Null,  nQTY Double Not Null,  nExcTax Double Not Null,  nREgAmt Double Not Null,  nTreaAmt Double Not Null,  nDisQty Double Not Null,  nDisValue Double Not Null,  nIntupTax Double Not Null,  nRITCAmt Double Not Null,  nInsAmt Double Not Null)");
            Con.Execute("CREATE TABLE if not exists tblRITCDetails(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cTableId Varchar(50) Not Null,  nCommID Int Not Null,  nQty Double Not Null,  nPurValue Double Not Null,  nRate Double Not Null,  nAdmAmt Double Not Null,  nClaAmt Double Not Null)");
            Con.Execute("CREATE TABLE if not exists tblSalesReturn(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cDateRec Varchar(10) Not Null,  nPurID Int Not Null,  nCommID Int Not Null,  cNo Varchar(50) Not Null,  cDate Varchar(10) Not Null,  nQty Double Not Null,  nAmount Double Not Null,  nTaxAmt Double Not Null)");
            // nQty is Varchar(20) text here, while nGAmount and nTaxableAmt are Double. Totals of
            // quantity therefore need a conversion in the query, not a plain SUM over numbers.
            Con.Execute("CREATE TABLE if not exists tblSaleStateDetails(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, nCommID Int Not Null,  cGoodsType Varchar(25) Not Null,  cDealerType Varchar(25) Not Null,  nCustomerID Int Not Null,  cInvoiceNo Varchar(50) Not Null,  cInvoiceDate Varchar(10) Not Null,  nQty Varchar(20) Not Null,  nGAmount Double Not Null,  nTaxableAmt Double Not Null,  nTaxCollected Double Not Null,  nRate Double Not Null,  nWTIncluded TinyInt Not Null,  nAnyOtherRed Double Not Null,cUnit varchar(10) Not Null,cSaleType Varchar(75) Not Null,cCertificateNo Varchar(50) Not Null)");
            // The four columns passed from here on are all in the tblSaleStateDetails CREATE. The
            // calls reach a table made before they were part of it.
            InsertColoum(Con, "tblSaleStateDetails", "cUnit","varchar(10) Not Null", "");
            InsertColoum(Con, "tblSaleStateDetails", "nTaxCollected", "Double Not Null", "");
            InsertColoum(Con, "tblSaleStateDetails", "cSaleType", "Varchar(75) Not Null", "");
            InsertColoum(Con, "tblSaleStateDetails", "cCertificateNo", "Varchar(25) Not Null", "");
            // The two search tables record events by date as Varchar(10) text. The details table
            // keeps the outcome at each later stage as Varchar(255) text, beside one Double
            // penalty amount.
            Con.Execute("CREATE TABLE if not exists tblSearchSeizure(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  cDate Varchar(10) Not Null,  cName Varchar(75) Not Null,  cResult Varchar(75) Not Null)");
            Con.Execute("CREATE TABLE if not exists tblSearchSeizureDetails(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  cDate Varchar(10) Not Null,  cOrder Varchar(75) Not Null,  cPenaltyAmt Double Not Null,  c1stAppeal Varchar(255) Not Null,  cTribunal Varchar(255) Not Null,  cSettlement Varchar(255) Not Null,  cHighCourt Varchar(255) Not Null)");
            // The three tax-payable tables are keyed by client, year and cTableID, with no period.
            // Each row holds a rate and turnover figures for one commodity or nature line.
            Con.Execute("CREATE TABLE if not exists tblTaxPayable(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  cTableID Varchar(50) Not Null,  nCommID Int Not Null,  cParticular Varchar(75) Not Null,  nTurnOver Double Not Null,  nRate Double Not Null)");
            Con.Execute("CREATE TABLE if not exists tblTaxPayable1(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  cTableID Varchar(50) Not Null,  nCommID Int Not Null,  nRate Double Not Null,  nTurnoverC Double Not Null,  nTurnOver Double Not Null)");
            Con.Execute("CREATE TABLE if not exists tblTaxPayableCom(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  cNature Varchar(50) Not Null,  nTotalAmotRec Double Not Null,  cDeduction Varchar(50) Not Null,  nAmtLiable Double Not Null,  nRate Double Not Null)");
            // A single row per return splits payments and credits into named Double columns. The
            // Varchar-versus-row design means that adding a new heading needs a new column, not a
            // new row.
            Con.Execute("CREATE TABLE if not exists tblTaxPayCredit(nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, nPayTaxSourse Double Not Null,  nPayXXVIB Double Not Null,  nPayInsSch Double Not Null,  nPayOther Double Not Null,  nCrdPre Double Not Null,  nCrdAdj Double Not Null,  nCrdUPTTAct Double Not Null,  nCrdUS41 Double Not Null,  nCrdUS15 Double Not Null)");
            Con.Execute("CREATE TABLE if not exists tblTDSDetail (nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cName Varchar(75) Not Null,  cAddress Varchar(255) Not Null,  cContract Varchar(15) Not Null,  cDate Varchar(10) Not Null,  nAmtRec Double Not Null,  nAmtTDS Double Not Null,  cPrinted Varchar(50) Not Null)");
            Con.Execute("CREATE TABLE if not exists tblTDSDetailsXXXI(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  cDealerName Varchar(75) Not Null,  cAddress Varchar(255) Not Null,  cContactNo Varchar(11) Not Null,  cDate Varchar(10) Not Null, nAmtRev Double Not Null , nTDSAmt Double Not Null,  cFormNo Varchar(15) Not Null)");
            InsertColoum(Con, "tblTDSDetailsXXXI", "nAmtRev", " Double Not Null", "");
            // cTableID and cRowId together name a line, and each line splits turnover three ways:
            // VAT goods, non-VAT goods and exempt goods.
            Con.Execute("CREATE TABLE if not exists tblTurnOverDetails(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  cTableID Varchar(50) Not Null,  cRowId Varchar(25) Not Null,  nVatGoods Double Not Null,  nNonVatGoods Double Not Null,  nExemptGoods Double Not Null)");
            // tblVArification has nReturnID but no nOfficeID. A row is addressed by table and row
            // labels plus a rate, with a free-text remark.
            Con.Execute("CREATE TABLE if not exists tblVArification(nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null,  cTableID Varchar(50) Not Null,  cRowID Varchar(25) Not Null,  nRate Double Not Null,  cDescription Varchar(255) Not Null,  nAmount Double Not Null,  cRemarks Varchar(50) Not Null)");
            
            // cChallanType is the only column in this CREATE with an explicit default (''), so an
            // INSERT that leaves it out still succeeds under MySQL's NOT NULL rule. cDistrict and
            // cBankCode come only from the calls that follow.
            Con.Execute("CREATE TABLE if not exists tblVATCSTPay(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cType Varchar(10) Not Null,  cTaxLiability Varchar(50) Not Null,  nPayPeriod Int Not Null,  cBank Varchar(75) Not Null,  cBranch Varchar(75) Not Null,  cChallan Varchar(15) Not Null,  cTCNo Varchar(15) Not Null,  cDueDate Varchar(10) Not Null,  cDatePay Varchar(10) Not Null,  nIntAmount Double Not Null,  nCSTVATAmt Double Not Null, cChallanType varchar(25) NOT NULL default '')");
            InsertColoum(Con, "tblVATCSTPay", "cChallanType", "varchar(25) NOT NULL", "");
            InsertColoum(Con, "tblVATCSTPay", "cDistrict", "varchar(50) NOT NULL", "");
            InsertColoum(Con, "tblVATCSTPay", "cBankCode", "varchar(50) NOT NULL", "");
            
            // tblListFill holds (cType, nID, cName) entries. FillListData fills it only inside the
            // FillDummyData branch, so a call with false leaves the table as it was.
            Con.Execute("CREATE TABLE if not exists tblListFill( cType Varchar(10) Not Null,  nID Int Not Null,  cName Varchar(75) Not Null)");
            // nCommID is Double here, unlike the Int used by most tables. Values compare equal to
            // the Int IDs as long as they are whole numbers. The six calls below pass the last six
            // columns of the CREATE.
            Con.Execute("CREATE TABLE if not exists tblPurUnRegister ( nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,  nPeriod TinyInt Not Null,  nReturnID Int Not Null, nOfficeID  Int Not Null, cTableID Varchar(50) Not Null,  cType Varchar(25) Not Null,  cUsed Varchar(25) Not Null,  nRate Double Not Null,  nCommID Double Not Null,  nQty Double Not Null,  nAmt Double Not Null,  nWTIncluded Double Not Null,  nTax Double Not Null, nATax Double Not Null,nGPurchase Double Not Null,nRPurchase Double Not Null,nTaxPaid Double Not Null,cGType Varchar(25) Not Null,cTraType Varchar(25) Not Null)");
            InsertColoum(Con, "tblPurUnRegister", "nATax", "Double Not Null", "");
            InsertColoum(Con, "tblPurUnRegister", "nGPurchase", "Double Not Null", "");
            InsertColoum(Con, "tblPurUnRegister", "nRPurchase", "Double Not Null", "");
            InsertColoum(Con, "tblPurUnRegister", "nTaxPaid", "Double Not Null", "");
            InsertColoum(Con, "tblPurUnRegister", "cGType", "Varchar(25) Not Null", "");
            InsertColoum(Con, "tblPurUnRegister", "cTraType", "Varchar(25) Not Null", "");

            // int(11) and tinyint(4) set only a display width in MySQL. The range of INT and
            // TINYINT stays the same, so nisDSC still takes -128 to 127. The string defaults such
            // as '0' on numeric columns are converted by MySQL to numbers.
            Con.Execute("CREATE TABLE if Not Exists tblReturnMIS (nRecID int(11) NOT NULL default '0',nCodeNo int(11) NOT NULL default '0',nFinYear varchar(10) NOT NULL default '',nPeriod tinyint(4) NOT NULL default '0',nReturnID int(11) NOT NULL default '0',cEFileDate varchar(10) NOT NULL default '', nisDSC tinyint(4) NOT NULL default 0, cAckNo varchar(75) NOT NULL default '', cManualDate varchar(10) NOT NULL default '')");
            Con.Execute("CREATE TABLE if Not Exists tblAuditMIS (nRecID int(11) NOT NULL default '0',nCodeNo int(11) NOT NULL default '0',nFinYear varchar(10) NOT NULL default '',nPeriod TinyInt Not Null,  nReturnID Int Not Null,nIsAudit tinyint(4) NOT NULL default 0,cFileDate varchar(10) NOT NULL default '', cFileNo varchar(25) NOT NULL default '')");
            // DBVersion has a project name and three Integer version parts. No statement in this
            // method writes to it.
            Con.Execute("CREATE TABLE if Not Exists DBVersion (Prj_Name varchar(50) not null, Major Integer not null, Minor Integer not null, Revision Integer not null)");
            Con.Execute("CREATE TABLE if Not Exists customerinfo(person_name varchar(75)not null, comp_name varchar(75)not null, rphone1 varchar(75)not null, rphone2 varchar(75)not null, mobile varchar(75)not null, email varchar(75)not null, oname varchar(75)not null, ophone varchar(75)not null, address varchar(255)not null, city varchar(75)not null, state varchar(75)not null, dname varchar(75)not null, dcontactno varchar(75)not null)");
            // tblVATTable pairs a table name with a link-field name. No statement in this method
            // fills it.
            Con.Execute("CREATE TABLE if Not Exists tblVATTable (tblName varchar(50) not null, tblLinkField varchar(50) not null)");
            Con.Execute("CREATE TABLE if Not Exists tblVATUser(nCodeNo Int Not Null,cUserName varchar(20) Not Null,cPass varchar(20) Not Null,cTokNo varchar(20) Not Null)");
            InsertColoum(Con, "tblVATUser", "cTokNo", "varchar(20) Not Null", "");
            // nID is Double. fillRuleAct, called later in the method, runs after both this CREATE
            // and the cDate call, so the table and its cDate column exist by the time it runs.
            Con.Execute("CREATE TABLE if Not Exists tblVATTaxRulesAct( nID Double Not Null, cFileName Varchar(50) Not Null ,cSection   Varchar(50)  not null, cDesc Varchar(255) Not Null,cType Varchar(10) Not Null,cDate Varchar(15) Not Null)");
            InsertColoum(Con, "tblVATTaxRulesAct", "cDate", "Varchar(15) Not Null", "");
            Con.Execute("CREATE TABLE if Not Exists tblMsgBoard(cMsgSub Varchar(100) Not Null, cMsgText Varchar(255) Not Null,cdate Varchar(20) Not Null)");
            // Identifiers are quoted with backticks, which is MySQL syntax. nSAmount is a double
            // but nESAmount is varchar(250), so the second amount is kept as text. Every column
            // except nSAmount has a default.
            Con.Execute("CREATE TABLE IF NOT EXISTS tblSuretyMaster(`nID` int(11) NOT NULL default '0',`nCodeNo` int(11) NOT NULL default '0',`cName` varchar(76) NOT NULL default '',`cFName` varchar(76) NOT NULL default '', `cTINNO` varchar(12) NOT NULL default '',`cStatus` varchar(51) NOT NULL default '',`cBldName` varchar(76) NOT NULL default '',`cBldNo` varchar(26) NOT NULL default '',`cStreet` varchar(76) NOT NULL default '',`cArea` varchar(76) NOT NULL default '',`cCity` varchar(76) NOT NULL default '',`cPIN` varchar(7) NOT NULL default '',`cDistrict` varchar(76) NOT NULL default '',`cState` varchar(76) NOT NULL default '',`cCountry` varchar(76) NOT NULL default '',`cMobNo` varchar(12) NOT NULL default '',`cSTD` varchar(6) NOT NULL default '',`cPhone` varchar(12) NOT NULL default '',`cEmail` varchar(76) NOT NULL default '',`nSAmount` double not null,`nESAmount` varchar(250) NOT NULL default '',`cDateBond` varchar(11) NOT NULL default '')");
            Con.Execute("CREATE TABLE IF NOT EXISTS tblBusinessChange (`nRecID` int(11) NOT NULL default '0',`nCodeNo` int(11) NOT NULL default '0',`nFinYear` varchar(10) NOT NULL default '',`cDateEvent` varchar(10) NOT NULL default '',`cNote` varchar(255) NOT NULL default '',`nEventA` int(4) NOT NULL default '0',`nEventB` int(4) NOT NULL default '0',`nEventC` int(4) NOT NULL default '0',`nEventD` int(4) NOT NULL default '0',`nEventE` int(4) NOT NULL default '0',`nEventF` int(4) NOT NULL default '0',`nEventG` int(4) NOT NULL default '0',`nEventH` int(4) NOT NULL default '0',`nEventI` int(4) NOT NULL default '0')");
            // Each row holds both the original purchase (nQty, nTaxVal, nAmt) and the returned
            // part (nReturnQty, nRTaxVal, nRAmt), with debit-note and credit-note references. The
            // dealer is referred to by nDealerID.
            Con.Execute("CREATE TABLE IF NOT EXISTS TblPurRetDet (nRecID int(11) NOT NULL default '0',nCodeNo int(11) NOT NULL default '0',nFinYear varchar(10) NOT NULL default '', nPeriod tinyint(4) NOT NULL default '0', nReturnID int(11) NOT NULL default '0', nOfficeID int(11) NOT NULL default '0', nDealerID int(11) NOT NULL default '0', cPurType varchar(25) NOT NULL default '', cPurDes varchar(75) NOT NULL default '',cGoodsType varchar(25) NOT NULL default '',nCommID double NOT NULL default '0', cUsed varchar(25) NOT NULL default '', nQty double NOT NULL default '0',cInvoiceNo varchar(25) NOT NULL default '', cInvoiceDate varchar(10) NOT NULL default '',nTaxVal double NOT NULL default '0',nAmt double NOT NULL default '0', cReturnDate varchar(10) NOT NULL default '',nReturnQty double NOT NULL default '0',nRTaxVal double NOT NULL default '0',nRAmt double NOT NULL default '0', cDrNote varchar(25) NOT NULL default '',cDrDate varchar(10) NOT NULL default '', cCrNote varchar(25) NOT NULL default '',cCrDate varchar(10) NOT NULL default '')");
            // cUnit is not in the TblPurRetDet CREATE, and the same holds for TblSaleRetDet below.
            // For these two tables the calls are the only source of the column.
            InsertColoum(Con, "TblPurRetDet", "cUnit", "Varchar(10) Not Null","");
            // This mirrors TblPurRetDet for sales, but it names the counterparty nPurID and has no
            // cUsed column.
            Con.Execute("CREATE TABLE IF NOT EXISTS TblSaleRetDet (nRecID int(11) NOT NULL default '0',nCodeNo int(11) NOT NULL default '0',nFinYear varchar(10) NOT NULL default '', nPeriod tinyint(4) NOT NULL default '0', nReturnID int(11) NOT NULL default '0', nOfficeID int(11) NOT NULL default '0', nPurID int(11) NOT NULL default '0', cSaleType varchar(25) NOT NULL default '', cSaleDes varchar(75) NOT NULL default '',cGoodsType varchar(25) NOT NULL default '',nCommID double NOT NULL default '0', nQty double NOT NULL default '0',cInvoiceNo varchar(25) NOT NULL default '', cInvoiceDate varchar(10) NOT NULL default '',nTaxVal double NOT NULL default '0',nAmt double NOT NULL default '0', cReturnDate varchar(10) NOT NULL default '',nReturnQty double NOT NULL default '0',nRTaxVal double NOT NULL default '0',nRAmt double NOT NULL default '0', cDrNote varchar(25) NOT NULL default '',cDrDate varchar(10) NOT NULL default '', cCrNote varchar(25) NOT NULL default '',cCrDate varchar(10) NOT NULL default '')");
            InsertColoum(Con, "TblSaleRetDet", "cUnit", "Varchar(10) Not Null", "");
            // cUsedType is in the CREATE. The call reaches a TblCommAgentSalePur made before it
            // was part of the table. nGross, nReturn and nNet sit side by side, so a net amount is
            // stored as its own value rather than computed by the database.
            Con.Execute("CREATE TABLE IF NOT EXISTS TblCommAgentSalePur (nRecID int(11) NOT NULL default '0',nCodeNo int(11) NOT NULL default '0',nFinYear varchar(10) NOT NULL default '', nPeriod tinyint(4) NOT NULL default '0', nReturnID int(11) NOT NULL default '0', nOfficeID int(11) NOT NULL default '0' , cTblID varchar(25) NOT NULL default '', cDealerType varchar(25) NOT NULL default '', cUsedType varchar(50) NOT NULL default '', cCRNo varchar(25) NOT NULL default '', cDate varchar(10) NOT NULL default '', nCommID int(11) NOT NULL default '0', nQty double NOT NULL default 0, nGross double NOT NULL default 0, nReturn double NOT NULL default 0, nNet double NOT NULL default 0, nAmtTax double NOT NULL default 0, nAmtPaid double NOT NULL default 0, cTCNO varchar(25) NOT NULL default '', cTCDAte varchar(10) NOT NULL default '')");
            InsertColoum(Con, "TblCommAgentSalePur", "cUsedType", "varchar(50) NOT NULL", "");
            // cTaxIncluded is varchar(5) text, not a TinyInt flag like nWTIncluded elsewhere, so
            // what it holds is whatever string its writers store.
            Con.Execute("CREATE TABLE IF NOT EXISTS tblSalePrincipal (nRecID int(11) NOT NULL default '0',nCodeNo int(11) NOT NULL default '0',nFinYear varchar(10) NOT NULL default '', nPeriod tinyint(4) NOT NULL default '0', nReturnID int(11) NOT NULL default '0', nOfficeID int(11) NOT NULL default '0', cGoodsType varchar(25) NOT NULL default '',cDealerType varchar(25) NOT NULL default '',nCommID double NOT NULL default '0',nQty double NOT NULL default '0',nGross double NOT NULL default '0',nReturn double NOT NULL default '0',nNet double NOT NULL default '0', cTaxIncluded varchar(5) NOT NULL default '',nTaxAmt double NOT NULL default '0',nAddTaxAmt double NOT NULL default '0',cTranType varchar(25) NOT NULL default '')");
            // Both capital-goods ITC tables carry cTFinYear next to nFinYear, so a row in one
            // return can refer to another financial year. TblITCCgAsOn tracks instalments: their
            // count, the amount earned, claims made so far and claims in the current return.
            Con.Execute("CREATE TABLE IF NOT EXISTS TblITCCGAft(nRecID int(11) not null default 0, nCodeNo int(11) not null default 0, nFinYear varchar(10) not null default '', nPeriod tinyint(4) not null default 0, nReturnID int(11) not null default 0, nOfficeID int(11) not null default 0, cTFinYear varchar(10) not null default '', nPurAmt double not null default 0, nITCErnCG double not null default 0, nITCClmLP double not null default 0, nITCClmDy double not null default 0)");
            Con.Execute("CREATE TABLE IF NOT EXISTS TblITCCgAsOn(nRecID int(11) not null default 0, nCodeNo int(11) not null default 0,  nFinYear varchar(10) not null default '', nPeriod tinyint(4) not null default 0, nReturnID int(11) not null default 0, nOfficeID int(11) not null default 0, cTFinYear varchar(10) not null default '', nNoIns double not null default 0, nErnCap double not null default 0, nClaUp double not null default 0, nClaDur double not null default 0,nInsPeriod tinyint(4) not null default 0)");
            Con.Execute("CREATE TABLE IF NOT EXISTS TblAuditReportNew ( nRecID int(11) not null default 0,nCodeNo int(11) NOT NULL default 0,nFinYear varchar(10) NOT NULL default '', nPeriod tinyint(4) NOT NULL default 0,nReturnID int(11) NOT NULL default 0, cTableID varchar(50) NOT NULL default '', nReturnAmt double NOT NULL default 0,nAuditAmt double NOT NULL default 0,cRemarks varchar(255) NOT NULL default '',cAddInfo varchar(25) Not Null default '')");
            // nInsPeriod is already in the TblITCCgAsOn CREATE. This call comes after
            // TblAuditReportNew, but it targets the earlier table, which exists by then.
            InsertColoum(Con, "TblITCCgAsOn", "nInsPeriod", "tinyint(4) Not Null", "0");
            // The nine text columns, cTxt11 through cTxt33, form a three-by-three block of header
            // text. cColSize defaults to '0|0|0', three values joined by '|', the same count as
            // the text columns in each row of the block. cAlignment is a single character and
            // defaults to 'L'.
            Con.Execute("CREATE TABLE IF NOT EXISTS tblLetterHead(`nRecID` int(11) NOT NULL default '0',`nCodeNo` int(11) NOT NULL default '0',`nFinYear` varchar(10) NOT NULL default '',`nTempNo` Double NOT NULL default '0' ,`nLineGap` varchar(50) NOT NULL default '0',`nLineSetting` varchar(10) NOT NULL Default  '',`nColumnNo` varchar(10) NOT NULL Default  '',`nRowNo` varchar(10) NOT NULL default '',`cAlignment` varchar(1)NOT NULL default 'L',`cTxt11` text NOT NULL default '',`cTxt12` text NOT NULL default '',`cTxt13` text NOT NULL default '',`cTxt21` text NOT NULL default '',`cTxt22` text NOT NULL default '',`cTxt23` text NOT NULL default '',`cTxt31` text NOT NULL default '',`cTxt32` text NOT NULL default '',`cTxt33` text NOT NULL default '',`cTempName` varchar(100) NOT NULL default '',`cColSize` varchar(100) NOT NULL default '0|0|0')");
            // tblLetterHeadSub maps a template, by nTempNo and cTempName, to a report name in
            // cRptName. More than one report can share one template, because nothing here limits
            // it.
            Con.Execute("CREATE TABLE IF NOT EXISTS tblLetterHeadSub(`nRecID` int(11) NOT NULL default '0',`nTempNo` Double NOT NULL default '0' ,`cTempName` varchar(100) NOT NULL default '',`cRptName` varchar(50) NOT NULL default '' )");

            // cFromType and cSPType classify each goods movement. nAmtEntryTax is stored beside
            // the goods value instead of being computed from a rate. cRate is the only column in
            // this table with no default.
            Con.Execute("CREATE TABLE IF NOT EXISTS TblSPRecTransGoods(nRecID int(11) NOT NULL default '0',nCodeNo int(11) NOT NULL default '0',nFinYear varchar(10) NOT NULL default '',nPeriod tinyint(4) NOT NULL default '0', nReturnID int(11) NOT NULL default '0', nOfficeID int(11) NOT NULL default '0' ,cFromType varchar(50) NOT NULL default '',cSPType varchar(100) NOT NULL default '',cManufacturer varchar(50) NOT NULL default '',nCommID int(11) NOT NULL default '0',  cRate Double Not Null,cInvoiceNo varchar(25) NOT NULL default '', cDate varchar(10) NOT NULL default '',nGvalue double NOT NULL default 0, nAmtEntryTax double NOT NULL default 0, nOtherE double NOT NULL default 0)");
            Con.Execute("CREATE TABLE IF NOT EXISTS TblCopmTaxORDeduction(nRecID int(11) NOT NULL default '0',nCodeNo int(11) NOT NULL default '0',nFinYear varchar(10) NOT NULL default '',nPeriod tinyint(4) NOT NULL default '0',nReturnID int(11) NOT NULL default '0', nOfficeID int(11) NOT NULL default '0' ,cGrdType varchar(50) NOT NULL default '',nCommID int(11) NOT NULL default '0',nTotPur double NOT NULL default 0,nPurValuePS double NOT NULL default 0,nPurValueLT double NOT NULL default 0,cRate Double Not Null,nAmtOfTax double NOT NULL default 0,nValueofGoods double NOT NULL default 0,nVatInvoice double NOT NULL default 0)");
            Con.Execute("CREATE TABLE IF NOT EXISTS TblAnnexureF1F2(nRecID int(11) NOT NULL default '0',nCodeNo int(11) NOT NULL default '0',nFinYear varchar(10) NOT NULL default '',nPeriod tinyint(4) NOT NULL default '0',nReturnID int(11) NOT NULL default '0',nOfficeID int(11) NOT NULL default '0' ,cFrmType varchar(50) NOT NULL default '',nCommID int(11) NOT NULL default '0',cSPType varchar(100) NOT NULL default '',cInvoiceNo varchar(25) NOT NULL default '',cDate varchar(10) NOT NULL default '',nValueofGoods double NOT NULL default 0,nSNoFormDRec double NOT NULL default 0)");
            // The three longtext columns per client and year can hold text of any practical
            // length. tblRPEntryTax stores a return period and a period for the same key.
            Con.Execute("CREATE TABLE if not EXISTS tblEntryTaxDetail(nCodeNo int(11) NOT NULL default '0',nFinYear varchar(10) NOT NULL default '' , cName1 longtext Not Null, cName2 longtext Not Null, cName3 longtext Not Null)");
            Con.Execute("CREATE TABLE if not exists tblRPEntryTax(nCodeNo Int Not Null,nFinYear Varchar(10) Not Null,nRPeriod TinyInt Not Null,  nPeriod TinyInt Not Null)");
            // Each checklist row stores one cRowID and a cCheckValue of at most five characters.
            Con.Execute("CREATE TABLE if not exists tblCheckList(nRecID Int Not Null,  nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,nPeriod tinyint(4) NOT NULL default '0', nReturnID int(11) NOT NULL default '0', nOfficeID int(11) NOT NULL default '0',  cRowID Varchar(25) Not Null,  cCheckValue Varchar(5) Not Null)");
            Con.Execute("CREATE TABLE if not exists tblCAInfo( nCodeNo Int Not Null,  nFinYear Varchar(10) Not Null,nPeriod tinyint(4) NOT NULL default '0', nReturnID int(11) NOT NULL default '0',   cCname Varchar(50) Not Null,  cMname Varchar(50) Not Null,nMemNo Varchar(50) Not Null)");
            // TblContractorMaster gives each contractor a cConCode. TblWorksContAward refers to
            // contractors by both nContId and cContCode. Its nCodeno column is the same name as
            // nCodeNo elsewhere, since MySQL ignores case in column names.
            Con.Execute("CREATE TABLE if not exists TblContractorMaster(nRecID Int Not Null,  nCodeNo Int Not Null, cConCode varchar(10) Not Null  ,cConName varchar(75) Not Null,  cTIN varchar(11) Not Null, cBldName varchar(75) Not Null, cBldNo varchar(25) Not Null, cStreet varchar(75) Not Null,  cArea varchar(75) Not Null,  cCity varchar(75) Not Null,  cPIN varchar(6) Not Null,  cDistrict varchar(75) Not Null,  cState varchar(75) Not Null)");
            Con.Execute("CREATE TABLE if not exists TblWorksContAward (nRecID  Int Not Null, nCodeno Int Not Null,nContId Int Not Null,cContCode Varchar(100) Not Null,cNatContract VarChar(100)  Not Null,cContRefNo VarChar(100)  Not Null,cContDate VarChar(15)  Not Null,nAmount Double Not Null default 0,nWhether TinyInt Not Null,cCompDate VarChar(15)  Not Null)");
            // In the TDS tables nFinYear, nPeriod and nMonthId are Double, while most tables use
            // Varchar(10) and TinyInt. A query that joins nFinYear across these groups compares a
            // number with text.
            Con.Execute("CREATE TABLE if not exists TblTDSDeposited (nRecID  Int Not Null, nCodeno Int Not Null,nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,nMonthId Double Not Null,cDueDate VarChar(15)  Not Null,nTDSAmt Double Not Null,nIntAmt Double Not Null,cPayDate VarChar(15)  Not Null,cChallanNo VarChar(50)  Not Null,cDepBank VarChar(150)  Not Null,cChequeNo Double Not Null,cDrwnBank  VarChar(150)  Not Null,cBranchName  VarChar(150)  Not Null )");
            // Annexure A refers to contractors by nContId and Annexure B to sellers by nSDealerID.
            // Both carry nChallanId and a cTDSCerNo certificate number as their own columns.
            Con.Execute("CREATE TABLE if not exists TblAnnexA (nRecID  Int Not Null, nCodeno Int Not Null,nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,nMonthId Double Not Null,nContId Double Not Null,nRefId   Double Not Null,cBillNo  VarChar(75)  Not Null,cBillDate  VarChar(15)  Not Null,nGrossPAmt Double Not Null,nRate  Double Not Null,nAmtVAT Double Not Null,cPayDate VarChar(15)  Not Null,nChallanId   Double  Not Null,cTDSCerNo  VarChar(75)  Not Null)");
            Con.Execute("CREATE TABLE if not exists TblAnnexB (nRecID  Int Not Null, nCodeno Int Not Null,nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,nMonthId Double Not Null,nSDealerID Double Not Null,cTIN varchar(12) Not Null,nCommId   Double Not Null,cWeightQ  VarChar(75)  Not Null,cSaleTINo VarChar(25)  Not Null,cSaleTIDate VarChar(15)  Not Null,nAmount Double Not Null,nTDSRate  Double Not Null,nAmtVAT Double Not Null,cPayDate VarChar(15)  Not Null,nChallanId   Double  Not Null,cTDSCerNo  VarChar(75)  Not Null)");
            Con.Execute("CREATE TABLE if not exists TblCertificateNo (nRecID  Int Not Null, nCodeno Int Not Null,nFinYear Double Not Null,nMonthId Double Not Null,cRowID Varchar(25) Not Null,cCertificateNo  VarChar(75)  Not Null,cIssueDate  VarChar(15)  Not Null)");
            // tblTAGSeeting stores a default tag, a default table and a version string, all NOT
            // NULL with no defaults. No statement in this method writes to it.
            Con.Execute("CREATE TABLE if not exists tblTAGSeeting (nRecID  Int Not Null,cDefaultTag varchar(255) NOT NULL,cDefaultTable varchar(255) NOT NULL,cTallyVer varchar(10) NOT NULL)");
            // These three tables describe exports by seller (nSallerID), with the seller's
            // address, the exported commodities and the forms received. cTIN is varchar(12) in all
            // three.
            Con.Execute("CREATE TABLE if not exists TblStateComExported(nRecID Int Not Null,  nCodeNo Int Not Null,nFinYear Varchar(10) Not Null,nPeriod tinyint(4) NOT NULL default '0', nReturnID int(11) NOT NULL default '0', nOfficeID int(11) NOT NULL default '0' , cFormType varchar(10) Not Null,nSallerID Int Not Null  ,  cTIN varchar(12) Not Null, cBldName varchar(75) Not Null, cBldNo varchar(25) Not Null, cStreet varchar(75) Not Null,  cArea varchar(75) Not Null,  cCity varchar(75) Not Null,cDistrict varchar(75) Not Null,  cState varchar(75) Not Null,  cCountry varchar(50) Not Null)");
            Con.Execute("CREATE TABLE if not exists TblExporteCommDetail(nRecID Int Not Null,  nCodeNo Int Not Null,nFinYear Varchar(10) Not Null,nPeriod tinyint(4) NOT NULL default '0', nReturnID int(11) NOT NULL default '0', nOfficeID int(11) NOT NULL default '0' ,nSallerID Int Not Null  ,  cTIN varchar(12) Not Null,  nCommID Int Not Null, cMesQtyWe varchar(25) Not Null, cUnitExpCom varchar(75) Not Null, nAmount Double  Not Null)");
            Con.Execute("CREATE TABLE if not exists TblCFormAgE1E2(nRecID Int Not Null,  nCodeNo Int Not Null,nFinYear Varchar(10) Not Null,nPeriod tinyint(4) NOT NULL default '0', nReturnID int(11) NOT NULL default '0', nOfficeID int(11) NOT NULL default '0' ,nSallerID Int Not Null  ,  cTIN varchar(12) Not Null,   cSlNoofCFornRec varchar(50) Not Null, cDate varchar(10) Not Null,cSateName varchar(50) Not Null, nStatusTaxLiID Int Not Null)");

            // fillRuleAct runs after tblVATTaxRulesAct and its cDate call, and it runs whatever
            // FillDummyData is, unlike the other list fills.
            fillRuleAct(Con);

            // This rewrites the old '&' form of the value to the 'and' form. Once no rows hold the
            // old text, the update changes nothing, so repeating it is harmless. The lower-case
            // name reaches tblPurReg only if the server compares table names without regard to
            // case.
            Con.Execute("update tblpurreg set cVGUsed='In Same Form and Condition' where cVGUsed='In Same Form & Condition'");

            // Everything up to the closing brace depends on the flag. The column calls after the
            // branch run either way.
            if (FillDummyData)
            {
                // The name is qualified with the ZenUtility database, so this statement needs that
                // database to exist on the same server. The table is created only on this branch.
                Con.Execute("CREATE TABLE if not exists ZenUtility.ZenDBISOCountry(cID Int NOT NULL,cName varchar(250) NOT NULL,ISOCode char(2) NOT NULL)");
                // FillListData fills tblListFill and FillCommodity fills tblCommodityMaster. Both
                // tables were created near the top of the method.
                FillListData(Con);
                FillCommodity(Con);

                // Program.EnCode is reassigned from CheckDataEncode only on this branch. It
                // happens after the list fills and before the demo insert.
                CYLAVIK.Forms.Program.EnCode = CYLAVIK.Forms.Program.CheckDataEncode();

                // ExecuteResult returns the count as text and compares it with "0", so the demo
                // rows go in only when tblClientMaster has no rows at all. A count of "3", for
                // example, skips the whole block on this and every later run.
                if (Con.ExecuteResult("Select count(*) from tblClientMaster") == "0")
                {
                    // The demo client gets nCodeNo 1. Only the display code, the client name and
                    // the status pass through ClsSecurity.GFF, each as a quoted literal with a
                    // second argument of "". Every other listed column gets ''. Columns not in the
                    // list, such as cTDNNO, are not set by this statement.
                    Con.Execute("INSERT into `tblclientmaster` (`nCodeNo`,`nDisplayCodeNo`,`cClientName`,`cDateReg`,`cStatus`,`cTINNO`,`cPANNO`,`cCircle`,`cBldNo`,`cBldName`,`cStreet`,`cArea`,`cCity`,`cPIN`,`cDistrict`,`cState`,`cMobNo`,`cSTD`,`cPhone`,`cFax`,`cEmail`,`cBldNoR`,`cBldNameR`,`cStreetR`,`cAreaR`,`cCityR`,`cPINR`,`cDistrictR`,`cStateR`,`cMobNoR`,`cSTDR`,`cPhoneR`,`cFaxR`,`cEmailR`) values ( '1'," + ClsSecurity.GFF("'100'", "") + "," + ClsSecurity.GFF("'Demo Client'", "") + ",'',"  +
                        ClsSecurity.GFF("'Individual'", "") + ",'','','','','','','','','','','','','','','','','','','','','','','','','','','','','')");

                    // The return-period row uses nCodeNo 1, the same as the demo client above,
                    // along with a fixed financial-year string, nPeriod 1 and nIsReseller 1. All
                    // other flags are 0.
                    Con.Execute("insert into `tblreturnperiod` (`nCodeNo`,`nReturnID`,`nReturnPeriod`,`nPeriod`,`nFinYear`,`nDealerType`,`nReturnType`,`nIsReseller`,`nIsCivil`,`nIsElectrical`,`nIsOther`,`cOther`,`cAuthDesig`,`nAuthSignID`) values (1,0,0,1,'2009',0,0,1,0,0,0,'','',0)");
                }
            }
            // From here on, the client-master columns are passed whatever FillDummyData is. They
            // follow the demo insert, so on a new database the demo row is written before these
            // columns are requested.
            InsertColoum(Con, "tblclientmaster", "cPostOffice", "Varchar(30) Not Null","");
            InsertColoum(Con, "tblclientmaster", "cTehsil", "Varchar(30) Not Null","");
            // The third argument matches the column's declared type in the tblClientMaster CREATE.
            // The fourth adds NOT NULL with default '0', which matches the nOfcID column of
            // TblOfficeMaster below.
            ModifyCoumnIfNotExists(Con, "tblclientmaster", "nAppliedOfc", "varchar(15) ", "varchar(15) Not Null default '0'");
            // In MySQL, a plain numeric with no precision is DECIMAL(10,0), which keeps whole
            // numbers only. A value of 2.6 stored in nLocation becomes 3, and the same applies to
            // the other numeric columns added below.
            InsertColoum(Con, "tblclientmaster", "nLocation", "numeric Not Null","0");
            InsertColoum(Con, "tblclientmaster", "cOfcApplied", "Varchar(250) Not Null", "");
            InsertColoum(Con, "tblclientmaster", "cBldNoHO", "Varchar(30) Not Null","");
            InsertColoum(Con, "tblclientmaster", "cBldNameHO", "Varchar(30) Not Null", "");
            InsertColoum(Con, "tblclientmaster", "cStreetHO", "Varchar(30) Not Null","");
            // cAreaHO passes "0" as its last argument, while the other HO text columns pass "".
            // The argument is not tied to the column type here.
            InsertColoum(Con, "tblclientmaster", "cAreaHO", "Varchar(50) Not Null", "0");
            InsertColoum(Con, "tblclientmaster", "cCityHO", "Varchar(50) Not Null","");
            InsertColoum(Con, "tblclientmaster", "cPINHO", "Varchar(50) Not Null","");
            InsertColoum(Con, "tblclientmaster", "cDistrictHO", "Varchar(50) Not Null","");
            InsertColoum(Con, "tblclientmaster", "cStateHO", "Varchar(50) Not Null","");
            InsertColoum(Con, "tblclientmaster", "cSTDHO", "Varchar(10) Not Null","");
            InsertColoum(Con, "tblclientmaster", "cPhoneHO", "Varchar(10) Not Null","");
            InsertColoum(Con, "tblclientmaster", "cFaxHO", "Varchar(20) Not Null","");
            InsertColoum(Con, "tblclientmaster", "cEmailHO", "Varchar(50) Not Null","");
            InsertColoum(Con, "tblclientmaster", "cCstHO", "Varchar(50) Not Null", "");

            // tblownerdetails and tblauthsignatory both get cGuardian with the same arguments,
            // including "0" as the last one.
            InsertColoum(Con, "tblownerdetails", "cGuardian", "Varchar(50) Not Null", "0");
            InsertColoum(Con, "tblauthsignatory", "cGuardian", "Varchar(50) Not Null", "0");

            InsertColoum(Con, "tbladdbusplace", "cTelPhoneNo", "varchar(12) Not Null", "");

            InsertColoum(Con, "tblbankdetails", "cAcHolder", "varchar(50) Not Null", "");
            InsertColoum(Con, "tblbankdetails", "cAuthSign", "varchar(50) Not Null", "");
            InsertColoum(Con, "tblbankdetails", "cRemarks", "varchar(255) Not Null", "");

            // The four turnover figures are plain numeric, so they are whole numbers, as described
            // for nLocation. The TinyInt flags after them use "0" as the last argument.
            InsertColoum(Con, "tbladdbusdetails", "nCurrPurchase", "numeric Not Null", "0");
            InsertColoum(Con, "tbladdbusdetails", "nCurrSale", "numeric Not Null", "0");
            InsertColoum(Con, "tbladdbusdetails", "nLastPurchase", "numeric Not Null", "0");
            InsertColoum(Con, "tbladdbusdetails", "nLastSale", "numeric Not Null", "0");
            InsertColoum(Con, "tbladdbusdetails", "nIsSellingComission", "TinyInt Not Null", "0");
            InsertColoum(Con, "tbladdbusdetails", "nIsCommodityCode", "TinyInt Not Null", "0");
            InsertColoum(Con, "tbladdbusdetails", "nIsProdAgr", "TinyInt Not Null", "0");
            InsertColoum(Con, "tbladdbusdetails", "nIsDistElecEnergy", "TinyInt Not Null", "0");
            InsertColoum(Con, "tbladdbusdetails", "nIsProcessor", "TinyInt Not Null", "0");

            // The enquiry dates are varchar(20) text. nIsIntroducer is the only flag in the method
            // with "1" as the last argument, while every other flag passes "0".
            InsertColoum(Con, "tblregistration", "cFirstEnqDate", "varchar(20) Not Null", "");
            InsertColoum(Con, "tblregistration", "cSecondEnqDate", "varchar(20) Not Null", "");
            InsertColoum(Con, "tblregistration", "nWACST", "numeric Not Null", "0");
            InsertColoum(Con, "tblregistration", "nAccDecl", "numeric Not Null", "0");
            InsertColoum(Con, "tblregistration", "nIsIntroducer", "TinyInt Not Null", "1");

            // These calls add the role flags to tblCommodityMaster after FillCommodity. On a new
            // database, rows that FillCommodity wrote before this point get these columns only
            // afterwards.
            InsertColoum(Con, "tblcommoditymaster", "cOther", "varchar(20) Not Null", "");
            InsertColoum(Con, "tblcommoditymaster", "nImporter", "TinyInt Not Null", "0");
            InsertColoum(Con, "tblcommoditymaster", "nWS", "TinyInt Not Null", "0");
            InsertColoum(Con, "tblcommoditymaster", "nRetailer", "TinyInt Not Null", "0");
            InsertColoum(Con, "tblcommoditymaster", "nSC", "TinyInt Not Null", "0");
            InsertColoum(Con, "tblcommoditymaster", "nPA", "TinyInt Not Null", "0");
            InsertColoum(Con, "tblcommoditymaster", "nManufacturer", "TinyInt Not Null", "0");
            InsertColoum(Con, "tblcommoditymaster", "nExporter", "TinyInt Not Null", "0");
            InsertColoum(Con, "tblcommoditymaster", "nPC", "TinyInt Not Null", "0");
            InsertColoum(Con, "tblcommoditymaster", "nProcessor", "TinyInt Not Null", "0");
            InsertColoum(Con, "tblcommoditymaster", "nWC", "TinyInt Not Null", "0");
            InsertColoum(Con, "tblcommoditymaster", "nLesser", "TinyInt Not Null", "0");
            InsertColoum(Con, "tblcommoditymaster", "nDEE", "TinyInt Not Null", "0");


            //---------------special change for private numbering-----------------//
            Con.Execute("CREATE TABLE if not exists TblOfficeMaster(nOfcID varchar(15) not null default '0', cAppliedOfc Varchar(250) Not Null)");
            // nOfcID is varchar(15), with default '0', the same type as the modified nAppliedOfc
            // in tblClientMaster. nLocationID is an int that matches the numeric nLocation column.
            Con.Execute("CREATE TABLE if not exists TblLocation(nLocationID int(11) not null default 0, nOfcID varchar(15) not null default '0', cLocation Varchar(250) Not Null)");
            // FillOfficeData runs right after both office tables are created. It runs whatever
            // FillDummyData is.
            FillOfficeData(Con);
            //---------------special change for private numbering-----------------//

            //---------------special change for the tables which are not standard------------//
            Con.Execute("CREATE TABLE if not exists TblDocsToSubmit(nID Int NOT NULL,cDocuments varchar(255) NOT NULL,nRecID Int Not Null,  nCodeNo Int Not Null,nFinYear Varchar(10) Not Null,nPeriod tinyint(4) NOT NULL default '0', nReturnID int(11) NOT NULL default '0')");
            Con.Execute("CREATE TABLE if not exists TblCheckedSubmit(nID Int NOT NULL,nRAD tinyint(4) NOT NULL default '0',nBPAD tinyint(4) NOT NULL default '0',nBDAD tinyint(4) NOT NULL default '0',nBD tinyint(4) NOT NULL default '0',nRPDD tinyint(4) NOT NULL default '0',nAM tinyint(4) NOT NULL default '0',nRSD tinyint(4) NOT NULL default '0',nRD1 tinyint(4) NOT NULL default '0',nRD2 tinyint(4) NOT NULL default '0',nRD3 tinyint(4) NOT NULL default '0', nCodeNo Int Not Null,nFinYear Varchar(10) Not Null)");
            // Several columns in TblFormCST, such as cWholly, cMainly and cForceDealer, lack NOT
            // NULL and can hold NULL, unlike nearly every other column in the method.
            // cUnderSection defaults to 'Select'. The year column here is cFinYear, not nFinYear.
            Con.Execute("CREATE TABLE if not exists TblFormCST(nID Int Not NULL,cUnderSection varchar(100) NOT NULL default 'Select',nBType tinyInt(4) Not Null default '0',cNameMang varchar(255) Not Null default '',cWholly varchar(50),cMainly varchar(50),cPartly varchar(50),cForceDealer varchar(255),nMember tinyint(4) Not Null default '0',cDateInter varchar(20),cAccountSales varchar(50),cClsGoodsFrmPwr varchar(255), nCodeNo Int Not Null,cFinYear Varchar(10) Not Null,nChallanNo int(11) NOT NULL default '0',nChlnAmt double NOT NULL default 0,cChlnDate Varchar(20) Not Null)");
            Con.Execute("CREATE TABLE if not exists tblCatgSec16 (nID Int Not Null,cActivity Varchar(50) Not Null,nCode int(11) NOT NULL default '0',cDescCommodity varchar(255) Not Null default '',nCodeNo Int Not Null,cFinYear Varchar(10) Not Null)");
            // cCommodityCode is Varchar(8), the same width as cCode in tblAnnxCTradeMark and close
            // to the Varchar(10) cCode of tblCommodityMaster.
            Con.Execute("CREATE TABLE if not exists tblAnnxcDMGToConsum(nID Int Not Null,cCommodityCode Varchar(8) Not Null,cType Varchar(10) NOT NULL default '',nCodeNo Int Not Null,cFinYear Varchar(10) Not Null)");
            Con.Execute("Create Table if not exists tblAnnxCSOP(nID Int Not Null,cSource varchar(255) Not Null,cCapacityKVA varchar(100) Not Null,nFSPG varchar(255) Not Null,nCodeNo Int Not Null,cFinYear Varchar(10) Not Null)");
            // cIsCert is varchar(6) text and defaults to 'false', so it stores a word, not a
            // TinyInt flag. The value 'false' fits within its six characters.
            Con.Execute("Create Table if not exists tblAnnxCTradeMark(nID Int Not Null,cCode varchar(8) Not Null,cTradeMark Varchar(50) NOT NULL default '',cISIMark varchar(100) Not Null,cIsCert varchar(6) Not Null default 'false',nCodeNo Int Not Null,cFinYear Varchar(10) Not Null)");
        }
    }
}
