/*
 * Builds HeaderStyle objects for three template types and can apply one to a Header, which also
 * fixes its height at 30. A single instance is created on first access through Instance. Each
 * request returns a new style object, and template types other than the three get a
 * default-constructed HeaderStyle.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{
	[Serializable, DesignTimeVisible(false), ToolboxItem(false)]
	public class HeaderStyleTemplate
	{
		private static HeaderStyleTemplate m_Instance;

		private HeaderStyleTemplate()
		{
		}

		public static HeaderStyleTemplate Instance
		{
			get
			{
				// Created lazily; the private constructor makes this the only way to obtain an
				// instance.
				if(m_Instance == null) 
				{
					m_Instance = new HeaderStyleTemplate();
				}

				return m_Instance ;
			}
		}

		public void ApplyStyleTemplate(Header header, HeaderStyleTemplateType templateType)
		{ 
			// A null header is ignored without error.
			if(header == null) return ;
			// Each header receives its own new style object; the height of 30 is set whatever
			// template is chosen.
			header.Style = GetHeaderTemplateStyle(templateType) ;
			header.Height = 30 ;
		}

		public HeaderStyle GetHeaderTemplateStyle(HeaderStyleTemplateType templateType)
		{
			// Callers may change the returned style without affecting headers that received
			// earlier ones.
			HeaderStyle _style = new HeaderStyle();
			if(templateType == HeaderStyleTemplateType.PCDefault)
			{
				_style.BackColor = Color.FromArgb(89, 135, 214) ;
				_style.FadeColor = Color.FromArgb(3, 56, 147) ;
				_style.ForeColor = Color.White ;
				_style.BorderTop.LineColor = Color.FromArgb(0, 45, 150) ;
				_style.FillStyle = FillStyle.VerticalFading ;
				// Side and bottom borders are transparent, so only the simple top border line is
				// drawn.
				_style.BorderLeft.LineColor = Color.Transparent ;
				_style.BorderRight.LineColor = Color.Transparent ;
				_style.BorderBottom.LineColor = Color.Transparent ;
				_style.BorderTop.LineStyle = HeaderLineStyle.Simple ;

				_style.Font = new System.Drawing.Font("Tahoma", 10.25f, System.Drawing.FontStyle.Bold) ;
			}
			else if(templateType == HeaderStyleTemplateType.Banner3D)
			{
				// Back and fade colors are both blue, so the vertical fade renders as a solid
				// fill; BannerFlat below sets identical values, with a smaller regular font than
				// PCDefault's bold 10.25 pt.
				_style.BackColor = Color.Blue;
				_style.FadeColor = Color.Blue ;
				_style.ForeColor = Color.White ;
				_style.BorderTop.LineColor = Color.Blue ;
				_style.FillStyle = FillStyle.VerticalFading ;
				_style.BorderLeft.LineColor = Color.Transparent ;
				_style.BorderRight.LineColor = Color.Transparent ;
				_style.BorderBottom.LineColor = Color.Transparent ;
				_style.BorderTop.LineStyle = HeaderLineStyle.Simple ;

				_style.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular) ;
			}
			else if(templateType == HeaderStyleTemplateType.BannerFlat)
			{
				_style.BackColor = Color.Blue;
				_style.FadeColor = Color.Blue ;
				_style.ForeColor = Color.White ;
				_style.BorderTop.LineColor = Color.Blue ;
				_style.FillStyle = FillStyle.VerticalFading ;
				_style.BorderLeft.LineColor = Color.Transparent ;
				_style.BorderRight.LineColor = Color.Transparent ;
				_style.BorderBottom.LineColor = Color.Transparent ;
				_style.BorderTop.LineStyle = HeaderLineStyle.Simple ;

				_style.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular) ;
			}

			return _style ;
		}
	}
}
