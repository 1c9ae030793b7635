// Stand-in for DNN's DotNetNuke.Web.dll: its wrappers of the Telerik controls that the module uses.
namespace DotNetNuke.Web.UI.WebControls
{
	public class DnnComboBox : Telerik.Web.UI.RadComboBox
	{
	}

	public class DnnToolTipManager : Telerik.Web.UI.RadToolTipManager
	{
	}
}
