/*
 * Gathers, in one static class with no state or logic, the string keys, sequence names and small
 * enums the rest of the program uses to refer to menu entries, menu and sequence states, limits,
 * private settings and SVD names. Every field is a compile-time constant and every nested type is
 * an enum, so all code that reads a key gets the same literal. Several key families join a segment
 * wrapped in double ampersands with a plain name, such as "&&ObjectLimit&&" followed by an SVD
 * name, so a prefixed key and the plain name it carries must change together. Because const values
 * are copied into each compiled caller, a changed public value reaches other assemblies only after
 * they are rebuilt.
 */
using System;

namespace GALRENEX
{
	/// <summary>
	/// Collection of all different string constants used in the HART TTX300 DTM.
	/// </summary>
	public  static class  Constants
	{
		#region Constants
		/// <summary>
		/// Resource name space of the DTM.
		/// </summary>
		public const string ResourceNameSpace = "DRAVEVIO_DTM_TTX300-HART";
		#endregion


		#region Menu Definitions
		/// <summary>
		/// Code that uses these constants compares their values, not the constant names. The values
		/// do not always match the names: MENU_EXTRAS holds "Resets" and MENU_CALIBRATION holds
		/// lowercase "calibration". The menu-state keys further down repeat these exact values.
		/// </summary>
		public const string MENU_CONNECT			= "Connect";
		public const string MENU_DISCONNECT		= "Disconnect";
		public const string MENU_MAIN_OPERATION	= "MainOperation";
		public const string MENU_ABOUT			= "About";
		public const string MENU_IDENTIFICATION	= "Identification";
		public const string MENU_PARAMETERIZE		= "Parameterize";
		/// <summary>
		/// The lowercase "calibration" here is the same text that ends MENU_STATECALIBRATION, so a
		/// change of case in one must be made in the other too.
		/// </summary>
		public const string MENU_CALIBRATION		= "calibration";
		public const string MENU_SIMULATION		= "Simulation";
		public const string MENU_OPERATE			= "Operate";
		public const string MENU_DIAGNOSIS		= "Diagnosis";
		/// <summary>
		/// The value is "Resets", not "Extras". MENU_STATEEXTRAS ends in this same word, and the
		/// two must stay equal for the pairing to hold.
		/// </summary>
		public const string MENU_EXTRAS			= "Resets";
		public const string MENU_MENUSETSLAVEADDR	= "MenuSetSlaveAddr";
		public const string MENU_LOADFROMDEVICE	= "LoadFromDevice";
		public const string MENU_SAVETODEVICE		= "SaveToDevice";
		public const string MENU_LOADFROMDATABASE	= "LoadFromDataBase";
		public const string MENU_SAVETODATABASE	= "SaveToDataBase";
		public const string MENU_PRINT				= "Print";

		/// <summary>
		/// Menu States and physical target for strings (variables).
		/// </summary>
		/// <remarks>If menu entries get invisble (e.g. HMI connected), they don't get enabled</remarks>
		internal const string MENU_STATEEXTRAS			= "&&Menu_State&&Resets";
		/// <summary>
		/// Each menu-state key is "&amp;&amp;Menu_State&amp;&amp;" followed by the value of a MENU_
		/// constant. For example, MENU_STATEEXTRAS ends in "Resets", which is the value of
		/// MENU_EXTRAS, and this key ends in "calibration", which is the value of MENU_CALIBRATION.
		/// If a menu value is renamed without its state key, that link is lost.
		/// </summary>
		internal const string MENU_STATECALIBRATION		= "&&Menu_State&&calibration";
		/// <summary>
		/// The tail "Simulation" matches MENU_SIMULATION exactly, including its capital S.
		/// </summary>
		internal const string MENU_STATESIMULATION		= "&&Menu_State&&Simulation";

		// Private constants
		public const string PRIVATE_PM_ADDRESS			= "&&private_PM&&Address";
		/// <summary>
		/// The segment "&amp;&amp;private&amp;&amp;" is not the same as
		/// "&amp;&amp;Menu_State&amp;&amp;" on the next line. These two keys are therefore
		/// different strings, even though both end in "Connect", the value of MENU_CONNECT.
		/// </summary>
		public const string PRIVATE_CONNECT				= "&&private&&Connect";
		public const string PRIVATE_MENUSTATE_CONNECT	= "&&Menu_State&&Connect";
		/// <summary>
		/// Keys are told apart by their prefixes "&amp;&amp;private&amp;&amp;",
		/// "&amp;&amp;private_PM&amp;&amp;" and "&amp;&amp;private_FDT&amp;&amp;". The same tail
		/// under two different prefixes gives two separate keys.
		/// </summary>
		public const string PRIVATE_FDT_ENGINEERINGCONTEXT	= "&&private_FDT&&EngineeringContext";
		public const string PRIVATE_PM_TAGNAME			= "&&private_PM&&Tagname";
		public const string PRIVATE_PM_DESCRIPTOR		= "&&private_PM&&Descriptor";
		public const string PRIVATE_CURRENTSOURCE		= "&&private&&CurrentSource"; // Values are: 1 analog output, 2 hart processing,3 Simubox or FDT frame software = 9

		/// <summary>
		/// Follows the "&amp;&amp;private_PM&amp;&amp;" pattern of the tag name and descriptor keys
		/// above, with "FileName" as its tail.
		/// </summary>
		public const string PRIVATE_PM_FILENAME			= "&&private_PM&&FileName";

		// userlevel handling
		public const string PRIVATE_USERLEVEL			= "&&private&&UserLevel";		// This shows the actual user level.
		/// <summary>
		/// Holds exactly the same string as PRIVATE_USERLEVEL, so both constants refer to one key.
		/// If only one of the two values is edited, they become two different keys.
		/// </summary>
		public const string USERLEVEL					= "&&private&&UserLevel";

		#region HART Menu
		/// <summary>
		/// With no explicit values, the members number from 0 in declaration order: Cancel is 0,
		/// Apply is 1, OK is 2 and CloseGUI is 3. Reordering them changes the number of any member
		/// that is cast to int.
		/// </summary>
		public enum Enum_Caller {Cancel, Apply, OK, CloseGUI }; //Enum must be public because it is used in public functions

		// menu state mask
		internal enum MENUSTATUSMASKS {IsVisible=1,IsActive=2,IsChecked=4};
		#endregion // HART Menu
		#endregion

