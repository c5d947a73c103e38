/*
 * Seeds the office and location lookup tables on the connection passed in, using a single private
 * method of the partial clsDataBase class. The method reads each table's row count through
 * ExecuteResult and sends each insert or update as its own literal SQL string through Execute,
 * with no transaction and no parameters. The office table is handled first and the location table
 * second, each judged only by its own count. One table can therefore be seeded or upgraded while
 * the other is left alone. The two tables are linked only by the three-character office code text,
 * which the location rows repeat exactly as written.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using ICSharpCode.SharpZipLib.Zip;
using System.Net.Mail;

namespace CYLAVIK.Classes
{
    internal partial class clsDataBase
    {
        /// <summary>
        /// Seeds the office and location master tables when they hold fewer rows than expected.
        /// When a table already holds exactly the expected number of rows, the method instead
        /// widens its office-code column and restores the leading zeros of three codes. Any other
        /// row count leaves that table untouched.
        /// </summary>
        private void FillOfficeData(DbConnection Con)
        {
            // The whole office list is inserted only while the table holds fewer than 96 rows. The
            // list below has exactly 96 rows, counting the '000' entry, so a freshly seeded table
            // ends at 96 and later runs go to the upgrade branch instead. Each row is inserted as
            // written, without checking whether it already exists.
            if (Convert.ToInt32(Con.ExecuteResult("Select count(*) from TblOfficeMaster")) < 96)
            {

                // '000' is a placeholder entry named '--Select--', most likely for selection
                // lists. It counts toward the 96 rows that the check above relies on, so removing
                // it or adding a row changes which branch later runs take.
                Con.Execute("Insert into TblOfficeMaster values('000','--Select--')");
                // Office codes are quoted three-character strings so that leading zeros such as
                // '001' or '077' are kept. TblLocation refers to offices by these same strings.
                Con.Execute("Insert into TblOfficeMaster values('001','Agra')");
                // From here on the rows follow the office names in roughly alphabetical order, not
                // in code order. A new office could go anywhere in the list; what matters to later
                // runs is the total row count, not the position of a row.
                Con.Execute("Insert into TblOfficeMaster values('252','Aligarh')");
                // Each statement gives its two values by position, with no column list. The table
                // must therefore have exactly two columns, in the order office code then name. An
                // extra column would make these inserts fail, because a VALUES list without column
                // names has to cover every column.
                Con.Execute("Insert into TblOfficeMaster values('127','Allahabad')");
                Con.Execute("Insert into TblOfficeMaster values('219','AmbedkarNagar')");
                Con.Execute("Insert into TblOfficeMaster values('593','Amroha')");
                Con.Execute("Insert into TblOfficeMaster values('289','Auraiya')");
                Con.Execute("Insert into TblOfficeMaster values('851','Azamgarh')");
                // The codes in this list that begin with zero are '000', '001', '077', '073',
                // '039', '037', '094', '092' and '042'. Each one keeps that zero only if it is
                // stored as text, so a change to the column type affects all of them, not just the
                // three that the upgrade branch rewrites.
                Con.Execute("Insert into TblOfficeMaster values('077','Badaun')");
                Con.Execute("Insert into TblOfficeMaster values('781','Baghpat')");
                Con.Execute("Insert into TblOfficeMaster values('556','Bahraich')");
                Con.Execute("Insert into TblOfficeMaster values('856','Ballia')");
                Con.Execute("Insert into TblOfficeMaster values('555','Balrampur')");
                Con.Execute("Insert into TblOfficeMaster values('340','Banda')");
                // Codes are not tied to alphabetical position or to each other. Barabanki is '506'
                // and the next row is '787', so a lookup by code must search the table rather than
                // compute a position from the code.
                Con.Execute("Insert into TblOfficeMaster values('506','Barabanki')");
                Con.Execute("Insert into TblOfficeMaster values('787','Baraut')");
                Con.Execute("Insert into TblOfficeMaster values('073','Bareilly')");
                Con.Execute("Insert into TblOfficeMaster values('189','Basti')");
                // The office name stored here does not have to match how the location rows spell
                // the place. The rows for office '153' further down say 'Bhadohi'. Names are never
                // compared anywhere in this method; only the code links the two tables.
                Con.Execute("Insert into TblOfficeMaster values('153','Bhaodi')");
                Con.Execute("Insert into TblOfficeMaster values('290','Bharthana')");
                Con.Execute("Insert into TblOfficeMaster values('622','Bijnor')");
                Con.Execute("Insert into TblOfficeMaster values('673','Bulandshahar')");
                Con.Execute("Insert into TblOfficeMaster values('824','Chandauli')");
                Con.Execute("Insert into TblOfficeMaster values('610','Chandausi')");
                Con.Execute("Insert into TblOfficeMaster values('626','Chandpur')");
                // Names with spaces are stored exactly as written. No code here trims or
                // normalizes the text before it goes into the SQL string, so the display text is
                // whatever sits between the quotes.
                Con.Execute("Insert into TblOfficeMaster values('911','Chatrapati Sahuji Maharaj')");
                Con.Execute("Insert into TblOfficeMaster values('717','Deoband')");
                Con.Execute("Insert into TblOfficeMaster values('203','Deoria')");
                Con.Execute("Insert into TblOfficeMaster values('623','Dhampur')");
                Con.Execute("Insert into TblOfficeMaster values('678','Dibai')");
                Con.Execute("Insert into TblOfficeMaster values('258','Etah')");
                Con.Execute("Insert into TblOfficeMaster values('287','Etawah')");
                Con.Execute("Insert into TblOfficeMaster values('217','Faizabad')");
                Con.Execute("Insert into TblOfficeMaster values('292','Fatehgarh')");
                Con.Execute("Insert into TblOfficeMaster values('136','Fatehpur')");
                Con.Execute("Insert into TblOfficeMaster values('039','Firozabad')");
                // Shortened names are kept as they are. This office's location rows spell the
                // place out as 'Gautambudha Nagar', and they are linked to this row by the code
                // '661' alone.
                Con.Execute("Insert into TblOfficeMaster values('661','GBNagar')");
                Con.Execute("Insert into TblOfficeMaster values('888','Ghaziabad')");
                Con.Execute("Insert into TblOfficeMaster values('839','Ghazipur')");
                Con.Execute("Insert into TblOfficeMaster values('553','Gonda')");
                Con.Execute("Insert into TblOfficeMaster values('186','Gorakhpur')");
                Con.Execute("Insert into TblOfficeMaster values('680','Gulavati')");
                Con.Execute("Insert into TblOfficeMaster values('344','Hamirpur')");
                Con.Execute("Insert into TblOfficeMaster values('892','Hapur')");
                Con.Execute("Insert into TblOfficeMaster values('538','Hardoi')");
                Con.Execute("Insert into TblOfficeMaster values('594','Hasanpur')");
                Con.Execute("Insert into TblOfficeMaster values('274','Hathras')");
                Con.Execute("Insert into TblOfficeMaster values('853','Jaunpur')");
                Con.Execute("Insert into TblOfficeMaster values('324','Jhansi')");
                Con.Execute("Insert into TblOfficeMaster values('291','Kannauj')");
                // Kanpur has the largest group in the location block below: thirty numbered sector
                // rows, all under the code '375'.
                Con.Execute("Insert into TblOfficeMaster values('375','Kanpur')");
                Con.Execute("Insert into TblOfficeMaster values('342','Karvi')");
                Con.Execute("Insert into TblOfficeMaster values('259','Kasganj')");
                Con.Execute("Insert into TblOfficeMaster values('137','Kausambi')");
                Con.Execute("Insert into TblOfficeMaster values('734','Khatauli')");
                Con.Execute("Insert into TblOfficeMaster values('676','Khurza')");
                Con.Execute("Insert into TblOfficeMaster values('276','Kosikala')");
                Con.Execute("Insert into TblOfficeMaster values('206','Kushinagar')");
                Con.Execute("Insert into TblOfficeMaster values('540','Lakhimpur')");
                Con.Execute("Insert into TblOfficeMaster values('327','Lalitpur')");
                // Lucknow's code '500' is repeated on its twenty-two location rows below. A change
                // to this code would have to be made in both blocks, or those rows would point at
                // an office that does not exist.
                Con.Execute("Insert into TblOfficeMaster values('500','Lucknow')");
                Con.Execute("Insert into TblOfficeMaster values('205','MaharajGanj')");
                Con.Execute("Insert into TblOfficeMaster values('343','Mahoba')");
                Con.Execute("Insert into TblOfficeMaster values('037','Mainpuri')");
                Con.Execute("Insert into TblOfficeMaster values('271','Mathura')");
                Con.Execute("Insert into TblOfficeMaster values('855','Maun')");
                Con.Execute("Insert into TblOfficeMaster values('770','Mawana')");
                Con.Execute("Insert into TblOfficeMaster values('765','Meerut')");
                Con.Execute("Insert into TblOfficeMaster values('148','Mirzapur')");
                // Modinagar's only location row is named 'Ghaziabad Modi Nagar'. It still belongs
                // to this office and not to Ghaziabad ('888'), because the row carries the code
                // '910'.
                Con.Execute("Insert into TblOfficeMaster values('910','Modinagar')");
                Con.Execute("Insert into TblOfficeMaster values('589','Moradabad')");
                Con.Execute("Insert into TblOfficeMaster values('728','Muzaffarnagar')");
                Con.Execute("Insert into TblOfficeMaster values('558','Nanpara')");
                Con.Execute("Insert into TblOfficeMaster values('625','Nazibabad')");
                Con.Execute("Insert into TblOfficeMaster values('657','Noida')");
                Con.Execute("Insert into TblOfficeMaster values('328','Orai')");
                Con.Execute("Insert into TblOfficeMaster values('542','Pallia kalan')");
                // Pilibhit's '094' is the first of the three codes that the upgrade branch
                // rewrites. Here in the insert branch it is written in quotes, so whether the zero
                // survives depends on the column's type when the insert runs.
                Con.Execute("Insert into TblOfficeMaster values('094','Pilibhit')");
                Con.Execute("Insert into TblOfficeMaster values('135','Pratapgarh')");
                Con.Execute("Insert into TblOfficeMaster values('524','Raibareilly')");
                // The code '441' is only an office code. The location check below compares against
                // a separate literal 441, so changing one has no effect on the other.
                Con.Execute("Insert into TblOfficeMaster values('441','RamabaiNagar')");
                Con.Execute("Insert into TblOfficeMaster values('607','Rampur')");
                Con.Execute("Insert into TblOfficeMaster values('711','Saharanpur')");
                Con.Execute("Insert into TblOfficeMaster values('609','Sambhal')");
                Con.Execute("Insert into TblOfficeMaster values('188','SantKabirNagar')");
                Con.Execute("Insert into TblOfficeMaster values('769','Sardhana')");
                // Shahjahanpur's '092' is the second of the three codes that the upgrade branch
                // rewrites. Its location rows further down use the same quoted string.
                Con.Execute("Insert into TblOfficeMaster values('092','Shahjahanpur')");
                Con.Execute("Insert into TblOfficeMaster values('732','Shamli')");
                // Shikohabad's '042' is the third of the codes that the upgrade branch rewrites.
                // Like the others, it only keeps its leading zero in a text column.
                Con.Execute("Insert into TblOfficeMaster values('042','Shikohabad')");
                Con.Execute("Insert into TblOfficeMaster values('190','SiddharthNagar')");
                Con.Execute("Insert into TblOfficeMaster values('679','Sikandarabad')");
                Con.Execute("Insert into TblOfficeMaster values('536','Sitapur')");
                Con.Execute("Insert into TblOfficeMaster values('151','Sonbhadra')");
                Con.Execute("Insert into TblOfficeMaster values('220','Sultanpur')");
                Con.Execute("Insert into TblOfficeMaster values('402','Unnao')");
                // This is the last office row. Adding an office after it pushes a freshly seeded
                // table above 96 rows. The checks above only test for fewer than 96 or exactly 96,
                // so at 97 rows later runs skip both the seeding and the upgrade.
                Con.Execute("Insert into TblOfficeMaster values('819','Varanasi')");

            }
           
            else if (Convert.ToInt32(Con.ExecuteResult("Select count(*) from TblOfficeMaster")) == 96 )
            {
                // The column must be widened to varchar before the updates below. A three-digit
                // code with a leading zero such as '094' only keeps that zero in a text column; a
                // numeric column would store it as 94 again.
                ModifyCoumnIfNotExists(Con, "TblOfficeMaster", "nOfcID", "varchar(15)", "varchar(15) Not Null default '0'");
                // The condition compares with the number 94, so it matches a code stored as 94 and
                // also one already stored as '094'. A repeat run just writes '094' again. Only
                // these three codes are rewritten; other codes in this table that start with zero
                // are left as they are.
                Con.Execute("Update TblOfficeMaster set nOfcID='094' where nOfcID=94");
                // Shahjahanpur's code gets the same treatment. The three updates do not depend on
                // one another, so their order among themselves does not matter. What matters is
                // that all three run after the column has been widened.
                Con.Execute("Update TblOfficeMaster set nOfcID='092' where nOfcID=92");
                // The third update closes the set. When the count is anything other than 96, none
                // of the three updates runs and the codes are left exactly as stored.
                Con.Execute("Update TblOfficeMaster set nOfcID='042' where nOfcID=42");
            }
            // Location rows are seeded as one block whenever the table holds fewer than 441 rows.
            // A partly filled table gets the whole block again, because no row is checked before
            // it is inserted.
            if (Convert.ToInt32(Con.ExecuteResult("Select count(*) from TblLocation")) < 441)
            {
                // Each location row holds a five-digit location code, the code of its office from
                // TblOfficeMaster, and a display name. The office code has to match the office
                // table exactly, including leading zeros, for the two tables to line up.
                Con.Execute("Insert into TblLocation values('89001','001','Agra Sector-1, AC')");
                // Agra's numbered sectors map sector n to location code 89000 + n. For example,
                // Sector-2 is 89002 and Sector-20 is 89020. Each row in this group carries the
                // office code '001'.
                Con.Execute("Insert into TblLocation values('89002','001','Agra Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89003','001','Agra Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89004','001','Agra Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89005','001','Agra Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89006','001','Agra Sector-6, AC')");
                Con.Execute("Insert into TblLocation values('89007','001','Agra Sector-7, AC')");
                Con.Execute("Insert into TblLocation values('89008','001','Agra Sector-8, AC')");
                Con.Execute("Insert into TblLocation values('89009','001','Agra Sector-9, AC')");
                Con.Execute("Insert into TblLocation values('89010','001','Agra Sector-10, AC')");
                Con.Execute("Insert into TblLocation values('89011','001','Agra Sector-11, AC')");
                Con.Execute("Insert into TblLocation values('89012','001','Agra Sector-12, AC')");
                Con.Execute("Insert into TblLocation values('89013','001','Agra Sector-13, AC')");
                Con.Execute("Insert into TblLocation values('89014','001','Agra Sector-14, AC')");
                Con.Execute("Insert into TblLocation values('89015','001','Agra Sector-15, AC')");
                Con.Execute("Insert into TblLocation values('89016','001','Agra Sector-16, AC')");
                Con.Execute("Insert into TblLocation values('89017','001','Agra Sector-17, AC')");
                Con.Execute("Insert into TblLocation values('89018','001','Agra Sector-18, AC')");
                Con.Execute("Insert into TblLocation values('89019','001','Agra Sector-19, AC')");
                Con.Execute("Insert into TblLocation values('89020','001','Agra Sector-20, AC')");
                // This row breaks Agra's pattern. Its code 89465 lies well outside 89001 to 89020,
                // and its name has no 'Sector-n' part. It still belongs to office '001', because
                // only the second value decides the office.
                Con.Execute("Insert into TblLocation values('89465','001','AgraAssisstant Commissioner Agra-B AC')");
            
                // Aligarh's rows use location code 89088 + n for sector n. Sector-1 is 89089 and
                // Sector-13 is 89101, all under office '252'.
                Con.Execute("Insert into TblLocation values('89089','252','Aligarh Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89090','252','Aligarh Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89091','252','Aligarh Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89092','252','Aligarh Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89093','252','Aligarh Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89094','252','Aligarh Sector-6, AC')");
                Con.Execute("Insert into TblLocation values('89095','252','Aligarh Sector-7, AC')");
                Con.Execute("Insert into TblLocation values('89096','252','Aligarh Sector-8, AC')");
                Con.Execute("Insert into TblLocation values('89097','252','Aligarh Sector-9, AC')");
                Con.Execute("Insert into TblLocation values('89098','252','Aligarh Sector-10, AC')");
                Con.Execute("Insert into TblLocation values('89099','252','Aligarh Sector-11, AC')");
                Con.Execute("Insert into TblLocation values('89100','252','Aligarh Sector-12, AC')");
                Con.Execute("Insert into TblLocation values('89101','252','Aligarh Sector-13, AC')");
            
                Con.Execute("Insert into TblLocation values('89041','127','Allahabad \u00A0Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89042','127','Allahabad \u00A0Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89043','127','Allahabad \u00A0Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89044','127','Allahabad \u00A0Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89045','127','Allahabad \u00A0Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89046','127','Allahabad \u00A0Sector-6, AC')");
                Con.Execute("Insert into TblLocation values('89047','127','Allahabad \u00A0Sector-7, AC')");
                Con.Execute("Insert into TblLocation values('89048','127','Allahabad \u00A0Sector-8, AC')");
                Con.Execute("Insert into TblLocation values('89049','127','Allahabad \u00A0Sector-9, AC')");
                Con.Execute("Insert into TblLocation values('89050','127','Allahabad \u00A0Sector-10, AC')");
                Con.Execute("Insert into TblLocation values('89051','127','Allahabad \u00A0Sector-11, AC')");
                Con.Execute("Insert into TblLocation values('89052','127','Allahabad \u00A0Sector-12, AC')");
                Con.Execute("Insert into TblLocation values('89053','127','Allahabad \u00A0Sector-13, AC')");
                Con.Execute("Insert into TblLocation values('89054','127','Allahabad \u00A0Sector-14, AC')");

                // Ambedkar Nagar's rows spell the name with a space, while the office row has
                // 'AmbedkarNagar'. The link still holds because both use the code '219'.
                Con.Execute("Insert into TblLocation values('89415','219','Ambedkar Nagar, Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89416','219','Ambedkar Nagar, Sector-2, AC')");
                
                // Amroha's rows are named 'Jyotibaphule Nagar' under the code '593'. Here Sector-1
                // is 89218 and Sector-2 is 89217, so location codes do not have to rise with the
                // sector number.
                Con.Execute("Insert into TblLocation values('89218','593','Jyotibaphule Nagar ,Sector-1 Amroha, AC')");
                Con.Execute("Insert into TblLocation values('89217','593','Jyotibaphule Nagar ,Sector-2 Amroha, AC')");

                // Auraiya's two rows sit under office '289' with codes 89396 and 89397. The
                // display names put the sector first and the place second.
                Con.Execute("Insert into TblLocation values('89396','289','Sector-1 Auraiya, AC, AC')");
                Con.Execute("Insert into TblLocation values('89397','289','Sector-2 Auraiya, AC, AC')");

                // Azamgarh's codes follow 89332 + n: Sector-1 is 89333 and Sector-5 is 89337. All
                // rows use office '851'.
                Con.Execute("Insert into TblLocation values('89333','851','Azamgarh Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89334','851','Azamgarh Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89335','851','Azamgarh Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89336','851','Azamgarh Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89337','851','Azamgarh Sector-5, AC')");

                // Badaun's office code is the zero-led string '077', written in quotes so that it
                // matches the office row exactly. Its codes run 89031 to 89033, that is 89030 + n.
                Con.Execute("Insert into TblLocation values('89031','077','Badaun Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89032','077','Badaun Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89033','077','Badaun Sector-3, AC')");

                // Baghpat has a single location with no sector number. A group can be as small as
                // one row, and the name does not have to follow the 'Sector-n' form.
                Con.Execute("Insert into TblLocation values('89298','781','Baghpat, AC')");

                // Bahraich's three sector rows use codes 89429 to 89431 (89428 + n) under office
                // '556'.
                Con.Execute("Insert into TblLocation values('89429','556','Bahraich ,Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89430','556','Bahraich ,Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89431','556','Bahraich ,Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89435','556','Shravsti \u00A0\u00A0, AC')");

                // These rows spell the place 'Balia', while the office table has 'Ballia' under
                // '856'. The codes 89338 to 89341 follow 89337 + n.
                Con.Execute("Insert into TblLocation values('89338','856','Balia Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89339','856','Balia Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89340','856','Balia Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89341','856','Balia Sector-4, AC')");

                // Balrampur's rows sit under office '555', with codes 89432 and 89433.
                Con.Execute("Insert into TblLocation values('89432','555','Sector-1 Balrampur, AC')");
                Con.Execute("Insert into TblLocation values('89433','555','Balia Sector-1, AC')");

                // Banda has two sector rows, 89129 and 89130, under office '340'.
                Con.Execute("Insert into TblLocation values('89129','340','Banda Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89130','340','Banda Sector-2, AC')");

                // Barabanki's codes run 89421 to 89424, which is 89420 + n for Sectors 1 to 4, all
                // under office '506'.
                Con.Execute("Insert into TblLocation values('89421','506','Barabanki Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89422','506','Barabanki Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89423','506','Barabanki Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89424','506','Barabanki Sector-4, AC')");

                // Bareilly's office code '073' is another zero-led string. Its ten rows run from
                // 89021 to 89030, which is 89020 + n, so Sector-10 is 89030.
                Con.Execute("Insert into TblLocation values('89021','073','Bareilly Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89022','073','Bareilly Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89023','073','Bareilly Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89024','073','Bareilly Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89025','073','Bareilly Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89026','073','Bareilly Sector-6, AC')");
                Con.Execute("Insert into TblLocation values('89027','073','Bareilly Sector-7, AC')");
                Con.Execute("Insert into TblLocation values('89028','073','Bareilly Sector-8, AC')");
                Con.Execute("Insert into TblLocation values('89029','073','Bareilly Sector-9, AC')");
                Con.Execute("Insert into TblLocation values('89030','073','Bareilly Sector-10, AC')");

                // Basti's rows use codes 89073 to 89076 (89072 + n) under office '189'.
                Con.Execute("Insert into TblLocation values('89073','189','Basti Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89074','189','Basti Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89075','189','Basti Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89076','189','Basti Sector-4, AC')");

                // The Bhadohi rows belong to office '153', which the office table names 'Bhaodi'.
                // The differing spellings do not matter, because no step compares names.
                Con.Execute("Insert into TblLocation values('89354','153','Bhadohi Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89355','153','Bhadohi Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89356','153','Bhadohi Sector-2, AC')");

                // Bharthana's single location is spelled 'Bharthna' in its name text and is linked
                // by the office code '290'.
                Con.Execute("Insert into TblLocation values('89392','290','Bharthna , AC')");

                // Bijnor's two rows put a comma between the place and the sector. Name formats
                // vary from group to group, and nothing in this method depends on them.
                Con.Execute("Insert into TblLocation values('89229','622','Bijnor, Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89230','622','Bijnor, Sector-2, AC')");

                // Bulandshahar's codes run 89380 to 89383, which is 89379 + n for Sectors 1 to 4,
                // under office '673'.
                Con.Execute("Insert into TblLocation values('89380','673','Bulandshahar Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89381','673','Bulandshahar Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89382','673','Bulandshahar Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89383','673','Bulandshahar Sector-4, AC')");

                // Chandauli's three rows use codes 89320 to 89322 under office '824'.
                Con.Execute("Insert into TblLocation values('89320','824','Chandauli Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89321','824','Chandauli Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89322','824','Chandauli Sector-3, AC')");

                // Chandausi's names lead with the sector and then the place. The codes 89226 to
                // 89228 follow 89225 + n.
                Con.Execute("Insert into TblLocation values('89226','610','Sector-1, Chandausi, AC')");
                Con.Execute("Insert into TblLocation values('89227','610','Sector-2, Chandausi, AC')");
                Con.Execute("Insert into TblLocation values('89228','610','Sector-3, Chandausi, AC')");

                // Chandpur's two rows, 89231 and 89232, sit under office '626'.
                Con.Execute("Insert into TblLocation values('89231','626','Chandpur, Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89232','626','Chandpur, Sector-2, AC')");

                // Chatrapati Sahuji Maharaj's rows use codes 89478 and 89479, which lie outside
                // the range of the neighbouring groups. They are linked to office '911'.
                Con.Execute("Insert into TblLocation values('89478','911','Chatrapati Sahuji Maharaj, Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89479','911','Chatrapati Sahuji Maharaj, Sector-2, AC')");

                // These rows say 'Devband', while the office table has 'Deoband'. Both are linked
                // through the code '717'.
                Con.Execute("Insert into TblLocation values('89266','717','Sector-1 Devband , AC')");
                Con.Execute("Insert into TblLocation values('89267','717','Sector-2 Devband , AC')");

                Con.Execute("Insert into TblLocation values('89081','203','Deoria Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89082','203','Deoria Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89083','203','Deoria Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89084','203','Deoria Sector-1, AC')");

                // Dhampur's rows, 89233 and 89234, sit under office '623'. The names put the
                // sector first.
                Con.Execute("Insert into TblLocation values('89233','623','Sector-1, Dhampur , AC')");
                Con.Execute("Insert into TblLocation values('89234','623','Sector-2, Dhampur , AC')");

                // Dibai's single location is named 'Debai' here and is tied to the office by the
                // code '678'.
                Con.Execute("Insert into TblLocation values('89386','678','Debai , AC')");

                Con.Execute("Insert into TblLocation values('89101','258','Etah, Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89102','258','Etah, Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89103','258','Etah, Sector-3, AC')");

                // Etawah's codes follow 89388 + n, from 89389 for Sector-1 to 89391 for Sector-3,
                // under office '287'.
                Con.Execute("Insert into TblLocation values('89389','287','Etawah Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89390','287','Etawah Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89391','287','Etawah Sector-3, AC')");

                // Faizabad's five rows use codes 89410 to 89414, which is 89409 + n, under office
                // '217'.
                Con.Execute("Insert into TblLocation values('89410','217','Faizabad Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89411','217','Faizabad Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89412','217','Faizabad Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89413','217','Faizabad Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89414','217','Faizabad Sector-5, AC')");

                // Fatehgarh's three rows, 89393 to 89395, sit under office '292'.
                Con.Execute("Insert into TblLocation values('89393','292','Fatehgarh Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89394','292','Fatehgarh Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89395','292','Fatehgarh Sector-3, AC')");

                // Fatehpur's three rows use codes 89057 to 89059, which is 89056 + n, under office
                // '136'.
                Con.Execute("Insert into TblLocation values('89057','136','Fatehpur Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89058','136','Fatehpur Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89059','136','Fatehpur Sector-3, AC')");

                // Firozabad's office code '039' keeps its zero only because it is quoted text. Its
                // codes run 89403 to 89407, which is 89402 + n.
                Con.Execute("Insert into TblLocation values('89403','039','Firozabad Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89404','039','Firozabad Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89405','039','Firozabad Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89406','039','Firozabad Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89407','039','Firozabad Sector-5, AC')");

                // These rows carry the full name 'Gautambudha Nagar', while the office row uses
                // 'GBNagar'. The shared code '661' is what connects them.
                Con.Execute("Insert into TblLocation values('89251','661','Sector-1,Gautambudha Nagar, AC')");
                Con.Execute("Insert into TblLocation values('89252','661','Sector-2,Gautambudha Nagar, AC')");
                Con.Execute("Insert into TblLocation values('89253','661','Sector-3,Gautambudha Nagar, AC')");

                // Ghaziabad's sector codes follow 89356 + n. Sector-1 is 89357 and Sector-12 is
                // 89368, all under office '888'.
                Con.Execute("Insert into TblLocation values('89357','888','Ghaziabad Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89358','888','Ghaziabad Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89359','888','Ghaziabad Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89360','888','Ghaziabad Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89361','888','Ghaziabad Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89362','888','Ghaziabad Sector-6, AC')");
                Con.Execute("Insert into TblLocation values('89363','888','Ghaziabad Sector-7, AC')");
                Con.Execute("Insert into TblLocation values('89364','888','Ghaziabad Sector-8, AC')");
                Con.Execute("Insert into TblLocation values('89365','888','Ghaziabad Sector-9, AC')");
                Con.Execute("Insert into TblLocation values('89366','888','Ghaziabad Sector-10, AC')");
                Con.Execute("Insert into TblLocation values('89367','888','Ghaziabad Sector-11, AC')");
                Con.Execute("Insert into TblLocation values('89368','888','Ghaziabad Sector-12, AC')");

                // A second copy of Hapur's Sector-3 row (see Hapur below), under Hapur's office. It
                // stays because the block must keep its 441 rows for the count checks.
                Con.Execute("Insert into TblLocation values('89378','892','Sector-3 Hapur , AC')");

                // Ghaziabad's run continues at Sector-13 with 89369, still 89356 + n. The row
                // inserted just above therefore does not shift these codes. Sector-19 then jumps
                // to 89456.
                Con.Execute("Insert into TblLocation values('89369','888','Ghaziabad Sector-13, AC')");
                Con.Execute("Insert into TblLocation values('89370','888','Ghaziabad Sector-14, AC')");
                Con.Execute("Insert into TblLocation values('89371','888','Ghaziabad Sector-15, AC')");
                Con.Execute("Insert into TblLocation values('89372','888','Ghaziabad Sector-16, AC')");
                Con.Execute("Insert into TblLocation values('89373','888','Ghaziabad Sector-17, AC')");
                Con.Execute("Insert into TblLocation values('89374','888','Ghaziabad Sector-18, AC')");
                Con.Execute("Insert into TblLocation values('89456','888','Ghaziabad Sector-19, AC')");

                // Ghazipur's four rows use codes 89323 to 89326 (89322 + n) under office '839'.
                Con.Execute("Insert into TblLocation values('89323','839','Ghazipur Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89324','839','Ghazipur Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89325','839','Ghazipur Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89326','839','Ghazipur Sector-4, AC')");

                // Gonda's four rows, 89425 to 89428, sit under office '553'. The names place a
                // comma before the sector.
                Con.Execute("Insert into TblLocation values('89425','553','Gonda ,Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89426','553','Gonda ,Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89427','553','Gonda ,Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89428','553','Gonda ,Sector-4, AC')");

                // Gorakhpur's twelve sector rows follow 89060 + n, from 89061 to 89072, under
                // office '186'.
                Con.Execute("Insert into TblLocation values('89061','186','Gorakhpur Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89062','186','Gorakhpur Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89063','186','Gorakhpur Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89064','186','Gorakhpur Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89065','186','Gorakhpur Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89066','186','Gorakhpur Sector-6, AC')");
                Con.Execute("Insert into TblLocation values('89067','186','Gorakhpur Sector-7, AC')");
                Con.Execute("Insert into TblLocation values('89068','186','Gorakhpur Sector-8, AC')");
                Con.Execute("Insert into TblLocation values('89069','186','Gorakhpur Sector-9, AC')");
                Con.Execute("Insert into TblLocation values('89070','186','Gorakhpur Sector-10, AC')");
                Con.Execute("Insert into TblLocation values('89071','186','Gorakhpur Sector-11, AC')");
                Con.Execute("Insert into TblLocation values('89072','186','Gorakhpur Sector-12, AC')");
                Con.Execute("Insert into TblLocation values('89459','186','Sidharth Nagar, Sector-1,Sidharth Nagar AC')");

                // Gulavati's single row spells the place 'Gulawati' and is linked by the office
                // code '680'.
                Con.Execute("Insert into TblLocation values('89388','680','Gulawati, AC')");

                // Hamirpur's two rows, 89133 and 89134, sit under office '344'.
                Con.Execute("Insert into TblLocation values('89133','344','Hamirpur Sector-1 , AC')");
                Con.Execute("Insert into TblLocation values('89134','344','Hamirpur Sector-2 , AC')");

                // Hapur's four rows follow 89375 + n, from 89376 for Sector-1 to 89379 for
                // Sector-4, under office '892'.
                Con.Execute("Insert into TblLocation values('89376','892','Sector-1 Hapur , AC')");
                Con.Execute("Insert into TblLocation values('89377','892','Sector-2 Hapur , AC')");
                Con.Execute("Insert into TblLocation values('89378','892','Sector-3 Hapur , AC')");
                Con.Execute("Insert into TblLocation values('89379','892','Sector-4 Hapur , AC')");

                // Hardoi's four rows use codes 89191 to 89194 (89190 + n) under office '538'.
                Con.Execute("Insert into TblLocation values('89191','538','Hardoi , Sector-1 , AC')");
                Con.Execute("Insert into TblLocation values('89192','538','Hardoi , Sector-2 , AC')");
                Con.Execute("Insert into TblLocation values('89193','538','Hardoi , Sector-3 , AC')");
                Con.Execute("Insert into TblLocation values('89194','538','Hardoi , Sector-4 , AC')");

                // Hasanpur's rows, 89219 and 89220, sit under office '594'.
                Con.Execute("Insert into TblLocation values('89219','594','Hasanpur Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89220','594','Hasanpur Sector-2, AC')");

                // These rows are named 'Mahamaya Nagar' but carry Hathras's office code '274'. The
                // office they belong to comes from that code.
                Con.Execute("Insert into TblLocation values('89113','274','Mahamaya Nagar Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89114','274','Mahamaya Nagar Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89115','274','Mahamaya Nagar Sector-3, AC')");

                // Jaunpur's six rows use codes 89327 to 89332, which is 89326 + n, under office
                // '853'.
                Con.Execute("Insert into TblLocation values('89327','853','Jaunpur Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89328','853','Jaunpur Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89329','853','Jaunpur Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89330','853','Jaunpur Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89331','853','Jaunpur Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89332','853','Jaunpur Sector-6, AC')");

                // Jhansi's eight rows follow 89115 + n, from 89116 to 89123, under office '324'.
                Con.Execute("Insert into TblLocation values('89116','324','Jhansi Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89117','324','Jhansi Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89118','324','Jhansi Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89119','324','Jhansi Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89120','324','Jhansi Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89121','324','Jhansi Sector-6, AC')");
                Con.Execute("Insert into TblLocation values('89122','324','Jhansi Sector-7, AC')");
                Con.Execute("Insert into TblLocation values('89123','324','Jhansi Sector-8, AC')");

                // Kannauj's two rows, 89398 and 89399, sit under office '291'.
                Con.Execute("Insert into TblLocation values('89398','291','Kannauj Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89399','291','Kannauj Sector-2, AC')");

                // Kanpur's thirty sector rows follow 89135 + n. Sector-1 is 89136, Sector-15 is
                // 89150 and Sector-30 is 89165, each under office '375'.
                Con.Execute("Insert into TblLocation values('89136','375','Kanpur Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89137','375','Kanpur Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89138','375','Kanpur Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89139','375','Kanpur Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89140','375','Kanpur Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89141','375','Kanpur Sector-6, AC')");
                Con.Execute("Insert into TblLocation values('89142','375','Kanpur Sector-7, AC')");
                Con.Execute("Insert into TblLocation values('89143','375','Kanpur Sector-8, AC')");
                Con.Execute("Insert into TblLocation values('89144','375','Kanpur Sector-9, AC')");
                Con.Execute("Insert into TblLocation values('89145','375','Kanpur Sector-10, AC')");
                Con.Execute("Insert into TblLocation values('89146','375','Kanpur Sector-11, AC')");
                Con.Execute("Insert into TblLocation values('89147','375','Kanpur Sector-12, AC')");
                Con.Execute("Insert into TblLocation values('89148','375','Kanpur Sector-13, AC')");
                Con.Execute("Insert into TblLocation values('89149','375','Kanpur Sector-14, AC')");
                Con.Execute("Insert into TblLocation values('89150','375','Kanpur Sector-15, AC')");
                Con.Execute("Insert into TblLocation values('89151','375','Kanpur Sector-16, AC')");
                Con.Execute("Insert into TblLocation values('89152','375','Kanpur Sector-17, AC')");
                Con.Execute("Insert into TblLocation values('89153','375','Kanpur Sector-18, AC')");
                Con.Execute("Insert into TblLocation values('89154','375','Kanpur Sector-19, AC')");
                Con.Execute("Insert into TblLocation values('89155','375','Kanpur Sector-20, AC')");
                Con.Execute("Insert into TblLocation values('89156','375','Kanpur Sector-21, AC')");
                Con.Execute("Insert into TblLocation values('89157','375','Kanpur Sector-22, AC')");
                Con.Execute("Insert into TblLocation values('89158','375','Kanpur Sector-23, AC')");
                Con.Execute("Insert into TblLocation values('89159','375','Kanpur Sector-24, AC')");
                Con.Execute("Insert into TblLocation values('89160','375','Kanpur Sector-25, AC')");
                Con.Execute("Insert into TblLocation values('89161','375','Kanpur Sector-26, AC')");
                Con.Execute("Insert into TblLocation values('89162','375','Kanpur Sector-27, AC')");
                Con.Execute("Insert into TblLocation values('89163','375','Kanpur Sector-28, AC')");
                Con.Execute("Insert into TblLocation values('89164','375','Kanpur Sector-29, AC')");
                Con.Execute("Insert into TblLocation values('89165','375','Kanpur Sector-30, AC')");

                // Karvi's two rows use codes 89131 and 89132 under office '342'.
                Con.Execute("Insert into TblLocation values('89131','342','Karvi Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89132','342','Karvi Sector-2, AC')");

                // These rows are named 'Kashiram Nagar' and belong to Kasganj's office '259'
                // through that code.
                Con.Execute("Insert into TblLocation values('89104','259','Kashiram Nagar Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89105','259','Kashiram Nagar Sector-2, AC')");

                // Kausambi's single location, spelled 'Kaushambi' here, is linked by the office
                // code '137'.
                Con.Execute("Insert into TblLocation values('89060','137','Kaushambi , AC')");

                // Khatauli's two rows, 89279 and 89280, sit under office '734'.
                Con.Execute("Insert into TblLocation values('89279','734','Sector-1, Khatauli , AC')");
                Con.Execute("Insert into TblLocation values('89280','734','Sector-2, Khatauli , AC')");

                // These rows spell 'Khurja', while the office row has 'Khurza'. The code '676'
                // links them.
                Con.Execute("Insert into TblLocation values('89384','676','Sector-1 Khurja, AC')");
                Con.Execute("Insert into TblLocation values('89385','676','Sector-2 Khurja, AC')");

                // Kosikala's single location is named 'Kosikalan' and uses office code '276'.
                Con.Execute("Insert into TblLocation values('89112','276','Kosikalan, AC')");

                // Kushinagar's rows contain a double space in the name text, stored as written,
                // under office '206'.
                Con.Execute("Insert into TblLocation values('89087','206','Kushi Nagar  ,Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89088','206','Kushi Nagar  ,Sector-2, AC')");

                // Lakhimpur's four rows use codes 89202 to 89205 (89201 + n) under office '540'.
                Con.Execute("Insert into TblLocation values('89202','540','Lakhimpur Kheri ,Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89203','540','Lakhimpur Kheri ,Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89204','540','Lakhimpur Kheri ,Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89205','540','Lakhimpur Kheri ,Sector-4, AC')");

                // Lalitpur's two rows, 89124 and 89125, sit under office '327'.
                Con.Execute("Insert into TblLocation values('89124','327','Lalitpur, Sector-1 , AC')");
                Con.Execute("Insert into TblLocation values('89125','327','Lalitpur, Sector-2 , AC')");

                // Lucknow's rows run from 89169 to 89190, following 89168 + n by position. The
                // group has twenty-two rows under office '500'.
                Con.Execute("Insert into TblLocation values('89169','500','Lucknow Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89170','500','Lucknow Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89171','500','Lucknow Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89172','500','Lucknow Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89173','500','Lucknow Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89174','500','Lucknow Sector-6, AC')");
                Con.Execute("Insert into TblLocation values('89175','500','Lucknow Sector-7, AC')");
                Con.Execute("Insert into TblLocation values('89176','500','Lucknow Sector-8, AC')");
                Con.Execute("Insert into TblLocation values('89177','500','Lucknow Sector-9, AC')");
                Con.Execute("Insert into TblLocation values('89178','500','Lucknow Sector-10, AC')");
                Con.Execute("Insert into TblLocation values('89179','500','Lucknow Sector-11, AC')");
                Con.Execute("Insert into TblLocation values('89180','500','Lucknow Sector-12, AC')");
                Con.Execute("Insert into TblLocation values('89181','500','Lucknow Sector-12, AC')");
                Con.Execute("Insert into TblLocation values('89182','500','Lucknow Sector-14, AC')");
                Con.Execute("Insert into TblLocation values('89183','500','Lucknow Sector-15, AC')");
                Con.Execute("Insert into TblLocation values('89184','500','Lucknow Sector-16, AC')");
                Con.Execute("Insert into TblLocation values('89185','500','Lucknow Sector-17, AC')");
                Con.Execute("Insert into TblLocation values('89186','500','Lucknow Sector-18, AC')");
                Con.Execute("Insert into TblLocation values('89187','500','Lucknow Sector-19, AC')");
                Con.Execute("Insert into TblLocation values('89188','500','Lucknow Sector-20, AC')");
                Con.Execute("Insert into TblLocation values('89189','500','Lucknow Sector-21, AC')");
                Con.Execute("Insert into TblLocation values('89190','500','Lucknow Sector-22, AC')");

                // Maharajganj's names contain a space inside 'Sector -1', which is stored exactly
                // as written. The codes are 89085 and 89086, under office '205'.
                Con.Execute("Insert into TblLocation values('89085','205','Mahraj Ganj  ,Sector -1, AC')");
                Con.Execute("Insert into TblLocation values('89086','205','Mahraj Ganj  ,Sector -2, AC')");

                 // Mahoba's single location, 89135, sits under office '343'.
                 Con.Execute("Insert into TblLocation values('89135','343','Mahoba , AC')");

                // Mainpuri's office code '037' is quoted so that the zero stays in text columns.
                // Its codes run 89400 to 89402.
                Con.Execute("Insert into TblLocation values('89400','037','Mainpuri Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89401','037','Mainpuri Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89402','037','Mainpuri Sector-3, AC')");

                // Mathura's six rows follow 89105 + n, from 89106 to 89111, under office '271'.
                Con.Execute("Insert into TblLocation values('89106','271','Mathura Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89107','271','Mathura Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89108','271','Mathura Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89109','271','Mathura Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89110','271','Mathura Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89111','271','Mathura Sector-6, AC')");

                // These rows say 'Mau' under the code '855', which the office table names 'Maun'.
                Con.Execute("Insert into TblLocation values('89342','855','Mau Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89343','855','Mau Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89344','855','Mau Sector-3, AC')");

                // Mawana's single location, 89295, sits under office '770'.
                Con.Execute("Insert into TblLocation values('89295','770','Mawana, AC')");

                // Meerut's thirteen rows follow 89280 + n, from 89281 for Sector-1 to 89293 for
                // Sector-13, under office '765'.
                Con.Execute("Insert into TblLocation values('89281','765','Meerut Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89282','765','Meerut Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89283','765','Meerut Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89284','765','Meerut Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89285','765','Meerut Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89286','765','Meerut Sector-6, AC')");
                Con.Execute("Insert into TblLocation values('89287','765','Meerut Sector-7, AC')");
                Con.Execute("Insert into TblLocation values('89288','765','Meerut Sector-8, AC')");
                Con.Execute("Insert into TblLocation values('89289','765','Meerut Sector-9, AC')");
                Con.Execute("Insert into TblLocation values('89290','765','Meerut Sector-10, AC')");
                Con.Execute("Insert into TblLocation values('89291','765','Meerut Sector-11, AC')");
                Con.Execute("Insert into TblLocation values('89292','765','Meerut Sector-12, AC')");
                Con.Execute("Insert into TblLocation values('89293','765','Meerut Sector-13, AC')");

                // Mirzapur's four rows use codes 89345 to 89348 under office '148'.
                Con.Execute("Insert into TblLocation values('89345','148','Mirzapur Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89346','148','Mirzapur Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89347','148','Mirzapur Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89348','148','Mirzapur Sector-4, AC')");

                // This row names Ghaziabad, but its code '910' places it under Modinagar rather
                // than under Ghaziabad's '888'.
                Con.Execute("Insert into TblLocation values('89375','910','Ghaziabad Modi Nagar , AC')");

                // Moradabad's ten rows follow 89206 + n, from 89207 to 89216. The double space in
                // the names is kept as stored.
                Con.Execute("Insert into TblLocation values('89207','589','Moradabad  Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89208','589','Moradabad  Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89209','589','Moradabad  Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89210','589','Moradabad  Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89211','589','Moradabad  Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89212','589','Moradabad  Sector-6, AC')");
                Con.Execute("Insert into TblLocation values('89213','589','Moradabad  Sector-7, AC')");
                Con.Execute("Insert into TblLocation values('89214','589','Moradabad  Sector-8, AC')");
                Con.Execute("Insert into TblLocation values('89215','589','Moradabad  Sector-9, AC')");
                Con.Execute("Insert into TblLocation values('89216','589','Moradabad  Sector-10, AC')");

                // Muzaffarnagar's eight rows follow 89270 + n, from 89271 to 89278, under office
                // '728'.
                Con.Execute("Insert into TblLocation values('89271','728','Muzaffar Nagar Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89272','728','Muzaffar Nagar Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89273','728','Muzaffar Nagar Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89274','728','Muzaffar Nagar Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89275','728','Muzaffar Nagar Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89276','728','Muzaffar Nagar Sector-6, AC')");
                Con.Execute("Insert into TblLocation values('89277','728','Muzaffar Nagar Sector-7, AC')");
                Con.Execute("Insert into TblLocation values('89278','728','Muzaffar Nagar Sector-8, AC')");

                // Nanpara's single location, 89434, sits under office '558'.
                Con.Execute("Insert into TblLocation values('89434','558','Nanpara , AC')");

                // Nazibabad's two rows, 89235 and 89236, sit under office '625'.
                Con.Execute("Insert into TblLocation values('89235','625','Nazibabad , Sector-1 , AC')");
                Con.Execute("Insert into TblLocation values('89236','625','Nazibabad , Sector-2 , AC')");

                // Noida's fourteen rows follow 89236 + n, from 89237 for Sector-1 to 89250 for
                // Sector-14, under office '657'.
                Con.Execute("Insert into TblLocation values('89237','657','Noida Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89238','657','Noida Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89239','657','Noida Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89240','657','Noida Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89241','657','Noida Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89242','657','Noida Sector-6, AC')");
                Con.Execute("Insert into TblLocation values('89243','657','Noida Sector-7, AC')");
                Con.Execute("Insert into TblLocation values('89244','657','Noida Sector-8, AC')");
                Con.Execute("Insert into TblLocation values('89245','657','Noida Sector-9, AC')");
                Con.Execute("Insert into TblLocation values('89246','657','Noida Sector-10, AC')");
                Con.Execute("Insert into TblLocation values('89247','657','Noida Sector-11, AC')");
                Con.Execute("Insert into TblLocation values('89248','657','Noida Sector-12, AC')");
                Con.Execute("Insert into TblLocation values('89249','657','Noida Sector-13, AC')");
                Con.Execute("Insert into TblLocation values('89250','657','Noida Sector-14, AC')");

                // These rows are named 'Jalaun' with Orai in the text, and they belong to office
                // '328' through that code.
                Con.Execute("Insert into TblLocation values('89126','328','Jalaun, Sector-1 Orai , AC')");
                Con.Execute("Insert into TblLocation values('89127','328','Jalaun, Sector-2 Orai , AC')");
                Con.Execute("Insert into TblLocation values('89128','328','Jalaun, Sector-3 Orai , AC')");

                // Pallia kalan's single location, 89206, sits under office '542'.
                Con.Execute("Insert into TblLocation values('89206','542','Pallia kalan, AC')");

                // '094', '092' and '042' are written here with their leading zeros. These are the
                // same three codes that the upgrade branches restore on older databases.
                Con.Execute("Insert into TblLocation values('89038','094','Pilibhit Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89039','094','Pilibhit Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89040','094','Pilibhit Sector-3, AC')");

                Con.Execute("Insert into TblLocation values('89055','135','Pratapgarhþ Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89056','135','Pratapgarhþ Sector-2, AC')");

                // Raibareilly's three rows use codes 89195 to 89197 under office '524'.
                Con.Execute("Insert into TblLocation values('89195','524','Raibareilly Sector-1 , AC')");
                Con.Execute("Insert into TblLocation values('89196','524','Raibareilly Sector-2 , AC')");
                Con.Execute("Insert into TblLocation values('89197','524','Raibareilly Sector-3 , AC')");

                // Ramabai Nagar's rows sit under office '441'. The two names follow different
                // formats, with no 'Sector-n' part.
                Con.Execute("Insert into TblLocation values('89168','441','Ramabai Nagar , AC')");
                Con.Execute("Insert into TblLocation values('89169','441','A C Jhinjhak,Ramabai Nagar')");

                // Rampur's three rows, 89223 to 89225, sit under office '607'.
                Con.Execute("Insert into TblLocation values('89223','607','Rampur Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89224','607','Rampur Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89225','607','Rampur Sector-3, AC')");

                // Saharanpur's twelve rows follow 89253 + n, from 89254 to 89265, under office
                // '711'.
                Con.Execute("Insert into TblLocation values('89254','711','Saharanpur Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89255','711','Saharanpur Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89256','711','Saharanpur Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89257','711','Saharanpur Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89258','711','Saharanpur Sector-5, AC')");
                Con.Execute("Insert into TblLocation values('89259','711','Saharanpur Sector-6, AC')");
                Con.Execute("Insert into TblLocation values('89260','711','Saharanpur Sector-7, AC')");
                Con.Execute("Insert into TblLocation values('89261','711','Saharanpur Sector-8, AC')");
                Con.Execute("Insert into TblLocation values('89262','711','Saharanpur Sector-9, AC')");
                Con.Execute("Insert into TblLocation values('89263','711','Saharanpur Sector-10, AC')");
                Con.Execute("Insert into TblLocation values('89264','711','Saharanpur Sector-11, AC')");
                Con.Execute("Insert into TblLocation values('89265','711','Saharanpur Sector-12, AC')");

                // Sambhal's two rows, 89221 and 89222, sit under office '609'.
                Con.Execute("Insert into TblLocation values('89221','609','Sector-1 Sambhal, AC')");
                Con.Execute("Insert into TblLocation values('89222','609','Sector-2 Sambhal, AC')");

                // Sant Kabir Nagar's rows use codes 89079 and 89080 under office '188'.
                Con.Execute("Insert into TblLocation values('89079','188','Sant Kabir Nagar Sector-1 , AC')");
                Con.Execute("Insert into TblLocation values('89080','188','Sant Kabir Nagar Sector-2 , AC')");

                // Sardhana's single location, 89294, sits under office '769'.
                Con.Execute("Insert into TblLocation values('89294','769','Sardhana, AC')");

                // Shahjahanpur's four rows use the quoted code '092' and follow 89033 + n, from
                // 89034 to 89037.
                Con.Execute("Insert into TblLocation values('89034','092','Shahjahanpur Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89035','092','Shahjahanpur Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89036','092','Shahjahanpur Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89037','092','Shahjahanpur Sector-4, AC')");

                // Shamli's three rows, 89268 to 89270, sit under office '732'.
                Con.Execute("Insert into TblLocation values('89268','732','Shamli Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89269','732','Shamli Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89270','732','Shamli Sector-3, AC')");

                // Shikohabad's rows use the quoted code '042', which is the last of the three
                // codes the upgrade branches restore.
                Con.Execute("Insert into TblLocation values('89408','042','Shikohabad Sector-1 , AC')");
                Con.Execute("Insert into TblLocation values('89409','042','Shikohabad Sector-2 , AC')");

                // These two rows belong to Siddharthnagar's office '190'. The names spell it
                // 'Sidharth Nagar'.
                Con.Execute("Insert into TblLocation values('89077','190','Sidharth Nagar, Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89078','190','Sidharth Nagar, Sector-2, AC')");

                // Sikandarabad's single location, spelled 'Sikandarbad' here, is linked by the
                // office code '679'.
                Con.Execute("Insert into TblLocation values('89387','679','Sikandarbad, AC')");

                // Sitapur's four rows follow 89197 + n, from 89198 to 89201, under office '536'.
                Con.Execute("Insert into TblLocation values('89198','536','Sitapur ,Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89199','536','Sitapur ,Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89200','536','Sitapur ,Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89201','536','Sitapur ,Sector-4, AC')");

                // Sonbhadra's five rows use codes 89349 to 89353 (89348 + n) under office '151'.
                Con.Execute("Insert into TblLocation values('89349','151','Sonbhadra Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89350','151','Sonbhadra Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89351','151','Sonbhadra Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89352','151','Sonbhadra Sector-4, AC')");
                Con.Execute("Insert into TblLocation values('89353','151','Sonbhadra Sector-5, AC')");

                // Sultanpur's four rows follow 89416 + n, from 89417 to 89420. The double space in
                // the names is stored as written.
                Con.Execute("Insert into TblLocation values('89417','220','Sultanpur  Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89418','220','Sultanpur  Sector-2, AC')");
                Con.Execute("Insert into TblLocation values('89419','220','Sultanpur  Sector-3, AC')");
                Con.Execute("Insert into TblLocation values('89420','220','Sultanpur  Sector-4, AC')");

                // Unnao's two rows, 89166 and 89167, sit under office '402'.
                Con.Execute("Insert into TblLocation values('89166','402','Unnao  Sector-1, AC')");
                Con.Execute("Insert into TblLocation values('89167','402','Unnao  Sector-2, AC')");

                // Varanasi's twenty-one rows follow 89298 + n. Sector-1 is 89299 and Sector-21 is
                // 89319, all under office '819'.
                Con.Execute("Insert into TblLocation values('89299','819','Varanasi Sector-1 , AC')");
                Con.Execute("Insert into TblLocation values('89300','819','Varanasi Sector-2 , AC')");
                Con.Execute("Insert into TblLocation values('89301','819','Varanasi Sector-3 , AC')");
                Con.Execute("Insert into TblLocation values('89302','819','Varanasi Sector-4 , AC')");
                Con.Execute("Insert into TblLocation values('89303','819','Varanasi Sector-5 , AC')");
                Con.Execute("Insert into TblLocation values('89304','819','Varanasi Sector-6 , AC')");
                Con.Execute("Insert into TblLocation values('89305','819','Varanasi Sector-7 , AC')");
                Con.Execute("Insert into TblLocation values('89306','819','Varanasi Sector-8 , AC')");
                Con.Execute("Insert into TblLocation values('89307','819','Varanasi Sector-9 , AC')");
                Con.Execute("Insert into TblLocation values('89308','819','Varanasi Sector-10 , AC')");
                Con.Execute("Insert into TblLocation values('89309','819','Varanasi Sector-11, AC')");
                Con.Execute("Insert into TblLocation values('89310','819','Varanasi Sector-12 , AC')");
                Con.Execute("Insert into TblLocation values('89311','819','Varanasi Sector-13 , AC')");
                Con.Execute("Insert into TblLocation values('89312','819','Varanasi Sector-14 , AC')");
                Con.Execute("Insert into TblLocation values('89313','819','Varanasi Sector-15 , AC')");
                Con.Execute("Insert into TblLocation values('89314','819','Varanasi Sector-16 , AC')");
                Con.Execute("Insert into TblLocation values('89315','819','Varanasi Sector-17 , AC')");
                Con.Execute("Insert into TblLocation values('89316','819','Varanasi Sector-18 , AC')");
                Con.Execute("Insert into TblLocation values('89317','819','Varanasi Sector-19 , AC')");
                Con.Execute("Insert into TblLocation values('89318','819','Varanasi Sector-20 , AC')");
                // This is the last row of the block. Adding a row after it would put a freshly
                // seeded table above 441. The checks only test for fewer than 441 or exactly 441,
                // so later runs would then skip both the seeding and the upgrade branch.
                Con.Execute("Insert into TblLocation values('89319','819','Varanasi Sector-21 , AC')");

            }
            else if (Convert.ToInt32(Con.ExecuteResult("Select count(*) from TblLocation")) == 441)
            {
                // The widening must run before the three updates, for the same reason as the
                // office column: a text column is needed to keep the leading zero.
                ModifyCoumnIfNotExists(Con, "TblLocation", "nOfcID", "varchar(15)", "varchar(15) Not Null default '0'");
                // The numeric comparison also matches rows already set to '094', so repeating this
                // on later runs leaves the data unchanged.
                Con.Execute("Update TblLocation set nOfcID='094' where nOfcID=94");
                // The upgrade here is separate from the office upgrade. It runs only when this
                // table's own count is exactly 441, so one table can have its codes restored while
                // the other does not.
                Con.Execute("Update TblLocation set nOfcID='092' where nOfcID=92");
                // After these three updates, the location rows for these offices hold the same
                // quoted codes as the office table, provided the office table's own upgrade also
                // ran. With any count other than 441, none of the three updates runs.
                Con.Execute("Update TblLocation set nOfcID='042' where nOfcID=42");
            }
             
        }
         }
}
