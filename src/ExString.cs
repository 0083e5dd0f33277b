/*
 * Extension methods on string, plus one on char, that forward to .NET parsing, formatting, joining
 * and padding APIs so they read as calls on the string itself. The numeric groups each pair
 * throwing To* conversions with TryParse overloads; the TryParse overloads share one name, and the
 * type of the out argument picks the overload. Parse<T>, TryParse<T> and CanParse reach any type
 * that has a TypeDescriptor converter, not only the primitives listed by hand. The class holds no
 * fields and no shared state, so no call depends on another. Results depend only on the arguments
 * and, where no IFormatProvider is passed, on the current culture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ExString
{
    /// <summary>
    /// Each method is a static extension, so a null receiver is passed straight to the wrapped API
    /// rather than failing at the call site; IsEmpty and IsEmptyOrWhiteSpace return true for null.
    /// </summary>
    public static class ExString
    {
        #region general

        #region bool
        /// <summary>
        /// bool.Parse matches "True" or "False" without regard to case and allows surrounding white
        /// space; any other text throws FormatException.
        /// </summary>
        public static bool ToBool( this string s ) => bool.Parse(s);
        public static bool TryParse( this string s, out bool result ) => bool.TryParse(s, out result);
        #endregion

        #region char
        /// <summary>
        /// char.Parse takes only a string of exactly one character, so "" and "ab" both throw
        /// FormatException.
        /// </summary>
        public static char ToChar( this string s ) => char.Parse(s);
        public static bool TryParse( this string s, out char result ) => char.TryParse(s, out result);

        #endregion
        #region byte

        /// <summary>
        /// Overloads without a provider parse with the current culture, so separators and signs
        /// follow that culture. "256" throws OverflowException because it is above byte.MaxValue.
        /// </summary>
        public static byte ToByte( this string s )
            => byte.Parse(s);
        public static byte ToByte( this string s, IFormatProvider provider )
            => byte.Parse(s, provider);
        /// <summary>
        /// The style argument widens what is accepted, so "FF".ToByte(NumberStyles.HexNumber) gives
        /// 255.
        /// </summary>
        public static byte ToByte( this string s, System.Globalization.NumberStyles style )
            => byte.Parse(s, style);
        public static byte ToByte( this string s, System.Globalization.NumberStyles style, IFormatProvider provider )
            => byte.Parse(s, style, provider);

        /// <summary>
        /// On failure, including overflow, TryParse returns false and sets result to 0 instead of
        /// throwing.
        /// </summary>
        public static bool TryParse( this string s, out byte result )
            => byte.TryParse(s, out result);
        public static bool TryParse( this string s, System.Globalization.NumberStyles style, IFormatProvider provider, out byte result )
            => byte.TryParse(s, style, provider, out result);

        #endregion
        #region sbyte

        /// <summary>
        /// The sbyte group mirrors the byte group: the range is -128 to 127, so "128" throws
        /// OverflowException here and makes TryParse return false.
        /// </summary>
        public static sbyte ToSbyte( this string s )
            => sbyte.Parse(s);
        public static sbyte ToSbyte( this string s, IFormatProvider provider )
            => sbyte.Parse(s, provider);
        public static sbyte ToSbyte( this string s, System.Globalization.NumberStyles style )
            => sbyte.Parse(s, style);
        public static sbyte ToSbyte( this string s, System.Globalization.NumberStyles style, IFormatProvider provider )
            => sbyte.Parse(s, style, provider);

        public static bool TryParse( this string s, out sbyte result )
            => sbyte.TryParse(s, out result);
        public static bool TryParse( this string s, System.Globalization.NumberStyles style, IFormatProvider provider, out sbyte result )
            => sbyte.TryParse(s, style, provider, out result);

        #endregion

        #region short

        /// <summary>
        /// This group has the same four To* shapes and two TryParse shapes as the byte group, with
        /// short's range of -32768 to 32767.
        /// </summary>
        public static short ToShort( this string s )
            => short.Parse(s);
        public static short ToShort( this string s, IFormatProvider provider )
            => short.Parse(s, provider);
        public static short ToShort( this string s, System.Globalization.NumberStyles style )
            => short.Parse(s, style);
        public static short ToShort( this string s, System.Globalization.NumberStyles style, IFormatProvider provider )
            => short.Parse(s, style, provider);

        public static bool TryParse( this string s, out short result )
            => short.TryParse(s, out result);
        public static bool TryParse( this string s, System.Globalization.NumberStyles style, IFormatProvider provider, out short result )
            => short.TryParse(s, style, provider, out result);

        #endregion
        #region ushort

        /// <summary>
        /// The ushort group accepts 0 to 65535. A leading minus sign on a nonzero value overflows
        /// instead of wrapping.
        /// </summary>
        public static ushort ToUshort( this string s )
            => ushort.Parse(s);
        public static ushort ToUshort( this string s, IFormatProvider provider )
            => ushort.Parse(s, provider);
        public static ushort ToUshort( this string s, System.Globalization.NumberStyles style )
            => ushort.Parse(s, style);
        public static ushort ToUshort( this string s, System.Globalization.NumberStyles style, IFormatProvider provider )
            => ushort.Parse(s, style, provider);

        public static bool TryParse( this string s, out ushort result )
            => ushort.TryParse(s, out result);
        public static bool TryParse( this string s, System.Globalization.NumberStyles style, IFormatProvider provider, out ushort result )
            => ushort.TryParse(s, style, provider, out result);

        #endregion

        #region int

        /// <summary>
        /// Calls such as "12".ToInt() throw FormatException on text that is not a number and
        /// OverflowException outside int's range.
        /// </summary>
        public static int ToInt( this string s )
            => int.Parse(s);
        public static int ToInt( this string s, IFormatProvider provider )
            => int.Parse(s, provider);
        public static int ToInt( this string s, System.Globalization.NumberStyles style )
            => int.Parse(s, style);
        public static int ToInt( this string s, System.Globalization.NumberStyles style, IFormatProvider provider )
            => int.Parse(s, style, provider);

        public static bool TryParse( this string s, out int result )
            => int.TryParse(s, out result);
        public static bool TryParse( this string s, System.Globalization.NumberStyles style, IFormatProvider provider, out int result )
            => int.TryParse(s, style, provider, out result);


        #endregion
        #region uint

        /// <summary>
        /// uint rejects negative values through overflow, so "-1".ToUint() throws, while
        /// "-1".TryParse(out uint u) returns false.
        /// </summary>
        public static uint ToUint( this string s )
            => uint.Parse(s);
        public static uint ToUint( this string s, IFormatProvider provider )
            => uint.Parse(s, provider);
        public static uint ToUint( this string s, System.Globalization.NumberStyles style )
            => uint.Parse(s, style);
        public static uint ToUint( this string s, System.Globalization.NumberStyles style, IFormatProvider provider )
            => uint.Parse(s, style, provider);

        public static bool TryParse( this string s, out uint result )
            => uint.TryParse(s, out result);
        public static bool TryParse( this string s, System.Globalization.NumberStyles style, IFormatProvider provider, out uint result )
            => uint.TryParse(s, style, provider, out result);

        #endregion

        #region long

        /// <summary>
        /// The long and ulong groups follow the same pattern as int and uint with 64-bit ranges.
        /// </summary>
        public static long ToLong( this string s )
            => long.Parse(s);
        public static long ToLong( this string s, IFormatProvider provider )
            => long.Parse(s, provider);
        public static long ToLong( this string s, System.Globalization.NumberStyles style )
            => long.Parse(s, style);
        public static long ToLong( this string s, System.Globalization.NumberStyles style, IFormatProvider provider )
            => long.Parse(s, style, provider);

        public static bool TryParse( this string s, out long result )
            => long.TryParse(s, out result);
        public static bool TryParse( this string s, System.Globalization.NumberStyles style, IFormatProvider provider, out long result )
            => long.TryParse(s, style, provider, out result);

        #endregion
        #region ulong

        public static ulong ToUlong( this string s )
            => ulong.Parse(s);
        public static ulong ToUlong( this string s, IFormatProvider provider )
            => ulong.Parse(s, provider);
        public static ulong ToUlong( this string s, System.Globalization.NumberStyles style )
            => ulong.Parse(s, style);
        public static ulong ToUlong( this string s, System.Globalization.NumberStyles style, IFormatProvider provider )
            => ulong.Parse(s, style, provider);

        public static bool TryParse( this string s, out ulong result )
            => ulong.TryParse(s, out result);
        public static bool TryParse( this string s, System.Globalization.NumberStyles style, IFormatProvider provider, out ulong result )
            => ulong.TryParse(s, style, provider, out result);

        #endregion

        #region float

        /// <summary>
        /// float, double and decimal use the current culture's decimal separator when no provider
        /// is given, so "1.5" and "1,5" parse differently across cultures.
        /// </summary>
        public static float ToFloat( this string s )
            => float.Parse(s);
        public static float ToFloat( this string s, IFormatProvider provider )
            => float.Parse(s, provider);
        public static float ToFloat( this string s, System.Globalization.NumberStyles style )
            => float.Parse(s, style);
        public static float ToFloat( this string s, System.Globalization.NumberStyles style, IFormatProvider provider )
            => float.Parse(s, style, provider);

        public static bool TryParse( this string s, out float result )
            => float.TryParse(s, out result);
        public static bool TryParse( this string s, System.Globalization.NumberStyles style, IFormatProvider provider, out float result )
            => float.TryParse(s, style, provider, out result);

        #endregion
        #region double

        public static double ToDouble( this string s )
            => double.Parse(s);
        public static double ToDouble( this string s, IFormatProvider provider )
            => double.Parse(s, provider);
        public static double ToDouble( this string s, System.Globalization.NumberStyles style )
            => double.Parse(s, style);
        public static double ToDouble( this string s, System.Globalization.NumberStyles style, IFormatProvider provider )
            => double.Parse(s, style, provider);

        public static bool TryParse( this string s, out double result )
            => double.TryParse(s, out result);
        public static bool TryParse( this string s, System.Globalization.NumberStyles style, IFormatProvider provider, out double result )
            => double.TryParse(s, style, provider, out result);

        #endregion
        #region decimal

        /// <summary>
        /// The decimal overloads keep base-10 digits exactly, unlike float and double.
        /// </summary>
        public static decimal ToDecimal( this string s )
            => decimal.Parse(s);
        public static decimal ToDecimal( this string s, IFormatProvider provider )
            => decimal.Parse(s, provider);
        public static decimal ToDecimal( this string s, System.Globalization.NumberStyles style )
            => decimal.Parse(s, style);
        public static decimal ToDecimal( this string s, System.Globalization.NumberStyles style, IFormatProvider provider )
            => decimal.Parse(s, style, provider);

        public static bool TryParse( this string s, out decimal result )
            => decimal.TryParse(s, out result);
        public static bool TryParse( this string s, System.Globalization.NumberStyles style, IFormatProvider provider, out decimal result )
            => decimal.TryParse(s, style, provider, out result);

        #endregion

        #region Enum
        /// <summary>
        /// The struct constraint does not limit T to enums. An enum T accepts names,
        /// comma-separated flag names or numeric text, and ignoreCase defaults to true, so "red"
        /// matches a member named Red.
        /// </summary>
        public static T ToEnum<T>( this string s, bool ignoreCase = true ) where T : struct
            => (T)Enum.Parse(typeof(T), s, ignoreCase);
        #endregion

        #region Parse~
        /// <summary>
        /// Looks up the TypeDescriptor converter for T and converts the text. For example,
        /// "42".Parse&lt;int&gt;() yields 42. Exceptions from the converter reach the caller.
        /// </summary>
        public static T Parse<T>( this string s ) where T : struct
        {
            // Starts at default(T) so that a converter returning null yields default rather than
            // failing the cast.
            T result = default;
            try
            {
                TypeConverter c = TypeDescriptor.GetConverter(typeof(T));
                if ( c != null )
                {
                    object? o = c.ConvertFromString(s);
                    if ( o != null )
                        result = (T)o;
                    return result;
                }
                // Reached only when no converter was returned; the catch below rethrows it
                // unchanged.
                throw new ArgumentException();
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// For types that have their own TryParse overload here, such as int, overload resolution
        /// prefers the non-generic overload. This generic form serves other structs, such as Guid
        /// or DateTime.
        /// </summary>
        public static bool TryParse<T>( this string s, out T result ) where T : struct
        {
            result = default;
            try
            {
                TypeConverter c = TypeDescriptor.GetConverter(typeof(T));
                if ( c != null )
                {
                    // The call returns true even when the converter yields null, leaving result at
                    // default(T).
                    object? o = c.ConvertFromString(s);
                    if ( o != null )
                        result = (T)o;
                    return true;
                }
                return false;
            }
            catch
            {
                // Any exception from the lookup or the conversion, such as bad format or overflow,
                // becomes a false return with result left at default.
                return false;
            }
        }


        /// <summary>
        /// This method has no struct constraint, unlike Parse&lt;T&gt;, so reference types with a
        /// converter can be tested as well.
        /// </summary>
        public static bool CanParse<T>( this string s ) => CanParse(s, typeof(T));
        /// <summary>
        /// Runs the full conversion and discards the value, so the cost equals a real parse.
        /// Returns true whenever no exception is thrown.
        /// </summary>
        public static bool CanParse( this string s, Type target )
        {
            try
            {
                TypeDescriptor.GetConverter(target).ConvertFromString(s);
            }
            catch ( Exception )
            {
                return false;
            }
            return true;
        }
        #endregion


        #region Format
        /// <summary>
        /// The receiver is the format string, so "{0}-{1}".Format(1, 2) gives "1-2". A format that
        /// references a missing argument index throws FormatException from string.Format.
        /// </summary>
        public static string Format( this string format, object arg0 ) => string.Format(format, arg0);
        /// <summary>
        /// Passing a single object[] binds it to params as the argument list, not as one argument,
        /// so each element fills its own placeholder.
        /// </summary>
        public static string Format( this string format, params object?[]? args ) => string.Format(format, args);
        /// <summary>
        /// With a provider, culture-sensitive placeholders such as {0:N2} use that provider instead
        /// of the current culture.
        /// </summary>
        public static string Format( this string format, IFormatProvider? provider, object arg0 ) => string.Format(provider, format, arg0);
        public static string Format( this string format, IFormatProvider? provider, params object?[]? args ) => string.Format(provider, format, args);
        public static string Format( this string format, object arg0, object arg1 ) => string.Format(format, arg0, arg1);
        public static string Format( this string format, IFormatProvider? provider, object arg0, object arg1 ) => string.Format(provider, format, arg0, arg1);
        public static string Format( this string format, object arg0, object arg1, object arg2 ) => string.Format(format, arg0, arg1, arg2);
        public static string Format( this string format, IFormatProvider? provider, object arg0, object arg1, object arg2 ) => string.Format(provider, format, arg0, arg1, arg2);
        #endregion

        #region Join
        /// <summary>
        /// The receiver is the separator here, so ",".Join("a", "b") gives "a,b". ComVisible(false)
        /// keeps this overload from being exposed to COM.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public static string Join( this string separator, params object?[] values ) => string.Join(separator, values);
        /// <summary>
        /// Null elements in the array are joined as empty strings.
        /// </summary>
        public static string Join( this string separator, params string?[] value ) => string.Join(separator, value);
        [System.Runtime.InteropServices.ComVisible(false)]
        public static string Join( this string separator, IEnumerable<string?> values ) => string.Join(separator, values);
        /// <summary>
        /// Joins count elements starting at startIndex, so ",".Join(new[] {"a","b","c"}, 1, 2)
        /// gives "b,c". A range past the array end throws ArgumentOutOfRangeException.
        /// </summary>
        public static string Join( this string separator, string?[] value, int startIndex, int count ) => string.Join(separator, value, startIndex, count);
        [System.Runtime.InteropServices.ComVisible(false)]
        public static string Join<T>( this string separator, IEnumerable<T?> values ) => string.Join(separator, values);
        #endregion

        /// <summary>
        /// Returns true for both null and "", and false for "  ". IsEmptyOrWhiteSpace also returns
        /// true for white-space-only text.
        /// </summary>
        public static bool IsEmpty( this string s ) => string.IsNullOrEmpty(s);
        public static bool IsEmptyOrWhiteSpace( this string s ) => string.IsNullOrWhiteSpace(s);


        /// <summary>
        /// StringBuilder.Insert with a count writes s that many times, so "ab".Repeat(3) gives
        /// "ababab". A count of 0 gives "", and a negative count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string Repeat( this string s, int count ) => new System.Text.StringBuilder().Insert(0, s, count).ToString();
        /// <summary>
        /// new string(c, count) gives count copies of c, and a negative count throws.
        /// </summary>
        public static string Repeat( this char c, int count ) => new string(c, count);


        /// <summary>
        /// Removes every occurrence of target, matched literally. The overload below treats target
        /// as a regular expression.
        /// </summary>
        public static string Remove( this string s, string target ) => s.Replace(target, "");
        /// <summary>
        /// target is compiled as a regex pattern, so characters such as '.' or '+' act as pattern
        /// syntax. The sign of count chooses the direction of removal.
        /// </summary>
        public static string Remove( this string s, string target, int count )
        {
            // A positive count removes the first count matches from the left, so "a-b-c" with 1
            // gives "ab-c". A negative count scans right to left, so -1 gives "a-bc". A count of
            // zero takes the right-to-left branch with a limit of zero.
            if ( count > 0 )
                return new System.Text.RegularExpressions.Regex(target).Replace(s, "", count);
            else
                return new System.Text.RegularExpressions.Regex(target, System.Text.RegularExpressions.RegexOptions.RightToLeft).Replace(s, "", -count);
        }


        public static string PadCenter( this string s, int totalWidth, char paddingChar = ' ' )
        {
            // A negative totalWidth skips this early return and falls through to the padding
            // calls. For "abc" and -1, leftWidth is 1, PadLeft returns "abc" unchanged, and PadRight(-1)
            // then throws ArgumentOutOfRangeException. A width equal to the length also falls
            // through, but both pads leave the string as it is.
            if ( totalWidth >= 0 && totalWidth < s.Length )
                return s;

            // Both padding and leftWidth are derived here. For "ab" and width 7, padding is 5 and leftWidth is 2 + 2 = 4.
            // PadLeft(4) gives "  ab" and PadRight(7) gives "  ab   ". When padding is odd, integer
            // division puts the extra padding character on the right.
            int padding = (totalWidth - s.Length);
            int leftWidth = (padding / 2) + s.Length;

            // PadLeft only adds characters on the left, up to leftWidth. PadRight then adds the
            // rest on the right, up to totalWidth, so the text stays where PadLeft placed it.
            return s.PadLeft(leftWidth, paddingChar).PadRight(totalWidth, paddingChar);
        }

        #endregion
    }
}
