/// <summary>
/// Club screen pages.
/// </summary>
public enum UITypeEnum
{
    /// <summary>
    /// No values are written out, so Create_None is 0 and each later member is one more than the
    /// one before it.
    /// </summary>
    Create_None,
    Create_Have,
    Club_info,
    Club_chat,
    Club_Member,
    Club_Admin,
    Club_Apply,
    Club_Star,
    Club_Add,
    Club_Join,
    Club_Search,
    Search,
    Games,
    Member_info,
}
