// Stands in for COM release of the Excel stand-in's objects. The program releases its Excel
// objects with Marshal.ReleaseComObject; Mono refuses objects that are not COM objects, and the
// stand-in's are plain objects. The program's files (namespaces under ZalveRel) find this class
// before System.Runtime.InteropServices.Marshal: a COM object goes on to the framework, a stand-in
// object has nothing to release.
namespace ZalveRel
{
    public static class Marshal
    {
        public static int ReleaseComObject(object o)
        {
            return System.Runtime.InteropServices.Marshal.IsComObject(o) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(o) : 0;
        }
    }
}
