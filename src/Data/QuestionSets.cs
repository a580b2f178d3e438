/*
 * Holds the latest generated question–answer pairs until answers are scored.
 */
using System.Collections.Generic;
using PoliticsTester.Server.Models;

namespace PoliticsTester.Server.Data
{
    public class QuestionSets
    {
        public List<QA> SetsValues { get; set; } = new List<QA>();
    }
}
