// Stand-in for the BepInEx loader's settings file.
using System.ComponentModel;

namespace BepInEx.Configuration;

public class ConfigEntry<T>
{
    public T Value;
}

public class ConfigFile(string path)
{
    // The value written under [Section] as "Key = Value" (a bool, or an enum value by name), else the default.
    public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
    {
        var entry = new ConfigEntry<T> { Value = defaultValue };
        var current = "";
        foreach (var line in File.Exists(path) ? File.ReadAllLines(path) : [])
        {
            var pair = line.Split('=', 2);
            if (line.StartsWith('['))
                current = line.Trim();
            else if (current == "[" + section + "]" && pair[0].Trim() == key)
                entry.Value = (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(pair[1].Trim());
        }
        return entry;
    }
}
