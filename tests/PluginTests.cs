/*
 * Tests the fuel-rate line built for a generator by writing a settings file into the config
 * folder, then asking Host.Show for its text, and separately check the figures returned by
 * Plugin.FuelPerMinute.
 */
using System.IO;
using GeneratorFuelRate;
using Xunit;

// One class, so the tests sharing the window and the settings file run one at a time.
public class PluginTests
{
    /// <summary>
    /// Shared fixture whose generateCurrentTick is half its capacityCurrentTick; the expected 24
    /// current against 48 max follows that ratio.
    /// </summary>
    static readonly PowerGeneratorComponent halfLoaded = new()
    {
        fuelId = 1, genEnergyPerTick = 36000, useFuelPerTick = 36000, generateCurrentTick = 18000, capacityCurrentTick = 36000,
    };

    static string Show(string settings, PowerGeneratorComponent generator)
    {
        Directory.CreateDirectory("BepInEx/config");
        // Each call overwrites the file, so no setting carries over between assertions.
        File.WriteAllText("BepInEx/config/bug.dsp.generatorfuelrate.cfg", settings);
        return Host.Show(generator, 2700000);
    }

    [Fact]
    public void LineShowsCurrentAndMaxThenClearsWithoutFuel()
    {
        Assert.Equal("24 / min  (max 48)", Show("", halfLoaded));
        // A fuelId of 0 is expected to clear the line entirely.
        Assert.Equal("", Show("", halfLoaded with { fuelId = 0 }));
    }

    [Fact]
    public void SettingsChooseFiguresAndLanguage()
    {
        Assert.Equal("最大 48 / 分钟", Show("[General]\nLanguage = Chinese\n[Display]\nShowCurrent = false", halfLoaded));
        Assert.Equal("24 / dk", Show("[General]\nLanguage = Turkish\n[Display]\nShowMax = false", halfLoaded));
        Assert.Equal("", Show("[Display]\nShowCurrent = false\nShowMax = false", halfLoaded));
    }

    [Fact]
    public void FuelPerMinuteForProliferatedAndZeroFigures()
    {
        // With productive set and fuelIncLevel 4, the expected rate is the base 24 divided by
        // 1.25, compared to 9 decimal places.
        Assert.Equal(24 / 1.25, Plugin.FuelPerMinute(halfLoaded with { productive = true, fuelIncLevel = 4 }, 18000, 2700000), 9);
        // A zero third argument, and below a zero genEnergyPerTick, must give 0.0 rather than
        // throwing.
        Assert.Equal(0.0, Plugin.FuelPerMinute(halfLoaded, 18000, 0));
        Assert.Equal(0.0, Plugin.FuelPerMinute(halfLoaded with { genEnergyPerTick = 0 }, 18000, 2700000));
    }
}
