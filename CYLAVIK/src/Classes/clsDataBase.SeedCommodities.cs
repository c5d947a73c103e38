using System.Data;

namespace CYLAVIK.Classes
{
    internal partial class clsDataBase
    {
        /// <summary>
        /// Loads the commodity list (data file CommCode.xml in the data folder: rows of nRecID,
        /// cName, cCode) into tblCommodityMaster. Only ids not yet in the table are added, so a
        /// rerun adds nothing and commodities added by the user stay.
        /// </summary>
        private void FillCommodity(DbConnection Con)
        {
            string cFile = Forms.Program.vDataPath + "\\CommCode.xml";
            if (!System.IO.File.Exists(cFile))
                return;
            DataSet DS = new DataSet();
            DS.ReadXml(cFile);
            foreach (DataRow dr in DS.Tables[0].Rows)
            {
                Con.Execute("Insert into tblCommodityMaster (nRecID,cName,cCode) Select ?,?,? From dual Where not exists (Select nRecID From tblCommodityMaster Where nRecID=?)",
                    new object[] { (int)ClsCommon.val(dr["nRecID"] + ""), dr["cName"] + "", dr["cCode"] + "", (int)ClsCommon.val(dr["nRecID"] + "") });
            }
        }
    }
}
