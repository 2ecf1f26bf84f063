using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using SSTools;
using NorsaTra.BusinessLayer;
using NorsaTra.DataLayer;
using System.Drawing.Printing;


namespace NorsaTra
{
    public partial class PUR_AddMod : Form
    {
        
        /// <summary>
        /// Rebuilds the coil batch grid (dgV_Second1) and the hidden grid dgV_Second2 from scratch.
        /// It is safe to call again because each grid is unbound and emptied before its columns are
        /// recreated.
        /// </summary>
        void Load_Setting_dgV_Second()
        {
            // The serial counter is reset together with the grid so that numbering starts over for
            // the freshly emptied rows.
            SaleItems_SRNo2 = 0;
            this.dgV_Second1.EditMode = DataGridViewEditMode.EditOnEnter;
            // This chained assignment sets both properties to false. Users can type into existing
            // cells but cannot add rows through the blank new-row line.
            this.dgV_Second1.AllowUserToAddRows = this.dgV_Second1.ReadOnly = false;
            this.dgV_Second1.DataSource = null;
            this.dgV_Second1.Columns.Clear();
            this.dgV_Second1.Rows.Clear();
            // Column positions come from the order of the Columns.Add calls further down, not from
            // this declaration order. For example, _Col13_Code ends up at index 15, after _Col13.
            DataGridViewTextBoxColumn _Col0 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn iDSrNo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col4i = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col4 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col5 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col6 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col7 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col8 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col9 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col10 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col11 = new DataGridViewTextBoxColumn();

            DataGridViewTextBoxColumn _Col12p_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col12pi_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col12pic_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();

            DataGridViewTextBoxColumn _Col12 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col13 = new DataGridViewTextBoxColumn();
            
            // 
            // _Col0
            // 
            _Col0.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _Col0.HeaderText = "SR.";
            _Col0.ReadOnly = true;
            // The serial column is read-only and narrow, so users cannot overwrite the row
            // numbering.
            _Col0.Width = 40;
            _Col0.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Only user code 1 sees the internal iSrNo, iCode and PO ID columns. Other users still
            // get these columns, only hidden, so every column keeps the same index whichever user
            // is signed in.
            if (TELNOLOR_MDIParent.Coils_User_Code == 1)
            {
                // 
                // iDSrNo
                // 
                iDSrNo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                iDSrNo.HeaderText = "iSrNo";
                iDSrNo.Width = 100;
                iDSrNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // 
                // _Col1
                // 
                _Col1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                _Col1.HeaderText = "iCode";
                _Col1.Width = 100;
                _Col1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // 
                // _Col12p_ID
                // 
                _Col12p_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                _Col12p_ID.HeaderText = "PO_ID";
                _Col12p_ID.Width = 100;
                _Col12p_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // 
                // _Col12pi_ID
                // 
                _Col12pi_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                _Col12pi_ID.HeaderText = "POi_ID";
                _Col12pi_ID.Width = 100;
                _Col12pi_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // 
                // _Col12pic_ID
                // 
                _Col12pic_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                _Col12pic_ID.HeaderText = "POic_ID";
                _Col12pic_ID.Width = 100;
                _Col12pic_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            }
            else
            {
                // 
                // iDSrNo
                // 
                iDSrNo.Visible = false;
                // 
                // _Col1
                // 
                _Col1.Visible = false;
                // 
                // _Col12p_ID
                // 
                _Col12p_ID.Visible = false;
                // 
                // _Col12pi_ID
                // 
                _Col12pi_ID.Visible = false;
                // 
                // _Col12pic_ID
                // 
                _Col12pic_ID.Visible = false;
            }            
            // 
            // _Col3
            // 
            _Col3.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _Col3.HeaderText = "Batch No";
            _Col3.Width = 95;
            _Col3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // _Col4i
            // 
            _Col4i.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _Col4i.HeaderText = "HRC/Plate";
            _Col4i.Width = 95;
            _Col4i.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // _Col4
            // 
            _Col4.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _Col4.HeaderText = "Heat No";
            _Col4.Width = 95;
            _Col4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // _Col5
            // 
            _Col5.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _Col5.HeaderText = "Pallet";
            _Col5.Width = 110;
            _Col5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // _Col6
            // 
            _Col6.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _Col6.HeaderText = "Grade";
            _Col6.Width = 110;
            _Col6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // _Col7
            // 
            _Col7.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _Col7.HeaderText = "Finish";
            _Col7.Width = 95;
            _Col7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // _Col8
            // 
            _Col8.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _Col8.HeaderText = "EDGE";
            _Col8.Width = 95;
            _Col8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // _Col9
            // 
            _Col9.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _Col9.HeaderText = "Quality";
            // Quality entries are capped at 20 characters at the cell editor.
            _Col9.MaxInputLength = 20;
            _Col9.Width = 95;
            _Col9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // _Col10
            // 
            _Col10.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            _Col10.HeaderText = "Width";
            _Col10.Width = 95;
            _Col10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // 
            // _Col11
            // 
            _Col11.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            _Col11.HeaderText = "Thickness";
            _Col11.Width = 95;
            _Col11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // 
            // _Col12
            // 
            _Col12.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _Col12.HeaderText = "Slit Size";
            _Col12.Width = 95;
            _Col12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // _Col13
            // 
            _Col13.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The header text here and in dgV_Second3 both read "**Qty.", so the two grids label
            // quantity the same way.
            _Col13.HeaderText = "**Qty.";
            _Col13.Width = 95;
            _Col13.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // 
            // _Col13_Code
            // 
            DataGridViewTextBoxColumn _Col13_Code = new DataGridViewTextBoxColumn();
            _Col13_Code.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            _Col13_Code.HeaderText = "Coil Code";
            _Col13_Code.Width = 100;
            _Col13_Code.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn _Col14 = new DataGridViewTextBoxColumn();
            _Col14.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _Col14.HeaderText = "Remarks";
            _Col14.Width = 150;
            _Col14.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            
            // This Add order fixes the index of every column. Inserting, removing or reordering a
            // line here shifts the indices of all later columns, hidden ones included. The three
            // PO ID columns sit at 16 to 18, and Remarks is last at 19.
            this.dgV_Second1.Columns.Add(_Col0);
            this.dgV_Second1.Columns.Add(iDSrNo);
            this.dgV_Second1.Columns.Add(_Col1);
            this.dgV_Second1.Columns.Add(_Col3);
            this.dgV_Second1.Columns.Add(_Col4i);
            this.dgV_Second1.Columns.Add(_Col4);

            this.dgV_Second1.Columns.Add(_Col5);
            this.dgV_Second1.Columns.Add(_Col6);
            this.dgV_Second1.Columns.Add(_Col7);
            this.dgV_Second1.Columns.Add(_Col8);
            this.dgV_Second1.Columns.Add(_Col9);
            this.dgV_Second1.Columns.Add(_Col10);
            this.dgV_Second1.Columns.Add(_Col11);
            this.dgV_Second1.Columns.Add(_Col12);
            this.dgV_Second1.Columns.Add(_Col13);
            this.dgV_Second1.Columns.Add(_Col13_Code);
            this.dgV_Second1.Columns.Add(_Col12p_ID);
            this.dgV_Second1.Columns.Add(_Col12pi_ID);
            this.dgV_Second1.Columns.Add(_Col12pic_ID);
            this.dgV_Second1.Columns.Add(_Col14);

            this.dgV_Second1.Refresh();

            #region "dgV_Second2"

            // dgV_Second2 is never edited by the user. It is kept invisible, and it only accepts
            // edits made from code.
            this.dgV_Second2.EditMode = DataGridViewEditMode.EditProgrammatically;
            // This chained assignment hides the grid and also disables its new-row line.
            this.dgV_Second2.Visible = this.dgV_Second2.AllowUserToAddRows = false;
            // As with the first grid, unbinding comes first so that Rows.Clear does not throw on a
            // bound grid.
            this.dgV_Second2.DataSource = null;
            this.dgV_Second2.Columns.Clear();
            this.dgV_Second2.Rows.Clear();
            // The twenty columns have no header text, so they are reached only by position. The
            // Add order below gives _Col15 index 0 through _Col34 index 19.
            DataGridViewTextBoxColumn _Col15 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col16 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col17 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col18 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col19 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col20 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col21 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col22 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col23 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col24 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col25 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col26 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col27 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col28 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col29 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col30 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col31 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col32 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col33 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col34 = new DataGridViewTextBoxColumn();

            // Every column except _Col22 is hidden. Even _Col22 never shows on screen while the
            // grid itself stays invisible.
            _Col15.Visible = false;
            _Col16.Visible = false;
            _Col17.Visible = false;
            _Col18.Visible = false;
            _Col19.Visible = false;
            _Col20.Visible = false;
            _Col21.Visible = false;
            _Col23.Visible = false;
            _Col24.Visible = false;
            _Col25.Visible = false;
            _Col26.Visible = false;
            _Col27.Visible = false;
            _Col28.Visible = false;
            _Col29.Visible = false;
            _Col30.Visible = false;
            _Col31.Visible = false;
            _Col32.Visible = false;
            _Col33.Visible = false;
            _Col34.Visible = false;

            this.dgV_Second2.Columns.Add(_Col15);
            this.dgV_Second2.Columns.Add(_Col16);
            this.dgV_Second2.Columns.Add(_Col17);
            this.dgV_Second2.Columns.Add(_Col18);
            this.dgV_Second2.Columns.Add(_Col19);
            this.dgV_Second2.Columns.Add(_Col20);
            this.dgV_Second2.Columns.Add(_Col21);
            this.dgV_Second2.Columns.Add(_Col22);
            this.dgV_Second2.Columns.Add(_Col23);
            this.dgV_Second2.Columns.Add(_Col24);
            this.dgV_Second2.Columns.Add(_Col25);
            this.dgV_Second2.Columns.Add(_Col26);
            this.dgV_Second2.Columns.Add(_Col27);
            this.dgV_Second2.Columns.Add(_Col28);
            this.dgV_Second2.Columns.Add(_Col29);
            this.dgV_Second2.Columns.Add(_Col30);
            this.dgV_Second2.Columns.Add(_Col31);
            this.dgV_Second2.Columns.Add(_Col32);
            this.dgV_Second2.Columns.Add(_Col33);
            this.dgV_Second2.Columns.Add(_Col34);
            this.dgV_Second2.Refresh();

            #endregion

        }

