namespace VisoneNote
{
    /// <summary>
    /// Decode hands back the value it is given: the resources hold each value as the program uses it.
    /// </summary>
    static class StringEncoder
    {
        public static string Decode(string value)
        {
            return value;
        }
    }
}
