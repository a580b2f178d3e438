// Stand-in for the Pullenti SDK's morphology: guesses each word's case and animacy from
// prepositions and word endings by a few fixed rules, in place of a Russian dictionary.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Pullenti.Morph
{
    public enum MorphCase
    {
        Undefined, Nominative, Genitive, Dative, Accusative, Instrumental, Prepositional
    }

    public static class MorphGuesser
    {
        private static readonly (string Pattern, MorphCase Case)[] prepositions =
        {
            ("^(из|от|до|у|без|для)$", MorphCase.Genitive),
            ("^(к|по)$", MorphCase.Dative),
            ("^(про|через)$", MorphCase.Accusative),
            ("^(с|под|над|за|перед)$", MorphCase.Instrumental),
            ("^(о|об|в|на|при)$", MorphCase.Prepositional)
        };

        private static readonly (string Pattern, MorphCase Case)[] endings =
        {
            ("(ами|ями|ом|ем|ью)$", MorphCase.Instrumental),
            ("(ам|ям)$", MorphCase.Dative),
            ("(ах|ях)$", MorphCase.Prepositional),
            ("(ов|ев|ей)$", MorphCase.Genitive)
        };

        // Verb endings, then adjective endings.
        private const string notNoun = "(ть|ться|ся|ал|ял|ил|ел|ул|ла|ли|ло|ет|ит|ют|ят" +
            "|ый|ий|ой|ая|яя|ое|ее|ые|ие|ого|его|ому|ему|ым|им|ых|их|ую|юю)$";

        private const string animate = "(ент|тель|ник|ист|ат|тор|стр|ец|нин)" +
            "(а|у|ом|е|ы|и|ов|ам|ами|ах|ей|ем|ю|я|ям|ями|ях)?$";

        /// <summary>
        /// Each word of the text in order, with its guessed case (Undefined for all but nouns) and
        /// whether it names a living being. The text is taken as one sentence.
        /// </summary>
        public static List<(string Word, MorphCase Case, bool IsAnimated)> Guess(string text)
        {
            var result = new List<(string Word, MorphCase Case, bool IsAnimated)>();
            var caseOfPreposition = MorphCase.Undefined;
            var nominativeGiven = false;
            foreach (Match match in Regex.Matches(text, @"\w+"))
            {
                var word = match.Value.ToLower();
                var preposition = Find(prepositions, word);
                var isNoun = preposition == MorphCase.Undefined && word.Length >= 3 && !Regex.IsMatch(word, notNoun);
                var wordCase = MorphCase.Undefined;
                if (isNoun)
                {
                    wordCase = caseOfPreposition != MorphCase.Undefined ? caseOfPreposition : Find(endings, word);
                    if (wordCase == MorphCase.Undefined)
                    {
                        wordCase = nominativeGiven ? MorphCase.Accusative : MorphCase.Nominative;
                        nominativeGiven = true;
                    }
                }
                result.Add((match.Value, wordCase, isNoun && Regex.IsMatch(word, animate)));
                caseOfPreposition = preposition;
            }
            return result;
        }

        private static MorphCase Find((string Pattern, MorphCase Case)[] table, string word) =>
            table.FirstOrDefault(x => Regex.IsMatch(word, x.Pattern)).Case;
    }
}
