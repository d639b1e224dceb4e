/*
 * Defines an on/off toggle and sync periods whose numeric values are counts of minutes.
 */
namespace App.Scheduling
{
    public enum ToggleState
    {
        Off = 0,
        On = 1,
    }

    /// <summary>Chu kỳ đồng bộ (phút).</summary>
    public enum SyncInterval
    {
        /// <summary>
        /// Zero minutes means no periodic sync.
        /// </summary>
        Never = 0,
        HalfHour = 30,
        Hourly = 60,
        FourHours = 240,
        Daily = 1440,
    }
}
