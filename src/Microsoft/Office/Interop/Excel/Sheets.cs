/*
 * Declares the COM interface for a workbook's sheet collection, type-equivalent through its GUID.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    // Summary:
    //     Represents a worksheet collection.
    [ComImport]
    [Guid("000208D7-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Sheets : IEnumerable
    {
        /// <summary>
        /// Index is a VARIANT, so either a sheet name or a 1-based position works; the result comes
        /// back as IDispatch and needs a cast.
        /// </summary>
        [IndexerName("_Default")]
        [DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
