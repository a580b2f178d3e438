/*
 * Builds fill-in questions from a semantic document by swapping one object's spelling for the
 * question word of its grammatical case. The static table maps six cases to animate and inanimate
 * question words, and objects whose case matches no row get no question.
 */
using Pullenti.Morph;
using Pullenti.Semantic;
using PoliticsTester.Server.Models;
using System.Collections.Generic;
using System.Linq;

namespace PoliticsTester.Server.Services
{
    public class QuestionsGenerator
    {
        private static readonly CaseQuestionForms[] caseQuestionForms =
        {
            new CaseQuestionForms { typeCase = MorphCase.Nominative, animatedQuestion = "кто", inanimateQuestion = "что" },
            new CaseQuestionForms { typeCase = MorphCase.Genitive, animatedQuestion = "кого", inanimateQuestion = "чего" },
            new CaseQuestionForms { typeCase = MorphCase.Dative, animatedQuestion = "кому", inanimateQuestion = "чему" },
            new CaseQuestionForms { typeCase = MorphCase.Accusative, animatedQuestion = "кого", inanimateQuestion = "что" },
            new CaseQuestionForms { typeCase = MorphCase.Instrumental, animatedQuestion = "кем", inanimateQuestion = "чем" },
            new CaseQuestionForms { typeCase = MorphCase.Prepositional, animatedQuestion = "ком", inanimateQuestion = "чём" }
        };

        /// <summary>
        /// Asks about each word of the document that has a case: the document's words with that
        /// word replaced by the question for its case and animacy, and the word as the answer.
        /// </summary>
        public List<QA> GenerateQuestions(SemDocument semDoc)
        {
            List<QA> result = new List<QA>();
            // Spellings are collected once and share indexes with semDoc.Objects, so each question
            // is built from object spellings, not from the original sentence.
            var words = semDoc.Objects.Select(x => x.Spelling).ToList();
            for (int i = 0; i < words.Count; i++)
            {
                var obj = semDoc.Objects[i];
                // Accusative and genitive share "кого", so the table is searched by case rather
                // than by word.
                var forms = caseQuestionForms.FirstOrDefault(x => x.typeCase == obj.Case);
                if (forms == null)
                    continue;
                var question = obj.IsAnimated ? forms.animatedQuestion : forms.inanimateQuestion;
                result.Add(new QA
                {
                    Question = string.Join(" ", words.Select((word, j) => j == i ? question : word)) + "?",
                    Answer = obj.Spelling
                });
            }

            return result;
        }

        /// <summary>
        /// One table row: a case and its question words for animate and inanimate objects.
        /// </summary>
        private class CaseQuestionForms
        {
            public MorphCase typeCase;
            public string animatedQuestion;
            public string inanimateQuestion;
        }
    }
}
