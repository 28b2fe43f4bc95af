// Stand-in for the licence server's native import namespace SensysDLLImportNameSpace, written from
// the project's calls: the project only imports the namespace and calls nothing in it.
namespace SensysDLLImportNameSpace
{
    public static class SensysDLLImport
    {
    }
}