		#region Constants: Parameterize
		/// <summary>
		/// The members take implicit values from 0 in declaration order, so MCtemperature is 0 and
		/// MCCustomResistor is 7. Adding a member anywhere except at the end renumbers every member
		/// after it.
		/// </summary>
		public enum EnumMeasurementCategory { MCtemperature, MCvoltage, MCresistance, MCfree,  MCother,  MCuser, MCoff, MCCustomResistor	};
		/// <summary>
		/// There are eleven members, numbered 0 to 10. The e-prefixed members carry on the count of
		/// the MT-prefixed ones instead of starting again at 0: MToff is 5, eNone is 6 and eCurrent
		/// is 10.
		/// </summary>
		public enum EnumMeasurementType {	MTresistor, MTvoltage, MTcombi, MTfree, MTlinear, MToff, eNone, eTemperatur, ePressure, eVolt, eCurrent };
		/// <summary>
		/// Off is 0, Pulse is 1 and Permanant is 2. ToString returns, and Enum.Parse expects, the
		/// member spelled exactly as declared, such as "Permanant".
		/// </summary>
		public enum EnumSignallingType {Off, Pulse , Permanant};
		// HART unit codes of the physical units
		public enum EnumPhyUnit { temp_c = 32, temp_f = 33, temp_r = 34, temp_k = 35, mV = 36, ohm = 37 };

		// Object Limit Variables
		public const string OBJECTLIMIT_CFG_PV_SELECT			= "&&ObjectLimit&&CFG_PV_SELECT";
		/// <summary>
		/// Each object-limit key is "&amp;&amp;ObjectLimit&amp;&amp;" followed by an SVD name. For
		/// example, this key ends in CFG_SV_SELECT, the value of SVD_CFG_SV_SELECT. A change to
		/// either string has to be made in both.
		/// </summary>
		public const string OBJECTLIMIT_CFG_SV_SELECT			= "&&ObjectLimit&&CFG_SV_SELECT";
		public const string OBJECTLIMIT_CFG_TV_SELECT			= "&&ObjectLimit&&CFG_TV_SELECT";
		public const string OBJECTLIMIT_CFG_QV_SELECT			= "&&ObjectLimit&&CFG_QV_SELECT";
		/// <summary>
		/// WIRE_NUMBER1 and WIRE_NUMBER2 have separate keys, one for each numbered SVD name.
		/// </summary>
		public const string OBJECTLIMIT_WIRE_NUMBER1			= "&&ObjectLimit&&WIRE_NUMBER1";
		public const string OBJECTLIMIT_WIRE_NUMBER2			= "&&ObjectLimit&&WIRE_NUMBER2";
		/// <summary>
		/// The tails SENSORTYPE1 and SENSORTYPE2 match SVD_SENSORTYPE1 and SVD_SENSORTYPE2.
		/// </summary>
		public const string OBJECTLIMIT_SENSORTYPE1  			= "&&ObjectLimit&&SENSORTYPE1";
		public const string OBJECTLIMIT_SENSORTYPE2  			= "&&ObjectLimit&&SENSORTYPE2";
		public const string OBJECTLIMIT_PRIMARY_UNITS  			= "&&ObjectLimit&&PRIMARY_UNITS";
		/// <summary>
		/// The tail is MEASTYPE_CJMODE2, the value of SVD_MEASTYPE_CJMODE2, even though the
		/// constant name has no digit. Go by the value when pairing it with an SVD name.
		/// </summary>
		public const string OBJECTLIMIT_MEASTYPE_CJMODE			= "&&ObjectLimit&&MEASTYPE_CJMODE2";
        /// <summary>
        /// The tail AO_REACTION matches SVD_AO_REACTION.
        /// </summary>
        public const string OBJECTLIMIT_AO_REACTION = "&&ObjectLimit&&AO_REACTION";

		// Current Limit --------------------------------------------------------------------
		public const string CURRENTLIMIT_MIN_PRIMARY_RANGE_LOW	= "&&CurrentLimitMin&&PRIMARY_RANGE_LOW";
		/// <summary>
		/// Minimum and maximum use separate segments, "&amp;&amp;CurrentLimitMin&amp;&amp;" and
		/// "&amp;&amp;CurrentLimitMax&amp;&amp;", around the same name. As a result,
		/// PRIMARY_RANGE_LOW and PRIMARY_RANGE_HIGH each have two keys, one for each bound.
		/// </summary>
		public const string CURRENTLIMIT_MAX_PRIMARY_RANGE_LOW	= "&&CurrentLimitMax&&PRIMARY_RANGE_LOW";
		public const string CURRENTLIMIT_MIN_PRIMARY_RANGE_HIGH	= "&&CurrentLimitMin&&PRIMARY_RANGE_HIGH";
		public const string CURRENTLIMIT_MAX_PRIMARY_RANGE_HIGH = "&&CurrentLimitMax&&PRIMARY_RANGE_HIGH";
		/// <summary>
		/// Unlike the range names, drift monitoring has a max key and no min key here. Its tail,
		/// "DriftMonitoring", keeps the mixed case of SVD_DRIFT_MONITORING.
		/// </summary>
		public const string CURRENTLIMIT_MAX_DRIFTMONITORING	= "&&CurrentLimitMax&&DriftMonitoring";
		#endregion // Constants: Parameterize

		#region SVD Names
		// Mandatory HART command 0 identification
		public const string SVD_HARDWARE_REV_MAJOR = "HARDW_REV_MAJOR";
		/// <summary>
		/// SVD names are plain strings with no ampersand segment. In this group the values shorten
		/// differently from the constant names, to HARDW_REV_* and SOFTW_VER_*, so search by value
		/// when tracing where a name is used.
		/// </summary>
		public const string SVD_HARDWARE_REV_MINOR = "HARDW_REV_MINOR";
		public const string SVD_SOFTWARE_REV_MAJOR = "SOFTW_VER_MAJOR";
		public const string SVD_SOFTWARE_REV_MINOR = "SOFTW_VER_MINOR";
		public const string SVD_SOFTWARE_REV_REVISON = "SOFTW_VER_REV";
		/// <summary>
		/// HARDWARE_REVISION and SOFTWARE_REVISION are names in their own right, separate from the
		/// major, minor and revision parts above.
		/// </summary>
		public const string SVD_HARDWARE_REVISION		= "HARDWARE_REVISION";
		public const string SVD_SOFTWARE_REVISION		= "SOFTWARE_REVISION";

		// az svd
		public const string SVD_AO_REACTION				= "AO_REACTION";
		public const string SVD_DATA_LOADED				= "DATA_LOADED";
		public const string SVD_DEVICE_ID_DISPLAY		= "DEVICE_ID_DISPLAY";
		/// <summary>
		/// Unlike most SVD names here, this value is the mixed-case "Version". Case is part of the
		/// string.
		/// </summary>
		public const string SVD_DEVICE_VERSION			= "Version";
		public const string SVD_PRIMARY_CURR_TRIMDAC	= "PRIMARY_CURR_TRIMDAC";

