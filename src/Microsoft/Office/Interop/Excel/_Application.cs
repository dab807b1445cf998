/*
 * Declares the COM interface of the Excel application object, covering its workbook collection,
 * window visibility and Quit, each reached through the dispatch ID given on the member.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    // Summary:
    //     Excel application
    [ComImport]
    [Guid("000208D5-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [DefaultMember("_Default")]
    public interface _Application
    {
        // Summary:
        //     Returns a  object that represents all open workbooks
        [DispId(572)]
        Workbooks Workbooks { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(572)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Default property (DispId 0), marshalled back as a BSTR string.
        /// </summary>
        [DispId(0)]
        string _Default { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Closes the application through DispId 302 and takes no arguments, so any SaveAs must
        /// come before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(302)]
        void Quit();
        //
        // Summary:
        //     True if the application’s main window is visible .
        [DispId(558)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall)] [LCIDConversion(0)] [DispId(558)] get; [MethodImpl(MethodImplOptions.InternalCall)] [LCIDConversion(0)] [DispId(558)] [param: In()] set; }
    }
}
