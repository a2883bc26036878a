/*
 * Gathers the string keys and small enumerations that the rest of the program uses. The strings
 * fall into groups by prefix. MENU_ holds plain menu identifiers. PRIVATE_, OBJECTLIMIT_ and
 * CURRENTLIMIT_ hold composite keys shaped as &&group&&name. SVD_ holds variable and status names,
 * and SEQUENCE_ holds sequence names. The enums at the end cover menu status bits, a signalling
 * mode and measurement category and type. No member holds state. Every string is const, so C#
 * copies its value into each place that uses it, and a changed value reaches another assembly only
 * after that assembly is rebuilt.
 */
using System;

namespace PELVITO
{
    public static class Constants
    {
        public const string ResourceNameSpace = "DRAVEVIO_DTM_TTX200-HART";

        /// <summary>
        /// MENU_ values carry no &amp;&amp; markers. Connect, the value of MENU_CONNECT, also
        /// appears as the name part of PRIVATE_CONNECT and PRIVATE_MENUSTATE_CONNECT further down.
        /// </summary>
        public const string MENU_CONNECT = "Connect";
        public const string MENU_DISCONNECT = "Disconnect";
        public const string MENU_MAIN_OPERATION = "MainOperation";
        public const string MENU_ABOUT = "About";

        public const string MENU_IDENTIFICATION = "Identification";
        public const string MENU_PARAMETERIZE = "Parameterize";
        public const string MENU_CALIBRATION = "Calibration";
        public const string MENU_SIMULATION = "Simulation";
        public const string MENU_OPERATE = "Operate";
        public const string MENU_DIAGNOSIS = "Diagnosis";
        /// <summary>
        /// Go by the value: the identifier of this entry is Resets.
        /// </summary>
        public const string MENU_EXTRAS = "Resets";

        public const string MENU_MENUSETSLAVEADDR = "MenuSetSlaveAddr";
        public const string MENU_LOADFROMDEVICE = "LoadFromDevice";
        public const string MENU_SAVETODEVICE = "SaveToDevice";
        public const string MENU_LOADFROMDATABASE = "LoadFromDataBase";
        public const string MENU_SAVETODATABASE = "SaveToDataBase";
        public const string MENU_PRINT = "Print";



        /// <summary>
        /// Composite keys read as &amp;&amp;group&amp;&amp;name. The text between the first two
        /// &amp;&amp; pairs is a group, such as private_PM, private, Menu_State or private_FDT, and
        /// the text after the second pair is the entry. Keys in different groups can share an entry
        /// name, as PRIVATE_CONNECT and PRIVATE_MENUSTATE_CONNECT do with Connect.
        /// </summary>
        public const string PRIVATE_PM_ADDRESS = "&&private_PM&&Address";
        public const string PRIVATE_CONNECT = "&&private&&Connect";
        public const string PRIVATE_MENUSTATE_CONNECT = "&&Menu_State&&Connect";
        public const string PRIVATE_FDT_ENGINEERINGCONTEXT = "&&private_FDT&&EngineeringContext";
        public const string PRIVATE_PM_TAGNAME = "&&private_PM&&Tagname";
        public const string PRIVATE_PM_DESCRIPTOR = "&&private_PM&&Descriptor";
        public const string PRIVATE_CURRENTSOURCE = "&&private&&CurrentSource";
        public const string PRIVATE_PM_FILENAME = "&&private_PM&&FileName";
        public const string PRIVATE_USERLEVEL = "&&private&&UserLevel";

