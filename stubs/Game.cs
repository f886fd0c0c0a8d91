// A plain stand-in for the game's assemblies: only what the mod calls, not the game.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using UnityEngine;

namespace UnityEngine
{
    public struct Rect { }
    public static class Mathf { public static float Round(float f) => (float)Math.Round(f); }
}

namespace RimWorld
{
    public static class GenDate
    {
        public const int TicksPerDay = 60000;
        public static string ToStringTicksToPeriod(this int ticks) => (float)ticks / TicksPerDay + " days";
    }
}

namespace Verse
{
    public class TickManager { public int TicksGame; }
    public static class Find { public static TickManager TickManager = new TickManager(); }

    public static class Translator
    {
        static Dictionary<string, string> keyed = new Dictionary<string, string>();
        /// <summary>
        /// A key missing from the loaded file throws KeyNotFoundException here, where the game's
        /// Translate does not throw.
        /// </summary>
        public static void LoadKeyed(string file) { foreach (var element in XDocument.Load(file).Root.Elements()) keyed[element.Name.LocalName] = element.Value; }
        public static string Translate(this string key, params object[] args) => string.Format(keyed[key], args);
    }

    public static class Scribe_Values
    {
        public static Dictionary<string, object> saved = new Dictionary<string, object>();
        public static bool loading;

        public static void Look<T>(ref T value, string label, T defaultValue)
        {
            if (!loading) saved[label] = value;
            else value = saved.TryGetValue(label, out object found) ? (T)found : defaultValue;
        }
    }

    public class ModSettings { public virtual void ExposeData() { } }
    public class ModContentPack { }

    public abstract class Mod
    {
        ModSettings settings;
        public Mod(ModContentPack content) { LoadedModManager.mods[GetType()] = this; }
        /// <summary>
        /// Settings are made fresh per mod instance here, rather than read back from the game's
        /// saved mod config.
        /// </summary>
        public T GetSettings<T>() where T : ModSettings, new() => (T)(settings ?? (settings = new T()));
        public virtual void DoSettingsWindowContents(Rect inRect) { }
        public virtual string SettingsCategory() => null;
    }

    public static class LoadedModManager
    {
        internal static Dictionary<Type, Mod> mods = new Dictionary<Type, Mod>();
        public static T GetMod<T>() where T : Mod => (T)mods[typeof(T)];
    }

    public class Listing_Standard
    {
        public void Begin(Rect rect) { }
        public void End() { }
        /// <summary>
        /// Prints the label to the console instead of drawing it.
        /// </summary>
        public void Label(string label) => Console.WriteLine(label);
        public float Slider(float value, float min, float max) => Math.Max(min, Math.Min(max, value));
    }
}

namespace RimWorld.Planet
{
    public class WorldObject { public bool HasMap, Destroyed; public void Destroy() => Destroyed = true; }
    public class WorldObjectCompProperties { public Type compClass; }

    public class WorldObjectComp
    {
        public WorldObject parent;
        protected bool ParentHasMap => parent.HasMap;
        public virtual void CompTickInterval(int delta) { }
        public virtual void PostExposeData() { }
        public virtual string CompInspectStringExtra() => null;
    }
}
