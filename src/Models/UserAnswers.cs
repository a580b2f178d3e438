/*
 * Query-bound list of answers, matched to stored questions by position.
 */
using System.Collections.Generic;

namespace PoliticsTester.Server.Models
{
    public class UserAnswers
    {
        public List<string> Answers { get; set; }
    }
}
