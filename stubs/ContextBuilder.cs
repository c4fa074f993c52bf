/*
 * Stand-in for the talk mod's ContextBuilder, whose GetIdeologyContext the mod patches: a short
 * ideology text from the pawn's ideo name, or null for a pawn without an ideo.
 */
using System.Runtime.CompilerServices;
using Verse;

namespace RimTalk.Service
{
    public static class ContextBuilder
    {
        // Kept a real call, so that Harmony's postfix runs whenever it is called.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetIdeologyContext(Pawn pawn)
        {
            var ideo = pawn?.ideo?.Ideo;
            return ideo == null ? null : $"Ideology: {ideo.name}";
        }
    }
}
