using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    // Summary:
    //     Workbook object
    [ComImport]
    [Guid("000208DA-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface _Workbook
    {
        // Summary:
        //     Returns an object representing the active sheet (the sheet on top) in the
        //     specified window or workbook . If the window isn't active, returns the object
        //     that was active when the window was last active. Read-only Object.
        [DispId(307)]
        object ActiveSheet { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(307)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// All sheets of the workbook, not only worksheets. Index it to get a single sheet back as
        /// an IDispatch object.
        /// </summary>
        [DispId(485)]
        Sheets Sheets { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(485)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Every argument is optional, and omitted VARIANTs are sent as missing so Excel applies
        /// its defaults. AccessMode alone is a typed enum that defaults to xlNoChange.
        /// LCIDConversion(12) appends the locale ID after the twelve declared arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1925)]
        [LCIDConversion(12)]
        void SaveAs([In, Optional][MarshalAs(UnmanagedType.Struct)] object Filename, [In, Optional][MarshalAs(UnmanagedType.Struct)] object FileFormat, [In, Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In, Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In, Optional][MarshalAs(UnmanagedType.Struct)] object CreateBackup, [In, Optional][DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [In, Optional][MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [In, Optional][MarshalAs(UnmanagedType.Struct)] object AddToMru, [In, Optional][MarshalAs(UnmanagedType.Struct)] object TextCodepage, [In, Optional][MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [In, Optional][MarshalAs(UnmanagedType.Struct)] object Local);
    }
}
