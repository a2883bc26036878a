/*
 * Assigns integers to English-named help entries in the same order as HelpDefines_German. Most
 * values rise by one from 1076 to 1138, a range that does not overlap the German 1001 to 1069. Six
 * members instead take the German number of their counterpart, so for those six the number alone
 * does not show which enum it came from.
 */
namespace PELVITO
{
    public enum HelpIdDefine
    {
        /// <summary>
        /// Shares 0 with the German enum, so casting 0 to either enum gives HID_None.
        /// </summary>
        HID_None = 0,
        HID_Introduction = 1076,
        HID_BasicTerms = 1077,
        HID_FDTDTMApplicationsAndComponents = 1078,
        HID_ConnectionModes = 1079,
        HID_DataSources = 1080,
        HID_UploadsAndDownloads = 1081,
        HID_BasicHandlings = 1082,
        HID_OperateGtObserve = 1083,
        HID_OperateGtTrend = 1084,
        HID_Diagnostics = 1085,
        HID_DiagnosticsOverview = 1086,
        HID_DiagnosticsOverviewSimulation = 1087,
        HID_DiagnosticsConfiguration = 1088,
        HID_ConfigurationPROFIBUSOnly = 1089,
        HID_ModuleSelection = 1090,
        HID_PROFIBUSStatusEncoding = 1091,
        HID_StandardDatasets = 1092,
        HID_FunctionsOfDRAVEVIODeviceDTMs = 1093,
        HID_StandardFunctions = 1094,
        HID_AdditionalFunctions = 1095,
        HID_SingDTMPageFuncBeha = 1096,
        HID_IdentificationArea = 1097,
        HID_Toolbar = 1098,
        HID_NavigationArea = 1099,
        HID_ApplicationArea = 1100,
        HID_DeviceAndDTMParameters = 1101,
        HID_ActionArea = 1102,
        HID_StatusBar = 1103,
        HID_ConnectionStates = 1104,
        HID_DataSource = 1105,
        HID_UserRole = 1106,
        HID_DTMMainOperMoViewFuncBeha = 1107,
        HID_MainOperationMoToolbar = 1108,
        HID_MainOperationMoMenuBar = 1109,
        HID_DeviceData = 1110,
        HID_Edit = 1111,
        HID_View = 1112,
        HID_Device = 1113,
        /// <summary>
        /// Takes 1039, the German HID_Extras value, and the next member resumes at 1114.
        /// HID_Sensor1, HID_ParameterSetup, HID_Communication, HID_ResetTrim and HID_Simulation do
        /// the same with 1054, 1055, 1059, 1064 and 1067.
        /// </summary>
        HID_Extras = 1039,
        HID_Help = 1114,
        HID_MainOperationMoNavigationArea = 1115,
        HID_MainOperationMoApplicationArea = 1116,
        HID_Identify = 1117,
        HID_Device2 = 1118,
        HID_AdditionalDeviceRevision = 1119,
        HID_MeasurementPoint = 1120,
        HID_Parameterize = 1121,
        HID_Connection = 1122,
        HID_BusConnection = 1123,
        HID_RTDResistanceSensors = 1124,
        HID_ThermocouplesVoltages = 1125,
        HID_RTDThermocoupleMix = 1126,
        HID_SensorConfiguration = 1127,
        HID_Sensor1 = 1054,
        HID_ParameterSetup = 1055,
        HID_TypeOfMeasurement = 1128,
        HID_CurrentOutput = 1129,
        HID_PVMeasuringRange = 1130,
        HID_Communication = 1059,
        HID_HARTVariableAssignment = 1131,
        HID_LimitValues = 1132,
        HID_Calibration = 1133,
        HID_InputTrim = 1134,
        HID_ResetTrim = 1064,
        HID_SinglePointTrimOfSensors1 = 1135,
        HID_OutputTrim = 1136,
        HID_Simulation = 1067,
        HID_CurrentOutput2 = 1137,
        HID_Diagnostics2 = 1138
    }
}
