namespace Microsoft.Office.Interop.Excel
{
    // Summary:
    //     Specifies how to save a workbook when the workbook has been shared or might
    //     have been shared.
    [global::System.Runtime.InteropServices.TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSaveAsAccessMode")]
    public enum XlSaveAsAccessMode
    {
        // Summary:
        //     The workbook is being saved exclusively: no one else can modify the workbook
        //     until it is saved again.
        xlExclusive = 3,
        //
        // Summary:
        //     Doesn't change the access mode.
        xlNoChange = 1,
        //
        // Summary:
        //     Other users can modify the worksheet while it's exclusively open.
        xlShared = 2,
    }
}
