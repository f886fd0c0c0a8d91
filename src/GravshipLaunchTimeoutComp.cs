/*
 * A world object component that starts a countdown on its first interval tick and destroys its
 * parent world object once the game tick reaches the stored end tick. The countdown length comes
 * from the days value in the mod settings. The end tick is saved with the object, so a loaded game
 * keeps the same deadline. A value of -1 means no countdown has started yet. While a countdown is
 * running and the parent has no map, the inspect string shows the time left.
 */
using RimWorld;
using RimWorld.Planet;
using Verse;

namespace GravshipTimeout
{
    public class GravshipLaunchTimeoutComp : WorldObjectComp
    {
        private int timeoutEndTick = -1;
        public bool Active => timeoutEndTick != -1;
        public bool Passed => Active && Find.TickManager.TicksGame >= timeoutEndTick;
        private bool ShouldRemoveWorldObjectNow => Passed;
        public int TicksLeft
        {
            get
            {
                if (!Active) return 0;

                return timeoutEndTick - Find.TickManager.TicksGame;
            }
        }

        public void StartTimeout(int ticks)
        {
            timeoutEndTick = Find.TickManager.TicksGame + ticks;
        }

        public override void CompTickInterval(int delta)
        {
            if (!Active)
            {
                // Days are converted to ticks and truncated: 60 days gives 3,600,000 ticks, and
                // 0.5 days gives 30,000.
                StartTimeout((int)(GenDate.TicksPerDay * LoadedModManager.GetMod<GravshipLaunchTimeoutMod>().GetSettings<GravshipLaunchTimeoutSettings>().daysUntilTileBack));
            }

            base.CompTickInterval(delta);
            if (ShouldRemoveWorldObjectNow)
            {
                parent.Destroy();
            }
        }

        public override void PostExposeData()
        {
            base.PostExposeData();
            Scribe_Values.Look(ref timeoutEndTick, "gravshipTimeoutEndTick", -1);
        }

        public override string CompInspectStringExtra()
        {
            if (Active && !ParentHasMap) return "GravshipLaunchTimeout".Translate(TicksLeft.ToStringTicksToPeriod());

            return null;
        }
    }

    public class GravshipLaunchTimeoutCompProperties : WorldObjectCompProperties
    {
        public GravshipLaunchTimeoutCompProperties()
        {
            compClass = typeof(GravshipLaunchTimeoutComp);
        }
    }
}
