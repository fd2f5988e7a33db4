/*
 * Checks that NumberFormatter turns a numeric string and a format into display text, where the
 * format is a named kind, a date or currency pattern, or a pattern with quoted literal text, and
 * that a non-numeric string gives an error text.
 */
using System.Globalization;
using System.Threading;
using Xunit;

public class NumberFormatterTests
{
    [Theory]
    [InlineData("0.25", "Percent", "25.00%")]
    [InlineData("45000.5", "Short Date", "3/15/2023")]
    [InlineData("45000.5", "Long Date", "Wednesday, March 15, 2023")]
    [InlineData("-5", "$#,##0.00", "($5.00)")]
    [InlineData("45000.75", "m/d/yyyy h:mm AM/PM", "3/15/2023 6:00 PM")]
    [InlineData("45292.5", "mmm-yy mm:ss", "Jan-24 00:00")]
    [InlineData("1234.5678", "#,##0.00", "1,234.57")]
    [InlineData("1234.4", "#,##0 \"units\"", "1,234 units")]
    [InlineData("3000000", "0.00 \"sq ft\"", "3000000.00 sq ft")]
    [InlineData("twelve", "0.00", "Invalid number format")]
    public void FormatNumber_FollowsTheFormatKind(string number, string format, string expected)
    {
        // The culture is pinned first because the expected dates and separators follow en-US.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        Assert.Equal(expected, new NumberFormatter.NumberFormatter(number, format).FormatNumber());
    }
}
