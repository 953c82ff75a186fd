namespace Framework
{
    /// <summary>
    /// Game language; stored as int under PlayerPrefs "GameLuange" (default 1) and used in the
    /// key "GP_Language_Name" + value.
    /// </summary>
    public enum LanguageType
    {
        TypeChinise = 1,
        TypeEnglish = 2,
        TypeJapanese = 3,
        TypeKorean = 4,
        TypeRussian = 5,
    }
}
