/*
 * Tests that rules built from a temporary registry key pick up string values and fall back for
 * absent or non-string ones. They also check that rules keep their properties through binary
 * serialization. WithKey writes the string "text" under one name and the DWORD 1 under another,
 * runs the test, then deletes the key even if the test throws.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;
using WorkSureCommon;
using Xunit;

public class RuleTests
{
    // A key of the test's own with one string and one DWORD value, deleted afterwards.
    static void WithKey(string name, string text, string dword, Action<RegistryKey> test)
    {
        string path = @"Software\WorkSureCommonTest" + name;
        try
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(path))
            {
                k.SetValue(text, "text");
                k.SetValue(dword, 1, RegistryValueKind.DWord);
                test(k);
            }
        }
        finally { Registry.CurrentUser.DeleteSubKeyTree(path, false); }
    }

    static T RoundTrip<T>(T rule)
    {
        BinaryFormatter f = new BinaryFormatter();
        MemoryStream s = new MemoryStream();
        f.Serialize(s, rule);
        // Rewinding matters because Deserialize reads from the current position, which after
        // Serialize is the end of the stream.
        s.Position = 0;
        return (T)f.Deserialize(s);
    }

    [Fact]
    public void WindowSearchingFromKey()
    {
        // WindowText holds a DWORD here, so the expected null shows that only string values are
        // taken; ProcessName is absent and is expected to default to "*".
        WithKey("Window", "ClassName", "WindowText", k =>
        {
            WindowSearching w = new WindowSearching(k);
            Assert.Equal("text", w.ClassName);
            Assert.Equal("*", w.ProcessName);
            Assert.Null(w.WindowText);
        });
    }

    [Fact]
    public void FileLoadingFromKey()
    {
        WithKey("File", "ProcessName", "Filename", k =>
        {
            FileLoading f = new FileLoading(k);
            Assert.Null(f.Filename);
            Assert.Equal("text", f.ProcessName);
        });
    }

    [Fact]
    public void RulesFromStringsPassByValue()
    {
        // The null given here is expected to stay null after the round trip, unlike the "*" the
        // key constructor supplies for an absent ProcessName.
        WindowSearching w = new WindowSearching("Notepad", null, "*");
        w.WindowText = "Untitled";
        w = RoundTrip(w);
        Assert.Equal(new[] { "Notepad", null, "Untitled" }, new[] { w.ClassName, w.ProcessName, w.WindowText });
        FileLoading f = RoundTrip(new FileLoading(null, "app.exe"));
        Assert.Null(f.Filename);
        Assert.Equal("app.exe", f.ProcessName);
    }
}