        /// <summary>
        /// Has exactly the same value as PRIVATE_USERLEVEL, so both names address one key and
        /// nothing at run time tells them apart.
        /// </summary>
        public const string USERLEVEL = "&&private&&UserLevel";
        /// <summary>
        /// The name part of each OBJECTLIMIT_ key repeats the value of an SVD_ constant below:
        /// CFG_PV_SELECT, CFG_SV_SELECT, CFG_TV_SELECT, WIRE_NUMBER1, SENSORTYPE1, PRIMARY_UNITS
        /// and AO_REACTION. Renaming one side without the other leaves the pair unequal.
        /// </summary>
        public const string OBJECTLIMIT_CFG_PV_SELECT = "&&ObjectLimit&&CFG_PV_SELECT";
        public const string OBJECTLIMIT_CFG_SV_SELECT = "&&ObjectLimit&&CFG_SV_SELECT";
        public const string OBJECTLIMIT_CFG_TV_SELECT = "&&ObjectLimit&&CFG_TV_SELECT";
        public const string OBJECTLIMIT_WIRE_NUMBER1 = "&&ObjectLimit&&WIRE_NUMBER1";        
        public const string OBJECTLIMIT_SENSORTYPE1 = "&&ObjectLimit&&SENSORTYPE1";
        public const string OBJECTLIMIT_PRIMARY_UNITS = "&&ObjectLimit&&PRIMARY_UNITS";
        public const string OBJECTLIMIT_AO_REACTION = "&&ObjectLimit&&AO_REACTION";

        /// <summary>
        /// Four keys, one in the CurrentLimitMin group and one in the CurrentLimitMax group for
        /// each end of the primary range. Their entry names equal the values of
        /// SVD_PRIMARY_RANGE_LOW and SVD_PRIMARY_RANGE_HIGH.
        /// </summary>
        public const string CURRENTLIMIT_MIN_PRIMARY_RANGE_LOW = "&&CurrentLimitMin&&PRIMARY_RANGE_LOW";
        public const string CURRENTLIMIT_MAX_PRIMARY_RANGE_LOW = "&&CurrentLimitMax&&PRIMARY_RANGE_LOW";
        public const string CURRENTLIMIT_MIN_PRIMARY_RANGE_HIGH = "&&CurrentLimitMin&&PRIMARY_RANGE_HIGH";
        public const string CURRENTLIMIT_MAX_PRIMARY_RANGE_HIGH = "&&CurrentLimitMax&&PRIMARY_RANGE_HIGH";

        #region Constants-SVD
        //Send&Receive Variable Description Constants
        public const string SVD_HARDWARE_REV_MAJOR = "HARDW_REV_MAJOR";
        /// <summary>
        /// The value, not the constant name, is the key. SVD_HARDWARE_REV_MAJOR carries
        /// HARDW_REV_MAJOR, and the software parts carry SOFTW_VER_MAJOR, SOFTW_VER_MINOR and
        /// SOFTW_VER_REV. These separate parts sit beside the single HARDWARE_REVISION and
        /// SOFTWARE_REVISION keys.
        /// </summary>
        public const string SVD_HARDWARE_REV_MINOR = "HARDW_REV_MINOR";
        public const string SVD_SOFTWARE_REV_MAJOR = "SOFTW_VER_MAJOR";
        public const string SVD_SOFTWARE_REV_MINOR = "SOFTW_VER_MINOR";
        public const string SVD_SOFTWARE_REV_REVISON = "SOFTW_VER_REV";
        public const string SVD_HARDWARE_REVISION = "HARDWARE_REVISION";
        public const string SVD_SOFTWARE_REVISION = "SOFTWARE_REVISION";
        public const string SVD_AO_REACTION = "AO_REACTION";

        public const string SVD_DATA_LOADED = "DATA_LOADED";
        public const string SVD_DEVICE_ID_DISPLAY = "DEVICE_ID_DISPLAY";
        public const string SVD_DEVICE_VERSION = "Version";
        public const string SVD_PRIMARY_CURR_TRIMDAC = "PRIMARY_CURR_TRIMDAC";

