/// <summary>
/// Holds achievement ID strings as const fields. Being constants, their values are compiled into
/// each caller.
/// </summary>
public static class GPGSIds
{
    public const string achievement_welcome2 = "YOUR_ACHIEVEMENT_ID_WELCOME2";
    public const string achievement_welcome3 = "YOUR_ACHIEVEMENT_ID_WELCOME3";
    public const string achievement_welcome4 = "YOUR_ACHIEVEMENT_ID_WELCOME4";
    public const string achievement_welcome5 = "YOUR_ACHIEVEMENT_ID_WELCOME5";
    public const string achievement_welcome = "YOUR_ACHIEVEMENT_ID_WELCOME";
}
