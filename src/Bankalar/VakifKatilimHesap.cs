/*
 * Holds one account's details and transactions between fetching and saving.
 */
using IxvoFen.VakifKatilimService;
using System.Collections.Generic;

namespace IxvoFen.Bankalar
{
    public class VakifKatilimHesap
    {
        public AccountListResponseModel hesap { get; set; }
        public List<CustomerTransactionDetailResponseModel> detail { get; set; }
    }
}
