namespace SoccerMates
{
    public static class Globals
    {
        /// <summary>
        /// Cuts text to at most length characters; shorter text is returned as it is.
        /// </summary>
        public static string LimitText(string text, int length)
        {
            return text.Length > length ? text.Substring(0, length) : text;
        }
    }
}