		// local variables
		public const string SVD_LOCAL_SEQ_PROCESS		= "LOCAL_SEQ_PROGRESS";
		/// <summary>
		/// The LOCAL_ names, including LOCAL_SEQ_PROGRESS just above (whose constant is spelled
		/// SVD_LOCAL_SEQ_PROCESS), all start with LOCAL_ in their values.
		/// </summary>
		public const string SVD_LOCAL_ENABLE_USER		= "LOCAL_ENABLE_USER";
		public const string SVD_LOCAL_GOTFOCUS			= "LOCAL_GOTFOCUS";
		public const string SVD_LOCAL_LAST_ERROR_TEXT	= "LOCAL_LAST_ERROR_TEXT";

		// parameterze
		public const string SVD_CFG_PV_SELECT			= "CFG_PV_SELECT";
		/// <summary>
		/// The four CFG_*_SELECT names match the tails of the four OBJECTLIMIT_CFG_* keys one for
		/// one.
		/// </summary>
		public const string SVD_CFG_SV_SELECT			= "CFG_SV_SELECT";
		public const string SVD_CFG_QV_SELECT			= "CFG_QV_SELECT";
		public const string SVD_CFG_TV_SELECT			= "CFG_TV_SELECT";
		/// <summary>
		/// These are the same names that the CurrentLimitMin and CurrentLimitMax keys carry as
		/// tails.
		/// </summary>
		public const string SVD_PRIMARY_RANGE_LOW		= "PRIMARY_RANGE_LOW";
		public const string SVD_PRIMARY_RANGE_HIGH		= "PRIMARY_RANGE_HIGH";
		public const string SVD_PRIMARY_WARNING_HIGH_LIMIT	= "PRIMARY_WARNING_HIGH_LIMIT";
		public const string SVD_PRIMARY_WARNING_LOW_LIMIT	= "PRIMARY_WARNING_LOW_LIMIT";
		public const string SVD_PRIMARY_ALARM_HIGH_LIMIT 	= "PRIMARY_ALARM_HIGH_LIMIT";
		public const string SVD_PRIMARY_ALARM_LOW_LIMIT		= "PRIMARY_ALARM_LOW_LIMIT";
		/// <summary>
		/// Sensor limits come in primary and secondary pairs for low limit, high limit and minimum
		/// span, declared pair by pair. Declaration order has no effect on string constants.
		/// </summary>
		public const string SVD_PRIMARY_SENSOR_LOW_LIMIT	= "PRIMARY_SENSOR_LOW_LIMIT";
		public const string SVD_SECONDARY_SENSOR_LOW_LIMIT	= "SECONDARY_SENSOR_LOW_LIMIT";
		public const string SVD_PRIMARY_SENSOR_HIGH_LIMIT	= "PRIMARY_SENSOR_HIGH_LIMIT";
		public const string SVD_SECONDARY_SENSOR_HIGH_LIMIT	= "SECONDARY_SENSOR_HIGH_LIMIT";
		public const string SVD_PRIMARY_SENSOR_MIN_SPAN		= "PRIMARY_SENSOR_MIN_SPAN";
		public const string SVD_SECONDARY_SENSOR_MIN_SPAN	= "SECONDARY_SENSOR_MIN_SPAN";
		/// <summary>
		/// PRIMARY_RANGE_UNITS and PRIMARY_UNITS are two different names, and only PRIMARY_UNITS
		/// has an ObjectLimit key.
		/// </summary>
		public const string SVD_PRIMARY_RANGE_UNITS			= "PRIMARY_RANGE_UNITS";
		public const string SVD_PRIMARY_UNITS				= "PRIMARY_UNITS";
		public const string SVD_PRIMARY_DAMP				= "PRIMARY_DAMP";
		public const string SVD_AO_UNDERRANGE_VALUE			= "AO_UNDERRANGE_VALUE";
		public const string SVD_AO_OVERRANGE_VALUE			= "AO_OVERRANGE_VALUE";
		/// <summary>
		/// From here on, several names come in pairs whose values end in 1 and 2, such as
		/// CJCEXT_VALUE, MEASTYPE_RUI, MEASTYPE_CJMODE and WIRE_NUMBER.
		/// </summary>
		public const string SVD_CJCEXT_VALUE1				= "CJCEXT_VALUE1";
		public const string SVD_CJCEXT_VALUE2				= "CJCEXT_VALUE2";
		public const string SVD_PRIMARY_SENSOR_UNITS		= "PRIMARY_SENSOR_UNITS";
		public const string SVD_SECONDARY_SENSOR_UNITS		= "SECONDARY_SENSOR_UNITS";
		public const string SVD_MEASTYPE_RUI1				= "MEASTYPE_RUI1";
		public const string SVD_MEASTYPE_RUI2				= "MEASTYPE_RUI2";
		public const string SVD_MEASTYPE_CJMODE1			= "MEASTYPE_CJMODE1";
		public const string SVD_MEASTYPE_CJMODE2			= "MEASTYPE_CJMODE2";
		/// <summary>
		/// The mixed-case "DriftMonitoring" here is also the tail of
		/// CURRENTLIMIT_MAX_DRIFTMONITORING.
		/// </summary>
		public const string SVD_DRIFT_MONITORING			= "DriftMonitoring";
		public const string SVD_WIRE_NUMBER1				= "WIRE_NUMBER1";
		public const string SVD_WIRE_NUMBER2				= "WIRE_NUMBER2";
		/// <summary>
		/// The SENSOR2 names are declared before the SENSOR1 names. Each constant still holds its
		/// own value, whatever the order.
		/// </summary>
		public const string SVD_INPUT_ENG_UNIT_SENSOR2		= "INPUT_ENG_UNIT_SENSOR2";
		public const string SVD_INPUT_ENG_UNIT_SENSOR1		= "INPUT_ENG_UNIT_SENSOR1";
		public const string SVD_OUTPUT_ENG_UNIT_SENSOR2		= "OUTPUT_ENG_UNIT_SENSOR2";
		public const string SVD_OUTPUT_ENG_UNIT_SENSOR1		= "OUTPUT_ENG_UNIT_SENSOR1";
		/// <summary>
		/// "DriftTimeLimit" is mixed case, like the other drift names in this group.
		/// </summary>
		public const string SVD_DRIFT_TIME_LIMIT			= "DriftTimeLimit";
		public const string SVD_SENSORTYPE1					= "SENSORTYPE1";
		public const string SVD_SENSORTYPE2					= "SENSORTYPE2";
		/// <summary>
		/// The sensor application and boot share versions are each split into three names, for
		/// major, minor and revision.
		/// </summary>
		public const string SVD_SENSOR_APP_VER_MAJOR		= "SENSOR_APP_VER_MAJOR";
		public const string SVD_SENSOR_APP_VER_MINOR		= "SENSOR_APP_VER_MINOR";
		public const string SVD_SENSOR_APP_VER_REV			= "SENSOR_APP_VER_REV";
		public const string SVD_BOOT_SHARE_VER_MAJOR		= "BOOT_SHARE_VER_MAJOR";
		public const string SVD_BOOT_SHARE_VER_MINOR		= "BOOT_SHARE_VER_MINOR";
		public const string SVD_BOOT_SHARE_VER_REV			= "BOOT_SHARE_VER_REV";
		public const string SVD_SENSOR_ADC_IDENT		= "SENSOR_ADC_IDENT";
		public const string SVD_SENSOR_APP_TYPE				= "SENSOR_APP_TYPE";
		public const string SVD_HMI_REV_NUMBER				= "HMI_REV_NUMBER";
		/// <summary>
		/// These are three separate write-protection names: a HART one, a software one and a
		/// hardware one.
		/// </summary>
		public const string SVD_HART_WRITE_PROTECTION		= "HART_WRITE_PROTECTION";
		public const string SVD_WRITE_PROTECTION_SOFTWARE	= "WRITE_PROTECTION_SOFTWARE";
		public const string SVD_WRITE_PROTECTION_HARDWARE	= "WRITE_PROTECTION_HARDWARE";

