/*
 * Saves documents: a header row with a freshly numbered id, then the statements queued in
 * DO.StringQueries1, all on one connection inside one transaction. The id comes from a counter row
 * that Get_CJBP_Number bumps on its own connection before the transaction starts. Any exception is
 * caught and its message returned; "" means everything was committed.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using NorsaTra.BusinessLayer;

namespace NorsaTra.DataLayer
{
    /// <summary>The writes; each returns "" on success and the error text otherwise, and keeps nothing of a failed run.</summary>
    public static class DataProvider_Insert
    {
        /// <summary>The next number of the named series, never handed out twice.</summary>
        public static string Get_CJBP_Number(string series)
        {
            // The upsert is a single statement, so two callers cannot get the same value. The
            // first call for a series inserts 1, and each later call returns the previous value
            // plus 1. It commits at once on its own connection, so the number stays used even if
            // the save that asked for it fails.
            using (NpgsqlConnection connection = DataProvider_1Reporting.Connect())
            {
                return Convert.ToString(DataProvider_1Reporting.Command(connection,
                    "INSERT INTO cjbp_series (series, last_no) VALUES ($1, 1) ON CONFLICT (series) DO UPDATE SET last_no = cjbp_series.last_no + 1 RETURNING last_no",
                    series).ExecuteScalar());
            }
        }

        /// <summary>The packing-list header from the DO_SALE_* values, then its queued dpl_item rows.</summary>
        public static string Save_SALE_PackingList_Informations(DataObject DO)
        {
            // The leading null is a placeholder that Execute overwrites with the new id before
            // running the insert. Dates go as YYYYmmDD text, sent untyped, so the server casts
            // them to the column type.
            return Execute(DO.StringQueries1,
                "INSERT INTO dpl_info (dpl_id, dpl_no, dpl_dt, dpl_fy, dpl_party, dpl_remarks, dpl_new_dt, dpl_uid) VALUES ($1, $2, $3, $4, $5, $6, now(), $7)",
                new object[] { null, DO.DO_SALE_No, TELNOLOR_Setting.YYYYmmDD(DO.DO_SALE_Date), DO.DO_SALE_FYear, DO.DO_SALE_Party, DO.DO_SALE_Remarks, TELNOLOR_MDIParent.Coils_User_Code });
        }

        /// <summary>The receipt header from the DO_Pur_* values, then its queued pur_item and pur_coils rows.</summary>
        public static string Save_Complete_PurchaseBill_Informations(DataObject DO)
        {
            // The forty values fill $1 to $40 in order. pur_new_dt takes now() between $39 and
            // $40, so adding a column means shifting both the value list and the numbering.
            return Execute(DO.StringQueries1,
                "INSERT INTO pur_info (pur_id, pur_type, pur_fy, pur_mrn_no, pur_mrn_dt, pur_pcode, pur_ncode, pur_pbill_no, pur_pbill_dt, pur_ewb_no, pur_ewb_dt,"
                + " pur_einv_no, pur_einv_dt, pur_sap_ref_no, pur_order_no, pur_do_wo_no, pur_carrier, pur_bilty_no, pur_bilty_dt, pur_vehicle, pur_taxable, pur_igst,"
                + " pur_cgst, pur_sgst, pur_cess1, pur_cess2, pur_tcsc_rate, pur_tcsc_value, pur_tcsh_rate, pur_tcsh_value, pur_add_value, pur_add_disc, pur_les_value,"
                + " pur_les_disc, pur_freight, pur_labour, pur_coin_adj, pur_grand_total, pur_remarks, pur_new_dt, pur_uid) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11,"
                + " $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23, $24, $25, $26, $27, $28, $29, $30, $31, $32, $33, $34, $35, $36, $37, $38, $39, now(), $40)",
                new object[] { null, DO.DO_Pur_Type, DO.DO_Pur_FYear, DO.DO_Pur_MRNo, TELNOLOR_Setting.YYYYmmDD(DO.DO_Pur_MRDt), DO.DO_Pur_PCode, DO.DO_Pur_NCode,
                    DO.DO_Pur_PurBNo, TELNOLOR_Setting.YYYYmmDD(DO.DO_Pur_PurBDt), DO.DO_Pur_ewb_No, TELNOLOR_Setting.YYYYmmDD(DO.DO_Pur_ewb_Dt), DO.DO_Pur_einv_No,
                    TELNOLOR_Setting.YYYYmmDD(DO.DO_Pur_einv_Dt), DO.DO_Pur_SAP_Ref_No, DO.DO_Pur_Order_No, DO.DO_Pur_DO_WO_No, DO.DO_Pur_Carrier, DO.DO_Pur_BiltyNo,
                    TELNOLOR_Setting.YYYYmmDD(DO.DO_Pur_BiltyDt), DO.DO_Pur_Vehicle, DO.DO_Pur_Taxable, DO.DO_Pur_iGST, DO.DO_Pur_cGST, DO.DO_Pur_sGST, DO.DO_Pur_CESS1,
                    DO.DO_Pur_CESS2, DO.DO_Pur_TCSc_Rate, DO.DO_Pur_TCSc_Value, DO.DO_Pur_TCSh_Rate, DO.DO_Pur_TCSh_Value, DO.DO_Pur_AddValue, DO.DO_Pur_AddDisc,
                    DO.DO_Pur_LesValue, DO.DO_Pur_LesDisc, DO.DO_Pur_Freight, DO.DO_Pur_Labour, DO.DO_Pur_CoinAdj, DO.DO_Pur_GrandTotal, DO.DO_Pur_Remarks,
                    TELNOLOR_MDIParent.Coils_User_Code });
        }

        public static string Complete_Entry_Execute_With_ShowError(DataObject DO)
        {
            // With no header, the queued statements run unchanged, with no id appended and no
            // number drawn.
            return Execute(DO.StringQueries1, null, null);
        }

        /// <summary>Runs the header insert (its first value the header's new id), then each queued statement
        /// finished with that id, all in one transaction.</summary>
        private static string Execute(List<string> queries, string headerSql, object[] headerValues)
        {
            try
            {
                string id = headerSql == null ? null : Get_CJBP_Number("PV");
                using (NpgsqlConnection connection = DataProvider_1Reporting.Connect())
                using (NpgsqlTransaction transaction = connection.BeginTransaction())
                {
                    if (headerSql != null)
                    {
                        // Writes the id into the caller's own array, which therefore changes.
                        headerValues[0] = id;
                        DataProvider_1Reporting.Command(connection, headerSql, headerValues).ExecuteNonQuery();
                    }
                    foreach (string query in queries)
                    {
                        // With a header, each queued statement must stop just after an opening
                        // quote, because appending the id and "')" closes it. Example: "... VALUES
                        // (5, '" with id 17 runs as "... VALUES (5, '17')".
                        DataProvider_1Reporting.Command(connection, headerSql == null ? query : query + id + "')").ExecuteNonQuery();
                    }
                    // Reached only when every statement ran. An exception skips it, and disposing
                    // the uncommitted transaction rolls back the header and all queued rows.
                    transaction.Commit();
                }
                return "";
            }
            catch (Exception ex)
            {
                // A failure in the connection, the numbering or any statement is reported through
                // this text rather than thrown.
                return ex.Message;
            }
        }
    }
}
