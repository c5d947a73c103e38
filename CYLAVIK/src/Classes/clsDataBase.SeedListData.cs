/*
 * Fills the lookup table tblListFill with fixed lists, one per cType value, and fills the country
 * table ZenUtility.ZenDBISOCountry from a file. The single method runs independent blocks against
 * the passed connection, top to bottom. Each block reads a row count through ExecuteResult and,
 * when that count fails the block's test, writes its rows through Execute. Most of the earlier
 * blocks delete their cType first and so replace the list, while the later ones have no delete and
 * add to whatever rows are already there. Two blocks share the Status type, so their order
 * matters.
 */
using System;
using System.Linq;

using System.Windows.Forms;
namespace CYLAVIK.Classes
{
    partial class clsDataBase
    {
        /// <summary>
        /// Returns nothing; its only effect is the rows written through Con. Each insert gives
        /// three values in column order (cType, an nID number, display text) with no column list,
        /// so every insert depends on tblListFill having exactly those three columns in that order.
        /// Only the country block at the end catches exceptions. If Execute or ExecuteResult throws
        /// in any earlier block, the method stops there, with the earlier lists written and the
        /// later ones untouched.
        /// </summary>
        void FillListData(DbConnection Con)
        {
            // The count is compared with the text "14", which equals the number of rows inserted
            // below. Any other count, higher or lower, triggers the rewrite. Because the delete
            // comes first, a rerun leaves exactly these 14 rows instead of adding to a partial or
            // oversized list.
            if (Con.ExecuteResult("Select count(*) from tblListFill where cType='Sale'") != "14")
            {
                // Removes every Sale row, whoever wrote it, so any other Sale entries in the table
                // do not survive a rewrite.
                Con.Execute("delete from tblListFill where cType='Sale'");
                // nIDs 1 to 14 follow the insert order. A stored nID keeps pointing at the same
                // text only as long as this numbering is kept when the list is edited.
                Con.Execute("Insert into tblListFill values('Sale',1,'Sales In Case Of Transfer Of Right To Use Goods')");
                Con.Execute("Insert into tblListFill values('Sale',2,'In The Course Of Export u/s 5(1)')");
                Con.Execute("Insert into tblListFill values('Sale',3,'In The Course Of Import')");
                Con.Execute("Insert into tblListFill values('Sale',4,'Sales OutSide The State')");
                Con.Execute("Insert into tblListFill values('Sale',5,'Sales Against C Form')");
                Con.Execute("Insert into tblListFill values('Sale',6,'Sales Against C+EI Form')");
                Con.Execute("Insert into tblListFill values('Sale',7,'Sales Against C+EII Form')");
                Con.Execute("Insert into tblListFill values('Sale',8,'Sales Against F Form')");
                Con.Execute("Insert into tblListFill values('Sale',9,'Sales Against I Form')");
                Con.Execute("Insert into tblListFill values('Sale',10,'Sales Against H Form')");
                Con.Execute("Insert into tblListFill values('Sale',11,'Sales Without C Form')");
                Con.Execute("Insert into tblListFill values('Sale',12,'Sales In ex Up Principle a/c')");
                Con.Execute("Insert into tblListFill values('Sale',13,'Sales In Up Principle a/c')");
                Con.Execute("Insert into tblListFill values('Sale',14,'Branch/Consignment Transfer')");
            }
            // Rates are stored as display text with a percent sign, not as numbers. The nIDs are
            // not in rate order: 10%, 5% and 14% take nIDs 11 to 13, after 32.5% at nID 10. A
            // numeric rate can only be had by parsing text such as '12.5%'.
            if (Con.ExecuteResult("Select count(*) from tblListFill where cType='Rate'") != "13")
            {
                Con.Execute("delete from tblListFill where cType='Rate'");
                Con.Execute("Insert into tblListFill values('Rate',1,'1%')");
                Con.Execute("Insert into tblListFill values('Rate',2,'2%')");
                Con.Execute("Insert into tblListFill values('Rate',3,'3%')");
                Con.Execute("Insert into tblListFill values('Rate',4,'4%')");
                Con.Execute("Insert into tblListFill values('Rate',5,'4.5%')");
                Con.Execute("Insert into tblListFill values('Rate',6,'12.5%')");
                Con.Execute("Insert into tblListFill values('Rate',7,'13.5%')");
                Con.Execute("Insert into tblListFill values('Rate',8,'20%')");
                Con.Execute("Insert into tblListFill values('Rate',9,'21%')");
                Con.Execute("Insert into tblListFill values('Rate',10,'32.5%')");
                // These three rows keep the next free nIDs rather than slotting in by value, so
                // earlier nIDs keep their meaning.
                Con.Execute("Insert into tblListFill values('Rate',11,'10%')");
                Con.Execute("Insert into tblListFill values('Rate',12,'5%')");
                Con.Execute("Insert into tblListFill values('Rate',13,'14%')");
            }
            // Same replace-on-mismatch pattern as above: six rows, counted as "6". Any other
            // Purchase count deletes and rewrites all six.
            if (Con.ExecuteResult("Select count(*) from tblListFill where cType='Purchase'") != "6")
            {
                Con.Execute("delete from tblListFill where cType='Purchase'");
                Con.Execute("Insert into tblListFill values('Purchase',1,'In The Course Of Import')");
                Con.Execute("Insert into tblListFill values('Purchase',2,'In The Course Of Export')");
                Con.Execute("Insert into tblListFill values('Purchase',3,'In ex UP Principle a/c')");
                Con.Execute("Insert into tblListFill values('Purchase',4,'In UP Principle a/c')");
                Con.Execute("Insert into tblListFill values('Purchase',5,'Movement Of Good By Transfer Of Document')");
                Con.Execute("Insert into tblListFill values('Purchase',6,'In The Course Of Interstate Trade Or Commerce')");
            }
            // Ten rows, and the check compares with "10". The texts are stored exactly as written
            // here, spelling included, so anything matching on the text must use the same strings.
            if (Con.ExecuteResult("Select count(*) from tblListFill where cType='OthAct'") != "10")
            {
                Con.Execute("delete from tblListFill where cType='OthAct'");
                Con.Execute("Insert into tblListFill values('OthAct',1,'Shop Orcommercial Establishment Act')");
                Con.Execute("Insert into tblListFill values('OthAct',2,'Mandi Act')");
                Con.Execute("Insert into tblListFill values('OthAct',3,'Registrar Of Firms&Society Act')");
                Con.Execute("Insert into tblListFill values('OthAct',4,'Service Tax Act')");
                Con.Execute("Insert into tblListFill values('OthAct',5,'Industry Department')");
                Con.Execute("Insert into tblListFill values('OthAct',6,'Central Excise Act')");
                Con.Execute("Insert into tblListFill values('OthAct',7,'Drugs & Cosment Act')");
                Con.Execute("Insert into tblListFill values('OthAct',8,'Roc Act')");
                Con.Execute("Insert into tblListFill values('OthAct',9,'With Kvic Or Kvib')");
                Con.Execute("Insert into tblListFill values('OthAct',10,'Others')");
            }

            // Ten rows with nIDs 1 to 10. 'Other' sits at nID 9 and 'Mining' at 10, so the list is
            // not ordered with the catch-all entry last.
            if (Con.ExecuteResult("Select count(*) from tblListFill where cType='Comm'") != "10")
            {
                Con.Execute("delete from tblListFill where cType='Comm'");
                Con.Execute("Insert into tblListFill values('Comm',1,'Raw Material')");
                Con.Execute("Insert into tblListFill values('Comm',2,'Capital Goods')");
                Con.Execute("Insert into tblListFill values('Comm',3,'Fuel/Lubricant')");
                Con.Execute("Insert into tblListFill values('Comm',4,'Consumable Stores')");
                Con.Execute("Insert into tblListFill values('Comm',5,'Packing Material')");
                Con.Execute("Insert into tblListFill values('Comm',6,'By-Product')");
                Con.Execute("Insert into tblListFill values('Comm',7,'Waste Products')");
                Con.Execute("Insert into tblListFill values('Comm',8,'Manufactured Goods')");
                Con.Execute("Insert into tblListFill values('Comm',9,'Other')");
                Con.Execute("Insert into tblListFill values('Comm',10,'Mining')");
            }
            // Expects exactly 11 Status rows. The block at 226 later raises the Status count to
            // 19. On the next call this test sees 19, deletes every Status row and writes these 11
            // again, and the later block then adds its 8 rows back. Trace for one call on a table
            // holding 19: 19 → 0 → 11 → 19.
            if (Con.ExecuteResult("Select count(*) from tblListFill where cType='Status'") != "11")
            {

                // This delete also removes the rows nID 12 to 19 added by the later Status block.
                // That block restores them only because it runs after this one in the same call.
                Con.Execute("delete from tblListFill where cType='Status'");
                Con.Execute("Insert into tblListFill values('Status',1,'Individual')");
                Con.Execute("Insert into tblListFill values('Status',2,'Partnership')");
                Con.Execute("Insert into tblListFill values('Status',3,'Public Ltd.')");
                Con.Execute("Insert into tblListFill values('Status',4,'Private Ltd.')");
                Con.Execute("Insert into tblListFill values('Status',5,'HUF')");
                Con.Execute("Insert into tblListFill values('Status',6,'BOI')");
                Con.Execute("Insert into tblListFill values('Status',7,'AOP')");
                Con.Execute("Insert into tblListFill values('Status',8,'Cooperative')");
                Con.Execute("Insert into tblListFill values('Status',9,'Club')");
                Con.Execute("Insert into tblListFill values('Status',10,'Others')");
                Con.Execute("Insert into tblListFill values('Status',11,'Proprietor')");

            }
            // Eight address-place kinds with nIDs 1 to 8, replaced as a set whenever the AddPlace
            // count is not "8".
            if (Con.ExecuteResult("Select count(*) from tblListFill where cType='AddPlace'") != "8")
            {

                Con.Execute("delete from tblListFill where cType='AddPlace'");
                Con.Execute("Insert into tblListFill values('AddPlace',1,'Principal place of Business')");
                Con.Execute("Insert into tblListFill values('AddPlace',2,'Branch')");
                Con.Execute("Insert into tblListFill values('AddPlace',3,'Warehouse')");
                Con.Execute("Insert into tblListFill values('AddPlace',4,'Godown')");
                Con.Execute("Insert into tblListFill values('AddPlace',5,'Manufacturing Place')");
                Con.Execute("Insert into tblListFill values('AddPlace',6,'Depot')");
                Con.Execute("Insert into tblListFill values('AddPlace',7,'Factory')");
                Con.Execute("Insert into tblListFill values('AddPlace',8,'Workshop')");
            }
            // The check value "13" equals the number of inserts below, so once written the list
            // stays put. It does not equal the number of distinct nIDs, which is 10.
            if (Con.ExecuteResult("Select count(*) from tblListFill where cType='Owner'") != "13")
            {

                Con.Execute("delete from tblListFill where cType='Owner'");
                // The nIDs and texts for 1 to 5 are the same in OwnerList below, so a nID picked
                // from either list names the same role for those five.
                Con.Execute("Insert into tblListFill values('Owner',1,'Proprietor')");
                Con.Execute("Insert into tblListFill values('Owner',2,'Partner')");
                Con.Execute("Insert into tblListFill values('Owner',3,'Karta')");
                Con.Execute("Insert into tblListFill values('Owner',4,'Managing Director')");
                Con.Execute("Insert into tblListFill values('Owner',5,'President')");
                Con.Execute("Insert into tblListFill values('Owner',6,'Authorized by CG/ SG')");
                Con.Execute("Insert into tblListFill values('Owner',7,'Guardian')");
                Con.Execute("Insert into tblListFill values('Owner',8,'Authorized Incapacitated person')");
                Con.Execute("Insert into tblListFill values('Owner',9,'Trustee')");
                Con.Execute("Insert into tblListFill values('Owner',10,'Secretary')");
                // From here nID stays at 10 for four rows. The 13 rows carry only 10 distinct
                // nIDs, and nID alone cannot tell Secretary, Director, Principal Officer and Any
                // other apart; only the text can.
                Con.Execute("Insert into tblListFill values('Owner',10,'Director')");
                // The text keeps a trailing space ('Principal Officer '), so exact-text
                // comparisons must include it. The SigList copy at 157 has the same space.
                Con.Execute("Insert into tblListFill values('Owner',10,'Principal Officer ')");
                Con.Execute("Insert into tblListFill values('Owner',10,'Any other')");
            }
            // Holds six of the Owner roles with the same nIDs and texts: 1 to 5, and Director at
            // 10. nIDs 6 to 9 are not used in this list.
            if (Con.ExecuteResult("Select count(*) from tblListFill where cType='OwnerList'") != "6")
            {

                Con.Execute("delete from tblListFill where cType='OwnerList'");
                Con.Execute("Insert into tblListFill values('OwnerList',1,'Proprietor')");
                Con.Execute("Insert into tblListFill values('OwnerList',2,'Partner')");
                Con.Execute("Insert into tblListFill values('OwnerList',3,'Karta')");
                Con.Execute("Insert into tblListFill values('OwnerList',4,'Managing Director')");
                Con.Execute("Insert into tblListFill values('OwnerList',5,'President')");
                Con.Execute("Insert into tblListFill values('OwnerList',10,'Director')");

            }
            // Apart from 'Business manager' at nID 0, these rows are the Owner rows missing from
            // OwnerList, with the same nIDs and texts. Together, OwnerList and SigList without nID
            // 0 cover all 13 Owner entries.
            if (Con.ExecuteResult("Select count(*) from tblListFill where cType='SigList'") != "13")
            {

                Con.Execute("delete from tblListFill where cType='SigList'");
                // nID 0 is used only here among these lists, so it cannot clash with any Owner or
                // OwnerList nID.
                Con.Execute("Insert into tblListFill values('SigList',0,'Business manager')");
                Con.Execute("Insert into tblListFill values('SigList',6,'Authorized by CG/ SG')");
                Con.Execute("Insert into tblListFill values('SigList',7,'Guardian')");
                Con.Execute("Insert into tblListFill values('SigList',8,'Authorized Incapacitated person')");
                Con.Execute("Insert into tblListFill values('SigList',9,'Trustee')");
                // Three SigList rows share nID 10 (Secretary, Principal Officer, Any other), so
                // the text is the only distinguishing value among them.
                Con.Execute("Insert into tblListFill values('SigList',10,'Secretary')");

                Con.Execute("Insert into tblListFill values('SigList',10,'Principal Officer ')");
                Con.Execute("Insert into tblListFill values('SigList',10,'Any other')");
            }
            // Ten constitution types with nIDs 1 to 10, replaced together when the count is not
            // "10". 'CLUB' and 'OTHER' are stored upper-case while the rest are mixed case.
            if (Con.ExecuteResult("Select count(*) from tblListFill where cType='CStatus'") != "10")
            {

                Con.Execute("delete from tblListFill where cType='CStatus'");
                Con.Execute("Insert into tblListFill values('CStatus',1,'Proprietorship')");
                Con.Execute("Insert into tblListFill values('CStatus',2,'Partnership')");
                Con.Execute("Insert into tblListFill values('CStatus',3,'HUF')");
                Con.Execute("Insert into tblListFill values('CStatus',4,'Co-Operative')");
                Con.Execute("Insert into tblListFill values('CStatus',5,'State of Central Govt.')");
                Con.Execute("Insert into tblListFill values('CStatus',6,'Corporation')");
                Con.Execute("Insert into tblListFill values('CStatus',7,'CLUB')");
                Con.Execute("Insert into tblListFill values('CStatus',8,'AOP')");
                Con.Execute("Insert into tblListFill values('CStatus',9,'Company')");
                Con.Execute("Insert into tblListFill values('CStatus',10,'OTHER')");

            }
            // YES is stored with nID 1 and NO with nID 2, not 1 and 0. Code reading the nID must
            // not treat 0 as NO.
            if (Con.ExecuteResult("Select count(*) from tblListFill where cType='BOOL'") != "2")
            {

                Con.Execute("delete from tblListFill where cType='BOOL'");
                Con.Execute("Insert into tblListFill values('BOOL',1,'YES')");
                Con.Execute("Insert into tblListFill values('BOOL',2,'NO')");

            }

            // Unlike the blocks above there is no delete. On any count other than 35, these 35
            // rows are added beside the State rows already present. An empty table ends with 35,
            // and later calls then skip the block.
            if (Con.ExecuteResult("Select count(*) from tblListFill where cType='State'") != "35")
            {


                // nIDs 1 to 32 run in alphabetical order of the names. CHHATTISGARH, UTTARANCHAL
                // and JHARKHAND come after WEST BENGAL at 33 to 35, so nID order is not name
                // order.
                Con.Execute("Insert into tblListFill values('State',1,'ANDAMAN AND NICOBAR ISLANDS')");
                Con.Execute("Insert into tblListFill values('State',2,'ANDHRA PRADESH')");
                Con.Execute("Insert into tblListFill values('State',3,'ARUNACHAL PRADESH')");
                Con.Execute("Insert into tblListFill values('State',4,'ASSAM')");
                Con.Execute("Insert into tblListFill values('State',5,'BIHAR')");
                Con.Execute("Insert into tblListFill values('State',6,'CHANDIGARH')");
                Con.Execute("Insert into tblListFill values('State',7,'DADRA & NAGAR HAVELI')");
                Con.Execute("Insert into tblListFill values('State',8,'DAMAN & DIU')");
                Con.Execute("Insert into tblListFill values('State',9,'DELHI')");
                Con.Execute("Insert into tblListFill values('State',10,'GOA')");
                Con.Execute("Insert into tblListFill values('State',11,'GUJARAT')");
                Con.Execute("Insert into tblListFill values('State',12,'HARYANA')");
                Con.Execute("Insert into tblListFill values('State',13,'HIMACHAL PRADESH')");
                Con.Execute("Insert into tblListFill values('State',14,'JAMMU & KASHMIR')");
                Con.Execute("Insert into tblListFill values('State',15,'KARNATAKA')");
                Con.Execute("Insert into tblListFill values('State',16,'KERALA')");
                Con.Execute("Insert into tblListFill values('State',17,'LAKHSWADEEP')");
                Con.Execute("Insert into tblListFill values('State',18,'MADHYA PRADESH')");
                Con.Execute("Insert into tblListFill values('State',19,'MAHARASHTRA')");
                Con.Execute("Insert into tblListFill values('State',20,'MANIPUR')");
                Con.Execute("Insert into tblListFill values('State',21,'MEGHALAYA')");
                Con.Execute("Insert into tblListFill values('State',22,'MIZORAM')");
                Con.Execute("Insert into tblListFill values('State',23,'NAGALAND')");
                Con.Execute("Insert into tblListFill values('State',24,'ORISSA')");
                Con.Execute("Insert into tblListFill values('State',25,'PONDICHERRY')");
                Con.Execute("Insert into tblListFill values('State',26,'PUNJAB')");
                Con.Execute("Insert into tblListFill values('State',27,'RAJASTHAN')");
                Con.Execute("Insert into tblListFill values('State',28,'SIKKIM')");
                Con.Execute("Insert into tblListFill values('State',29,'TAMILNADU')");
                Con.Execute("Insert into tblListFill values('State',30,'TRIPURA')");
                Con.Execute("Insert into tblListFill values('State',31,'UTTAR PRADESH')");
                Con.Execute("Insert into tblListFill values('State',32,'WEST BENGAL')");
                Con.Execute("Insert into tblListFill values('State',33,'CHHATTISGARH')");
                Con.Execute("Insert into tblListFill values('State',34,'UTTARANCHAL')");
                Con.Execute("Insert into tblListFill values('State',35,'JHARKHAND')");

            }
            // Depends on the Status block at 86 having just run. With the 11 rows from there in
            // place, the count is 11, not 19, so these eight rows are appended to give 19. The
            // ORDER BY has no effect on a query that returns a single count.
            if (Con.ExecuteResult("select count(*) from tbllistfill where cType ='Status' order by nID") != "19")
            {
                // Adds no delete, so it only ever appends. The numbering picks up at 12, directly
                // after the last nID written at 86.
                Con.Execute("Insert into tblListFill values('Status',12,'Society')");
                // 'Cooperative' is already stored at nID 8 by the earlier Status block. After both
                // blocks the Status list holds this text twice, under nIDs 8 and 13.
                Con.Execute("Insert into tblListFill values('Status',13,'Cooperative')");
                Con.Execute("Insert into tblListFill values('Status',14,'State')");
                Con.Execute("Insert into tblListFill values('Status',15,'Central Govt.')");
                Con.Execute("Insert into tblListFill values('Status',16,'Guardian')");
                Con.Execute("Insert into tblListFill values('Status',17,'Incapcitated Person')");
                Con.Execute("Insert into tblListFill values('Status',18,'Trust')");
                Con.Execute("Insert into tblListFill values('Status',19,'Authorized Signatory')");

            }


            // No delete here either: on a count other than 17, the 17 rows are added to any
            // existing Period rows.
            if (Con.ExecuteResult("Select count(*) from tblListFill where cType='Period'") != "17")
            {

                // Months are numbered from April, so nID 1 is April, 10 is January and 12 is
                // March. nIDs 13 to 16 are quarters and 17 is the whole year.
                Con.Execute("Insert into tblListFill values('Period',1,'April')");
                Con.Execute("Insert into tblListFill values('Period',2,'May')");
                Con.Execute("Insert into tblListFill values('Period',3,'June')");
                Con.Execute("Insert into tblListFill values('Period',4,'July')");
                Con.Execute("Insert into tblListFill values('Period',5,'August')");
                Con.Execute("Insert into tblListFill values('Period',6,'September')");
                Con.Execute("Insert into tblListFill values('Period',7,'October')");
                Con.Execute("Insert into tblListFill values('Period',8,'November')");
                Con.Execute("Insert into tblListFill values('Period',9,'December')");
                Con.Execute("Insert into tblListFill values('Period',10,'January')");
                Con.Execute("Insert into tblListFill values('Period',11,'February')");
                Con.Execute("Insert into tblListFill values('Period',12,'March')");
                Con.Execute("Insert into tblListFill values('Period',13,'First Quarter')");
                Con.Execute("Insert into tblListFill values('Period',14,'Second Quarter')");
                Con.Execute("Insert into tblListFill values('Period',15,'Third Quarter')");
                Con.Execute("Insert into tblListFill values('Period',16,'Fourth Quarter')");
                Con.Execute("Insert into tblListFill values('Period',17,'Annual')");
            }
            if (Convert.ToDouble(Con.ExecuteResult("Select count(*) from tblListFill where cType='BANK'")) < 9)
            {

                // The short list gives the nine names short nIDs 1 to 9. These numbers differ from
                // the nIDs the same banks get in the two longer bank lists below (e.g. State Bank
                // of India is 1 here and 52 there).
                Con.Execute("Insert into tblListFill values('BANK',1,'State Bank of India')");
                Con.Execute("Insert into tblListFill values('BANK',2,'Punjab National Bank')");
                Con.Execute("Insert into tblListFill values('BANK',3,'Allahabad Bank')");
                Con.Execute("Insert into tblListFill values('BANK',4,'Bank of Baroda')");
                Con.Execute("Insert into tblListFill values('BANK',5,'Canara Bank')");
                Con.Execute("Insert into tblListFill values('BANK',6,'Bank of India')");
                Con.Execute("Insert into tblListFill values('BANK',7,'Syndicate Bank')");
                Con.Execute("Insert into tblListFill values('BANK',8,'Union Bank of India')");
                Con.Execute("Insert into tblListFill values('BANK',9,'Central Bank of India')");
            }
            // The list is appended only when there are fewer than 91 rows, and there is no delete.
            // The block itself writes 91 rows: nID 59 and 79 are never used, and nID 40 is
            // inserted twice. The count literal must stay equal to the number of inserts, or the
            // list is appended again on every call.
            if (Convert.ToDouble(Con.ExecuteResult("Select count(*) from tblListFill where cType='BANKDDL24'")) < 91)
            {

                // Rows are written in nID order except for the late row at 358. A reader that
                // wants nID order must sort instead of relying on insert order.
                Con.Execute("Insert into tblListFill values('BANKDDL24',1,'ABN AMRO BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',2,'AMERICAN EXPRESS BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',3,'ALLAHABAD BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',4,'ANDHRA BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',5,'BANK OF BARODA')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',6,'BANK OF RAJASTHAN LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',7,'BANK OF TOKYO')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',8,'BAREILLY CORPORATION BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',9,'BAREILY BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',10,'BNP PARIBAS')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',11,'BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',12,'BANK OF MAHARASHTRA')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',13,'BANK OF PUNJAB')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',14,'COOPERATIVE BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',15,'CANARA BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',16,'CENTRAL BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',17,'CENTURION BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',18,'CITIBANK INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',19,'CORPORATION BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',20,'DEUTSCHE BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',21,'DISTRICT COOPERATIVE BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',22,'DENA BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',23,'EXPORT - IMPORT BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',24,'GHAZIABAD URBAN CO OPREATIVE BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',25,'GLOBAL TRUST BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',26,'HDFC BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',27,'HIDUSTAN COM.BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',28,'HSBC')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',29,'ICICI BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',30,'IDBI BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',31,'ING VYSYA BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',32,'INDIAN BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',33,'INDIAN OVERSEAS BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',34,'INDUSIND BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',35,'JAMMU & KASHMIR BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',36,'KSHETRIYA GRAMIN BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',37,'KURMANCHAL NAGAR SAHKARI BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',38,'KARNATAKA BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',39,'KARUR VYSYA BANK.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',40,'KOTAK MAHINDRA BANK.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',41,'LAKSHMI VILAS BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',42,'NABARD')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',43,'NEW BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',44,'NEW INDIA BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',45,'ORIENTAL BANK OF COMMERCE')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',46,'PUNJAB NATIONAL BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',47,'PUNJAB AND SIND BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',48,'STATE BANK OF HYDERABAD')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',49,'STATE BANK OF PATIALA')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',50,'STANDARD CHARTERED BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',51,'STATE BANK OF BIKANER AND JAIPUR')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',52,'STATE BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',53,'STATE BANK OF INDORE')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',54,'STATE BANK OF MYSORE')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',55,'STATE BANK OF SAURASHTRA')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',56,'STATE BANK OF TRAVANCORE')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',57,'SYNDICATE BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',58,'UCO BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',60,'UNION BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',61,'UNITED BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',62,'VIJAYA BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',63,'ARYAVART GRAMIN BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',64,'INDIAN MERCANTILE CO-OPRATIVE BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',65,'AVADH GRAMIN BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',66,'RAJDHANI NAGAR SAHAKARI BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',67,'AXIS BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',68,'THE SOUTH INDIAN BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',69,'THE NAINITAL BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',70,'U.P. CO-OPRATIVE BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',71,'NAGRIK SEHKARI BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',72,'CENTURION BANK OF PUNJAB')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',73,'THE LAXMI VIKAS BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',74,'CITIZEN COOPERATIVE BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',75,'LORD KRISHNA BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',76,'YES BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',77,'FEDRAL BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',78,'PROGRESSIVE URBAN CO-OPERATIVE BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',40,'KOTAK MAHINDRA BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',80,'PIONEER CO-OPRATIVE BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',81,'PIONEER URBAN CO-OP BANK LIMITED')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',82,'COUTH INDIAN BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',83,'SOUTH INDIAN BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',84,'CHARTERED MERCANTILE M.B. Ltd.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',85,'LUCKNOW URBAN CO-OPERATIVE BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',86,'NATIONAL MERCANTILE CO OPERATIVE BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',87,'BOMBAY MERCANTILE CO OP BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',88,'HINDUSTAN CO-OP BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',89,'ZILA SAHKARI BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',90,'HONGKONG BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',91,'MANSAROVAR \u00A0URBAN CO-OPRATIVE BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDL24',92,'RANI LAXMI BAI COORPERATIVE BANK')");

            }
            // Same less-than test as above, with 92 as the threshold. This block writes 92 rows,
            // so once it has run, its count meets the threshold and later calls skip it. The list
            // is the BANKDDL24 list plus one extra AXIS BANK row, and AXIS BANK LTD. moves from
            // nID 67 to 59.
            if (Convert.ToDouble(Con.ExecuteResult("Select count(*) from tblListFill where cType='BANKDDb1'")) < 92)
            {

                Con.Execute("Insert into tblListFill values('BANKDDb1',1,'ABN AMRO BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',2,'AMERICAN EXPRESS BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',3,'ALLAHABAD BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',4,'ANDHRA BANK')");
                // Written fifth but given nID 59, the same nID used at 444 for AXIS BANK LTD. Two
                // rows therefore share nID 59, nID 40 is also used twice, and nIDs 67 and 79 do
                // not appear in this list.
                Con.Execute("Insert into tblListFill values('BANKDDb1',59,'AXIS BANK')");

                Con.Execute("Insert into tblListFill values('BANKDDb1',5,'BANK OF BARODA')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',6,'BANK OF RAJASTHAN LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',7,'BANK OF TOKYO')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',8,'BAREILLY CORPORATION BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',9,'BAREILY BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',10,'BNP PARIBAS')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',11,'BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',12,'BANK OF MAHARASHTRA')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',13,'BANK OF PUNJAB')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',14,'COOPERATIVE BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',15,'CANARA BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',16,'CENTRAL BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',17,'CENTURION BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',18,'CITIBANK INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',19,'CORPORATION BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',20,'DEUTSCHE BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',21,'DISTRICT COOPERATIVE BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',22,'DENA BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',23,'EXPORT - IMPORT BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',24,'GHAZIABAD URBAN CO OPREATIVE BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',25,'GLOBAL TRUST BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',26,'HDFC BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',27,'HIDUSTAN COM.BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',28,'HSBC')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',29,'ICICI BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',30,'IDBI BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',31,'ING VYSYA BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',32,'INDIAN BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',33,'INDIAN OVERSEAS BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',34,'INDUSIND BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',35,'JAMMU & KASHMIR BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',36,'KSHETRIYA GRAMIN BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',37,'KURMANCHAL NAGAR SAHKARI BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',38,'KARNATAKA BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',39,'KARUR VYSYA BANK.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',40,'KOTAK MAHINDRA BANK.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',41,'LAKSHMI VILAS BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',42,'NABARD')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',43,'NEW BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',44,'NEW INDIA BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',45,'ORIENTAL BANK OF COMMERCE')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',46,'PUNJAB NATIONAL BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',47,'PUNJAB AND SIND BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',48,'STATE BANK OF HYDERABAD')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',49,'STATE BANK OF PATIALA')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',50,'STANDARD CHARTERED BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',51,'STATE BANK OF BIKANER AND JAIPUR')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',52,'STATE BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',53,'STATE BANK OF INDORE')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',54,'STATE BANK OF MYSORE')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',55,'STATE BANK OF SAURASHTRA')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',56,'STATE BANK OF TRAVANCORE')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',57,'SYNDICATE BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',58,'UCO BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',60,'UNION BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',61,'UNITED BANK OF INDIA')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',62,'VIJAYA BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',63,'ARYAVART GRAMIN BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',64,'INDIAN MERCANTILE CO-OPRATIVE BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',65,'AVADH GRAMIN BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',66,'RAJDHANI NAGAR SAHAKARI BANK')");
                // Takes nID 59 here, where the BANKDDL24 list gives the same name nID 67. A stored
                // nID cannot be moved between the two bank lists unchanged.
                Con.Execute("Insert into tblListFill values('BANKDDb1',59,'AXIS BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',68,'THE SOUTH INDIAN BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',69,'THE NAINITAL BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',70,'U.P. CO-OPRATIVE BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',71,'NAGRIK SEHKARI BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',72,'CENTURION BANK OF PUNJAB')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',73,'THE LAXMI VIKAS BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',74,'CITIZEN COOPERATIVE BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',75,'LORD KRISHNA BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',76,'YES BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',77,'FEDRAL BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',78,'PROGRESSIVE URBAN CO-OPERATIVE BANK LTD')");
                // Same late second row for nID 40 as in the list above. With the two duplicated
                // nIDs, this list has 92 rows but only 90 distinct nIDs.
                Con.Execute("Insert into tblListFill values('BANKDDb1',40,'KOTAK MAHINDRA BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',80,'PIONEER CO-OPRATIVE BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',81,'PIONEER URBAN CO-OP BANK LIMITED')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',82,'COUTH INDIAN BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',83,'SOUTH INDIAN BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',84,'CHARTERED MERCANTILE M.B. Ltd.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',85,'LUCKNOW URBAN CO-OPERATIVE BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',86,'NATIONAL MERCANTILE CO OPERATIVE BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',87,'BOMBAY MERCANTILE CO OP BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',88,'HINDUSTAN CO-OP BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',89,'ZILA SAHKARI BANK LTD.')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',90,'HONGKONG BANK')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',91,'MANSAROVAR \u00A0URBAN CO-OPRATIVE BANK LTD')");
                Con.Execute("Insert into tblListFill values('BANKDDb1',92,'RANI LAXMI BAI COORPERATIVE BANK')");

            }

            // Exact-text check against "3", with no delete. Any other STATUSC count adds these
            // three rows again beside whatever is already stored.
            if (Con.ExecuteResult("Select count(*) from tblListFill where cType='STATUSC'") != "3")
            {

                Con.Execute("Insert into tblListFill values('STATUSC',1,'CST Tax has been Paid or Will be Paid')");
                Con.Execute("Insert into tblListFill values('STATUSC',2,'No Tax is Payable due to General Exemption u/s 8(2)(c)')");
                Con.Execute("Insert into tblListFill values('STATUSC',3,'Sale is Covered by Exemption u/s 8(5)')");
            }
            // Converted with Convert.ToInt32 and tested with <= 4, so the rows are added when 0 to
            // 4 Units rows exist and skipped at 5 or more. With no delete, 0 rows becomes 5 and 3
            // rows becomes 8; after that the test stays false.
            if (Convert.ToInt32(Con.ExecuteResult("Select count(*) from tblListFill where cType='Units'")) <= 4)
            {

                // Seeded units use the negative nIDs -1 to -5, so they never share a number with
                // any Units row that has a positive nID.
                Con.Execute("Insert into tblListFill values('Units',-1,'Kg.')");
                Con.Execute("Insert into tblListFill values('Units',-2,'Qtl.')");
                Con.Execute("Insert into tblListFill values('Units',-3,'PCs.')");
                Con.Execute("Insert into tblListFill values('Units',-4,'Mt.q3')");
                Con.Execute("Insert into tblListFill values('Units',-5,'Liters')");

            }
            // The table name is qualified with the ZenUtility schema, so the count reads from that
            // schema regardless of the connection's default database. The expected size is 245
            // rows.
            if (Con.ExecuteResult("Select count(*) from ZenUtility.ZenDBISOCountry") != "245")
            {

                // Runs before the file is even looked for. If Roc6.hex is missing or a later step
                // fails, the table is left empty; the next call then counts 0, not 245, and tries
                // again.
                Con.Execute("Delete from ZenUtility.ZenDBISOCountry");
                string fileToFilter;
                // Built from the parent of Forms.Program.vDataPath, not from vDataPath itself. A
                // data path of D:\App\Data gives D:\App\Contoso Support\Utility\Roc6.hex. With a
                // trailing separator, as in D:\App\Data\, GetParent returns D:\App\Data instead,
                // and the file is looked for one level deeper.
                fileToFilter = System.IO.Directory.GetParent(Forms.Program.vDataPath).ToString() + "\\Contoso Support\\Utility\\Roc6.hex";

                // When the file is absent nothing is loaded and nothing is reported; the emptied
                // table stays empty until a later call finds the file.
                if (System.IO.File.Exists(fileToFilter))
                {
                    // The try covers the ClsInfo call, the load and the temp-file delete, and the
                    // empty catch discards any exception from them. A failure at any step ends the
                    // block silently, with the table still empty from the delete at 493.
                    try
                    {

                        KDKWIN.ClsInfo oclsInfo = new KDKWIN.ClsInfo();


                        // Ends with a separator, so appending 'Temp.txt' at 512 yields a full file
                        // path in the same Contoso Support folder.
                        string InitDirectory = System.IO.Directory.GetParent(Forms.Program.vDataPath).ToString() + "\\Contoso Support\\";
                        string InitFileName = "Temp.txt";
                        string InitKey = "YOUR_FILE_KEY";
                        // All four arguments are passed by ref, so the call may change any of
                        // them, and the code after it uses InitDirectory as it stands on return.
                        // The load assumes a file named Temp.txt then exists in that directory. If
                        // it does not, the load throws inside the try and the catch swallows it.
                        oclsInfo.Df(ref fileToFilter, ref InitFileName, ref InitDirectory, ref InitKey);



                        // Appends the literal name 'Temp.txt' rather than InitFileName, so a
                        // changed InitFileName on return would not change which file is loaded or
                        // deleted.
                        InitDirectory += "Temp.txt";

                        // LOAD DATA LOCAL INFILE is MySQL syntax and reads the file from the
                        // client side of the connection. Backslashes are doubled before quotes are
                        // escaped because MySQL treats a backslash in a quoted string as an
                        // escape. For example, D:\App\Contoso Support\Temp.txt becomes
                        // D:\\App\\Contoso Support\\Temp.txt. Doing the quote step first would
                        // double the backslash added before a quote and end the literal early.
                        // Each line is split on '|' into the table's columns.
                        Con.Execute("Load data local Infile '" + InitDirectory.Replace("\\", "\\\\").Replace("'", "\\'") + "' INTO TABLE ZenUtility.ZenDBISOCountry FIELDS TERMINATED BY '|'");

                        // Reached only after a successful load. If the load throws, this delete is
                        // skipped and the temporary file stays on disk.
                        System.IO.File.Delete(InitDirectory);
                    }
                    catch
                    {
                    }
                }
            }

        }
    }
}
