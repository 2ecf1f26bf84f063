/*
 * Builds a dispatch packing list from pending finished-goods stock and saves it as one batch of
 * item rows. Load fixes the date range, fills in the next list number and builds two grids with
 * matching column orders: the upper grid holds pending stock and the lower grid holds the packing
 * list. The intended order is to choose the date and item (leaving the combo box fills the hidden
 * item code), load pending stock with button1, and then move rows down one at a time. Each moved
 * row updates the total labels and adds its five-ID key to a hidden list box, which keeps it out
 * of later reloads; deleting a row reverses both. Saving recomputes the totals from the list,
 * queues one INSERT per qualifying row on a DataObject and passes that object to
 * DataProvider_Insert.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorsaTra.DataLayer;
using NorsaTra.BusinessLayer;
using DataObject = NorsaTra.BusinessLayer.DataObject;

namespace NorsaTra
{
    /// <summary>
    /// The form's only state beyond its controls is the key tracker list box and the text of the
    /// total labels, which the handlers below read and update in place.
    /// </summary>
    public class Dispatch_AddMod : Form
    {
        /// <summary>
        /// panel4 is docked at the top and holds the number, date, party, item and pending-stock
        /// controls. panel3 is docked at the bottom and holds the packing list, the totals, the
        /// remarks box and the save button.
        /// </summary>
        private Panel panel4;
        /// <summary>
        /// Pending-stock grid. Rows are added by LOAD_Dispatch_Details and removed one at a time as
        /// they move to dgView1; columns are rebuilt in Load_Setting_dgV_Second.
        /// </summary>
        private SSTools.DGV_Second dgV_Second1;
        private Panel panel3;
        /// <summary>
        /// Hidden in Load and not read anywhere else in this form.
        /// </summary>
        public Label label1;
        /// <summary>
        /// Packing list date. It limits the item list and the stock query, and its text is saved as
        /// the list date.
        /// </summary>
        private SSTools.DTPicker dtPicker1;
        /// <summary>
        /// Packing list number, filled with the next number in Load_Setting_dgV_Second and saved as
        /// the list and item number.
        /// </summary>
        private SSTools.NTBox ntBox1;
        private Label label5;
        private Label label4;
        /// <summary>
        /// Remarks for the whole list, saved as DO_SALE_Remarks.
        /// </summary>
        private SSTools.CTBox ctBox2;
        /// <summary>
        /// Party name, saved as DO_SALE_Party.
        /// </summary>
        private SSTools.CTBox ctBox1;
        private Label label6;
        private Button button2;
        private Button button1;
        private Button button3;
        /// <summary>
        /// Running total of packing-list weight (dgView1 column 16). button3 tests it for a value
        /// above zero before saving.
        /// </summary>
        private Label label8;
        private Label label7;
        /// <summary>
        /// Item name combo box. Its list reloads every time it gains focus.
        /// </summary>
        private SSTools.CBBox cbBox1;
        /// <summary>
        /// Hidden label that holds the item code looked up from cbBox1's text.
        /// LOAD_Dispatch_Details sends it as the stock filter.
        /// </summary>
        public Label label2;
        private Label label3;
        /// <summary>
        /// Running total of pieces (dgView1 column 18).
        /// </summary>
        private Label label11;
        private Label label12;
        /// <summary>
        /// Running total of meters (dgView1 column 15).
        /// </summary>
        private Label label9;
        private Label label10;
        /// <summary>
        /// Running total of gross weight (dgView1 column 17). The gross-weight cell handlers keep
        /// it in step as the user edits.
        /// </summary>
        private Label label13;
        private Label label14;
        /// <summary>
        /// Packing-list grid. Its column positions are read by number throughout the save and total
        /// code.
        /// </summary>
        private SSTools.DGView dgView1;
        /// <summary>
        /// Never added to the form's controls, so it is invisible and only serves as a list of
        /// "id|id|id|id|id" strings for coils already placed in the packing list. Contains and
        /// Remove match these strings by value, so every add, test and remove must build the key
        /// the same way.
        /// </summary>
        private ListBox LBox_ID_Tracker = new ListBox();
        private System.ComponentModel.IContainer components = null;

        #region Form Load
        /// <summary>
        /// Only creates the controls. Grid columns and the list number are set later, in the Load
        /// handler.
        /// </summary>
        public Dispatch_AddMod()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form first shows. The designer-made controls exist by then, so the
        /// date limits and grid columns set here replace the designer values.
        /// </summary>
        private void Dispatch_AddMod_Load(object sender, EventArgs e)
        {
            label1.Visible = label2.Visible = false;
            TELNOLOR_Setting setting = new TELNOLOR_Setting();
            setting.Form_Setting(this);
            this.Text = "New entry for Purchase.";

            // Restricts the date to the financial year held by the MDI parent. The stock query and
            // the saved date can therefore only fall inside that range.
            dtPicker1.MinDate = TELNOLOR_MDIParent.Coils_Date_Financial_Starting;
            dtPicker1.MaxDate = TELNOLOR_MDIParent.Coils_Date_Financial_Ending;
            dtPicker1.CustomFormat = TELNOLOR_MDIParent.Coils_Company_Date_Format;
            dtPicker1.Format = DateTimePickerFormat.Custom;
            // Must run before ntBox1 is used, because it fills ntBox1 with the next list number.
            Load_Setting_dgV_Second();
            ntBox1.Focus();
        }

        /// <summary>
        /// Resets the form for a new packing list. It empties the tracker, re-enables the number
        /// and date, computes the next number, and clears and rebuilds both grids' columns. Called
        /// from Load and again after a successful save when the user chooses to add more.
        /// </summary>
        private void Load_Setting_dgV_Second()
        {
            // Clearing the tracker means the keys of the previous list no longer filter the next
            // pending-stock load.
            LBox_ID_Tracker.Items.Clear();
            // button1 disables these two once stock has been loaded. Re-enabling them here lets
            // the number and date be changed for the new list.
            ntBox1.Enabled = dtPicker1.Enabled = true;
            try
            {
                // Next number is the financial-year maximum plus one, for example 41 becomes "42".
                // If the call or the conversion throws, for instance when there is no earlier
                // entry to convert, the number falls back to "1".
                ntBox1.Text = (Convert.ToInt32(DataProvider_1Reporting.Get_MAX_DPL_EntryNumber_inFY()) + 1).ToString();
            }
            catch
            {
                ntBox1.Text = "1";
            }
            // Full-row selection, programmatic edit mode, read-only and no add or delete make the
            // pending grid pick-only. Rows leave it only through LOAD_DispatchPackList_for_Sale.
            dgV_Second1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgV_Second1.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgV_Second1.ReadOnly = dgV_Second1.AllowUserToAddRows = dgV_Second1.AllowUserToDeleteRows = false;
            // The data source, columns and rows are cleared first so that repeated calls replace
            // the columns instead of adding a second set.
            dgV_Second1.DataSource = null;
            dgV_Second1.Columns.Clear();
            dgV_Second1.Rows.Clear();

            DataGridViewTextBoxColumn sr = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn WIPRI_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn WIPRI_WIPR_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn WIPRI_PURIC_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn WIPRI_PURIC_PUR_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn WIPRI_PURIC_PURI_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn icode = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn itemName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn wipno = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn wipdt = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn coilnon = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn batch = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn grade = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn width = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn thick = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn meter = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn weight = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn pcs = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn heat = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn remarks = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn coilnoa = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn coilnob = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn coilnoc = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn digit = new DataGridViewTextBoxColumn();

            // A user code of 1 sees the five ID columns, the item code and the coil and digit
            // columns with headers. For other users these columns are still created and added,
            // only hidden, so every column index stays the same for both kinds of user.
            if (TELNOLOR_MDIParent.Coils_User_Code == 1)
            {
                WIPRI_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                WIPRI_ID.HeaderText = "JALTERIO_wipri_id";
                WIPRI_ID.Width = 100;
                WIPRI_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                WIPRI_WIPR_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                WIPRI_WIPR_ID.HeaderText = "JALTERIO_wipri_wipr_id";
                WIPRI_WIPR_ID.Width = 100;
                WIPRI_WIPR_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                WIPRI_PURIC_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                WIPRI_PURIC_ID.HeaderText = "JALTERIO_puric_id";
                WIPRI_PURIC_ID.Width = 100;
                WIPRI_PURIC_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                WIPRI_PURIC_PUR_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                WIPRI_PURIC_PUR_ID.HeaderText = "JALTERIO_puric_pur_id";
                WIPRI_PURIC_PUR_ID.Width = 100;
                WIPRI_PURIC_PUR_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                WIPRI_PURIC_PURI_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                WIPRI_PURIC_PURI_ID.HeaderText = "JALTERIO_puric_puri_id";
                WIPRI_PURIC_PURI_ID.Width = 100;
                WIPRI_PURIC_PURI_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                icode.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                icode.HeaderText = "JALTERIO_iCode";
                icode.Width = 100;
                icode.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                coilnoa.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                coilnoa.HeaderText = "coilnoa";
                coilnoa.Width = 100;
                coilnoa.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                coilnob.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                coilnob.HeaderText = "coilnob";
                coilnob.Width = 100;
                coilnob.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                coilnoc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                coilnoc.HeaderText = "coilnoc";
                coilnoc.Width = 100;
                coilnoc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                digit.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                digit.HeaderText = "digit";
                digit.Width = 100;
                digit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            else
            {
                // Hidden columns still hold values and are still read by index when rows are
                // copied, saved and keyed.
                WIPRI_ID.Visible = WIPRI_WIPR_ID.Visible = WIPRI_PURIC_ID.Visible = WIPRI_PURIC_PUR_ID.Visible = WIPRI_PURIC_PURI_ID.Visible = icode.Visible = coilnoa.Visible = coilnob.Visible = coilnoc.Visible = digit.Visible = false;
            }

            // The visible columns below are configured the same for every user. Only their widths,
            // headers and alignment differ.
            sr.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            sr.HeaderText = "SR.";
            sr.Width = 40;
            sr.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            itemName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            itemName.HeaderText = "Item Name";
            itemName.Width = 200;
            itemName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            wipno.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            wipno.HeaderText = "WIP-RNo";
            wipno.Width = 90;
            wipno.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            wipdt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            wipdt.HeaderText = "WIP RDt";
            wipdt.Width = 100;
            wipdt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            coilnon.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            coilnon.HeaderText = "Coil No";
            coilnon.Width = 100;
            coilnon.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            batch.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            batch.HeaderText = "Batch No";
            batch.Width = 100;
            batch.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grade.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grade.HeaderText = "Grade";
            grade.Width = 85;
            grade.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            width.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            width.HeaderText = "Width";
            width.Width = 85;
            width.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            thick.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            thick.HeaderText = "Thick.";
            thick.Width = 85;
            thick.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            meter.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            meter.HeaderText = "Meter";
            meter.Width = 85;
            meter.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            weight.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            weight.HeaderText = "Weight";
            weight.Width = 100;
            weight.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            pcs.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            pcs.HeaderText = "PCS.";
            pcs.Width = 70;
            pcs.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            heat.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            heat.HeaderText = "Heat No";
            heat.Width = 100;
            heat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            remarks.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            remarks.HeaderText = "Remarks";
            remarks.Width = 190;
            remarks.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Declared here but added last, so Stock-Type is index 24 in this grid.
            DataGridViewTextBoxColumn stocktype = new DataGridViewTextBoxColumn();
            stocktype.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            stocktype.HeaderText = "Stock-Type";
            stocktype.Width = 125;
            stocktype.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // The add order must match the value order in LOAD_Dispatch_Details' Rows.Add and the
            // source indices read in LOAD_DispatchPackList_for_Sale.
            dgV_Second1.Columns.Add(sr);
            // Resulting indices: sr 0, IDs 1 to 5, item name 6, item code 7, WIP number 8, WIP
            // date 9, coil 10, batch 11, grade 12, width 13, thick 14, meter 15, weight 16, pcs
            // 17, heat 18, remarks 19, coilnoa 20, coilnob 21, coilnoc 22, digit 23, stock type
            // 24.
            dgV_Second1.Columns.Add(WIPRI_ID);
            dgV_Second1.Columns.Add(WIPRI_WIPR_ID);
            dgV_Second1.Columns.Add(WIPRI_PURIC_ID);
            dgV_Second1.Columns.Add(WIPRI_PURIC_PUR_ID);
            dgV_Second1.Columns.Add(WIPRI_PURIC_PURI_ID);
            dgV_Second1.Columns.Add(itemName);
            dgV_Second1.Columns.Add(icode);
            dgV_Second1.Columns.Add(wipno);
            dgV_Second1.Columns.Add(wipdt);
            dgV_Second1.Columns.Add(coilnon);
            dgV_Second1.Columns.Add(batch);
            dgV_Second1.Columns.Add(grade);
            dgV_Second1.Columns.Add(width);
            dgV_Second1.Columns.Add(thick);
            dgV_Second1.Columns.Add(meter);
            dgV_Second1.Columns.Add(weight);
            dgV_Second1.Columns.Add(pcs);
            dgV_Second1.Columns.Add(heat);
            dgV_Second1.Columns.Add(remarks);
            dgV_Second1.Columns.Add(coilnoa);
            dgV_Second1.Columns.Add(coilnob);
            dgV_Second1.Columns.Add(coilnoc);
            dgV_Second1.Columns.Add(digit);
            dgV_Second1.Columns.Add(stocktype);
            dgV_Second1.Refresh();

            // Overrides the designer's EditProgrammatically setting. A cell enters edit mode as
            // soon as it is selected, but only in columns that are not read-only.
            dgView1.EditMode = DataGridViewEditMode.EditOnEnter;
            dgView1.AllowUserToAddRows = false;
            dgView1.DataSource = null;
            dgView1.Columns.Clear();
            dgView1.Rows.Clear();

            // The packing-list columns mirror the pending grid and add two entry columns, gross
            // weight and dimension.
            DataGridViewTextBoxColumn sr2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn WIPRI_ID2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn WIPRI_WIPR_ID2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn WIPRI_PURIC_ID2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn WIPRI_PURIC_PUR_ID2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn WIPRI_PURIC_PURI_ID2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn icode2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn coilnoa2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn coilnob2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn coilnoc2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn digit2 = new DataGridViewTextBoxColumn();

            // Most columns here set ReadOnly, so the user cannot change the copied stock values in
            // the packing list.
            sr2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            sr2.HeaderText = "SR.";
            sr2.ReadOnly = true;
            sr2.Width = 40;
            sr2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn itemName2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn wipno2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn wipdt2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn coilnon2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn batch2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn grade2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn width2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn thick2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn meter2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn weight2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn grossWt2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn pcs2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn heat2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dimension2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn remarks2 = new DataGridViewTextBoxColumn();
            
            itemName2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            itemName2.HeaderText = "Item Name";
            itemName2.ReadOnly = true;
            itemName2.Width = 200;
            itemName2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            wipno2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            wipno2.HeaderText = "WIP-RNo";
            wipno2.ReadOnly = true;
            wipno2.Width = 90;
            wipno2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            wipdt2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            wipdt2.HeaderText = "WIP RDt";
            wipdt2.ReadOnly = true;
            wipdt2.Width = 100;
            wipdt2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            coilnon2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            coilnon2.HeaderText = "Coil No";
            coilnon2.ReadOnly = true;
            coilnon2.Width = 100;
            coilnon2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            batch2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            batch2.HeaderText = "Batch No";
            batch2.ReadOnly = true;
            batch2.Width = 100;
            batch2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grade2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grade2.HeaderText = "Grade";
            grade2.ReadOnly = true;
            grade2.Width = 85;
            grade2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            width2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            width2.HeaderText = "Width";
            width2.ReadOnly = true;
            width2.Width = 85;
            width2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            thick2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            thick2.HeaderText = "Thick.";
            thick2.ReadOnly = true;
            thick2.Width = 85;
            thick2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            meter2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            meter2.HeaderText = "Meter";
            meter2.ReadOnly = true;
            meter2.Width = 85;
            meter2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            weight2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            weight2.HeaderText = "Weight";
            weight2.ReadOnly = true;
            weight2.Width = 100;
            weight2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Gross weight is editable. CellEnter and CellValidated keep label13 in step with its
            // edits, and DATA_SAVE stores "0" when the cell is not numeric.
            grossWt2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grossWt2.HeaderText = "Gross-Wt";
            grossWt2.ReadOnly = false;
            grossWt2.Width = 100;
            grossWt2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            pcs2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            pcs2.HeaderText = "PCS.";
            pcs2.ReadOnly = true;
            pcs2.Width = 70;
            pcs2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            heat2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            heat2.HeaderText = "Heat No";
            heat2.ReadOnly = true;
            heat2.Width = 100;
            heat2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Dimension is editable free text, saved as it stands and stored as an empty string if
            // the cell has no value.
            dimension2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dimension2.HeaderText = "Dimantion-LBH";
            dimension2.ReadOnly = false;
            dimension2.Width = 125;
            dimension2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            remarks2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            remarks2.HeaderText = "Remarks";
            remarks2.ReadOnly = true;
            remarks2.Width = 190;
            remarks2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            
            // Same user-code switch as for the pending grid. Hidden columns are still added so the
            // indices do not change.
            if (TELNOLOR_MDIParent.Coils_User_Code == 1)
            {
                WIPRI_ID2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                WIPRI_ID2.HeaderText = "JALTERIO_wipri_id";
                WIPRI_ID2.ReadOnly = true;
                WIPRI_ID2.Width = 100;
                WIPRI_ID2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                WIPRI_WIPR_ID2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                WIPRI_WIPR_ID2.HeaderText = "JALTERIO_wipri_wipr_id";
                WIPRI_WIPR_ID2.ReadOnly = true;
                WIPRI_WIPR_ID2.Width = 100;
                WIPRI_WIPR_ID2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                WIPRI_PURIC_ID2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                WIPRI_PURIC_ID2.HeaderText = "JALTERIO_puric_id";
                WIPRI_PURIC_ID2.ReadOnly = true;
                WIPRI_PURIC_ID2.Width = 100;
                WIPRI_PURIC_ID2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                WIPRI_PURIC_PUR_ID2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                WIPRI_PURIC_PUR_ID2.HeaderText = "JALTERIO_puric_pur_id";
                WIPRI_PURIC_PUR_ID2.ReadOnly = true;
                WIPRI_PURIC_PUR_ID2.Width = 100;
                WIPRI_PURIC_PUR_ID2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                WIPRI_PURIC_PURI_ID2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                WIPRI_PURIC_PURI_ID2.HeaderText = "JALTERIO_puric_puri_id";
                WIPRI_PURIC_PURI_ID2.ReadOnly = true;
                WIPRI_PURIC_PURI_ID2.Width = 100;
                WIPRI_PURIC_PURI_ID2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                icode2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                icode2.HeaderText = "JALTERIO_iCode";
                icode2.ReadOnly = true;
                icode2.Width = 100;
                icode2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                coilnoa2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                coilnoa2.HeaderText = "coilnoa";
                coilnoa2.Width = 100;
                coilnoa2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                coilnob2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                coilnob2.HeaderText = "coilnob";
                coilnob2.Width = 100;
                coilnob2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                coilnoc2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                coilnoc2.HeaderText = "coilnoc";
                coilnoc2.Width = 100;
                coilnoc2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                digit2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                digit2.HeaderText = "digit";
                digit2.Width = 100;
                digit2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            else
            {
                WIPRI_ID2.Visible = WIPRI_WIPR_ID2.Visible = WIPRI_PURIC_ID2.Visible = WIPRI_PURIC_PUR_ID2.Visible = WIPRI_PURIC_PURI_ID2.Visible = icode2.Visible = coilnoa2.Visible = coilnob2.Visible = coilnoc2.Visible = digit2.Visible = false;
            }

            // Added last, so Stock-Type is index 26 here. DATA_SAVE compares this cell with
            // Coils_StockType_02.
            DataGridViewTextBoxColumn stocktype2 = new DataGridViewTextBoxColumn();
            stocktype2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            stocktype2.HeaderText = "Stock-Type";
            stocktype2.ReadOnly = true;
            stocktype2.Width = 125;
            stocktype2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // The add order fixes the column indices. Rows.Add in LOAD_DispatchPackList_for_Sale,
            // the totals, the delete handler, DATA_SAVE and the CellEnter and CellValidated cases
            // 17 and 20 all read these positions by number.
            dgView1.Columns.Add(sr2);
            // Resulting indices: sr 0, IDs 1 to 5, item name 6, item code 7, WIP number 8, WIP
            // date 9, coil 10, batch 11, grade 12, width 13, thick 14, meter 15, weight 16, gross
            // 17, pcs 18, heat 19, dimension 20, remarks 21, coilnoa 22, coilnob 23, coilnoc 24,
            // digit 25, stock type 26. From pcs on, an index here is one more than in the pending
            // grid, and from remarks on it is two more.
            dgView1.Columns.Add(WIPRI_ID2);
            dgView1.Columns.Add(WIPRI_WIPR_ID2);
            dgView1.Columns.Add(WIPRI_PURIC_ID2);
            dgView1.Columns.Add(WIPRI_PURIC_PUR_ID2);
            dgView1.Columns.Add(WIPRI_PURIC_PURI_ID2);
            dgView1.Columns.Add(itemName2);
            dgView1.Columns.Add(icode2);
            dgView1.Columns.Add(wipno2);
            dgView1.Columns.Add(wipdt2);
            dgView1.Columns.Add(coilnon2);
            dgView1.Columns.Add(batch2);
            dgView1.Columns.Add(grade2);
            dgView1.Columns.Add(width2);
            dgView1.Columns.Add(thick2);
            dgView1.Columns.Add(meter2);
            dgView1.Columns.Add(weight2);
            dgView1.Columns.Add(grossWt2);
            dgView1.Columns.Add(pcs2);
            dgView1.Columns.Add(heat2);
            dgView1.Columns.Add(dimension2);
            dgView1.Columns.Add(remarks2);
            dgView1.Columns.Add(coilnoa2);
            dgView1.Columns.Add(coilnob2);
            dgView1.Columns.Add(coilnoc2);
            dgView1.Columns.Add(digit2);
            dgView1.Columns.Add(stocktype2);
            dgView1.Refresh();
        }
        #endregion

        #region Item Icode
        /// <summary>
        /// Requeries the item names for the current date every time the combo box gains focus. A
        /// changed date therefore shows a fresh list the next time the box is entered.
        /// </summary>
        private void cbBox1_Enter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            DataObject DO = new DataObject();
            try
            {
                // Saved first because clearing the data source and items below wipes the displayed
                // text.
                string cbbox1Name = cbBox1.Text;
                cbBox1.DataSource = null;
                cbBox1.Items.Clear();
                DO.DO_Date11 = dtPicker1.Value;
                // Items are filtered by the picker date, so the choice of item depends on the date
                // being set first.
                System.Data.DataTable itemNames = DataProvider_1Reporting.Get_ItemName_From_wipp_info_With_Date(DO);
                // The empty ItemArray sets no fields, so the row inserted at position 0 gives the
                // list an empty first choice.
                System.Data.DataRow blankRow = itemNames.NewRow();
                blankRow.ItemArray = new object[] { };
                itemNames.Rows.InsertAt(blankRow, 0);
                // DisplayMember is set before DataSource so the names show as soon as the table
                // binds.
                cbBox1.DisplayMember = "ii_name";
                cbBox1.DataSource = itemNames;
                // FOR AFTER LOAD CBOX
                if (!string.IsNullOrEmpty(cbbox1Name))
                {
                    cbBox1.Text = cbbox1Name;
                }
            }
            catch
            {
            }
            // Any failure above is swallowed, and the cursor is reset either way.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills the hidden item code from the chosen name. Clicking button1 moves focus off the
        /// combo box, so this runs before the stock query that reads label2.
        /// </summary>
        private void cbBox1_Leave(object sender, EventArgs e)
        {
            label2.Text = DataProvider_1Reporting.GET_ICode_FROM_IName(cbBox1.Text);
        }

        /// <summary>
        /// Enter acts like Tab and moves focus on, which also fires Leave and sets the item code.
        /// </summary>
        private void cbBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
        #endregion

        #region Click for Adding New Details on Form
        /// <summary>
        /// Locks the number and date once stock is loaded, so the list cannot be numbered or dated
        /// differently from the stock shown. They stay locked until Load_Setting_dgV_Second runs.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ntBox1.Enabled = dtPicker1.Enabled = false;

            LOAD_Dispatch_Details();
        }

        /// <summary>
        /// Replaces the pending grid with stock for the chosen item and date, leaving out any coil
        /// whose key is already in the tracker. It is called again on each button1 click.
        /// </summary>
        private void LOAD_Dispatch_Details()
        {
            this.Cursor = Cursors.WaitCursor;
            DataObject DO = new DataObject();
            try
            {
                // The pending grid is cleared before the query, so a reload loses any earlier
                // rows. Coils already moved stay in dgView1 and in the tracker.
                dgV_Second1.Rows.Clear();
            }
            catch
            {
            }

            // found counts rows actually shown. If every pending coil is already in the list, the
            // "not found" message appears even though the query returned rows.
            int found = 0;
            // Only the date and item code narrow the query. The batch, grade, width, thick, heat
            // and coil filters are all sent empty.
            DO.DO_Date11 = dtPicker1.Value;
            DO.DO_Puri_ICode = label2.Text;
            DO.DO_WIP_Reli_Batch = "";
            DO.DO_WIP_Reli_Grade = "";
            DO.DO_WIP_Reli_Width = "";
            DO.DO_WIP_Reli_Thick = "";
            DO.DO_WIP_Reli_Heat = "";
            DO.DO_WIP_Reli_CoilNoN = "";
            // Assumes the query returns at least one table. A missing table throws here, outside
            // any catch in this method.
            System.Data.DataSet Ds = DataProvider_1Reporting.GET_BalanceDetail_OF_FinishedGoods_FOR_Dispatch(DO);
            if (Ds.Tables[0].Rows.Count > 0)
            {
                // Serial numbers count only the rows shown. For example, if the second of three
                // returned coils is already tracked, the two shown are numbered 1 and 2.
                int I = 1;
                foreach (System.Data.DataRow Dr in Ds.Tables[0].Rows)
                {
                    // A row with a bad date, number or digit value is skipped silently and does
                    // not count toward found.
                    try
                    {
                        // The duplicate key is the five ID cells, each trimmed and joined with "|"
                        // in this order. It must be built exactly as in the tracker add at the end
                        // of LOAD_DispatchPackList_for_Sale and the remove in dgView1_KeyDown.
                        // Otherwise coils already in the packing list reappear in the pending grid
                        // on reload.
                        if (!LBox_ID_Tracker.Items.Contains(Dr["wipri_id"].ToString().Trim() + "|" + Dr["wipri_wipr_id"].ToString().Trim() + "|" + Dr["wipri_puric_id"].ToString().Trim() + "|" + Dr["wipri_puric_pur_id"].ToString().Trim() + "|" + Dr["wipri_puric_puri_id"].ToString().Trim()))
                        {
                            // Values are in pending-grid column order. The date is re-formatted to
                            // the company format, width and thick use the 3-digit format, meter
                            // uses the 2-digit format, and weight is converted using the row's own
                            // digit value.
                            dgV_Second1.Rows.Add(
                                I++
                                , Dr["wipri_id"].ToString()
                                , Dr["wipri_wipr_id"].ToString()
                                , Dr["wipri_puric_id"].ToString()
                                , Dr["wipri_puric_pur_id"].ToString()
                                , Dr["wipri_puric_puri_id"].ToString()
                                , Dr["WIPR_ITEM_NAME"].ToString()
                                , Dr["wipri_icode"].ToString()
                                , Dr["wipri_no"].ToString()
                                , Convert.ToDateTime(Dr["wipri_dt"].ToString()).ToString(TELNOLOR_MDIParent.Coils_Company_Date_Format)
                                , Dr["wipri_coilnon"].ToString()
                                , Dr["wipri_batch"].ToString()
                                , Dr["wipri_grade"].ToString()
                                , Convert.ToDouble(Dr["wipri_width"].ToString()).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_3Digit)
                                , Convert.ToDouble(Dr["wipri_thick"].ToString()).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_3Digit)
                                , Convert.ToDouble(Dr["wipri_mtr"].ToString()).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit)
                                , TELNOLOR_Setting.ItemQuantity_Convert_With_Digit(Convert.ToDouble(Dr["wipri_weight"].ToString()), Convert.ToInt32(Dr["wipri_digit"].ToString()))
                                , Dr["wipri_pcs"].ToString()
                                , Dr["wipri_heatno"].ToString()
                                , Dr["wipri_remarks"].ToString()
                                , Dr["wipri_coilnoa"].ToString()
                                , Dr["wipri_coilnob"].ToString()
                                , Dr["wipri_coilnoc"].ToString()
                                , Dr["wipri_digit"].ToString()
                                , Dr["STOCK_TYPE"].ToString()
                            );
                            found++;
                        }
                    }
                    catch
                    {
                    }
                }
                // Resizing, refresh and focus happen only when the query returned rows, even if
                // every one of them was filtered out.
                dgV_Second1.AutoResizeRows();
                dgV_Second1.Refresh();
                dgV_Second1.Focus();
            }
            this.Cursor = Cursors.Default;
            // Focus returns to the grid after the message, so a new date or item needs focus moved
            // back to those controls by the user.
            if (found == 0)
            {
                MessageBox.Show("Pending Stock not found.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                dgV_Second1.Focus();
            }
        }
        #endregion

        #region Add Details on Avaiable Pack List On Form
        /// <summary>
        /// Double-clicking, pressing Enter in the grid and clicking button2 all move the current
        /// pending row with the same method.
        /// </summary>
        private void dgV_Second1_DoubleClick(object sender, EventArgs e)
        {
            LOAD_DispatchPackList_for_Sale();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            LOAD_DispatchPackList_for_Sale();
        }

        private void dgV_Second1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                LOAD_DispatchPackList_for_Sale();
            }
        }

        /// <summary>
        /// This needs a current row in the pending grid whose cells all hold values; with none it
        /// does nothing. It copies that row into the packing list, adds it to the totals, records
        /// its key and removes it from the pending grid.
        /// </summary>
        private void LOAD_DispatchPackList_for_Sale()
        {
            // With no current row, for example after the last pending row has been moved, nothing
            // happens.
            if (dgV_Second1.CurrentRow == null)
            {
                return;
            }
            // Pending cells 0 to 16 go to the same positions. An empty gross weight is inserted at
            // 17, pcs and heat shift up by one, an empty dimension goes at 20, and the rest shift
            // up by two. The sr value is kept from the pending grid, so packing-list serial
            // numbers can have gaps or repeats across reloads.
            dgView1.Rows.Add(
                          dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[0].Value.ToString() // sr
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[1].Value.ToString() // wipri_id
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[2].Value.ToString() // wipri_wipr_id
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[3].Value.ToString() // wipri_puric_id
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[4].Value.ToString() // wipri_puric_pur_id
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[5].Value.ToString() // wipri_puric_puri_id
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[6].Value.ToString() // itemName
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[7].Value.ToString() // icode
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[8].Value.ToString() // wipno
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[9].Value.ToString() // wipdt
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[10].Value.ToString() // coilnon
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[11].Value.ToString() // batch
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[12].Value.ToString() // grade
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[13].Value.ToString() // width
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[14].Value.ToString() // thick
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[15].Value.ToString() // meter
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[16].Value.ToString() // weight
                        , "" //grossWt
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[17].Value.ToString() // Pcs
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[18].Value.ToString() // heat
                        , "" // dimension
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[19].Value.ToString() // remarks
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[20].Value.ToString() // coilnoa
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[21].Value.ToString() // coilnob
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[22].Value.ToString() // coilnoc
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[23].Value.ToString() // digit
                        , dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[24].Value.ToString() // stocktype
                    );

            dgView1.AutoResizeRows();

            // Totals are added from pending indices, where weight is 16, meter 15 and pcs 17. The
            // labels start as "0.000" from the designer. For example, a weight total of "12.5000"
            // plus a row weight of 3.25 gives 15.75, written back with Coils_StringRoundof_4Digit.
            label8.Text = (Convert.ToDouble(label8.Text) + Convert.ToDouble(dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[16].Value.ToString())).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_4Digit);
            label9.Text = (Convert.ToDouble(label9.Text) + Convert.ToDouble(dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[15].Value.ToString())).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
            label11.Text = (Convert.ToDouble(label11.Text) + Convert.ToDouble(dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[17].Value.ToString())).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_0Digit);
            // FOR LIST BOX-ID TRACKER -Avoid Duplication
            LBox_ID_Tracker.Items.Add(dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[1].Value.ToString().Trim() + "|" + dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[2].Value.ToString().Trim() + "|" + dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[3].Value.ToString().Trim() + "|" + dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[4].Value.ToString().Trim() + "|" + dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[5].Value.ToString().Trim());
            // The row is removed only after its values, totals and key have been read. While it is
            // still present, CurrentRow.Index still refers to it.
            dgV_Second1.Rows.RemoveAt(dgV_Second1.CurrentRow.Index);
            dgV_Second1.Refresh();
        }
        #endregion

        #region Button Ctrl+Delete - Deleting ROW from DataGrid.
        /// <summary>
        /// Removes the current packing-list row after confirmation, takes its key off the tracker
        /// and recomputes every total.
        /// </summary>
        private void dgView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Control || e.KeyCode == Keys.Delete)
            {
                // No is the default button, so pressing Enter on the prompt keeps the row.
                DialogResult answer = MessageBox.Show("Are you sure you want to delete this ROW ?", "Conformation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (answer == DialogResult.Yes)
                {
                    try
                    {
                        // These read dgView1 indices (weight 16, meter 15, pcs 18) and must run
                        // before the row is removed below. The row's coil leaves the tracker, so a
                        // reload shows it as pending again.
                        label8.Text = (Convert.ToDouble(label8.Text) - Convert.ToDouble(dgView1.Rows[dgView1.CurrentRow.Index].Cells[16].Value.ToString())).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_4Digit);
                        label9.Text = (Convert.ToDouble(label9.Text) - Convert.ToDouble(dgView1.Rows[dgView1.CurrentRow.Index].Cells[15].Value.ToString())).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                        label11.Text = (Convert.ToDouble(label11.Text) - Convert.ToDouble(dgView1.Rows[dgView1.CurrentRow.Index].Cells[18].Value.ToString())).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_0Digit);
                        LBox_ID_Tracker.Items.Remove(dgView1.CurrentRow.Cells[1].Value.ToString().Trim() + "|" + dgView1.CurrentRow.Cells[2].Value.ToString().Trim() + "|" + dgView1.CurrentRow.Cells[3].Value.ToString().Trim() + "|" + dgView1.CurrentRow.Cells[4].Value.ToString().Trim() + "|" + dgView1.CurrentRow.Cells[5].Value.ToString().Trim());
                        // After removal, UPDATE_CALCULATION rebuilds all four totals from the
                        // remaining rows, including gross weight, which the subtraction above does
                        // not touch.
                        int i = dgView1.CurrentCell.RowIndex;
                        dgView1.Rows.RemoveAt(i);
                        UPDATE_CALCULATION();
                        dgView1.Refresh();
                    }
                    catch
                    {

                    }
                }
            }
        }
        #endregion

        #region Button Save - Data Save
        /// <summary>
        /// Recomputes all four totals from the packing-list rows instead of adjusting them. Each
        /// cell is summed in its own try, so a blank or non-numeric cell only drops that value. For
        /// example, an empty gross cell adds nothing, and pcs "2.5" fails Convert.ToInt32 and adds
        /// nothing. With no rows, every total becomes zero.
        /// </summary>
        private void UPDATE_CALCULATION()
        {
            double ttl_QT = 0, ttl_MT = 0, ttl_PC = 0, ttl_GR = 0;
            foreach (DataGridViewRow DR in dgView1.Rows)
            {
                try
                {
                    ttl_QT = ttl_QT + Convert.ToDouble(DR.Cells[16].Value.ToString());
                }
                catch
                {
                }
                try
                {
                    ttl_MT = ttl_MT + Convert.ToDouble(DR.Cells[15].Value.ToString());
                }
                catch
                {
                }
                try
                {
                    ttl_PC = ttl_PC + Convert.ToInt32(DR.Cells[18].Value.ToString());
                }
                catch
                {
                }
                try
                {
                    ttl_GR = ttl_GR + Convert.ToDouble(DR.Cells[17].Value.ToString());
                }
                catch
                {
                }
            }
            // Weight and gross use the 4-digit format, meter the 2-digit format and pcs the
            // 0-digit format. These are the same formats the incremental updates use.
            label8.Text = ttl_QT.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_4Digit);
            label9.Text = ttl_MT.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
            label11.Text = ttl_PC.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_0Digit);
            label13.Text = ttl_GR.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_4Digit);
        }

        /// <summary>
        /// Totals are recomputed first, so the check below uses the grid as it stands, not a label
        /// that could have drifted. An empty list totals 0 and gets the error message instead of a
        /// save.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            UPDATE_CALCULATION();
            if (Convert.ToDouble(label8.Text) > 0)
            {
                DATA_SAVE();
            }
            else
            {
                MessageBox.Show("SORRY, Entry not found, Please check & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
        /// ab'c becomes ab''c. A null value becomes an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Collects the list header from the form, queues one INSERT for each qualifying
        /// packing-list row on the DataObject, and sends them in one
        /// Save_SALE_PackingList_Informations call. On success the user either starts a new list on
        /// this form or closes it.
        /// </summary>
        private void DATA_SAVE()
        {
            this.Cursor = Cursors.WaitCursor;
            DataObject DO = new DataObject();
            try
            {
                // The date is saved as the picker's text, which is formatted with the company date
                // format set in Load.
                DO.DO_SALE_Date = dtPicker1.Text;
                DO.DO_SALE_No = ntBox1.Text;
                // "dd/MM/yyyy" gives 10 characters for a four-digit year with a one-character
                // separator, so the start index is 8. The code takes characters 8 and 9 of each
                // date's default ToString(), which follows the current culture, and joins the
                // start pair with the end pair.
                DO.DO_SALE_FYear = TELNOLOR_MDIParent.Coils_Date_Financial_Starting.ToString().Substring(TELNOLOR_MDIParent.Coils_Date_Financial_Starting.ToString("dd/MM/yyyy").Length - 2, 2) + TELNOLOR_MDIParent.Coils_Date_Financial_Ending.ToString().Substring(TELNOLOR_MDIParent.Coils_Date_Financial_Ending.ToString("dd/MM/yyyy").Length - 2, 2);


                // If reading either text box throws, the field is stored as an empty string
                // instead of stopping the save.
                try
                {
                    DO.DO_SALE_Party = ctBox1.Text;
                }
                catch
                {
                    DO.DO_SALE_Party = "";
                }
                try
                {
                    DO.DO_SALE_Remarks = ctBox2.Text;
                }
                catch
                {
                    DO.DO_SALE_Remarks = "";
                }

                // loop numbers only the queued rows, starting at 1. recordCount counts the same
                // rows, so both end one apart.
                int recordCount = 0, loop = 1;
                foreach (DataGridViewRow DR in dgView1.Rows)
                {
                    try
                    {
                        // && binds tighter than ||. A row qualifies if its stock type equals
                        // Coils_StockType_02 and ID 1 is above 0, or if IDs 1 to 5 and the item
                        // code are all above 0. When the first test passes, the others are not
                        // evaluated, so their cells need not be numeric. Any failed conversion
                        // jumps to the catch, and the row is skipped silently.
                        if (DR.Cells[26].Value.ToString() == TELNOLOR_MDIParent.Coils_StockType_02 && Convert.ToInt32(DR.Cells[1].Value.ToString()) > 0 || Convert.ToInt32(DR.Cells[1].Value.ToString()) > 0 && Convert.ToInt32(DR.Cells[2].Value.ToString()) > 0 && Convert.ToInt32(DR.Cells[3].Value.ToString()) > 0 && Convert.ToInt32(DR.Cells[4].Value.ToString()) > 0 && Convert.ToInt32(DR.Cells[5].Value.ToString()) > 0 && Convert.ToInt32(DR.Cells[7].Value.ToString()) > 0)
                        {
                            // One DataObject is reused for every row, so these fields hold only
                            // the current row's values. Each row is kept only through the query
                            // string added below.
                            DO.DO_SItem_Date = dtPicker1.Text;
                            DO.DO_SItem_No = ntBox1.Text;
                            DO.DO_SItem_FYear = TELNOLOR_MDIParent.Coils_Date_Financial_Starting.ToString().Substring(TELNOLOR_MDIParent.Coils_Date_Financial_Starting.ToString("dd/MM/yyyy").Length - 2, 2) + TELNOLOR_MDIParent.Coils_Date_Financial_Ending.ToString().Substring(TELNOLOR_MDIParent.Coils_Date_Financial_Ending.ToString("dd/MM/yyyy").Length - 2, 2);

                            // The IDs are taken by position from cells 1 to 5 and the item code
                            // from cell 7, in the order the pending query filled them.
                            DO.DO_SItem_wipr_id = DR.Cells[1].Value.ToString();
                            DO.DO_SItem_wipri_id = DR.Cells[2].Value.ToString();
                            DO.DO_SItem_puric_id = DR.Cells[3].Value.ToString();
                            DO.DO_SItem_puric_pur_id = DR.Cells[4].Value.ToString();
                            DO.DO_SItem_puric_puri_id = DR.Cells[5].Value.ToString();
                            DO.DO_SItem_ICode = DR.Cells[7].Value.ToString();
                            DO.DO_SItem_coilnon = DR.Cells[10].Value.ToString();
                            DO.DO_SItem_Batch = DR.Cells[11].Value.ToString();
                            DO.DO_SItem_Grade = DR.Cells[12].Value.ToString();
                            DO.DO_SItem_Width = DR.Cells[13].Value.ToString();
                            DO.DO_SItem_Thick = DR.Cells[14].Value.ToString();
                            DO.DO_SItem_Meter = DR.Cells[15].Value.ToString();

                            // Weight is re-formatted with 4 digits. A non-numeric cell stores "0".
                            try
                            {
                                DO.DO_SItem_Weight = Convert.ToDouble(DR.Cells[16].Value.ToString()).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_4Digit);
                            }
                            catch
                            {
                                DO.DO_SItem_Weight = "0";
                            }

                            try
                            {
                                DO.DO_SItem_GrossWt = Convert.ToDouble(DR.Cells[17].Value.ToString()).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_4Digit);
                            }
                            catch
                            {
                                DO.DO_SItem_GrossWt = "0";
                            }

                            // Pcs must parse as a whole number. Otherwise "0" is stored.
                            try
                            {
                                DO.DO_SItem_PCS = (Convert.ToInt32(DR.Cells[18].Value.ToString())).ToString();
                            }
                            catch
                            {
                                DO.DO_SItem_PCS = "0";
                            }

                            DO.DO_SItem_HeatNo = DR.Cells[19].Value.ToString();

                            // The catch covers a cell whose Value is null. An empty cell already
                            // gives "".
                            try
                            {
                                DO.DO_SItem_Dimension = DR.Cells[20].Value.ToString();
                            }
                            catch
                            {
                                DO.DO_SItem_Dimension = "";
                            }

                            DO.DO_SItem_Remarks = DR.Cells[21].Value.ToString();

                            // Stock type is stored as a code: "2" when the cell text equals
                            // Coils_StockType_02 and "1" for any other text.
                            if (DR.Cells[26].Value.ToString() == TELNOLOR_MDIParent.Coils_StockType_02)
                                DO.DO_SItem_StockType = "2";
                            else
                                DO.DO_SItem_StockType = "1";

                            DO.DO_SItem_coilnoa = DR.Cells[22].Value.ToString();
                            DO.DO_SItem_coilnob = DR.Cells[23].Value.ToString();
                            DO.DO_SItem_coilnoc = DR.Cells[24].Value.ToString();
                            DO.DO_SItem_Digit = DR.Cells[25].Value.ToString();

                            // The values follow the column list order. loop++ uses the current
                            // value and then increments it, so the first queued row gets serial 1.
                            // The list date goes through YYYYmmDD, and both the new and modified
                            // timestamps come from GetCD_MMddyyyyTime at queue time.
                            DO.StringQueries1.Add("INSERT INTO dpl_item (dpli_srno, dpli_dt, dpli_no, dpli_fy, dpli_icode, dpli_wipri_id,  dpli_wipri_wipr_id, dpli_wipri_puric_id, dpli_wipri_puric_pur_id, dpli_wipri_puric_puri_id,  dpli_coilnoa, dpli_coilnob, dpli_coilnoc, dpli_coilnon, dpli_batch, dpli_grade, dpli_width, dpli_thick, dpli_meter,  dpli_weight, dpli_gross, dpli_digit, dpli_pcs, dpli_heatno, dpli_dimension, dpli_remarks, dpli_stock_type, dpli_new_dt,  dpli_mod_dt, dpli_uid, dpli_dpl_id ) VALUES ('" + loop++ + "', '" + TELNOLOR_Setting.YYYYmmDD(DO.DO_SItem_Date.ToString()) + "', '" + SqlText(DO.DO_SItem_No) + "', '" + SqlText(DO.DO_SItem_FYear) + "', '" + SqlText(DO.DO_SItem_ICode) + "', '" + SqlText(DO.DO_SItem_wipr_id) + "', '" + SqlText(DO.DO_SItem_wipri_id) + "', '" + SqlText(DO.DO_SItem_puric_id) + "', '" + SqlText(DO.DO_SItem_puric_pur_id) + "', '" + SqlText(DO.DO_SItem_puric_puri_id) + "', '" + SqlText(DO.DO_SItem_coilnoa) + "', '" + SqlText(DO.DO_SItem_coilnob) + "', '" + SqlText(DO.DO_SItem_coilnoc) + "', '" + SqlText(DO.DO_SItem_coilnon) + "', '" + SqlText(DO.DO_SItem_Batch) + "', '" + SqlText(DO.DO_SItem_Grade) + "', '" + SqlText(DO.DO_SItem_Width) + "', '" + SqlText(DO.DO_SItem_Thick) + "', '" + SqlText(DO.DO_SItem_Meter) + "', '" + SqlText(DO.DO_SItem_Weight) + "', '" + SqlText(DO.DO_SItem_GrossWt) + "', '" + SqlText(DO.DO_SItem_Digit) + "', '" + SqlText(DO.DO_SItem_PCS) + "', '" + SqlText(DO.DO_SItem_HeatNo) + "', '" + SqlText(DO.DO_SItem_Dimension) + "', '" + SqlText(DO.DO_SItem_Remarks) + "', '" + SqlText(DO.DO_SItem_StockType) + "', '" + TELNOLOR_Setting.GetCD_MMddyyyyTime() + "', '" + TELNOLOR_Setting.GetCD_MMddyyyyTime() + "', '" + TELNOLOR_MDIParent.Coils_User_Code + "', '");


                            // recordCount counts the rows queued for insert. With zero, nothing is
                            // sent and "Details not match" is shown instead.
                            recordCount++;
                        }
                    }
                    catch
                    {
                    }
                }

                // Nothing is sent when no row qualified, even if the totals were above zero.
                if (recordCount > 0)
                {
                    // Returns error text, and an empty or null string means the save succeeded.
                    // All queued rows travel in this single call.
                    string saveError = DataProvider_Insert.Save_SALE_PackingList_Informations(DO);

                    this.Cursor = Cursors.Default;
                    if (string.IsNullOrEmpty(saveError))
                    {
                        // The success message is in English and Hindi and shows the number of
                        // queued rows in both.
                        DialogResult answer = MessageBox.Show("Your " + recordCount + " records have been successfully SAVED...! \nDo you want to add more new records ? \n\nआपके " + recordCount + " रिकॉर्ड सफलतापूर्वक सहेज लिए गए हैं...! \nक्या आप और नए रिकॉर्ड जोड़ना चाहते हैं ?", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (answer == DialogResult.Yes)
                        {
                            // Answering Yes rebuilds both grids and the tracker, fetches the next
                            // list number and zeroes the totals, so a new list can start on the
                            // same form.
                            Load_Setting_dgV_Second();
                            // After the rebuild the packing list is empty, so this sets every
                            // total label to zero in its format.
                            UPDATE_CALCULATION();
                            ntBox1.Focus();
                        }
                        else
                        {
                            // No closes the form, and the disposal below releases its components.
                            this.Close();
                        }
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("SORRY, Record not save, Please check & try again. \n\n Error as under : \n" + saveError, TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Details not match, Please check & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown outside the per-row try, including from the save call,
                // and shows the exception message.
                this.Cursor = Cursors.Default;
                MessageBox.Show("Catch Error" + ex.Message, TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region UPDATE - dgView1 Calculation & Cell Hilights
        /// <summary>
        /// Together with CellValidated, keeps the gross total in label13 in step with edits, using
        /// CurrentCell rather than the event's column index. On entry the gross cell is normalised
        /// and its value subtracted. On validation the new value is added back. For example, with
        /// label13 at 10.0000 and a cell of 2, entering the cell gives 8.0000, and typing 3.5 gives
        /// 11.5000 once it validates.
        /// </summary>
        private void dgView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                switch (dgView1.CurrentCell.ColumnIndex)
                {
                    case 17: //17-GrossWt
                        try
                        {
                            dgView1.CurrentRow.Cells[17].Value = Convert.ToDouble(dgView1.CurrentRow.Cells[17].Value).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_4Digit);
                        }
                        catch
                        {
                            // A blank or non-numeric cell becomes "0.0000", so the subtraction
                            // below removes zero.
                            dgView1.CurrentRow.Cells[17].Value = "0.0000";
                        }
                        label13.Text = (Convert.ToDouble(label13.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[17].Value)).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_4Digit);
                        break;
                    // No action is taken for the dimension column or any other column.
                    case 20: //20-Dimentions
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds the validated gross value back into label13. If the value does not parse, the cell
        /// is reset to "0.0000" and nothing is added.
        /// </summary>
        private void dgView1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                switch (dgView1.CurrentCell.ColumnIndex)
                {
                    case 17: //17-GrossWt
                        try
                        {
                            dgView1.CurrentRow.Cells[17].Value = Convert.ToDouble(dgView1.CurrentRow.Cells[17].Value).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_4Digit);
                            label13.Text = (Convert.ToDouble(label13.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[17].Value)).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_4Digit);
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[17].Value = "0.0000";
                        }
                        break;
                    case 20: //20-Dimentions
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
        }

        // Data Error Exception Handling
        private void dgView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancel is set only when the failing cell holds DBNull. Other data errors keep the
            // event arguments as raised.
            if(dgView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == DBNull.Value)
            {
                e.Cancel = true;
            }
        }
        #endregion

        /// <summary>
        /// Standard designer disposal: the components container is disposed only when disposing is
        /// true, and the base Form then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout and event wiring. The grid edit and selection settings made
        /// here are replaced in Load_Setting_dgV_Second, which runs afterwards from the Load event.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dispatch_AddMod));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.panel4 = new Panel();
            this.ntBox1 = new SSTools.NTBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.ctBox1 = new SSTools.CTBox();
            this.cbBox1 = new SSTools.CBBox();
            this.button2 = new Button();
            this.button1 = new Button();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label1 = new Label();
            this.dtPicker1 = new SSTools.DTPicker();
            this.dgV_Second1 = new SSTools.DGV_Second();
            this.ctBox2 = new SSTools.CTBox();
            this.label5 = new Label();
            this.panel3 = new Panel();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.button3 = new Button();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.dgView1 = new SSTools.DGView();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgV_Second1)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = SystemColors.HotTrack;
            this.panel4.Controls.Add(this.ntBox1);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.ctBox1);
            this.panel4.Controls.Add(this.cbBox1);
            this.panel4.Controls.Add(this.button2);
            this.panel4.Controls.Add(this.button1);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.dtPicker1);
            this.panel4.Controls.Add(this.dgV_Second1);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(1344, 384);
            this.panel4.TabIndex = 270;
            // 
            // ntBox1
            // 
            this.ntBox1.AllowSpace = false;
            this.ntBox1.BackColor = Color.White;
            this.ntBox1.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ntBox1.Location = new Point(133, 5);
            this.ntBox1.Name = "ntBox1";
            this.ntBox1.Size = new Size(99, 24);
            this.ntBox1.TabIndex = 201;
            this.ntBox1.TextAlign = HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.BackColor = Color.White;
            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(1055, 19);
            this.label2.Name = "label2";
            this.label2.Size = new Size(11, 24);
            this.label2.TabIndex = 219;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = SystemColors.Window;
            this.label3.Location = new Point(9, 7);
            this.label3.Name = "label3";
            this.label3.Size = new Size(126, 20);
            this.label3.TabIndex = 218;
            this.label3.Text = "Packing List  No.";
            // 
            // ctBox1
            // 
            this.ctBox1.BackColor = Color.White;
            this.ctBox1.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctBox1.Location = new Point(133, 33);
            this.ctBox1.MaxLength = 100;
            this.ctBox1.Name = "ctBox1";
            this.ctBox1.Size = new Size(262, 24);
            this.ctBox1.TabIndex = 205;
            // 
            // cbBox1
            // 
            this.cbBox1.BackColor = Color.White;
            this.cbBox1.DropDownWidth = 11;
            this.cbBox1.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbBox1.FormattingEnabled = true;
            this.cbBox1.Location = new Point(629, 18);
            this.cbBox1.Name = "cbBox1";
            this.cbBox1.Size = new Size(420, 26);
            this.cbBox1.TabIndex = 217;
            this.cbBox1.Enter += new EventHandler(this.cbBox1_Enter);
            this.cbBox1.KeyDown += new KeyEventHandler(this.cbBox1_KeyDown);
            this.cbBox1.Leave += new EventHandler(this.cbBox1_Leave);
            // 
            // button2
            // 
            this.button2.BackgroundImage = ((Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.BackgroundImageLayout = ImageLayout.Stretch;
            this.button2.Location = new Point(1214, 337);
            this.button2.Name = "button2";
            this.button2.Size = new Size(127, 44);
            this.button2.TabIndex = 215;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = ImageLayout.Stretch;
            this.button1.Location = new Point(1213, 5);
            this.button1.Name = "button1";
            this.button1.Size = new Size(127, 52);
            this.button1.TabIndex = 214;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = SystemColors.Window;
            this.label6.Location = new Point(536, 21);
            this.label6.Name = "label6";
            this.label6.Size = new Size(87, 20);
            this.label6.TabIndex = 213;
            this.label6.Text = "Item Name";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = SystemColors.Window;
            this.label4.Location = new Point(44, 35);
            this.label4.Name = "label4";
            this.label4.Size = new Size(91, 20);
            this.label4.TabIndex = 210;
            this.label4.Text = "Party Name";
            // 
            // label1
            // 
            this.label1.BackColor = Color.White;
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(11, 24);
            this.label1.TabIndex = 202;
            // 
            // dtPicker1
            // 
            this.dtPicker1.BackColor = Color.White;
            this.dtPicker1.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtPicker1.Location = new Point(238, 5);
            this.dtPicker1.Name = "dtPicker1";
            this.dtPicker1.Size = new Size(157, 24);
            this.dtPicker1.TabIndex = 200;
            // 
            // dgV_Second1
            // 
            this.dgV_Second1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.LightYellow;
            this.dgV_Second1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgV_Second1.BackgroundColor = Color.White;
            this.dgV_Second1.BorderStyle = BorderStyle.Fixed3D;
            this.dgV_Second1.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.dgV_Second1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.Blue;
            dataGridViewCellStyle2.SelectionForeColor = Color.White;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgV_Second1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgV_Second1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgV_Second1.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgV_Second1.Location = new Point(3, 61);
            this.dgV_Second1.Name = "dgV_Second1";
            this.dgV_Second1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgV_Second1.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = Color.White;
            this.dgV_Second1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgV_Second1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgV_Second1.Size = new Size(1338, 275);
            this.dgV_Second1.TabIndex = 104;
            this.dgV_Second1.DoubleClick += new EventHandler(this.dgV_Second1_DoubleClick);
            this.dgV_Second1.KeyDown += new KeyEventHandler(this.dgV_Second1_KeyDown);
            // 
            // ctBox2
            // 
            this.ctBox2.BackColor = Color.White;
            this.ctBox2.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctBox2.Location = new Point(724, 182);
            this.ctBox2.MaxLength = 100;
            this.ctBox2.Name = "ctBox2";
            this.ctBox2.Size = new Size(488, 24);
            this.ctBox2.TabIndex = 207;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = SystemColors.Window;
            this.label5.Location = new Point(644, 184);
            this.label5.Name = "label5";
            this.label5.Size = new Size(73, 20);
            this.label5.TabIndex = 211;
            this.label5.Text = "Remarks";
            // 
            // panel3
            // 
            this.panel3.BackColor = SystemColors.MenuHighlight;
            this.panel3.Controls.Add(this.dgView1);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.ctBox2);
            this.panel3.Controls.Add(this.button3);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 387);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1344, 214);
            this.panel3.TabIndex = 271;
            // 
            // label11
            // 
            this.label11.BackColor = Color.White;
            this.label11.BorderStyle = BorderStyle.FixedSingle;
            this.label11.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(533, 181);
            this.label11.Name = "label11";
            this.label11.Size = new Size(102, 26);
            this.label11.TabIndex = 215;
            this.label11.Text = "0.000";
            this.label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = SystemColors.Window;
            this.label12.Location = new Point(502, 184);
            this.label12.Name = "label12";
            this.label12.Size = new Size(35, 20);
            this.label12.TabIndex = 214;
            this.label12.Text = "Pcs";
            // 
            // label9
            // 
            this.label9.BackColor = Color.White;
            this.label9.BorderStyle = BorderStyle.FixedSingle;
            this.label9.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(391, 181);
            this.label9.Name = "label9";
            this.label9.Size = new Size(102, 26);
            this.label9.TabIndex = 213;
            this.label9.Text = "0.000";
            this.label9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = SystemColors.Window;
            this.label10.Location = new Point(342, 184);
            this.label10.Name = "label10";
            this.label10.Size = new Size(50, 20);
            this.label10.TabIndex = 212;
            this.label10.Text = "Meter";
            // 
            // button3
            // 
            this.button3.BackgroundImage = ((Image)(resources.GetObject("button3.BackgroundImage")));
            this.button3.BackgroundImageLayout = ImageLayout.Stretch;
            this.button3.Location = new Point(1216, 176);
            this.button3.Name = "button3";
            this.button3.Size = new Size(127, 37);
            this.button3.TabIndex = 108;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // label8
            // 
            this.label8.BackColor = Color.White;
            this.label8.BorderStyle = BorderStyle.FixedSingle;
            this.label8.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(54, 181);
            this.label8.Name = "label8";
            this.label8.Size = new Size(102, 26);
            this.label8.TabIndex = 107;
            this.label8.Text = "0.000";
            this.label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = SystemColors.Window;
            this.label7.Location = new Point(-2, 184);
            this.label7.Name = "label7";
            this.label7.Size = new Size(59, 20);
            this.label7.TabIndex = 106;
            this.label7.Text = "Weight";
            // 
            // label13
            // 
            this.label13.BackColor = Color.White;
            this.label13.BorderStyle = BorderStyle.FixedSingle;
            this.label13.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(232, 181);
            this.label13.Name = "label13";
            this.label13.Size = new Size(102, 26);
            this.label13.TabIndex = 217;
            this.label13.Text = "0.000";
            this.label13.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = SystemColors.Window;
            this.label14.Location = new Point(158, 184);
            this.label14.Name = "label14";
            this.label14.Size = new Size(72, 20);
            this.label14.TabIndex = 216;
            this.label14.Text = "GrossWt";
            // 
            // dgView1
            // 
            this.dgView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = Color.LightCyan;
            this.dgView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgView1.BackgroundColor = Color.DeepSkyBlue;
            this.dgView1.BorderStyle = BorderStyle.Fixed3D;
            this.dgView1.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.dgView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = Color.AliceBlue;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = Color.DarkBlue;
            dataGridViewCellStyle5.SelectionForeColor = Color.White;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.dgView1.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgView1.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgView1.Location = new Point(-2, 0);
            this.dgView1.Name = "dgView1";
            this.dgView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgView1.RowHeadersVisible = false;
            dataGridViewCellStyle6.BackColor = Color.White;
            this.dgView1.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgView1.Size = new Size(1344, 175);
            this.dgView1.TabIndex = 218;
            this.dgView1.CellEnter += new DataGridViewCellEventHandler(this.dgView1_CellEnter);
            this.dgView1.CellValidated += new DataGridViewCellEventHandler(this.dgView1_CellValidated);
            this.dgView1.DataError += new DataGridViewDataErrorEventHandler(this.dgView1_DataError);
            this.dgView1.KeyDown += new KeyEventHandler(this.dgView1_KeyDown);
            // 
            // Dispatch_AddMod
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1344, 601);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Name = "Dispatch_AddMod";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Dispatch_AddMod_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgV_Second1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
