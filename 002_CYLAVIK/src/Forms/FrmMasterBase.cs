using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// The common view of the small master forms (customers/suppliers, consultants, contractors,
    /// commodities, the licensee, documents, CST detail): labelled fields over one table, a list of
    /// the table's rows (unless the form keeps a single record) and New/Save, Edit/Update, Delete,
    /// Exit/Cancel. A field is "column|caption|kind" with kind text, num, check, list:A|B or
    /// combo:select cName from ... (the first column is shown and saved).
    /// </summary>
    public class FrmMasterBase : Form
    {
        protected DbConnection Con = new DbConnection();
        protected string Table = "";
        /// <summary>Rows this form lists and owns, e.g. "nCodeNo=1 and cType='CUST'".</summary>
        protected string Where = "1=1";
        /// <summary>Columns set on insert besides the fields, e.g. nCodeNo and cType.</summary>
        protected Dictionary<string, string> Fixed = new Dictionary<string, string>();
        protected string[] Fields = new string[0];
        /// <summary>One record only (no key, no list): Save replaces the rows Where selects.</summary>
        protected bool SingleRecord = false;
        protected int nRecid = 0;
        protected Dictionary<string, Control> Fld = new Dictionary<string, Control>();
        internal DataGridView GrdList;
        internal Button CmdNew, CmdEdit, CmdDelete, CmdExit;
        protected Panel PanFields;

        protected static string SqlText(object value)
        {
            return "'" + (value == null ? "" : value.ToString()).Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        /// <summary>Lays out the fields (two to a row), the list and the buttons; extraHeight leaves room under the fields.</summary>
        protected void BuildView(int extraHeight)
        {
            SuspendLayout();
            PanFields = new Panel { Location = new Point(10, 10), Size = new Size(760, ((Fields.Length + 1) / 2) * 26 + 8 + extraHeight) };
            for (int i = 0; i < Fields.Length; i++)
            {
                string[] f = Fields[i].Split(new[] { '|' }, 3);
                int x = (i % 2) * 380, y = (i / 2) * 26 + 4;
                Control c;
                if (f[2] == "check")
                    c = new CheckBox { Text = f[1], Size = new Size(370, 22) };
                else
                {
                    PanFields.Controls.Add(new Label { Text = f[1], Location = new Point(x, y + 3), Size = new Size(150, 18) });
                    if (f[2].StartsWith("list:") || f[2].StartsWith("combo:"))
                    {
                        ComboBox cb = new ComboBox { Size = new Size(210, 21) };
                        if (f[2].StartsWith("list:"))
                            cb.Items.AddRange(f[2].Substring(5).Split('|'));
                        else
                            foreach (DataRow r in Con.Execute(f[2].Substring(6), "LIST").Rows)
                                cb.Items.Add(r[0].ToString());
                        c = cb;
                    }
                    else
                        c = new TextBox { Size = new Size(210, 20) };
                    x += 155;
                }
                c.Name = f[0];
                c.Location = new Point(x, y);
                PanFields.Controls.Add(c);
                Fld[f[0]] = c;
            }
            Controls.Add(PanFields);
            int top = PanFields.Bottom + 6;
            if (!SingleRecord)
            {
                GrdList = new DataGridView { Location = new Point(10, top), Size = new Size(760, 220), ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
                GrdList.CellClick += GrdList_CellClick;
                Controls.Add(GrdList);
                top = GrdList.Bottom + 8;
            }
            CmdNew = new Button { Text = "&New", Location = new Point(270, top), Size = new Size(90, 28) };
            CmdEdit = new Button { Text = "&Edit", Location = new Point(370, top), Size = new Size(90, 28) };
            CmdDelete = new Button { Text = "&Delete", Location = new Point(470, top), Size = new Size(90, 28) };
            CmdExit = new Button { Text = "E&xit", Location = new Point(570, top), Size = new Size(90, 28) };
            CmdNew.Click += CmdNew_Click;
            CmdEdit.Click += CmdEdit_Click;
            CmdDelete.Click += CmdDelete_Click;
            CmdExit.Click += CmdExit_Click;
            Controls.AddRange(new Control[] { CmdNew, CmdEdit, CmdDelete, CmdExit });
            if (SingleRecord)
            {
                CmdNew.Text = "&Save";
                CmdEdit.Visible = false;
                CmdDelete.Visible = false;
            }
            ClientSize = new Size(780, top + 40);
            BackColor = SystemColors.GradientInactiveCaption;
            Load += (s, e) => { FillList(); SetButton(SingleRecord); };
            ResumeLayout(false);
        }

        protected string Value(string cCol)
        {
            Control c = Fld[cCol];
            if (c is CheckBox)
                return ((CheckBox)c).Checked ? "1" : "0";
            string kind = Array.Find(Fields, f => f.StartsWith(cCol + "|")).Split(new[] { '|' }, 3)[2];
            return kind == "num" ? ClsCommon.val(c.Text).ToString() : SqlText(c.Text.Trim());
        }

        protected virtual void FillList()
        {
            if (SingleRecord)
            {
                DataTable dt = Con.Execute("select * from " + Table + " where " + Where, "DATA");
                if (dt.Rows.Count > 0)
                    ShowRecord(dt.Rows[0]);
                return;
            }
            string cSel = "";
            foreach (string f in Fields)
                if (!f.EndsWith("|check"))
                    cSel += ",`" + f.Split('|')[0] + "` as `" + f.Split('|')[1].Replace("*", "").Trim() + "`";
            GrdList.DataSource = Con.Execute("select nRecID" + cSel + " from " + Table + " where " + Where + " order by nRecID", "DATA");
            GrdList.Columns[0].Visible = false;
            GrdList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        protected void ShowRecord(DataRow r)
        {
            foreach (KeyValuePair<string, Control> p in Fld)
            {
                if (p.Value is CheckBox)
                    ((CheckBox)p.Value).Checked = r[p.Key].ToString() == "1";
                else
                    p.Value.Text = r[p.Key].ToString();
            }
            OnRecordShown();
        }

        /// <summary>Called after a record is shown; nRecid is its key.</summary>
        protected virtual void OnRecordShown() { }

        /// <summary>Called after a record is saved (nRecid is its key) or deleted.</summary>
        protected virtual void OnSaved() { }

        private void GrdList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !GrdList.Enabled)
                return;
            nRecid = Convert.ToInt32(GrdList[0, e.RowIndex].Value);
            DataTable dt = Con.Execute("select * from " + Table + " where " + Where + " and nRecID=" + nRecid, "DATA");
            if (dt.Rows.Count > 0)
                ShowRecord(dt.Rows[0]);
        }

        /// <summary>Entry mode (true) opens the fields and closes the list.</summary>
        protected virtual void SetButton(bool cVal)
        {
            PanFields.Enabled = cVal;
            if (SingleRecord)
                return;
            GrdList.Enabled = !cVal;
            CmdNew.Text = cVal ? "&Save" : "&New";
            CmdEdit.Text = cVal ? "&Update" : "&Edit";
            CmdExit.Text = cVal ? "&Cancel" : "E&xit";
            CmdNew.Enabled = !cVal || nRecid == 0;
            CmdEdit.Enabled = (cVal && nRecid > 0) || (!cVal && GrdList.Rows.Count > 0);
            CmdDelete.Enabled = !cVal && nRecid > 0;
        }

        protected virtual bool Validation()
        {
            Control c = Fld[Fields[0].Split('|')[0]];
            if (c.Text.Trim() == "")
            {
                MessageBox.Show(Fields[0].Split('|')[1].Replace("*", "").Trim() + " can't Blank, Please check and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                c.Focus();
                return false;
            }
            return true;
        }

        protected void SaveData(bool NewVal)
        {
            List<string> cCols = new List<string>(), cVals = new List<string>();
            foreach (string f in Fields)
            {
                cCols.Add(f.Split('|')[0]);
                cVals.Add(Value(f.Split('|')[0]));
            }
            if (SingleRecord)
                Con.Execute("delete from " + Table + " where " + Where);
            if (SingleRecord || NewVal)
            {
                foreach (KeyValuePair<string, string> p in Fixed)
                {
                    cCols.Add(p.Key);
                    cVals.Add(p.Value);
                }
                if (!SingleRecord)
                {
                    nRecid = Convert.ToInt32(ClsCommon.val(Con.ExecuteResult("select ifnull(max(nRecID),0)+1 from " + Table)));
                    cCols.Add("nRecID");
                    cVals.Add(nRecid.ToString());
                }
                Con.Execute("insert into " + Table + " (" + string.Join(",", cCols) + ") values (" + string.Join(",", cVals) + ")");
            }
            else
            {
                string cSet = "";
                for (int i = 0; i < cCols.Count; i++)
                    cSet += (i == 0 ? "" : ",") + cCols[i] + "=" + cVals[i];
                Con.Execute("update " + Table + " set " + cSet + " where " + Where + " and nRecID=" + nRecid);
            }
            OnSaved();
        }

        protected void ClearData()
        {
            foreach (Control c in Fld.Values)
            {
                if (c is CheckBox)
                    ((CheckBox)c).Checked = false;
                else
                    c.Text = "";
            }
        }

        internal void CmdNew_Click(object sender, EventArgs e)
        {
            if (CmdNew.Text == "&Save")
            {
                if (!Validation())
                    return;
                SaveData(nRecid == 0 || SingleRecord);
                if (SingleRecord)
                {
                    Close();
                    return;
                }
                FillList();
                SetButton(false);
            }
            else
            {
                nRecid = 0;
                ClearData();
                SetButton(true);
                Fld[Fields[0].Split('|')[0]].Focus();
            }
        }

        internal void CmdEdit_Click(object sender, EventArgs e)
        {
            if (CmdEdit.Text == "&Update")
            {
                if (!Validation())
                    return;
                SaveData(false);
                FillList();
                SetButton(false);
            }
            else if (nRecid > 0)
                SetButton(true);
        }

        private void CmdDelete_Click(object sender, EventArgs e)
        {
            if (nRecid <= 0 || MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            Con.Execute("delete from " + Table + " where " + Where + " and nRecID=" + nRecid);
            OnSaved();
            nRecid = 0;
            ClearData();
            FillList();
            SetButton(false);
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            if (CmdExit.Text == "&Cancel")
            {
                ClearData();
                nRecid = 0;
                SetButton(false);
            }
            else
                Close();
        }
    }
}
