/*
 * Prints each sample number beside its format string and the text NumberFormatter produces for
 * that pair, one line per sample.
 */
using System;

// Formats a few values the way the add-in's Format builder previews them.
class Program
{
    static void Main()
    {
        // Each pair is the raw number text and a format; some numbers repeat under several formats
        // so their outputs line up for comparison.
        var samples = new[]
        {
            ("1234.5", "Currency"),
            ("0.25", "Percent"),
            ("45000.75", "Short Date"),
            ("45000.75", "Long Date"),
            ("-5", "$#,##0.00"),
            ("45000.75", "yyyy-mm-dd hh:mm AM/PM"),
            ("1234.5678", "0.00"),
            ("abc", "0.00"),
        };
        // The -10 and -24 alignments left-justify the number and format into fixed-width columns
        // before the arrow.
        foreach (var (number, format) in samples)
            Console.WriteLine($"{number,-10} {format,-24} -> {new NumberFormatter.NumberFormatter(number, format).FormatNumber()}");
    }
}
