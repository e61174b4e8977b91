// SOAP helpers for the stand-in banks: read the first body element of a request, wrap a reply.
using System;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Xml.Linq;

namespace BankStandIn
{
    public static class Soap
    {
        public const string Ns11 = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string Ns12 = "http://www.w3.org/2003/05/soap-envelope";

        /// <summary>The first element inside the envelope's Body (the operation), or null.</summary>
        public static XElement Operation(string envelope)
        {
            var doc = XDocument.Parse(envelope);
            return doc.Root?.Elements().FirstOrDefault(e => e.Name.LocalName == "Body")?.Elements().FirstOrDefault();
        }

        /// <summary>True when the request came in a SOAP 1.2 envelope.</summary>
        public static bool Is12(string envelope) => envelope.Contains(Ns12);

        /// <summary>Wraps a body in an envelope of the request's SOAP version, with its content type.</summary>
        public static Reply Reply(Request req, string body, int status = 200)
        {
            bool v12 = Is12(req.Body);
            var env = $"<s:Envelope xmlns:s=\"{(v12 ? Ns12 : Ns11)}\"><s:Body>{body}</s:Body></s:Envelope>";
            return BankStandIn.Reply.Xml(env, v12 ? "application/soap+xml; charset=utf-8" : "text/xml; charset=utf-8", status);
        }

        /// <summary>A SOAP fault in the request's SOAP version (HTTP 500).</summary>
        public static Reply Fault(Request req, string reason)
            => Is12(req.Body)
                ? Reply(req, $"<s:Fault><s:Code><s:Value>s:Sender</s:Value></s:Code><s:Reason><s:Text xml:lang=\"tr-TR\">{Esc(reason)}</s:Text></s:Reason></s:Fault>", 500)
                : Reply(req, $"<s:Fault><faultcode>s:Client</faultcode><faultstring>{Esc(reason)}</faultstring></s:Fault>", 500);

        /// <summary>The text of the first descendant with this local name, or null.</summary>
        public static string Value(XElement e, string localName)
            => e.Descendants().FirstOrDefault(d => d.Name.LocalName == localName)?.Value;

        public static string Esc(string s) => SecurityElement.Escape(s ?? "");

        /// <summary>Amount with a dot decimal, no thousands separator.</summary>
        public static string Amount(decimal d) => d.ToString("0.00", CultureInfo.InvariantCulture);

        /// <summary>The Basic Authorization header's user and password, or (null, null).</summary>
        public static (string user, string pass) Basic(Request req)
        {
            var h = req.Header("Authorization");
            if (h == null || !h.StartsWith("Basic ")) return (null, null);
            var s = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(h.Substring(6).Trim()));
            var i = s.IndexOf(':');
            return i < 0 ? (s, null) : (s.Substring(0, i), s.Substring(i + 1));
        }
    }
}
