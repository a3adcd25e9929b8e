namespace RalroNia.Tools
{
    /// <summary>
    /// Keys of the theme's state styles.
    /// </summary>
    public static class Name
    {
        public const string StateInfo = "StateInfo";
        public const string StateOffice = "StateOffice";
        public const string StateWarning = "StateWarning";
    }
}
