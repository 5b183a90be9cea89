/// <summary>
/// Three notification permission states with fixed integer values 0 to 2.
/// </summary>
public enum OSNotificationPermission
{
    NotDetermined = 0,
    Authorized = 1,
    Denied = 2
}
