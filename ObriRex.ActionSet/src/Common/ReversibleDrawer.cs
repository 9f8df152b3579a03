using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace ObriRex.ActionSet.Common {
	/// <summary>
	/// Keeps one shared record of shapes drawn with ControlPaint's reversible methods so they can
	/// all be erased later.
	/// </summary>
	internal class ReversibleDrawer {

		private struct RectangleInfo {
			public Rectangle rect;
			public Color color;
			public FrameStyle style;

			public RectangleInfo(Rectangle rect, Color color, FrameStyle style) {
				this.rect = rect;
				this.color = color;
				this.style = style;
			}
		}

		private struct LineInfo {
			public Point p1;
			public Point p2;
			public Color color;

			public LineInfo(Point p1, Point p2, Color color) {
				this.p1 = p1;
				this.p2 = p2;
				this.color = color;
			}
		}

		#region Fields

		private static ReversibleDrawer m_instance;

		/// <summary>
		/// Boxed LineInfo and RectangleInfo values, newest on top.
		/// </summary>
		private Stack m_drawingRecord;

		#endregion Fields

		#region Constructor

		private ReversibleDrawer() {
			m_drawingRecord = new Stack();
		}

		#endregion Constructor

		#region Methods

		public void DrawLine(Point p1, Point p2, Color backColor) {
			ControlPaint.DrawReversibleLine(p1, p2, backColor);
			// Pushed after drawing so RollbackDrawing can redraw the same line with the same
			// arguments.
			m_drawingRecord.Push(new LineInfo(p1,p2, backColor));
		}

		public void DrawFrame(Rectangle rect, Color backColor, FrameStyle  style) {
			ControlPaint.DrawReversibleFrame(rect, backColor, style);
			m_drawingRecord.Push(new RectangleInfo(rect, backColor, style));
		}

		public void RollbackDrawing() {
			// Reversible drawing inverts screen pixels, so repeating each call erases it; popping
			// undoes the newest first and leaves the record empty.
			while (m_drawingRecord.Count > 0) {
				Object obj = m_drawingRecord.Pop();

				if (obj is LineInfo) {
					LineInfo info = (LineInfo)obj;
					ControlPaint.DrawReversibleLine(info.p1, info.p2, info.color);
				}
				else {
					RectangleInfo info = (RectangleInfo)obj;
					ControlPaint.DrawReversibleFrame(info.rect, info.color, info.style);
				}
			}
		}

		#endregion Methods

		#region Properties

		public static ReversibleDrawer Instance {
			get {
				// Created on first read; every caller then shares the one record.
				if (m_instance == null) {
					m_instance = new ReversibleDrawer();
				}

				return m_instance;
			}
		}

		#endregion Properties
	}
}
