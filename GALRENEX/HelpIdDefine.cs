/*
 * Pairs two enumerations of numeric help topic IDs, one with German member names and one with
 * English names, listing the same sequence of topics in the same order. The English HID_ values
 * run without gaps from 1001 to 1076, while the German ones mostly run from 1083 to 1152 but reuse
 * the English value for six members. Casting an integer to either enum yields the member with that
 * value, so a value that only one enum defines has no named member in the other.
 */
namespace GALRENEX
{
    /// <summary>
    /// German topic IDs: each value sits 82 above the English member at the same position until the
    /// first reused value. Each reused value lowers that gap by one, because numbering resumes
    /// right after the previous German ID. For example, HID_Hilfe is 1121 against HID_Help 1040, a
    /// gap of 81, because HID_Extras just before it reused 1039.
    /// </summary>
    public enum HelpDefines_German
    {
        BID_OLE_LINK13 = 1077,
        BID_OLE_LINK12 = 1078,
        BID_OLE_LINK11 = 1079,
        BID_OLE_LINK8 = 1080,
        BID_OLE_LINK7 = 1081,
        /// <summary>
        /// Highest value here, one past the last German topic ID 1152; the English enum has no
        /// member with this value.
        /// </summary>
        BID_Configuration = 1153,
        /// <summary>
        /// Zero value, which is also the default of an uninitialised field of this enum type.
        /// </summary>
        HID_None = 0,
        HID_EinfHrung = 1083,
        HID_GrundlegendeBegriffe = 1084,
        HID_FDTDTMAnwendungenUndKomponenten = 1085,
        HID_VerbindungsModi = 1086,
        HID_Datenquellen = 1087,
        HID_UploadsUndDownloads = 1088,
        HID_GrundlegendeFunktionen = 1089,
        HID_BedienenGtBeobachten = 1090,
        HID_BedienenGtTrend = 1091,
        HID_Diagnose = 1092,
        HID_DiagnoseBersicht = 1093,
        HID_DiagnoseBersichtSimulation = 1094,
        HID_DiagnoseKonfiguration = 1095,
        HID_KonfigurationNurFRPROFIBUS = 1096,
        HID_Modulauswahl = 1097,
        HID_PROFIBUSStatusKodierung = 1098,
        HID_StandardDatensTze = 1099,
        HID_FunktionenEinesABBGerTeDTMs = 1100,
        HID_StandardFunktionen = 1101,
        HID_ErweiterteFunktionen = 1102,
        HID_DTMEinzFunkVerh = 1103,
        HID_IdentifikationsBereich = 1104,
        HID_SchaltflChenLeiste = 1105,
        HID_NavigationsBereich = 1106,
        HID_AnwendungsBereich = 1107,
        HID_GerTeAndDTMParameter = 1108,
        HID_FunktionsBereich = 1109,
        HID_StatusLeiste = 1110,
        HID_VerbindungsStatus = 1111,
        HID_Datenquelle = 1112,
        HID_BenutzerRolle = 1113,
        HID_DTMMainOperMoAnsiFunkVerh = 1114,
        HID_MainOperMoSchaChenLeis = 1115,
        HID_MainOperationMoMenLeiste = 1116,
        HID_GerTedaten = 1117,
        HID_Bearbeiten = 1118,
        HID_Ansicht = 1119,
        HID_GerT = 1120,
        /// <summary>
        /// Takes 1039 from the English HID_Extras instead of following 1120, so the gap to the
        /// English IDs drops from 82 to 81 for the members after it.
        /// </summary>
        HID_Extras = 1039,
        HID_Hilfe = 1121,
        HID_MainOperMoNaviBere = 1122,
        HID_MainOperMoApplBere = 1123,
        HID_Identifizierung = 1124,
        HID_GerT2 = 1125,
        HID_ErgNzendeGerTeRevisionen = 1126,
        HID_Messpunkt = 1127,
        HID_Parametrierung = 1128,
        HID_AnschlussDesMessumformers = 1129,
        HID_Busanschluss = 1130,
        HID_RTDWiderstandssensoren = 1131,
        HID_ThermoelementeSpannungen = 1132,
        HID_RTDThermoelementeKombinationen = 1133,
        HID_SensorKonfiguration = 1134,
        /// <summary>
        /// Another reused English value, as are HID_ParameterSetup, HID_Communication,
        /// HID_ResetTrim and HID_Simulation below.
        /// </summary>
        HID_Sensor12 = 1054,
        HID_DriftBerwachung = 1135,
        HID_ParameterSetup = 1056,
        HID_Messart = 1136,
        HID_Differenz = 1137,
        HID_Redundanz = 1138,
        HID_Stromausgang = 1139,
        HID_MessbereichDerPV = 1140,
        HID_Communication = 1062,
        HID_HARTVariablenzuordnung = 1141,
        HID_Grenzwerte = 1142,
        HID_AnwenderspezifischeKennlinien = 1143,
        HID_CvDKoeffizienten = 1144,
        HID_Freistilkennlinien = 1145,
        HID_Kalibrierung = 1146,
        HID_Eingangsabgleich = 1147,
        HID_ResetTrim = 1070,
        HID_EinpunktTrimSensor12 = 1148,
        HID_ZweipunktTrimSensor12 = 1149,
        HID_Ausgangsabgleich = 1150,
        HID_Simulation = 1074,
        HID_Stromausgang2 = 1151,
        /// <summary>
        /// Last German topic: 1152 against 1076 for HID_Diagnostics2, a gap of 76 after all six
        /// reused values.
        /// </summary>
        HID_Diagnose2 = 1152,
    }

