/*
 * Draws a panel with a rounded or square border, an optional vertical gradient fill and one line
 * of caption text, all by hand in its Paint handler. The outline is inset by Margin on each side.
 * Caption setters repaint at once. Color, radius, pen width and fill setters take effect on the
 * next repaint. When AllowHover is on, mouse enter and leave flip a flag so the fill repaints as
 * flat Gainsboro while the pointer is over the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Controls
{
	public class ToasterBorder : UserControl
	{
		private int _radius = 8;
		private string _description = String.Empty;
		private String _descriptionLong = String.Empty;
		private float _penWidth = 1.5f;
		private bool _fill = false;
		/// <summary>
		/// Set only by the mouse handlers. It switches the fill between the gradient and the flat
		/// hover color.
		/// </summary>
		private bool _isHovering = false;
		/// <summary>
		/// Only gates setting the hover flag on mouse enter; mouse leave clears the flag
		/// regardless.
		/// </summary>
		private bool _allowHover = false;
		private Color _startGradient = Color.Gainsboro;
		private Color _endGradient = Color.Silver;
		private Color _borderColor = Color.FromArgb(222, 222, 222);
		private IContainer components;

		public Color BorderColor
		{
			get
			{
				return _borderColor;
			}
			set
			{
				_borderColor = value;
			}
		}

		public Color StartGradient
		{
			get
			{
				return _startGradient;
			}
			set
			{
				_startGradient = value;
			}
		}

		public Color EndGradient
		{
			get
			{
				return _endGradient;
			}
			set
			{
				_endGradient = value;
			}
		}

		public float PenWidth
		{
			get
			{
				return _penWidth;
			}
			set
			{
				_penWidth = value;
			}
		}

		public bool AllowHover
		{
			get
			{
				return _allowHover;
			}
			set
			{
				_allowHover = value;
			}
		}

		public bool Fill
		{
			get
			{
				return _fill;
			}
			set
			{
				_fill = value;
			}
		}

		public int Radius
		{
			get
			{
				return _radius;
			}
			set
			{
				_radius = value;
			}
		}

		public String Description
		{
			get
			{
				return _description;
			}
			set
			{
				_description = value;
				Refresh();
			}
		}

		/// <summary>
		/// Write-only. Its text is drawn directly after Description with no separator.
		/// </summary>
		public String DescriptionLong
		{
			set
			{
				_descriptionLong = value;
				Refresh();
			}
		}

		public ToasterBorder()
		{
			InitializeComponent();
			this.Paint += new PaintEventHandler(this.ToasterBorder_Paint);
			// ResizeRedraw repaints on every size change, because the path is rebuilt from Width
			// and Height. Double buffering with all painting in WM_PAINT avoids flicker from the
			// erase-then-draw sequence.
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.ContainerControl, true);
		}

		internal void ToasterBorder_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			float fWidthAdjustment = _penWidth;
			Pen DrawOutline = new Pen(base.ForeColor, fWidthAdjustment);
			GraphicsPath drawPath = new GraphicsPath();
			// Each corner arc sits in a 2*Radius square flush with the margins, and AddArc joins
			// consecutive arcs with straight edges. For example, with Radius 8, Width 100 and
			// Margin.Right 3, the top-right square starts at x = 100 - 3 - 16 = 81.
			if (Radius > 0)
			{
				drawPath.AddArc(new Rectangle(Margin.Left, Margin.Top, _radius * 2, _radius * 2), 180, 90);
				drawPath.AddArc(new Rectangle(Width - Margin.Right - _radius * 2, Margin.Top, _radius * 2, _radius * 2), 270, 90);
				drawPath.AddArc(new Rectangle(Width - Margin.Right - _radius * 2, Height - Margin.Bottom - _radius * 2, _radius * 2, _radius * 2), 0, 90);
				drawPath.AddArc(new Rectangle(Margin.Left, Height - Margin.Bottom - _radius * 2, _radius * 2, _radius * 2), 90, 90);
			}
			else
			{
				drawPath.AddLine(Margin.Left, Margin.Top, Width - Margin.Right, Margin.Top);
				drawPath.AddLine(Width - Margin.Right, Margin.Top, Width - Margin.Right, Height - Margin.Bottom);
				drawPath.AddLine(Width - Margin.Right, Height - Margin.Bottom, Margin.Left, Height - Margin.Bottom);
				drawPath.AddLine(Margin.Left, Height - Margin.Bottom, Margin.Left, Margin.Top);
			}
			drawPath.CloseFigure();
			Brush brushFill;
			if (_fill)
			{
				// Gradient runs top to bottom over the full control height, not the margin-inset
				// path.
				if (!_isHovering)
				{
					brushFill = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), _startGradient, _endGradient);
				}
				else
				{
					brushFill = new SolidBrush(Color.Gainsboro);
				}
				if (!_isHovering)
				{
					e.Graphics.FillPath(brushFill, drawPath);
				}
				else
				{
					e.Graphics.FillPath(brushFill, drawPath);
				}
				brushFill.Dispose();
			}
			// Widen turns the outline into a band PenWidth thick, and filling that band draws the
			// border. As a result the border takes BorderColor, and the pen's ForeColor never
			// shows.
			drawPath.Widen(DrawOutline);
			brushFill = new SolidBrush(BorderColor);
			e.Graphics.FillPath(brushFill, drawPath);
			brushFill.Dispose();
			brushFill = new SolidBrush(base.ForeColor);
			StringFormat format = new StringFormat();
			format.Trimming = StringTrimming.EllipsisCharacter;
			// PadRight(1) only affects an empty Description, turning "" into " ", so "" plus "abc"
			// draws " abc" while "Hi" plus "abc" draws "Hiabc". The layout box is one font line
			// high and Width - 13 wide, so longer text is cut with an ellipsis.
			e.Graphics.DrawString(_description.PadRight(1, ' ') + _descriptionLong, this.Font, brushFill, new RectangleF(new PointF(8f, 6f), new Size(Width - 13, Font.Height)), format);
			brushFill.Dispose();
			format.Dispose();
			drawPath.Dispose();
			DrawOutline.Dispose();
		}

		private void ToasterBorder_MouseEnter(object sender, System.EventArgs e)
		{
			if (_allowHover)
			{
				_isHovering = true;
				this.Refresh();
			}
		}

		private void ToasterBorder_MouseLeave(object sender, System.EventArgs e)
		{
			_isHovering = false;
			this.Refresh();
		}

		#region
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Name = "ToasterBorder";
			this.MouseLeave += new System.EventHandler(this.ToasterBorder_MouseLeave);
			this.MouseEnter += new System.EventHandler(this.ToasterBorder_MouseEnter);
			this.ResumeLayout(false);
		}
		#endregion
	}

}
