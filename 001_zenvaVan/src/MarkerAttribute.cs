/*
 * Declares an empty sealed attribute with no members, applied to its own declaration.
 */
using System;

[MarkerAttribute]
internal sealed class MarkerAttribute : Attribute
{
}
