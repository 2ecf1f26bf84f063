/*
 * Lets the user view and edit opening-stock records for raw materials in a grid and writes the
 * changes back as a batch of SQL statements. On load, the grid's 28 columns are built in code, an
 * item-name list feeds the combo column, and the records from Get_RAW_Materials_Opening_Stock are
 * added one grid row each in the same column order. While the user edits, CellEnter numbers new
 * rows and locks or unlocks the detail cells by whether an item code is present. CellValidated
 * looks up item details by name and normalises numeric and coil-number cells. The save button
 * turns each qualifying row into a DELETE, INSERT or UPDATE string collected on one DataObject and
 * runs them together through Complete_Entry_Execute_With_ShowError. Every handler addresses cells
 * by index, so the order of Columns.Add in Load_Setting_dgView must match every Cells[n] used
 * elsewhere.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;



using NorsaTra.BusinessLayer;
using NorsaTra.DataLayer;
using DataObject = NorsaTra.BusinessLayer.DataObject;

#endregion

namespace NorsaTra
{
    public partial class OpStock_RAW_Entry : Form
    {
        /// <summary>
        /// Next serial number for a row whose SR cell is empty. Get_Details_LOAD sets it to one
        /// past the last loaded row, and CellEnter uses it and then increments it. Example: after
        /// three loaded rows it holds 4, so the first row the user types gets "4".
        /// </summary>
        int SaleItems_SRNo = 1;
        public OpStock_RAW_Entry()
        {
            // Creates the designer controls and wires the grid and button events. The grid columns
            // themselves are created later, in the Load handler.
            InitializeComponent();
        }

        private void OpStock_RAW_Entry_Load(object sender, EventArgs e)
        {
            #region Join Run For Visibility False.
            // The picker is hidden but not unused: button1_Click passes each row's date through
            // dtPicker1.Text before saving.
            label1.Visible = dtPicker1.Visible = false;
            #endregion

            #region Join Run For Controls Readonly, Visibility, Fonts...
            TELNOLOR_Setting setting = new TELNOLOR_Setting(); setting.Form_Setting(this);
            #endregion

            #region Join Run For Title Name...
            this.Text = "Opening stock for RAW Materials"; 
            #endregion

            #region Windows Format Date....
            // The picker takes the company date format from the MDI parent. In button1_Click, the
            // picker's text becomes puric_mrn_dt, puric_pbill_dt and puric_new_dt, so this format
            // is what YYYYmmDD later receives.
            dtPicker1.CustomFormat = TELNOLOR_MDIParent.Coils_Company_Date_Format;
            dtPicker1.Format = DateTimePickerFormat.Custom;
            #endregion

            #region DataGridView
            // The columns must exist before Get_Details_LOAD runs, because rows are added as
            // positional value lists that must line up with the 28 columns.
            Load_Setting_dgView();

            // Looping For Add Row ....
            Get_Details_LOAD();

            #endregion

            dgView1.Focus();
        }

        /// <summary>
        /// Fills the grid with the stored opening-stock rows that match the filter object built
        /// below. It also sets the serial counter for the rows the user adds next.
        /// </summary>
        private void Get_Details_LOAD()
        {
            this.Cursor = Cursors.WaitCursor;

            DataObject cs = new DataObject();
            // Local serial counter. Each loaded row takes the current value and then advances it,
            // so rows get 1, 2, 3 and SR ends at 4.
            int SR = 1;

            // All the text filters are empty and CheckBoxValue1 is 1. These values are the
            // selection criteria handed to Get_RAW_Materials_Opening_Stock.
            cs.DO_Puric_IName = "";
            cs.DO_Puric_BatchNo = "";
            cs.DO_Puric_HeatNo = "";
            cs.DO_Puric_Grade = "";
            cs.DO_Puric_SlitSize = "";
            cs.DO_Puric_Coil_NoYM = "";
            cs.DO_Puric_Coil_NoSR = "";
            cs.DO_Puric_Coil_NoAZ = "";
            cs.CheckBoxValue1 = 1;

            DataSet ds = DataProvider_1Reporting.Get_RAW_Materials_Opening_Stock(cs);
            // Clears any earlier rows so that a reload does not duplicate records. The columns
            // built by Load_Setting_dgView stay in place.
            dgView1.Rows.Clear();
            // Only the first table of the returned set is read. If it has no rows, the grid stays
            // empty and SaleItems_SRNo becomes 1.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // A row whose width, thickness, quantity or digit cannot be converted throws
                    // and is skipped by the empty catch. SR++ is the first argument, so it has
                    // already run, and the numbers that follow skip that value.
                    try
                    {
                        // Values go in column order 0 to 27, matching the Columns.Add sequence.
                        // Width and thickness are reformatted with Coils_StringRoundof_3Digit.
                        // Quantity is formatted by ItemQuantity_Convert_With_Digit using that
                        // row's own puric_digit.
                        dgView1.Rows.Add(SR++,dr["ii_name"].ToString(), dr["puric_icode"].ToString(), dr["puric_batch"].ToString(), dr["puric_hrc"].ToString(), dr["puric_heat"].ToString(), dr["puric_pallet"].ToString(), dr["puric_grade"].ToString(), dr["puric_finish"].ToString(), dr["puric_edge"].ToString(), dr["puric_quality"].ToString(), Convert.ToDouble(dr["puric_width"].ToString()).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_3Digit), Convert.ToDouble(dr["puric_thick"].ToString()).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_3Digit), dr["puric_slitsize"].ToString(), TELNOLOR_Setting.ItemQuantity_Convert_With_Digit(Convert.ToDouble(dr["puric_quantity"].ToString()), Convert.ToInt32(dr["puric_digit"].ToString())), dr["UNIT_NAME"].ToString(), dr["puric_coil1"].ToString(), dr["puric_coil2"].ToString(), dr["puric_coil3"].ToString(), dr["puric_remarks"].ToString(), dr["puric_new_dt"].ToString(), dr["puric_digit"].ToString(), dr["puric_id"].ToString(), dr["puric_ucode"].ToString(), dr["puric_perbox"].ToString(), dr["puric_pur_id"].ToString(), dr["puric_puri_id"].ToString(), dr["puric_poic_id"].ToString());
                    }
                    catch
                    { }
                }
            }
            // Rows typed after the load continue from here. With four loaded rows the counter is
            // 5, and CellEnter gives the next new row "5".
            SaleItems_SRNo = SR;
            #region "AutoFix Row Height"
            // Recomputes row heights for the loaded content. CellEnter repeats this on every cell
            // entry.
            dgView1.AutoResizeRows();
            #endregion
            #region "dgView1 - Refresh"
            dgView1.Refresh();
            #endregion

            this.Cursor = Cursors.Default;
            dgView1.Focus();
        }

        /// <summary>
        /// Rebuilds the grid's columns from scratch in a fixed order, switches the grid to editable
        /// mode, and loads the item names offered by the item combo column.
        /// </summary>
        private void Load_Setting_dgView()
        {
            // vs has no values set here. It is only passed to Get_Complete_Item_Name.
            DataObject vs = new DataObject();

            #region Property Settings.
            // Overrides the designer's EditProgrammatically, so a cell enters edit mode as soon as
            // it is selected. That is the moment EditingControlShowing configures the item combo.
            dgView1.EditMode = DataGridViewEditMode.EditOnEnter;
            // Keeps an empty new row at the bottom for typing. button1_Click excludes it through
            // IsNewRow.
            dgView1.AllowUserToAddRows = true;
            dgView1.ReadOnly = false;
            // The grid is unbound: rows are added as value lists, and Rows.Add in Get_Details_LOAD
            // needs DataSource to be null.
            dgView1.DataSource = null;
            dgView1.Columns.Clear();
            dgView1.Rows.Clear(); 
            #endregion
            #region Join Run For dgView1...

            // The columns are declared in the same order as they are added below, and that order
            // gives the indexes 0 to 27 used as Cells[n] throughout.
            DataGridViewTextBoxColumn dgv1_SR = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn dgv1_IName = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn dgv1_ICode = new DataGridViewTextBoxColumn();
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
            DataGridViewTextBoxColumn dgv1_Qty = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_UNIT = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Coil1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Coil2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Coil3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Remarks = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_ModDt = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_qDigit = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Puric_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_unit_code = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Per_Box = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Puric_Pur_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Puric_Puri_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgv1_Puric_POic_ID = new DataGridViewTextBoxColumn();

            
            #region dgView1_SR Settings.
           // 
           // dgv1_SR
           //
            dgv1_SR.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv1_SR.HeaderText = "SR.";
            // SR is read-only for the user and is filled only by code.
            dgv1_SR.ReadOnly = true;
            dgv1_SR.Width = 40;
            dgv1_SR.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            #endregion
            #region dgView1_IName Settings.
            //
            // dgv1_IName
            //
            dgv1_IName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_IName.HeaderText = "Item Name*****";
            dgv1_IName.Width = 300;
            dgv1_IName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            #endregion
            #region dgView1_HD_1 Settings.
            //
            // dgv1_ICode      
            //
            if (TELNOLOR_MDIParent.Coils_User_Code == 1)
            {
                // Shown only when Coils_User_Code is 1. In that case the item code column and
                // eight bookkeeping columns (date, digit, ids, unit code, per box) get headers and
                // widths. For any other user, the else branch hides them.
                dgv1_Puric_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_Puric_ID.HeaderText = "dgv1_puric_id";
                dgv1_Puric_ID.Width = 100;
                dgv1_Puric_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_ICode.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_ICode.HeaderText = "iCode";
                dgv1_ICode.Width = 100;
                dgv1_ICode.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_ModDt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_ModDt.HeaderText = "dgv1_ModDt";
                dgv1_ModDt.Width = 100;
                dgv1_ModDt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_qDigit.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_qDigit.HeaderText = "dgv1_qDigit";
                dgv1_qDigit.Width = 100;
                dgv1_qDigit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_unit_code.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_unit_code.HeaderText = "dgv1_unit_code";
                dgv1_unit_code.Width = 100;
                dgv1_unit_code.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_Per_Box.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_Per_Box.HeaderText = "dgv1_Per_Box";
                dgv1_Per_Box.Width = 100;
                dgv1_Per_Box.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_Puric_Pur_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_Puric_Pur_ID.HeaderText = "dgv1_Puric_Pur_ID";
                dgv1_Puric_Pur_ID.Width = 100;
                dgv1_Puric_Pur_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_Puric_Puri_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_Puric_Puri_ID.HeaderText = "dgv1_Puric_Puri_ID";
                dgv1_Puric_Puri_ID.Width = 100;
                dgv1_Puric_Puri_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_Puric_POic_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv1_Puric_POic_ID.HeaderText = "dgv1_Puric_POic_ID";
                dgv1_Puric_POic_ID.Width = 100;
                dgv1_Puric_POic_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            else
            {
                // Hidden columns keep their cells. Cells[2] and Cells[20] to Cells[27] are still
                // read and written by the handlers and by the save, whatever the user code.
                dgv1_Puric_ID.Visible = dgv1_ICode.Visible = dgv1_ModDt.Visible = dgv1_qDigit.Visible = dgv1_unit_code.Visible = dgv1_Per_Box.Visible = dgv1_Puric_Pur_ID.Visible = dgv1_Puric_Puri_ID.Visible = dgv1_Puric_POic_ID.Visible = false;
            }
            #endregion
            #region dgView1_HD_2 Settings.
            //
            // dgv1_Batch
            //
            dgv1_Batch.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_Batch.HeaderText = "Batch No";
            dgv1_Batch.Width = 95;
            dgv1_Batch.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // dgv1_HRC
            // 
            dgv1_HRC.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_HRC.HeaderText = "HRC/Plate";
            dgv1_HRC.Width = 95;
            dgv1_HRC.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // dgv1_Heat
            // 
            dgv1_Heat.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_Heat.HeaderText = "Heat No";
            dgv1_Heat.Width = 95;
            dgv1_Heat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // dgv1_Pallet
            // 
            dgv1_Pallet.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_Pallet.HeaderText = "Pallet";
            dgv1_Pallet.Width = 110;
            dgv1_Pallet.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // dgv1_Grade
            // 
            dgv1_Grade.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_Grade.HeaderText = "Grade";
            dgv1_Grade.Width = 110;
            dgv1_Grade.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //
            // dgv1_Finish
            //
            dgv1_Finish.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_Finish.HeaderText = "Finish";
            dgv1_Finish.Width = 95;
            dgv1_Finish.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //
            // dgv1_EDGE
            //
            dgv1_EDGE.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_EDGE.HeaderText = "EDGE";
            dgv1_EDGE.Width = 95;
            dgv1_EDGE.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //
            // dgv1_Quality
            //
            dgv1_Quality.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_Quality.HeaderText = "Quality";
            // Limits typed quality text to 20 characters while editing.
            dgv1_Quality.MaxInputLength = 20;
            dgv1_Quality.Width = 95;
            dgv1_Quality.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //
            // dgv1_Width
            // 
            dgv1_Width.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1_Width.HeaderText = "Width";
            dgv1_Width.Width = 95;
            dgv1_Width.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //
            // dgv1_Thickness
            //
            dgv1_Thickness.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1_Thickness.HeaderText = "Thickness";
            dgv1_Thickness.Width = 95;
            dgv1_Thickness.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // 
            // dgv1_SlitSize
            // 
            dgv1_SlitSize.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_SlitSize.HeaderText = "Slit Size"; 
            dgv1_SlitSize.Width = 95;
            dgv1_SlitSize.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //
            // dgv1_Qty
            //
            dgv1_Qty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1_Qty.HeaderText = "**Qty.";
            dgv1_Qty.Width = 95;
            dgv1_Qty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //
            // dgv1_UNIT
            //
            dgv1_UNIT.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_UNIT.HeaderText = "UNIT";
            dgv1_UNIT.Width = 90;
            dgv1_UNIT.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //
            // dgv1_Coil1
            //
            dgv1_Coil1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The three coil-number columns, indexes 16, 17 and 18, must all be non-empty for a
            // row to be counted and saved in button1_Click.
            dgv1_Coil1.HeaderText = "C/No.1***";
            dgv1_Coil1.Width = 100;
            dgv1_Coil1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //
            // dgv1_Coil2
            //
            dgv1_Coil2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1_Coil2.HeaderText = "C/No.2***";
            dgv1_Coil2.Width = 100;
            dgv1_Coil2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //
            // dgv1_Coil3
            //
            dgv1_Coil3.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1_Coil3.HeaderText = "C/No.3***";
            dgv1_Coil3.Width = 100;
            dgv1_Coil3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //
            // dgv1_Remarks
            //
            dgv1_Remarks.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv1_Remarks.HeaderText = "Remarks";
            dgv1_Remarks.Width = 150;
            dgv1_Remarks.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            #endregion
            #endregion

            #region Add dgView1 Cell Value (Combo Box & Auto Complete)...
            // The combo column's shared Items come from Get_Complete_Item_Name. A combo cell whose
            // value is not in its Items raises DataError when displayed, so this list has to cover
            // the names on loaded rows.
            DataTable dt_get_IName = DataProvider_1Reporting.Get_Complete_Item_Name(vs);
            foreach (DataRow dr_get_IName in dt_get_IName.Rows)
            {
                dgv1_IName.Items.Add(dr_get_IName["ii_name"].ToString());
            }
            #endregion

            #region Add Column To dgView1...
            // This Add order fixes the indexes: 0 SR, 1 item name, 2 code, 3 to 10 batch through
            // quality, 11 width, 12 thickness, 13 slit size, 14 quantity, 15 unit, 16 to 18 coil
            // numbers, 19 remarks, 20 date, 21 digit, 22 id, 23 unit code, 24 per box, 25 pur id,
            // 26 puri id, 27 poic id.
            dgView1.Columns.Add(dgv1_SR);
            dgView1.Columns.Add(dgv1_IName);
            dgView1.Columns.Add(dgv1_ICode);
            dgView1.Columns.Add(dgv1_Batch);
            dgView1.Columns.Add(dgv1_HRC);
            dgView1.Columns.Add(dgv1_Heat);
            dgView1.Columns.Add(dgv1_Pallet);
            dgView1.Columns.Add(dgv1_Grade);
            dgView1.Columns.Add(dgv1_Finish); 
            dgView1.Columns.Add(dgv1_EDGE);
            dgView1.Columns.Add(dgv1_Quality);
            dgView1.Columns.Add(dgv1_Width);
            dgView1.Columns.Add(dgv1_Thickness);
            dgView1.Columns.Add(dgv1_SlitSize);
            dgView1.Columns.Add(dgv1_Qty);
            dgView1.Columns.Add(dgv1_UNIT);
            dgView1.Columns.Add(dgv1_Coil1);
            dgView1.Columns.Add(dgv1_Coil2);
            dgView1.Columns.Add(dgv1_Coil3);
            dgView1.Columns.Add(dgv1_Remarks);
            dgView1.Columns.Add(dgv1_ModDt);
            dgView1.Columns.Add(dgv1_qDigit);
            dgView1.Columns.Add(dgv1_Puric_ID);
            dgView1.Columns.Add(dgv1_unit_code);
            dgView1.Columns.Add(dgv1_Per_Box);
            dgView1.Columns.Add(dgv1_Puric_Pur_ID);
            dgView1.Columns.Add(dgv1_Puric_Puri_ID);
            dgView1.Columns.Add(dgv1_Puric_POic_ID);

            #endregion

            dgView1.Refresh();
        }

        /// <summary>
        /// Runs on every cell entry. It gives the row a serial number if it has none and locks
        /// columns 2 to 18 until an item code is present. For the item column, it swaps that cell's
        /// list to activated items only. Any exception is swallowed by the outer catch.
        /// </summary>
        private void dgView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string itNameSelected = "";
                #region "dgView1 - AutoFix Row Height"
                dgView1.AutoResizeRows();
                #endregion

                DataObject cs2 = new DataObject();

                #region SR incrementind Zero or Null ...
                // Value + string.Empty turns null into "", so a null SR and an empty SR both count
                // as missing. The number is then taken from SaleItems_SRNo and the counter
                // advances: with the counter at 5, a fresh row gets "5" and the counter becomes 6.
                if ((dgView1.CurrentRow.Cells[0].Value + string.Empty).Length == 0)
                {
                    dgView1.CurrentRow.Cells[0].Value = (SaleItems_SRNo++).ToString();
                }
                #endregion
                #region Read Only For "ICode" ...
                // Column 2 is filled by the item lookup in CellValidated or by the load. While it
                // is empty, columns 2 to 18 stay read-only, so details cannot be typed before an
                // item is known. Once it is filled, the next cell entry unlocks them.
                if ((dgView1.CurrentRow.Cells[2].Value + string.Empty).Length == 0)
                {
                    for (int column = 2; column < 19; column++)
                    {
                        dgView1.CurrentRow.Cells[column].ReadOnly = true;
                    }
                }
                else
                {
                    for (int column = 2; column < 19; column++)
                    {
                        dgView1.CurrentRow.Cells[column].ReadOnly = false;
                    }
                }
                #endregion
                
                // Only cases 1 and 15 do anything; every other case is empty.
                switch (dgView1.CurrentCell.ColumnIndex)
                {
                    case 0:
                        break;

                    case 1:
                        #region dgView1_IName (if isselected is not null)...

                        try
                        {
                            // A null value throws on ToString and is treated as no selection.
                            try { itNameSelected = dgView1.CurrentRow.Cells[1].Value.ToString(); }
                            catch { itNameSelected = ""; }

                            #region Show the New Drop Down With Autocomplete...
                            // The cast works because column 1 is a DataGridViewComboBoxColumn. If
                            // it returned null, the next line would throw and the catch below
                            // would leave the cell as it was.
                            DataGridViewComboBoxCell cmbColumn_dgView1_iName = dgView1.Rows[dgView1.CurrentRow.Index].Cells[1] as DataGridViewComboBoxCell;
                            // Replaces only this cell's list. Other rows keep the column's full
                            // list from Load_Setting_dgView.
                            cmbColumn_dgView1_iName.Items.Clear();
                            
                            // cs2 is a new, empty DataObject when passed here.
                            DataTable dt_get_IName = DataProvider_1Reporting.Get_ItemName_only_Activated(cs2);
                            foreach (DataRow dr_get_IName in dt_get_IName.Rows)
                            {
                                cmbColumn_dgView1_iName.Items.Add(dr_get_IName["ii_name"].ToString());
                            }
                            #endregion

                            #region for Selected Item Only...
                            if (itNameSelected.Length > 0)
                            {
                                // Writes the earlier name back after the list is replaced, so the
                                // cell keeps showing it.
                                dgView1.Rows[dgView1.CurrentRow.Index].Cells[1].Value = itNameSelected;
                            }
                            #endregion
                        }
                        catch
                        { }
                        #endregion

                        break;

                    case 2:
                        break;

                    case 3:
                        break;

                    case 4:
                        break;

                    case 5:
                        break;

                    case 6:
                        break;

                    case 7:
                        break;

                    case 8:
                        break;

                    case 9:
                        break;

                    case 10:
                        break;

                    case 11:
                        break;

                    case 12:
                        break;

                    case 13:
                        break;

                    case 14:
                        break;

                    case 15:
                        // The unit cell is forced read-only whenever it is entered, overriding the
                        // unlock above. Its value comes only from the item lookup.
                        dgView1.Rows[dgView1.CurrentRow.Index].Cells[15].ReadOnly = true;
                        break;

                    case 16:
                        break;

                    case 17:
                        break;

                    case 18:
                        break;

                    case 19:
                        break;

                    case 20:
                        break;

                    case 21:
                        break;

                    case 22:
                        break;

                    default:
                        break;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Runs after a cell's value is committed and acts on the column of the current cell. The
        /// item name drives a lookup of item details, while the width, thickness, quantity and coil
        /// cells are normalised in place. Any uncaught exception leaves the cell as it was, through
        /// the outer catch.
        /// </summary>
        private void dgView1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // cs2 is created empty per call and only its item name is set before the lookup.
                DataObject cs2 = new DataObject();
                switch (dgView1.CurrentCell.ColumnIndex)
                {
                    case 0:
                        break;

                    case 1:
                        #region "for Item Name to ICode, Unit, Digit"...
                        try
                        {
                            // A null name throws here, and the catch below unlocks columns 2 to
                            // 18.
                            cs2.DO_ItemInfo_Name = dgView1.CurrentRow.Cells[1].Value.ToString();
                            DataTable dt2 = DataProvider_1Reporting.Get_Item_Info_From_Item_Name_For_MRN(cs2);
                            // For each matching row, the code, unit name, digit count, unit code
                            // and per-box value are copied into columns 2, 15, 21, 23 and 24. If
                            // several rows match, the last one wins.
                            if (dt2.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dt2.Rows)
                                {
                                    dgView1.CurrentRow.Cells[2].Value = dr["ii_code"].ToString();
                                    dgView1.CurrentRow.Cells[15].Value = dr["ITEM_UNIT"].ToString();
                                    dgView1.CurrentRow.Cells[21].Value = dr["ITEM_DIGIT"].ToString();
                                    dgView1.CurrentRow.Cells[23].Value = dr["ii_unit_itm"].ToString();
                                    dgView1.CurrentRow.Cells[24].Value = dr["ii_per_box"].ToString();
                                    
                                    // Marks the detail cells read-only after a successful lookup.
                                    // CellEnter re-evaluates them from the item code on the next
                                    // cell entry and unlocks them, because column 2 is now filled.
                                    for (int column = 2; column < 19; column++)
                                    {
                                        dgView1.CurrentRow.Cells[column].ReadOnly = true;
                                    }
                                }
                            }
                            else
                            {
                                // No matching item: columns 2 to 18 become editable until the next
                                // CellEnter, which locks them again if column 2 is still empty.
                                for (int column = 2; column < 19; column++)
                                {
                                    dgView1.CurrentRow.Cells[column].ReadOnly = false;
                                }
                            }
                        }
                        catch
                        {
                            for (int column = 2; column < 19; column++)
                            {
                                dgView1.CurrentRow.Cells[column].ReadOnly = false;
                            }
                        }
                        #endregion
                        break;

                    case 2:
                        break;

                    case 3:
                        break;

                    case 4:
                        break;

                    case 5:
                        break;

                    case 6:
                        break;

                    case 7:
                        break;

                    case 8:
                        break;

                    case 9:
                        break;

                    case 10:
                        break;

                    case 11:
                        try
                        {
                            // Width is re-rendered with the three-decimal format. A non-numeric
                            // entry is replaced by "0.000".
                            dgView1.CurrentRow.Cells[11].Value = Convert.ToDouble(dgView1.CurrentRow.Cells[11].Value).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_3Digit);
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[11].Value = "0.000";
                        }
                        break;

                    case 12:
                        try
                        {
                            // Thickness follows the same rule as width: numbers are reformatted,
                            // and anything else becomes "0.000".
                            dgView1.CurrentRow.Cells[12].Value = Convert.ToDouble(dgView1.CurrentRow.Cells[12].Value).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_3Digit);
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[12].Value = "0.000";
                        }
                        break;

                    case 13:
                        break;

                    case 14:
                        try
                        {
                            // Quantity is formatted with the digit count in column 21. If either
                            // value fails to convert, the cell becomes "0", and the save then
                            // treats the row as zero quantity.
                            dgView1.CurrentRow.Cells[14].Value = TELNOLOR_Setting.ItemQuantity_Convert_With_Digit(Convert.ToDouble(dgView1.CurrentRow.Cells[14].Value), Convert.ToInt32(dgView1.CurrentRow.Cells[21].Value));
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[14].Value = "0";
                        }
                        break;

                    case 15:
                        break;

                    case 16:
                        // Coil number 1 is upper-cased. A null value throws, and the outer catch
                        // leaves the cell null.
                        dgView1.CurrentRow.Cells[16].Value = dgView1.CurrentRow.Cells[16].Value.ToString().ToUpper();
                        break;

                    case 17:
                        try
                        {
                            // Coil number 2 must be a whole number and is rewritten without
                            // leading zeros, so "007" becomes "7". Values such as "12.5" or
                            // letters make it empty, which then fails the save check.
                            dgView1.CurrentRow.Cells[17].Value = Convert.ToInt32(dgView1.CurrentRow.Cells[17].Value.ToString()).ToString();
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[17].Value = "";
                        }
                        break;

                    case 18:
                        // Coil number 3 is upper-cased, like coil number 1.
                        dgView1.CurrentRow.Cells[18].Value = dgView1.CurrentRow.Cells[18].Value.ToString().ToUpper();
                        break;

                    case 19:
                        break;

                    case 20:
                        break;

                    case 21:
                        break;

                    case 22:
                        break;

                    default:
                        break;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Only a DBNull cell value marks the error event as cancelled. Any other data error is
        /// left as the grid received it.
        /// </summary>
        private void dgView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (dgView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == DBNull.Value)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// For the item column only, the combo editor switches to DropDown so names can be typed.
        /// Suggestions and completion are drawn from the cell's current Items, which CellEnter may
        /// have narrowed to activated items.
        /// </summary>
        private void dgView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (dgView1.CurrentCell.ColumnIndex == 1)//ItName..
                {
                    if (e.Control is DataGridViewComboBoxEditingControl)
                    {
                        ((DataGridViewComboBoxEditingControl)e.Control).DropDownStyle = ComboBoxStyle.DropDown;
                        ((DataGridViewComboBoxEditingControl)e.Control).AutoCompleteSource = AutoCompleteSource.ListItems;
                        ((DataGridViewComboBoxEditingControl)e.Control).AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Counts the rows that qualify for saving and asks for confirmation. It then builds one
        /// SQL string per affected row into cs.StringQueries1 and executes them together. The form
        /// closes only when execution returns no error text.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            #region Validation...
            // A row qualifies when it is not the new row and has an item code, a quantity above
            // zero and all three coil numbers. A null code or a non-numeric quantity throws, and
            // the row is simply not counted. Example: rows with quantities 5, 0 and "abc" give a
            // count of 1.
            Int32 RowCountForCheck = 0;
            foreach (DataGridViewRow dr_ValidationCheck in dgView1.Rows)
            {
                try
                {
                    if (!dr_ValidationCheck.IsNewRow && dr_ValidationCheck.Cells[2].Value.ToString().Length > 0 && Convert.ToDouble(dr_ValidationCheck.Cells[14].Value.ToString()) > 0 //iCode & Qty..
                        && (dr_ValidationCheck.Cells[16].Value + string.Empty).Length > 0 && (dr_ValidationCheck.Cells[17].Value + string.Empty).Length > 0 && (dr_ValidationCheck.Cells[18].Value + string.Empty).Length > 0) // coil no..
                    {
                        RowCountForCheck++;
                    }
                }
                catch
                { }
            }
            this.Cursor = Cursors.Default;
            #endregion
            #region Show Descision box (Yes or No) For Confirmation.
            // The count shown leaves out rows that will be deleted, so it can be lower than the
            // total reported after saving. No is the default button.
            DialogResult msgResultForM = MessageBox.Show("Your " + RowCountForCheck.ToString() + " records are ready to save. \nDo you want to save this record ??",
            TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            #endregion
            
            #region Save For Master
            if (msgResultForM == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;

                // One DataObject is reused for every row, and its fields are overwritten per row.
                // Each finished statement is appended to StringQueries1 as a string, so later
                // assignments do not change earlier rows' statements.
                DataObject cs = new DataObject();

                try
                {
                    #region Save Informaiton In "dgView1"...

                    // sl counts every queued statement, deletes included. It decides whether
                    // anything is executed and is the number reported on success.
                    int sl = 0;
                    foreach (DataGridViewRow dr in dgView1.Rows)
                    {
                        try
                        {
                            #region "DELETE"
                            // A row already stored (an id in column 22) whose quantity is now 0 is
                            // deleted, matched on id, pur id and puri id with puric_type 2. Such a
                            // row then fails the check below, so it is only deleted, not also
                            // updated.
                            if ((dr.Cells[22].Value + string.Empty).Length > 0 && Convert.ToDouble(dr.Cells[14].Value.ToString()) == 0)
                            {
                                // Each value has its single quotes doubled before it is placed
                                // inside a quoted SQL literal; for example, 12'A is written as
                                // '12''A'.
                                cs.StringQueries1.Add("DELETE FROM pur_coils WHERE  puric_id = '" + dr.Cells[22].Value.ToString().Replace("'", "''") + "' AND puric_pur_id = '" + dr.Cells[25].Value.ToString().Replace("'", "''") + "' AND puric_puri_id = '" + dr.Cells[26].Value.ToString().Replace("'", "''") + "' AND puric_type = 2 ");
                                sl++;
                            }
                            // Same qualification as the count above. A row that fails it queues
                            // nothing beyond a possible DELETE.
                            if (!dr.IsNewRow && dr.Cells[2].Value.ToString().Length > 0 && Convert.ToDouble(dr.Cells[14].Value.ToString()) > 0 //iCode & Qty..
                                && (dr.Cells[16].Value + string.Empty).Length > 0 && (dr.Cells[17].Value + string.Empty).Length > 0 && (dr.Cells[18].Value + string.Empty).Length > 0)
                            {
                                #region Type
                                // Type 2 is the value the DELETE above also filters on.
                                cs.DO_Puric_Type = "2";
                                #endregion
                                #region "CJBP_ID", Puric_Pur_ID & Puric_Puri_ID
                                // A row without an id is new. It gets three separate numbers from
                                // Get_CJBP_Number with prefix "PV", one each for id, pur id and
                                // puri id. A stored row keeps its ids from columns 22, 25 and 26.
                                if ((dr.Cells[22].Value + string.Empty).Length == 0)
                                {
                                    cs.DO_Puric_ID = DataProvider_Insert.Get_CJBP_Number("PV");
                                    cs.DO_Puric_Pur_ID = DataProvider_Insert.Get_CJBP_Number("PV");
                                    cs.DO_Puric_Puri_ID = DataProvider_Insert.Get_CJBP_Number("PV");
                                }
                                else
                                {
                                    cs.DO_Puric_ID = dr.Cells[22].Value.ToString().Replace("'", "''");
                                    cs.DO_Puric_Pur_ID = dr.Cells[25].Value.ToString().Replace("'", "''");
                                    cs.DO_Puric_Puri_ID = dr.Cells[26].Value.ToString().Replace("'", "''");
                                }
                                #endregion
                                #region "CJBP_ID", Puric_POic_ID
                                // The poic id is decided separately from column 27, so a stored
                                // row with an empty column 27 gets a fresh number even though its
                                // other ids are kept.
                                if ((dr.Cells[27].Value + string.Empty).Length == 0)
                                {
                                    cs.DO_Puric_POic_ID = DataProvider_Insert.Get_CJBP_Number("PV");
                                }
                                else
                                {
                                    cs.DO_Puric_POic_ID = dr.Cells[27].Value.ToString().Replace("'", "''");
                                }
                                #endregion
                                #region Date Settings
                                // An empty date in column 20 takes the current time; otherwise the
                                // stored date text is used. Either way it is assigned to
                                // dtPicker1.Text, and the text the picker then holds is what the
                                // row's dates receive.
                                if ((dr.Cells[20].Value + string.Empty).Length == 0)
                                {
                                    dtPicker1.Text = DateTime.Now.ToString();
                                }
                                else
                                {
                                    dtPicker1.Text = cs.DO_Puric_PurBDt = dr.Cells[20].Value.ToString();
                                }
                                // The MRN date, bill date and new date all receive the same picker
                                // text.
                                cs.DO_Puric_PurBDt = cs.DO_Puric_MRDt = cs.DO_Puric_NEWDate = dtPicker1.Text;
                                #endregion
                                #region Invoice info.. (Not Applicable)
                                // The purchase-order and MRN number fields are fixed to "0" for
                                // opening stock.
                                cs.DO_Puric_PO_ID = "0";
                                cs.DO_Puric_POi_ID = "0";
                                cs.DO_Puric_MRNo = "0";
                                #endregion
                                #region Other Informations.
                                // Column 0, the grid serial, is stored as puric_sr.
                                cs.DO_Puric_SR = dr.Cells[0].Value.ToString().Replace("'", "''");
                                cs.DO_Puric_ICode = dr.Cells[2].Value.ToString().Replace("'", "''");
                                cs.DO_Puric_PCode = "0";
                                cs.DO_Puric_PurBNo = "0";
                                // Unit code and per box are read without a guard. A null in column
                                // 23 or 24 throws, and the row's catch drops the whole row.
                                cs.DO_Puri_UnitCode =  dr.Cells[23].Value.ToString().Replace("'", "''");
                                cs.DO_Puric_PerBox = dr.Cells[24].Value.ToString().Replace("'", "''");
                                #endregion

                                #region Colls Add...
                                // Each optional text field has its own try. A null cell throws on
                                // ToString and is stored as an empty string rather than dropping
                                // the row.
                                try
                                {
                                    cs.DO_Puric_BatchNo = dr.Cells[3].Value.ToString().Replace("'", "''");
                                }
                                catch
                                {
                                    cs.DO_Puric_BatchNo = "";
                                }
                                try
                                {
                                    cs.DO_Puric_HRC = dr.Cells[4].Value.ToString().Replace("'", "''");
                                }
                                catch
                                {
                                    cs.DO_Puric_HRC = "";
                                }
                                try
                                {
                                    cs.DO_Puric_HeatNo = dr.Cells[5].Value.ToString().Replace("'", "''");
                                }
                                catch
                                {
                                    cs.DO_Puric_HeatNo = "";
                                }
                                try
                                {
                                    cs.DO_Puric_Pallet = dr.Cells[6].Value.ToString().Replace("'", "''");
                                }
                                catch
                                {
                                    cs.DO_Puric_Pallet = "";
                                }
                                try
                                {
                                    cs.DO_Puric_Grade = dr.Cells[7].Value.ToString().Replace("'", "''");
                                }
                                catch
                                {
                                    cs.DO_Puric_Grade = "";
                                }
                                try
                                {
                                    cs.DO_Puric_Finish = dr.Cells[8].Value.ToString().Replace("'", "''");
                                }
                                catch
                                {
                                    cs.DO_Puric_Finish = "";
                                }
                                try
                                {
                                    cs.DO_Puric_EDGE = dr.Cells[9].Value.ToString().Replace("'", "''");
                                }
                                catch
                                {
                                    cs.DO_Puric_EDGE = "";
                                }
                                try
                                {
                                    cs.DO_Puric_Quality = dr.Cells[10].Value.ToString().Replace("'", "''");
                                }
                                catch
                                {
                                    cs.DO_Puric_Quality = "";
                                }
                                try
                                {
                                    // Width and thickness are parsed back to numbers, which drops
                                    // the display format: "1250.500" is stored as "1250.5". Values
                                    // that cannot be parsed become "0".
                                    cs.DO_Puric_Width =  Convert.ToDouble(dr.Cells[11].Value.ToString()).ToString();
                                }
                                catch
                                {
                                    cs.DO_Puric_Width = "0";
                                }
                                try
                                {
                                    cs.DO_Puric_Thickness = Convert.ToDouble(dr.Cells[12].Value.ToString()).ToString();
                                }
                                catch
                                {
                                    cs.DO_Puric_Thickness = "0";
                                }
                                try
                                {
                                    cs.DO_Puric_SlitSize = dr.Cells[13].Value.ToString().Replace("'", "''");
                                }
                                catch
                                {
                                    cs.DO_Puric_SlitSize = "";
                                }
                                // Quantity is stored as the cell text formatted by CellValidated,
                                // without re-parsing. The qualification check has already shown it
                                // converts to a number above zero.
                                cs.DO_Puric_Quantity = dr.Cells[14].Value.ToString();
                                // Coil numbers are read without guards because the qualification
                                // check already required all three to be non-empty.
                                cs.DO_Puric_Coil_NoYM = dr.Cells[16].Value.ToString().Replace("'", "''");
                                cs.DO_Puric_Coil_NoSR = dr.Cells[17].Value.ToString().Replace("'", "''");
                                cs.DO_Puric_Coil_NoAZ = dr.Cells[18].Value.ToString().Replace("'", "''");
                                try
                                {
                                    cs.DO_Puric_Remarks = dr.Cells[19].Value.ToString().Replace("'", "''");
                                }
                                catch
                                {
                                    cs.DO_Puric_Remarks = "";
                                }
                                // The digit count in column 21 comes from the item lookup or from
                                // the loaded row.
                                cs.DO_Puric_QDigit = dr.Cells[21].Value.ToString().Replace("'", "''");

                                cs.DO_Puric_Status = "0";

                                // An empty id means the row was not loaded from the table, so an
                                // INSERT carrying the ids made above is queued. Dates pass through
                                // YYYYmmDD, puric_mod_dt takes GetCD_MMddyyyyTime, and puric_uid
                                // records Coils_User_Code.
                                if ((dr.Cells[22].Value + string.Empty).Length == 0)
                                {
                                    cs.StringQueries1.Add("INSERT INTO pur_coils ( "
                                        + "puric_id, puric_pur_id, puric_puri_id, puric_type, puric_po_id, puric_poi_id, "
                                        + " puric_poic_id, puric_mrn_no, puric_mrn_dt, puric_pbill_no, puric_pbill_dt, puric_pcode, puric_sr, puric_icode, "
                                        + " puric_digit, puric_perbox, puric_ucode, puric_batch, puric_hrc, puric_heat, puric_pallet, puric_grade, "
                                        + " puric_finish, puric_edge, puric_quality, puric_width, puric_thick, puric_slitsize, puric_quantity, puric_coil1, "
                                        + " puric_coil2, puric_coil3, puric_status, puric_new_dt, puric_mod_dt, puric_remarks, puric_uid ) "
                                        + " VALUES ('" + cs.DO_Puric_ID + "', '" + cs.DO_Puric_Pur_ID + "', '" + cs.DO_Puric_Puri_ID + "', '" + cs.DO_Puric_Type + "', '" + cs.DO_Puric_PO_ID + "', '" + cs.DO_Puric_POi_ID + "', "
                                        + " '" + cs.DO_Puric_POic_ID + "', '" + cs.DO_Puric_MRNo + "', '" + TELNOLOR_Setting.YYYYmmDD(cs.DO_Puric_MRDt.ToString()) + "', '" + cs.DO_Puric_PurBNo + "', '" + TELNOLOR_Setting.YYYYmmDD(cs.DO_Puric_PurBDt.ToString()) + "', '" + cs.DO_Puric_PCode + "', '" + cs.DO_Puric_SR + "', '" + cs.DO_Puric_ICode + "', "
                                        + " '" + cs.DO_Puric_QDigit + "', '" + cs.DO_Puric_PerBox + "', '" + cs.DO_Puri_UnitCode + "', '" + cs.DO_Puric_BatchNo + "', '" + cs.DO_Puric_HRC + "', '" + cs.DO_Puric_HeatNo + "', '" + cs.DO_Puric_Pallet + "', '" + cs.DO_Puric_Grade + "', "
                                        + " '" + cs.DO_Puric_Finish + "', '" + cs.DO_Puric_EDGE + "', '" + cs.DO_Puric_Quality + "', '" + cs.DO_Puric_Width + "', '" + cs.DO_Puric_Thickness + "', '" + cs.DO_Puric_SlitSize + "', '" + cs.DO_Puric_Quantity + "', '" + cs.DO_Puric_Coil_NoYM + "', "
                                        + " '" + cs.DO_Puric_Coil_NoSR + "', '" + cs.DO_Puric_Coil_NoAZ + "', '" + cs.DO_Puric_Status + "', '" + TELNOLOR_Setting.YYYYmmDD(cs.DO_Puric_NEWDate.ToString()) + "', '" + TELNOLOR_Setting.GetCD_MMddyyyyTime() + "', '" + cs.DO_Puric_Remarks + "', '" + TELNOLOR_MDIParent.Coils_User_Code + "' )");
                                }
                                else
                                {
                                    // A stored row gets an UPDATE that rewrites the same columns
                                    // as the INSERT, except puric_id, which is used only as the
                                    // WHERE key.
                                    cs.StringQueries1.Add("UPDATE pur_coils SET   "
                                        + "  puric_pur_id = '" + cs.DO_Puric_Pur_ID + "', puric_puri_id = '" + cs.DO_Puric_Puri_ID + "', puric_type = '" + cs.DO_Puric_Type + "', puric_po_id = '" + cs.DO_Puric_PO_ID + "', puric_poi_id = '" + cs.DO_Puric_POi_ID + "', "
                                        + " puric_poic_id = '" + cs.DO_Puric_POic_ID + "', puric_mrn_no = '" + cs.DO_Puric_MRNo + "', puric_mrn_dt = '" + TELNOLOR_Setting.YYYYmmDD(cs.DO_Puric_MRDt.ToString()) + "', puric_pbill_no = '" + cs.DO_Puric_PurBNo + "', puric_pbill_dt = '" + TELNOLOR_Setting.YYYYmmDD(cs.DO_Puric_PurBDt.ToString()) + "', "
                                        + " puric_pcode = '" + cs.DO_Puric_PCode + "', puric_sr = '" + cs.DO_Puric_SR + "', puric_icode = '" + cs.DO_Puric_ICode + "', "
                                        + " puric_digit = '" + cs.DO_Puric_QDigit + "', puric_perbox = '" + cs.DO_Puric_PerBox + "', puric_ucode = '" + cs.DO_Puri_UnitCode + "', puric_batch = '" + cs.DO_Puric_BatchNo + "', "
                                        + " puric_hrc = '" + cs.DO_Puric_HRC + "', puric_heat = '" + cs.DO_Puric_HeatNo + "', puric_pallet = '" + cs.DO_Puric_Pallet + "', puric_grade = '" + cs.DO_Puric_Grade + "', "
                                        + " puric_finish = '" + cs.DO_Puric_Finish + "', puric_edge = '" + cs.DO_Puric_EDGE + "', puric_quality = '" + cs.DO_Puric_Quality + "', puric_width = '" + cs.DO_Puric_Width + "', puric_thick = '" + cs.DO_Puric_Thickness + "', puric_slitsize = '" + cs.DO_Puric_SlitSize + "', puric_quantity = '" + cs.DO_Puric_Quantity + "', puric_coil1 = '" + cs.DO_Puric_Coil_NoYM + "', "
                                        + " puric_coil2 = '" + cs.DO_Puric_Coil_NoSR + "', puric_coil3 = '" + cs.DO_Puric_Coil_NoAZ + "', puric_status = '" + cs.DO_Puric_Status + "', puric_new_dt = '" + TELNOLOR_Setting.YYYYmmDD(cs.DO_Puric_NEWDate.ToString()) + "', puric_mod_dt = '" + TELNOLOR_Setting.GetCD_MMddyyyyTime() + "', puric_remarks = '" + cs.DO_Puric_Remarks + "', puric_uid = '" + TELNOLOR_MDIParent.Coils_User_Code + "'  " 
                                        + " WHERE puric_id = '" + cs.DO_Puric_ID + "'");
                                }
                                #endregion 

                                // Counted only after the statement is queued. A row that threw
                                // earlier in this block adds nothing.
                                sl++;
                            }
                            #endregion "Save"                             
                        }
                        catch
                        { }
                    }


                    #endregion

                    // With no queued statements nothing is executed, and the user is told no
                    // records were found.
                    if (sl > 0)
                    {
                        // All queued statements run in one call. A null or empty return means
                        // success; any other text is the error shown to the user.
                        string insertVal_Or_Error = DataProvider_Insert.Complete_Entry_Execute_With_ShowError(cs);
                        this.Cursor = Cursors.Default;
                        if (String.IsNullOrEmpty(insertVal_Or_Error))
                        {
                            MessageBox.Show("Your " + sl.ToString() + " records have been successfully SAVED...! ", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The form closes only on success. On failure it stays open with the
                            // grid intact, so the rows can be corrected and saved again.
                            Close();
                        }
                        else
                        {
                            MessageBox.Show("SORRY, Record not save, Please check & try again. \n\n Error as under : \n" + insertVal_Or_Error, TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("SORRY, Records not found, Please check & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        dgView1.Focus();
                    }
                }
                catch (Exception ex)
                {
                    // Reached only by exceptions outside the per-row try, such as from the execute
                    // call. The message is shown and the form stays open.
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Catch Error....\n\n" + ex.Message, TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            #endregion
        }

        /// <summary>
        /// Wired to the grid's KeyDown event but has an empty body, so keys get the grid's default
        /// handling.
        /// </summary>
        private void dgView1_KeyDown(object sender, KeyEventArgs e)
        {

        }
    }
}
