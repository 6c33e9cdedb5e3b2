/*
 * Raises a RimWorld alert whenever the first entry in the world's research queue names a known
 * project that cannot be started yet.
 */
using RimWorld;
using Verse;

namespace Vanilla_Research_Panel__Queue
{
    public class Alert_NeedPrerequisitesProject : Alert
    {
        public Alert_NeedPrerequisitesProject()
        {
            this.defaultLabel = "This research is missing an important element".Translate();
            this.defaultExplanation = "This research is missing an important element".Translate();
        }
            

        public override AlertReport GetReport()
        {
            RPEComponent comp = Find.World.GetComponent<RPEComponent>();
            // A name with no matching def fails the pattern match, so it never triggers the alert.
            if (comp._researchQueue.Count > 0 && DefDatabase<ResearchProjectDef>.GetNamedSilentFail(comp._researchQueue[0]) is ResearchProjectDef proj && !proj.CanStartNow)  
            {
                return true;
            }
            return false;
        }

    }
}