        /// <summary>
        /// Rebuilds the purchase-order line grid (dgV_Second3). It uses the same unbind, clear and
        /// re-add sequence so that it can run repeatedly.
        /// </summary>
        void Load_Setting_dgV_Second3()
        {
            // Clicking anywhere selects the whole PO line, which treats each row as a single pick.
            this.dgV_Second3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // ReadOnly is false, but EditProgrammatically on the next line means the user still
            // cannot start an edit. Only code can change cells.
            this.dgV_Second3.ReadOnly = false;
            this.dgV_Second3.EditMode = DataGridViewEditMode.EditProgrammatically;
            // Rows come only from code. The user can neither add nor delete PO lines here.
            this.dgV_Second3.AllowUserToAddRows = this.dgV_Second3.AllowUserToDeleteRows = false;
            // Unbinding must come before Rows.Clear, because clearing rows on a bound grid throws.
            this.dgV_Second3.DataSource = null;
            this.dgV_Second3.Columns.Clear();
            this.dgV_Second3.Rows.Clear();

            DataGridViewTextBoxColumn _Col28 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col28i = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col00 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col28p = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col29 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col30 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col31 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col32 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col33 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col34 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col35 = new DataGridViewTextBoxColumn();
            
            DataGridViewTextBoxColumn _Col28p_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col28pi_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn _Col28pic_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();



            // 
            // _Col28
            // 
            _Col28.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _Col28.HeaderText = "SR.";
            _Col28.ReadOnly = true;
            _Col28.Width = 40;
            _Col28.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // 
            // _Col00
            // 
            _Col00.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _Col00.HeaderText = "Item Name";
            // The item name column is hidden for every user, yet it still takes index 2 in the Add
            // order below.
            _Col00.Visible = false;
            _Col00.ReadOnly = true;
            _Col00.Width = 200;
            _Col00.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // The same user-code rule as the coil grid applies here. The ID columns are shown only
            // for code 1 and are hidden, not left out, for everyone else, so indices stay fixed.
            if (TELNOLOR_MDIParent.Coils_User_Code == 1)
            {
                // 
                // _Col28i
                // 
                _Col28i.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                _Col28i.HeaderText = "iSrNo";
                _Col28i.Width = 100;
                _Col28i.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // 
                // _Col28p
                // 
                _Col28p.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                _Col28p.HeaderText = "iCode";
                _Col28p.Width = 100;
                _Col28p.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // 
                // _Col28p_ID
                // 
                _Col28p_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                _Col28p_ID.HeaderText = "PO_ID";
                _Col28p_ID.Width = 100;
                _Col28p_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // 
                // _Col28pi_ID
                // 
                _Col28pi_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                _Col28pi_ID.HeaderText = "POi_ID";
                _Col28pi_ID.Width = 100;
                _Col28pi_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // 
                // _Col28pic_ID
                // 
                _Col28pic_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                _Col28pic_ID.HeaderText = "POic_ID";
                _Col28pic_ID.Width = 100;
                _Col28pic_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            }
            else
            {
                // 
                // _Col28i
                // 
                _Col28i.Visible = false;
                // 
                // _Col28p
                // 
                _Col28p.Visible = false;
                // 
                // _Col28p_ID
                // 
                _Col28p_ID.Visible = false;
                // 
                // _Col28pi_ID
                // 
                _Col28pi_ID.Visible = false;
                // 
                // _Col28pic_ID
                // 
                _Col28pic_ID.Visible = false;
            }            
            // 
            // _Col29
            // 
            _Col29.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _Col29.HeaderText = "PO No";
            _Col29.Width = 100;
            _Col29.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // _Col30
            // 
            _Col30.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _Col30.HeaderText = "PO Date";
            _Col30.Width = 100;
            _Col30.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // _Col31
            // 
            _Col31.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _Col31.HeaderText = "Quality";
            _Col31.Width = 100;
            _Col31.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;            
            // 
            // _Col32
            // 
            _Col32.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            _Col32.HeaderText = "Width";
            _Col32.Width = 80;
            _Col32.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // 
            // _Col33
            // 
            _Col33.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            _Col33.HeaderText = "Thickness";
            _Col33.Width = 100;
            _Col33.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // 
            // _Col34
            // 
            _Col34.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _Col34.HeaderText = "Slit Size";
            _Col34.Width = 100;
            _Col34.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // _Col35
            // 
            _Col35.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            _Col35.HeaderText = "**Qty.";
            _Col35.Width = 100;
            _Col35.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The Add order sets the indices: SR. at 0, iSrNo at 1, Item Name at 2, iCode at 3, PO
            // No at 4, through Qty. at 10, and the three PO ID columns at 11 to 13. Reordering
            // these lines moves every index after the change.
            this.dgV_Second3.Columns.Add(_Col28);
            this.dgV_Second3.Columns.Add(_Col28i);
            this.dgV_Second3.Columns.Add(_Col00);
            this.dgV_Second3.Columns.Add(_Col28p);
            this.dgV_Second3.Columns.Add(_Col29);
            this.dgV_Second3.Columns.Add(_Col30);
            this.dgV_Second3.Columns.Add(_Col31);
            this.dgV_Second3.Columns.Add(_Col32);
            this.dgV_Second3.Columns.Add(_Col33);
            this.dgV_Second3.Columns.Add(_Col34);
            this.dgV_Second3.Columns.Add(_Col35);
            this.dgV_Second3.Columns.Add(_Col28p_ID);
            this.dgV_Second3.Columns.Add(_Col28pi_ID);
            this.dgV_Second3.Columns.Add(_Col28pic_ID);
            this.dgV_Second3.Refresh();
        }

