/*
 * Basket data model serialized to JSON with Newtonsoft; it holds customer, adjustment, item and
 * payment data, while properties marked JsonIgnore stay local and are left out of the payload.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EvreTec.Models
{
    public class Basket
    {
        public Basket()
        {
            // Each new basket gets a fresh GUID string as its ID, so callers need not assign one.
            this.basketID = Guid.NewGuid().ToString();
        }
        public string basketID { get; set; }
        public Boolean createInvoice { get; set; }
        public int documentType { get; set; }
        public int taxFreeAmount { get; set; }
        public Boolean isVoid { get; set; }
        public CustomerInfo customerInfo { get; set; }
        public Adjust adjust { get; set; }
        public InfoReceiptInfo infoReceiptInfo { get; set; }
        /// <summary>
        /// These lists are public fields rather than properties, and they start empty so callers
        /// can add to them without a null check.
        /// </summary>
        public List<Item> items = new List<Item>();
        public List<PaymentItem> paymentItems = new List<PaymentItem>();
        public Boolean isWayBill { get; set; }
        public string note { get; set; }
        [JsonIgnore]
        public Boolean isSentOKC { get; set; }
        [JsonIgnore]
        public Boolean isTahsilat { get; set; }
        [JsonIgnore]
        public Boolean isMultiPayment { get; set; }
    }

}
