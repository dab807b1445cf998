using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    // Summary:
    //     Represents a worksheet.
    [ComImport]
    [Guid("000208D8-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface _Worksheet
    {
        /// <summary>
        /// Sheet tab name, marshalled as BSTR in both directions. Get and set share DISPID 110, so
        /// a rename is a plain assignment.
        /// </summary>
        [DispId(110)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(110)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(110)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        // Summary:
        //     Returns a  object that represents a cell or a range of cells.
        [DispId(238)]
        Range Cells { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(238)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
