using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Customers (vType "CUST") or suppliers ("SUPP") of the current client, in tblCustomer.
    /// Opened from a register with that register's combo box, which is refilled after each save.
    /// </summary>
    public class FrmDtlCustomerSupplier : FrmMasterBase
    {
        /// <summary>Set by the caller just after the form is made; read when the form loads.</summary>
        public static string vType = "CUST";
        private ComboBox Target;

        public FrmDtlCustomerSupplier()
        {
            Table = "tblcustomer";
            Fields = new[] { "cName|Name *|text", "cTIN|TIN No.|text", "cDealerType|Dealer Type|list:Registered|Unregistered", "cStatus|Status|combo:select cName from tbllistfill where cType='Status' order by nID",
                "cBldNo|Building No.|text", "cBldName|Building Name|text", "cStreet|Street|text", "cArea|Area|text", "cCity|City|text", "cPIN|PIN|text",
                "cDistrict|District|text", "cState|State|combo:select cName from tbllistfill where cType='State' order by nID", "cSTD|STD Code|text", "cPhone|Phone|text", "cCountry|Country|text" };
            BuildView(0);
            Load += (s, e) => { Text = vType == "SUPP" ? "Detail of Supplier" : "Detail of Customer"; };
        }

        public FrmDtlCustomerSupplier(ComboBox target) : this()
        {
            Target = target;
        }

        protected override void FillList()
        {
            Where = "nCodeNo=" + Program.nCodeNo + " and cType=" + SqlText(vType);
            Fixed["nCodeNo"] = Program.nCodeNo.ToString();
            Fixed["cType"] = SqlText(vType);
            base.FillList();
        }

        protected override void OnSaved()
        {
            if (Target == null)
                return;
            Target.DataSource = Con.Execute("Select cName  as `Name` ,nRecID from tblcustomer Where nCodeno =" + Program.nCodeNo + " and cType =" + SqlText(vType), "tblcustomer");
            Target.DisplayMember = "Name";
            Target.ValueMember = "nRecID";
        }
    }
}
