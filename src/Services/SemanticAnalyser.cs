/*
 * Analyses one sentence with Pullenti in two calls that must come in order. ExtractEntities runs
 * the entity processor and keeps the entities and their counts, then ExtractRelationships turns
 * that same result into the semantic document read through semDoc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pullenti.Ner;
using Pullenti.Ner.Geo;
using Pullenti.Ner.Address;
using Pullenti.Ner.Org;
using Pullenti.Ner.Person;
using Pullenti.Ner.Bank;
using Pullenti.Semantic;

namespace PoliticsTester.Server.Services
{
    public class SemanticAnalyser
    {
        public List<Referent> namedEntities;
        public Dictionary<string, int> nameGroups;
        public SemDocument semDoc;

        public AnalysisResult ExtractEntities(string sentence)
        {
            var proc = ProcessorService.CreateProcessor();
            var processorRes = proc.Process(new SourceOfAnalysis(sentence));

            namedEntities = processorRes.Entities.ToList();
            // Counts entities per type name, so two entities of one type give one key with count
            // 2.
            nameGroups = namedEntities.GroupBy(x => x.TypeName).ToDictionary(x => x.Key, x => x.Count());

            return processorRes;
        }

        public SemDocument ExtractRelationships(AnalysisResult basicResult)
        {
            semDoc = SemanticService.Process(basicResult);

            return semDoc;
        }
    }
}
