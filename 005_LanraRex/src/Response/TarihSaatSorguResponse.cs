/*
 * Response adding one DateTime OkcTarihSaat, which is DateTime.MinValue until set.
 */
using System;

namespace LanraRex.Response
{
    public class TarihSaatSorguResponse : ResponseBase
    {

        public DateTime OkcTarihSaat { get; set; }
  
    }
}
