// Stand-in for SQL Server: the few T-SQL forms of the programs' own inline SQL that MariaDB
// writes otherwise, rewritten before a statement is handed on.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    static class TSql
    {
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        const string Lit = "\u0001\\d+\u0001";

        // "dbo.name", "[dbo].[name]", "db.dbo.name" -> "name"
        public static string ProcName(string name) => name.Split('.').Last().Trim().Trim('[', ']', '"', '`');

        // BACKUP DATABASE x TO DISK = @p | 'file': gives the parameter name or the literal file name.
        public static string BackupTarget(string sql)
        {
            var m = Regex.Match(sql.Trim(), @"^backup\s+database\s+.+?\s+to\s+disk\s*=\s*(@\w+|N?'(?:[^']|'')*')\s*;?$", I);
            if (!m.Success) return null;
            var t = m.Groups[1].Value;
            return t.StartsWith("@") ? t : t.Substring(t.IndexOf('\'') + 1).TrimEnd('\'').Replace("''", "'");
        }

        public static string Translate(string sql)
        {
            var lits = new List<string>();
            var s = Regex.Replace(sql, @"N?'(?:[^']|'')*'", m => { lits.Add(m.Value); return "\u0001" + (lits.Count - 1) + "\u0001"; });
            s = Regex.Replace(s, @"\[([^\]]*)\]", "`$1`");
            s = Regex.Replace(s, @"(`(dbo|db_owner)`|\b(dbo|db_owner))\.", "", I);
            s = Regex.Replace(s, @"\bgetdate\s*\(\s*\)", "NOW()", I);
            s = Regex.Replace(s, @"\bdateadd\s*\(\s*(\w+)\s*,\s*([^,()]+?)\s*,\s*((?:[^()]|\([^()]*\))+?)\s*\)", "DATE_ADD($3, INTERVAL ($2) $1)", I);
            s = Regex.Replace(s, @"^(\s*select\s+(?:distinct\s+)?)top\s*\(?\s*(\d+)\s*\)?\s+([^;]*?)\s*;?\s*$", "$1$3 LIMIT $2", I);
            // a + 'text' + b -> CONCAT(a, 'text', b): '+' joins strings in T-SQL
            var opnd = $@"(?:{Lit}|[\w.@`]+)";
            s = Regex.Replace(s, $@"{opnd}(?:\s*\+\s*{opnd})+", m => m.Value.Contains('\u0001')
                ? "CONCAT(" + string.Join(", ", m.Value.Split('+').Select(x => x.Trim())) + ")" : m.Value);
            return Regex.Replace(s, Lit, m => lits[int.Parse(m.Value.Trim('\u0001'))]);
        }
    }
}
