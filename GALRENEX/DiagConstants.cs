using Telerik.WinControls.UI;

namespace GALRENEX
{
    /// <summary>
    /// This public enumeration describes the available tree layouts
    /// </summary>
    public enum Availability
    {
        None = 0,
        OverviewSimln = 1,
        Overview = 2
    }

    /// <summary>
    /// This public enumeration describes the state of nodes
    /// </summary>
    public enum DiagNodeState
    {
        None = 0,
        Modified = 1,
        NotModified = 2
    }

    /// <summary>
    /// This public enumeration is used to identify Icon image
    /// in Content Header.
    /// </summary>
    public enum ImageListIconIndex : int
    {
        /// <summary>
        /// Values are image list positions rather than a severity order; Maintenance is 3 although
        /// listed after OutOfSpecs and Test.
        /// </summary>
        NotModified = 0,
        Modified = 1,
        OK = 2,
        OutOfSpecs = 4,
        Test = 5,
        Maintenance = 3,
        Fail = 6
    }

    /// <summary>
    /// This public enumeration describes type of nodes
    /// </summary>
    public enum DiagNodeType
    {
        None = 0,
        MessageNode = 1,
        ObjectNode = 2
    }

    /// <summary>
    /// This structure is used to hold Message Condition details
    /// </summary>
    internal struct MessageConditionStruct
    {
        internal string value;
        internal string diagCause;
        internal string diagAction;
        /// <summary>
        /// Held as text, so it has to be parsed before it can index ImageListIconIndex.
        /// </summary>
        internal string iconIndex;
        internal string severity;
    }

    /// <summary>
    /// This is the delegate type for callback functions associated with tree views.
    /// </summary>    
    public delegate void RadTreeNodeData(RadTreeNode node,
        int value);

    /// <summary>
    /// This is the delegate type for callback functions associated with removing node from tree views.
    /// </summary>    
    public delegate void RemoveRadTreeNode(RadTreeNode node);

    /// <summary>
    /// Unlike Availability, this enumeration names the simulation layout OverviewSimulation, while
    /// both use 0 for None.
    /// </summary>
    internal enum DiagnosisControlType
    {
        None = 0,
        Overview = 1,
        OverviewSimulation = 2
    }


    public static class DiagConstants
    {
        internal const string OVERVIEW = "Overview";
        internal const string CONFIGURATION = "Configuration";
        internal const string RES_DIAGNOSIS = "DTM_DIAGNOSIS";
        internal const string RES_OVERVIEW = "DTM_OVERVIEW";
        internal const string RES_OTHERS = "DTM_OTHERS";
        internal const string RES_CONFIGURATION = "DIAG_CONFIGURATION";
        internal const string RES_DIAGNOSISMONITORING = "DTM_DIAGNOSISMONITORING";
        internal const string RES_DIAGNOSISRECORDING = "DTM_DIAG_REC";

        internal const string RES_SEVERITY = "DTM_DIAG_SEVERITY";
        internal const string RES_SIMULATION = "SIMULATION";
        internal const string RES_CONDITION = "DTM_DIAG_COND";
        internal const string RES_POSSIBLECAUSE = "DTM_DIAG_POSS_CAUSE";
        internal const string RES_SUGGESTEDACTION = "DTM_DIAG_SUGG_ACT";
        internal const string RES_TIMESTAMP = "DTM_DIAG_TIMESTAMP";
        internal const string RES_GENERALSETTINGS = "DTM_DIAG_GEN_SETTINGS";
        /// <summary>
        /// Spaces and the hyphen are part of the file name and must match the file on disk.
        /// </summary>
        internal const string XMLFILENAME = "DRAVEVIO_TTX300-HART DiagnosisConfig.xml";
    }

    public static class DiagTreeConstants
    {
        /// <summary>
        /// These are node keys used to identify tree nodes; the RES_ values below are resource keys
        /// for the displayed text.
        /// </summary>
        internal const string NODE_HEALTH = "nodeHealth";
        internal const string NODE_ELECTRONICS = "nodeElectronics";
        internal const string NODE_SENSORACTUARORS = "nodeSensor";
        internal const string NODE_INSTALLATIONSTARTUP = "nodeInstallation";
        internal const string NODE_PROCESS = "nodeProcess";
        internal const string NODE_OPERATINGCONDITIONS = "nodeOperatingConditions";
        internal const string NODE_OTHERS = "nodeOthers";

        /// <summary>
        /// RES_OTHERS and RES_OTHER are distinct resource keys, so either one can be changed
        /// without affecting the other.
        /// </summary>
        internal const string RES_DIAGNOSISSETTINGS = "DTM_DIAG_SETTINGS";
        internal const string RES_DIAGNOSISMONITORING = "DTM_DIAGNOSISMONITORING";
        internal const string RES_HEALTH = "DTM_HEALTH";
        internal const string RES_ELECTRONICS = "DTM_DIAG_ELECTRONICS";
        internal const string RES_SENSORACTUATORS = "DTM_DIAG_SENSOR_ACT";
        internal const string RES_INSTALLATIONSTARTUP = "DTM_DIAG_INSTAL_STARTUP";
        internal const string RES_PROCESS = "DTM_DIAG_PROCESS";
        internal const string RES_OPERATINGCONDITIONS = "DTM_DIAG_OPER_COND";
        internal const string RES_OTHERS = "DTM_OTHERS";
        internal const string RES_OTHER = "DTM_DIAG_OTHERS";
        internal const string RES_POSSIBLECAUSE = "DTM_DIAG_POSS_CAUSE";
        internal const string RES_SUGGESTEDACTION = "DTM_DIAG_SUGG_ACT";
    }
}
