/// <summary>
/// Keys of the localization table whose values name sound-effect clips.
/// </summary>
public static class CSoundSeName
{
    public const string SevenPoker_CLICK = "SevenPoker_CLICK";
    public const string SevenPoker_GAME_BET = "SevenPoker_GAME_BET";
    public const string SevenPoker_GAME_FOLD = "SevenPoker_GAME_FOLD";
    public const string SevenPoker_CHIPS_REDEEM = "SevenPoker_CHIPS_REDEEM";
}
