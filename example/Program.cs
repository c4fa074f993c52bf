/*
 * Plays the game's part: loads the built mod from Assemblies/, constructs its Mod class with a
 * ModContentPack, then asks the talk mod's ContextBuilder for a pawn's ideology text and prints it.
 * Arguments: name description label adjective memberName leaderTitle worshipRoom [deity:type ...]
 */
using System;
using System.Linq;
using System.Reflection;
using RimTalk.Service;
using RimWorld;
using Verse;

static class Program
{
    static void Main(string[] args)
    {
        string Arg(int i) => i < args.Length ? args[i] : "";
        var ideo = new Ideo
        {
            name = Arg(0), description = Arg(1),
            foundation = new IdeoFoundation
            {
                structure = new IdeoStructure { label = Arg(2), adjective = Arg(3), memberName = Arg(4), leaderTitle = Arg(5), worshipRoomLabel = Arg(6) },
                deities = args.Skip(7).Select(d => d.Split(':')).Select(d => new Deity { name = d[0], type = d.ElementAtOrDefault(1) }).ToList(),
            },
        };

        Assembly mod = Assembly.LoadFrom("Assemblies/RimTalkIdeologyPatch.dll");
        foreach (Type type in mod.GetTypes().Where(t => typeof(Mod).IsAssignableFrom(t)))
            Activator.CreateInstance(type, new ModContentPack());

        Console.WriteLine(ContextBuilder.GetIdeologyContext(new Pawn { ideo = new Pawn_IdeoTracker { Ideo = ideo } }));
    }
}
