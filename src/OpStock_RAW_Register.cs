/*
 * Lists raw-material opening stock records in an unbound grid, filtered by the eight text boxes in
 * the bottom panel, and lets the user delete a record or open it for modification. On load the
 * form builds 27 grid columns in a fixed order. Get_Details_LOAD then sends the trimmed filter
 * texts to DataProvider_1Reporting and adds one row per returned record. Each filter box's
 * TextChanged handler and the clear button run that query again. The Delete key and
 * Alt+double-click both take the record ids from cells 20, 23 and 24 of the current row and check
 * whether the record is already issued before deleting it through DataProvider_Insert or opening
 * OpStock_RAW_Modify.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using NorsaTra.BusinessLayer;
using NorsaTra.DataLayer;
using DataObject = NorsaTra.BusinessLayer.DataObject;

namespace NorsaTra
{
    public partial class OpStock_RAW_Register : Form
    {
        /// <summary>
        /// Only the designer controls are created here; the grid's columns and rows come from the
        /// Load handler.
        /// </summary>
        public OpStock_RAW_Register()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load_Setting has to run before Get_Details_LOAD, because rows are added by position and
        /// need all 27 columns to exist first. The wait cursor covers both steps.
        /// </summary>
        private void OpStock_RAW_Register_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            TELNOLOR_Setting s = new TELNOLOR_Setting();
            // The caption is assigned after Form_Setting, so this title is the one the form shows,
            // whatever Form_Setting does to Text.
            s.Form_Setting(this);

            this.Text = "Opening Stock Register";

            //Hide ReportViewer
            reportViewer1.Visible = false;

            //-------------
            //resize Table and ReportViewer
            dgView1.Dock = DockStyle.Fill;
            // Docking both controls to Fill inside panel2 overrides their designer positions. With
            // the report viewer hidden, the grid takes the whole upper panel.
            reportViewer1.Dock = DockStyle.Fill;

            //---------------------
            Load_Setting(); // FormLoad_Events
            //formload Details
            Get_Details_LOAD();
            //-------
            this.Cursor = Cursors.Default;
            // Focus goes to the grid so that Delete and Enter reach dgView1_KeyDown without a
            // click first.
            dgView1.Focus();
        }


        /// <summary>
        /// Rebuilds the grid as an unbound grid. The data source, columns and rows are cleared,
        /// then 27 text columns are created, styled and added in a fixed order.
        /// </summary>
        private void Load_Setting()
        {
            //CLASS INSTANCE
            DataObject DOJ = new DataObject();
            //**********************************
            dgView1.EditMode = DataGridViewEditMode.EditOnEnter;
            dgView1.AllowUserToAddRows = false;
            // ReadOnly overrides the EditOnEnter mode set above, so cells can be selected but not
            // edited. Rows enter the grid only through Rows.Add in Get_Details_LOAD.
            dgView1.ReadOnly = true;
            // DataSource must be null before Columns.Clear and Rows.Clear, because a data-bound
            // grid does not allow its rows to be cleared directly.
            dgView1.DataSource = null;
            dgView1.Columns.Clear();
            dgView1.Rows.Clear();
            //*****************************************
            DataGridViewTextBoxColumn dgv1_SRNO = new DataGridViewTextBoxColumn();
            // Each column is filled by its position in the Columns.Add list below.
            DataGridViewTextBoxColumn dgv1_IName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_iCode = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Batch = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_HRC = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Heat = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Pallet = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Grade = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Finish = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_EDGE = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Quality = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Width = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Thickness = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_SlitSize = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_unit_code = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Qty = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Coil_No = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Remarks = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_puric_ModDt = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_qDigit = new DataGridViewTextBoxColumn();
            //-------------
            DataGridViewTextBoxColumn dgv1_puric_id = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_UNIT = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Per_Box = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Puric_Pur_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Puric_Puri_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Puric_POic_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv_UID_NAME = new DataGridViewTextBoxColumn();
            //**********************************
            dgv1_SRNO.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // SR. shows the running serial number that Get_Details_LOAD assigns while adding rows,
            // not a stored value.
            dgv1_SRNO.HeaderText = "SR.";
            dgv1_SRNO.Width = 40;
            dgv1_SRNO.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //----------
            dgv1_IName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_IName.HeaderText = "Item Name";
            dgv1_IName.Width = 300;
            dgv1_IName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //---------- 
            if (TELNOLOR_MDIParent.Coils_User_Code == 1)
            {
                // Only when Coils_User_Code is 1 do the id and helper columns get headers and
                // widths and stay visible. That exposes raw stored values such as puric_id and the
                // purchase link ids.
                dgv1_puric_id.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_puric_id.HeaderText = "dgv1_puric_id";
                dgv1_puric_id.Width = 100;
                dgv1_puric_id.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //----------
                dgv1_iCode.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_iCode.HeaderText = "iCode";
                dgv1_iCode.Width = 100;
                dgv1_iCode.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //----------
                dgv1_puric_ModDt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_puric_ModDt.HeaderText = "dgv1_ModDt";
                dgv1_puric_ModDt.Width = 100;
                dgv1_puric_ModDt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //----------
                dgv1_qDigit.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_qDigit.HeaderText = "dgv1_qDigit";
                dgv1_qDigit.Width = 100;
                dgv1_qDigit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //----------
                dgv1_unit_code.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_unit_code.HeaderText = "dgv1_unit_code";
                dgv1_unit_code.Width = 100;
                dgv1_unit_code.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //----------
                dgv1_Per_Box.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_Per_Box.HeaderText = "dgv1_Per_Box";
                dgv1_Per_Box.Width = 100;
                dgv1_Per_Box.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //----------
                dgv1_Puric_Pur_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_Puric_Pur_ID.HeaderText = "dgv1_Puric_Pur_ID";
                dgv1_Puric_Pur_ID.Width = 100;
                dgv1_Puric_Pur_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //---------
                dgv1_Puric_Puri_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_Puric_Puri_ID.HeaderText = "dgv1_Puric_Puri_ID";
                dgv1_Puric_Puri_ID.Width = 100;
                dgv1_Puric_Puri_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //---------
                dgv1_Puric_POic_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_Puric_POic_ID.HeaderText = "dgv1_Puric_POic_ID";
                dgv1_Puric_POic_ID.Width = 100;
                dgv1_Puric_POic_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            else
            {
                // These columns are still added below, so every user gets the same 27 column
                // indexes. The hidden cells still carry the ids that the delete and modify paths
                // read.
                dgv1_puric_id.Visible = false;
                dgv1_iCode.Visible = false;
                dgv1_puric_ModDt.Visible = false;
                dgv1_qDigit.Visible = false;
                dgv1_unit_code.Visible = false;
                dgv1_Per_Box.Visible = false;
                dgv1_Puric_Pur_ID.Visible = false;
                dgv1_Puric_Puri_ID.Visible = false;
                dgv1_Puric_POic_ID.Visible = false;
            }
            //----------
            dgv1_Batch.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_Batch.HeaderText = "Batch No";
            dgv1_Batch.Width = 95;
            dgv1_Batch.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //----------
            dgv1_HRC.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_HRC.HeaderText = "HRC/Plate";
            dgv1_HRC.Width = 95;
            dgv1_HRC.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //----------
            dgv1_Heat.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_Heat.HeaderText = "Heat No";
            dgv1_Heat.Width = 95;
            dgv1_Heat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //----------
            dgv1_Pallet.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_Pallet.HeaderText = "Pallet";
            dgv1_Pallet.Width = 110;
            dgv1_Pallet.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //----------
            dgv1_Grade.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_Grade.HeaderText = "Grade";
            dgv1_Grade.Width = 110;
            dgv1_Grade.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //----------
            dgv1_Finish.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_Finish.HeaderText = "Finish";
            dgv1_Finish.Width = 95;
            dgv1_Finish.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //----------
            dgv1_EDGE.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_EDGE.HeaderText = "EDGE";
            dgv1_EDGE.Width = 95;
            dgv1_EDGE.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //----------
            dgv1_Quality.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_Quality.HeaderText = "Quality";
            // MaxInputLength limits only what a user types into a cell; values placed by Rows.Add
            // are not cut to 20 characters.
            dgv1_Quality.MaxInputLength = 20;
            dgv1_Quality.Width = 95;
            dgv1_Quality.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //----------
            dgv1_Width.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1_Width.HeaderText = "Width";
            dgv1_Width.Width = 95;
            dgv1_Width.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //----------
            dgv1_Thickness.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1_Thickness.HeaderText = "Thickness";
            dgv1_Thickness.Width = 95;
            dgv1_Thickness.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //----------
            dgv1_SlitSize.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv1_SlitSize.HeaderText = "Slit Size";
            dgv1_SlitSize.Width = 95;
            dgv1_SlitSize.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //----------
            dgv1_Qty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1_Qty.HeaderText = "Qty.";
            dgv1_Qty.Width = 95;
            dgv1_Qty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //----------
            dgv1_UNIT.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv1_UNIT.HeaderText = "UNIT";
            dgv1_UNIT.Width = 90;
            dgv1_UNIT.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //----------
            dgv1_Coil_No.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv1_Coil_No.HeaderText = "Coil No.";
            dgv1_Coil_No.Width = 100;
            dgv1_Coil_No.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //----------
            dgv1_Remarks.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_Remarks.HeaderText = "Remarks";
            dgv1_Remarks.Width = 150;
            dgv1_Remarks.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //----------
            dgv_UID_NAME.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv_UID_NAME.HeaderText = "Post by";
            dgv_UID_NAME.Width = 150;
            dgv_UID_NAME.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
          

            //******************************
            this.dgView1.Columns.Add(dgv1_SRNO);
            this.dgView1.Columns.Add(dgv1_IName);
            this.dgView1.Columns.Add(dgv1_iCode);
            this.dgView1.Columns.Add(dgv1_Batch);
            this.dgView1.Columns.Add(dgv1_HRC);
            this.dgView1.Columns.Add(dgv1_Heat);
            this.dgView1.Columns.Add(dgv1_Pallet);
            this.dgView1.Columns.Add(dgv1_Grade);
            this.dgView1.Columns.Add(dgv1_Finish);
            this.dgView1.Columns.Add(dgv1_EDGE);
            this.dgView1.Columns.Add(dgv1_Quality);
            this.dgView1.Columns.Add(dgv1_Width);
            this.dgView1.Columns.Add(dgv1_Thickness);
            this.dgView1.Columns.Add(dgv1_SlitSize);
            this.dgView1.Columns.Add(dgv1_Qty);
            this.dgView1.Columns.Add(dgv1_UNIT);
            this.dgView1.Columns.Add(dgv1_Coil_No);
            this.dgView1.Columns.Add(dgv1_Remarks);
            this.dgView1.Columns.Add(dgv1_puric_ModDt);
            // qDigit is column 19. It holds the raw puric_digit that Get_Details_LOAD also uses to
            // format the Qty. value in column 14.
            this.dgView1.Columns.Add(dgv1_qDigit);
            //----------
            this.dgView1.Columns.Add(dgv1_puric_id);
            this.dgView1.Columns.Add(dgv1_unit_code);
            this.dgView1.Columns.Add(dgv1_Per_Box);
            // Pur_ID lands at index 23 and Puri_ID at 24. Together with puric_id at index 20,
            // these are the cells that KeyDown and DoubleClick read, so inserting or moving any
            // earlier column shifts those indexes.
            this.dgView1.Columns.Add(dgv1_Puric_Pur_ID);
            this.dgView1.Columns.Add(dgv1_Puric_Puri_ID);
            this.dgView1.Columns.Add(dgv1_Puric_POic_ID);
            this.dgView1.Columns.Add(dgv_UID_NAME);
            //------------
            dgView1.Refresh();
        }

        /// <summary>
        /// Fetches the opening stock records that match the eight filter boxes and refills the grid
        /// from scratch. Each value is passed in the same position as its column in Load_Setting.
        /// </summary>
        private void Get_Details_LOAD()
        {
            this.Cursor = Cursors.WaitCursor;
            DataObject DOJ = new DataObject();
            int i = 1;
            DOJ.CheckBoxValue1 = 2;
            // Every filter is trimmed, so a box holding only spaces filters the same way as an
            // empty one.
            DOJ.DO_Puric_IName = ctBox1.Text.Trim();    // ITEM NAME
            DOJ.DO_Puric_BatchNo = ctBox2.Text.Trim();    //BACTH NO
            DOJ.DO_Puric_HeatNo = ctBox3.Text.Trim();   //HEAT NO
            DOJ.DO_Puric_Grade = ctBox4.Text.Trim();    //GRADE
            DOJ.DO_Puric_SlitSize = ctBox5.Text.Trim(); //SLIT SIZE
            DOJ.DO_Puric_Coil_NoYM = ctBox6.Text.Trim();    //COIL_YM
            DOJ.DO_Puric_Coil_NoSR = ctBox7.Text.Trim();    //COIL_SR
            DOJ.DO_Puric_Coil_NoAZ = ctBox8.Text.Trim();    //COIL_AZ
            // All filters reach the provider in one DataObject, and only the first table of the
            // returned DataSet is read.
            DataSet ds = DataProvider_1Reporting.Get_RAW_Materials_Opening_Stock(DOJ);
            // Old rows are cleared before the new ones are added, so each call replaces the grid
            // contents instead of appending to them.
            dgView1.Rows.Clear();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow DR in ds.Tables[0].Rows)
                {
                    // A record whose conversion throws, such as a non-numeric width or digit, is
                    // skipped silently and the load continues. Because i++ is evaluated as the
                    // first argument, before any conversion runs, the skipped record still uses up
                    // a serial number: if record 3 fails, the grid shows 1, 2, 4.
                    try
                    {
                        // Width and thickness are parsed and printed again with the shared 3-digit
                        // format string. Quantity goes through ItemQuantity_Convert_With_Digit
                        // with puric_digit as the digit count. The coil number joins three stored
                        // parts, trimming the first two but not the third: "24 ", " 0715" and "B"
                        // give "240715B".
                        dgView1.Rows.Add(i++,
                            DR["ii_name"].ToString(),
                            DR["puric_icode"].ToString(),
                            DR["puric_batch"].ToString(),
                            DR["puric_hrc"].ToString(),
                            DR["puric_heat"].ToString(),
                            DR["puric_pallet"].ToString(),
                            DR["puric_grade"].ToString(),
                            DR["puric_finish"].ToString(),
                            DR["puric_edge"].ToString(),
                            DR["puric_quality"].ToString(),
                            Convert.ToDouble(DR["puric_width"].ToString()).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_3Digit),
                            Convert.ToDouble(DR["puric_thick"].ToString()).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_3Digit),
                            DR["puric_slitsize"].ToString(),
                            TELNOLOR_Setting.ItemQuantity_Convert_With_Digit(Convert.ToDouble(DR["puric_quantity"].ToString()), Convert.ToInt32(DR["puric_digit"].ToString())),
                            DR["UNIT_NAME"].ToString(),
                            (DR["puric_coil1"].ToString().Trim()) + (DR["puric_coil2"].ToString().Trim()) + DR["puric_coil3"].ToString(),
                            DR["puric_remarks"].ToString(),
                            DR["puric_new_dt"].ToString(),
                            DR["puric_digit"].ToString(),
                            DR["puric_id"].ToString(),
                            DR["puric_ucode"].ToString(),
                            DR["puric_perbox"].ToString(),
                            DR["puric_pur_id"].ToString(),
                            DR["puric_puri_id"].ToString(),
                            DR["puric_poic_id"].ToString(),
                            DR["UID_NAME"].ToString()
                            );
                    }
                    catch { }
                }
            }
            // Rows are auto-sized once, after all adds, so their heights fit the loaded text.
            dgView1.AutoResizeRows();
            dgView1.Refresh();
            this.Cursor = Cursors.Default;
            // Focus ends on the grid; the filter-box handlers then move it back to the box being
            // typed in.
            dgView1.Focus();
        }

        /// <summary>
        /// Handles deletion on the grid when the key code equals Delete or Keys.Control, and turns
        /// Enter into Tab. Any exception in either path, including a missing current row, ends in
        /// the catch block's message instead of escaping.
        /// </summary>
        private void dgView1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Control || e.KeyCode == Keys.Delete)
                {
                    // Every confirmation in this chain defaults to No (Button2), so pressing Enter
                    // on a dialog cancels.
                    DialogResult dlgResult = MessageBox.Show("Are you sure you want to delete this ROW ?", "Conformation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dlgResult == DialogResult.Yes)
                    {
                        //---------
                        this.Cursor = Cursors.WaitCursor;
                        //Stock Checking RAW Material in Queries
                        DataObject DOJ = new DataObject();
                        // The flag starts true and is cleared only when the issue check returns a
                        // non-empty result.
                        bool BLN_Status_Check = true;
                        // The ids come from cells 20, 23 and 24, which by the column order in
                        // Load_Setting are puric_id, Puric_Pur_ID and Puric_Puri_ID. They are read
                        // even when those columns are hidden.
                        DOJ.DO_Puric_ID = dgView1.Rows[dgView1.CurrentRow.Index].Cells[20].Value.ToString();
                        DOJ.DO_Puric_Pur_ID = dgView1.Rows[dgView1.CurrentRow.Index].Cells[23].Value.ToString();
                        DOJ.DO_Puric_Puri_ID = dgView1.Rows[dgView1.CurrentRow.Index].Cells[24].Value.ToString();
                        // The modify path uses the same check. A non-empty result means the record
                        // counts as issued and is not deleted.
                        if (DataProvider_1Reporting.Get_RAW_OpStock_Records_IN_WIP_Request_For_Deleting(DOJ.DO_Puric_ID, DOJ.DO_Puric_Pur_ID, DOJ.DO_Puric_Puri_ID).Length > 0)
                        {
                            BLN_Status_Check = false;
                        }
                        //-----------
                        this.Cursor = Cursors.Default;
                        if (BLN_Status_Check == true)
                        {
                            // A record that passes the check still needs two more Yes answers,
                            // here and in the next dialog, before anything is deleted.
                            DialogResult dlgResult1 = MessageBox.Show(TELNOLOR_MDIParent.Deleting_Small_Message, TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (dlgResult1 == DialogResult.Yes)
                            {
                                DialogResult dlgResult2 = MessageBox.Show(TELNOLOR_MDIParent.Coils_Delete_Repeat_Question, TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                if (dlgResult2 == DialogResult.Yes)
                                {
                                    //---------
                                    //Delete Record in queries string
                                    string st;
                                    long puricId, purId, puriId;
                                    // All three ids must parse as long before the DELETE is built,
                                    // so only numeric values are joined into the SQL text. If any
                                    // id fails to parse, st holds an error text and the delete is
                                    // skipped.
                                    if (long.TryParse(DOJ.DO_Puric_ID, out puricId) && long.TryParse(DOJ.DO_Puric_Pur_ID, out purId) && long.TryParse(DOJ.DO_Puric_Puri_ID, out puriId))
                                    {
                                        // The delete matches all three ids plus puric_type = 2, so
                                        // a row with the same ids but another type is left alone.
                                        DOJ.StringQueries1.Add("DELETE FROM pur_coils WHERE  puric_id = " + puricId + " AND puric_pur_id = " + purId + " AND puric_puri_id = " + puriId + " AND puric_type = 2 ");
                                        //INSERT ALTER UPDATE QUERIES
                                        st = DataProvider_Insert.Complete_Entry_Execute_With_ShowError(DOJ);
                                    }
                                    else
                                    {
                                        st = "Invalid record id.";
                                    }
                                    // An empty or null result from the execute call counts as
                                    // success; any other text is shown as the error.
                                    if (string.IsNullOrEmpty(st))
                                    {
                                        //--------delete the row...!
                                        int iRow = this.dgView1.CurrentCell.RowIndex;
                                        dgView1.Rows.RemoveAt(iRow);
                                        dgView1.Refresh();
                                        MessageBox.Show("Your record have been successfully DELETED...! ", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else
                                    {
                                        MessageBox.Show("SORRY, Record not delete, Please check & try again. \n\n Error as under : \n" + st, TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    //-------
                                }
                            }
                        }
                        else
                        {
                            // This message is the outcome whenever the issue check returned
                            // anything, and no further prompts follow.
                            MessageBox.Show("Sorry, This record has already been issued, So it cannot be deleted. Please check & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        //--------------
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter becomes Tab and is marked handled, so the grid does not also run its
                    // own Enter move to the next row.
                    SendKeys.Send("{TAB}");
                    e.Handled = true;
                }
                // The key event is then passed to the form's OnKeyDown, which raises the form's
                // own KeyDown event.
                base.OnKeyDown(e);
            }
            catch (Exception es)
            {
                // The wait cursor set above is not reset on this path; only the error text is
                // shown.
                MessageBox.Show("Catch error....\n\n" + es.Message, TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each change to a filter box, including every keystroke, runs the full query again.
        /// Get_Details_LOAD ends by focusing the grid, so focus is handed back to this box so
        /// typing can continue. The other seven box handlers follow the same pattern.
        /// </summary>
        private void ctBox1_TextChanged(object sender, EventArgs e)
        {
            Get_Details_LOAD();
            ctBox1.Focus();
        }

        private void ctBox2_TextChanged(object sender, EventArgs e)
        {
            Get_Details_LOAD();
            ctBox2.Focus();
        }

        private void ctBox3_TextChanged(object sender, EventArgs e)
        {
            Get_Details_LOAD();
            ctBox3.Focus();
        }

        private void ctBox4_TextChanged(object sender, EventArgs e)
        {
            Get_Details_LOAD();
            ctBox4.Focus();
        }

        private void ctBox5_TextChanged(object sender, EventArgs e)
        {
            Get_Details_LOAD();
            ctBox5.Focus();
        }

        private void ctBox6_TextChanged(object sender, EventArgs e)
        {
            Get_Details_LOAD();
            ctBox6.Focus();
        }

        private void ctBox7_TextChanged(object sender, EventArgs e)
        {
            Get_Details_LOAD();
            ctBox7.Focus();
        }

        private void ctBox8_TextChanged(object sender, EventArgs e)
        {
            Get_Details_LOAD();
            ctBox8.Focus();
        }

        /// <summary>
        /// Clears all eight filters and reloads the unfiltered list.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The chained assignment clears ctBox1 first and ctBox8 last. Each assignment can
            // raise that box's TextChanged handler, which reloads the grid on its own.
            ctBox8.Text = ctBox7.Text = ctBox6.Text = ctBox5.Text = ctBox4.Text = ctBox3.Text = ctBox2.Text = ctBox1.Text = "";
            // This reload runs after the last box is cleared, whatever the handlers above did, and
            // leaves focus on the grid.
            Get_Details_LOAD();
        }

        /// <summary>
        /// Opens a record for modification only on a double-click with Alt held and a current row
        /// present; a plain double-click does nothing.
        /// </summary>
        private void dgView1_DoubleClick(object sender, EventArgs e)
        {
            if (ModifierKeys.HasFlag(Keys.Alt) && dgView1.CurrentRow != null)
            {
                DialogResult dlgResult = MessageBox.Show("Are you sure you want to Modify this ROW ?", "Conformation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlgResult == DialogResult.Yes)
                {
                    //-----------
                    this.Cursor = Cursors.WaitCursor;
                    //Stock Checking RAW Material in Queries
                    DataObject DOJ = new DataObject();
                    // As in dgView1_KeyDown, cells 20, 23 and 24 identify the record.
                    DOJ.DO_Puric_ID = dgView1.Rows[dgView1.CurrentRow.Index].Cells[20].Value.ToString();
                    DOJ.DO_Puric_Pur_ID = dgView1.Rows[dgView1.CurrentRow.Index].Cells[23].Value.ToString();
                    DOJ.DO_Puric_Puri_ID = dgView1.Rows[dgView1.CurrentRow.Index].Cells[24].Value.ToString();
                    // Here an empty result from the issue check means the record may be modified.
                    bool BLN_Not_Issued = DataProvider_1Reporting.Get_RAW_OpStock_Records_IN_WIP_Request_For_Deleting(DOJ.DO_Puric_ID, DOJ.DO_Puric_Pur_ID, DOJ.DO_Puric_Puri_ID).Length == 0;
                    this.Cursor = Cursors.Default;
                    if (BLN_Not_Issued)
                    {
                        //-----------
                        //MODIFY...!
                        TELNOLOR_MDIParent mdiParent = (TELNOLOR_MDIParent)this.MdiParent;
                        OpStock_RAW_Modify Modify_Form = new OpStock_RAW_Modify();
                        Modify_Form.MdiParent = mdiParent;
                        // The three ids are written into the edit form's labels before Show is
                        // called, so they are in place before that form's Load event runs.
                        Modify_Form.label1.Text = dgView1.Rows[dgView1.CurrentRow.Index].Cells[20].Value.ToString();   //PUR_ID
                        Modify_Form.label2.Text = dgView1.Rows[dgView1.CurrentRow.Index].Cells[23].Value.ToString();   //PUR_PUR_ID
                        Modify_Form.label3.Text = dgView1.Rows[dgView1.CurrentRow.Index].Cells[24].Value.ToString();   //PUR_PURI_ID
                        // Show returns at once, and nothing here reloads the grid after the edit.
                        Modify_Form.Show();
                    }
                    else
                    {
                        // Issued records can be neither modified nor deleted; both paths show the
                        // same kind of refusal.
                        MessageBox.Show("Sorry, This record has already been issued, So it cannot be modify. Please check & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                } 
            } 
        }
    }
}
