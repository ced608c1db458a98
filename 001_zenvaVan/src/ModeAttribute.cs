/*
 * Attribute holding one byte in its readonly mode field; it may be applied once to a class,
 * struct, method, interface or delegate, and it is not inherited.
 */
using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
[Marker]
sealed class ModeAttribute : Attribute
{
	public readonly byte mode;

	public ModeAttribute(byte value)
	{
		mode = value;
	}
}
