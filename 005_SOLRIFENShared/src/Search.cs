using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    [Guid("6CE096D7-2999-427E-9EC4-C9C46D1E2B62")]
    public class Search
    {
        public static string GetSearchTypeEnumValue(ComparismType searchtype)
        {
            switch (searchtype)
            {
                case ComparismType.Equal:
                    return "=";

                case ComparismType.GreaterThan:
                    return ">";

                case ComparismType.LessThan:
                    return "<";

                case ComparismType.Like:
                case ComparismType.LikePre:
                case ComparismType.LikePost:
                    return "LIKE";

                case ComparismType.NotEqual:
                    return "<>";

                case ComparismType.GreaterThanOrEqualTo:
                    return ">=";

                case ComparismType.LessThanOrEqualTo:
                    return "<=";

                default:
                    return "LIKE";
            }
        }
        public static string GetPrefix(ParameterPrefix prefix)
        {
            switch (prefix)
            {
                case ParameterPrefix.AtSign:
                    return "@";
                case ParameterPrefix.Character:
                    return "p";
                case ParameterPrefix.QuestionMark:
                    return "?";
                case ParameterPrefix.CharacterOpenSB:
                    return "[p";
                default:
                    return "p";
            }
        }
        public static string GetSufix(ParameterSufix sufix)
        {
            switch (sufix)
            {
                case ParameterSufix.None:
                    return "";
                case ParameterSufix.CloseSB:
                    return "]";
                default:
                    return "";
            }
        }
        public static string GetLikeSufix(ParameterLikeSufix sufix)
        {
            switch (sufix)
            {
                case ParameterLikeSufix.None:
                    return "";
                case ParameterLikeSufix.Plus:
                    return "+";
                default:
                    return "";
            }
        }
    }
}
