/*
 * Scope node for one site: it keeps the native site pointer, opens a form view named after the
 * site, and fills its only sub-item from NativeModule.SiteStatus.
 */
using System;
using Microsoft.ManagementConsole;

namespace Bravaren.MMC
{
	public class MMCSiteNode : ScopeNode
	{
		public IntPtr m_pSiteNode;

		public MMCSiteNode(IntPtr p_pSiteNode, string p_strSiteName)
		{
			m_pSiteNode = p_pSiteNode;
			DisplayName = p_strSiteName;
			FormViewDescription pDescription = new FormViewDescription();
			pDescription.DisplayName = p_strSiteName;
			pDescription.ViewType = typeof(MMCSiteView);
			pDescription.ControlType = typeof(MMCSiteViewWnd);
			ViewDescriptions.Add(pDescription);
			UpdateStatus();
		}

		// Shows the site's state in the Status column.
		public void UpdateStatus()
		{
			SubItemDisplayNames = new string[] { NativeModule.SiteStatus(m_pSiteNode) };
		}
	}
}
