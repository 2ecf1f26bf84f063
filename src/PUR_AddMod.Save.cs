/*
 * Turns a purchase receipt entered on this form into database statements and hands them to
 * DataProvider_Insert in one call. Header values are copied once from the form's boxes and labels
 * into a single DataObject. Each qualifying row of dgView1 then becomes an item INSERT, and each
 * matching row of dgV_Second2 becomes a coil INSERT; all are appended to StringQueries1, with an
 * item's coil statements queued ahead of that item's own statement. The same DataObject is reused
 * for every row, so its item and coil fields hold only the row being built while the query list
 * keeps growing. The save runs only when at least one item qualified and no coil serial failed;
 * afterwards the user is offered printing, then either a fresh entry or closing the form.
 */
using NorsaTra.BusinessLayer;
using NorsaTra.DataLayer;
using SSTools;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DataObject = NorsaTra.BusinessLayer.DataObject;

namespace NorsaTra
{
    public partial class PUR_AddMod : Form
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside the quoted SQL literals built in
        /// DATA_SAVE; for example it's becomes it''s. A null value stays null, and concatenating
        /// null into a string adds nothing, so such a field ends up as an empty literal ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds every statement first and calls the save provider only once at the end, so
        /// nothing is written while rows are being read. Exceptions from single cells or rows are
        /// swallowed locally; anything else, such as a failure while filling the header, reaches
        /// the final catch, which restores the cursor and shows the message.
        /// </summary>
        private void DATA_SAVE()
        {
            // The wait cursor is reset to Default on every branch below: success, provider error,
            // no items, coil serial error and the outer catch.
            Cursor = Cursors.WaitCursor;
            DataObject dataObject = new DataObject();
            try
            {
                // The header type is fixed at "1"; item and coil rows are given the same type
                // value further down.
                dataObject.DO_Pur_Type = "1";
                // Takes the characters at positions 8 and 9 of each date's default string form and
                // joins the two pairs into a four-character year span. The result depends on the
                // current culture's date layout: with a dd/MM/yyyy layout those positions are the
                // last two digits of the year, but another layout would pick other characters, and
                // a string shorter than ten characters makes Substring throw into the outer catch.
                dataObject.DO_Pur_FYear = TELNOLOR_MDIParent.Coils_Date_Financial_Starting.ToString().Substring(8, 2) + TELNOLOR_MDIParent.Coils_Date_Financial_Ending.ToString().Substring(8, 2);
                // The MR number and date read here are copied again onto every item and coil row
                // below, so the header and its rows share the same values.
                dataObject.DO_Pur_MRNo = ntBox1.Text;
                // The picker's Text property is used, which is the date as displayed; the item and
                // coil statements later pass such text through TELNOLOR_Setting.YYYYmmDD before it
                // goes into SQL.
                dataObject.DO_Pur_MRDt = dtPicker1.Text;
                // Party code and the following code come from label text rather than from input
                // boxes, so they hold whatever the form last displayed in those labels.
                dataObject.DO_Pur_PCode = label3.Text;
                dataObject.DO_Pur_NCode = label18.Text;
                dataObject.DO_Pur_PurBNo = ctBox10.Text;
                dataObject.DO_Pur_PurBDt = dtPicker2.Text;
                dataObject.DO_Pur_ewb_No = ctBox1.Text;
                dataObject.DO_Pur_ewb_Dt = dtPicker3.Text;
                dataObject.DO_Pur_einv_No = ctBox4.Text;
                dataObject.DO_Pur_einv_Dt = dtPicker4.Text;
                dataObject.DO_Pur_SAP_Ref_No = ctBox8.Text;
                dataObject.DO_Pur_Order_No = ctBox12.Text;
                dataObject.DO_Pur_DO_WO_No = ctBox9.Text;
                dataObject.DO_Pur_Carrier = ctBox5.Text;
                dataObject.DO_Pur_BiltyNo = ctBox6.Text;
                dataObject.DO_Pur_BiltyDt = dtPicker5.Text;
                dataObject.DO_Pur_Vehicle = ctBox7.Text;
                // Taxable value, tax amounts, cess amounts, coin adjustment and grand total are
                // read as displayed label text; nothing here recomputes them from the item rows.
                dataObject.DO_Pur_Taxable = label25.Text;
                dataObject.DO_Pur_iGST = label31.Text;
                dataObject.DO_Pur_cGST = label27.Text;
                dataObject.DO_Pur_sGST = label29.Text;
                dataObject.DO_Pur_CESS1 = label33.Text;
                dataObject.DO_Pur_CESS2 = label35.Text;
                // TCS rate and value pairs for both TCS kinds are copied as typed, with no numeric
                // conversion at header level, unlike the per-item values below.
                dataObject.DO_Pur_TCSc_Rate = ntBox9.Text;
                dataObject.DO_Pur_TCSc_Value = ntBox10.Text;
                dataObject.DO_Pur_TCSh_Rate = ntBox11.Text;
                dataObject.DO_Pur_TCSh_Value = ntBox12.Text;
                dataObject.DO_Pur_AddValue = ntBox7.Text;
                dataObject.DO_Pur_AddDisc = ctBox2.Text;
                dataObject.DO_Pur_LesValue = ntBox8.Text;
                dataObject.DO_Pur_LesDisc = ctBox3.Text;
                // Header freight and labour are fixed at "0", while per-item freight and labour
                // values are still read from item columns 74 to 77.
                dataObject.DO_Pur_Freight = "0";
                dataObject.DO_Pur_Labour = "0";
                dataObject.DO_Pur_CoinAdj = label19.Text;
                dataObject.DO_Pur_GrandTotal = label17.Text;
                dataObject.DO_Pur_Remarks = ctBox11.Text;
                // Counts item rows whose INSERT has been queued; it gates the save and is the
                // number quoted in the success messages.
                int itemCount = 0;
                // Cleared by any coil whose serial cell is zero or not an integer; one bad coil
                // blocks the whole save even though its statements were queued.
                bool coilsValid = true;
                // Every grid row is visited, including the blank new-row at the end, which the
                // condition below filters out.
                foreach (DataGridViewRow itemRow in dgView1.Rows)
                {
                    // Any exception while reading this row drops the rest of the row silently;
                    // earlier rows keep their queued statements.
                    try
                    {
                        // A row qualifies only if the item code in column 5 is a positive integer
                        // and both column 30 and column 59 parse to values above zero. A code of 0
                        // or a quantity of "0" skips the row quietly; a blank cell has a null
                        // Value, so ToString throws and the row is skipped by the catch.
                        if (Convert.ToInt32(itemRow.Cells[5].Value.ToString()) > 0 && Convert.ToDouble(itemRow.Cells[30].Value.ToString()) > 0.0 && Convert.ToDouble(itemRow.Cells[59].Value.ToString()) > 0.0)
                        {
                            // Chained assignments fill the item field and the matching coil field
                            // with one value, so every coil queued for this item carries the
                            // item's type, MR data, party, bill and item code.
                            dataObject.DO_Puri_Type = dataObject.DO_Puric_Type = "1";
                            // A fresh number from Get_CJBP_Number("PV") becomes the item ID and
                            // also the coil field written as puric_puri_id, which ties each coil
                            // statement to this item.
                            dataObject.DO_Puri_ID = dataObject.DO_Puric_Puri_ID = DataProvider_Insert.Get_CJBP_Number("PV");
                            dataObject.DO_Puri_MRNo = dataObject.DO_Puric_MRNo = ntBox1.Text;
                            dataObject.DO_Puri_MRDt = dataObject.DO_Puric_MRDt = dtPicker1.Text;
                            dataObject.DO_Puri_PCode = dataObject.DO_Puric_PCode = label3.Text;
                            dataObject.DO_Puri_PurBNo = dataObject.DO_Puric_PurBNo = ctBox10.Text;
                            dataObject.DO_Puri_PurBDt = dataObject.DO_Puric_PurBDt = dtPicker2.Text;
                            // The serial in column 0 is also the key that coil rows must match in
                            // their column 1.
                            dataObject.DO_Puri_SRNo = itemRow.Cells[0].Value.ToString();
                            dataObject.DO_Puri_ICode = dataObject.DO_Puric_ICode = itemRow.Cells[5].Value.ToString();
                            // Optional text cells fall back to an empty string when the cell is
                            // null; numeric-like cells further down fall back to "0" instead.
                            try
                            {
                                dataObject.DO_Puri_IName = itemRow.Cells[4].Value.ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_IName = "";
                            }
                            // Digit and per-box cells have no fallback: a null here throws before
                            // any statement is queued, so the whole item, including its coils, is
                            // dropped.
                            dataObject.DO_Puri_QDigit = dataObject.DO_Puric_QDigit = itemRow.Cells[8].Value.ToString();
                            dataObject.DO_Puri_Quantity = itemRow.Cells[30].Value.ToString();
                            dataObject.DO_Puri_PerBox = dataObject.DO_Puric_PerBox = itemRow.Cells[9].Value.ToString();
                            try
                            {
                                dataObject.DO_Puri_Quality = itemRow.Cells[19].Value.ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_Quality = "";
                            }
                            try
                            {
                                dataObject.DO_Puri_Width = itemRow.Cells[16].Value.ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_Width = "";
                            }
                            try
                            {
                                dataObject.DO_Puri_Thick = itemRow.Cells[17].Value.ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_Thick = "";
                            }
                            try
                            {
                                dataObject.DO_Puri_SlitSize = itemRow.Cells[20].Value.ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_SlitSize = "";
                            }
                            try
                            {
                                dataObject.DO_Puri_NoCoils = itemRow.Cells[21].Value.ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_NoCoils = "";
                            }
                            // Box count falls back to "0" rather than an empty string when its
                            // cell is null.
                            try
                            {
                                dataObject.DO_Puri_Box = itemRow.Cells[29].Value.ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_Box = "0";
                            }
                            // Unit code is the last required cell read before the coil loop;
                            // because every required cell comes first, a failure leaves nothing
                            // queued for this item.
                            dataObject.DO_Puri_UnitCode = dataObject.DO_Puric_UnitCode = itemRow.Cells[32].Value.ToString();
                            // The full coil grid is scanned once for every qualifying item, so the
                            // work grows with item rows times coil rows.
                            foreach (DataGridViewRow coilRow in dgV_Second2.Rows)
                            {
                                // Any failure on a coil row, such as a null or non-numeric
                                // quantity, skips that coil silently without touching coilsValid.
                                try
                                {
                                    // A coil belongs to this item when its quantity is above zero,
                                    // its column 1 equals the item serial and its column 2 equals
                                    // the item code. object.Equals compares both type and value,
                                    // so a boxed integer 3 does not match the string "3".
                                    if (!itemRow.IsNewRow && Convert.ToDouble(coilRow.Cells[14].Value.ToString()) > 0.0 && object.Equals(coilRow.Cells[1].Value, itemRow.Cells[0].Value) && object.Equals(coilRow.Cells[2].Value, itemRow.Cells[5].Value))
                                    {
                                        // Each coil gets its own number from the same "PV"
                                        // sequence call, separate from the item's ID taken above.
                                        dataObject.DO_Puric_ID = DataProvider_Insert.Get_CJBP_Number("PV");
                                        // The coil serial from column 0 is written as puric_sr and
                                        // is separate from the coil-number serial read from column
                                        // 15.
                                        dataObject.DO_Puric_SR = coilRow.Cells[0].Value.ToString();
                                        try
                                        {
                                            // Descriptive coil cells from column 3 to column 10
                                            // each fall back to an empty string when null.
                                            dataObject.DO_Puric_BatchNo = coilRow.Cells[3].Value.ToString();
                                        }
                                        catch
                                        {
                                            dataObject.DO_Puric_BatchNo = "";
                                        }
                                        try
                                        {
                                            dataObject.DO_Puric_HRC = coilRow.Cells[4].Value.ToString();
                                        }
                                        catch
                                        {
                                            dataObject.DO_Puric_HRC = "";
                                        }
                                        try
                                        {
                                            dataObject.DO_Puric_HeatNo = coilRow.Cells[5].Value.ToString();
                                        }
                                        catch
                                        {
                                            dataObject.DO_Puric_HeatNo = "";
                                        }
                                        try
                                        {
                                            dataObject.DO_Puric_Pallet = coilRow.Cells[6].Value.ToString();
                                        }
                                        catch
                                        {
                                            dataObject.DO_Puric_Pallet = "";
                                        }
                                        try
                                        {
                                            dataObject.DO_Puric_Grade = coilRow.Cells[7].Value.ToString();
                                        }
                                        catch
                                        {
                                            dataObject.DO_Puric_Grade = "";
                                        }
                                        try
                                        {
                                            dataObject.DO_Puric_Finish = coilRow.Cells[8].Value.ToString();
                                        }
                                        catch
                                        {
                                            dataObject.DO_Puric_Finish = "";
                                        }
                                        try
                                        {
                                            dataObject.DO_Puric_EDGE = coilRow.Cells[9].Value.ToString();
                                        }
                                        catch
                                        {
                                            dataObject.DO_Puric_EDGE = "";
                                        }
                                        try
                                        {
                                            dataObject.DO_Puric_Quality = coilRow.Cells[10].Value.ToString();
                                        }
                                        catch
                                        {
                                            dataObject.DO_Puric_Quality = "";
                                        }
                                        try
                                        {
                                            // Width and thickness fall back to "0" rather than an
                                            // empty string, unlike the text cells above.
                                            dataObject.DO_Puric_Width = coilRow.Cells[11].Value.ToString();
                                        }
                                        catch
                                        {
                                            dataObject.DO_Puric_Width = "0";
                                        }
                                        try
                                        {
                                            dataObject.DO_Puric_Thickness = coilRow.Cells[12].Value.ToString();
                                        }
                                        catch
                                        {
                                            dataObject.DO_Puric_Thickness = "0";
                                        }
                                        try
                                        {
                                            dataObject.DO_Puric_SlitSize = coilRow.Cells[13].Value.ToString();
                                        }
                                        catch
                                        {
                                            dataObject.DO_Puric_SlitSize = "";
                                        }
                                        try
                                        {
                                            // Parsing and re-printing normalises the number, so
                                            // "5.50" is stored as "5.5"; this cell was already
                                            // parsed in the match condition, so the fallback is
                                            // seldom reached.
                                            dataObject.DO_Puric_Quantity = Convert.ToDouble(coilRow.Cells[14].Value.ToString()).ToString();
                                        }
                                        catch
                                        {
                                            dataObject.DO_Puric_Quantity = "0";
                                        }
                                        // The first part of the coil number is derived from the MR
                                        // picker's DateTime Value, not its text, through
                                        // TELNOLOR_Setting.Get_CoilCode.
                                        dataObject.DO_Puric_Coil_NoYM = TELNOLOR_Setting.Get_CoilCode(dtPicker1.Value);
                                        try
                                        {
                                            // The serial is stored as a whole number, so "007"
                                            // becomes "7"; text like "2.5" or "abc" throws. A zero
                                            // or unparseable serial clears coilsValid, yet the
                                            // statement is still queued with whatever serial the
                                            // field last held. The flag then blocks the save, so
                                            // none of these statements are written.
                                            dataObject.DO_Puric_Coil_NoSR = Convert.ToInt32(coilRow.Cells[15].Value.ToString()).ToString();
                                            if (Convert.ToInt32(coilRow.Cells[15].Value.ToString()) == 0)
                                                coilsValid = false;
                                        }
                                        catch
                                        {
                                            coilsValid = false;
                                        }
                                        // The third part of the coil number is always the letter
                                        // "A" for coils saved here.
                                        dataObject.DO_Puric_Coil_NoAZ = "A";
                                        try
                                        {
                                            // Purchase-order links in columns 16 to 18 fall back
                                            // to "0" when the cell is null.
                                            dataObject.DO_Puric_PO_ID = coilRow.Cells[16].Value.ToString();
                                        }
                                        catch
                                        {
                                            dataObject.DO_Puric_PO_ID = "0";
                                        }
                                        try
                                        {
                                            dataObject.DO_Puric_POi_ID = coilRow.Cells[17].Value.ToString();
                                        }
                                        catch
                                        {
                                            dataObject.DO_Puric_POi_ID = "0";
                                        }
                                        try
                                        {
                                            dataObject.DO_Puric_POic_ID = coilRow.Cells[18].Value.ToString();
                                        }
                                        catch
                                        {
                                            dataObject.DO_Puric_POic_ID = "0";
                                        }
                                        // New coils are saved with status "0".
                                        dataObject.DO_Puric_Status = "0";
                                        // Queues the coil INSERT before the item's own INSERT.
                                        // Text values go through SqlText, the two dates through
                                        // YYYYmmDD, both the created and modified timestamps come
                                        // from GetCD_MMddyyyyTime, and the logged-in user code is
                                        // added. The unit code is taken from the item field, which
                                        // was set together with the coil one.
                                        dataObject.StringQueries1.Add("INSERT INTO pur_coils ( puric_id, puric_puri_id, puric_type, puric_po_id, puric_poi_id,  puric_poic_id, puric_mrn_no, puric_mrn_dt, puric_pbill_no, puric_pbill_dt, puric_pcode, puric_sr, puric_icode,  puric_digit, puric_perbox, puric_ucode, puric_batch, puric_hrc, puric_heat, puric_pallet, puric_grade, puric_finish, puric_edge,  puric_quality, puric_width, puric_thick, puric_slitsize, puric_quantity, puric_coil1, puric_coil2, puric_coil3,  puric_status, puric_new_dt, puric_mod_dt, puric_uid, puric_pur_id) VALUES ('" + SqlText(dataObject.DO_Puric_ID) + "', '" + SqlText(dataObject.DO_Puric_Puri_ID) + "', '" + SqlText(dataObject.DO_Puric_Type) + "', '" + SqlText(dataObject.DO_Puric_PO_ID) + "', '" + SqlText(dataObject.DO_Puric_POi_ID) + "', '" + SqlText(dataObject.DO_Puric_POic_ID) + "', '" + SqlText(dataObject.DO_Puric_MRNo) + "', '" + TELNOLOR_Setting.YYYYmmDD(dataObject.DO_Puric_MRDt.ToString()) + "', '" + SqlText(dataObject.DO_Puric_PurBNo) + "', '" + TELNOLOR_Setting.YYYYmmDD(dataObject.DO_Puric_PurBDt.ToString()) + "', '" + SqlText(dataObject.DO_Puric_PCode) + "', '" + SqlText(dataObject.DO_Puric_SR) + "', '" + SqlText(dataObject.DO_Puric_ICode) + "', '" + SqlText(dataObject.DO_Puric_QDigit) + "', '" + SqlText(dataObject.DO_Puric_PerBox) + "', '" + SqlText(dataObject.DO_Puri_UnitCode) + "', '" + SqlText(dataObject.DO_Puric_BatchNo) + "', '" + SqlText(dataObject.DO_Puric_HRC) + "', '" + SqlText(dataObject.DO_Puric_HeatNo) + "', '" + SqlText(dataObject.DO_Puric_Pallet) + "', '" + SqlText(dataObject.DO_Puric_Grade) + "', '" + SqlText(dataObject.DO_Puric_Finish) + "', '" + SqlText(dataObject.DO_Puric_EDGE) + "',  '" + SqlText(dataObject.DO_Puric_Quality) + "', '" + SqlText(dataObject.DO_Puric_Width) + "', '" + SqlText(dataObject.DO_Puric_Thickness) + "', '" + SqlText(dataObject.DO_Puric_SlitSize) + "', '" + SqlText(dataObject.DO_Puric_Quantity) + "', '" + SqlText(dataObject.DO_Puric_Coil_NoYM) + "', '" + SqlText(dataObject.DO_Puric_Coil_NoSR) + "', '" + SqlText(dataObject.DO_Puric_Coil_NoAZ) + "', '" + SqlText(dataObject.DO_Puric_Status) + "', '" + TELNOLOR_Setting.GetCD_MMddyyyyTime() + "', '" + TELNOLOR_Setting.GetCD_MMddyyyyTime() + "', '" + TELNOLOR_MDIParent.Coils_User_Code + "', '");
                                    }
                                }
                                catch
                                {
                                }
                            }
                            // Rate and value cells from column 33 to column 59 are each parsed as
                            // double and re-printed, falling back to "0" when empty or
                            // non-numeric, so the item statement never carries raw text for these
                            // amounts.
                            try
                            {
                                dataObject.DO_Puri_LRate = Convert.ToDouble(itemRow.Cells[33].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_LRate = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_RAdd1 = Convert.ToDouble(itemRow.Cells[34].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_RAdd1 = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_RAdd2 = Convert.ToDouble(itemRow.Cells[35].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_RAdd2 = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_RLes1 = Convert.ToDouble(itemRow.Cells[36].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_RLes1 = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_RLes2 = Convert.ToDouble(itemRow.Cells[37].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_RLes2 = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_FRate = Convert.ToDouble(itemRow.Cells[38].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_FRate = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_BasicValue = Convert.ToDouble(itemRow.Cells[39].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_BasicValue = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_Addition = Convert.ToDouble(itemRow.Cells[40].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_Addition = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_Discount = Convert.ToDouble(itemRow.Cells[41].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_Discount = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_Taxable = Convert.ToDouble(itemRow.Cells[42].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_Taxable = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_RoGST = Convert.ToDouble(itemRow.Cells[43].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_RoGST = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_iGST_Rate = Convert.ToDouble(itemRow.Cells[44].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_iGST_Rate = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_iGST_Value = Convert.ToDouble(itemRow.Cells[45].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_iGST_Value = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_cGST_Rate = Convert.ToDouble(itemRow.Cells[46].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_cGST_Rate = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_cGST_Value = Convert.ToDouble(itemRow.Cells[47].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_cGST_Value = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_sGST_Rate = Convert.ToDouble(itemRow.Cells[48].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_sGST_Rate = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_sGST_Value = Convert.ToDouble(itemRow.Cells[49].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_sGST_Value = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_CESS1_Rate = Convert.ToDouble(itemRow.Cells[50].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_CESS1_Rate = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_CESS1_Value = Convert.ToDouble(itemRow.Cells[51].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_CESS1_Value = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_CESS2_Rate = Convert.ToDouble(itemRow.Cells[52].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_CESS2_Rate = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_CESS2_Value = Convert.ToDouble(itemRow.Cells[53].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_CESS2_Value = "0";
                            }
                            try
                            {
                                // Column 59 must already be a positive number for the row to
                                // qualify, so the fallback is only a guard here.
                                dataObject.DO_Puri_GrandTotal = Convert.ToDouble(itemRow.Cells[59].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_GrandTotal = "0";
                            }
                            try
                            {
                                // Remarks are kept as raw text with an empty-string fallback;
                                // SqlText escapes their quotes when the statement is built.
                                dataObject.DO_Puri_Remarks = itemRow.Cells[60].Value.ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_Remarks = "";
                            }
                            try
                            {
                                // Columns 70 to 81 hold per-unit and total pairs for the two TCS
                                // kinds, freight, labour, additions and deductions, read in that
                                // order with the same parse-or-"0" rule.
                                dataObject.DO_Puri_TCSc_PUnit = Convert.ToDouble(itemRow.Cells[70].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_TCSc_PUnit = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_TCSc_Value = Convert.ToDouble(itemRow.Cells[71].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_TCSc_Value = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_TCSh_PUnit = Convert.ToDouble(itemRow.Cells[72].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_TCSh_PUnit = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_TCSh_Value = Convert.ToDouble(itemRow.Cells[73].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_TCSh_Value = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_Fre_PUnit = Convert.ToDouble(itemRow.Cells[74].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_Fre_PUnit = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_Fre_Value = Convert.ToDouble(itemRow.Cells[75].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_Fre_Value = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_Lab_PUnit = Convert.ToDouble(itemRow.Cells[76].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_Lab_PUnit = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_Lab_Value = Convert.ToDouble(itemRow.Cells[77].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_Lab_Value = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_ADD_PUnit = Convert.ToDouble(itemRow.Cells[78].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_ADD_PUnit = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_ADD_Value = Convert.ToDouble(itemRow.Cells[79].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_ADD_Value = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_LESS_PUnit = Convert.ToDouble(itemRow.Cells[80].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_LESS_PUnit = "0";
                            }
                            try
                            {
                                dataObject.DO_Puri_LESS_Value = Convert.ToDouble(itemRow.Cells[81].Value.ToString()).ToString();
                            }
                            catch
                            {
                                dataObject.DO_Puri_LESS_Value = "0";
                            }
                            // Queues the item INSERT after all of its coils, using the same
                            // quoting, date conversion, timestamp and user-code rules as the coil
                            // statement.
                            dataObject.StringQueries1.Add("INSERT INTO pur_item (puri_id, puri_type, puri_mrn_no, puri_mrn_dt, puri_pbill_no, puri_pbill_dt,  puri_pcode, puri_sr, puri_icode, puri_iname, puri_digit, puri_perbox, puri_quality, puri_width, puri_thick,  puri_slitsize, puri_no_coils, puri_box, puri_qty, puri_ucode, puri_lrate, puri_add1, puri_add2, puri_less1,  puri_less2, puri_frate, puri_basic, puri_addi, puri_disc, puri_taxa, puri_rog, puri_igr, puri_igv, puri_cgr,  puri_cgv, puri_sgr, puri_sgv, puri_ces1r, puri_ces1v, puri_ces2r, puri_ces2v, puri_total,  puri_remarks, puri_tcsc_punit, puri_tcsc_value, puri_tcsh_punit, puri_tcsh_value, puri_fre_punit, puri_fre_value,  puri_lab_punit, puri_lab_value, puri_add_punit, puri_add_value, puri_less_punit, puri_less_value, puri_new_dt,  puri_mod_dt, puri_uid, puri_pur_id) VALUES ('" + SqlText(dataObject.DO_Puri_ID) + "', '" + SqlText(dataObject.DO_Puri_Type) + "', '" + SqlText(dataObject.DO_Puri_MRNo) + "', '" + TELNOLOR_Setting.YYYYmmDD(dataObject.DO_Puri_MRDt.ToString()) + "', '" + SqlText(dataObject.DO_Puri_PurBNo) + "', '" + TELNOLOR_Setting.YYYYmmDD(dataObject.DO_Puri_PurBDt.ToString()) + "', '" + SqlText(dataObject.DO_Puri_PCode) + "', '" + SqlText(dataObject.DO_Puri_SRNo) + "', '" + SqlText(dataObject.DO_Puri_ICode) + "', '" + SqlText(dataObject.DO_Puri_IName) + "', '" + SqlText(dataObject.DO_Puri_QDigit) + "', '" + SqlText(dataObject.DO_Puri_PerBox) + "', '" + SqlText(dataObject.DO_Puri_Quality) + "', '" + SqlText(dataObject.DO_Puri_Width) + "', '" + SqlText(dataObject.DO_Puri_Thick) + "',  '" + SqlText(dataObject.DO_Puri_SlitSize) + "', '" + SqlText(dataObject.DO_Puri_NoCoils) + "', '" + SqlText(dataObject.DO_Puri_Box) + "', '" + SqlText(dataObject.DO_Puri_Quantity) + "', '" + SqlText(dataObject.DO_Puri_UnitCode) + "', '" + SqlText(dataObject.DO_Puri_LRate) + "', '" + SqlText(dataObject.DO_Puri_RAdd1) + "', '" + SqlText(dataObject.DO_Puri_RAdd2) + "', '" + SqlText(dataObject.DO_Puri_RLes1) + "',  '" + SqlText(dataObject.DO_Puri_RLes2) + "', '" + SqlText(dataObject.DO_Puri_FRate) + "', '" + SqlText(dataObject.DO_Puri_BasicValue) + "', '" + SqlText(dataObject.DO_Puri_Addition) + "', '" + SqlText(dataObject.DO_Puri_Discount) + "', '" + SqlText(dataObject.DO_Puri_Taxable) + "', '" + SqlText(dataObject.DO_Puri_RoGST) + "', '" + SqlText(dataObject.DO_Puri_iGST_Rate) + "', '" + SqlText(dataObject.DO_Puri_iGST_Value) + "', '" + SqlText(dataObject.DO_Puri_cGST_Rate) + "', '" + SqlText(dataObject.DO_Puri_cGST_Value) + "', '" + SqlText(dataObject.DO_Puri_sGST_Rate) + "', '" + SqlText(dataObject.DO_Puri_sGST_Value) + "', '" + SqlText(dataObject.DO_Puri_CESS1_Rate) + "', '" + SqlText(dataObject.DO_Puri_CESS1_Value) + "', '" + SqlText(dataObject.DO_Puri_CESS2_Rate) + "', '" + SqlText(dataObject.DO_Puri_CESS2_Value) + "', '" + SqlText(dataObject.DO_Puri_GrandTotal) + "',  '" + SqlText(dataObject.DO_Puri_Remarks) + "', '" + SqlText(dataObject.DO_Puri_TCSc_PUnit) + "', '" + SqlText(dataObject.DO_Puri_TCSc_Value) + "', '" + SqlText(dataObject.DO_Puri_TCSh_PUnit) + "', '" + SqlText(dataObject.DO_Puri_TCSh_Value) + "', '" + SqlText(dataObject.DO_Puri_Fre_PUnit) + "', '" + SqlText(dataObject.DO_Puri_Fre_Value) + "',  '" + SqlText(dataObject.DO_Puri_Lab_PUnit) + "', '" + SqlText(dataObject.DO_Puri_Lab_Value) + "', '" + SqlText(dataObject.DO_Puri_ADD_PUnit) + "', '" + SqlText(dataObject.DO_Puri_ADD_Value) + "', '" + SqlText(dataObject.DO_Puri_LESS_PUnit) + "', '" + SqlText(dataObject.DO_Puri_LESS_Value) + "', '" + TELNOLOR_Setting.GetCD_MMddyyyyTime() + "',  '" + TELNOLOR_Setting.GetCD_MMddyyyyTime() + "', '" + TELNOLOR_MDIParent.Coils_User_Code + "', '");
                            // Counted only after the item statement is queued, so rows that threw
                            // earlier are not included in the count.
                            ++itemCount;
                        }
                    }
                    catch
                    {
                    }
                }
                // The coil-serial check comes before the item count, so a bad coil serial is
                // reported even if no item qualified.
                if (coilsValid)
                {
                    // No qualifying item means no statements worth saving, even if the grid has
                    // rows.
                    if (itemCount > 0)
                    {
                        // Everything is saved in one call with the whole DataObject; an empty or
                        // null result means success, and any other text is shown to the user as
                        // the error.
                        string saveError = DataProvider_Insert.Save_Complete_PurchaseBill_Informations(dataObject);
                        // The cursor is restored before any message box so the user is not left
                        // with a wait cursor while answering.
                        Cursor = Cursors.Default;
                        if (string.IsNullOrEmpty(saveError))
                        {
                            // The print prompt appears only when the Coils_Purchase_PRN setting is
                            // on, and its default button is No, so pressing Enter skips printing.
                            if (TELNOLOR_MDIParent.Coils_Purchase_PRN && MessageBox.Show("Your " + itemCount.ToString() + " records have been successfully SAVED...! \nDo you want to Print this GRN / MRN .... ?", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                Print_MRN_Receipt();
                            // The add-more prompt is shown in English and Hindi with the same
                            // record count; Yes keeps the form open for a new entry and No closes
                            // it.
                            if (MessageBox.Show("Your " + itemCount.ToString() + " records have been successfully SAVED...! \nDo you want to add more new records ? \n\nआपके " + itemCount.ToString() + " रिकॉर्ड सफलतापूर्वक सहेज लिए गए हैं...! \nक्या आप और नए रिकॉर्ड जोड़ना चाहते हैं ?", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Both grid setups are reloaded and focus returns to the MR number
                                // box so the next receipt starts at its first field.
                                Load_Setting_dgView();
                                Load_Setting_dgV_Second();
                                ntBox1.Focus();
                            }
                            else
                                Close();
                        }
                        else
                        {
                            // On a provider error the form stays open with the entered values, so
                            // the user can correct them and save again.
                            Cursor = Cursors.Default;
                            MessageBox.Show("SORRY, Record not save, Please check & try again. \n\n Error as under : \n" + saveError, TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        // Reached when no row passed the code, quantity and total check; focus
                        // moves to the item grid for correction.
                        MessageBox.Show("SORRY, Item records not match, Please check & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        dgView1.Focus();
                    }
                }
                else
                {
                    Cursor = Cursors.Default;
                    // Reached when at least one matched coil had a zero or non-integer serial in
                    // column 15.
                    MessageBox.Show("SORRY, find some error in slit section area, Please check & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-row handlers, such as the year-span substring
                // or reading a header control, and shows the exception text.
                Cursor = Cursors.Default;
                MessageBox.Show("Catch Error" + ex.Message, TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
