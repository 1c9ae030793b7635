// Stand-in for the DNN host's own assembly (DotNetNuke.dll): only the members that the module and
// the example site use. Module settings and the cache live in this process's memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Xml;

namespace DotNetNuke.Entities.Modules
{
	public class PortalModuleBase : UserControl
	{
		/// <summary>Set by the host when it places the module on a page.</summary>
		public int ModuleId { get; set; }

		/// <summary>The control's folder + /App_LocalResources/ + its .ascx file name, as DNN forms it.</summary>
		public string LocalResourceFile
		{
			get { return this.TemplateSourceDirectory + "/App_LocalResources/" + Path.GetFileName(this.AppRelativeVirtualPath); }
		}
	}

	public class ModuleSettingsBase : PortalModuleBase
	{
		public virtual void LoadSettings()
		{
		}

		public virtual void UpdateSettings()
		{
		}
	}

	/// <summary>Stands in for DNN's module settings table, kept for the life of the process.</summary>
	public class ModuleController
	{
		private static readonly Dictionary<int, Hashtable> Table = new Dictionary<int, Hashtable>();

		public Hashtable GetModuleSettings(int moduleId)
		{
			lock (Table)
			{
				Hashtable settings;
				return Table.TryGetValue(moduleId, out settings) ? new Hashtable(settings) : new Hashtable();
			}
		}

		public void UpdateModuleSetting(int moduleId, string settingName, string settingValue)
		{
			lock (Table)
			{
				if (!Table.ContainsKey(moduleId))
				{
					Table[moduleId] = new Hashtable();
				}
				Table[moduleId][settingName] = settingValue;
			}
		}
	}
}

namespace DotNetNuke.Common.Utilities
{
	public class DataCache
	{
		private static readonly Hashtable Cache = Hashtable.Synchronized(new Hashtable());

		public static object GetCache(string cacheKey)
		{
			return Cache[cacheKey];
		}

		public static void SetCache(string cacheKey, object objObject)
		{
			Cache[cacheKey] = objObject;
		}
	}
}

namespace DotNetNuke.Services.Exceptions
{
	public class Exceptions
	{
		/// <summary>Shows the exception's message inside the module's control.</summary>
		public static void ProcessModuleLoadException(Control ctrl, Exception exc)
		{
			ctrl.Controls.Add(new LiteralControl("<div class=\"dnnFormMessage dnnFormValidationSummary\">" + HttpUtility.HtmlEncode(exc.Message) + "</div>"));
		}
	}
}

namespace DotNetNuke.Services.Localization
{
	public class Localization
	{
		/// <summary>The value stored under the key in resourceFile + ".resx"; a key with no dot is read as key + ".Text".</summary>
		public static string GetString(string key, string resourceFile)
		{
			if (key.IndexOf('.') < 0)
			{
				key += ".Text";
			}
			XmlDocument resx = new XmlDocument();
			resx.Load(HttpContext.Current.Server.MapPath(resourceFile + ".resx"));
			XmlNode value = resx.SelectSingleNode("/root/data[@name='" + key + "']/value");
			return value == null ? null : value.InnerText;
		}
	}
}

namespace DotNetNuke.UI.UserControls
{
	/// <summary>The label of a settings field; the site's controls/LabelControl.ascx shows it.</summary>
	public class LabelControl : UserControl
	{
		public string Text { get; set; }
	}
}
