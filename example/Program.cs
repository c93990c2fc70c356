/*
 * Reads WorkSure rule keys from the current user's registry and prints one line for each. Main
 * calls Print once per rule kind, passing a lambda that builds a WindowSearching or FileLoading
 * from each subkey and formats its properties.
 */
using System;
using Microsoft.Win32;
using WorkSureCommon;

class Program
{
    // Prints one line for each subkey of HKEY_CURRENT_USER\Software\WorkSure\<path>, if it exists.
    static void Print(string path, Func<RegistryKey, string> rule)
    {
        using (RegistryKey root = Registry.CurrentUser.OpenSubKey(@"Software\WorkSure\" + path))
            if (root != null)
                foreach (string name in root.GetSubKeyNames())
                    using (RegistryKey k = root.OpenSubKey(name))
                        Console.WriteLine(path + " " + name + ": " + rule(k));
    }

    static void Main()
    {
        Print("WindowSearching", k =>
        {
            WindowSearching w = new WindowSearching(k);
            // A null property concatenates as an empty string, so an absent value prints as
            // "ClassName=" with nothing after it.
            return "ClassName=" + w.ClassName + " ProcessName=" + w.ProcessName + " WindowText=" + w.WindowText;
        });
        Print("FileLoading", k =>
        {
            FileLoading f = new FileLoading(k);
            return "Filename=" + f.Filename + " ProcessName=" + f.ProcessName;
        });
    }
}
