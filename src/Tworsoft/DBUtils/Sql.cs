using System;
using System.Data;
using System.Data.Common;

namespace Tworsoft.DBUtils
{
    public class Sql
    {
        /// <summary>
        /// Wykonuje zapytanie tak, jak jest napisane, i zwraca jego wiersze, kolumny i ich typy.
        /// </summary>
        public static DataTable TableFromQuery(string strQuery, DbConnection sqlConn)
        {
            using (DbCommand cmd = sqlConn.CreateCommand())
            {
                cmd.CommandText = strQuery;
                DataTable dt = new DataTable();
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    dt.Load(reader);
                }
                return dt;
            }
        }

        /// <summary>
        /// Id (int) jedynego aktywnego, czyli niezablokowanego, towaru o tym symbolu, a gdy go nie ma: null.
        /// </summary>
        public static object IdAktywnegoTowaruFromSymbol(string strSymbol, DbConnection sqlConn)
        {
            using (DbCommand cmd = sqlConn.CreateCommand())
            {
                cmd.CommandText = "SELECT tw_Id FROM tw__Towar WHERE tw_Symbol = @symbol AND tw_Zablokowany = convert(bit, 0)";
                DbParameter par = cmd.CreateParameter();
                par.ParameterName = "@symbol";
                par.Value = strSymbol;
                cmd.Parameters.Add(par);
                object oId = cmd.ExecuteScalar();
                return oId == DBNull.Value ? null : oId;
            }
        }
    }
}
