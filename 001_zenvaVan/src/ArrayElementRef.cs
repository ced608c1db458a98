/// <summary>
/// Wraps one element of a System.Array as a readable and writable target. Value reads and writes
/// through Array.GetValue and SetValue at the stored long index, so writes change the shared array
/// itself. Kind reports 5, which CopyFrom checks before it casts.
/// </summary>
internal sealed class ArrayElementRef : TargetData {
	private System.Array target;
	private long index;

	public ArrayElementRef() {
	}

	public System.Array Target() {
		return target;
	}

	public void Target(System.Array value__) {
		target = value__;
	}

	public long Index() {
		return index;
	}

	public void Index(long value__) {
		index = value__;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public override object Value() {
		return target.GetValue(index);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override void Value(object value__) {
		target.SetValue(value__, index);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override int Kind() {
		return 5;
	}

	public override DataValue CopyFrom(DataValue src) {
		FileLine(src.FileLine());
		var typeid = src.Kind();
		// Any other Kind throws ArgumentOutOfRangeException, but only after the source's file line
		// has already been copied.
		if (typeid == 5) {
			var elementRef = (ArrayElementRef) src;
			Target(elementRef.Target());
			Index(elementRef.Index());
			SetUseCasting(elementRef.GetUseCasting());
		} else {
			throw new System.ArgumentOutOfRangeException();
		}

		return this;
	}

	public override DataValue Clone() {
		// The clone shares the same array instance, so both refer to the same element.
		var elementRef = new ArrayElementRef();
		elementRef.Target(target);
		elementRef.Index(index);
		elementRef.SetUseCasting(GetUseCasting());
		elementRef.FileLine(FileLine());
		return elementRef;
	}

	public override bool IsSameAs(TargetData other) {
		// The cast throws for any other TargetData type. Two refs match when they point at the
		// same array and index, whatever the element values are.
		var elementRef = (ArrayElementRef) other;
		return Index() == elementRef.Index() && Target() == elementRef.Target();
	}
}
