/*
 * Draws a progress bar as a custom-painted control. Each property setter stores its value and
 * invalidates the control, so the next OnPaint redraws everything from the fields. OnPaint fills
 * the background, then draws a bar whose width is Position's clamped share of the range, shaded
 * vertically with a three-point blend. It then draws the border and the rounded percentage,
 * centred over the whole client area.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace renvavan.fpgest.tools.restoredb
{
	/// <summary>
	/// Progress bar of the wait form. The filled part is Position's share of PositionMin..PositionMax,
	/// shaded from ColorBarBorder at its edges to ColorBarCenter in its middle, with the percentage
	/// written in ColorText.
	/// </summary>
	public class XpProgressBar : Control
	{
		private int position = 0;
		private int positionMin = 0;
		private int positionMax = 100;
		private Color colorBackGround = Color.White;
		private Color colorBarBorder = Color.FromArgb(224, 224, 224);
		private Color colorBarCenter = Color.DimGray;
		private Color colorText = Color.Black;

		public XpProgressBar()
		{
			// With user painting done wholly in WM_PAINT on a double buffer, OnPaint repaints
			// every pixel itself. ResizeRedraw repaints the whole control on a resize, so the bar
			// width follows the new Width.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		public int Position
		{
			get { return position; }
			// The value is not clamped here. A position outside PositionMin..PositionMax is kept
			// as set and only clamped when drawn.
			set { position = value; this.Invalidate(); }
		}

		public int PositionMin
		{
			get { return positionMin; }
			set { positionMin = value; this.Invalidate(); }
		}

		public int PositionMax
		{
			get { return positionMax; }
			set { positionMax = value; this.Invalidate(); }
		}

		public Color ColorBackGround
		{
			get { return colorBackGround; }
			set { colorBackGround = value; this.Invalidate(); }
		}

		public Color ColorBarBorder
		{
			get { return colorBarBorder; }
			set { colorBarBorder = value; this.Invalidate(); }
		}

		public Color ColorBarCenter
		{
			get { return colorBarCenter; }
			set { colorBarCenter = value; this.Invalidate(); }
		}

		public Color ColorText
		{
			get { return colorText; }
			set { colorText = value; this.Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// The rectangle is one pixel smaller in each direction because DrawRectangle covers
			// width+1 by height+1 pixels, so the border lands on the last column and row.
			Rectangle bounds = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
			using (SolidBrush back = new SolidBrush(colorBackGround))
			{
				g.FillRectangle(back, this.ClientRectangle);
			}

			// A position outside the range is drawn as an empty or a full bar.
			double share = positionMax > positionMin ? (double)(position - positionMin) / (positionMax - positionMin) : 0;
			// If PositionMax is not above PositionMin, share is 0, giving an empty bar and "0%".
			// With range 0..100, Position 150 gives 1.5, which is clamped to 1.
			share = Math.Max(0, Math.Min(1, share));
			// For a control 201 wide, bounds.Width is 200, so Position 25 of 0..100 gives a bar 50
			// pixels wide.
			int width = (int)Math.Round(bounds.Width * share);
			// LinearGradientBrush throws on an empty rectangle, so a zero-wide or zero-high bar is
			// not drawn at all.
			if (width > 0 && bounds.Height > 0)
			{
				Rectangle bar = new Rectangle(0, 0, width, bounds.Height);
				using (LinearGradientBrush brush = new LinearGradientBrush(bar, colorBarBorder, colorBarCenter, LinearGradientMode.Vertical))
				{
					Blend blend = new Blend();
					// With Vertical mode, factors 0,1,0 at 0, 0.5 and 1 give ColorBarBorder at the
					// top and bottom edges and ColorBarCenter at the middle.
					blend.Factors = new float[] { 0f, 1f, 0f };
					blend.Positions = new float[] { 0f, 0.5f, 1f };
					brush.Blend = blend;
					g.FillRectangle(brush, bar);
				}
			}

			using (Pen border = new Pen(colorBarBorder))
			{
				// The border is drawn after the bar so that the bar never covers it.
				g.DrawRectangle(border, bounds);
			}
			// The text comes from the clamped share, not from Position. A share of 0.333 shows
			// "33%", over the whole control rather than only the bar.
			TextRenderer.DrawText(g, (int)Math.Round(share * 100) + "%", this.Font, this.ClientRectangle, colorText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}
}
