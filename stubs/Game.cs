// Stand-in for the game's types that the plug-in reads; the host fills them in.
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public class UIPowerGeneratorWindow
{
    public int generatorId;
    public PowerSystem powerSystem;
    public RectTransform group2;
    public Text fuelText2;

    // Not inlined, so that a patch on it holds.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void _OnUpdate()
    {
    }
}

public class PowerSystem
{
    public PowerGeneratorComponent[] genPool;
}

public struct PowerGeneratorComponent
{
    public bool productive;
    public byte fuelIncLevel;
    public int fuelId, curFuelId;
    public long genEnergyPerTick, useFuelPerTick, generateCurrentTick, capacityCurrentTick;
}

public static class Cargo
{
    // By proliferation level: 40 times the fuel's energy factor at that level.
    public static readonly int[] incFastDivisionNumerator = { 40, 45, 48, 49, 50, 51, 52, 53, 54, 55, 56 };
}

public class ItemProto
{
    public int ID;
    public long HeatValue;
}

public class ItemProtoSet : List<ItemProto>
{
    public ItemProto Select(int id) => Find(item => item.ID == id);
}

public static class LDB
{
    public static ItemProtoSet items;
}
