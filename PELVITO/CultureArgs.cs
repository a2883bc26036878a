using System;
using System.Windows.Forms;
using EDM.Mtt200hart;
using DialogCommon;
using Dravevio.MenuStateManager.Implementation;
using Dravevio.PcsSvFramework.Interface;
using Dravevio.Nls;
using Dravevio.ResourceServer.Implementation;

namespace PELVITO
{
	/// <summary>
	/// Event arguments that carry one integer country code, stored by the constructor and read back
	/// through CountryCode().
	/// </summary>
	public class CultureArgs: 
		System.EventArgs
	{
		private int intCountrycode;
		public CultureArgs (int n)
		{
			intCountrycode = n;
		}
		/// <summary>
		/// Returns the code exactly as it was passed in.
		/// </summary>
		public int CountryCode()
		{
			return intCountrycode;
		}
	}
}
