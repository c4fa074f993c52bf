/*
 * Stand-in for the game's own types, which no registry serves: only the members that the mod and its
 * example call, so that the mod builds and runs outside the game. Log writes to the console.
 */
using System;
using System.Collections.Generic;

namespace Verse
{
    public class ModContentPack { }

    public abstract class Mod
    {
        protected Mod(ModContentPack content) { }
    }

    public static class Log
    {
        public static void Message(string text) => Console.WriteLine(text);
    }

    public class Pawn
    {
        public RimWorld.Pawn_IdeoTracker ideo;
    }
}

namespace RimWorld
{
    public class Pawn_IdeoTracker
    {
        public Ideo Ideo;
    }

    public class Ideo
    {
        public string name;
        public string description;
        public IdeoFoundation foundation;
    }

    public class IdeoFoundation
    {
        public IdeoStructure structure;
        public List<Deity> deities = new List<Deity>();
    }

    public class IdeoStructure
    {
        public string label { get; set; }
        public string adjective, memberName, leaderTitle, worshipRoomLabel;
    }

    public class Deity
    {
        public string name, type;
    }
}