        //Local Variable Description Constants
        public const string SVD_LOCAL_SEQ_PROCESS = "LOCAL_SEQ_PROGRESS";      
        /// <summary>
        /// The LOCAL_ keys form their own family. SVD_LOCAL_SEQ_PROCESS above carries
        /// LOCAL_SEQ_PROGRESS.
        /// </summary>
        public const string SVD_LOCAL_ENABLE_USER = "LOCAL_ENABLE_USER";
        public const string SVD_LOCAL_GOTFOCUS = "LOCAL_GOTFOCUS";
        public const string SVD_LOCAL_LAST_ERROR_TEXT = "LOCAL_LAST_ERROR_TEXT";

        //Parameter Description Constants

        public const string SVD_CFG_PV_SELECT = "CFG_PV_SELECT";
        public const string SVD_CFG_SV_SELECT = "CFG_SV_SELECT";
        public const string SVD_CFG_TV_SELECT = "CFG_TV_SELECT";
        
        
        public const string SVD_PRIMARY_RANGE_LOW = "PRIMARY_RANGE_LOW";
        public const string SVD_PRIMARY_RANGE_HIGH = "PRIMARY_RANGE_HIGH";
        /// <summary>
        /// Warning and alarm limits come as high and low pairs, four keys in all, separate from the
        /// range ends above and the sensor limits below.
        /// </summary>
        public const string SVD_PRIMARY_WARNING_HIGH_LIMIT = "PRIMARY_WARNING_HIGH_LIMIT";
        public const string SVD_PRIMARY_WARNING_LOW_LIMIT = "PRIMARY_WARNING_LOW_LIMIT";
        public const string SVD_PRIMARY_ALARM_HIGH_LIMIT = "PRIMARY_ALARM_HIGH_LIMIT";
        public const string SVD_PRIMARY_ALARM_LOW_LIMIT = "PRIMARY_ALARM_LOW_LIMIT";

        public const string SVD_PRIMARY_SENSOR_LOW_LIMIT = "PRIMARY_SENSOR_LOW_LIMIT";
        public const string SVD_PRIMARY_SENSOR_HIGH_LIMIT = "PRIMARY_SENSOR_HIGH_LIMIT";
        public const string SVD_PRIMARY_SENSOR_MIN_SPAN = "PRIMARY_SENSOR_MIN_SPAN";

        /// <summary>
        /// There are three separate unit keys: PRIMARY_RANGE_UNITS, PRIMARY_UNITS and
        /// PRIMARY_SENSOR_UNITS. Only PRIMARY_UNITS has an OBJECTLIMIT_ counterpart.
        /// </summary>
        public const string SVD_PRIMARY_RANGE_UNITS = "PRIMARY_RANGE_UNITS";
        public const string SVD_PRIMARY_UNITS = "PRIMARY_UNITS";
        public const string SVD_PRIMARY_DAMP = "PRIMARY_DAMP";
        public const string SVD_AO_UNDERRANGE_VALUE = "AO_UNDERRANGE_VALUE";
        public const string SVD_AO_OVERRANGE_VALUE = "AO_OVERRANGE_VALUE";
        public const string SVD_CJCEXT_VALUE1 = "CJCEXT_VALUE1";
        public const string SVD_PRIMARY_SENSOR_UNITS = "PRIMARY_SENSOR_UNITS";
        /// <summary>
        /// Several sensor input keys end in 1: MEASTYPE_RUI1, MEASTYPE_CJMODE1, WIRE_NUMBER1,
        /// SENSORTYPE1 and CJCEXT_VALUE1. Of these, only WIRE_NUMBER1 and SENSORTYPE1 have
        /// OBJECTLIMIT_ keys.
        /// </summary>
        public const string SVD_MEASTYPE_RUI1 = "MEASTYPE_RUI1";
        public const string SVD_MEASTYPE_CJMODE1 = "MEASTYPE_CJMODE1";
        public const string SVD_WIRE_NUMBER1 = "WIRE_NUMBER1";        
        public const string SVD_SENSORTYPE1 = "SENSORTYPE1";
        

