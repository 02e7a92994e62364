using System;
using GeneratorFuelRate;
using UnityEngine;
using UnityEngine.UI;

// Arguments: heatValue genEnergyPerTick generateCurrentTick capacityCurrentTick [fuelIncLevel]
var numbers = Array.ConvertAll(args, long.Parse);
var generator = new PowerGeneratorComponent
{
    fuelId = 1,
    genEnergyPerTick = numbers[1],
    useFuelPerTick = numbers[1],
    generateCurrentTick = numbers[2],
    capacityCurrentTick = numbers[3],
    productive = numbers.Length > 4,
    fuelIncLevel = (byte)(numbers.Length > 4 ? numbers[4] : 0),
};
Console.WriteLine(Host.Show(generator, numbers[0]));

// The loader's and the game's part, with one window for the whole run as the game has one.
public static class Host
{
    static readonly RectTransform group2 = new();
    // fuelText2 sits two levels below group2: the plug-in places its copy under the grandparent.
    static readonly UIPowerGeneratorWindow window = new()
    {
        generatorId = 1,
        group2 = group2,
        fuelText2 = new Text { transform = new RectTransform { parent = new RectTransform { parent = group2 } } },
    };

    // Returns the line that the plug-in placed under group2.
    public static string Show(PowerGeneratorComponent generator, long heatValue)
    {
        LDB.items = [new ItemProto { ID = 1, HeatValue = heatValue }];
        window.powerSystem = new PowerSystem { genPool = [default, generator] };
        new GameObject().AddComponent<Plugin>();
        window._OnUpdate();
        return ((Text)group2.children[0]).text;
    }
}
