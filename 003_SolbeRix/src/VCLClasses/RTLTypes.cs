/*
 * Supporting types for a string list: a duplicate policy, an index-based sort comparer that
 * receives the list, and flags marking properties that have been set.
 */
using System;

namespace VCLClasses
{
    public enum TDuplicates
    {
        Ignore,
        Accept,
        Error
    }

    public delegate int TStringListSortCompare(TStringList AList, int AIndex1, int AIndex2);

    [Flags]
    enum TStringsDefined
    {
        Delimiter = 0x01,
        QuoteChar = 0x02,
        NameValueSeparator = 0x04
    }
}