        /// <summary>
        /// Both SENSOR_APP_VER and BOOT_SHARE_VER are split into MAJOR, MINOR and REV, each part
        /// its own key.
        /// </summary>
        public const string SVD_SENSOR_APP_VER_MAJOR = "SENSOR_APP_VER_MAJOR";
        public const string SVD_SENSOR_APP_VER_MINOR = "SENSOR_APP_VER_MINOR";
        public const string SVD_SENSOR_APP_VER_REV = "SENSOR_APP_VER_REV";

        public const string SVD_BOOT_SHARE_VER_MAJOR = "BOOT_SHARE_VER_MAJOR";
        public const string SVD_BOOT_SHARE_VER_MINOR = "BOOT_SHARE_VER_MINOR";
        public const string SVD_BOOT_SHARE_VER_REV = "BOOT_SHARE_VER_REV";

        public const string SVD_SENSOR_ADC_IDENT = "SENSOR_ADC_IDENT";
        public const string SVD_SENSOR_APP_TYPE = "SENSOR_APP_TYPE";

        public const string SVD_HMI_REV_NUMBER = "HMI_REV_NUMBER";
        /// <summary>
        /// Three write-protection keys sit here: HART, software and hardware.
        /// SVD_DEV_WRITE_PROTECTED in the status names below is a different key.
        /// </summary>
        public const string SVD_HART_WRITE_PROTECTION = "HART_WRITE_PROTECTION";
        public const string SVD_WRITE_PROTECTION_SOFTWARE = "WRITE_PROTECTION_SOFTWARE";
        public const string SVD_WRITE_PROTECTION_HARDWARE = "WRITE_PROTECTION_HARDWARE";

        public const string SVD_CONSTANT_UNIT_CELSIUS = "CONSTANT_UNIT_CELSIUS";
                
        public const string SVD_TIMESTAMP_UPLOAD = "TIMESTAMP_UPLOAD";
        public const string SVD_TIMESTAMP_DOWNLOAD = "TIMESTAMP_DOWNLOAD";

        public const string SVD_PRIMARY_FIXED_CURRENT = "PRIMARY_FIXED_CURRENT";

        //Diagnosis Constants
        public const string SVD_DIAGNOSISLEVELS_FAILURE_SENSOR1A = "DiagnosisLevels_Failure_Sensor1A";
        public const string SVD_DIAGNOSISLEVELS_FAILURE_SENSOR1B = "DiagnosisLevels_Failure_Sensor1B";
        public const string SVD_DIAGNOSISLEVELS_MAIN_SENSOR1A = "DiagnosisLevels_Maintenance_Sensor1A";
        public const string SVD_DIAGNOSISLEVELS_MAIN_SENSOR1B = "DiagnosisLevels_Maintenance_Sensor1B";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_SENSOR1A = "DiagnosisLevels_OffSpec_Sensor1A";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_SENSOR1B = "DiagnosisLevels_OffSpec_Sensor1B";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_SENSOR1A = "DiagnosisLevels_CheckFunction_Sensor1A";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_SENSOR1B = "DiagnosisLevels_CheckFunction_Sensor1B";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_SENSOR1A = "DiagnosisLevels_Information_Sensor1A";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_SENSOR1B = "DiagnosisLevels_Information_Sensor1B";

        public const string SVD_DIAGNOSISLEVELS_FAILURE_APPLNA = "DiagnosisLevels_Failure_ApplicationA";
        public const string SVD_DIAGNOSISLEVELS_FAILURE_APPLNB = "DiagnosisLevels_Failure_ApplicationB";
        public const string SVD_DIAGNOSISLEVELS_MAIN_APPLNA = "DiagnosisLevels_Maintenance_ApplicationA";
        public const string SVD_DIAGNOSISLEVELS_MAIN_APPLNB = "DiagnosisLevels_Maintenance_ApplicationB";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_APPLNA = "DiagnosisLevels_OffSpec_ApplicationA";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_APPLNB = "DiagnosisLevels_OffSpec_ApplicationB";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_APPLNA = "DiagnosisLevels_CheckFunction_ApplicationA";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_APPLNB = "DiagnosisLevels_CheckFunction_ApplicationB";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_APPLNA = "DiagnosisLevels_Information_ApplicationA";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_APPLNB = "DiagnosisLevels_Information_ApplicationB";