    /// <summary>
    /// English topic IDs, the set whose numbers the German enum reuses for six of its members.
    /// </summary>
    public enum HelpIdDefine
    {
        None = 0,
        //As per Help File Mapping
        BID_OLE_LINK13 = 1077,
        BID_OLE_LINK12 = 1078,
        BID_OLE_LINK11 = 1079,
        BID_OLE_LINK8 = 1080,
        BID_OLE_LINK7 = 1081,
        /// <summary>
        /// No German counterpart; 1082 is the last value before the German topics begin at 1083.
        /// </summary>
        BID_OLE_LINK6 = 1082,

        /// <summary>
        /// None and HID_None share 0. C# allows duplicate enum values, and ToString on 0 may return
        /// either name, so compare these members by value rather than by name.
        /// </summary>
        HID_None = 0,
        /// <summary>
        /// Topics start here and run consecutively to 1076, one value per member, 76 in all.
        /// </summary>
        HID_Introduction = 1001,
        HID_BasicTerms = 1002,
        HID_FDTDTMApplicationsAndComponents = 1003,
        HID_ConnectionModes = 1004,
        HID_DataSources = 1005,
        HID_UploadsAndDownloads = 1006,
        HID_BasicHandlings = 1007,
        HID_OperateGtObserve = 1008,
        HID_OperateGtTrend = 1009,
        HID_Diagnostics = 1010,
        HID_DiagnosticsOverview = 1011,
        HID_DiagnosticsOverviewSimulation = 1012,
        HID_DiagnosticsConfiguration = 1013,
        HID_ConfigurationPROFIBUSOnly = 1014,
        HID_ModuleSelection = 1015,
        HID_PROFIBUSStatusEncoding = 1016,
        HID_StandardDatasets = 1017,
        HID_FunctionsOfABBDeviceDTMs = 1018,
        HID_StandardFunctions = 1019,
        HID_AdditionalFunctions = 1020,
        HID_SingDTMPageFuncBeha = 1021,
        HID_IdentificationArea = 1022,
        HID_Toolbar = 1023,
        HID_NavigationArea = 1024,
        HID_ApplicationArea = 1025,
        HID_DeviceAndDTMParameters = 1026,
        HID_ActionArea = 1027,
        HID_StatusBar = 1028,
        HID_ConnectionStates = 1029,
        HID_DataSource = 1030,
        HID_UserRole = 1031,
        HID_DTMMainOperMoViewFuncBeha = 1032,
        HID_MainOperationMoToolbar = 1033,
        HID_MainOperationMoMenuBar = 1034,
        HID_DeviceData = 1035,
        HID_Edit = 1036,
        HID_View = 1037,
        HID_Device = 1038,
        HID_Extras = 1039,
        HID_Help = 1040,
        HID_MainOperationMoNavigationArea = 1041,
        HID_MainOperationMoApplicationArea = 1042,
        HID_Identify = 1043,
        HID_Device2 = 1044,
        HID_AdditionalDeviceRevision = 1045,
        HID_MeasurementPoint = 1046,
        HID_Parameterize = 1047,
        HID_Connection = 1048,
        HID_BusConnection = 1049,
        HID_RTDResistanceSensors = 1050,
        HID_ThermocouplesVoltages = 1051,
        HID_RTDThermocoupleMix = 1052,
        HID_SensorConfiguration = 1053,
        HID_Sensor12 = 1054,
        HID_DriftDetection = 1055,
        HID_ParameterSetup = 1056,
        HID_TypeOfMeasurement = 1057,
        HID_Difference = 1058,
        HID_Redundancy = 1059,
        HID_CurrentOutput = 1060,
        HID_PVMeasuringRange = 1061,
        HID_Communication = 1062,
        HID_HARTVariableAssignment = 1063,
        HID_LimitValues = 1064,
        HID_ConfiguringCharacteristicCurves = 1065,
        HID_CvDCoefficients = 1066,
        HID_FreestyleCharacteristics = 1067,
        HID_Calibration = 1068,
        HID_InputTrim = 1069,
        HID_ResetTrim = 1070,
        HID_SinglePointTrimOfSensors1And2 = 1071,
        HID_TwoPointTrimOfSensors1And2 = 1072,
        HID_OutputTrim = 1073,
        HID_Simulation = 1074,
        HID_CurrentOutput2 = 1075,
        HID_Diagnostics2 = 1076,
    }
}
