namespace TDECQ_Assistant
{
    /// <summary>
    /// The settings a measurement run is prepared with; the units read only the measured channel.
    /// </summary>
    class Settings
    {
        public UnitCh MeasureCh { get; set; } = DefaultSettings.MeasureCh;
    }
}
