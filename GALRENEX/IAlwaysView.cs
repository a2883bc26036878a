/*
 * Declares what an implementer must supply: icon, image and string resource lookup, a country
 * code, communication and connection state, user level, and starting named sequences. It also
 * declares change notification events, write-only change flags with label setters for PV, SV, TV
 * and QV, and the HART read-only mode and revision.
 */
using System;
using DRAVEVIO.DTM500.Library;

namespace GALRENEX
{
	/// <summary>
	/// ComVisible(false) keeps this interface out of COM exposure even if the assembly itself is
	/// COM-visible.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface IAlwaysView
	{
        #region DTM-Protocol Interface
        DTGMenu GetMenu(string menuIdentifier);

        object LoadResIcon(string resourceId);
		object LoadResImage(string resourceId);
		string LoadResString(string strResourceName);
		int GetCountryCode { get; }

		bool IsCommunicationSet();
		bool IsConnected { get; }

		SV4USER UserLevel { get; }

		bool StartSequenceInQueue(string sIdentifier);
		GeneralCodes StartSequence(string sequenceName, bool force);

        event EventHandler<CultureArgs> OnCultureChanged;
        event EventHandler<EventArgs> OnDoReload;
        event EventHandler<EventArgs> OnTrimDone;
        event EventHandler<EventArgs> OnSimlnOff;
        event EventHandler<EventArgs> OnSimlnRead;
        event EventHandler<EventArgs> OnDiagSimulate;
        event EventHandler<EventArgs> OnReadSensor2;
        event EventHandler<EventArgs> OnSupressPencilIcon;
        #endregion

        #region FDT Main

        /// <summary>
        /// Setter-only flag: callers can raise it, but they cannot read it back through this
        /// interface.
        /// </summary>
        bool IsPVchanged { set; }
        void SetPVlabel(string label);

        bool IsSVchanged { set; }
        void SetSVlabel(string label);

        bool IsTVchanged { set; }
        void SetTVlabel(string label);

        bool IsQVchanged { set; }
        void SetQVlabel(string label);

        bool CommunicationActive { get; set; }

        bool IsWriteProtcted { get; }

        event System.EventHandler<EventArgs> OnHARTReadOnlyModeChanged;

        ReadOnlyMode GetHARTReadOnlyMode
        {
            get;
        }

        int HARTRevision { get; set; }

        #endregion
    }
}
