/*
 * Declares five public string constants, each holding exactly its own member name as its value.
 */
namespace AutoMacro.Installer.Core;

public static class Features
{
    public const string Core = "Core";
    public const string English = "English";
    public const string German = "German";
    public const string Spanish = "Spanish";
    public const string France = "France";
}
