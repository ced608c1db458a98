/// <summary>
/// Tells whether two int arrays hold the same values in the same order.
/// </summary>
internal static class IntArrayEquality {
	
	public static bool ArraysEqual(int[] a, int[] b) {
		// The same reference, including both being null, counts as equal.
		if (a == b) {
			return true;
		}

		if (a == null || b == null) {
			return false;
		}

		if (a.Length != b.Length) {
			return false;
		}
		for (int i = 0; i < a.Length; i++) {
			if (a[i] != b[i]) {
				return false;
			}
		}

		return true;
	}
}
