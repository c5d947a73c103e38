namespace CYLAVIK.Forms
{
    /// <summary>
    /// The licensee's details (customerinfo, one row). Program.CheckCustomer shows it while that
    /// table is empty; Save writes the row and closes.
    /// </summary>
    public class FrmCustomerInfo : FrmMasterBase
    {
        public FrmCustomerInfo()
        {
            Text = "Customer Information";
            Table = "customerinfo";
            SingleRecord = true;
            Fields = new[] { "person_name|Name of Person *|text", "comp_name|Name of Company *|text", "rphone1|Phone (Res.) 1|text", "rphone2|Phone (Res.) 2|text",
                "mobile|Mobile No.|text", "email|E-mail|text", "oname|Office Name|text", "ophone|Office Phone|text", "address|Address|text", "city|City|text",
                "state|State|text", "dname|Dealer Name|text", "dcontactno|Dealer Contact No.|text" };
            BuildView(0);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        }

        protected override bool Validation()
        {
            if (!base.Validation())
                return false;
            if (Fld["comp_name"].Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("Name of Company can't Blank, Please check and try again!!!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Fld["comp_name"].Focus();
                return false;
            }
            return true;
        }
    }
}
