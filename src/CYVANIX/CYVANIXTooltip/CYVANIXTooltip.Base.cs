using System;
using DotNetNuke;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Common.Utilities;
using Microsoft.VisualBasic;

namespace CYVANIX.CYVANIXTooltip {
    /// <summary>
    /// Base Class for Tooltip
    /// </summary>
    public class CYVANIXTooltipBase : DotNetNuke.Entities.Modules.PortalModuleBase {
		/// <summary>
		/// plug in for managing settings per instance of this module.
		/// </summary>
		private CYVANIXTooltipSettings _settings;

		// constructor
        public CYVANIXTooltipBase()
        {
		}

		// accessor for this instance's settings
		public CYVANIXTooltipSettings Settings
		{
			// Loaded once per control instance; later reads return the same object, so a settings
			// change made elsewhere shows up only on a new request. A null result (module ID zero
			// or below) is not cached and is retried on each get.
			get
			{
				if (this._settings == null)
				{
					// instantiate empty instance
					CYVANIXTooltipSettings theSettings = new CYVANIXTooltipSettings();
					// assign the instance with this Module's setings
					this._settings = theSettings.GetCYVANIXTooltipSettings(ModuleId);
				}
				// return settings
				return this._settings;
			}
			set
			{
				this._settings = value;
			}
		}
  
        /// <summary>
        /// Splits on every comma with no trimming, so "a, b" gives "a" and " b", and an empty
        /// string gives one empty element rather than an empty array.
        /// </summary>
        public string[] StringToArray(string inString)
        {
            return inString.Split(',');
        }

        /// <summary>
        /// Inverse of StringToArray: {"a","b"} becomes "a,b". A null array gives "", which reads
        /// back as a one-element array holding "".
        /// </summary>
        public string ArrayToString(string[] inArray)
        {
            string sOutString;
            string sDelim = "";
            sOutString = "";
            if (inArray != null)
            {
                foreach (string s in inArray)
                {
                    sOutString = sOutString + sDelim + s;
                    sDelim = ",";
                }
            }
            return sOutString;
        }
    }
}
