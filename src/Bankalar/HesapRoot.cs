/*
 * Wrapper classes for a JSON reply whose Data object holds an AccountList array; each level keeps
 * its "$type" key as a string.
 */
using Newtonsoft.Json;
using IxvoFen.Data;
using System.Collections.Generic;
using System.Data.Entity;

namespace IxvoFen.Bankalar
{
    public class HesapData
    {
        [JsonProperty("$type")]
        public string type { get; set; }
        public List<AccountList> AccountList { get; set; }
    }
    public class HesapRoot
    {
        [JsonProperty("$type")]
        public string type { get; set; }
        public HesapData Data { get; set; }
    }
}
