/*
 * Declares what an implementer must provide: menu lookup by identifier, connection and
 * communication state, user level, write-protection state, starting sequences through
 * StartSequence or StartSequenceInQueue, loading resources by name, and events for culture change,
 * reload, trim, simulation and diagnosis simulation.
 */
using System;
using System.Runtime.InteropServices;  // dll support
using System.Diagnostics;              // for Debug functions
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;


namespace PELVITO
{
    /// <summary>
    /// Keeps this interface out of COM type export.
    /// </summary>
    [ComVisible(false)]
    public interface IAlwaysView
    {
        DTGMenu GetMenu(string menuIdentifier);

        //Events
        event EventHandler<CultureArgs> OnCultureChanged;
        event EventHandler<EventArgs> OnDoReload;

        int GetCountryCode { get; }
        bool IsCommunicationSet();

        bool IsConnected { get; }

        bool CommunicationActive { get; set; }

        SV4USER UserLevel { get; }

        GeneralCodes StartSequence(string sequenceName, bool force);

        bool IsWriteProtcted { get; }
        event EventHandler<EventArgs> OnTrimDone;
        event EventHandler<EventArgs> OnSimlnOff;
        event EventHandler<EventArgs> OnSimlnRead;
        event EventHandler<EventArgs> OnDiagSimulate;

        string LoadResString(string strResourceName);
        object LoadResIcon(string resourceId);
        object LoadResImage(string resourceId);

        bool StartSequenceInQueue(string sIdentifier);
    }
}