        /// <summary>
        /// Checks the entry number when the box loses focus, and only while the form is in add
        /// mode. In modify mode the existing number is expected to match a stored entry.
        /// </summary>
        private void ntBox1_Leave(object sender, EventArgs e)
        {
            // An empty box is skipped, so leaving the field blank raises no message.
            if (!string.IsNullOrEmpty(ntBox1.Text))
            {
                if (label1.Text == TELNOLOR_MDIParent.Coils_Entry_ADD)
                {
                    // The lookup is limited to the current financial year. A match means the typed
                    // number is already taken; the same number in another year passes this check.
                    if (ntBox1.Text == DataProvider_1Reporting.Get_Pur_Number_From_Pur_Number_inFY(ntBox1.Text, 1))
                    {
                        MessageBox.Show("SORRY, This Entry Number already Exist, Please check & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The next number is suggested by adding one, so 41 becomes 42. The text
                        // must parse as a 32-bit integer here. The new number is not checked until
                        // the box is left again, and the focus call below ensures that happens.
                        ntBox1.Text = (Convert.ToInt32(ntBox1.Text) + 1).ToString();
                        ntBox1.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Refills the supplier list each time the combo box gets focus, so that it reflects the
        /// date currently set in dtPicker1.
        /// </summary>
        private void cbBox1_Enter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            NorsaTra.BusinessLayer.DataObject DtaObj = new NorsaTra.BusinessLayer.DataObject();

            try
            {
                // Any previously chosen party name and address are cleared on every entry into the
                // box, even if the same supplier is picked again.
                PARTY_NAME = PARTY_ADDRS = "";

                // The typed or selected text is captured first, because clearing the items and
                // rebinding the data source below resets the combo text.
                string cmbPname = cbBox1.Text;

                cbBox1.DataSource = null;
                cbBox1.Items.Clear();

                // The date on the picker decides which suppliers the lookup returns.
                DtaObj.DO_Date11 = dtPicker1.Value;

                DataTable dt = NorsaTra.DataLayer.DataProvider_1Reporting.Get_PName_From_UseBy_POinfo(DtaObj);

                // A blank row is inserted at position 0, so the list opens with an empty choice
                // ahead of the suppliers. An empty ItemArray leaves every field at its default.
                DataRow dr_ = dt.NewRow();
                dr_.ItemArray = new object[0];
                dt.Rows.InsertAt(dr_, 0);

                // DisplayMember is set before DataSource so that items show pi_name from the
                // moment of binding, and not the row object's text.
                this.cbBox1.DisplayMember = "pi_name";
                cbBox1.DataSource = dt;

                // The earlier text is restored only when it was non-empty. Otherwise the combo is
                // left on the blank first row.
                if (!string.IsNullOrEmpty(cmbPname))
                {
                    cbBox1.Text = cmbPname;
                }
            }
            catch
            {
            }

            // The cursor is reset after the try block, so it returns to normal even when the
            // lookup fails.
            this.Cursor = Cursors.Default;
        }
    }
} 
