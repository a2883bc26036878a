/*
 * Gives each German-named help entry a fixed integer. Apart from HID_None at 0, the values rise by
 * one from 1001 for HID_EinfHrung to 1069 for HID_Diagnose2, which makes 69 members in declaration
 * order. HelpIdDefine has the same number of members in the same order. Six of its members reuse
 * the numbers given here, so those integers belong to both enums.
 */
namespace PELVITO
{
    public enum HelpDefines_German
    {
        /// <summary>
        /// Zero is the default of every enum, so an unset field of this type holds HID_None.
        /// </summary>
        HID_None = 0,
        HID_EinfHrung = 1001,
        HID_GrundlegendeBegriffe = 1002,
        HID_FDTDTMAnwendungenUndKomponenten = 1003,
        HID_VerbindungsModi = 1004,
        HID_Datenquellen = 1005,
        HID_UploadsUndDownloads = 1006,
        HID_GrundlegendeFunktionen = 1007,
        HID_BedienenGtBeobachten = 1008,
        HID_BedienenGtTrend = 1009,
        HID_Diagnose = 1010,
        HID_DiagnoseBersicht = 1011,
        HID_DiagnoseBersichtSimulation = 1012,
        HID_DiagnoseKonfiguration = 1013,
        HID_KonfigurationNurFRPROFIBUS = 1014,
        HID_Modulauswahl = 1015,
        HID_PROFIBUSStatusKodierung = 1016,
        HID_StandardDatensTze = 1017,
        HID_FunktionenEinesDRAVEVIOGerTeDTMs = 1018,
        HID_StandardFunktionen = 1019,
        HID_ErweiterteFunktionen = 1020,
        HID_DTMEinzFunkVerh = 1021,
        HID_IdentifikationsBereich = 1022,
        HID_SchaltflChenLeiste = 1023,
        HID_NavigationsBereich = 1024,
        HID_AnwendungsBereich = 1025,
        HID_GerTeAndDTMParameter = 1026,
        HID_FunktionsBereich = 1027,
        HID_StatusLeiste = 1028,
        HID_VerbindungsStatus = 1029,
        HID_Datenquelle = 1030,
        HID_BenutzerRolle = 1031,
        HID_DTMMainOperMoAnsiFunkVerh = 1032,
        HID_MainOperMoSchaChenLeis = 1033,
        HID_MainOperationMoMenLeiste = 1034,
        HID_GerTedaten = 1035,
        HID_Bearbeiten = 1036,
        HID_Ansicht = 1037,
        HID_GerT = 1038,
        /// <summary>
        /// A member's value minus 1000 is its place in the list. For example, HID_Extras is 1039,
        /// the 39th entry, which is the entry HelpIdDefine reuses.
        /// </summary>
        HID_Extras = 1039,
        HID_Hilfe = 1040,
        HID_MainOperMoNaviBere = 1041,
        HID_MainOperMoApplBere = 1042,
        HID_Identifizierung = 1043,
        HID_GerT2 = 1044,
        HID_ErgNzendeGerTeRevisionen = 1045,
        HID_Messpunkt = 1046,
        HID_Parametrierung = 1047,
        HID_AnschlussDesMessumformers = 1048,
        HID_Busanschluss = 1049,
        HID_RTDWiderstandssensoren = 1050,
        HID_ThermoelementeSpannungen = 1051,
        HID_RTDThermoelementeKombinationen = 1052,
        HID_SensorKonfiguration = 1053,
        HID_Sensor1 = 1054,
        HID_ParameterSetup = 1055,
        HID_Messart = 1056,
        HID_Stromausgang = 1057,
        HID_MessbereichDerPV = 1058,
        HID_Communication = 1059,
        HID_HARTVariablenzuordnung = 1060,
        HID_Grenzwerte = 1061,
        HID_Kalibrierung = 1062,
        HID_Eingangsabgleich = 1063,
        HID_ResetTrim = 1064,
        HID_EinpunktTrimSensor1 = 1065,
        HID_Ausgangsabgleich = 1066,
        HID_Simulation = 1067,
        HID_Stromausgang2 = 1068,
        HID_Diagnose2 = 1069
    }
}
