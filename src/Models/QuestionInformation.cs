/*
 * One scored question: its text, the user's answer and the expected word.
 */
namespace PoliticsTester.Server.Models
{
    public class QuestionInformation
    {
        public string Question { get; set; }
        public string UserAnswer { get; set; }
        public string CorrectAnswer { get; set; }
    }
}
