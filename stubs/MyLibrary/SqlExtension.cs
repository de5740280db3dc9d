// Stand-in for the in-house MyLibrary's SQL text extensions, which are not public: each adds the
// caller's part to the SQL text, and an empty or null part leaves it as it is.
using System;
using System.Text.RegularExpressions;

namespace MyLibrary
{
    public static class SqlExtension
    {
        /// <summary>pSELECT's columns go before *, pWHERE joins the conditions, pORDER replaces the order.</summary>
        public static string SelectExtension(this string pSQL, string pSELECT, string pWHERE, string pORDER)
        {
            if (!string.IsNullOrEmpty(pSELECT))
                pSQL = pSQL.Insert(pSQL.IndexOf('*'), pSELECT + ", ");
            pSQL = AddWhere(pSQL, pWHERE);
            if (!string.IsNullOrEmpty(pORDER))
                pSQL = pSQL.Substring(0, pSQL.LastIndexOf("ORDER BY", StringComparison.OrdinalIgnoreCase)) + "ORDER BY " + pORDER;
            return pSQL;
        }

        public static string DeleteSqlExtension(this string pSQL, string pWHERE) => AddWhere(pSQL, pWHERE);

        /// <summary>pSET's assignments join the SET list, before FROM; pWHERE joins the conditions.</summary>
        public static string UpdateSqlExtension(this string pSQL, string pSET, string pWHERE)
        {
            if (!string.IsNullOrEmpty(pSET))
                pSQL = pSQL.Insert(Regex.Match(pSQL, @"\bFROM\b", RegexOptions.IgnoreCase).Index, ", " + pSET + "\n");
            return AddWhere(pSQL, pWHERE);
        }

        private static string AddWhere(string pSQL, string pWHERE)
        {
            if (string.IsNullOrEmpty(pWHERE))
                return pSQL;
            int order = pSQL.LastIndexOf("ORDER BY", StringComparison.OrdinalIgnoreCase);
            return pSQL.Insert(order < 0 ? pSQL.Length : order, "AND (" + pWHERE + ")\n");
        }
    }
}