		/// <summary>
		/// The text name and the plain name differ only by the "Text" suffix.
		/// </summary>
		public const string SVD_ERRORSIGNALINGTEXT			= "ErrorSignalingText";
		public const string SVD_ERRORSIGNALING				= "ErrorSignaling";

		public const string SVD_DRIFTLIMITUNIT				= "DriftLimitUnit";
		/// <summary>
		/// "DriftLimit" is a different string from SVD_DRIFT_LIMIT's "Drift_limit_2" further down,
		/// even though the constant names differ only by an underscore.
		/// </summary>
		public const string SVD_DRIFTLIMIT					= "DriftLimit";

		public const string SVD_CONSTANT_UNIT_CELSIUS		= "CONSTANT_UNIT_CELSIUS";

		/// <summary>
		/// The upload and download timestamps have separate names.
		/// </summary>
		public const string SVD_TIMESTAMP_UPLOAD			= "TIMESTAMP_UPLOAD";
		public const string SVD_TIMESTAMP_DOWNLOAD			= "TIMESTAMP_DOWNLOAD";

		// Simulation
		public const string SVD_PRIMARY_FIXED_CURRENT		= "PRIMARY_FIXED_CURRENT";
		/// <summary>
		/// These name entry 0 and entry 31 of each of the tables 0 to 4, ten names in all. The
		/// values begin with FIXPOINT, while the constant names begin with FIXEDPOINT.
		/// </summary>
		public const string SVD_FIXEDPOINT_TABLE0_VALUE0_Y	= "FIXPOINT_TABLE0_VALUE0_y";
		public const string SVD_FIXEDPOINT_TABLE1_VALUE0_Y	= "FIXPOINT_TABLE1_VALUE0_Y";
		public const string SVD_FIXEDPOINT_TABLE2_VALUE0_Y	= "FIXPOINT_TABLE2_VALUE0_Y";
		public const string SVD_FIXEDPOINT_TABLE3_VALUE0_Y  = "FIXPOINT_TABLE3_VALUE0_Y";
		public const string SVD_FIXEDPOINT_TABLE4_VALUE0_Y  = "FIXPOINT_TABLE4_VALUE0_Y";
		public const string SVD_FIXEDPOINT_TABLE0_VALUE31_Y	= "FIXPOINT_TABLE0_VALUE31_Y";
		public const string SVD_FIXEDPOINT_TABLE1_VALUE31_Y	= "FIXPOINT_TABLE1_VALUE31_Y";
		public const string SVD_FIXEDPOINT_TABLE2_VALUE31_Y	= "FIXPOINT_TABLE2_VALUE31_Y";
		public const string SVD_FIXEDPOINT_TABLE3_VALUE31_Y	= "FIXPOINT_TABLE3_VALUE31_Y";
		public const string SVD_FIXEDPOINT_TABLE4_VALUE31_Y	= "FIXPOINT_TABLE4_VALUE31_Y";

		// Diagnosis Configuration CommandID 114
		public const string SVD_DIAGNOSISLEVELS_FAILURE_SENSOR1A	= "DiagnosisLevels_Failure_Sensor1A";
		/// <summary>
		/// The names form a grid, "DiagnosisLevels_" + level + "_" + area + A or B. There are five
		/// levels (Failure, Maintenance, OffSpec, CheckFunction, Information) and five areas
		/// (Sensor1, Sensor2, Application, Electronics, Communication), which gives 5 × 5 × 2 = 50
		/// names. The constant names shorten MAIN, CHKFUNC and INFRMN, but the values spell them
		/// out.
		/// </summary>
		public const string SVD_DIAGNOSISLEVELS_FAILURE_SENSOR1B	= "DiagnosisLevels_Failure_Sensor1B";
		public const string SVD_DIAGNOSISLEVELS_MAIN_SENSOR1A		= "DiagnosisLevels_Maintenance_Sensor1A";
		public const string SVD_DIAGNOSISLEVELS_MAIN_SENSOR1B		= "DiagnosisLevels_Maintenance_Sensor1B";
		public const string SVD_DIAGNOSISLEVELS_OFFSPEC_SENSOR1A	= "DiagnosisLevels_OffSpec_Sensor1A";
		public const string SVD_DIAGNOSISLEVELS_OFFSPEC_SENSOR1B	= "DiagnosisLevels_OffSpec_Sensor1B";
		public const string SVD_DIAGNOSISLEVELS_CHKFUNC_SENSOR1A	= "DiagnosisLevels_CheckFunction_Sensor1A";
		public const string SVD_DIAGNOSISLEVELS_CHKFUNC_SENSOR1B	= "DiagnosisLevels_CheckFunction_Sensor1B";
		public const string SVD_DIAGNOSISLEVELS_INFRMN_SENSOR1A		= "DiagnosisLevels_Information_Sensor1A";
		public const string SVD_DIAGNOSISLEVELS_INFRMN_SENSOR1B		= "DiagnosisLevels_Information_Sensor1B";

