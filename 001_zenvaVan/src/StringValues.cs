/// <summary>
/// Shares mutable public static strings across the program; field initializers run in textual order
/// once, before the type's first use.
/// </summary>
public sealed class StringValues
{
    public StringValues()
    {
    }
    public static string FirstValue = StringTable.goq(-1823406077);
 public static string SecondValue = StringTable.goq(-1823405829);
 public static string EmptyFirst = string.Empty;
 public static string EmptySecond = string.Empty;
 public static string ThirdValue = StringTable.goq(-1823405851);
}
