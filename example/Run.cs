/*
 * Runs the mod from the command line with the days setting from the first argument, then shows its
 * settings and prints the site's status every quarter day until the site is destroyed.
 */
#:project ../src
using System;
using GravshipTimeout;
using RimWorld.Planet;
using Verse;

Translator.LoadKeyed("Languages/English/Keyed/GravshipTimeout.xml");
var mod = new GravshipLaunchTimeoutMod(new ModContentPack());
mod.GetSettings<GravshipLaunchTimeoutSettings>().daysUntilTileBack = float.Parse(args[0]);
Console.WriteLine(mod.SettingsCategory());
mod.DoSettingsWindowContents(new UnityEngine.Rect());
var comp = (WorldObjectComp)Activator.CreateInstance(new GravshipLaunchTimeoutCompProperties().compClass);
comp.parent = new WorldObject();
// 15000 ticks is a quarter of the stub's 60000-tick day.
for (; !comp.parent.Destroyed; Find.TickManager.TicksGame += 15000)
{
    comp.CompTickInterval(15000);
    Console.WriteLine(Find.TickManager.TicksGame + ": " + comp.CompInspectStringExtra());
}
Console.WriteLine("The site is removed.");