        public const string SVD_DIAGNOSISLEVELS_FAILURE_ELECA = "DiagnosisLevels_Failure_ElectronicsA";
        public const string SVD_DIAGNOSISLEVELS_FAILURE_ELECB = "DiagnosisLevels_Failure_ElectronicsB";
        public const string SVD_DIAGNOSISLEVELS_MAIN_ELECA = "DiagnosisLevels_Maintenance_ElectronicsA";
        public const string SVD_DIAGNOSISLEVELS_MAIN_ELECB = "DiagnosisLevels_Maintenance_ElectronicsB";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_ELECA = "DiagnosisLevels_OffSpec_ElectronicsA";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_ELECB = "DiagnosisLevels_OffSpec_ElectronicsB";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_ELECA = "DiagnosisLevels_CheckFunction_ElectronicsA";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_ELECB = "DiagnosisLevels_CheckFunction_ElectronicsB";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_ELECA = "DiagnosisLevels_Information_ElectronicsA";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_ELECB = "DiagnosisLevels_Information_ElectronicsB";

        public const string SVD_DIAGNOSISLEVELS_FAILURE_COMMA = "DiagnosisLevels_Failure_CommunicationA";
        public const string SVD_DIAGNOSISLEVELS_FAILURE_COMMB = "DiagnosisLevels_Failure_CommunicationB";
        public const string SVD_DIAGNOSISLEVELS_MAIN_COMMA = "DiagnosisLevels_Maintenance_CommunicationA";
        public const string SVD_DIAGNOSISLEVELS_MAIN_COMMB = "DiagnosisLevels_Maintenance_CommunicationB";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_COMMA = "DiagnosisLevels_OffSpec_CommunicationA";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_COMMB = "DiagnosisLevels_OffSpec_CommunicationB";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_COMMA = "DiagnosisLevels_CheckFunction_CommunicationA";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_COMMB = "DiagnosisLevels_CheckFunction_CommunicationB";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_COMMA = "DiagnosisLevels_Information_CommunicationA";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_COMMB = "DiagnosisLevels_Information_CommunicationB";
        
        /// <summary>
        /// Eight keys, an A and a B for each of the same four areas as the grid. Here the areas are
        /// spelled SENSOR1, APPLICATION, ELEC and COMM.
        /// </summary>
        public const string SVD_SENSOR1_DIAGNOSIS_A = "SENSOR1_DIAGNOSIS_A";
        public const string SVD_SENSOR1_DIAGNOSIS_B = "SENSOR1_DIAGNOSIS_B";
        public const string SVD_APPLN_DIAGNOSIS_A   = "APPLICATION_DIAGNOSIS_A";
        public const string SVD_APPLN_DIAGNOSIS_B   = "APPLICATION_DIAGNOSIS_B";
        public const string SVD_ELEC_DIAGNOSIS_A    = "ELEC_DIAGNOSIS_A";
        public const string SVD_ELEC_DIAGNOSIS_B    = "ELEC_DIAGNOSIS_B";
        public const string SVD_COMM_DIAGNOSIS_A    = "COMM_DIAGNOSIS_A";
        public const string SVD_COMM_DIAGNOSIS_B    = "COMM_DIAGNOSIS_B";

