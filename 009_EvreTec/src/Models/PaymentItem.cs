/*
 * Payment line model whose description defaults to a preset string; its JsonIgnore fields track
 * send state and a sequence number locally without entering the JSON.
 */
using System;
using Newtonsoft.Json;

namespace EvreTec.Models
{
    public class PaymentItem
    {
        public int amount { get; set; }
        public string description { get; set; } = "NAKIT";
        public int operatorId { get; set; }
        public int type { get; set; }
        [JsonIgnore]
        public Boolean isSentOKC { get; set; }
        [JsonIgnore]
        public Boolean isSentError { get; set; }
        [JsonIgnore]
        public int sirano { get; set; }
    }
}
