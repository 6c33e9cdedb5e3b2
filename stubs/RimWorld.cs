// A plain stand-in for RimWorld: only the members that this mod and its example call.
using RimWorld;
using RimWorld.Planet;
using UnityEngine;
using Verse;

namespace UnityEngine { public struct Rect { } }

namespace Verse
{
    public class Def { public string defName, label; }
    public static class DefDatabase<T> where T : Def
    {
        public static List<T> AllDefs = new();
        public static T GetNamedSilentFail(string defName) => AllDefs.FirstOrDefault(d => d.defName == defName);
    }
    public static class Find
    {
        public static World World;
        public static ResearchManager ResearchManager = new();
        public static WindowStack WindowStack = new();
    }
    public abstract class Window
    {
        public bool onlyOneOfTypeAllowed = true;
        public abstract void DoWindowContents(Rect inRect);
    }
    public class WindowStack { public List<Window> Windows = new(); }
    public class Listing_Standard
    {
        public static string clicked;
        public void Begin(Rect rect) { }
        public void End() { }
        /// <summary>
        /// A button counts as clicked only when its label equals the static clicked string, and
        /// nothing is drawn, unlike RimWorld, which draws the button and reports a real mouse
        /// click.
        /// </summary>
        public bool ButtonText(string label) => label == clicked;
    }
    public static class Log { public static void Message(string text) => Console.Error.WriteLine(text); }
    public static class Translator { public static string Translate(this string key) => key; }
    public enum LookMode { Value }
    public static class Scribe_Collections
    {
        public static bool saving;
        static Dictionary<string, object> saved = new();
        public static void Look<T>(ref List<T> list, string label, LookMode lookMode, params object[] ctorArgs)
        {
            // Copies the list into a static dictionary under its label instead of writing a save
            // file as RimWorld does.
            if (saving) saved[label] = list.ToList();
            else list = ((List<T>)saved[label]).ToList();
        }
    }
}

namespace RimWorld
{
    public class ResearchProjectDef : Def
    {
        public List<ResearchProjectDef> prerequisites = new();
        public bool IsFinished;
        public bool CanStartNow => !IsFinished && prerequisites.All(p => p.IsFinished);
    }
    public class ResearchManager { public ResearchProjectDef currentProj; }
    public abstract class MainTabWindow : Window { }
    public struct AlertReport
    {
        public bool active;
        public static implicit operator AlertReport(bool active) => new() { active = active };
    }
    public abstract class Alert
    {
        public string defaultLabel, defaultExplanation;
        public abstract AlertReport GetReport();
    }
}

namespace RimWorld.Planet
{
    public class World
    {
        public List<WorldComponent> components = new();
        public T GetComponent<T>() where T : WorldComponent => components.OfType<T>().FirstOrDefault();
    }
    public abstract class WorldComponent
    {
        public WorldComponent(World world) { }
        public virtual void FinalizeInit() { }
        public virtual void WorldComponentTick() { }
        public virtual void ExposeData() { }
    }
}
