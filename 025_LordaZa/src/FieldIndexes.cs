/*
 * Holds twenty-four shared lookup tables from string keys to integer positions, kept as static
 * fields on one class so any code in the assembly can read or replace them without an instance.
 */
using System.Collections.Generic;

/// <summary>
/// No field has an initializer and the class has no constructor, so each map is null until some
/// code assigns it, and a lookup made before then throws NullReferenceException.
/// </summary>
class FieldIndexes
{
    internal static Dictionary<string, int> ColumnIndexMap01;

    internal static Dictionary<string, int> ColumnIndexMap02;

    internal static Dictionary<string, int> ColumnIndexMap03;

    internal static Dictionary<string, int> ColumnIndexMap04;

    internal static Dictionary<string, int> ColumnIndexMap05;

    internal static Dictionary<string, int> ColumnIndexMap06;

    internal static Dictionary<string, int> ColumnIndexMap07;

    internal static Dictionary<string, int> ColumnIndexMap08;

    internal static Dictionary<string, int> ColumnIndexMap09;

    /// <summary>
    /// Indexing any of these maps with a key it lacks throws KeyNotFoundException, while
    /// TryGetValue returns false instead.
    /// </summary>
    internal static Dictionary<string, int> ColumnIndexMap10;

    internal static Dictionary<string, int> ColumnIndexMap11;

    internal static Dictionary<string, int> ColumnIndexMap12;

    internal static Dictionary<string, int> ColumnIndexMap13;

    internal static Dictionary<string, int> ColumnIndexMap14;

    internal static Dictionary<string, int> ColumnIndexMap15;

    internal static Dictionary<string, int> ColumnIndexMap16;

    internal static Dictionary<string, int> ColumnIndexMap17;

    internal static Dictionary<string, int> ColumnIndexMap18;

    internal static Dictionary<string, int> ColumnIndexMap19;

    internal static Dictionary<string, int> ColumnIndexMap20;

    internal static Dictionary<string, int> ColumnIndexMap21;

    internal static Dictionary<string, int> ColumnIndexMap22;

    internal static Dictionary<string, int> ColumnIndexMap23;

    internal static Dictionary<string, int> ColumnIndexMap24;
}
