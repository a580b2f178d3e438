// Stand-in for the Pullenti SDK's entity extraction: one PERSON entity for each animate noun
// that the morphology stand-in finds. The other entity kinds are only declared.
using System.Collections.Generic;
using System.Linq;
using Pullenti.Morph;

namespace Pullenti.Ner
{
    public static class ProcessorService
    {
        public static Processor CreateProcessor() => new Processor();
    }

    public class Processor
    {
        public AnalysisResult Process(SourceOfAnalysis sofa) => new AnalysisResult
        {
            Sofa = sofa,
            Entities = MorphGuesser.Guess(sofa.Text).Where(x => x.IsAnimated)
                .Select(x => new Referent { TypeName = "PERSON" }).ToList()
        };
    }

    public class SourceOfAnalysis
    {
        public SourceOfAnalysis(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }

    public class AnalysisResult
    {
        public SourceOfAnalysis Sofa { get; set; }
        public List<Referent> Entities { get; set; }
    }

    public class Referent
    {
        public string TypeName { get; set; }
    }
}

namespace Pullenti.Ner.Geo { }
namespace Pullenti.Ner.Address { }
namespace Pullenti.Ner.Org { }
namespace Pullenti.Ner.Person { }
namespace Pullenti.Ner.Bank { }
