/*
 * Reads the stock, item, party, receipt and packing-list data that the forms show from a
 * PostgreSQL database. Each public query opens its own connection through Connect and binds its
 * values by position through Command. It returns a filled DataTable, a DataSet holding that one
 * table, or the first cell as a string. Queries limited to the financial year pass their values
 * through InFY, which puts the year's first and last day in front, so their own values start at
 * $3. The insert class reuses Connect and Command for its writes.
 */
using System;
using System.Configuration;
using System.Data;
using Npgsql;
using NpgsqlTypes;
using NorsaTra.BusinessLayer;

namespace NorsaTra.DataLayer
{
    /// <summary>The queries the forms read from.</summary>
    public static class DataProvider_1Reporting
    {
        /// <summary>
        /// Returns an open connection that the caller owns and must dispose; every query here wraps
        /// it in a using block. The connection string is read from the "NorsaTra" entry on each
        /// call, and Open throws if the server cannot be reached.
        /// </summary>
        internal static NpgsqlConnection Connect()
        {
            NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["NorsaTra"].ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>A command whose values fill $1, $2 ... in order. Text goes as an untyped literal, as a quoted value in SQL would.</summary>
        internal static NpgsqlCommand Command(NpgsqlConnection connection, string sql, params object[] values)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, connection);
            foreach (object value in values)
            {
                // No parameter gets a name, so Npgsql binds them to $1, $2 ... by position, and
                // the order of values must match the numbering in the SQL. A string goes as
                // Unknown, so the server types it from context, which lets "42" compare with an
                // integer or a date. A null becomes DBNull, and any other value takes the type
                // Npgsql maps from its CLR type. Example: ("ab", 5) gives $1 untyped 'ab' and $2
                // integer 5.
                command.Parameters.Add(value is string
                    ? new NpgsqlParameter { Value = value, NpgsqlDbType = NpgsqlDbType.Unknown }
                    : new NpgsqlParameter { Value = value ?? DBNull.Value });
            }
            return command;
        }

        /// <summary>
        /// Fill runs on the connection that is already open and reads every row into a new table.
        /// Disposing the adapter and the connection afterwards leaves the filled table usable by
        /// the caller.
        /// </summary>
        private static DataTable Table(string sql, params object[] values)
        {
            using (NpgsqlConnection connection = Connect())
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(Command(connection, sql, values)))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// ExecuteScalar gives the first column of the first row. With no row it yields null, and
        /// with an SQL NULL it yields DBNull; Convert.ToString turns both into "", so callers test
        /// for an empty string rather than null.
        /// </summary>
        private static string Value(string sql, params object[] values)
        {
            using (NpgsqlConnection connection = Connect())
            {
                return Convert.ToString(Command(connection, sql, values).ExecuteScalar());
            }
        }

        private static DataSet Set(DataTable table)
        {
            DataSet set = new DataSet();
            set.Tables.Add(table);
            return set;
        }

        /// <summary>
        /// The LEFT JOINs keep every coil row even when its item, unit or user is missing, and
        /// leave those names null. The double-quoted aliases keep their upper case, so the result
        /// columns are named exactly ITEMS_NAME, UNIT_NAME and UID_NAME.
        /// </summary>
        private const string OpeningStockColumns = "SELECT c.*, i.ii_name, i.ii_name AS \"ITEMS_NAME\", u.unit_name AS \"UNIT_NAME\", s.uid_name AS \"UID_NAME\" FROM pur_coils c"
            + " LEFT JOIN item_info i ON i.ii_code = c.puric_icode LEFT JOIN units u ON u.unit_code = c.puric_ucode LEFT JOIN users s ON s.uid = c.puric_uid";