        /// <summary>
        /// Status names use mixed case with underscores, one key per condition. Match on the value,
        /// for example SVD_APPLN_FAILURE is Error and SVD_CALIB_DATA_AVAIL is
        /// No_calibration_data_available.
        /// </summary>
        public const string SVD_APPLN_SIMULATED = "Application_is_simulated";
        public const string SVD_ANALOG_OUTPUT_TRIM = "Analog_output_trim_active";
        public const string SVD_ANALOG_OUTPUT_FIXED = "Analog_output_is_fixed_simulated";
        public const string SVD_WARNING = "Warning";
        public const string SVD_HIGH_LIMIT_ALARM = "High_limit_alarm";
        public const string SVD_LOW_LIMIT_ALARM = "Low_limit_alarm";
        public const string SVD_HIGH_LIMIT_WARNING = "High_limit_warning";
        public const string SVD_LOW_LIMIT_WARNING = "Low_limit_warning";
        public const string SVD_CONFIG_FAILURE = "Configuration_parameterization_failure";
        public const string SVD_SENSOR1_NOT_AVAIL = "Redundancy_sensor1_not_available";
        public const string SVD_SENSOR2_NOT_AVAIL = "Redundancy_sensor2_not_available";
        public const string SVD_SENSOR_DRIFT = "Sensordrift";
        public const string SVD_DRIFT_LIMIT = "Drift_limit_2";
        public const string SVD_DRIFT_TEACH = "Drift_Teach_In_Phase_is_active";
        public const string SVD_RECONFIG_PROGRESS = "Reconfiguration_in_progress";
        public const string SVD_APPLN_FAILURE = "Error";
        public const string SVD_EEPROM_BUSY = "EEPROM_busy";
        public const string SVD_SENSOR_COMM_ERROR = "Sensorboard_communication_error";
        public const string SVD_SENSOR_FAILURE = "Sensorboard_failure";
        public const string SVD_SENSOR_CONV_FAILURE = "Sensorboard_AD_converter_failure";
        public const string SVD_DEV_TEMP_MEAS_FAILURE = "Device_temperature_measurement_failure";
        public const string SVD_DEV_TEMP_OUT_SPEC = "Device_temperature_out_of_specification";
        public const string SVD_EEPROM_DEFECT = "EEPROM_defect";
        public const string SVD_CALIB_DATA_AVAIL = "No_calibration_data_available";
        public const string SVD_EEPROM_CYCLES_EXCEED = "EEPROM_write_cycles_exceeded";
        public const string SVD_HMI_NOT_CONN = "HMI_not_connected";
        public const string SVD_DEV_WRITE_PROTECTED = "Device_is_write_protected";
        /// <summary>
        /// Nine per-sensor conditions appear twice in the same order, first with the suffix Sensor1
        /// and then with Sensor2. The Sensor2 key for any Sensor1 condition is therefore the ninth
        /// constant after it.
        /// </summary>
        public const string SVD_SINGLE_POINT_TRIM_ACTIVE_SEN1 = "Single_point_trim_is_active_Sensor1";
        public const string SVD_TWO_POINT_TRIM_ACTIVE_SEN1 = "Two_point_trim_is_active_Sensor1";
        public const string SVD_WRONG_SENSOR_MODE_SEN1 = "Wrong_sensormode_Sensor1";
        public const string SVD_LEADS_RESIS_HIGH_SEN1 = "Leads_resistance_too_high_Sensor1";
        public const string SVD_SHORT_CIRCUIT_SEN1 = "Short_circuit_Sensor1";
        public const string SVD_OPEN_LINE_SEN1 = "Open_line_Sensor1";
        public const string SVD_SENSOR_OVERUN_SEN1 = "Over_Meas_Range_Sensor1";
        public const string SVD_SENSOR_UNDERUN_SEN1 = "Under_Meas_Range_Sensor1";
        public const string SVD_BAD_SENSOR_QUALITY_SEN1 = "Bad_sensor_signal_quality_Sensor1";
        public const string SVD_SINGLE_POINT_TRIM_ACTIVE_SEN2 = "Single_point_trim_is_active_Sensor2";
        public const string SVD_TWO_POINT_TRIM_ACTIVE_SEN2 = "Two_point_trim_is_active_Sensor2";
        public const string SVD_WRONG_SENSOR_MODE_SEN2 = "Wrong_sensormode_Sensor2";
        public const string SVD_LEADS_RESIS_HIGH_SEN2 = "Leads_resistance_too_high_Sensor2";
        public const string SVD_SHORT_CIRCUIT_SEN2 = "Short_circuit_Sensor2";
        public const string SVD_OPEN_LINE_SEN2 = "Open_line_Sensor2";
        public const string SVD_SENSOR_OVERUN_SEN2 = "Over_Meas_Range_Sensor2";
        public const string SVD_SENSOR_UNDERUN_SEN2 = "Under_Meas_Range_Sensor2";
        public const string SVD_BAD_SENSOR_QUALITY_SEN2 = "Bad_sensor_signal_quality_Sensor2";
        public const string SVD_DIAGNOSIS_SIMULATED = "Diagnosis_is_simulated";
        public const string SVD_BAD_COMM_QUALITY = "Bad_communication_quality";
        public const string SVD_LOW_SUPPLY_VOLTAGE = "Low_supply_voltage";
        public const string SVD_DIAGNOSIS_INFRMN_MISSED = "Diagnosis_information_missed";

