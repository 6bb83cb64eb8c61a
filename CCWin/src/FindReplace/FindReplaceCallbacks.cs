namespace FindReplace
{
    internal delegate void ActionCallback();

    internal delegate bool FindNextCallback(string find, bool matchWhole, bool matchCase);

    internal delegate bool FindReplaceCallback(string find, string replace, bool matchWhole, bool matchCase);

    internal delegate int ReplaceAllCallback(string find, string replace, bool matchWhole, bool matchCase);

    /// <summary>
    /// 查找的范围
    /// </summary>
    internal enum SearchContext
    {
        Document,
        Selection
    }
}
