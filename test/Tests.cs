/*
 * xUnit tests that drive the mod through the stub game, covering the settings window, saving and
 * loading the settings and the countdown, and the destruction of a site. All tests share the
 * stubs' static tick counter, scribe dictionary and mod registry.
 */
#:package xunit.v3@3.2.2
#:project ../src
using System;
using GravshipTimeout;
using RimWorld.Planet;
using Verse;
using Xunit;

public class GravshipTimeoutTests
{
    /// <summary>
    /// Loads the keyed strings once, from beside the test file, because the stub's Translate throws
    /// for any key that was not loaded.
    /// </summary>
    static GravshipTimeoutTests() => Translator.LoadKeyed(AppContext.GetData("EntryPointFileDirectoryPath") + "/../Languages/English/Keyed/GravshipTimeout.xml");

    static GravshipLaunchTimeoutComp Site(float days)
    {
        // Sets the days on a newly created mod, then ticks at 0 so the countdown starts from tick
        // 0.
        new GravshipLaunchTimeoutMod(new ModContentPack()).GetSettings<GravshipLaunchTimeoutSettings>().daysUntilTileBack = days;
        var comp = (GravshipLaunchTimeoutComp)Activator.CreateInstance(new GravshipLaunchTimeoutCompProperties().compClass);
        comp.parent = new WorldObject();
        TickAt(comp, 0);
        return comp;
    }

    /// <summary>
    /// Sets the absolute tick before ticking. The Countdown test turns on that tick, since the
    /// delta is always 1.
    /// </summary>
    static void TickAt(WorldObjectComp comp, int tick) { Find.TickManager.TicksGame = tick; comp.CompTickInterval(1); }
    /// <summary>
    /// Saving writes into the stubs' shared dictionary, and loading reads from it.
    /// </summary>
    static void Scribe(bool loading, Action expose) { Scribe_Values.loading = loading; expose(); }

    [Fact]
    public void SettingsWindow()
    {
        var mod = new GravshipLaunchTimeoutMod(new ModContentPack());
        var settings = mod.GetSettings<GravshipLaunchTimeoutSettings>();
        settings.daysUntilTileBack = 12.3f;
        mod.DoSettingsWindowContents(new UnityEngine.Rect());
        Assert.Equal(12.5f, settings.daysUntilTileBack);
        Assert.Equal("Gravship Launch Timeout", mod.SettingsCategory());
    }

    [Fact]
    public void SettingsAreSaved()
    {
        var settings = new GravshipLaunchTimeoutSettings { daysUntilTileBack = 5 };
        Scribe(true, settings.ExposeData);
        // Nothing is saved under the label yet, so loading puts the default of 60 over the 5.
        Assert.Equal(60, settings.daysUntilTileBack);
        // Saves a second instance's 12.5, which the next load copies into settings.
        Scribe(false, new GravshipLaunchTimeoutSettings { daysUntilTileBack = 12.5f }.ExposeData);
        Scribe(true, settings.ExposeData);
        Assert.Equal(12.5f, settings.daysUntilTileBack);
    }

    [Fact]
    public void Countdown()
    {
        var comp = Site(0.5f);
        // 0.5 days is 30000 ticks, and 30000 / 60000 gives "0.5 days" in the stub's format.
        Assert.Contains("0.5 days", comp.CompInspectStringExtra());
        comp.parent.HasMap = true;
        Assert.Null(comp.CompInspectStringExtra());
        TickAt(comp, 29999);
        Assert.False(comp.parent.Destroyed);
        // 30000 is 0.5 × 60000 ticks after Site's tick 0. One tick earlier, the site remains.
        TickAt(comp, 30000);
        Assert.True(comp.parent.Destroyed);
    }

    [Fact]
    public void CountdownIsSaved()
    {
        var loaded = new GravshipLaunchTimeoutComp();
        Scribe(true, loaded.PostExposeData);
        // Loading with nothing saved leaves a new comp inactive.
        Assert.False(loaded.Active);
        Scribe(false, Site(0.5f).PostExposeData);
        Scribe(true, loaded.PostExposeData);
        // Site(0.5f) sets the tick to 0, so the saved countdown still holds all 30000 ticks.
        Assert.Equal(30000, loaded.TicksLeft);
    }
}
