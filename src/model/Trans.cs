namespace Belraren.model
{
    /// <summary>
    /// Translation table. English is the program's own text and no other language is shipped, so a
    /// lookup gives back its key.
    /// </summary>
    public static class Trans
    {
        public static string T(string id)
        {
            return id;
        }
    }

    public static class TransExtension
    {
        public static string Translate(this string id)
        {
            return Trans.T(id);
        }
    }
}
