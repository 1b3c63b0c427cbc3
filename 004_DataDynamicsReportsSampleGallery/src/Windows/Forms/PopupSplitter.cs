using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DataDynamics.Reports.SampleGallery.Windows.Forms
{
	/// <summary>
	/// Use this splitter in conjunction with a <see cref="PopupPanel"/>.
	/// </summary>
	public sealed class PopupSplitter : Control, ISupportInitialize
	{
		/// <summary>
		/// The button is 7 pixels tall and 50 wide; the control's height is pinned to the button
		/// height, so the two must stay equal.
		/// </summary>
		private const int ButtonHeight = 7;
		private const int ButtonWidth = 50;
		private const int ButtonArc = 2;
		private const int ArrowHeight = 3;
		private const int ArrowWidth = 4;

		//
		// Appearance constants
		private static readonly Color BorderColor = Color.Navy;
		/// <summary>
		/// The gradient runs from this color at the bottom to the top color, since the brush angle
		/// is 270 degrees.
		/// </summary>
		private static readonly Color ButtonBottomColor = Color.FromArgb(198, 219, 255);
		private static readonly Color ButtonTopColor = Color.FromArgb(239, 243, 255);
		private static readonly Color ArrowColor = Color.Black;

		//
		// Private values
		private bool isOpen;
		private Rectangle buttonBounds;

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="PopupSplitter"/> class.
		/// </summary>
		public PopupSplitter()
		{
			InitializeComponent();
			// Fixed width and height stop the user from resizing it like a normal splitter;
			// transparent back color lets the parent show around the button.
			SetStyle(ControlStyles.FixedWidth | ControlStyles.FixedHeight | ControlStyles.SupportsTransparentBackColor, true);
		}
		#endregion

		#region Properties override
		/// <summary>
		/// Gets or sets the background color for the control.
		/// </summary>
		/// <value></value>
		/// <returns>A <see cref="T:System.Drawing.Color"/> that represents the
		/// background color of the control. The default is the value of the
		/// <see cref="P:System.Windows.Forms.Control.DefaultBackColor"/> property.</returns>
		public override Color BackColor
		{
			// Always reports Transparent whatever was set, so only the button and border lines are
			// ever painted.
			get { return Color.Transparent; }
			set { base.BackColor = value; }
		}

		/// <summary>
		/// Gets the default size of the control.
		/// </summary>
		/// <value></value>
		/// <returns>
		/// The default <see cref="T:System.Drawing.Size"/> of the control.
		/// </returns>
		protected override Size DefaultSize
		{
			// Default height equals the button height, 7 pixels.
			get { return new Size(base.DefaultSize.Width, ButtonHeight); }
		}

		/// <summary>
		/// Performs the work of setting the specified bounds of this control.
		/// </summary>
		/// <param name="x">The new <see cref="P:System.Windows.Forms.Control.Left"/> property value of the control.</param>
		/// <param name="y">The new <see cref="P:System.Windows.Forms.Control.Top"/> property value of the control.</param>
		/// <param name="width">The new <see cref="P:System.Windows.Forms.Control.Width"/> property value of the control.</param>
		/// <param name="height">The new <see cref="P:System.Windows.Forms.Control.Height"/> property value of the control.</param>
		/// <param name="specified">A bitwise combination of the
		/// <see cref="T:System.Windows.Forms.BoundsSpecified"/> values.</param>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			// Any requested height is replaced by ButtonHeight, so layout and docking can never
			// make the control taller or shorter.
			if ((specified & BoundsSpecified.Height) > 0)
				height = ButtonHeight;
			base.SetBoundsCore(x, y, width, height, specified);
		}
		#endregion

		#region Public properties
		/// <summary>
		/// This property is normally only set programatically by the
		/// attached <see cref="PopupPanel"/> control.<br/>
		/// Gets or sets a value indicating whether this popup splitter and attached popup panel are open or closed.
		/// </summary>
		/// <value><c>true</c> if this instance is open; otherwise, <c>false</c>.</value>
		public bool IsOpen
		{
			get { return isOpen; }
			set
			{
				// Repaint so the arrow flips and the open-state border appears or disappears.
				isOpen = value;
				Invalidate();
			}
		}
		#endregion

		#region Event handling
		/// <summary>
		/// Raise the Click event only when the click lands on the button.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClick(EventArgs e)
		{
			// The Click event carries no position, so the current mouse position is read and
			// mapped to client coordinates.
			Point cursorPosition = PointToClient(Control.MousePosition);
			if (buttonBounds.Contains(cursorPosition))
				base.OnClick(e);
		}

		/// <summary>
		/// Provide a visual indication that the control is clickable.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// The hand cursor shows only over the button; the rest of the strip shows the default
			// cursor.
			if (buttonBounds.Contains(e.Location))
				Cursor = Cursors.Hand;
			else
				Cursor = Cursors.Default;
		}

		/// <summary>
		/// Keep the button centred when the width changes.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSizeChanged(EventArgs e)
		{
			CalculateButtonPosition();
			base.OnSizeChanged(e);
		}

		/// <summary>
		/// Paint the control.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle clipRectangle = e.ClipRectangle;
			// The border lies on row 0, so it is drawn only when the invalidated area includes the
			// top edge.
			if (clipRectangle.Top == 0)
				DrawBorder(e);
			if (e.ClipRectangle.IntersectsWith(buttonBounds))
				DrawButton(e);
			
			base.OnPaint(e);
		}

		/// <summary>
		/// Draw the border around the control.
		/// </summary>
		/// <param name="pe"></param>
		private void DrawBorder(PaintEventArgs pe)
		{
			// The top border is drawn only while open, leaving a gap where the button sits.
			if (IsOpen)
			{
				using (Pen pen = new Pen(BorderColor, 1.0F))
				{
					pe.Graphics.DrawLine(pen, 0, 0, buttonBounds.Left, 0);
					pe.Graphics.DrawLine(pen, buttonBounds.Right, 0, ClientRectangle.Right, 0);
				}
			}
		}

		/// <summary>
		/// Draw the control.
		/// </summary>
		/// <param name="pe"></param>
		private void DrawButton(PaintEventArgs pe)
		{
			Rectangle rect = buttonBounds;
			// Shrink by one so the bottom edge of the outline falls inside the control rather than
			// on the row just past it.
			rect.Height -= 1;

			//
			// Draw the filled button shape
			using (GraphicsPath path = new GraphicsPath())
			{
				// The outline is open at the top: left side, rounded bottom-left corner, bottom,
				// rounded bottom-right corner, right side.
				path.AddLine(new Point(rect.Left, rect.Top), new Point(rect.Left, rect.Bottom - ButtonArc));
				path.AddArc(rect.Left, rect.Bottom - ButtonArc, ButtonArc, ButtonArc, 180, -90);
				path.AddLine(new Point(rect.Left + ButtonArc, rect.Bottom), new Point(rect.Right - ButtonArc, rect.Bottom));
				path.AddArc(rect.Right - ButtonArc, rect.Bottom - ButtonArc, ButtonArc, ButtonArc, 90, -90);
				path.AddLine(new Point(rect.Right, rect.Bottom - ButtonArc), new Point(rect.Right, rect.Top));

				using (Brush brush = new LinearGradientBrush(rect, ButtonBottomColor, ButtonTopColor, 270))
					pe.Graphics.FillPath(brush, path);

				//
				// Draw the button border
				using (Pen pen = new Pen(BorderColor, 1.0F))
				{
					pe.Graphics.DrawPath(pen, path);
				}
			}

			// Draw the arrow
			DrawArrow(pe);
		}

		/// <summary>
		/// Draw the arrow on the control.
		/// </summary>
		/// <param name="pe"></param>
		private void DrawArrow(PaintEventArgs pe)
		{
			Rectangle rect = buttonBounds;
			rect.Height -= 1;

			// Centers the arrow vertically; with height 6 and arrow height 3, arrowTop = top + 1
			// and arrowBottom = top + 4.
			int arrowTop = rect.Top + (rect.Height - ArrowHeight) / 2;
			int arrowBottom = arrowTop + ArrowHeight;
			// Offset that centers the arrow horizontally in the button: 50 / 2 - 4 / 2 = 23.
			const int HalfWayPoint = ButtonWidth / 2 - ArrowWidth / 2;

			int startX = HalfWayPoint;
			startX += buttonBounds.Left;
			int rightX = startX + ArrowWidth;
			int middleX = startX + ArrowWidth / 2;

			int middleY, outsideY;
			// Open points the arrow up (apex at the top); closed points it down.
			if (IsOpen)
			{
				middleY = arrowTop;
				outsideY = arrowBottom;
			}
			else
			{
				middleY = arrowBottom;
				outsideY = arrowTop;
			}

			Point[] arrowLines =
				{
					new Point(startX, outsideY),
					new Point(middleX, middleY),
					new Point(rightX, outsideY),
				};

			using (Pen pen = new Pen(ArrowColor, 1f))
			{
				pe.Graphics.DrawLines(pen, arrowLines);
			}
		}
		#endregion

		/// <summary>
		/// Performs the work of calculating where to draw the control.
		/// </summary>
		private void CalculateButtonPosition()
		{
			// Centers the button horizontally; a 200-pixel-wide control gives Left = 75. It is
			// worked out in EndInit and again on every size change.
			buttonBounds = new Rectangle((ClientRectangle.Width - ButtonWidth) / 2, 0, ButtonWidth, ButtonHeight);
		}

		#region ISupportInitialize Members
		/// <summary>
		/// Signals the object that initialization is starting.
		/// </summary>
		void ISupportInitialize.BeginInit()
		{
			// Docked to the top while initialization begins, so the designer cannot place it
			// elsewhere.
			Dock = DockStyle.Top;
		}

		/// <summary>
		/// Signals the object that initialization is complete.
		/// </summary>
		void ISupportInitialize.EndInit()
		{
			CalculateButtonPosition();
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
