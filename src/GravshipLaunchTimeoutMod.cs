/*
 * Holds the single mod setting, the number of days the timeout component waits before destroying
 * its world object. It is saved with a default of 60, and a settings window lets the player edit
 * it with a slider.
 */
using Verse;
using UnityEngine;
using RimWorld;

namespace GravshipTimeout
{

    public class GravshipLaunchTimeoutSettings : ModSettings
    {
        // how many days it takes for the tile to be usable again
        public float daysUntilTileBack = 60;

        public override void ExposeData()
        {
            Scribe_Values.Look(ref daysUntilTileBack, "daysUntilTileBack", 60);
            base.ExposeData();
        }
    }

    public class GravshipLaunchTimeoutMod : Mod
    {


        GravshipLaunchTimeoutSettings settings;

        public GravshipLaunchTimeoutMod(ModContentPack content) : base(content)
        {
            settings = GetSettings<GravshipLaunchTimeoutSettings>();
        }

        public override void DoSettingsWindowContents(Rect inRect)
        {
            Listing_Standard listingStandard = new Listing_Standard();
            listingStandard.Begin(inRect);

            listingStandard.Label("DaysUntilTileBackExplanation".Translate(settings.daysUntilTileBack.ToString("0.0")));
            // The slider keeps the value between half a day and 180 days.
            settings.daysUntilTileBack = listingStandard.Slider(settings.daysUntilTileBack, 0.5f, 180f);
            // Snaps the value to the nearest half day: 7.3 doubles to 14.6, rounds to 15, then
            // halves to 7.5.
            settings.daysUntilTileBack = Mathf.Round(settings.daysUntilTileBack * 2) / 2;

            listingStandard.End();
            base.DoSettingsWindowContents(inRect);
        }

        public override string SettingsCategory()
        {
            return "GravshipLaunchTimeoutName".Translate();
        }
    }
}
