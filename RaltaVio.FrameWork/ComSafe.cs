namespace RaltaVio.FrameWork
{
    /// <summary>
    /// Makes user text safe inside a quoted SQL literal.
    /// </summary>
    public static class ComSafe
    {
        public static string SafeValue(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
    }
}
