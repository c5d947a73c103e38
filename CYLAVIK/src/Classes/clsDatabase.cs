/*
 * Runs database setup on a new connection, then normalizes stored commodity codes and one unit
 * name.
 */
using System.Windows.Forms;

namespace CYLAVIK.Classes
{
    partial class clsDataBase
    {
        public void CreatDB()
        {
            DbConnection oDb = new DbConnection();
            CreatDB(oDb,true);
            // Left-pads codes of length 2 to 7 with zeros to eight characters, so "123" becomes
            // "00000123"; single-character codes are left unchanged.
            oDb.Execute("Update tblCommodityMaster Set cCode = concat(replace(space(8-length(cCode)),' ','0'),cCode ) where length(cCode) >1 and  length(cCode) <8");
            oDb.Execute("Update tblListFill Set cName = 'Litres' where cType='Units'and nId = -5 and cName = 'Liters'");
        }
    }
}
