/*
 * Declares a comparison delegate over two TStringList indices, a duplicate-handling enum and an
 * internal set of flags.
 */
using System;

namespace VCLClasses
{
    public delegate int TStringListSortCompare(TStringList AList, int AIndex1, int AIndex2);

    public enum TDuplicates
    {
        Ignore = 0,
        Accept = 1,
        Error = 2
    }

    /// <summary>
    /// Values are distinct bits, so they combine: Delimiter | QuoteChar is 3, and all three
    /// together make 7.
    /// </summary>
    [Flags]
    internal enum TStringsDefined
    {
        Delimiter = 1,
        QuoteChar = 2,
        NameValueSeparator = 4
    }
}
