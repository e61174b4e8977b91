// The stand-in banks' books, read from stubs/ledger.jsonl: one JSON object a line.
//   {"doviz":1,"Aciklama":"Türk Lirası","MerkezBankasıKodu":"TRY"}      a Dovizturleri row
//   {"bank":"1","Adi":"AKBANK T.A.Ş."}                                   a Bankalar row (ID = EntegrasyonId = code)
//   {"account":101,"bank":"1","opening":1000.00,"HesapNo":"...",...}     a BankaHesaplari row; PascalCase keys are its columns
//   {"move":101,"day":-2,"time":"10:15:00","amount":-150.25,...}         a movement of account 101, dated relative to today
// Balances are the opening balance plus the movements up to the moment asked for.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BankStandIn
{
    public class Account
    {
        public int Id;
        public string Bank;
        public decimal Opening;
        public JObject Data;
        public List<Movement> Movements = new List<Movement>();

        public string this[string key] => (string)Data[key];

        /// <summary>The balance after every movement up to the given moment (now when omitted).</summary>
        public decimal Balance(DateTime? at = null)
            => Opening + Movements.Where(m => m.Time <= (at ?? DateTime.Now)).Sum(m => m.Amount);
    }

    public class Movement
    {
        public Account Account;
        public int No;               // 1-based, in date order, stable across runs
        public DateTime Time;
        public decimal Amount;       // signed: + money in, - money out
        public decimal BalanceAfter;
        public JObject Data;

        public string this[string key] => (string)Data[key];
        public decimal BalanceBefore => BalanceAfter - Amount;
    }

    public class Ledger
    {
        public List<JObject> Currencies = new List<JObject>();
        public List<JObject> Banks = new List<JObject>();
        public List<Account> Accounts = new List<Account>();

        public static string DefaultPath =>
            Environment.GetEnvironmentVariable("STANDIN_LEDGER")
            ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ledger.jsonl");

        public static Ledger Load(string path = null)
        {
            var ledger = new Ledger();
            var moves = new List<JObject>();
            foreach (var raw in File.ReadAllLines(path ?? DefaultPath))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("//")) continue;
                var o = JsonConvert.DeserializeObject<JObject>(line, new JsonSerializerSettings { FloatParseHandling = FloatParseHandling.Decimal });
                if (o["doviz"] != null) ledger.Currencies.Add(o);
                else if (o["account"] != null)
                    ledger.Accounts.Add(new Account { Id = (int)o["account"], Bank = (string)o["bank"], Opening = (decimal?)o["opening"] ?? 0m, Data = o });
                else if (o["bank"] != null) ledger.Banks.Add(o);
                else if (o["move"] != null) moves.Add(o);
            }
            var today = DateTime.Today;
            foreach (var a in ledger.Accounts)
            {
                var list = moves.Where(m => (int)m["move"] == a.Id)
                    .Select(m => new Movement
                    {
                        Account = a,
                        Time = today.AddDays((int)m["day"]).Add(TimeSpan.ParseExact((string)m["time"] ?? "12:00:00", "c", CultureInfo.InvariantCulture)),
                        Amount = (decimal)m["amount"],
                        Data = m
                    })
                    .OrderBy(m => m.Time).ToList();
                var balance = a.Opening;
                for (int i = 0; i < list.Count; i++)
                {
                    balance += list[i].Amount;
                    list[i].BalanceAfter = balance;
                    list[i].No = i + 1;
                }
                a.Movements = list;
            }
            return ledger;
        }

        public IEnumerable<Account> AccountsOf(string bank) => Accounts.Where(a => a.Bank == bank);

        /// <summary>The account's movements with from &lt;= time &lt;= to.</summary>
        public static IEnumerable<Movement> Between(Account a, DateTime from, DateTime to)
            => a.Movements.Where(m => m.Time >= from && m.Time <= to && m.Time <= DateTime.Now);

        /// <summary>Currency code (MerkezBankasıKodu) of a DovizTuru number.</summary>
        public string CurrencyCode(int dovizTuru)
            => (string)Currencies.FirstOrDefault(c => (int)c["doviz"] == dovizTuru)?["MerkezBankasıKodu"] ?? "TRY";

        public string CurrencyCode(Account a) => CurrencyCode((int?)a.Data["DovizTuru"] ?? 1);
    }
}
