/*
 * A DataSet that starts with one empty table named TELNOLOR_DataTable.
 */
using System.Data;

namespace NorsaTra
{
    public class TELNOLOR_DataSet : DataSet
    {
        public TELNOLOR_DataSet()
        {
            Tables.Add("TELNOLOR_DataTable");
        }
    }
}
