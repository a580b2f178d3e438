// Stand-in for the Pullenti SDK's semantic analysis: the document's objects are the text's
// words in order, with the case and animacy that the morphology stand-in guesses.
using System.Collections.Generic;
using System.Linq;
using Pullenti.Morph;
using Pullenti.Ner;

namespace Pullenti.Semantic
{
    public static class SemanticService
    {
        public static SemDocument Process(AnalysisResult analysisResult) => new SemDocument
        {
            Objects = MorphGuesser.Guess(analysisResult.Sofa.Text)
                .Select(x => new SemObject { Spelling = x.Word, Case = x.Case, IsAnimated = x.IsAnimated }).ToList()
        };
    }

    public class SemDocument
    {
        public List<SemObject> Objects { get; set; }
    }

    public class SemObject
    {
        public string Spelling { get; set; }
        public MorphCase Case { get; set; }
        public bool IsAnimated { get; set; }
    }
}