		/// <summary>
		/// These are the same ten level names for the Sensor2 area.
		/// </summary>
		public const string SVD_DIAGNOSISLEVELS_FAILURE_SENSOR2A	= "DiagnosisLevels_Failure_Sensor2A";
		public const string SVD_DIAGNOSISLEVELS_FAILURE_SENSOR2B	= "DiagnosisLevels_Failure_Sensor2B";
		public const string SVD_DIAGNOSISLEVELS_MAIN_SENSOR2A		= "DiagnosisLevels_Maintenance_Sensor2A";
		public const string SVD_DIAGNOSISLEVELS_MAIN_SENSOR2B		= "DiagnosisLevels_Maintenance_Sensor2B";
		public const string SVD_DIAGNOSISLEVELS_OFFSPEC_SENSOR2A	= "DiagnosisLevels_OffSpec_Sensor2A";
		public const string SVD_DIAGNOSISLEVELS_OFFSPEC_SENSOR2B	= "DiagnosisLevels_OffSpec_Sensor2B";
		public const string SVD_DIAGNOSISLEVELS_CHKFUNC_SENSOR2A	= "DiagnosisLevels_CheckFunction_Sensor2A";
		public const string SVD_DIAGNOSISLEVELS_CHKFUNC_SENSOR2B	= "DiagnosisLevels_CheckFunction_Sensor2B";
		public const string SVD_DIAGNOSISLEVELS_INFRMN_SENSOR2A		= "DiagnosisLevels_Information_Sensor2A";
		public const string SVD_DIAGNOSISLEVELS_INFRMN_SENSOR2B		= "DiagnosisLevels_Information_Sensor2B";

		/// <summary>
		/// The constant names say APPLN, but the values spell out "Application".
		/// </summary>
		public const string SVD_DIAGNOSISLEVELS_FAILURE_APPLNA		= "DiagnosisLevels_Failure_ApplicationA";
		public const string SVD_DIAGNOSISLEVELS_FAILURE_APPLNB		= "DiagnosisLevels_Failure_ApplicationB";
		public const string SVD_DIAGNOSISLEVELS_MAIN_APPLNA			= "DiagnosisLevels_Maintenance_ApplicationA";
		public const string SVD_DIAGNOSISLEVELS_MAIN_APPLNB			= "DiagnosisLevels_Maintenance_ApplicationB";
		public const string SVD_DIAGNOSISLEVELS_OFFSPEC_APPLNA		= "DiagnosisLevels_OffSpec_ApplicationA";
		public const string SVD_DIAGNOSISLEVELS_OFFSPEC_APPLNB		= "DiagnosisLevels_OffSpec_ApplicationB";
		public const string SVD_DIAGNOSISLEVELS_CHKFUNC_APPLNA		= "DiagnosisLevels_CheckFunction_ApplicationA";
		public const string SVD_DIAGNOSISLEVELS_CHKFUNC_APPLNB		= "DiagnosisLevels_CheckFunction_ApplicationB";
		public const string SVD_DIAGNOSISLEVELS_INFRMN_APPLNA		= "DiagnosisLevels_Information_ApplicationA";
		public const string SVD_DIAGNOSISLEVELS_INFRMN_APPLNB		= "DiagnosisLevels_Information_ApplicationB";

		/// <summary>
		/// The ELEC constants map to "Electronics" in the values.
		/// </summary>
		public const string SVD_DIAGNOSISLEVELS_FAILURE_ELECA		= "DiagnosisLevels_Failure_ElectronicsA";
		public const string SVD_DIAGNOSISLEVELS_FAILURE_ELECB		= "DiagnosisLevels_Failure_ElectronicsB";
		public const string SVD_DIAGNOSISLEVELS_MAIN_ELECA			= "DiagnosisLevels_Maintenance_ElectronicsA";
		public const string SVD_DIAGNOSISLEVELS_MAIN_ELECB			= "DiagnosisLevels_Maintenance_ElectronicsB";
		public const string SVD_DIAGNOSISLEVELS_OFFSPEC_ELECA		= "DiagnosisLevels_OffSpec_ElectronicsA";
		public const string SVD_DIAGNOSISLEVELS_OFFSPEC_ELECB		= "DiagnosisLevels_OffSpec_ElectronicsB";
		public const string SVD_DIAGNOSISLEVELS_CHKFUNC_ELECA		= "DiagnosisLevels_CheckFunction_ElectronicsA";
		public const string SVD_DIAGNOSISLEVELS_CHKFUNC_ELECB		= "DiagnosisLevels_CheckFunction_ElectronicsB";
		public const string SVD_DIAGNOSISLEVELS_INFRMN_ELECA		= "DiagnosisLevels_Information_ElectronicsA";
		public const string SVD_DIAGNOSISLEVELS_INFRMN_ELECB		= "DiagnosisLevels_Information_ElectronicsB";

		/// <summary>
		/// The COMM constants map to "Communication" in the values, which completes the fifty
		/// names.
		/// </summary>
		public const string SVD_DIAGNOSISLEVELS_FAILURE_COMMA		= "DiagnosisLevels_Failure_CommunicationA";
		public const string SVD_DIAGNOSISLEVELS_FAILURE_COMMB		= "DiagnosisLevels_Failure_CommunicationB";
		public const string SVD_DIAGNOSISLEVELS_MAIN_COMMA			= "DiagnosisLevels_Maintenance_CommunicationA";
		public const string SVD_DIAGNOSISLEVELS_MAIN_COMMB			= "DiagnosisLevels_Maintenance_CommunicationB";
		public const string SVD_DIAGNOSISLEVELS_OFFSPEC_COMMA		= "DiagnosisLevels_OffSpec_CommunicationA";
		public const string SVD_DIAGNOSISLEVELS_OFFSPEC_COMMB		= "DiagnosisLevels_OffSpec_CommunicationB";
		public const string SVD_DIAGNOSISLEVELS_CHKFUNC_COMMA		= "DiagnosisLevels_CheckFunction_CommunicationA";
		public const string SVD_DIAGNOSISLEVELS_CHKFUNC_COMMB		= "DiagnosisLevels_CheckFunction_CommunicationB";
		public const string SVD_DIAGNOSISLEVELS_INFRMN_COMMA		= "DiagnosisLevels_Information_CommunicationA";
		public const string SVD_DIAGNOSISLEVELS_INFRMN_COMMB		= "DiagnosisLevels_Information_CommunicationB";

