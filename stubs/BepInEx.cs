// Stand-in for the BepInEx mod loader: the plug-in attribute and its base class, whose
// settings file is BepInEx/config/<GUID>.cfg under the working folder.
using System.Reflection;
using BepInEx.Configuration;

namespace BepInEx;

public class BepInPlugin : Attribute
{
    public string GUID;

    public BepInPlugin(string guid, string name, string version) => GUID = guid;
}

public class BaseUnityPlugin : UnityEngine.Component
{
    public ConfigFile Config;

    protected BaseUnityPlugin()
    {
        var guid = GetType().GetCustomAttribute<BepInPlugin>().GUID;
        Config = new ConfigFile($"BepInEx/config/{guid}.cfg");
    }
}
