/*
 * Prefix style for a query parameter: AtSign, QuestionMark, Character or CharacterOpenSB.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum ParameterPrefix
    {
        AtSign,
        QuestionMark,
        Character,
        CharacterOpenSB
    }
}
