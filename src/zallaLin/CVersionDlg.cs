/*
 * Shows an about box whose labels are filled on load. The text comes from values the caller sets
 * through write-only properties before showing the form, together with the product version.
 */
using System;
using System.Windows.Forms;

namespace zallaLin
{
	public partial class CVersionDlg : Form
	{
		private int		m_LeftPos = -1;
		private int		m_TopPos  = -1;
		private string	m_ProgTitle = "";
		private string	m_ProgName  = "";
		private string	m_Nendo     = "2007";
		private string	m_PassVersion = "";

		public int LeftPos
		{
			set { m_LeftPos = value; }
		}
		public int TopPos
		{
			set { m_TopPos = value; }
		}
		public string ProgTitle
		{
			set { m_ProgTitle = value; }
		}
		public string ProgName
		{
			set { m_ProgName = value; }
		}
		public string Nendo
		{
			set { m_Nendo = value; }
		}
		public string PassVersion
		{
			set { m_PassVersion = value;}
		}
		public CVersionDlg()
		{
			InitializeComponent();
		}

		private void btOK_Click( object sender, EventArgs e )
		{
			this.Close();
		}

		private void CVersionDlg_Load(object sender, EventArgs e)
		{
			laProgTitle.Text = string.Format( "{0} ",m_ProgTitle);

			Version version = new Version(Application.ProductVersion);
			laVersion.Text = string.Format( "{4} Version: {0:d}.{1:d2}.{2:d} {3}", 
				version.Major, version.Minor, version.Build, version.Revision, m_ProgName );
			if ( m_PassVersion != "" ) {
				laCPassWordVersion.Text = string.Format( "PassWord Version: {0}", m_PassVersion );
			} else {
				laCPassWordVersion.Text = "";
			}
			laCopyright.Text = string.Format( "Copyright (C) {0} Elvadex Zenvero", m_Nendo );

			// Both coordinates start at -1, so the form moves only when the caller has set each
			// one to zero or more; otherwise it keeps its default position.
			if (m_LeftPos >= 0 && m_TopPos >= 0)
			{
				this.Left = m_LeftPos;
				this.Top  = m_TopPos;
			}
		}
	}
}
