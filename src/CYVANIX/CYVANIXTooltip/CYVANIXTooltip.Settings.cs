using System;
using System.Web;
using System.Web.UI;
using System.Xml.XPath;
using DotNetNuke;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Web.UI.WebControls;
using DotNetNuke.Services.Exceptions;
using Telerik.Web.UI;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace CYVANIX.CYVANIXTooltip
{
	/// <summary>
	/// Setting Management Components for Module
	/// </summary>
	public class CYVANIXTooltipSettings
	{

		/// <summary>
		/// Local storage for all settings
		/// </summary>
		private System.Collections.Hashtable _allsettings;


		/// <summary>
		/// this will need to be specified when calling the parameterized constructor.
		/// do not reference except from the shared methods
		/// </summary>
		private int _moduleID;


		/// <summary>
		/// stores the settings from the database
		/// </summary>
		private string[] _CYVANIXTooltipClientIDs;
		private bool _AutoTooltipify;
		private ToolTipRelativeDisplay _RelativeTo;
		private ToolTipHideEvent _HideEvent;
		private bool _EnableShadow;

		/// <summary>
		/// Blank Constructor
		/// </summary>
		public CYVANIXTooltipSettings()
		{
			// -1 marks an instance not tied to any module; GetCYVANIXTooltipSettings overwrites
			// it.
			this._moduleID = -1;
			// initialize at default values
			this._AutoTooltipify = false;
			// These defaults stay in force for any key that is missing or fails to convert when
			// read.
			this._RelativeTo = ToolTipRelativeDisplay.Mouse;
			this._HideEvent = ToolTipHideEvent.Default;
			this._EnableShadow = false;
		}

		/// <summary>
		/// Parameterized constructor
		/// </summary>
		/// <param name="ModuleId"></param>
		public CYVANIXTooltipSettings(int ModuleId)
		{
			this._moduleID = -1;
			// initialize at default values
			this._AutoTooltipify = false;
			this._RelativeTo = ToolTipRelativeDisplay.Mouse;
			this._HideEvent = ToolTipHideEvent.Default;
			this._EnableShadow = false;
			// get the settings
			this._moduleID = ModuleId;
			// Settings are read in this order, but each key is independent; a value that fails to
			// convert is swallowed and the default above is kept.
			DotNetNuke.Entities.Modules.ModuleController objModules = new DotNetNuke.Entities.Modules.ModuleController();
			_allsettings = objModules.GetModuleSettings(this._moduleID);
			// Stays null when the key was never saved, which TTMSetup treats as "no target IDs".
			ReadValue(ref _allsettings, "CYVANIXTooltipClientIDs", ref this._CYVANIXTooltipClientIDs);
			ReadValue(ref _allsettings, "AutoTooltipify", ref this._AutoTooltipify);
			ReadValue(ref _allsettings, "RelativeTo", ref this._RelativeTo);
			ReadValue(ref _allsettings, "HideEvent", ref this._HideEvent);
			ReadValue(ref _allsettings, "EnableShadow", ref this._EnableShadow);
		}

		/// <summary>
		/// Save all of the settings to the database for the current ModuleID
		/// </summary>
		/// <param name="ModuleId"></param>
		public void SaveSettings(int ModuleId)
		{
			string sKey;
			DotNetNuke.Entities.Modules.ModuleController objModules = new DotNetNuke.Entities.Modules.ModuleController();
			CYVANIXTooltipBase ArrayObj;
			ArrayObj = new CYVANIXTooltipBase();
			// Enums are stored as their integer values so the ReadValue overloads can cast them
			// back, e.g. a RelativeTo saved as "1" reads back as the value 1.
			objModules.UpdateModuleSetting(ModuleId,"CYVANIXTooltipClientIDs", ArrayObj.ArrayToString(this._CYVANIXTooltipClientIDs));
			objModules.UpdateModuleSetting(ModuleId,"AutoTooltipify", this._AutoTooltipify.ToString());
			objModules.UpdateModuleSetting(ModuleId,"RelativeTo", ((int)this._RelativeTo).ToString());
			objModules.UpdateModuleSetting(ModuleId,"HideEvent", ((int)this._HideEvent).ToString());
			objModules.UpdateModuleSetting(ModuleId,"EnableShadow", this._EnableShadow.ToString());
			objModules = null;
			// Save this settings class to cache
			sKey = "CYVANIXTooltipSettings" + ModuleId.ToString();
			// The cache entry is replaced after the database write so the next
			// GetCYVANIXTooltipSettings returns these values without rereading the database.
			DotNetNuke.Common.Utilities.DataCache.SetCache(sKey, this);
		}

		// encapsulates getting settings so we can reuse all of it for
		// any data binding
		// there is no relationship maintained between an instance of
		// settings and the data.  the assumption made is that settings
		// are only updated through the Settings flow.
		public CYVANIXTooltipSettings GetCYVANIXTooltipSettings(int ModuleID)
		{
			// Only IDs above zero are looked up; zero or negative gives null, so callers must
			// handle a null result.
			this._moduleID = ModuleID;
			if (this._moduleID > 0)
			{
				string CacheKey = "CYVANIXTooltipSettings" + ModuleID.ToString();
				CYVANIXTooltipSettings theSettings = null;
				// the module ID is valid - one way to test this early is to ensure that DataCache
				// will be able to store settings for it
				theSettings = (CYVANIXTooltipSettings) DotNetNuke.Common.Utilities.DataCache.GetCache(CacheKey);
				// On a miss the settings are built from the database and cached under the same key
				// SaveSettings writes.
				if (theSettings == null)
				{
					// cache is empty
					theSettings = new CYVANIXTooltipSettings(this._moduleID);
					DotNetNuke.Common.Utilities.DataCache.SetCache(CacheKey, theSettings);
				}
				return theSettings;
			}
			else
			{
				return null;
			}
		}

		//
		// public accessors
		//
		public ToolTipHideEvent HideEvent
		{
			get
			{
				return this._HideEvent;
			}
			set
			{
				this._HideEvent = value;
			}
		}

		public ToolTipRelativeDisplay RelativeTo
		{
			get
			{
				return this._RelativeTo;
			}
			set
			{
				this._RelativeTo = value;
			}
		}

		public bool AutoTooltipify
		{
			get
			{
				return this._AutoTooltipify;
			}
			set
			{
				this._AutoTooltipify = value;
			}
		}

		public bool EnableShadow
		{
			get
			{
				return this._EnableShadow;
			}
			set
			{
				this._EnableShadow = value;
			}
		}

		public string[] CYVANIXTooltipClientIDs
		{
			get
			{
				return this._CYVANIXTooltipClientIDs;
			}
			set
			{
				this._CYVANIXTooltipClientIDs = value;
			}
		}


		//
		// private shared accessors
		//
		private static void ReadValue(ref System.Collections.Hashtable ValueTable, string ValueName, ref string Variable)
		{
			// used to read string settings from the moduleSettings hash
			if (ValueTable[ValueName] != null)
			{
				// A value that cannot be converted is ignored and the variable keeps its prior
				// value.
				try
				{
					Variable = Conversions.ToString(ValueTable[ValueName]);
				}
				catch (Exception ex)
				{
				}
			}
		}

		/// <summary>
		/// Whatever the split yields is kept, including a single empty entry for an empty stored
		/// string.
		/// </summary>
		private static void ReadValue(ref System.Collections.Hashtable ValueTable, string ValueName, ref string[] Variable)
		{
			// used to read string settings from the moduleSettings hash
			// this is for arrays and lists
			if (ValueTable[ValueName] != null)
			{
				try
				{
					CYVANIXTooltipBase ArrayObj = new CYVANIXTooltipBase();
					Variable = ArrayObj.StringToArray(Conversions.ToString(ValueTable[ValueName]));
				}
				catch (Exception ex)
				{
				}
			}
		}

		private static void ReadValue(ref System.Collections.Hashtable ValueTable, string ValueName, ref int Variable)
		{
			// used to read integer settings from the moduleSettings hash
			if (ValueTable[ValueName] != null)
			{
				try
				{
					Variable = Conversions.ToInteger(ValueTable[ValueName]);
				}
				catch (Exception ex)
				{
				}
			}
		}

		private static void ReadValue(ref System.Collections.Hashtable ValueTable, string ValueName, ref bool Variable)
		{
			// used to read boolean settings from the moduleSettings hash
			if (ValueTable[ValueName] != null)
			{
				try
				{
					Variable = Conversions.ToBoolean(ValueTable[ValueName]);
				}
				catch (Exception ex)
				{
				}
			}
		}

		private static void ReadValue(ref System.Collections.Hashtable ValueTable, string ValueName, ref System.Web.UI.WebControls.FirstDayOfWeek Variable)
		{
			// used to read FirstDayOfWeek settings from the moduleSettings hash
			if (ValueTable[ValueName] != null)
			{
				try
				{
					Variable = (System.Web.UI.WebControls.FirstDayOfWeek) Conversions.ToInteger(ValueTable[ValueName]);
				}
				catch (Exception ex)
				{
				}
			}
		}

		private static void ReadValue(ref System.Collections.Hashtable ValueTable, string ValueName, ref double Variable)
		{
			// used to read Double settings from the moduleSettings hash
			if (ValueTable[ValueName] != null)
			{
				try
				{
					Variable = Conversions.ToDouble(ValueTable[ValueName]);
				}
				catch (Exception ex)
				{
				}
			}
		}

		private static void ReadValue(ref System.Collections.Hashtable ValueTable, string ValueName, ref float Variable)
		{
			// used to read Float settings from the moduleSettings hash
			if (ValueTable[ValueName] != null)
			{
				try
				{
					Variable = Conversions.ToSingle(ValueTable[ValueName]);
				}
				catch (Exception ex)
				{
				}
			}
		}

		/// <summary>
		/// The integer is cast without range checking, so a number outside the enum's members is
		/// kept as is.
		/// </summary>
		private static void ReadValue(ref System.Collections.Hashtable ValueTable, string ValueName, ref ToolTipHideEvent Variable)
		{
			// used to read integer settings from the moduleSettings hash
			if (ValueTable[ValueName] != null)
			{
				try
				{
					Variable = (ToolTipHideEvent) Conversions.ToInteger(ValueTable[ValueName]);
				}
				catch (Exception ex)
				{
				}
			}
		}

		private static void ReadValue(ref System.Collections.Hashtable ValueTable, string ValueName, ref ToolTipRelativeDisplay Variable)
		{
			// used to read integer settings from the moduleSettings hash
			if (ValueTable[ValueName] != null)
			{
				try
				{
					Variable = (ToolTipRelativeDisplay) Conversions.ToInteger(ValueTable[ValueName]);
				}
				catch (Exception ex)
				{
				}
			}
		}

	}

}
