// Stand-in for MMC 3.0's managed SDK (Microsoft.ManagementConsole): scope nodes and the descriptions
// of their views, with only the members the Simple File Transfer snap-in uses.
using System;
using System.Collections.ObjectModel;

namespace Microsoft.ManagementConsole
{
	public class ScopeNode
	{
		public ScopeNode()
		{
			Children = new ScopeNodeCollection();
			ViewDescriptions = new ViewDescriptionCollection();
			SubItemDisplayNames = new string[0];
		}

		public string DisplayName { get; set; }

		public string[] SubItemDisplayNames { get; set; }

		public ScopeNodeCollection Children { get; private set; }

		public ViewDescriptionCollection ViewDescriptions { get; private set; }
	}

	public class ScopeNodeCollection : Collection<ScopeNode>
	{
	}

	public class ViewDescriptionCollection : Collection<ViewDescription>
	{
	}

	public abstract class ViewDescription
	{
		public string DisplayName { get; set; }

		public Type ViewType { get; set; }
	}

	public class MmcListViewDescription : ViewDescription
	{
	}

	public class MessageViewDescription : ViewDescription
	{
		public string Title { get; set; }

		public string BodyText { get; set; }
	}

	public class FormViewDescription : ViewDescription
	{
		public Type ControlType { get; set; }
	}
}
