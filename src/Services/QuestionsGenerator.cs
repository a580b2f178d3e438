using Pullenti.Morph;
using Pullenti.Semantic;
using PoliticsTester.Server.Models;
using System.Collections.Generic;

namespace PoliticsTester.Server.Services
{
    public class QuestionsGenerator
    {
        /// <summary>
        /// Always returns an empty list, so callers get no questions yet.
        /// </summary>
        public List<QA> GenerateQuestions(SemDocument semDoc)
        {
            List<QA> result = new List<QA>();

            return result;
        }

        /// <summary>
        /// Pairs a grammatical case with the question word for animate and inanimate nouns.
        /// </summary>
        private class CaseQuestionForms
        {
            public MorphCase typeCase;
            public string animatedQuestion;
            public string inanimateQuestion;
        }
    }
}
