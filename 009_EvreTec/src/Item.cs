/*
 * Line item for a sale, serialized with Newtonsoft.Json; netTotal and OKCIndTutari carry
 * JsonIgnore, so they never appear in the JSON.
 */
using Newtonsoft.Json;

namespace EvreTec
{
	public class Item
    {
		public string name { get; set; }
		public int price { get; set; }
		public int sectionNo { get; set; }
		public int taxPercent { get; set; }
		public int quantity { get; set; }

		[JsonIgnore]
		public int netTotal { get; set; }

		//ÖKC SATIŞ ÇAĞRISI İÇİN EKLENDİ
		[JsonIgnore]
		public decimal OKCIndTutari { get; set; }
	}
}
