/// <summary>
/// Keys of the localization table for game texts.
/// </summary>
public static class CString
{
    public const string KEY_GAME6_BUTTON_BET = "KEY_GAME6_BUTTON_BET";
    public const string KEY_GAME6_BUTTON_SAVE = "KEY_GAME6_BUTTON_SAVE";
    public const string KEY_GAME6_INFO_NOCHIPS = "KEY_GAME6_INFO_NOCHIPS";
}
