/*
 * Pairs a generated question with the word that answers it.
 */
namespace PoliticsTester.Server.Models
{
    public class QA
    {
        public string Question { get; set; }
        public string Answer { get; set; }
    }
}
