/*
 * Runs ExString string and char extensions on sample inputs (parsing, formatting, digit removal,
 * joining, centring, repeating) and prints each result.
 */
using System;
using System.Globalization;
using ExString;

string[] input = { "42", "3.75", "Friday", "true", "a1b2c3" };

Console.WriteLine("{0} + 8 = {1}".Format(input[0], input[0].ToInt() + 8));
// Passing the invariant culture to both the format and the parse keeps '.' as the decimal
// separator, so "3.75" reads as 3.75 on any machine.
Console.WriteLine("{0} * 2 = {1}".Format(CultureInfo.InvariantCulture, input[1], input[1].ToDouble(CultureInfo.InvariantCulture) * 2));
Console.WriteLine("day number: {0}".Format((int)input[2].ToEnum<DayOfWeek>()));
Console.WriteLine("flag: {0}, can parse as int: {1}".Format(input[3].ToBool(), input[3].CanParse<int>()));
Console.WriteLine("without the last two digits: " + input[4].Remove(@"\d", -2));
Console.WriteLine("[" + ", ".Join(input).PadCenter(40, '.') + "]");
Console.WriteLine('-'.Repeat(42));