		// Diagnosis
		public const string SVD_SENSOR1_DIAGNOSIS_A			= "SENSOR1_DIAGNOSIS_A";	//set for checkbox active
		/// <summary>
		/// Each area has an A name and a B name. The constant name APPLN becomes "APPLICATION" in
		/// the value, while the ELEC and COMM values stay shortened.
		/// </summary>
		public const string SVD_SENSOR1_DIAGNOSIS_B			= "SENSOR1_DIAGNOSIS_B";	//set for checkbox selected
		public const string SVD_SENSOR2_DIAGNOSIS_A			= "SENSOR2_DIAGNOSIS_A";	//set for checkbox selected
		public const string SVD_SENSOR2_DIAGNOSIS_B			= "SENSOR2_DIAGNOSIS_B";	//set for checkbox selected
		public const string SVD_APPLN_DIAGNOSIS_A			= "APPLICATION_DIAGNOSIS_A";	//set for checkbox selected
		public const string SVD_APPLN_DIAGNOSIS_B			= "APPLICATION_DIAGNOSIS_B";	//set for checkbox selected
		public const string SVD_ELEC_DIAGNOSIS_A			= "ELEC_DIAGNOSIS_A";	//set for checkbox selected
		public const string SVD_ELEC_DIAGNOSIS_B			= "ELEC_DIAGNOSIS_B";	//set for checkbox selected
		public const string SVD_COMM_DIAGNOSIS_A			= "COMM_DIAGNOSIS_A";	//set for checkbox selected
		public const string SVD_COMM_DIAGNOSIS_B			= "COMM_DIAGNOSIS_B";	//set for checkbox selected

		// Diagnosis Simulation / operation mode commandID 163
		public const string SVD_APPLN_SIMULATED			= "Application_is_simulated";
		/// <summary>
		/// The names for this command are mixed-case words joined by underscores, and several of
		/// them differ from their constant names. Always match by value.
		/// </summary>
		public const string SVD_ANALOG_OUTPUT_TRIM		= "Analog_output_trim_active";
		public const string SVD_ANALOG_OUTPUT_FIXED		= "Analog_output_is_fixed_simulated";
		public const string SVD_WARNING					= "Warning";
		public const string SVD_HIGH_LIMIT_ALARM		= "High_limit_alarm";
		public const string SVD_LOW_LIMIT_ALARM			= "Low_limit_alarm";
		public const string SVD_HIGH_LIMIT_WARNING		= "High_limit_warning";
		public const string SVD_LOW_LIMIT_WARNING		= "Low_limit_warning";
		public const string SVD_CONFIG_FAILURE			= "Configuration_parameterization_failure";
		public const string SVD_SENSOR1_NOT_AVAIL		= "Redundancy_sensor1_not_available";
		public const string SVD_SENSOR2_NOT_AVAIL		= "Redundancy_sensor2_not_available";
		public const string SVD_SENSOR_DRIFT			= "Sensordrift";
		/// <summary>
		/// The value is "Drift_limit_2", which is a different string from SVD_DRIFTLIMIT's
		/// "DriftLimit".
		/// </summary>
		public const string SVD_DRIFT_LIMIT				= "Drift_limit_2";
		public const string SVD_DRIFT_TEACH				= "Drift_Teach_In_Phase_is_active";
		public const string SVD_RECONFIG_PROGRESS		= "Reconfiguration_in_progress";
		/// <summary>
		/// The value is simply "Error", even though the constant is called SVD_APPLN_FAILURE.
		/// </summary>
		public const string SVD_APPLN_FAILURE			= "Error";
		public const string SVD_EEPROM_BUSY				= "EEPROM_busy";
		public const string SVD_SENSOR_COMM_ERROR		= "Sensorboard_communication_error";
		public const string SVD_SENSOR_FAILURE			= "Sensorboard_failure";
		public const string SVD_SENSOR_CONV_FAILURE		= "Sensorboard_AD_converter_failure";
		public const string SVD_DEV_TEMP_MEAS_FAILURE	= "Device_temperature_measurement_failure";
		public const string SVD_DEV_TEMP_OUT_SPEC		= "Device_temperature_out_of_specification";
		public const string SVD_EEPROM_DEFECT			= "EEPROM_defect";
		/// <summary>
		/// The value is "No_calibration_data_available", although the constant name ends in AVAIL.
		/// </summary>
		public const string SVD_CALIB_DATA_AVAIL		= "No_calibration_data_available";
		public const string SVD_EEPROM_CYCLES_EXCEED	= "EEPROM_write_cycles_exceeded";
		public const string SVD_HMI_NOT_CONN			= "HMI_not_connected";
		public const string SVD_DEV_WRITE_PROTECTED		= "Device_is_write_protected";

		// Sensor specific diagnosis commandID 165/169
		public const string SVD_SINGLE_POINT_TRIM_ACTIVE_SEN1	= "Single_point_trim_is_active_Sensor1";
		/// <summary>
		/// Each sensor has nine names, and the values end in _Sensor1 or _Sensor2. The constants
		/// OVERUN and UNDERUN map to "Over_Meas_Range" and "Under_Meas_Range".
		/// </summary>
		public const string SVD_TWO_POINT_TRIM_ACTIVE_SEN1		= "Two_point_trim_is_active_Sensor1";
		public const string SVD_WRONG_SENSOR_MODE_SEN1			= "Wrong_sensormode_Sensor1";
		public const string SVD_LEADS_RESIS_HIGH_SEN1			= "Leads_resistance_too_high_Sensor1";
		public const string SVD_SHORT_CIRCUIT_SEN1				= "Short_circuit_Sensor1";
		public const string SVD_OPEN_LINE_SEN1					= "Open_line_Sensor1";
		public const string SVD_SENSOR_OVERUN_SEN1				= "Over_Meas_Range_Sensor1";
		public const string SVD_SENSOR_UNDERUN_SEN1				= "Under_Meas_Range_Sensor1";
		public const string SVD_BAD_SENSOR_QUALITY_SEN1			= "Bad_sensor_signal_quality_Sensor1";

		/// <summary>
		/// These are the same nine names for Sensor2, in the same order as the Sensor1 block.
		/// </summary>
		public const string SVD_SINGLE_POINT_TRIM_ACTIVE_SEN2	= "Single_point_trim_is_active_Sensor2";
		public const string SVD_TWO_POINT_TRIM_ACTIVE_SEN2		= "Two_point_trim_is_active_Sensor2";
		public const string SVD_WRONG_SENSOR_MODE_SEN2			= "Wrong_sensormode_Sensor2";
		public const string SVD_LEADS_RESIS_HIGH_SEN2			= "Leads_resistance_too_high_Sensor2";
		public const string SVD_SHORT_CIRCUIT_SEN2				= "Short_circuit_Sensor2";
		public const string SVD_OPEN_LINE_SEN2					= "Open_line_Sensor2";
		public const string SVD_SENSOR_OVERUN_SEN2				= "Over_Meas_Range_Sensor2";
		public const string SVD_SENSOR_UNDERUN_SEN2				= "Under_Meas_Range_Sensor2";
		public const string SVD_BAD_SENSOR_QUALITY_SEN2			= "Bad_sensor_signal_quality_Sensor2";