        /// <summary>Opening-stock coils (puric_type 2); each non-empty filter narrows to the rows whose value contains it.</summary>
        public static DataSet Get_RAW_Materials_Opening_Stock(DataObject DO)
        {
            // Each filter is a case-insensitive containment test. strpos returns 1 for an empty
            // needle, so an empty filter keeps every row, and coalesce lets null columns match it.
            // A null filter makes lower($n) NULL and drops every row, so an open filter must be
            // passed as "". Example: batch filter "ab" keeps batch "XAbY". $1 to $8 follow the
            // argument order: item name, batch, heat, grade, slit size, then the three coil
            // numbers.
            return Set(Table(OpeningStockColumns + " WHERE c.puric_type = 2"
                + " AND strpos(lower(coalesce(i.ii_name, '')), lower($1)) > 0 AND strpos(lower(coalesce(c.puric_batch, '')), lower($2)) > 0"
                + " AND strpos(lower(coalesce(c.puric_heat, '')), lower($3)) > 0 AND strpos(lower(coalesce(c.puric_grade, '')), lower($4)) > 0"
                + " AND strpos(lower(coalesce(c.puric_slitsize, '')), lower($5)) > 0 AND strpos(lower(coalesce(c.puric_coil1, '')), lower($6)) > 0"
                + " AND strpos(lower(coalesce(c.puric_coil2, '')), lower($7)) > 0 AND strpos(lower(coalesce(c.puric_coil3, '')), lower($8)) > 0"
                + " ORDER BY c.puric_id",
                DO.DO_Puric_IName, DO.DO_Puric_BatchNo, DO.DO_Puric_HeatNo, DO.DO_Puric_Grade,
                DO.DO_Puric_SlitSize, DO.DO_Puric_Coil_NoYM, DO.DO_Puric_Coil_NoSR, DO.DO_Puric_Coil_NoAZ));
        }

        public static DataTable Get_RAW_OpeningStock_For_Modify(DataObject DO)
        {
            // The ids are compared as text, so string ids from the form match whatever numeric
            // type the columns hold. All three must match a type-2 row, so a wrong triple returns
            // an empty table.
            return Table(OpeningStockColumns + " WHERE c.puric_type = 2 AND c.puric_id::text = $1 AND c.puric_pur_id::text = $2 AND c.puric_puri_id::text = $3",
                DO.DO_Puric_ID, DO.DO_Puric_Pur_ID, DO.DO_Puric_Puri_ID);
        }

        /// <summary>The ids of the WIP items issued from the coil, or "" when it has not been issued.</summary>
        public static string Get_RAW_OpStock_Records_IN_WIP_Request_For_Deleting(string puricId, string purId, string puriId)
        {
            // string_agg over no rows gives NULL, which Value turns into "". Otherwise the ids
            // come back comma-joined, for example "7,9", in no set order.
            return Value("SELECT string_agg(wipri_id::text, ',') FROM wipr_item WHERE wipri_puric_id::text = $1 AND wipri_puric_pur_id::text = $2 AND wipri_puric_puri_id::text = $3",
                puricId, purId, puriId);
        }

        public static DataTable Get_Complete_Item_Name(DataObject DO)
        {
            return Table("SELECT ii_name FROM item_info ORDER BY ii_name");
        }

        public static DataTable Get_ItemName_only_Activated(DataObject DO)
        {
            // Only items whose ii_active is exactly 1 are listed, in name order.
            return Table("SELECT ii_name FROM item_info WHERE ii_active = 1 ORDER BY ii_name");
        }

        public static DataTable Get_Item_Info_From_Item_Name_For_MRN(DataObject DO)
        {
            // The inner join on units drops an item whose unit code has no units row, so such an
            // item returns no row at all. The name match is exact, so case and spacing must agree.
            return Table("SELECT i.*, u.unit_name AS \"ITEM_UNIT\", u.unit_digit AS \"ITEM_DIGIT\" FROM item_info i JOIN units u ON u.unit_code = i.ii_unit_itm WHERE i.ii_name = $1",
                DO.DO_ItemInfo_Name);
        }

        /// <summary>The financial year's first and last day, the range of the "inFY" lookups.</summary>
        private static object[] InFY(params object[] values)
        {
            // Positions 0 and 1 hold the range start and end, so the SQL's $1 and $2 are the
            // bounds and the caller's values follow from $3. Example: InFY(1, "42") yields [start,
            // end, 1, "42"].
            object[] all = new object[values.Length + 2];
            all[0] = TELNOLOR_MDIParent.Coils_Date_Financial_Starting;
            all[1] = TELNOLOR_MDIParent.Coils_Date_Financial_Ending;
            values.CopyTo(all, 2);
            return all;
        }

        public static string Get_MAX_DPL_EntryNumber_inFY()
        {
            // coalesce turns a year with no lists into "0", and BETWEEN includes both boundary
            // days.
            return Value("SELECT coalesce(max(dpl_no), 0) FROM dpl_info WHERE dpl_dt BETWEEN $1 AND $2", InFY());
        }

        /// <summary>Items that have finished coils dated up to DO_Date11.</summary>
        public static DataTable Get_ItemName_From_wipp_info_With_Date(DataObject DO)
        {
            return Table("SELECT DISTINCT i.ii_name FROM wipr_item w JOIN item_info i ON i.ii_code = w.wipri_icode WHERE w.wipri_dt <= $1 ORDER BY i.ii_name", DO.DO_Date11);
        }

