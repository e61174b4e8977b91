/*
 * Plain property classes that Json.NET fills from account and transaction JSON. DenizBankHesap
 * pairs one AccountList entry with a list of Transaction entries. AccountList carries one
 * account's balances, blockage details, interest figures and flags. Properties are matched to JSON
 * keys by name, except the "$type" key, which JsonProperty maps onto type. No class has logic, so
 * nothing here checks that the values agree with each other.
 */
using Newtonsoft.Json;
using IxvoFen.Data;
using IxvoFen.EmlakKatilimService;
using IxvoFen.Services;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;

namespace IxvoFen.Bankalar
{
    /// <summary>
    /// Groups a single account with its movements; the class sets neither property itself, so both
    /// stay null until a caller or the deserializer fills them.
    /// </summary>
    public class DenizBankHesap
    {
        public AccountList Hesaplar { get; set; }
        public List<Transaction> Hareketler { get; set; }
    }

    /// <summary>
    /// One entry of an account's "Transactions" array in the transaction list reply.
    /// </summary>
    public class Transaction
    {
        /// <summary>
        /// Parsed by Json.NET from the reply's date value; as a non-nullable DateTime it keeps
        /// DateTime.MinValue when the key is absent.
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// Amount and the two balances are independent doubles; nothing here checks that the
        /// balance before plus Amount gives the balance after.
        /// </summary>
        public double Amount { get; set; }
        public double BalanceBeforeTransaction { get; set; }
        public double BalanceAfterTransaction { get; set; }
        public string BankDescription { get; set; }
        /// <summary>
        /// Kept as the raw string from the reply; no enum limits which values it can hold.
        /// </summary>
        public string DebitCreditType { get; set; }
        public string TransactionName { get; set; }
        public string IslemDurumu { get; set; }
        public string ReceiptNumber { get; set; }
        public string SerialNumber { get; set; }
    }

    /// <summary>
    /// Despite the list-like name, each instance is one account; HesapData holds a List of these.
    /// </summary>
    public class AccountList
    {
        /// <summary>
        /// C# names cannot contain '$', so the attribute binds the JSON "$type" key to this
        /// property as an ordinary string.
        /// </summary>
        [JsonProperty("$type")]
        public string type { get; set; }
        public bool IsBlockedAccount { get; set; }
        public string BlockageType { get; set; }
        public bool IsPartialBlockedAccount { get; set; }
        public bool IsAggregatedAccount { get; set; }
        public int AccountSuffix { get; set; }
        public int BranchCode { get; set; }
        public string BranchName { get; set; }
        public int CustomerNo { get; set; }
        public string ProductCode { get; set; }
        public string OriginalProductCode { get; set; }
        public string ProjectCode { get; set; }
        public string ShortName { get; set; }
        public string AccountOpenningChannelCode { get; set; }
        public bool IsClosed { get; set; }
        public bool IsDisplayedOnInternet { get; set; }
        public bool IsAutoInvested { get; set; }
        public string CurrencyCode { get; set; }
        public string AnalysisCode { get; set; }
        public double ReceivableInterestRate { get; set; }
        public double DebtInterestRate { get; set; }
        /// <summary>
        /// Balances are doubles, i.e. binary floating-point rather than decimal, and the gross,
        /// available and previous-date variants are separate keys with no relation computed between
        /// them.
        /// </summary>
        public double AmountOfBalance { get; set; }
        public double AmountOfBalanceGross { get; set; }
        public double AvailableCaptainBalance { get; set; }
        public double AvailableBalance { get; set; }
        public double AvailableBalanceGross { get; set; }
        public double PreviousDateBalanceGross { get; set; }
        /// <summary>
        /// Typed as List&lt;object&gt;, so each element is kept in whatever untyped form Json.NET
        /// produces for it.
        /// </summary>
        public List<object> SCCode { get; set; }
        public bool IsPersonnelAccount { get; set; }
        public string AccountName { get; set; }
        public string IBANNo { get; set; }
        public double CaptainAccountFundBalance { get; set; }
        public double CaptainAccountBalance { get; set; }
        public double AvailableCreditDepositBalance { get; set; }
        public bool CaptainAccountFlag { get; set; }
        public bool ModernAccountFlag { get; set; }
        public double ModernAccountMinumumBalance { get; set; }
        public bool DormantAccountFlag { get; set; }
        /// <summary>
        /// These object-typed fields accept any JSON shape, null included, without conversion;
        /// unlike AccountOpenningDate they are not parsed as dates.
        /// </summary>
        public object ValueDate { get; set; }
        public object MaturityDate { get; set; }
        public object AccountClosingDate { get; set; }
        public object AccountClosingUserCode { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so a missing key leaves DateTime.MinValue here.
        /// </summary>
        public DateTime AccountOpenningDate { get; set; }
        public string AccountOpenningUserCode { get; set; }
        public string ReverseBalancePositionFlag { get; set; }
        public string ReverseBalanceAbilityFlag { get; set; }
        public string CDAFlag { get; set; }
        public string BlockageCodeName { get; set; }
        public string BlockageName { get; set; }
        public string BlockageReasonCode { get; set; }
        public string BlockageReasonCodeName { get; set; }
        public string BlockageExplanation { get; set; }
        public string BlockageUserCode { get; set; }
        public double BlockageAmount { get; set; }
        public object BlockageMaturityDate { get; set; }
        public object BlockageValueDate { get; set; }
        public double PreviousDateBalance { get; set; }
        public double TotalPartialBlockageAmount { get; set; }
        public double DebitAccuredInterestAmountForKMH { get; set; }
        public double CaptainAvailableBalance { get; set; }
        public string HasSchoolPayment { get; set; }
        public double AvailableCreditDeposit { get; set; }
        public object BatchDate { get; set; }
        public int DelayCount { get; set; }
        public double MinPaymentAmount { get; set; }
        public object LastPaymentDate { get; set; }
        public double CDALimit { get; set; }
        public double DebitAccruedInterestAmount { get; set; }
        public int DayToMaturity { get; set; }
        public double CreditInterestRate { get; set; }
        public double NetInterestAmount { get; set; }
        public double CreditAccruedInterestAmount { get; set; }
        public string RollType { get; set; }
        public bool IsSuitableForIncomeAndOut { get; set; }
        public bool IsPos { get; set; }
        public int CdaCashSuffix { get; set; }
        public double CdaAvailableLimit { get; set; }
        public bool IsDormantAccount { get; set; }
        public string RateType { get; set; }
        public object CdaChangeReasonCode { get; set; }
        public object CdaReasonDescription { get; set; }
        public string OriginalProductName { get; set; }
        public object TransactionCodeList { get; set; }
        public double AdditionalTufeRate { get; set; }
        public double TransferrableBlockageAmount { get; set; }
        public bool IsFreeZoneAccount { get; set; }
        public object BlockageList { get; set; }
        public bool IsCyprusBranch { get; set; }
    }
}
