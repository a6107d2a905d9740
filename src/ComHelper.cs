namespace MessageAssist {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Releases the Outlook and Word objects the add-in holds. Only real COM objects are released;
    /// Marshal.ReleaseComObject throws for any other object.
    /// </summary>
    public static class ComHelper {
        public static int ReleaseComObject(object o) {
            return Marshal.IsComObject(o) ? Marshal.ReleaseComObject(o) : 0;
        }
    }
}
