// Stand-in for UnityScript's built-in functions (UnityScript.Lang.UnityBuiltins): only parseFloat.
using System.Globalization;

namespace UnityScript.Lang {
	public static class UnityBuiltins {
		// The number that the text holds, read with the invariant culture; NaN where it holds none.
		public static float parseFloat (string value){
			return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number : float.NaN;
		}
	}
}
