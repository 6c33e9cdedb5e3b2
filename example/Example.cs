/*
 * Sets up a small RimWorld scene in memory: two research defs where Smithing requires Stone, a
 * world holding an RPEComponent, and the research panel. It then treats each command-line word as
 * one action: finish marks the current project done, save round-trips the component, and any other
 * word clicks the panel button with that label. After each word it ticks the component and prints
 * the queue, current project, selected project and alert state.
 */
#:project ../src/VanillaResearchPanelQueue.csproj
using RimWorld;
using RimWorld.Planet;
using Vanilla_Research_Panel__Queue;
using Verse;

ResearchProjectDef stone = new() { defName = "Stone", label = "stone" };
DefDatabase<ResearchProjectDef>.AllDefs.AddRange([stone, new() { defName = "Smithing", label = "smithing", prerequisites = { stone } }]);
Find.World = new();
Find.World.components.Add(new RPEComponent(Find.World));
MainTabWindow_Research_New panel = new();
Find.WindowStack.Windows.Add(panel);

foreach (string word in args)
{
    RPEComponent comp = Find.World.GetComponent<RPEComponent>();
    if (word == "finish")
        Find.ResearchManager.currentProj?.IsFinished = true;
    else if (word == "save")
    {
        Scribe_Collections.saving = true;
        comp.ExposeData();
        Scribe_Collections.saving = false;
        // Swaps in a fresh component and loads it while saving is false, so the printed queue
        // shows only what survived ExposeData.
        Find.World.components[0] = comp = new RPEComponent(Find.World);
        comp.ExposeData();
    }
    else
    {
        Listing_Standard.clicked = word;
        panel.DoWindowContents(new());
    }
    comp.WorldComponentTick();
    Console.WriteLine($"{string.Join(",", comp._researchQueue)} | {Find.ResearchManager.currentProj?.label} | {panel.SelectedProject?.label} | {new Alert_NeedPrerequisitesProject().GetReport().active}");
}