		// another Diagnosis Status commandID 167
		public const string SVD_DIAGNOSIS_SIMULATED				= "Diagnosis_is_simulated";
		/// <summary>
		/// These four names have no sensor or area suffix.
		/// </summary>
		public const string SVD_BAD_COMM_QUALITY				= "Bad_communication_quality";
		public const string SVD_LOW_SUPPLY_VOLTAGE				= "Low_supply_voltage";
		public const string SVD_DIAGNOSIS_INFRMN_MISSED			= "Diagnosis_information_missed";

		// Diagnostis SImulation commandID 164
		public const string SVD_DIAGSIM_APPL_A					= "DIAGSIM_APPL_A";
		/// <summary>
		/// The simulation names cover the same five areas as the diagnosis names, each with an A
		/// and a B, ten in all. Each value is its constant name without the SVD_ prefix.
		/// </summary>
		public const string SVD_DIAGSIM_APPL_B					= "DIAGSIM_APPL_B";
		public const string SVD_DIAGSIM_SENS1_A					= "DIAGSIM_SENS1_A";
		public const string SVD_DIAGSIM_SENS1_B					= "DIAGSIM_SENS1_B";
		public const string SVD_DIAGSIM_SENS2_A					= "DIAGSIM_SENS2_A";
		public const string SVD_DIAGSIM_SENS2_B					= "DIAGSIM_SENS2_B";
		public const string SVD_DIAGSIM_ELEC_A					= "DIAGSIM_ELEC_A";
		public const string SVD_DIAGSIM_ELEC_B					= "DIAGSIM_ELEC_B";
		public const string SVD_DIAGSIM_COMM_A					= "DIAGSIM_COMM_A";
		public const string SVD_DIAGSIM_COMM_B					= "DIAGSIM_COMM_B";
		public const string SVD_DIAG_OPERATION_MODE				= "DIAG_OPERATION_MODE";
		/// <summary>
		/// Unlike the plain names around it, this value has an ampersand segment,
		/// "&amp;&amp;Record_Response&amp;&amp;", followed by a tail. In that form it matches the
		/// ObjectLimit and Sequence_State keys.
		/// </summary>
		public const string SVD_DIAG_REC_RESP					= "&&Record_Response&&HART_COMMAND_048_Read";

		//identfy upload download
		public const string SVD_PASSWORD						= "PASSWORD";
		public const string SVD_MFR_ID							= "MFR_ID";
		public const string SVD_MFR_DEVICE_TYPE					= "MFR_DEVICE_TYPE";
		public const string SVD_DEVICE_ID						= "DEVICE_ID";
		public const string SVD_TRANS_SPEC_REV					= "MFR_DEVICE_TYPE";
		public const string SVD_SOFT_REV						= "_SOFT_REV";
		public const string SVD_DATE_ALL						= "DATE_ALL";
		public const string SVD_TAG								= "TAG";
		public const string SVD_DESCRIPTOR						= "DESCRIPTOR";
		public const string SVD_FINAL_ASSEMBLY_NUMBER			= "FINAL_ASSEMBLY_NUMBER";
		/// <summary>
		/// The constant names say CALIB_LOW and CALIB_HIGH, while the values say LOWER_TRIM and
		/// UPPER_TRIM followed by the sensor number. HIGH2 is declared before LOW2.
		/// </summary>
		public const string SVD_CALIB_LOW_TRIM1					= "LOWER_TRIM_SENSOR1";
		public const string SVD_CALIB_HIGH_TRIM1				= "UPPER_TRIM_SENSOR1";
		public const string SVD_CALIB_HIGH_TRIM2				= "UPPER_TRIM_SENSOR2";
		public const string SVD_CALIB_LOW_TRIM2					= "LOWER_TRIM_SENSOR2";

		/// <summary>
		/// Each of the four trim names has two variants, one ending _WORKAROUND_STRING and one
		/// ending _WORKAROUND_NUMBER, eight names in all.
		/// </summary>
		public const string SVD_LOWER_TRIM_SENSOR1_WORKAROUND_STRING = "LOWER_TRIM_SENSOR1_WORKAROUND_STRING";
		public const string SVD_LOWER_TRIM_SENSOR2_WORKAROUND_STRING = "LOWER_TRIM_SENSOR2_WORKAROUND_STRING";
		public const string SVD_UPPER_TRIM_SENSOR1_WORKAROUND_STRING = "UPPER_TRIM_SENSOR1_WORKAROUND_STRING";
		public const string SVD_UPPER_TRIM_SENSOR2_WORKAROUND_STRING = "UPPER_TRIM_SENSOR2_WORKAROUND_STRING";
		/// <summary>
		/// The constant names shorten NUMBER to NUM, but the values keep the full word.
		/// </summary>
		public const string SVD_LOWER_TRIM_SENSOR1_WORKAROUND_NUM = "LOWER_TRIM_SENSOR1_WORKAROUND_NUMBER";
		public const string SVD_LOWER_TRIM_SENSOR2_WORKAROUND_NUM = "LOWER_TRIM_SENSOR2_WORKAROUND_NUMBER";
		public const string SVD_UPPER_TRIM_SENSOR1_WORKAROUND_NUM = "UPPER_TRIM_SENSOR1_WORKAROUND_NUMBER";
		public const string SVD_UPPER_TRIM_SENSOR2_WORKAROUND_NUM = "UPPER_TRIM_SENSOR2_WORKAROUND_NUMBER";
		#endregion SVD Names

