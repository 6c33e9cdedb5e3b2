/*
 * Lists every research def as a button. A click selects that project and appends its defName to
 * the world's RPEComponent queue.
 */
using RimWorld;
using UnityEngine;
using Verse;

public class MainTabWindow_Research_New : MainTabWindow
{
    public ResearchProjectDef SelectedProject;

    public override void DoWindowContents(Rect inRect)
    {
        Listing_Standard listing = new Listing_Standard();
        listing.Begin(inRect);
        foreach (ResearchProjectDef proj in DefDatabase<ResearchProjectDef>.AllDefs)
        {
            if (listing.ButtonText(proj.label))
            {
                SelectedProject = proj;
                Find.World.GetComponent<RPEComponent>()._researchQueue.Add(proj.defName);
            }
        }
        listing.End();
    }
}
