/*
 * Lowercases text and splits it on ". " after replacing ellipses and ".\r" with spaces: "A. B...c"
 * gives ["a", "b c"].
 */
using System;

namespace PoliticsTester.Server.Services
{
    public class ExtractorSentences
    {
        public string[] GetSentences(string text)
        {
            return text.Replace("...", " ").Replace(".\r", " ").ToLower().Split(". ");
        }
    }
}