		#region Sequences
		/// <summary>
		/// These values are the same strings as SEQ_WRITE_S1_TRIM_HIGH and its siblings below. A
		/// constant from either group gives the same string, so changing only one of a pair makes
		/// them differ.
		/// </summary>
		public const string SEQUENCE_WRITE_TRIM_HIGH_S1			= "WRITE_S1_TRIM_HIGH";
		public const string SEQUENCE_WRITE_TRIM_HIGH_S2			= "WRITE_S2_TRIM_HIGH";
		public const string SEQUENCE_WRITE_TRIM_LOW_S1			= "WRITE_S1_TRIM_LOW";
		public const string SEQUENCE_WRITE_TRIM_LOW_S2			= "WRITE_S2_TRIM_LOW";
		/// <summary>
		/// The same strings as SEQ_TRIMPV_DACZERO and SEQ_TRIMPV_DACGAIN.
		/// </summary>
		public const string SEQUENCE_TRIMPV_DACZERO				= "TRIMPV_DACZERO";
		public const string SEQUENCE_TRIMPV_DACGAIN				= "TRIMPV_DACGAIN";
		public const string SEQUENCE_RESET_TRIM_S1				= "RESET_TRIM_S1";
		public const string SEQUENCE_RESET_TRIM_S2				= "RESET_TRIM_S2";
		/// <summary>
		/// "MASTERRESET" and "SET_TO_FACTORY_DATA" on the next line are different sequence names,
		/// despite the similar constant names.
		/// </summary>
		public const string SEQUENCE_MASTERRESET				= "MASTERRESET";
		public const string SEQUENCE_MASTERRESET_W				= "SET_TO_FACTORY_DATA";
		/// <summary>
		/// "WriteProtect_on_W" is a different string from "SET_WRITE_PROTECTION" on the next line.
		/// Only the latter is the tail of SEQUENCE_STATE_WRITE_PROTECTION.
		/// </summary>
		public const string SEQUENCE_WRITEPROTECTION			= "WriteProtect_on_W";
		public const string SEQUENCE_SET_WRITEPROTECTION		= "SET_WRITE_PROTECTION";
		/// <summary>
		/// The spelling "ACKNOLEDGE" is part of the value. SEQ_ACK_CFG_CHANGED holds the same
		/// string.
		/// </summary>
		public const string SEQUENCE_CONFIGURATION_CHANGED		= "ACKNOLEDGE_CFG_CHANGED";
		/// <summary>
		/// Holds the same string as SEQ_SIMULATE.
		/// </summary>
		public const string SEQUENCE_SIMULATE					= "SIMULATE";

		/// <summary>
		/// The SEQ_ constants repeat several SEQUENCE_ values under a second set of names, for
		/// example MASTERRESET, TRIMPV_DACZERO and SIMULATE.
		/// </summary>
		public const string SEQ_PARAMETERIZE_UPLOAD	= "PARAMETERIZE_UPLOAD";
		public const string SEQ_UPLOAD				= "UPLOAD";
		/// <summary>
		/// The lowercase "upload_RO" is a different string from "UPLOAD" on the previous line.
		/// </summary>
		public const string SEQ_UPLOAD_RO			= "upload_RO";
		public const string SEQ_DOWNLOAD 			= "DOWNLOAD";
		public const string SEQ_SIMULATE			= "SIMULATE";
		public const string SEQ_TRIMPV_DACZERO		= "TRIMPV_DACZERO";
		public const string SEQ_TRIMPV_DACGAIN		= "TRIMPV_DACGAIN";
		public const string SEQ_MASTERRESET			= "MASTERRESET";
		public const string SEQ_ACK_CFG_CHANGED		= "ACKNOLEDGE_CFG_CHANGED";
		public const string SEQ_WRITE_DIAGNOSIS_SIMULATION			= "WRITE_DIAGNOSIS_SIMULATION";

		/// <summary>
		/// The fixpoint upload and download are separate sequence names.
		/// </summary>
		public const string SEQ_UPLOAD_FIXPOINT_OBJECTS			= "UPLOAD_FIXPOINT_OBJECTS";
		public const string SEQ_DOWNLOAD_FIXPOINT_OBJECTS		= "DOWNLOAD_FIXPOINT_OBJECTS";
		public const string SEQ_RESET_SUPERVISING_INFO			= "RESET_SUPERVISING_INFO";
		/// <summary>
		/// Holds the same string as SEQUENCE_MASTERRESET_W and the tail of
		/// SEQUENCE_STATE_MASTERRESET_W.
		/// </summary>
		public const string SEQ_SET_TO_FACTORY_DATA				= "SET_TO_FACTORY_DATA";
		public const string SEQ_WRITE_S1_TRIM_LOW				= "WRITE_S1_TRIM_LOW";
		public const string SEQ_WRITE_S1_TRIM_HIGH				= "WRITE_S1_TRIM_HIGH";
		public const string SEQ_WRITE_S2_TRIM_LOW				= "WRITE_S2_TRIM_LOW";
		public const string SEQ_WRITE_S2_TRIM_HIGH				= "WRITE_S2_TRIM_HIGH";
		public const string SEQ_RESET_TRIM_S1					= "RESET_TRIM_S1";
		public const string SEQ_RESET_TRIM_S2					= "RESET_TRIM_S2";
		/// <summary>
		/// These two read sequences have no matching SEQUENCE_ constant.
		/// </summary>
		public const string SEQ_READ_WRITE_PROTECTION			= "READ_WRITE_PROTECTION";
		public const string SEQ_READ_DIAGNOSIS_CONFIGURATION	= "READ_DIAGNOSIS_CONFIGURATION";

		//identify 
		public const string SEQ_IDENTIFY_UPLOAD					= "Identify_Upload";
		/// <summary>
		/// Unlike most sequence names, these values are mixed case: "Identify_Upload" and
		/// "Identify_Download".
		/// </summary>
		public const string SEQ_IDENTIFY_DOWNLOAD 				= "Identify_Download";

		// parameterize
		public const string SEQ_PARAMETERIZE_DOWNLOAD			= "PARAMETERIZE_DOWNLOAD";

		// sequences
		internal const string HART_READ_ONLY_MODE_NO_DOWNLOAD_MESSAGE = "HART_READ_ONLY_MODE_NO_DOWNLOAD_MESSAGE";
		/// <summary>
		/// Each sequence-state key is "&amp;&amp;Sequence_State&amp;&amp;" followed by a sequence
		/// name. Here the tail "UPLOAD" equals SEQ_UPLOAD, and on the next line "DOWNLOAD" equals
		/// SEQ_DOWNLOAD.
		/// </summary>
		public const string SEQUENCE_STATE_UPLOAD		= "&&Sequence_State&&UPLOAD";
		public const string SEQUENCE_STATE_DOWNLOAD		= "&&Sequence_State&&DOWNLOAD";
		/// <summary>
		/// The tail "SET_TO_FACTORY_DATA" equals SEQUENCE_MASTERRESET_W and
		/// SEQ_SET_TO_FACTORY_DATA.
		/// </summary>
		public const string SEQUENCE_STATE_MASTERRESET_W  = "&&Sequence_State&&SET_TO_FACTORY_DATA";
		/// <summary>
		/// The tail "SET_WRITE_PROTECTION" equals SEQUENCE_SET_WRITEPROTECTION, not
		/// SEQUENCE_WRITEPROTECTION.
		/// </summary>
		public const string SEQUENCE_STATE_WRITE_PROTECTION  = "&&Sequence_State&&SET_WRITE_PROTECTION";
		#endregion Sequences
	}
}
