/*
 * Builds the column layouts of three grids and handles two input events. The first grid is an
 * editable coil grid of 20 columns. The second is a hidden grid with the same 20 columns, matched
 * by position. The third is a purchase-order line grid that only code can edit. Five ID columns in
 * the first and third grids show only when TELNOLOR_MDIParent.Coils_User_Code is 1. Each loader
 * unbinds, clears and rebuilds its grid, so any code that fills rows must run after the loader; a
 * later call wipes those rows. The handlers stop a duplicate entry number in add mode and reload
 * the party combo for the chosen date each time the combo gains focus.
 */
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
        /// Rebuilds the editable coil grid dgV_Second1 and its hidden twin dgV_Second2 from
        /// scratch. Any rows either grid held are lost, and SaleItems_SRNo2 starts again at zero.
        /// Calling it again gives the same layout, because the columns are cleared first rather
        /// than added twice.
        /// </summary>
        void Load_Setting_dgV_Second()
        {
            // Set back to zero on every rebuild, so it starts over together with the emptied grid
            // rather than carrying on from rows that no longer exist.
            SaleItems_SRNo2 = 0;
            // With EditOnEnter, a cell goes into edit mode as soon as it gets focus, so the user
            // can type straight away without pressing F2 or double-clicking.
            this.dgV_Second1.EditMode = DataGridViewEditMode.EditOnEnter;
            // Both properties get false: the chained assignment passes ReadOnly's new value on to
            // AllowUserToAddRows. The grid is editable, but it has no blank new-row line, so rows
            // appear only when code adds them.
            this.dgV_Second1.AllowUserToAddRows = this.dgV_Second1.ReadOnly = false;
            // Unbinding has to come before the clears. Rows.Clear on a data-bound DataGridView
            // throws InvalidOperationException, so skipping this line would break the rebuild
            // whenever a DataSource had been set earlier.
            this.dgV_Second1.DataSource = null;
            this.dgV_Second1.Columns.Clear();
            this.dgV_Second1.Rows.Clear();
            // Column positions come from the order of the Columns.Add calls further down, not from
            // this declaration order. For example, col_CoilCode ends up at index 15, after col_Qty.
            DataGridViewTextBoxColumn col_SR = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_iSrNo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_iCode = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Batch = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_HRC = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Heat = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Pallet = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Grade = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Finish = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_EDGE = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Quality = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Width = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Thickness = new DataGridViewTextBoxColumn();

            // These three ID columns are declared here but added after Coil Code, at indexes 16,
            // 17 and 18, between Coil Code and Remarks.
            DataGridViewTextBoxColumn col_PO_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_POi_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_POic_ID = new DataGridViewTextBoxColumn();

            DataGridViewTextBoxColumn col_SlitSize = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Qty = new DataGridViewTextBoxColumn();
            
            // 
            // col_SR
            // 
            col_SR.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_SR.HeaderText = "SR.";
            col_SR.ReadOnly = true;
            col_SR.Width = 40;
            col_SR.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // With user code 1, the five ID columns get headers, widths and centred text. With any
            // other value they are only hidden. They are added to the grid in both cases, so every
            // index-based access to later columns, such as Batch at 3 or Qty at 14, stays the same
            // whichever way the branch goes.
            if (TELNOLOR_MDIParent.Coils_User_Code == 1)
            {
                // 
                // col_iSrNo
                // 
                col_iSrNo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col_iSrNo.HeaderText = "iSrNo";
                col_iSrNo.Width = 100;
                col_iSrNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // 
                // col_iCode
                // 
                col_iCode.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col_iCode.HeaderText = "iCode";
                col_iCode.Width = 100;
                col_iCode.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // 
                // col_PO_ID
                // 
                col_PO_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col_PO_ID.HeaderText = "PO_ID";
                col_PO_ID.Width = 100;
                col_PO_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // 
                // col_POi_ID
                // 
                col_POi_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col_POi_ID.HeaderText = "POi_ID";
                col_POi_ID.Width = 100;
                col_POi_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // 
                // col_POic_ID
                // 
                col_POic_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col_POic_ID.HeaderText = "POic_ID";
                col_POic_ID.Width = 100;
                col_POic_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            }
            else
            {
                // 
                // col_iSrNo
                // 
                col_iSrNo.Visible = false;
                // 
                // col_iCode
                // 
                col_iCode.Visible = false;
                // 
                // col_PO_ID
                // 
                col_PO_ID.Visible = false;
                // 
                // col_POi_ID
                // 
                col_POi_ID.Visible = false;
                // 
                // col_POic_ID
                // 
                col_POic_ID.Visible = false;
            }            
            // 
            // col_Batch
            // 
            col_Batch.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_Batch.HeaderText = "Batch No";
            col_Batch.Width = 95;
            col_Batch.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // col_HRC
            // 
            col_HRC.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_HRC.HeaderText = "HRC/Plate";
            col_HRC.Width = 95;
            col_HRC.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // col_Heat
            // 
            col_Heat.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_Heat.HeaderText = "Heat No";
            col_Heat.Width = 95;
            col_Heat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // col_Pallet
            // 
            col_Pallet.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_Pallet.HeaderText = "Pallet";
            col_Pallet.Width = 110;
            col_Pallet.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // col_Grade
            // 
            col_Grade.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_Grade.HeaderText = "Grade";
            col_Grade.Width = 110;
            col_Grade.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // col_Finish
            // 
            col_Finish.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_Finish.HeaderText = "Finish";
            col_Finish.Width = 95;
            col_Finish.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // col_EDGE
            // 
            col_EDGE.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_EDGE.HeaderText = "EDGE";
            col_EDGE.Width = 95;
            col_EDGE.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // col_Quality
            // 
            col_Quality.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_Quality.HeaderText = "Quality";
            // Quality is the only column in this grid with an input cap. The cell editor stops
            // accepting characters after 20, which limits what can be typed but not what code
            // writes into the cell.
            col_Quality.MaxInputLength = 20;
            col_Quality.Width = 95;
            col_Quality.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // col_Width
            // 
            col_Width.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_Width.HeaderText = "Width";
            col_Width.Width = 95;
            col_Width.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // 
            // col_Thickness
            // 
            col_Thickness.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_Thickness.HeaderText = "Thickness";
            col_Thickness.Width = 95;
            col_Thickness.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // 
            // col_SlitSize
            // 
            col_SlitSize.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_SlitSize.HeaderText = "Slit Size";
            col_SlitSize.Width = 95;
            col_SlitSize.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // col_Qty
            // 
            col_Qty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The asterisks are part of the header text itself. The Qty column of dgV_Second3 uses
            // the same header.
            col_Qty.HeaderText = "**Qty.";
            col_Qty.Width = 95;
            col_Qty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // 
            // col_CoilCode
            // 
            DataGridViewTextBoxColumn col_CoilCode = new DataGridViewTextBoxColumn();
            // Coil Code uses right alignment for both header and cells, like the numeric Width,
            // Thickness and Qty columns, even though it is a text column.
            col_CoilCode.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_CoilCode.HeaderText = "Coil Code";
            col_CoilCode.Width = 100;
            col_CoilCode.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Remarks is added last, so it sits at index 19. At 150 it is the widest column in
            // this grid.
            DataGridViewTextBoxColumn col_Remarks = new DataGridViewTextBoxColumn();
            col_Remarks.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_Remarks.HeaderText = "Remarks";
            col_Remarks.Width = 150;
            col_Remarks.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            
            // The order of these calls fixes each column's index. SR is 0, iSrNo 1, iCode 2, Batch
            // 3, HRC 4, Heat 5, Pallet 6, Grade 7, Finish 8, EDGE 9, Quality 10, Width 11,
            // Thickness 12, Slit Size 13, Qty 14, then the three IDs at 16 to 18 and Remarks at
            // 19. Moving a call shifts every index after it.
            this.dgV_Second1.Columns.Add(col_SR);
            this.dgV_Second1.Columns.Add(col_iSrNo);
            this.dgV_Second1.Columns.Add(col_iCode);
            this.dgV_Second1.Columns.Add(col_Batch);
            this.dgV_Second1.Columns.Add(col_HRC);
            this.dgV_Second1.Columns.Add(col_Heat);

            this.dgV_Second1.Columns.Add(col_Pallet);
            this.dgV_Second1.Columns.Add(col_Grade);
            this.dgV_Second1.Columns.Add(col_Finish);
            this.dgV_Second1.Columns.Add(col_EDGE);
            this.dgV_Second1.Columns.Add(col_Quality);
            this.dgV_Second1.Columns.Add(col_Width);
            this.dgV_Second1.Columns.Add(col_Thickness);
            this.dgV_Second1.Columns.Add(col_SlitSize);
            this.dgV_Second1.Columns.Add(col_Qty);
            this.dgV_Second1.Columns.Add(col_CoilCode);
            this.dgV_Second1.Columns.Add(col_PO_ID);
            this.dgV_Second1.Columns.Add(col_POi_ID);
            this.dgV_Second1.Columns.Add(col_POic_ID);
            this.dgV_Second1.Columns.Add(col_Remarks);

            // Repaints the grid once, after all twenty columns are in place, rather than once for
            // each column.
            this.dgV_Second1.Refresh();

            #region "dgV_Second2"

            // EditProgrammatically means cells open for editing only when code calls BeginEdit.
            // Code can still write values straight into the cells.
            this.dgV_Second2.EditMode = DataGridViewEditMode.EditProgrammatically;
            // The chained assignment sets both to false. The grid is never shown, and without the
            // new-row placeholder its Rows.Count equals exactly the rows that code has added.
            this.dgV_Second2.Visible = this.dgV_Second2.AllowUserToAddRows = false;
            // As with the coil grid, the DataSource is cleared first so that Rows.Clear does not
            // throw on a bound grid.
            this.dgV_Second2.DataSource = null;
            this.dgV_Second2.Columns.Clear();
            this.dgV_Second2.Rows.Clear();
            // The twenty columns have no header text, so they are reached only by position. They
            // copy the coil grid's columns in the same order, copy_SR at index 0 through
            // copy_Remarks at index 19.
            DataGridViewTextBoxColumn copy_SR = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_iSrNo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_iCode = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_Batch = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_HRC = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_Heat = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_Pallet = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_Grade = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_Finish = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_EDGE = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_Quality = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_Width = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_Thickness = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_SlitSize = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_Qty = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_CoilCode = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_PO_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_POi_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_POic_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn copy_Remarks = new DataGridViewTextBoxColumn();

            // Every column except copy_Grade is hidden. Even copy_Grade never shows on screen while
            // the grid itself stays invisible.
            copy_SR.Visible = false;
            copy_iSrNo.Visible = false;
            copy_iCode.Visible = false;
            copy_Batch.Visible = false;
            copy_HRC.Visible = false;
            copy_Heat.Visible = false;
            copy_Pallet.Visible = false;
            copy_Finish.Visible = false;
            copy_EDGE.Visible = false;
            copy_Quality.Visible = false;
            copy_Width.Visible = false;
            copy_Thickness.Visible = false;
            copy_SlitSize.Visible = false;
            copy_Qty.Visible = false;
            copy_CoilCode.Visible = false;
            copy_PO_ID.Visible = false;
            copy_POi_ID.Visible = false;
            copy_POic_ID.Visible = false;
            copy_Remarks.Visible = false;

            // The Add order here matches the coil grid's one for one. Index 7 is Grade and index
            // 14 is Qty in both grids. Any index-based copy between the two grids relies on this,
            // so reordering one list without the other would put values in the wrong fields.
            this.dgV_Second2.Columns.Add(copy_SR);
            this.dgV_Second2.Columns.Add(copy_iSrNo);
            this.dgV_Second2.Columns.Add(copy_iCode);
            this.dgV_Second2.Columns.Add(copy_Batch);
            this.dgV_Second2.Columns.Add(copy_HRC);
            this.dgV_Second2.Columns.Add(copy_Heat);
            this.dgV_Second2.Columns.Add(copy_Pallet);
            this.dgV_Second2.Columns.Add(copy_Grade);
            this.dgV_Second2.Columns.Add(copy_Finish);
            this.dgV_Second2.Columns.Add(copy_EDGE);
            this.dgV_Second2.Columns.Add(copy_Quality);
            this.dgV_Second2.Columns.Add(copy_Width);
            this.dgV_Second2.Columns.Add(copy_Thickness);
            this.dgV_Second2.Columns.Add(copy_SlitSize);
            this.dgV_Second2.Columns.Add(copy_Qty);
            this.dgV_Second2.Columns.Add(copy_CoilCode);
            this.dgV_Second2.Columns.Add(copy_PO_ID);
            this.dgV_Second2.Columns.Add(copy_POi_ID);
            this.dgV_Second2.Columns.Add(copy_POic_ID);
            this.dgV_Second2.Columns.Add(copy_Remarks);
            // Repaints the hidden grid once after its columns are added. Because Visible is false,
            // nothing appears on screen.
            this.dgV_Second2.Refresh();

            #endregion

        }

        /// <summary>
        /// Rebuilds dgV_Second3, a 14-column grid of purchase-order lines, and clears any rows it
        /// held. Its column indexes differ from the coil grid's. Quality is 6 here but 10 there,
        /// Width 7 against 11, and Qty 10 against 14. Values moved between the grids by index need
        /// this mapping, not matching positions.
        /// </summary>
        void Load_Setting_dgV_Second3()
        {
            // Clicking any cell selects the whole row.
            this.dgV_Second3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The grid is not read-only, but with EditProgrammatically set on the next line the
            // user still cannot start an edit by typing or clicking. Only code that calls
            // BeginEdit, or writes to cells directly, changes values.
            this.dgV_Second3.ReadOnly = false;
            this.dgV_Second3.EditMode = DataGridViewEditMode.EditProgrammatically;
            // The chained assignment sets both to false, so the user can neither add a row nor
            // delete one with the Delete key. The row set is whatever code puts in.
            this.dgV_Second3.AllowUserToAddRows = this.dgV_Second3.AllowUserToDeleteRows = false;
            // Unbound first for the same reason as the other grids: Rows.Clear throws while a
            // DataSource is set.
            this.dgV_Second3.DataSource = null;
            this.dgV_Second3.Columns.Clear();
            this.dgV_Second3.Rows.Clear();

            DataGridViewTextBoxColumn col_SR = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_iSrNo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_IName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_iCode = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_PONo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_PODate = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Quality = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Width = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Thickness = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_SlitSize = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Qty = new DataGridViewTextBoxColumn();
            
            DataGridViewTextBoxColumn col_PO_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_POi_ID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_POic_ID = new DataGridViewTextBoxColumn();



            // 
            // col_SR
            // 
            col_SR.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_SR.HeaderText = "SR.";
            col_SR.ReadOnly = true;
            col_SR.Width = 40;
            col_SR.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // 
            // col_IName
            // 
            col_IName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Item Name is hidden and read-only whatever the user code is. It still sits at index
            // 2, which keeps iCode at 3 and every later column at a fixed index.
            col_IName.HeaderText = "Item Name";
            col_IName.Visible = false;
            col_IName.ReadOnly = true;
            col_IName.Width = 200;
            col_IName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // The same rule as the coil grid: with user code 1 the five ID columns are shown with
            // headers, and with any other value they stay in the grid but hidden. Their indexes
            // are 1, 3, 11, 12 and 13 either way.
            if (TELNOLOR_MDIParent.Coils_User_Code == 1)
            {
                // 
                // col_iSrNo
                // 
                col_iSrNo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col_iSrNo.HeaderText = "iSrNo";
                col_iSrNo.Width = 100;
                col_iSrNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // 
                // col_iCode
                // 
                col_iCode.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col_iCode.HeaderText = "iCode";
                col_iCode.Width = 100;
                col_iCode.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // 
                // col_PO_ID
                // 
                col_PO_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col_PO_ID.HeaderText = "PO_ID";
                col_PO_ID.Width = 100;
                col_PO_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // 
                // col_POi_ID
                // 
                col_POi_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col_POi_ID.HeaderText = "POi_ID";
                col_POi_ID.Width = 100;
                col_POi_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // 
                // col_POic_ID
                // 
                col_POic_ID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col_POic_ID.HeaderText = "POic_ID";
                col_POic_ID.Width = 100;
                col_POic_ID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            }
            else
            {
                // 
                // col_iSrNo
                // 
                col_iSrNo.Visible = false;
                // 
                // col_iCode
                // 
                col_iCode.Visible = false;
                // 
                // col_PO_ID
                // 
                col_PO_ID.Visible = false;
                // 
                // col_POi_ID
                // 
                col_POi_ID.Visible = false;
                // 
                // col_POic_ID
                // 
                col_POic_ID.Visible = false;
            }            
            // 
            // col_PONo
            // 
            col_PONo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_PONo.HeaderText = "PO No";
            col_PONo.Width = 100;
            col_PONo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // col_PODate
            // 
            col_PODate.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // PO Date is a plain text column. No Format is set, so a value shows exactly as the
            // cell's content converts to text.
            col_PODate.HeaderText = "PO Date";
            col_PODate.Width = 100;
            col_PODate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // col_Quality
            // 
            col_Quality.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_Quality.HeaderText = "Quality";
            col_Quality.Width = 100;
            col_Quality.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;            
            // 
            // col_Width
            // 
            col_Width.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_Width.HeaderText = "Width";
            col_Width.Width = 80;
            col_Width.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // 
            // col_Thickness
            // 
            col_Thickness.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_Thickness.HeaderText = "Thickness";
            col_Thickness.Width = 100;
            col_Thickness.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // 
            // col_SlitSize
            // 
            col_SlitSize.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_SlitSize.HeaderText = "Slit Size";
            col_SlitSize.Width = 100;
            col_SlitSize.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // 
            // col_Qty
            // 
            col_Qty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_Qty.HeaderText = "**Qty.";
            col_Qty.Width = 100;
            col_Qty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The Add order gives the index map: SR 0, iSrNo 1, Item Name 2, iCode 3, PO No 4, PO
            // Date 5, Quality 6, Width 7, Thickness 8, Slit Size 9, Qty 10, then PO_ID 11, POi_ID
            // 12 and POic_ID 13. There is no Remarks or Coil Code column here.
            this.dgV_Second3.Columns.Add(col_SR);
            this.dgV_Second3.Columns.Add(col_iSrNo);
            this.dgV_Second3.Columns.Add(col_IName);
            this.dgV_Second3.Columns.Add(col_iCode);
            this.dgV_Second3.Columns.Add(col_PONo);
            this.dgV_Second3.Columns.Add(col_PODate);
            this.dgV_Second3.Columns.Add(col_Quality);
            this.dgV_Second3.Columns.Add(col_Width);
            this.dgV_Second3.Columns.Add(col_Thickness);
            this.dgV_Second3.Columns.Add(col_SlitSize);
            this.dgV_Second3.Columns.Add(col_Qty);
            this.dgV_Second3.Columns.Add(col_PO_ID);
            this.dgV_Second3.Columns.Add(col_POi_ID);
            this.dgV_Second3.Columns.Add(col_POic_ID);
            // Repaints once, after all fourteen columns have been added.
            this.dgV_Second3.Refresh();
        }

        /// <summary>
        /// Runs when focus leaves the entry-number box. In add mode, it replaces a number that is
        /// already taken with the next one and sends the user back to the box. An empty box, or any
        /// mode other than add, passes through with no check.
        /// </summary>
        private void ntBox1_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ntBox1.Text))
            {
                // The check runs only when label1 shows the add-mode text. In any other mode, such
                // as editing an existing entry, the number is accepted as it stands.
                if (label1.Text == TELNOLOR_MDIParent.Coils_Entry_ADD)
                {
                    // The lookup receives the typed number and the flag 1, and returns a number.
                    // The number counts as taken only when the returned string equals the typed
                    // text exactly, so the comparison is on text, not on numeric value.
                    if (ntBox1.Text == DataProvider_1Reporting.Get_Pur_Number_From_Pur_Number_inFY(ntBox1.Text, 1))
                    {
                        MessageBox.Show("SORRY, This Entry Number already Exist, Please check & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Moves the box one step up, for example from 105 to 106. The new value is
                        // not checked here. It is tested only when focus leaves the box again, and
                        // if 106 is also taken it becomes 107 on that pass.
                        ntBox1.Text = (Convert.ToInt32(ntBox1.Text) + 1).ToString();
                        // Putting focus back in the box means the user has to leave it again,
                        // which runs this handler once more on the new number.
                        ntBox1.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Runs each time the party combo gets focus. It reloads the party list for the date in
        /// dtPicker1, puts a blank entry first, and keeps whatever name was in the box before. Any
        /// failure is swallowed, which leaves the combo in whatever state it had reached.
        /// </summary>
        private void cbBox1_Enter(object sender, EventArgs e)
        {
            // The wait cursor is set outside the try block. The reset after the catch therefore
            // runs after both a normal load and a swallowed exception.
            this.Cursor = Cursors.WaitCursor;

            NorsaTra.BusinessLayer.DataObject dataObject = new NorsaTra.BusinessLayer.DataObject();

            try
            {
                // Both party fields are emptied on every entry into the combo, so values left from
                // an earlier selection do not outlive the reload.
                PARTY_NAME = PARTY_ADDRS = "";

                // The current text is saved before unbinding, because clearing the DataSource and
                // the Items also clears what the box shows.
                string cmbPname = cbBox1.Text;

                // The order matters: ComboBox.Items cannot be changed while DataSource is set, so
                // Items.Clear would throw if it ran before this line.
                cbBox1.DataSource = null;
                cbBox1.Items.Clear();

                // The picker's date is the only filter passed to the lookup, so the list of names
                // changes with the chosen date.
                dataObject.DO_Date11 = dtPicker1.Value;

                DataTable dt = DataProvider_1Reporting.Get_PName_From_UseBy_POinfo(dataObject);

                // NewRow gives a row filled with the columns' default values, which is DBNull
                // unless a column sets a default. Assigning an empty ItemArray changes no field,
                // so the row stays all-default and shows as an empty entry.
                DataRow blankRow = dt.NewRow();
                blankRow.ItemArray = new object[0];
                // The blank row goes in at position 0, so the first entry in the list is empty and
                // the user can clear a choice by picking it.
                dt.Rows.InsertAt(blankRow, 0);

                // DisplayMember is set before binding, so the list shows the pi_name field as soon
                // as the DataSource is assigned. Without it, each entry would show the row
                // object's type name.
                this.cbBox1.DisplayMember = "pi_name";
                cbBox1.DataSource = dt;

                // Binding moves the combo to its first row, the blank one, which would lose the
                // name the user had before. Writing the saved text back restores it after the
                // reload. When nothing was saved, the blank entry stays in the box.
                if (!string.IsNullOrEmpty(cmbPname))
                {
                    cbBox1.Text = cmbPname;
                }
            }
            catch
            {
            }

            // The normal cursor comes back whether the reload succeeded or an exception was
            // swallowed above.
            this.Cursor = Cursors.Default;
        }
    }
} 
