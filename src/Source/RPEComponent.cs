/*
 * Keeps an ordered queue of research project names on the world, saves it with the game, and uses
 * its head on each tick to drive the current research. A name with no matching def is dropped. A
 * finished head is removed, and the next entry becomes the current project if it can start now; it
 * is also selected in any open research tab window. A head that cannot start yet clears the
 * current project.
 */
using RimWorld.Planet;
using System;
using System.Collections.Generic;
using System.Linq;
using Verse;
using RimWorld;


internal class RPEComponent : WorldComponent
{
    /// <summary>
    /// Holds def names rather than defs, and index 0 is the active entry.
    /// </summary>
    public List<String> _researchQueue = new List<string>();
    public RPEComponent(World world) : base(world)
    {
    }

    public override void FinalizeInit()
    {
        base.FinalizeInit();
    }
    public override void WorldComponentTick()
    {

        base.WorldComponentTick();
        if (_researchQueue.Count > 0)
        {
            ResearchProjectDef proj = DefDatabase<ResearchProjectDef>.GetNamedSilentFail(_researchQueue[0]);
            // Only one unmatched name is discarded per tick.
            if (proj == null)
            {
                _researchQueue.RemoveAt(0);
                return;
            }
            if (proj.IsFinished)
            {

                _researchQueue.RemoveAt(0);
                // The next entry is started here only if it can start now; otherwise, on the next
                // tick, the else branch clears the current project.
                if (_researchQueue.Count > 0)
                {
                    proj = DefDatabase<ResearchProjectDef>.GetNamedSilentFail(_researchQueue[0]);
                    if (proj != null && proj.CanStartNow)
                    {
                        Find.ResearchManager.currentProj = proj;
                        foreach (Window window in Find.WindowStack.Windows)
                        {
                            if (window.onlyOneOfTypeAllowed && window.GetType() == typeof(MainTabWindow_Research_New))
                            {
                                MainTabWindow_Research_New win = window as MainTabWindow_Research_New;
                                if (win != null)
                                {
                                    win.SelectedProject = proj;
                                }
                            }
                        }

                    }

                }

            }
            else
            {
                if (proj.CanStartNow)
                {
                    Find.ResearchManager.currentProj = proj;
                    return;
                }
                else if (!proj.CanStartNow)
                {
                    Find.ResearchManager.currentProj = null;
                }
            }
        }
    }

    public override void ExposeData()
    {
        Log.Message("Expose Data from new ");
        Scribe_Collections.Look<string>(ref this._researchQueue, "_researchQueue", LookMode.Value, new object[]
        {
                new List<string>()
        });
    }
}
