/*
 * Request body carrying the text that questions are generated from.
 */
namespace PoliticsTester.Server.Models
{
    public class TextModel
    {
        public string Text { get; set; }
    }
}
