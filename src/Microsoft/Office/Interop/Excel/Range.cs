/*
 * Declares the dispatch-only COM interface for a worksheet cell range. TypeIdentifier with the
 * GUID makes it type-equivalent to the same interface elsewhere, so range objects returned by
 * Excel can be cast to it.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    // Summary:
    //     Represents a cell, a range of cells, a row, a column, or a 3-D range.
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020846-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Range : IEnumerable
    {
        /// <summary>
        /// Default member (DispId 0) that reads or writes a cell value. Both indexes travel as
        /// VARIANTs and may be omitted, and Excel counts rows and columns from 1.
        /// </summary>
        [IndexerName("_Default")]
        [DispId(0)]
        object this[[In, Optional][MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional][MarshalAs(UnmanagedType.Struct)] object ColumnIndex] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0)] [param: In()] [param: Optional()] [param: MarshalAs(UnmanagedType.Struct)] set; }
    }
}