        /// <summary>
        /// Simulation keys cover the same four areas with A and B variants, eight in all. They list
        /// the application area first, whereas the diagnosis keys above start with the sensor.
        /// </summary>
        public const string SVD_DIAGSIM_APPL_A = "DIAGSIM_APPL_A";
        public const string SVD_DIAGSIM_APPL_B = "DIAGSIM_APPL_B";
        public const string SVD_DIAGSIM_SENS1_A = "DIAGSIM_SENS1_A";
        public const string SVD_DIAGSIM_SENS1_B = "DIAGSIM_SENS1_B";
        public const string SVD_DIAGSIM_ELEC_A = "DIAGSIM_ELEC_A";
        public const string SVD_DIAGSIM_ELEC_B = "DIAGSIM_ELEC_B";
        public const string SVD_DIAGSIM_COMM_A = "DIAGSIM_COMM_A";
        public const string SVD_DIAGSIM_COMM_B = "DIAGSIM_COMM_B";

        public const string SVD_DIAG_OPERATION_MODE = "DIAG_OPERATION_MODE";
        /// <summary>
        /// Uses the same &amp;&amp;group&amp;&amp;name form as the composite keys near the top,
        /// even though it sits among the SVD_ names.
        /// </summary>
        public const string SVD_DIAG_REC_RESP = "&&Record_Response&&HART_COMMAND_048_Read";
        #endregion

        #region Numerous HART constant
        public const string SVD_PASSWORD = "PASSWORD";
        public const string SVD_MFR_ID = "MFR_ID";
        public const string SVD_MFR_DEVICE_TYPE = "MFR_DEVICE_TYPE";
        public const string SVD_DEVICE_ID = "DEVICE_ID";
        public const string SVD_TRANS_SPEC_REV = "MFR_DEVICE_TYPE";
        public const string SVD_SOFT_REV = "_SOFT_REV";
        public const string SVD_DATE_ALL = "DATE_ALL";
        public const string SVD_TAG = "TAG";
        public const string SVD_DESCRIPTOR = "DESCRIPTOR";
        public const string SVD_FINAL_ASSEMBLY_NUMBER = "FINAL_ASSEMBLY_NUMBER";        
        /// <summary>
        /// The value LOWER_TRIM_SENSOR1 is also the stem of the two keys below, one ending in
        /// _NUMBER and one in _STRING.
        /// </summary>
        public const string SVD_CALIB_LOW_TRIM1 = "LOWER_TRIM_SENSOR1";        
        public const string SEQUENCE_PARAM_UPLOAD = "PARAMETERIZE_UPLOAD";
        public const string SEQUENCE_PARAM_DOWNLOAD = "PARAMETERIZE_DOWNLOAD";

