/*
 * Names each single check and each combination a field can carry as one value per combination, not
 * as flags that can be added together.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared {
	/// <summary>
	/// Keeps this enum out of what COM clients can see.
	/// </summary>
	[ComVisible(false)]
	public enum ValidationType {
		/// <summary>
		/// None is zero, so an unset field means no check; the values that follow count up in
		/// declaration order, so add new members at the end to keep stored numbers unchanged.
		/// </summary>
		None,
		Required,
		Alpha,
		Numeric,
		AlphaNumeric,
		GreaterThan,
		LessThan,
		GreaterThanOrLessThan,
		EqualTo,
		RequiredAndAlpha,
		RequiredAndNumeric,
		RequiredAndAlphaNumeric,
		RequiredAndGreaterThan,
		RequiredAndLessThan,
		RequiredAndGreaterThanOrLessThan,
		RequiredAndEqualTo,
		AlphaAndGreaterThan,
		AlphaAndLessThan,
		AlphaAndGreaterThanOrLessThan,
		AlphaAndEqualTo,
		NumericAndGreaterThan,
		NumericAndLessThan,
		NumericAndGreaterThanOrLessThan,
		NumericAndEqualTo,
		AlphaNumericAndGreaterThan,
		AlphaNumericAndLessThan,
		AlphaNumericAndGreaterThanOrLessThan,
		AlphaNumericAndEqualTo,
		RequiredAlphaAndGreaterThan,
		RequiredAlphaAndLessThan,
		RequiredAlphaAndGreaterThanOrLessThan,
		RequiredAlphaAndEqualTo,
		RequiredNumericAndGreaterThan,
		RequiredNumericAndLessThan,
		RequiredNumericAndGreaterThanOrLessThan,
		RequiredNumericAndEqualTo,
		RequiredAlphaNumericAndGreaterThan,
		RequiredAlphaNumericAndLessThan,
		RequiredAlphaNumericAndGreaterThanOrLessThan,
		RequiredAlphaNumericAndEqualTo,
	}
}
