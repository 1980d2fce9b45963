namespace Belraren.model
{
    /// <summary>
    /// One line of a printer log: what was sent, or (response) what the printer answered.
    /// </summary>
    public class LogLine
    {
        public readonly string text;
        public readonly bool response;

        public LogLine(string text, bool response)
        {
            this.text = text;
            this.response = response;
        }
    }
}
