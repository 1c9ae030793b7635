// Stand-in for Telerik.Web.UI.dll: the combo box as a plain <select>, and the tooltip manager as one
// element that carries its settings and targets. Telerik's client-side tooltips are not rebuilt.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
	public enum ToolTipRelativeDisplay
	{
		Mouse = 0,
		Element = 1,
		BrowserWindow = 2
	}

	public enum ToolTipHideEvent
	{
		Default = 1,
		LeaveToolTip = 2,
		ManualClose = 4,
		LeaveTargetAndToolTip = 8
	}

	public class RadComboBoxItem
	{
		public RadComboBoxItem(string text, string value)
		{
			this.Text = text;
			this.Value = value;
		}

		public string Text { get; set; }
		public string Value { get; set; }
		public bool Selected { get; set; }
	}

	/// <summary>Renders a select of its items; a postback selects the item whose value was posted.</summary>
	public class RadComboBox : WebControl, IPostBackDataHandler
	{
		private readonly List<RadComboBoxItem> _items = new List<RadComboBoxItem>();

		public RadComboBox() : base(HtmlTextWriterTag.Select)
		{
		}

		public List<RadComboBoxItem> Items
		{
			get { return this._items; }
		}

		public RadComboBoxItem FindItemByValue(string value)
		{
			return this._items.Find(item => item.Value == value);
		}

		/// <summary>The selected item's value, or "" when none is selected.</summary>
		public string SelectedValue
		{
			get
			{
				RadComboBoxItem selected = this._items.Find(item => item.Selected);
				return selected == null ? "" : selected.Value;
			}
		}

		// the items are kept across postbacks as text, value pairs
		protected override object SaveViewState()
		{
			List<string> pairs = new List<string>();
			foreach (RadComboBoxItem item in this._items)
			{
				pairs.Add(item.Text);
				pairs.Add(item.Value);
			}
			return new Pair(base.SaveViewState(), pairs.ToArray());
		}

		protected override void LoadViewState(object savedState)
		{
			Pair state = (Pair)savedState;
			base.LoadViewState(state.First);
			string[] pairs = (string[])state.Second;
			for (int i = 0; i < pairs.Length; i += 2)
			{
				this._items.Add(new RadComboBoxItem(pairs[i], pairs[i + 1]));
			}
		}

		/// <summary>
		/// Returning false every time means the page never calls RaisePostDataChangedEvent, so this
		/// stub raises no selection-change event, unlike Telerik's combo box, which reports a
		/// changed selection after a postback.
		/// </summary>
		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			foreach (RadComboBoxItem item in this._items)
			{
				item.Selected = item.Value == postCollection[postDataKey];
			}
			return false;
		}

		public void RaisePostDataChangedEvent()
		{
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Name, this.UniqueID);
			base.AddAttributesToRender(writer);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			foreach (RadComboBoxItem item in this._items)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Value, item.Value);
				if (item.Selected)
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
				}
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				writer.WriteEncodedText(item.Text);
				writer.RenderEndTag();
			}
		}
	}

	public class ToolTipTargetControlCollection : List<string>
	{
		/// <summary>
		/// In this stub isClientId is ignored and the id is stored as given, unlike Telerik, which
		/// uses it to tell a client id from a server id that it must resolve first.
		/// </summary>
		public void Add(string targetControlId, bool isClientId)
		{
			this.Add(targetControlId);
		}
	}

	/// <summary>Renders one div with its settings as data- attributes and a span for each target, in the order added.</summary>
	public class RadToolTipManager : WebControl
	{
		private readonly ToolTipTargetControlCollection _targetControls = new ToolTipTargetControlCollection();

		public RadToolTipManager() : base(HtmlTextWriterTag.Div)
		{
			this.HideEvent = ToolTipHideEvent.Default;
		}

		public ToolTipHideEvent HideEvent { get; set; }
		public ToolTipRelativeDisplay RelativeTo { get; set; }
		public bool EnableShadow { get; set; }
		public bool AutoTooltipify { get; set; }

		public ToolTipTargetControlCollection TargetControls
		{
			get { return this._targetControls; }
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			writer.AddAttribute("data-hide-event", this.HideEvent.ToString());
			writer.AddAttribute("data-relative-to", this.RelativeTo.ToString());
			writer.AddAttribute("data-enable-shadow", this.EnableShadow.ToString());
			writer.AddAttribute("data-auto-tooltipify", this.AutoTooltipify.ToString());
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			foreach (string target in this._targetControls)
			{
				writer.AddAttribute("data-target", target);
				writer.RenderBeginTag(HtmlTextWriterTag.Span);
				writer.RenderEndTag();
			}
		}
	}
}
