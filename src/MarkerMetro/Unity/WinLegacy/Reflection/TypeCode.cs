namespace MarkerMetro.Unity.WinLegacy.Reflection
{
	//
	// Summary:
	//     Specifies the type of an object.
	public enum TypeCode
	{
		//
		// Summary:
		//     An 8-bit unsigned integer.
		Byte = 0,
		//
		// Summary:
		//     A 16-bit signed integer.
		Int16 = 1,
		//
		// Summary:
		//     A 32-bit signed integer.
		Int32 = 2,
		//
		// Summary:
		//     A 64-bit signed integer.
		Int64 = 3,
		//
		// Summary:
		//     A type that represents a signed byte.
		SByte = 4,
		//
		// Summary:
		//     A 16-bit unsigned integer.
		UInt16 = 5,
		//
		// Summary:
		//     A 32-bit unsigned integer.
		UInt32 = 6,
		//
		// Summary:
		//     A 64-bit unsigned integer.
		UInt64 = 7,
		//
		// Summary:
		//     A single-precision floating point number.
		Single = 8,
		//
		// Summary:
		//     A double-precision floating-point number.
		Double = 9,
		//
		// Summary:
		//     A simple type representing Unicode character data.
		Char = 10,
		//
		// Summary:
		//     A simple type representing Boolean values of true or false.
		Boolean = 11,
		//
		// Summary:
		//     A sealed class type representing Unicode character strings.
		String = 12,
		//
		// Summary:
		//     A type representing a date and time value.
		DateTime = 13,
		//
		// Summary:
		//     A simple type representing values with fractional digits.
		Decimal = 14,
		//
		// Summary:
		//     A null reference.
		Empty = 15,
		//
		// Summary:
		//     A database null (column) value.
		DBNull = 16,
		//
		// Summary:
		//     A general type representing any reference or value type not explicitly represented
		//     by another TypeCode.
		Object = 17
	}
}
