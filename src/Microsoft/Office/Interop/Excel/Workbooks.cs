/*
 * Declares the COM interface for the collection of open workbooks, which is used here to create
 * new ones.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    // Summary:
    //     Represents the collection of all the Workbook objects.
    [ComImport]
    [Guid("000208DB-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [DefaultMember("_Default")]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// Creates and returns a new workbook. An omitted Template is sent as a missing VARIANT,
        /// and the runtime inserts the locale ID as the second unmanaged argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(181)]
        [LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Add([In, Optional][MarshalAs(UnmanagedType.Struct)] object Template);
    }
}
