/*
 * Checks the text helpers the generated VBA code rests on: which names count as identifiers, how
 * text is quoted, how code lines are indented and joined, how a fresh macro name is picked against
 * a running host's module, and that XML serialization reads back a long setting.
 */
using System.IO;
using AutoMacro.Utils;
using Xunit;

/// <summary>
/// The code-text rules the builders rest on.
/// </summary>
[Collection("Host")]
public class StringUtilsTests
{
    [Theory]
    [InlineData("Macro_2", true)]
    [InlineData("", false)]
    [InlineData("2nd", false)]
    [InlineData("_x", false)]
    [InlineData("a-b", false)]
    public void IsValidName_IsAVbaIdentifier(string name, bool valid)
    {
        // In these cases a valid name starts with a letter and holds letters, digits or
        // underscores.
        Assert.Equal(valid, name.IsValidName());
    }

    [Fact]
    public void PutQuote_WrapsWithoutDoublingInnerQuotes()
    {
        Assert.Equal("\"Sheet1\"", StringUtils.PutQuote("Sheet1"));
        // Inner quotes are kept as given, so a doubled quote in the input stays doubled.
        Assert.Equal("\"a\"\"b\"", StringUtils.PutQuote("a\"\"b"));
    }

    [Fact]
    public void AddCode_IndentsBySpacesAndEndsWithTheLineBreaks()
    {
        // The indent is a count of spaces and the last argument is how many line breaks follow: 2
        // after y = 1 gives one blank line, 0 leaves no trailing break.
        string code = "".AddCode("If x Then", 4, 1);
        code = StringUtils.AddCode(code, "y = 1", 8, 2);
        code = code.AddCode("End If", 4, 0);
        Assert.Equal("    If x Then\r\n        y = 1\r\n\r\n    End If", code);
    }

    [Fact]
    public void GetNewMacroName_GivesANameNotUsedInTheActiveModule()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(dir, "book"));
        File.WriteAllText(Path.Combine(dir, "book", "Sheet1.csv"), "\n");
        string bas = Path.Combine(dir, "Module1.bas");
        File.WriteAllText(bas, "Attribute VB_Name = \"Module1\"\r\nSub Macro1()\r\nEnd Sub\r\n\r\nPrivate Function report()\r\nEnd Function\r\n");
        using var host = HostFixture.Start(Path.Combine(dir, "book"), "Excel", bas);

        // Macro1 is taken, so 2 is appended; the private function report blocks Report, so names
        // match regardless of case; the space in New Macro is dropped.
        Assert.Equal("Macro2", StringUtils.GetNewMacroName("Macro1", host.Connect));
        Assert.Equal("Report1", StringUtils.GetNewMacroName("Report", host.Connect));
        Assert.Equal("NewMacro", StringUtils.GetNewMacroName("New Macro", host.Connect));
    }

    [Fact]
    public void XmlServices_DeSerializeString_ReadsBackADocumentLongerThanTheReadBuffer()
    {
        var setting = new Setting { CodeFolder = new string('a', 10000), CustomCodeFolder = "custom" };
        Setting back = XmlServices.DeSerializeString<Setting>(XmlServices.SerializeString(setting));
        Assert.Equal(setting.CodeFolder, back.CodeFolder);
        Assert.Equal("custom", back.CustomCodeFolder);
    }
}
