// Stand-in for the commercial DevExpress.XtraNavBar control library, which no registry serves:
// only the members the form uses. The control shows the active group's caption and its item
// links; clicking a link raises that item's LinkClicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
	public enum NavBarDragDrop
	{
		None,
	}

	public enum NavBarGroupStyle
	{
		Default,
		SmallIconsList,
	}

	public delegate void NavBarLinkEventHandler( object sender, NavBarLinkEventArgs e );

	public class NavBarLinkEventArgs : EventArgs
	{
		private NavBarItemLink m_Link;

		public NavBarLinkEventArgs( NavBarItemLink link )
		{
			m_Link = link;
		}

		public NavBarItemLink Link
		{
			get { return m_Link; }
		}
	}

	public class NavBarItem : Component
	{
		public bool CanDrag;
		public string Caption = "";
		public string Hint = "";
		public Image LargeImage;
		public int LargeImageIndex = -1;
		public string Name = "";
		public Image SmallImage;
		public int SmallImageIndex = -1;

		public event NavBarLinkEventHandler LinkClicked;

		internal void RaiseLinkClicked( object sender, NavBarItemLink link )
		{
			if ( LinkClicked != null )
				LinkClicked( sender, new NavBarLinkEventArgs( link ) );
		}
	}

	public class NavBarItemLink
	{
		private NavBarItem m_Item;

		public NavBarItemLink( NavBarItem item )
		{
			m_Item = item;
		}

		public NavBarItem Item
		{
			get { return m_Item; }
		}
	}

	public class NavBarGroup : Component
	{
		public string Caption = "";
		public NavBarDragDrop DragDropFlags;
		public bool Expanded;
		public NavBarGroupStyle GroupStyle;
		public string Hint = "";
		public List<NavBarItemLink> ItemLinks = new List<NavBarItemLink>();
		public Image LargeImage;
		public int LargeImageIndex = -1;
		public string Name = "";
		public bool NavigationPaneVisible;
		public int SelectedLinkIndex = -1;
		public Image SmallImage;
		public int SmallImageIndex = -1;
	}

	public class NavBarControl : Panel, ISupportInitialize
	{
		public NavBarGroup ActiveGroup;
		public bool AllowSelectedLink;
		public NavBarDragDrop DragDropFlags;
		public List<NavBarGroup> Groups = new List<NavBarGroup>();
		public Cursor HotTrackedGroupCursor;
		public List<NavBarItem> Items = new List<NavBarItem>();
		public ViewInfo.ExplorerBarViewInfoRegistrator View;

		public void BeginInit()
		{
		}

		// lays out the active group: its caption, then a link for each of its item links
		public void EndInit()
		{
			// Layout happens only here, since BeginInit does nothing. Each call clears the
			// controls and rebuilds them from ActiveGroup, so groups, items or captions changed
			// later stay unseen until EndInit runs again. The library's own control repaints such
			// changes itself and also draws the groups other than the active one.
			Controls.Clear();
			if ( ActiveGroup == null )
				return;
			Label labelCaption = new Label();
			labelCaption.Text = ActiveGroup.Caption;
			labelCaption.Font = new Font( Font, FontStyle.Bold );
			labelCaption.BackColor = SystemColors.ActiveCaption;
			labelCaption.ForeColor = SystemColors.ActiveCaptionText;
			labelCaption.TextAlign = ContentAlignment.MiddleLeft;
			labelCaption.SetBounds( 0, 0, Width, 24 );
			labelCaption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add( labelCaption );

			int nTop = 32;
			foreach ( NavBarItemLink link in ActiveGroup.ItemLinks )
			{
				LinkLabel linkLabel = new LinkLabel();
				linkLabel.Name = link.Item.Name;
				linkLabel.Text = link.Item.Caption;
				linkLabel.Tag = link;
				linkLabel.SetBounds( 12, nTop, Width - 16, 20 );
				linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler( OnLinkLabelClicked );
				Controls.Add( linkLabel );
				nTop += 24;
			}
		}

		private void OnLinkLabelClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			NavBarItemLink link = (NavBarItemLink)( (LinkLabel)sender ).Tag;
			link.Item.RaiseLinkClicked( this, link );
		}
	}
}

namespace DevExpress.XtraNavBar.ViewInfo
{
	public class ExplorerBarViewInfoRegistrator
	{
	}
}
