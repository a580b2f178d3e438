/*
 * Serves a text quiz over two endpoints that share one stored question list. POST questions splits
 * the text into lowercased sentences, analyses only the first one, turns its words into
 * question–answer pairs and stores them before returning the questions. GET testresult scores
 * answers against whatever was stored last, so questions must be requested first, and all clients
 * share that list because QuestionSets is a singleton.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.AspNetCore.Mvc;
using PoliticsTester.Server.Data;
using PoliticsTester.Server.Models;
using PoliticsTester.Server.Services;

namespace PoliticsTester.Server.Controllers
{
    [ApiController]
    [Route("[controller]")]
    public class PoliticsController : ControllerBase
    {
        /// <summary>
        /// Shared by every request and replaced wholesale by each questions call.
        /// </summary>
        private readonly QuestionSets questionSets;

        public PoliticsController(QuestionSets questionSets)
        {
            this.questionSets = questionSets;
        }

        [HttpPost]
        [Route("questions")]
        public IEnumerable<string> GetQuestions(TextModel textModel)
        {
            ExtractorSentences extractorSentences = new ExtractorSentences();
            // A null Text makes GetSentences throw before any analysis runs.
            var sentences = extractorSentences.GetSentences(textModel.Text);

            // The lambda captures this flag, so only the first sentence yields an analyser; later
            // ones return null and are filtered out, leaving at most one.
            bool isFirstSentence = true;
            SemanticAnalyser[] semanticAnalysers = sentences.Select(sentence =>
            {
                if (isFirstSentence)
                {
                    isFirstSentence = false;
                    var analyser = new SemanticAnalyser();
                    var processorRes = analyser.ExtractEntities(sentence);
                    analyser.ExtractRelationships(processorRes);
                    return analyser;
                }
                else
                    return null;
            }).Where(x => x != null).ToArray();

            QuestionsGenerator questionsGenerator = new QuestionsGenerator();
            var questions = semanticAnalysers.Select(analyser =>
                questionsGenerator.GenerateQuestions(analyser.semDoc)).ToArray();
            // Kept for scoring the next answers.
            questionSets.SetsValues = questions.SelectMany(x => x).ToList();

            // Each analysed sentence becomes one string: its questions joined with no separator
            // and nulls skipped, so two questions read "A?B?".
            return questions
                .Select(x => x.Select(qa => qa.Question)
                    .Aggregate(string.Empty, (joined, question) => question is null ? joined : joined + question)
                );
        }

        [HttpGet]
        [Route("testresult")]
        public TestResult GetTestResult([FromQuery] UserAnswers userAnswers)
        {
            // Pairs the answers in order with the last generated questions; an answer scores when it
            // equals the correct one once lowercased, as the text is.
            var answers = userAnswers.Answers ?? new List<string>();
            // Answers are matched by index: extra answers are ignored, and a question with no
            // answer gets a null UserAnswer.
            var questionResults = questionSets.SetsValues.Select((qa, i) => new QuestionInformation
            {
                Question = qa.Question,
                UserAnswer = i < answers.Count ? answers[i] : null,
                CorrectAnswer = qa.Answer
            }).ToArray();
            return new TestResult
            {
                Points = questionResults.Count(x => x.UserAnswer?.ToLower() == x.CorrectAnswer),
                QuestionResults = questionResults
            };
        }
    }
}
