/// <summary>
/// Keys of the localization table for game 7's payout and limit table.
/// </summary>
public static class FLocalizeString
{
    /// <summary>
    /// Each value equals its constant's name, so when the localization table has no line for a key,
    /// LocManager.GetText returns the key and the row shows it as it stands.
    /// </summary>
    public const string KEY_GAME7_PAYOUT_TYPE_STRAIGHTSINGLE = "KEY_GAME7_PAYOUT_TYPE_STRAIGHTSINGLE";
    public const string KEY_GAME7_PAYOUT_TYPE_REDBLACK = "KEY_GAME7_PAYOUT_TYPE_REDBLACK";
    public const string KEY_GAME7_PAYOUT_TYPE_SMALLBIG = "KEY_GAME7_PAYOUT_TYPE_SMALLBIG";
    public const string KEY_GAME7_PAYOUT_TYPE_EVENODD = "KEY_GAME7_PAYOUT_TYPE_EVENODD";
    public const string KEY_GAME7_PAYOUT_TYPE_DOZEN = "KEY_GAME7_PAYOUT_TYPE_DOZEN";
    public const string KEY_GAME7_PAYOUT_TYPE_HEAD = "KEY_GAME7_PAYOUT_TYPE_HEAD";
    public const string KEY_GAME7_PAYOUT_TYPE_BIGEVENODD = "KEY_GAME7_PAYOUT_TYPE_BIGEVENODD";
    public const string KEY_GAME7_PAYOUT_TYPE_SMALLEVENODD = "KEY_GAME7_PAYOUT_TYPE_SMALLEVENODD";
    public const string KEY_GAME7_PAYOUT_TYPE_VALUE = "KEY_GAME7_PAYOUT_TYPE_VALUE";
}
