namespace FontAwesome
{
    /// <summary>
    /// Font Awesome 5 glyphs, shown with the FontAwesomeSolid and FontAwesomeRegular fonts.
    /// </summary>
    public static class FontAwesomeIcons
    {
        public const string Times = "\uf00d";
    }
}
