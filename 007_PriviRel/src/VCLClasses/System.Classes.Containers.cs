/*
 * Shared types for a string-list container: a duplicate-handling mode, a comparison delegate
 * taking a list and two indexes, and bit flags for the delimiter, quote character and name-value
 * separator.
 */
using System;
namespace VCLClasses
{
    #region TDuplicates
    public enum TDuplicates
    {
        Ignore, Accept, Error
    }
    #endregion TDuplicates
    #region TStringListSortCompare
    public delegate int TStringListSortCompare(TStringList AList, int AIndex1, int AIndex2);
    #endregion TStringListSortCompare
    #region TStringsDefined
    [Flags]
    internal enum TStringsDefined
    {
        Delimiter = 0x00000001,
        QuoteChar = 0x00000002,
        NameValueSeparator = 0x00000004
    }
    #endregion TStringsDefined
}
