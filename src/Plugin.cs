using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;
using UnityEngine.UI;

namespace GeneratorFuelRate;

// Language of the rate unit and the max label.
public enum Language { English, Chinese, Turkish }

// Shows the fuel burn rate of a power generator in items per minute,
// both at its current output and at full load.
[BepInPlugin("bug.dsp.generatorfuelrate", "GeneratorFuelRate", "1.0.1")]
public class Plugin : BaseUnityPlugin
{
    private static Text rateText;

    private static ConfigEntry<bool> showCurrent;
    private static ConfigEntry<bool> showMax;
    private static ConfigEntry<Language> language;

    // Indexed by Language: English, Chinese, Turkish.
    private static readonly string[] perMin = { "/ min", "/ 分钟", "/ dk" };
    private static readonly string[] maxWord = { "max", "最大", "maks" };

    void Awake()
    {
        showCurrent = Config.Bind("Display", "ShowCurrent", true,
            "Show fuel items per minute at the plant's current output.");
        showMax = Config.Bind("Display", "ShowMax", true,
            "Show fuel items per minute the plant would burn at full load (max).");
        language = Config.Bind("General", "Language", Language.English,
            "Text language: English, Chinese or Turkish.");
        Harmony.CreateAndPatchAll(typeof(Plugin));
    }

    // Fuel items per minute for the given energy per tick; zero when the
    // plant's energy per tick or the fuel's heat value is not positive.
    public static double FuelPerMinute(in PowerGeneratorComponent g, long energy, long heatValue)
    {
        if (heatValue <= 0 || g.genEnergyPerTick <= 0)
            return 0;
        // When productive, the 40 and the numerator entry for fuelIncLevel adjust the fuel used
        // per tick for proliferated fuel; fuelIncLevel must be a valid index into that table.
        double fuelEnergyPerTick = g.productive
            ? energy * (double)g.useFuelPerTick * 40.0 / (g.genEnergyPerTick * (double)Cargo.incFastDivisionNumerator[g.fuelIncLevel])
            : energy * (double)g.useFuelPerTick / g.genEnergyPerTick;
        // 3600 turns the per-tick figure into per minute at 60 ticks a second; dividing by the
        // heat value turns energy into whole fuel items.
        return fuelEnergyPerTick * 3600.0 / heatValue;
    }

    [HarmonyPostfix, HarmonyPatch(typeof(UIPowerGeneratorWindow), "_OnUpdate")]
    static void OnUpdate(UIPowerGeneratorWindow __instance)
    {
        // No generator shown, or the fuel group is hidden: nothing to update.
        if (__instance.generatorId == 0 || __instance.powerSystem == null ||
            __instance.group2.gameObject.activeSelf == false)
            return;
        // Static, so one copy is made on first update and reused by every later window update.
        if (rateText == null) // a copy of the fuel text, placed below it
        {
            // Parenting to the grandparent of fuelText2 keeps the copy outside the fuel text's own
            // layout.
            rateText = Object.Instantiate(__instance.fuelText2, __instance.fuelText2.transform.parent.parent);
            rateText.name = "fuel-rate-text";
            rateText.alignment = TextAnchor.MiddleLeft;
            rateText.horizontalOverflow = HorizontalWrapMode.Overflow;
            rateText.raycastTarget = false;
            var rt = rateText.rectTransform;
            rt.anchorMin = rt.anchorMax = new Vector2(0.5f, 0.5f);
            rt.pivot = new Vector2(0f, 0.5f);                      // text opens rightward
            rt.sizeDelta = new Vector2(180f, 20f);
            // With a centre anchor and left pivot, the text starts 40 units left of centre and
            // sits 70 units below it.
            rt.anchoredPosition = new Vector2(-40f, -70f);
        }
        ref var g = ref __instance.powerSystem.genPool[__instance.generatorId];
        // Prefer the fuel currently burning over the loaded one.
        var itemProto = LDB.items.Select(g.curFuelId != 0 ? g.curFuelId : g.fuelId);
        if (itemProto == null)
        {
            // Clears the text so figures from a previous generator are not left on screen.
            rateText.text = "";
            return;
        }
        // The format "0.##" keeps at most two decimals, so 1.5 shows as "1.5" and 2.0 as "2".
        var cur = FuelPerMinute(g, g.generateCurrentTick, itemProto.HeatValue).ToString("0.##");
        var max = FuelPerMinute(g, g.capacityCurrentTick, itemProto.HeatValue).ToString("0.##");
        // Casting the enum gives 0, 1 or 2, matching the order of perMin and maxWord; a new
        // Language value needs an entry in both arrays.
        var li = (int)language.Value;
        rateText.text = showCurrent.Value && showMax.Value
            ? cur + " " + perMin[li] + "  (" + maxWord[li] + " " + max + ")"
            : showCurrent.Value ? cur + " " + perMin[li]
            : showMax.Value ? maxWord[li] + " " + max + " " + perMin[li]
            : "";
    }
}
