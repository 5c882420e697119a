/*
 * Data model for fiscal settings: business mode, PLU and section counts, a section list and a
 * receipt limit.
 */
using System.Collections.Generic;

namespace EvreTec.Models
{

    internal class FiscalInfo
    {
        public int businessMode { get; set; }
        public int pluCount { get; set; }
        /// <summary>
        /// Typed as object, so any JSON shape for this value can be held without a fixed type.
        /// </summary>
        public object receiptLimit { get; set; }
        public int sectionCount { get; set; }
        public List<Section> sections { get; set; }
    }
}
