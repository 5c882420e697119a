/*
 * Enums and a comparison delegate for sorting a string list type.
 */
using System;

namespace VCLClasses
{
    [Flags]
    enum TStringsDefined { Delimiter = 1, QuoteChar = 2, NameValueSeparator = 4 }

    public enum TDuplicates { Ignore, Accept, Error };

    public delegate int TStringListSortCompare(TStringList AList, int AIndex1, int AIndex2);

}
