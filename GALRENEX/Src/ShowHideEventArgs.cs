using System;

namespace GALRENEX.Src
{
    /// <summary>
    /// EventArgs passed to the event delegate indicating whether the
    /// control should be shown or hidden
    /// </summary>
	internal class ShowHideEventArgs : System.EventArgs
	{	
        /// <summary>
        /// Set only by the constructor and exposed read-only, so every listener receiving the same
        /// instance sees the same show-or-hide request.
        /// </summary>
        private bool blnShow;

        /// <summary>
        /// Accessor method to determine if the requested action is to show
        /// or hide a control
        /// </summary>
        internal bool Show
        {
            get
            {
                return blnShow;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="show">Indicator of whether to show or hide a control</param>
        internal ShowHideEventArgs(bool show)
        {
            // True asks for the control to be shown, false for it to be hidden.
            blnShow = show;
        }
	}
}
