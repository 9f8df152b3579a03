/*
 * Builds ready-made HeaderStyle objects for the named template types and applies them to a Header.
 * A single shared instance is created on the first read of Instance, since the constructor is
 * private. Each template starts from a fresh HeaderStyle with its constructor defaults and
 * overrides the colours, the border line colours, the fill style and the font.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls {
 	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]public class HeaderStyleTemplate {
		static HeaderStyleTemplate m_Instance = null;
		HeaderStyleTemplate() {}
		public static HeaderStyleTemplate Instance {
			get {
				if(m_Instance == null) {
					m_Instance = new HeaderStyleTemplate();
				}
				return m_Instance;
			}
		}
		
		/// <summary>
		/// A null header is ignored. Each call assigns a new style object and fixes the height at
		/// 30, so earlier edits to the header's style are replaced.
		/// </summary>
		public void ApplyStyleTemplate(Header header, HeaderStyleTemplateType templateType) {
			if(header == null)
				return;
			header.Style = GetHeaderTemplateStyle(templateType);
			header.Height = 30;
			}
		
		/// <summary>
		/// A template type other than the three tested returns the HeaderStyle defaults unchanged.
		/// Border widths are not touched here, so they stay as the HeaderStyle constructor sets
		/// them.
		/// </summary>
		public HeaderStyle GetHeaderTemplateStyle(HeaderStyleTemplateType templateType) {
			HeaderStyle ret = new HeaderStyle(); 
			
			if(templateType == HeaderStyleTemplateType.Normal) {
				ret.BackColor = Color.FromArgb(89, 135, 214);
				ret.FadeColor = Color.FromArgb(3, 56, 147);
				ret.ForeColor = Color.White;
				ret.BorderTop.LineColor = Color.FromArgb(0, 45, 150);
				ret.FillStyle = FillStyle.Gradient;
				ret.BorderLeft.LineColor = Color.Transparent;
				ret.BorderRight.LineColor = Color.Transparent;
				ret.BorderBottom.LineColor = Color.Transparent;
				ret.BorderTop.LineStyle = HeaderLineStyle.Simple;
				ret.Font = new Font("Tahoma", 10.25F, FontStyle.Bold);
				}
			else if(templateType == HeaderStyleTemplateType.Banner3D) {
				ret.BackColor = Color.Blue;
				ret.FadeColor = Color.Blue;
				ret.ForeColor = Color.White;
				ret.BorderTop.LineColor =Color.Blue;
				ret.FillStyle = FillStyle.Gradient;
				ret.BorderLeft.LineColor = Color.Transparent;
				ret.BorderRight.LineColor = Color.Transparent;
				ret.BorderBottom.LineColor = Color.Transparent;
				ret.BorderTop.LineStyle = HeaderLineStyle.Simple;
				ret.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
				
				}
			else if(templateType == HeaderStyleTemplateType.BannerFlat) {
				ret.BackColor = Color.Blue;
				ret.FadeColor = Color.Blue;
				ret.ForeColor = Color.White;
				ret.BorderTop.LineColor =Color.Blue;
				ret.FillStyle = FillStyle.Gradient;
				ret.BorderLeft.LineColor = Color.Transparent;
				ret.BorderRight.LineColor = Color.Transparent;
				ret.BorderBottom.LineColor = Color.Transparent;
				ret.BorderTop.LineStyle = HeaderLineStyle.Simple;
				ret.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
				
				}
			
			return ret;
			}
		}
	}
