/*
 * xUnit facts pin down the ExString extensions: typed parsing (To*, TryParse, Parse, CanParse),
 * Format, Join, emptiness checks, Repeat, Remove and PadCenter. Most facts pair accepted input
 * with input that must fail. Throwing variants are expected to raise FormatException,
 * OverflowException, ArgumentException or ArgumentOutOfRangeException, while TryParse variants
 * return false. The facts share only a read-only culture field and need no call order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ExString;
using Xunit;

namespace ExStringTests
{
    public class ExStringTests
    {
        /// <summary>
        /// The invariant culture fixes '.' as the decimal separator and ',' as the group separator,
        /// so the expected values hold under any machine culture.
        /// </summary>
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        [Fact]
        public void BoolAndChar()
        {
            // Surrounding spaces and upper case must still read as true.
            Assert.True(" TRUE ".ToBool());
            Assert.Equal('x', "x".ToChar());
            Assert.True("False".TryParse(out bool b) && !b);
            Assert.True("y".TryParse(out char c) && c == 'y');
        }

        [Fact]
        public void BoolAndCharRejectOtherText()
        {
            // Only true/false text is a bool, and a char needs exactly one character.
            Assert.Throws<FormatException>(() => "yes".ToBool());
            Assert.Throws<FormatException>(() => "ab".ToChar());
            Assert.False("ab".TryParse(out char _));
        }

        [Fact]
        public void WholeNumbers()
        {
            // Each type is checked at its own limit, so a parser of the wrong width would
            // overflow.
            Assert.Equal(byte.MaxValue, "255".ToByte());
            Assert.Equal(sbyte.MinValue, "-128".ToSbyte());
            Assert.Equal(short.MinValue, "-32768".ToShort());
            Assert.Equal(ushort.MaxValue, "65535".ToUshort());
            Assert.Equal(int.MinValue, "-2147483648".ToInt());
            Assert.Equal(uint.MaxValue, "4294967295".ToUint());
            Assert.Equal(long.MinValue, "-9223372036854775808".ToLong());
            Assert.Equal(ulong.MaxValue, "18446744073709551615".ToUlong());
            Assert.Equal(42, "42".ToInt(Inv));
            Assert.Equal(255, "ff".ToInt(NumberStyles.HexNumber));
            // Parentheses mean negative and ',' is allowed as a separator: "(1,234)" gives -1234.
            Assert.Equal(-1234, "(1,234)".ToInt(NumberStyles.AllowParentheses | NumberStyles.AllowThousands, Inv));
            Assert.True("7".TryParse(out long l) && l == 7);
            Assert.True("ff".TryParse(NumberStyles.HexNumber, Inv, out ulong u) && u == 255);
        }

        [Fact]
        public void WholeNumbersOutOfRange()
        {
            Assert.Throws<OverflowException>(() => "300".ToByte());
            Assert.False("300".TryParse(out byte b));
            // A failed TryParse leaves the out value at its default, 0.
            Assert.Equal(0, b);
        }

        [Fact]
        public void FloatDoubleDecimal()
        {
            Assert.Equal(1000f, "1e3".ToFloat());
            // The default style accepts both group separators and an exponent: 1234.5 × 10¹ =
            // 12345.
            Assert.Equal(12345.0, "1,234.5e1".ToDouble(Inv));
            Assert.Equal(0.25m, "0.25".ToDecimal(NumberStyles.Number, Inv));
            Assert.True("2.5".TryParse(NumberStyles.Float, Inv, out double d) && d == 2.5);
            Assert.True("3".TryParse(out decimal m) && m == 3m);
        }

        [Fact]
        public void FloatStyleGivenReplacesDefault()
        {
            // A given style replaces the default rather than adding to it, and Float has no
            // thousands flag, so "1,000" is rejected.
            Assert.Throws<FormatException>(() => "1,000".ToDouble(NumberStyles.Float, Inv));
        }

        [Fact]
        public void Enums()
        {
            // Case is ignored by default; with ignoreCase false only the exact name "Friday"
            // matches.
            Assert.Equal(DayOfWeek.Friday, "friday".ToEnum<DayOfWeek>());
            Assert.Equal(DayOfWeek.Friday, "Friday".ToEnum<DayOfWeek>(ignoreCase: false));
            Assert.Throws<ArgumentException>(() => "friday".ToEnum<DayOfWeek>(ignoreCase: false));
        }

        [Fact]
        public void ThroughTypeConverter()
        {
            Assert.Equal(42, "42".Parse<int>());
            // "1.00:00:00" is days.hours:minutes:seconds, so it is exactly one day.
            Assert.True("1.00:00:00".TryParse(out TimeSpan t) && t == TimeSpan.FromDays(1));
            Assert.True("42".CanParse<int>());
            Assert.False("x".CanParse(typeof(int)));
        }

        [Fact]
        public void TypeConverterFailures()
        {
            // A TypeConverter failure surfaces as ArgumentException, not FormatException.
            Assert.Throws<ArgumentException>(() => "x".Parse<int>());
            Assert.False("x".TryParse<int>(out var n));
            Assert.Equal(0, n);
            // A null target type yields false rather than an exception.
            Assert.False("42".CanParse(null!));
        }

        [Fact]
        public void Format()
        {
            Assert.Equal("1-2", "{0}-{1}".Format(1, 2));
            Assert.Equal("1,234.5", "{0:N1}".Format(Inv, 1234.5));
            // An object array is spread as the argument list, so {1} receives "b".
            Assert.Equal("ab", "{0}{1}".Format(new object[] { "a", "b" }));
            Assert.Equal("1.5 2.5 3.5 4.5", "{0} {1} {2} {3}".Format(Inv, 1.5, 2.5, 3.5, 4.5));
        }

        [Fact]
        public void Join()
        {
            Assert.Equal("a,b", ",".Join("a", "b"));
            Assert.Equal("1,b", ",".Join(1, "b"));
            Assert.Equal("a,b", ",".Join(new List<string?> { "a", "b" }));
            Assert.Equal("1,2", ",".Join(new List<int> { 1, 2 }));
            // Start 1 and count 2 take "b" and "c"; on a two-item array, 1 + 2 runs past the end
            // and throws.
            Assert.Equal("b,c", ",".Join(new[] { "a", "b", "c", "d" }, 1, 2));
            Assert.Throws<ArgumentOutOfRangeException>(() => ",".Join(new[] { "a", "b" }, 1, 2));
        }

        [Fact]
        public void Empty()
        {
            // Null counts as empty, a lone space does not, though it does count as whitespace.
            Assert.True(((string)null!).IsEmpty());
            Assert.False(" ".IsEmpty());
            Assert.True(((string)null!).IsEmptyOrWhiteSpace());
            Assert.True(" \t".IsEmptyOrWhiteSpace());
            Assert.False("a".IsEmptyOrWhiteSpace());
        }

        [Fact]
        public void Repeat()
        {
            Assert.Equal("ababab", "ab".Repeat(3));
            Assert.Equal("xx", 'x'.Repeat(2));
            Assert.Equal("", "ab".Repeat(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => "ab".Repeat(-1));
            Assert.Throws<ArgumentOutOfRangeException>(() => 'x'.Repeat(-1));
        }

        [Fact]
        public void Remove()
        {
            // Without a count, "." is removed literally wherever it occurs.
            Assert.Equal("ab", "a.b.".Remove("."));
            // With a count the text is a regex: 2 drops the first two digits, -2 the last two.
            Assert.Equal("ab3", "a1b23".Remove(@"\d", 2));
            Assert.Equal("a1b", "a1b23".Remove(@"\d", -2));
            // As a regex "." matches any character, so the single removal takes 'a'.
            Assert.Equal(".b", "a.b".Remove(".", 1));
        }

        [Fact]
        public void PadCenter()
        {
            // Seven minus two leaves five spaces, two on the left and three on the right, so the
            // odd one goes right.
            Assert.Equal("  ab   ", "ab".PadCenter(7));
            Assert.Equal("**ab**", "ab".PadCenter(6, '*'));
            // A width below the length returns the text unchanged, but a negative width throws.
            Assert.Equal("abc", "abc".PadCenter(2));
            Assert.Throws<ArgumentOutOfRangeException>(() => "abc".PadCenter(-1));
        }
    }
}
