/*
 * Prepares the receipt form's item grid dgView1 for a fresh entry. It resets the per-entry
 * counters and lists and proposes the next receipt number in add mode. It then rebuilds every grid
 * column from scratch. Columns are created as locals, styled, and shown or hidden according to the
 * barcode setting and the user code. They are added in a fixed order, and none receives a Name, so
 * once the method returns the add order is the only handle on each column, by index. The grid is
 * left disabled with no rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorsaTra.DataLayer;




namespace NorsaTra
{
    public partial class PUR_AddMod : Form
    {
        /// <summary>
        /// Can run more than once. Every row and column is dropped before the rebuild, so a second
        /// call yields the same 87 columns rather than appending another set. The barcode and
        /// user-code settings are read on each call, so a change shows on the next rebuild.
        /// </summary>
        private void Load_Setting_dgView()
        {
            // Item serial numbering restarts at zero and LBox_ID_Tracker is emptied, so nothing
            // counted or listed for a previous entry carries into the next one.
            SaleItems_SRNo = 0;
            LBox_ID_Tracker.Items.Clear();
            //--------------------------------------
            PDF_LocationPath = IMG_LocationPath = "";
            // A number is proposed only when the form was not opened directly and the hidden mode
            // label label1 holds the add-mode text. In every other case ntBox1 keeps what it
            // already shows.
            if ((DirectOpen == false) && (label1.Text == TELNOLOR_MDIParent.Coils_Entry_ADD))
            {
                // The lookup returns the highest type-1 receipt number in the financial year as
                // text, or "0" when the year has none, so the box shows one more: 41 gives 42, and
                // an empty year gives 1. An exception from the query or from the conversion falls
                // back to "1".
                try { ntBox1.Text = (Convert.ToInt32(DataProvider_1Reporting.Get_MAX_Purchase_EntryNumber_inFY(1)) + 1).ToString(); }
                catch { ntBox1.Text = "1"; }
            }
            // PartyState_Code is seeded with the company's own state code for the new entry,
            // before any party is picked.
            PartyState_Code = TELNOLOR_MDIParent.Coils_Company_StateCode;

            //-------------------------------------------------------------------------------------
            dgView1.EditMode = DataGridViewEditMode.EditOnEnter;
            // The grid starts read-only and disabled. Both stay that way until other code turns
            // them back on.
            dgView1.ReadOnly = dgView1.Enabled = false;
            //----------------------------------------------
            dgView1.Rows.Clear();
            // Rows are cleared before columns. With no columns left, the Adds below start again at
            // index 0.
            dgView1.Columns.Clear();

            // Every column starts with the WinForms defaults: visible, editable unless ReadOnly is
            // set, and with an empty header. Columns that are only ever hidden later, such as
            // col_DG and col_PKG, stay headerless.
            DataGridViewTextBoxColumn col_H = new DataGridViewTextBoxColumn();
            // col_HName and col_IName are combo-box columns. This method gives them no items and
            // no data source, so their drop-down lists are empty when it returns.
            DataGridViewTextBoxColumn col_H1 = new DataGridViewTextBoxColumn(); DataGridViewComboBoxColumn col_HName = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn col_HCode = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_I = new DataGridViewTextBoxColumn(); DataGridViewComboBoxColumn col_IName = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn col_DG = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_DGCode = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_PKG = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_NOB = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Unit_I = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_Unit_F = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Denier = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_NOD = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Grade = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_Gray = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_width = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_thickness = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_quality = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_Slite_Size = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_pcs = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_Tag = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Box = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_Qty = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_PrUnitCode = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_PerBox = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_PPcs1 = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_NetPcs1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_PPcs2 = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_NetPcs2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Rate = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_Rate1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_ListRate = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_RateF1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_RateF2 = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_RateI1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_RateI2 = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_Amt = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Add = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_Disc = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Taxable = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_RoG = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_RoI = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_IGSTAmt = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_RoC = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_CGSTAmt = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_RoS = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_SGSTAmt = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_RoCS1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_CESS1Amt = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_RoCS2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_CESS2Amt = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_DGstCGST = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_DGSTtSGST = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_Total = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Remarks = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_HSNCode = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_DupBARCODE = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_DupHeadName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_DupItemName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Uni_Code = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_TCSc_PUnit = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_TCSc_PUnitAmt = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_TCSh_PUnit = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_TCSh_Unit = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Freight_PUnit = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_Freight_PUnitAmt = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Labour_PUnit = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_Labour_PUnitAmt = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Ins_PUnit = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_Ins_PUnitAmt = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Add_PUnit = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_Add_PUnitAmt = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Less_PUnit = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_Less_PUnitAmt = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_bar_id = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_ic_id = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_hc_id = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_po_id = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_poi_id = new DataGridViewTextBoxColumn(); DataGridViewTextBoxColumn col_poic_id = new DataGridViewTextBoxColumn();
            //------------- Column 1
            col_H.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // col_H is hidden in every case yet still added first, so index 0 is never on screen
            // while its cells can still hold values.
            col_H.HeaderText = "SR.";
            col_H.Visible = false;
            col_H.Width = 50;
            col_H.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //------------- Column 2
            if (TELNOLOR_MDIParent.Coils_Company_Item_BARCode == 1)
            {
                // With the barcode setting at 1, col_H1 takes the visible "SR." header at index 1.
                // Any other value hides it, which leaves no visible serial column, since col_H is
                // always hidden.
                col_H1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                col_H1.HeaderText = "SR.";
                col_H1.Width = 50;
                col_H1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                col_H1.Visible = false;
            }
            //------------- Column 3
            col_HName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_HName.HeaderText = "Head Name";
            // The head-name combo at index 2 stays hidden under every setting.
            col_HName.Visible = false;
            col_HName.Width = 250;
            col_HName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //------------ Column 4
            col_IName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // The product combo at index 4 is one of fourteen columns that stay visible under
            // every setting. The others are width, thickness, quality, slit size, coils, quantity,
            // rate, taxable, I-GST, C-GST, S-GST, total and remarks.
            col_IName.HeaderText = "Products name";
            col_IName.Width = 300;
            col_IName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //------------ Column Grade
            col_Grade.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_Grade.HeaderText = "Grade";
            // Grade at index 15 is hidden, and its cells are right-aligned although its header is
            // left-aligned.
            col_Grade.Visible = false;
            col_Grade.Width = 200;
            col_Grade.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //------------ Column
            col_width.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_width.HeaderText = "Width";
            // Width and thickness are set ReadOnly = false explicitly. The grid's own ReadOnly is
            // false too, so these cells, like every column not marked ReadOnly, accept typing once
            // the grid is enabled.
            col_width.ReadOnly = false;
            col_width.Width = 110;
            col_width.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //------------ Column
            col_thickness.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_thickness.HeaderText = "Thickness";
            col_thickness.ReadOnly = false;
            col_thickness.Width = 110;
            col_thickness.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //------------ Column
            col_quality.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_quality.HeaderText = "Quality";
            col_quality.Width = 200;
            col_quality.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //------------- Column
            col_Slite_Size.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_Slite_Size.HeaderText = "Slite Size";
            // Slit size, coils and quantity are read-only, so a user cannot type into them. Code
            // can still set their values.
            col_Slite_Size.ReadOnly = true;
            col_Slite_Size.Width = 200;
            col_Slite_Size.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //------------- Coils
            col_pcs.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_pcs.HeaderText = "Coils";
            col_pcs.ReadOnly = true;
            col_pcs.Width = 100;
            col_pcs.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //------------- Tag No
            col_Tag.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_Tag.HeaderText = "Tag No";
            // Tag No is both hidden and read-only, so it can only ever be filled by code.
            col_Tag.Visible = false;
            col_Tag.ReadOnly = true;
            col_Tag.Width = 200;
            col_Tag.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //------------- Box
            col_Box.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_Box.HeaderText = "BOX";
            // BOX is hidden but not marked read-only.
            col_Box.Visible = false;
            col_Box.Width = 120;
            col_Box.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------------------------------------
            col_Qty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_Qty.HeaderText = "Quantity";
            col_Qty.ReadOnly = true;
            col_Qty.Width = 120;
            col_Qty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------------------------------------
            col_PrUnitCode.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_PrUnitCode.HeaderText = "UNIT";
            // The UNIT column at index 31 is hidden. col_Uni_Code at index 32 is hidden as well,
            // in both branches below.
            col_PrUnitCode.Visible = false;
            col_PrUnitCode.ReadOnly = true;
            col_PrUnitCode.Width = 100;
            col_PrUnitCode.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //==============================================
            if (TELNOLOR_MDIParent.Coils_User_Code == 1)
            {
                //--------------------------------------
                col_HCode.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                // When Coils_User_Code is 1, the code, per-unit charge, duplicate, HSN and
                // purchase-order id columns receive headers and widths. They stay visible by
                // default, except col_Uni_Code, which is hidden.
                col_HCode.HeaderText = "H-Code";
                col_HCode.Width = 100;
                col_HCode.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //------------- 
                col_I.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_I.HeaderText = "I-Code";
                col_I.Width = 100;
                col_I.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------
                col_DGCode.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_DGCode.HeaderText = "Dg-Code";
                col_DGCode.Width = 100;
                col_DGCode.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------
                col_PerBox.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_PerBox.HeaderText = "PerBox";
                col_PerBox.Width = 100;
                col_PerBox.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------
                col_Uni_Code.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_Uni_Code.HeaderText = "UCode";
                // Of the 24 columns this branch styles, this is the only one it hides.
                col_Uni_Code.Visible = false;
                col_Uni_Code.Width = 100;
                col_Uni_Code.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------
                col_TCSc_PUnit.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The per-unit columns come in pairs, a per-unit column followed by a value
                // column, for TCS-c, TCS-h, freight, labour, addition and less. They are added
                // side by side from index 70 to 81, each pair in that order.
                col_TCSc_PUnit.HeaderText = "TCSc_PUnit";
                col_TCSc_PUnit.Width = 125;
                col_TCSc_PUnit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------
                col_TCSc_PUnitAmt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_TCSc_PUnitAmt.HeaderText = "TCSc_Value";
                col_TCSc_PUnitAmt.Width = 125;
                col_TCSc_PUnitAmt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------
                col_TCSh_PUnit.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_TCSh_PUnit.HeaderText = "TCSh_PUnit";
                col_TCSh_PUnit.Width = 125;
                col_TCSh_PUnit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------
                col_TCSh_Unit.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_TCSh_Unit.HeaderText = "TCSh_Value";
                col_TCSh_Unit.Width = 125;
                col_TCSh_Unit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------
                col_Freight_PUnit.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_Freight_PUnit.HeaderText = "Fre_PUnit";
                col_Freight_PUnit.Width = 125;
                col_Freight_PUnit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------
                col_Freight_PUnitAmt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_Freight_PUnitAmt.HeaderText = "Fre_Value";
                col_Freight_PUnitAmt.Width = 125;
                col_Freight_PUnitAmt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------
                col_Labour_PUnit.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_Labour_PUnit.HeaderText = "Lab_PUnit";
                col_Labour_PUnit.Width = 125;
                col_Labour_PUnit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------
                col_Labour_PUnitAmt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_Labour_PUnitAmt.HeaderText = "Lab_Value";
                col_Labour_PUnitAmt.Width = 125;
                col_Labour_PUnitAmt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------
                col_Add_PUnit.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_Add_PUnit.HeaderText = "ADD_PUnit";
                col_Add_PUnit.Width = 125;
                col_Add_PUnit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------
                col_Add_PUnitAmt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_Add_PUnitAmt.HeaderText = "ADD_Value";
                col_Add_PUnitAmt.Width = 125;
                col_Add_PUnitAmt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------
                col_Less_PUnit.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_Less_PUnit.HeaderText = "LESS_PUnit";
                col_Less_PUnit.Width = 125;
                col_Less_PUnit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------
                col_Less_PUnitAmt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_Less_PUnitAmt.HeaderText = "LESS_Value";
                col_Less_PUnitAmt.Width = 125;
                col_Less_PUnitAmt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //-------------Column 
                col_DupBARCODE.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // The three duplicate columns end up at indices 67, 68 and 69, straight after the
                // six hidden unstyled columns.
                col_DupBARCODE.HeaderText = "Dup BAR";
                col_DupBARCODE.Width = 100;
                col_DupBARCODE.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                //-------------Column 
                col_DupHeadName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                col_DupHeadName.HeaderText = "DupHName";
                col_DupHeadName.Width = 100;
                col_DupHeadName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                //-------------Column 
                col_DupItemName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                col_DupItemName.HeaderText = "DupIName";
                col_DupItemName.Width = 100;
                col_DupItemName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                //---------------------
                col_HSNCode.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                col_HSNCode.HeaderText = "HSNcode";
                col_HSNCode.Width = 100;
                col_HSNCode.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                //-------------Column 
                col_po_id.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // The three purchase-order id columns are added last, at indices 84, 85 and 86.
                col_po_id.HeaderText = "PO_ID";
                col_po_id.Width = 100;
                col_po_id.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                //-------------Column 
                col_poi_id.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                col_poi_id.HeaderText = "POi_ID";
                col_poi_id.Width = 100;
                col_poi_id.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                //-------------Column 
                col_poic_id.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                col_poic_id.HeaderText = "POic_ID";
                col_poic_id.Width = 100;
                col_poic_id.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                // For every other user code, the same 24 columns are hidden in one chained
                // assignment, which sets each Visible to false. They are still added below, so
                // every index stays the same whichever branch runs.
                col_DupBARCODE.Visible = col_DupHeadName.Visible = col_DupItemName.Visible = col_HCode.Visible = col_I.Visible =
        col_DGCode.Visible = col_PerBox.Visible = col_Uni_Code.Visible =
        col_TCSc_PUnit.Visible = col_TCSc_PUnitAmt.Visible = col_TCSh_PUnit.Visible = col_TCSh_Unit.Visible =
        col_Freight_PUnit.Visible = col_Freight_PUnitAmt.Visible = col_Labour_PUnit.Visible = col_Labour_PUnitAmt.Visible =
        col_Add_PUnit.Visible = col_Add_PUnitAmt.Visible = col_Less_PUnit.Visible = col_Less_PUnitAmt.Visible =
        col_HSNCode.Visible = col_po_id.Visible = col_poi_id.Visible = col_poic_id.Visible =
        false;
            }
            //--------------0---
            col_ListRate.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_ListRate.HeaderText = "List Rate";
            // List Rate at index 33 is hidden but not read-only.
            col_ListRate.Visible=false;
            col_ListRate.Width = 125;
            col_ListRate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------------
            col_RateF1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_RateF1.HeaderText = "Add ?%";
            // The four adjustment-rate columns (Add ?%, Add 2, Less ?%, Less 2) are hidden and
            // read-only, at indices 34 to 37, just before Rate.
            col_RateF1.ReadOnly = true;
            col_RateF1.Visible = false;
            col_RateF1.Width = 125;
            col_RateF1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------------
            col_RateF2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_RateF2.HeaderText = "Add 2";
            col_RateF2.ReadOnly = true;
            col_RateF2.Visible = false;
            col_RateF2.Width = 125;
            col_RateF2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------------
            col_RateI1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_RateI1.HeaderText = "Less ?%";
            col_RateI1.ReadOnly = true;
            col_RateI1.Visible = false;
            col_RateI1.Width = 125;
            col_RateI1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------------
            col_RateI2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_RateI2.HeaderText = "Less 2";
            col_RateI2.ReadOnly = true;
            col_RateI2.Visible = false;
            col_RateI2.Width = 125;
            col_RateI2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------------
            col_Rate.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Rate at index 38 is visible and not read-only, unlike the value columns that follow
            // it: basic value, addition, discount, taxable, the round-off and tax amount columns,
            // and total are all read-only.
            col_Rate.HeaderText = "Rate";
            col_Rate.Width = 125;
            col_Rate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //------------ 
            col_Amt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_Amt.HeaderText = "Basic Value";
            // Basic value at 39, addition at 40 and discount at 41 are all hidden, so the first
            // visible value column after Rate is Taxable at 42.
            col_Amt.Visible = false;
            col_Amt.ReadOnly = true;
            col_Amt.Width = 140;
            col_Amt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------------
            col_Add.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_Add.HeaderText = "Addition";
            col_Add.Visible = false;
            col_Add.ReadOnly = true;
            col_Add.Width = 100;
            col_Add.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------------
            col_Disc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_Disc.HeaderText = "Discount";
            col_Disc.Visible = false;
            col_Disc.ReadOnly = true;
            col_Disc.Width = 100;
            col_Disc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------------
            col_Taxable.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_Taxable.HeaderText = "Taxable";
            col_Taxable.ReadOnly = true;
            col_Taxable.Width = 100;
            col_Taxable.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------------
            col_RoG.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_RoG.HeaderText = "R/o GST";
            // Each tax amount sits right after its own hidden round-off column: 43 and 44 are
            // round-offs before I-GST at 45, 46 before C-GST at 47, 48 before S-GST at 49, 50
            // before CESS1 at 51, and 52 before CESS2 at 53.
            col_RoG.Visible = false;
            col_RoG.ReadOnly = true;
            col_RoG.Width = 100;
            col_RoG.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //---------
            col_RoI.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_RoI.HeaderText = "R/o IGST";
            col_RoI.ReadOnly = true;
            col_RoI.Visible = false;
            col_RoI.Width = 125;
            col_RoI.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------Column
            col_IGSTAmt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // I-GST, C-GST and S-GST amounts are all visible, so all three show whichever of them
            // holds a value.
            col_IGSTAmt.HeaderText = "I-GST Amt";
            col_IGSTAmt.ReadOnly = true;
            col_IGSTAmt.Width = 125;
            col_IGSTAmt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------------
            col_RoC.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_RoC.HeaderText = "R/o CGST";
            col_RoC.ReadOnly = true;
            col_RoC.Visible = false;
            col_RoC.Width = 125;
            col_RoC.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------Column
            col_CGSTAmt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_CGSTAmt.HeaderText = "C-GST Amt";
            col_CGSTAmt.ReadOnly = true;
            col_CGSTAmt.Width = 125;
            col_CGSTAmt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------------
            col_RoS.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_RoS.HeaderText = "R/o CGST";
            col_RoS.ReadOnly = true;
            col_RoS.Visible = false;
            col_RoS.Width = 125;
            col_RoS.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------Column
            col_SGSTAmt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_SGSTAmt.HeaderText = "S-GST Amt";
            col_SGSTAmt.ReadOnly = true;
            col_SGSTAmt.Width = 125;
            col_SGSTAmt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //---------
            col_RoCS1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_RoCS1.HeaderText = "R/o CESS1";
            col_RoCS1.ReadOnly = true;
            col_RoCS1.Visible = false;
            col_RoCS1.Width = 125;
            col_RoCS1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------Column
            col_CESS1Amt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_CESS1Amt.HeaderText = "CESS1 Amt";
            col_CESS1Amt.ReadOnly = true;
            // Both CESS amount columns are hidden, unlike the three GST amounts, although panel1
            // still shows CESS1 and CESS2 totals.
            col_CESS1Amt.Visible = false;
            col_CESS1Amt.Width = 125;
            col_CESS1Amt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //---------
            col_RoCS2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_RoCS2.HeaderText = "R/o CESS2";
            col_RoCS2.ReadOnly = true;
            col_RoCS2.Visible = false;
            col_RoCS2.Width = 125;
            col_RoCS2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //--------Column
            col_CESS2Amt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_CESS2Amt.HeaderText = "CESS2 Amt";
            col_CESS2Amt.ReadOnly = true;
            col_CESS2Amt.Visible = false;
            col_CESS2Amt.Width = 125;
            col_CESS2Amt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //------------ 
            col_Total.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Total at index 59 is visible and read-only.
            col_Total.HeaderText = "Total";
            col_Total.ReadOnly = true;
            col_Total.Width = 125;
            col_Total.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //------------ 
            col_Remarks.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_Remarks.HeaderText = "Remarks";
            // Remarks at index 60 is visible and editable.
            col_Remarks.Width = 250;
            col_Remarks.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //======================
            DataGridViewTextBoxColumn col_youtarget = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_fliprate = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_margine = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_mrp = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_SOcName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_Dispatch_By = new DataGridViewTextBoxColumn();
            // This chain hides 26 columns, none of which gets a header or width: 20 declared at
            // the top and the six just created. Hiding only removes them from view; each keeps its
            // index and can still hold cell values.
            col_NOB.Visible = col_Unit_I.Visible = col_Unit_F.Visible = col_Denier.Visible = col_NOD.Visible =
            col_PPcs1.Visible = col_NetPcs1.Visible = col_PPcs2.Visible = col_NetPcs2.Visible = col_Rate1.Visible = col_Ins_PUnit.Visible =
            col_DGstCGST.Visible = col_DGSTtSGST.Visible = col_bar_id.Visible = col_ic_id.Visible = col_hc_id.Visible =
            col_youtarget.Visible = col_fliprate.Visible = col_margine.Visible = col_mrp.Visible = col_SOcName.Visible = col_Dispatch_By.Visible =
            col_Gray.Visible = col_Ins_PUnitAmt.Visible = col_DG.Visible = col_PKG.Visible = false;
            //-------------------------------------

            dgView1.Columns.Add(col_H);
            // The order of these Adds, not the order of declaration or styling, fixes each index.
            // col_H1 lands at 1, after the always-hidden col_H at 0.
            dgView1.Columns.Add(col_H1);
            dgView1.Columns.Add(col_HName);
            dgView1.Columns.Add(col_HCode);
            // Product name lands at index 4, after the hidden head-name combo at 2 and H-Code at
            // 3, and before I-Code at 5.
            dgView1.Columns.Add(col_IName);
            dgView1.Columns.Add(col_I);
            dgView1.Columns.Add(col_DG);
            dgView1.Columns.Add(col_PKG);
            dgView1.Columns.Add(col_DGCode);
            dgView1.Columns.Add(col_PerBox);
            dgView1.Columns.Add(col_NOB);
            dgView1.Columns.Add(col_Unit_I);
            dgView1.Columns.Add(col_Unit_F);
            dgView1.Columns.Add(col_Denier);
            dgView1.Columns.Add(col_NOD);
            // From Grade at 15 the coil columns run width 16, thickness 17, the hidden Gray 18,
            // quality 19, slit size 20 and coils 21.
            dgView1.Columns.Add(col_Grade);
            dgView1.Columns.Add(col_width);
            dgView1.Columns.Add(col_thickness);
            dgView1.Columns.Add(col_Gray);
            dgView1.Columns.Add(col_quality);
            dgView1.Columns.Add(col_Slite_Size);
            dgView1.Columns.Add(col_pcs);
            // Indices 22 to 27 are six hidden, unstyled columns between coils and the Tag/Box pair
            // at 28 and 29.
            dgView1.Columns.Add(col_PPcs1);
            dgView1.Columns.Add(col_NetPcs1);
            dgView1.Columns.Add(col_PPcs2);
            dgView1.Columns.Add(col_NetPcs2);
            dgView1.Columns.Add(col_Rate1);
            dgView1.Columns.Add(col_Ins_PUnit);
            dgView1.Columns.Add(col_Tag);
            dgView1.Columns.Add(col_Box);
            // Quantity lands at 30, followed by the hidden unit columns at 31 and 32 and then the
            // rate columns from 33.
            dgView1.Columns.Add(col_Qty);
            dgView1.Columns.Add(col_PrUnitCode);
            dgView1.Columns.Add(col_Uni_Code);
            dgView1.Columns.Add(col_ListRate);
            dgView1.Columns.Add(col_RateF1);
            dgView1.Columns.Add(col_RateF2);
            dgView1.Columns.Add(col_RateI1);
            dgView1.Columns.Add(col_RateI2);
            // Rate lands at index 38, right after the four hidden adjustment-rate columns.
            dgView1.Columns.Add(col_Rate);
            dgView1.Columns.Add(col_Amt);
            dgView1.Columns.Add(col_Add);
            dgView1.Columns.Add(col_Disc);
            // Taxable at index 42 closes the value run. The round-off and tax pairs continue from
            // 43.
            dgView1.Columns.Add(col_Taxable);

            dgView1.Columns.Add(col_RoG);
            dgView1.Columns.Add(col_RoI);
            dgView1.Columns.Add(col_IGSTAmt);
            dgView1.Columns.Add(col_RoC);
            dgView1.Columns.Add(col_CGSTAmt);
            dgView1.Columns.Add(col_RoS);
            dgView1.Columns.Add(col_SGSTAmt);
            dgView1.Columns.Add(col_RoCS1);
            dgView1.Columns.Add(col_CESS1Amt);
            dgView1.Columns.Add(col_RoCS2);
            dgView1.Columns.Add(col_CESS2Amt);
            // The two hidden GST columns take 54 and 55, and bar_id, ic_id and hc_id follow hidden
            // at 56, 57 and 58.
            dgView1.Columns.Add(col_DGstCGST);
            dgView1.Columns.Add(col_DGSTtSGST);
            dgView1.Columns.Add(col_bar_id);
            dgView1.Columns.Add(col_ic_id);
            dgView1.Columns.Add(col_hc_id);

            // Total is added at 59 and Remarks at 60, after every tax column.
            dgView1.Columns.Add(col_Total);
            dgView1.Columns.Add(col_Remarks);
            dgView1.Columns.Add(col_youtarget);
            dgView1.Columns.Add(col_fliprate);
            dgView1.Columns.Add(col_margine);
            dgView1.Columns.Add(col_mrp);
            dgView1.Columns.Add(col_SOcName);
            dgView1.Columns.Add(col_Dispatch_By);
            dgView1.Columns.Add(col_DupBARCODE);
            dgView1.Columns.Add(col_DupHeadName);
            dgView1.Columns.Add(col_DupItemName);
            // The per-unit pairs start at 70, directly after the duplicate columns at 67 to 69.
            dgView1.Columns.Add(col_TCSc_PUnit);
            dgView1.Columns.Add(col_TCSc_PUnitAmt);
            dgView1.Columns.Add(col_TCSh_PUnit);
            dgView1.Columns.Add(col_TCSh_Unit);
            dgView1.Columns.Add(col_Freight_PUnit);
            dgView1.Columns.Add(col_Freight_PUnitAmt);
            dgView1.Columns.Add(col_Labour_PUnit);
            dgView1.Columns.Add(col_Labour_PUnitAmt);
            dgView1.Columns.Add(col_Add_PUnit);
            dgView1.Columns.Add(col_Add_PUnitAmt);
            dgView1.Columns.Add(col_Less_PUnit);
            dgView1.Columns.Add(col_Less_PUnitAmt);
            // col_Ins_PUnitAmt lands at 82, after the Less pair, far from its counterpart
            // col_Ins_PUnit at 27; both are hidden.
            dgView1.Columns.Add(col_Ins_PUnitAmt);
            // HSNcode takes index 83, just before the three purchase-order id columns.
            dgView1.Columns.Add(col_HSNCode);
            dgView1.Columns.Add(col_po_id);
            dgView1.Columns.Add(col_poi_id);
            // poic_id at index 86 is the 87th and last column, so any column added after it takes
            // index 87 and leaves every earlier index unchanged.
            dgView1.Columns.Add(col_poic_id);
            //--------------------------
            dgView1.Refresh();
        }
    }
}
