/*
 * Enums for log level, event-recording outcome and user gender. Members without explicit values
 * count from zero in declaration order, so None and Failed are 0.
 */
namespace Analytics
{
    /// <summary>
    /// Logging level.
    /// </summary>
    public enum LogLevel
    {
        None,
        CriticalOnly,
        Debug,
        All
    }

    public enum EventRecordStatus {
      Failed,
      Recorded,
      UniqueCountExceeded,
      ParamsCountExceeded,
      LogCountExceeded,
      LoggingDelayed
    }

    public enum UserGender
    {
        None,
        Male,
        Female
    }
}
