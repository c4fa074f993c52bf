/*
 * Checks with xUnit that constructing the mod once registers one Harmony postfix on
 * ContextBuilder.GetIdeologyContext, and that the patched call adds ideology details to the base
 * text. Each test wraps an Ideo in a pawn and compares the whole returned string, so line order
 * and separators matter. Empty values add no line, and a pawn without an ideo still gets null.
 */
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using RimTalk.Service;
using RimTalkIdeologyPatch;
using RimWorld;
using Verse;
using Xunit;

public class IdeologyPatchTests
{
    // The game constructs the mod once, at load; every test then calls the patched method.
    static IdeologyPatchTests() => new RimTalkIdeologyPatchMod(new ModContentPack());

    static Pawn PawnWith(Ideo ideo) => new Pawn { ideo = new Pawn_IdeoTracker { Ideo = ideo } };

    [Fact]
    public void LoadingTheModPatchesGetIdeologyContext()
    {
        var patches = Harmony.GetPatchInfo(typeof(ContextBuilder).GetMethod("GetIdeologyContext"));
        // Comparing the sequence checks that there is exactly one postfix and that this id owns
        // it.
        Assert.Equal(new[] { "YourName.RimTalkIdeologyPatch" }, patches.Postfixes.Select(p => p.owner));
    }

    [Fact]
    public void FilledIdeoGivesEveryLineInOrder()
    {
        var ideo = new Ideo
        {
            name = "Sun", description = "Light above all.",
            foundation = new IdeoFoundation
            {
                structure = new IdeoStructure { label = "Animist", adjective = "animistic", memberName = "Sunborn", leaderTitle = "Sage", worshipRoomLabel = "Sun hall" },
                deities = new List<Deity> { new Deity { name = "Ra", type = "god" }, new Deity { name = "Sol", type = "goddess" } },
            },
        };
        // Lines are joined by a bare newline with none at the end, and deities keep their list
        // order, separated by a comma and a space.
        Assert.Equal("Ideology: Sun\n叙述: Light above all.\n文化形态: Animist（animistic）\n成员称谓: Sunborn\n领袖称谓: Sage\n礼堂: Sun hall\n神明: Ra（god）, Sol（goddess）",
            ContextBuilder.GetIdeologyContext(PawnWith(ideo)));
    }

    [Fact]
    public void EmptyValuesAndUnnamedDeitiesAddNoLine()
    {
        var empty = new Ideo { name = "Void", description = "", foundation = new IdeoFoundation { structure = new IdeoStructure(), deities = { new Deity { type = "god" } } } };
        Assert.Equal("Ideology: Void", ContextBuilder.GetIdeologyContext(PawnWith(empty)));

        // A deity with no type shows its name alone, and a deity with neither name nor type is
        // skipped.
        var untyped = new Ideo { name = "Void", foundation = new IdeoFoundation { deities = { new Deity { name = "Ra" }, new Deity() } } };
        Assert.Equal("Ideology: Void\n神明: Ra", ContextBuilder.GetIdeologyContext(PawnWith(untyped)));

        // A null foundation leaves only the base line.
        Assert.Equal("Ideology: Void", ContextBuilder.GetIdeologyContext(PawnWith(new Ideo { name = "Void" })));
    }

    [Fact]
    public void PawnWithoutIdeoKeepsNullResult()
    {
        Assert.Null(ContextBuilder.GetIdeologyContext(new Pawn()));
    }
}
