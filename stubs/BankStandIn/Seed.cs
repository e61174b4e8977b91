// Seed for the stand-in banks: writes the Bankalar, Dovizturleri and BankaHesaplari rows that match the
// ledger, with EntegrasyonSunucu set to this host's name. Existing rows of the six tables are cleared.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Npgsql;

namespace BankStandIn
{
    public static class Seed
    {
        private static readonly string[] Tables =
            { "bankahareketcanlitempob", "bankacanlientegrasyonloglari", "bankahesaplaricanli", "bankahesaplari", "bankalar", "dovizturleri" };

        public static void Run(string connectionString, Ledger ledger)
        {
            using (var conn = new NpgsqlConnection(connectionString))
            {
                conn.Open();
                Exec(conn, "TRUNCATE " + string.Join(", ", Tables) + " RESTART IDENTITY", new Dictionary<string, object>());
                foreach (var c in ledger.Currencies)
                    Insert(conn, "dovizturleri", Columns(c, new Dictionary<string, object> { ["dovizturu"] = (short)(int)c["doviz"] }));
                foreach (var b in ledger.Banks)
                {
                    var code = (string)b["bank"];
                    Insert(conn, "bankalar", Columns(b, new Dictionary<string, object>
                    {
                        ["id"] = int.Parse(code), ["sirketkodu"] = "001", ["kodu"] = code, ["aktif"] = true, ["entegrasyonid"] = code
                    }));
                }
                var host = Dns.GetHostName();
                foreach (var a in ledger.Accounts)
                {
                    Insert(conn, "bankahesaplari", Columns(a.Data, new Dictionary<string, object>
                    {
                        ["id"] = a.Id, ["sirketkodu"] = "001", ["bankaid"] = int.Parse(a.Bank), ["aktif"] = true,
                        ["entegrasyonid"] = a.Bank, ["entegrasyonsunucu"] = host, ["dovizturu"] = (short)1
                    }));
                }
                foreach (var t in new[] { "bankalar", "bankahesaplari" })
                    Exec(conn, $"SELECT setval(pg_get_serial_sequence('{t}', 'id'), (SELECT COALESCE(MAX(id), 0) + 1 FROM {t}), false)", new Dictionary<string, object>());
            }
        }

        /// <summary>Defaults first, then the ledger line's PascalCase keys (the table's own columns).</summary>
        private static Dictionary<string, object> Columns(JObject line, Dictionary<string, object> defaults)
        {
            var cols = new Dictionary<string, object>(defaults);
            foreach (var p in line.Properties().Where(p => char.IsUpper(p.Name[0])))
            {
                var v = (JValue)p.Value;
                cols[AsciiLower(p.Name)] = p.Name == "DovizTuru" ? (object)(short)(long)v.Value : v.Value;
            }
            if (line["sontarih"] != null)   // a start date relative to today, e.g. -2
                cols["entegrasyonsontarih"] = DateTime.Today.AddDays((int)line["sontarih"]);
            return cols;
        }

        /// <summary>PostgreSQL folds only ASCII letters of unquoted names; so does this.</summary>
        public static string AsciiLower(string name)
            => new string(name.Select(ch => ch >= 'A' && ch <= 'Z' ? (char)(ch + 32) : ch).ToArray());

        private static void Insert(NpgsqlConnection conn, string table, Dictionary<string, object> cols)
        {
            var names = cols.Keys.ToList();
            var sql = $"INSERT INTO {table} ({string.Join(", ", names.Select(n => "\"" + n + "\""))}) OVERRIDING SYSTEM VALUE VALUES ({string.Join(", ", names.Select((n, i) => "@p" + i))})";
            Exec(conn, sql, names.Select((n, i) => new { k = "p" + i, v = cols[n] }).ToDictionary(x => x.k, x => x.v));
        }

        private static void Exec(NpgsqlConnection conn, string sql, Dictionary<string, object> args)
        {
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                foreach (var a in args) cmd.Parameters.AddWithValue(a.Key, a.Value ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
