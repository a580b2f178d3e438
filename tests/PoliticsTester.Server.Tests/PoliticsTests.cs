/*
 * Integration tests that host the server in memory through WebApplicationFactory and call its
 * Politics endpoints over HTTP. Scoring depends on the questions built by an earlier post to the
 * same host, so each test builds its own factory and, where it needs questions, posts text before
 * reading results.
 */
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using PoliticsTester.Server.Models;
using Xunit;

namespace PoliticsTester.Server.Tests
{
    public class PoliticsTests
    {
        [Fact]
        public async Task SwaggerDocumentListsBothEndpoints()
        {
            using var factory = new WebApplicationFactory<Startup>();
            var document = await factory.CreateClient().GetStringAsync("/swagger/v1/swagger.json");

            Assert.Contains("\"/Politics/questions\"", document);
            Assert.Contains("\"/Politics/testresult\"", document);
        }

        /// <summary>
        /// With the first row, the guesser marks Президент nominative and animate (кто), указ
        /// accusative because a nominative came first (что), and выборах prepositional after о (о
        /// чём); the second sentence adds nothing, and the response is one string.
        /// </summary>
        [Theory]
        [InlineData("Президент подписал указ о выборах. Депутаты обсудили закон.",
            "кто подписал указ о выборах?президент подписал что о выборах?президент подписал указ о чём?")]
        [InlineData("", "")]
        public async Task QuestionsAskAboutEachNounOfTheFirstSentence(string text, string expected)
        {
            using var factory = new WebApplicationFactory<Startup>();
            var response = await factory.CreateClient().PostAsJsonAsync("/Politics/questions", new TextModel { Text = text });

            Assert.Equal(new[] { expected }, await response.Content.ReadFromJsonAsync<string[]>());
        }

        [Fact]
        public async Task TestResultScoresAnswersAgainstTheLastQuestions()
        {
            using var factory = new WebApplicationFactory<Startup>();
            var client = factory.CreateClient();
            await client.PostAsJsonAsync("/Politics/questions", new TextModel { Text = "Министр говорил с депутатом о бюджете" });

            // Guessed nouns are Министр, депутатом (instrumental after с) and бюджете; the asserts
            // expect answers paired with questions by position, so only the first scores.
            var result = await client.GetFromJsonAsync<TestResult>(
                "/Politics/testresult?Answers=" + Uri.EscapeDataString("Министр") + "&Answers=" + Uri.EscapeDataString("бюджете"));

            Assert.Equal(1, result.Points);
            Assert.Equal(3, result.QuestionResults.Length);
            Assert.Equal("депутатом", result.QuestionResults[1].CorrectAnswer);
            Assert.Null(result.QuestionResults[2].UserAnswer);
        }

        [Fact]
        public async Task TestResultBeforeAnyQuestionsScoresNothing()
        {
            using var factory = new WebApplicationFactory<Startup>();
            var result = await factory.CreateClient().GetFromJsonAsync<TestResult>("/Politics/testresult?Answers=x");

            Assert.Equal(0, result.Points);
            Assert.Empty(result.QuestionResults);
        }
    }
}
