// Stands in for the public IP look-up page (checkip) that Entegrasyon.IpGetir reads: it answers with the
// caller's own address.
namespace BankStandIn.Banks
{
    public class IpCheck : BankHandler
    {
        public override string Path => "checkip";

        public override Reply Handle(Request req)
            => Reply.Text("<html><head><title>Current IP Check</title></head><body>Current IP Address: " + req.RemoteIp + "</body></html>");
    }
}
