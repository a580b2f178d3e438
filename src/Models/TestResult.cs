/*
 * Test score: the count of matching answers plus each question's details.
 */
namespace PoliticsTester.Server.Models
{
    public class TestResult
    {
        public int Points { get; set; }
        public QuestionInformation[] QuestionResults { get; set; }
    }
}
