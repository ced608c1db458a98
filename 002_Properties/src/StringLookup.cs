/*
 * Other names under which the program's files call StringResolver.GetString: each member hands the id
 * on to it. The text behind an id is hidden in a resource that is not part of this source.
 */
internal static class StringLookup
{
 public static string alk(int id) { return StringResolver.GetString(id); }

 public static string Get(int id) { return StringResolver.GetString(id); }

 public static string GetString(int id) { return StringResolver.GetString(id); }
}

internal static class StringTable
{
 public static string goq(int id) { return StringResolver.GetString(id); }

 public static string Get(int id) { return StringResolver.GetString(id); }

 public static string GetString(int id) { return StringResolver.GetString(id); }
}
