// Stand-in: the library's own strings are hidden behind these ids in the shipped build and are not
// decoded here. Each call returns the id's number as text, which keeps the ids apart.
namespace ResourceStrings
{
    internal static class ResourceStrings
    {
        internal static string GetString(int id)
        {
            return id.ToString();
        }

        internal static string F5dtRJAvn7(int id)
        {
            return id.ToString();
        }
    }
}