        public static string GET_ICode_FROM_IName(string itemName)
        {
            return Value("SELECT ii_code FROM item_info WHERE ii_name = $1", itemName);
        }

        /// <summary>The item's finished coils dated up to DO_Date11 that no packing list holds yet.</summary>
        public static DataSet GET_BalanceDetail_OF_FinishedGoods_FOR_Dispatch(DataObject DO)
        {
            // NOT EXISTS leaves out every coil already on any packing-list line. $3 labels stock
            // type 2, and every other type reads 'WIP'. Rows are ordered by date, then by id.
            return Set(Table("SELECT w.*, i.ii_name AS \"WIPR_ITEM_NAME\", CASE WHEN w.wipri_stock_type = 2 THEN $3 ELSE 'WIP' END AS \"STOCK_TYPE\""
                + " FROM wipr_item w JOIN item_info i ON i.ii_code = w.wipri_icode"
                + " WHERE w.wipri_icode::text = $1 AND w.wipri_dt <= $2 AND NOT EXISTS (SELECT 1 FROM dpl_item d WHERE d.dpli_wipri_id = w.wipri_id)"
                + " ORDER BY w.wipri_dt, w.wipri_id",
                DO.DO_Puri_ICode, DO.DO_Date11, TELNOLOR_MDIParent.Coils_StockType_02));
        }

        public static string Get_MAX_Purchase_EntryNumber_inFY(int type)
        {
            return Value("SELECT coalesce(max(pur_mrn_no), 0) FROM pur_info WHERE pur_mrn_dt BETWEEN $1 AND $2 AND pur_type = $3", InFY(type));
        }

        /// <summary>The receipt number as stored when a receipt of the financial year has it, "" otherwise.</summary>
        public static string Get_MRN_Number_From_MRN_Number_inFY(string number, int type)
        {
            // The number is compared as text, so "042" does not match a stored 42. The stored
            // number comes back only when the type and the year also match.
            return Value("SELECT pur_mrn_no FROM pur_info WHERE pur_mrn_dt BETWEEN $1 AND $2 AND pur_type = $3 AND pur_mrn_no::text = $4", InFY(type, number));
        }

        public static string Get_Pur_Number_From_Pur_Number_inFY(string number, int type)
        {
            return Get_MRN_Number_From_MRN_Number_inFY(number, type);
        }

        /// <summary>The date of the financial year's receipt with that number, "" when there is none.</summary>
        public static string Get_Last_Date_in_MRN_Info(int number, int type)
        {
            // max over no rows is NULL, so a missing receipt gives "". A found date comes back
            // formatted by Convert.ToString in the current culture.
            return Value("SELECT max(pur_mrn_dt) FROM pur_info WHERE pur_mrn_dt BETWEEN $1 AND $2 AND pur_type = $3 AND pur_mrn_no = $4", InFY(type, number));
        }

        /// <summary>Parties that have purchase orders dated up to DO_Date11.</summary>
        public static DataTable Get_PName_From_UseBy_POinfo(DataObject DO)
        {
            // EXISTS lists each party once, however many orders it has, in name order.
            return Table("SELECT p.* FROM party_info p WHERE EXISTS (SELECT 1 FROM po_info o WHERE o.po_pcode = p.pi_code AND o.po_dt <= $1) ORDER BY p.pi_name", DO.DO_Date11);
        }

        /// <summary>The party's purchase-order coil lines that no receipt has taken yet.</summary>
        public static DataTable Get_Pending_POCoils_Of_Party(string partyCode)
        {
            // A coil line counts as pending while no type-1 receipt coil points at its poic_id.
            // Each row carries the order, the order item and the item name next to the coil
            // columns.
            return Table("SELECT o.po_id, o.po_no, o.po_dt, t.poi_id, t.poi_icode, i.ii_name, c.* FROM po_coils c"
                + " JOIN po_item t ON t.poi_id = c.poic_poi_id JOIN po_info o ON o.po_id = t.poi_po_id JOIN item_info i ON i.ii_code = t.poi_icode"
                + " WHERE o.po_pcode::text = $1 AND NOT EXISTS (SELECT 1 FROM pur_coils r WHERE r.puric_type = 1 AND r.puric_poic_id = c.poic_id)"
                + " ORDER BY o.po_no, c.poic_id", partyCode);
        }

        public static DataTable Get_Purchase_Nature()
        {
            return Table("SELECT pn_code, pn_name FROM pur_nature ORDER BY pn_name");
        }
    }
}
