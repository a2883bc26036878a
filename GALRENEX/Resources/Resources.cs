namespace GALRENEX.Resources
{
    /// <summary>
    /// Codes of the MEASTYPE_RUI items, as the start-always view writes them
    /// (Constants.EnumMeasurementType: resistor 0, voltage 1, combi 2, free style 3).
    /// </summary>
    public enum MeasType { RUIResistance2W = 0, RUIVoltage = 1, RUIResistance3W = 2, RUIFreestyle = 3 };

    /// <summary>
    /// Code of the MEASTYPE_CJMODE items for a fixed (external) cold-junction temperature.
    /// </summary>
    public enum ColdJunctionComp { CJC_Fixed = 2 };

    /// <summary>
    /// Values of the check-box items (DriftMonitoring, ACTIVE_CHECK, CurrentLimitMax).
    /// </summary>
    public enum CheckBoxStates { Unchecked = 0, Checked = 1 };
}
