/*
 * Response carrying a list of strings in ServisBilgi, null until set.
 */
using System;
using System.Collections.Generic;

namespace LanraRex.Response
{
    public class ServisBilgiResponse : ResponseBase
    {

        public List<String> ServisBilgi { get; set; }

    }
}
