// The password the stand-in banks hold for a ledger account.
namespace BankStandIn
{
    public static class BankPasswordExtension
    {
        /// <summary>The bank's password: "sifre" where the ledger gives the account a stale one, else the stored one.</summary>
        public static string BankPassword(this Account a) => a["sifre"] ?? a["EntegrasyonKullaniciSifre"];
    }
}
