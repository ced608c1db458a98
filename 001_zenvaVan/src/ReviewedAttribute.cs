/*
 * Marker attribute on members and types of zz_config.cs; it carries no data.
 */
internal sealed class ReviewedAttribute : System.Attribute
{
}
