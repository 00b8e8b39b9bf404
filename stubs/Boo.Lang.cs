// Stand-in for the Boo.Lang runtime that the UnityScript compiler's output calls: only the
// members this game calls, with the script language's semantics. Boo.Lang itself holds nothing
// the game uses; it exists as the parent of Boo.Lang.Runtime.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime {

	public static class RuntimeServices {
		public static string op_Addition(string lhs, string rhs) {
			return string.Concat(lhs, rhs);
		}

		public static string op_Addition(string lhs, object rhs) {
			return string.Concat(lhs, ToText(rhs));
		}

		public static string op_Addition(object lhs, string rhs) {
			return string.Concat(ToText(lhs), rhs);
		}

		/// <summary>
		/// Text when either side is text, else the sum of two numbers in the wider of their types.
		/// </summary>
		public static object op_Addition(object lhs, object rhs) {
			if (lhs is string || rhs is string)
				return string.Concat(ToText(lhs), ToText(rhs));
			TypeCode lCode = WiderType(Type.GetTypeCode(lhs.GetType()), Type.GetTypeCode(rhs.GetType()));
			switch (lCode) {
			case TypeCode.Decimal:
				return Convert.ToDecimal(lhs) + Convert.ToDecimal(rhs);
			case TypeCode.Double:
				return Convert.ToDouble(lhs) + Convert.ToDouble(rhs);
			case TypeCode.Single:
				return Convert.ToSingle(lhs) + Convert.ToSingle(rhs);
			case TypeCode.Int64:
				return Convert.ToInt64(lhs) + Convert.ToInt64(rhs);
			default:
				return Convert.ToInt32(lhs) + Convert.ToInt32(rhs);
			}
		}

		private static string ToText(object o) {
			return o == null ? string.Empty : Convert.ToString(o, CultureInfo.InvariantCulture);
		}

		private static int Rank(TypeCode lCode) {
			switch (lCode) {
			case TypeCode.Decimal: return 5;
			case TypeCode.Double: return 4;
			case TypeCode.Single: return 3;
			case TypeCode.Int64:
			case TypeCode.UInt32:
			case TypeCode.UInt64: return 2;
			default: return 1;
			}
		}

		private static TypeCode WiderType(TypeCode a, TypeCode b) {
			int lRank = Math.Max(Rank(a), Rank(b));
			return lRank == 5 ? TypeCode.Decimal : lRank == 4 ? TypeCode.Double : lRank == 3 ? TypeCode.Single : lRank == 2 ? TypeCode.Int64 : TypeCode.Int32;
		}

		public static int UnboxInt32(object value) {
			return Convert.ToInt32(value, CultureInfo.InvariantCulture);
		}

		public static float UnboxSingle(object value) {
			return Convert.ToSingle(value, CultureInfo.InvariantCulture);
		}

		public static bool UnboxBoolean(object value) {
			return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// value as toType: as it is when it already is one, else converted.
		/// </summary>
		public static object Coerce(object value, Type toType) {
			if (value == null || toType.IsInstanceOfType(value))
				return value;
			return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Numbers are equal when their values are; anything else by Equals.
		/// </summary>
		public static bool EqualityOperator(object lhs, object rhs) {
			if (lhs == null || rhs == null)
				return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDecimal(lhs) == Convert.ToDecimal(rhs);
			return lhs.Equals(rhs);
		}

		private static bool IsNumber(object o) {
			switch (Type.GetTypeCode(o.GetType())) {
			case TypeCode.Byte:
			case TypeCode.SByte:
			case TypeCode.Int16:
			case TypeCode.UInt16:
			case TypeCode.Int32:
			case TypeCode.UInt32:
			case TypeCode.Int64:
			case TypeCode.UInt64:
			case TypeCode.Single:
			case TypeCode.Double:
			case TypeCode.Decimal:
				return true;
			}
			return false;
		}
	}
}
