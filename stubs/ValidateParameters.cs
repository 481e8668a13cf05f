// Stand-in for SysStartUpHelper, the maker's licensing helper, which can't be had here. It holds
// only the call the form makes on re-activation, deleting the customer file, and activates nothing.
using System.IO;

namespace SysStartUpHelper
{
    public static class ValidateParameters
    {
        public static void DeletePCFFile(string path)
        {
            File.Delete(path);
        }
    }
}