        public const string SVD_LOWER_TRIM_SENSOR1_WORKAROUND_NUM = "LOWER_TRIM_SENSOR1_WORKAROUND_NUMBER";
        public const string SVD_LOWER_TRIM_SENSOR1_WORKAROUND_STRING = "LOWER_TRIM_SENSOR1_WORKAROUND_STRING";
             
        public const string SEQUENCE_WRITE_TRIM_LOW_S1 = "WRITE_S1_TRIM_LOW";
        public const string SEQUENCE_TRIMPV_DACZERO = "TRIMPV_DACZERO";
        public const string SEQUENCE_TRIMPV_DACGAIN = "TRIMPV_DACGAIN";
        public const string SEQUENCE_RESET_TRIM_S1 = "RESET_TRIM_S1";
        /// <summary>
        /// Two distinct reset sequences exist, MASTERRESET and SET_TO_FACTORY_DATA, and the _W
        /// constant carries the second.
        /// </summary>
        public const string SEQUENCE_MASTERRESET = "MASTERRESET";
        public const string SEQUENCE_MASTERRESET_W = "SET_TO_FACTORY_DATA";
        /// <summary>
        /// Two write-protection sequences have different values: WriteProtect_on_W here and
        /// SET_WRITE_PROTECTION below. Only the second has a &amp;&amp;Sequence_State&amp;&amp;
        /// key.
        /// </summary>
        public const string SEQUENCE_WRITEPROTECTION = "WriteProtect_on_W";
                
        public const string SEQUENCE_SET_WRITEPROTECTION = "SET_WRITE_PROTECTION";

        public const string SEQUENCE_CONFIGURATION_CHANGED = "ACKNOLEDGE_CFG_CHANGED";
        public const string SEQUENCE_SIMULATE = "SIMULATE";
        
        
       
        
        /// <summary>
        /// Wraps the value of SEQUENCE_SET_WRITEPROTECTION in the Sequence_State group. The two
        /// stay paired only while the name part equals that value.
        /// </summary>
        public const string SEQUENCE_STATE_WRITE_PROTECTION = "&&Sequence_State&&SET_WRITE_PROTECTION";
        #endregion

        /// <summary>
        /// Each member is a power of two, so each flag has its own bit and one status can hold
        /// several. For example, IsVisible | IsChecked is 5, and 5 &amp; IsActive is 0, so that
        /// status is visible and checked but not active. The enum has no Flags attribute, so
        /// calling ToString on 5 returns 5 rather than the member names.
        /// </summary>
        internal enum MENUSTATUSMASKS
        {
            IsVisible = 1,
            IsActive = 2,
            IsChecked = 4
        }

        /// <summary>
        /// Implicit values are Off 0, Pulse 1 and Permanant 2, so a default-initialized value reads
        /// as Off.
        /// </summary>
        public enum EnumSignallingType
        {
            Off,
            Pulse,
            Permanant
        }

        /// <summary>
        /// Values run 0 to 6 in declaration order, as the trailing comments list. The default is
        /// MCtemperature, not MCoff, so an unset field reads as temperature rather than as no
        /// category.
        /// </summary>
        internal enum EnumMeasurementCategory
        {
            MCtemperature,	//0 = temperature
            MCvoltage,		//1 voltage
            MCresistance,	//2 = resistance
            MCfree,		//3 free
            MCother,	    //4 other
            MCuser,		//5 = user defined
            MCoff		//6 offline no category selected
        }
        /// <summary>
        /// Values run 0 to 5 in order, so MToff is 5 and the default is MTresistor.
        /// </summary>
        public enum EnumMeasurementType
        {
            MTresistor,
            MTvoltage,
            MTcombi,
            MTfree,
            MTlinear,
            MToff
        }
    }
}
