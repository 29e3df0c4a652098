/*
 * Draws a progress bar entirely by hand on a WinForms control. Each setter stores its value and
 * calls Repaint, which invalidates the control so that OnPaint redraws all of it. OnPaint turns
 * Value into a fraction of the Minimum to Maximum range and then paints in a fixed order:
 * background, filled part, grid lines, label and border, so each later layer covers the earlier
 * ones. The background and the filled part share GetBrush, which builds a solid, hatch, gradient
 * or texture brush from whichever set of settings it is given. DrawProgress may resize the filled
 * rectangle to whole blocks, and DrawLabel uses that adjusted rectangle to split two-colour text
 * at the edge of the fill. Rotated, outlined and shadowed labels are first drawn into a bitmap and
 * then rotated and placed by DrawImage.
 */
namespace ExtControls
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing.Drawing2D;
	using System.Drawing.Design;

	/// <summary>
	/// This control is a extended version of the System.Windows.Forms.ProgressBar.
	/// </summary>
	[ ToolboxBitmap( typeof( ExtProgressBar ) ) ] 
	public class ExtProgressBar : System.Windows.Forms.Control
	{
		#region private members and constructor
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Amount that PerformStep adds to the value. Its setter checks nothing, so a negative step
		/// makes PerformStep lower the value.
		/// </summary>
		private int										iStep						= 10;
		/// <summary>
		/// Upper end of the range. The Maximum setter keeps it at 0 or above and pulls iValue down
		/// to it when needed.
		/// </summary>
		private int										iMaximum				= 100;
		/// <summary>
		/// Holds the last Dock assigned through this class's Dock property. That getter returns
		/// this field rather than base.Dock.
		/// </summary>
		private System.Windows.Forms.DockStyle			dock;
		/// <summary>
		/// Standard draws the fill as separate blocks and Smooth draws it as one rectangle.
		/// DrawProgress reads it.
		/// </summary>
		private ExtProgressBar.BarStyle						sProgressStyle;
		/// <summary>
		/// Chooses the kind of brush GetBrush builds for the filled part. The next field does the
		/// same for the background.
		/// </summary>
		private ExtProgressBar.ColorStyle						sProgressColorStyle;
		private ExtProgressBar.ColorStyle						sBackgroundColorStyle;
		
		/// <summary>
		/// Bar colours. A solid fill uses only the first. Hatch uses the first as foreground and
		/// the second as background. Gradient runs from the first to the second.
		/// </summary>
		private Color									clrBarFirst				= Color.LightBlue;
		private Color									clrBarSecond			= Color.Blue;
		/// <summary>
		/// Background colours, with the same roles as the two bar colours above. Their defaults
		/// follow the system Control colours.
		/// </summary>
		private Color									clrBackFirst			= SystemColors.Control;
		private Color									clrBackSecond			= SystemColors.ControlDark;
		/// <summary>
		/// clrFontIn colours text over the fill, every Normal label, the inside of Outline text and
		/// the DropShadow text. clrFontOut colours DuoColor text outside the fill, the Outline
		/// stroke and the DropShadow shadow.
		/// </summary>
		private Color									clrFontIn				= Color.White;
		private Color									clrFontOut				= Color.Black;	
		
		/// <summary>
		/// Block size along the bar in pixels for Standard scrolling. Each block takes BlockWidth
		/// plus GapWidth of length, so the defaults step every 22 pixels.
		/// </summary>
		private int										iBlockWidth				= 20;
		private int										iGapWidth				= 2;
		
		/// <summary>
		/// Number of digits after the decimal point in the percentage that fills {0} of the label.
		/// </summary>
		private int										iDecimals				= 0;
		/// <summary>
		/// Current value. Every writer in this class caps it at iMaximum, but none raises it to
		/// iMinimum.
		/// </summary>
		private int										iValue					= 0;
		private int										iMinimum				= 0;
		
		/// <summary>
		/// Gradient directions for the bar and the background. Only a Gradient colour style reads
		/// them.
		/// </summary>
		private System.Drawing.Drawing2D.LinearGradientMode		sLinearGradientStyle	= System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
		private System.Drawing.Drawing2D.LinearGradientMode		sBackgroundLinearGradientStyle	= System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
		/// <summary>
		/// Hatch patterns for the bar and the background. Only a Hatch colour style reads them.
		/// </summary>
		private System.Drawing.Drawing2D.HatchStyle				sHatchStyle				= System.Drawing.Drawing2D.HatchStyle.Cross;
		private System.Drawing.Drawing2D.HatchStyle				sBackgroundHatchStyle	= System.Drawing.Drawing2D.HatchStyle.Cross;
		/// <summary>
		/// Texture images for the bar and the background. When one is null, GetBrush falls back to
		/// a solid brush of the first colour.
		/// </summary>
		private System.Drawing.Image								imgProgress				= null;
		private System.Drawing.Image								imgBackground			= null;
		/// <summary>
		/// Tiled repeats the image at its own size. Stretched scales one copy over the whole
		/// control.
		/// </summary>
		private ExtProgressBar.ImageDrawStyle						imgStyle				= ImageDrawStyle.Tiled;
		private ExtProgressBar.ImageDrawStyle						imgBackgroundStyle		= ImageDrawStyle.Tiled;
		/// <summary>
		/// Gradient shape focus and scale, stored as fractions from 0 to 1. The public ShapeFocus
		/// and ShapeScale properties show them as whole numbers from 0 to 100.
		/// </summary>
		private float									flBarSigmaFocus			= 0.5f;
		private float									flBarSigmaScale			= 1.0f;
		private float									flBackSigmaFocus		= 0.5f;
		private float									flBackSigmaScale		= 1.0f;
		/// <summary>
		/// Direction picks the end of the bar the fill grows from. The two shape fields choose an
		/// optional blend curve for a Gradient brush.
		/// </summary>
		private BarDirection							stDirection				= BarDirection.Normal;
		private GradientShape							backShape				= GradientShape.None;
		private GradientShape							barShape				= GradientShape.None;
		/// <summary>
		/// Chooses the border Draw3DBorder paints. Any value but None also moves the grid lines one
		/// pixel inward.
		/// </summary>
		private System.Windows.Forms.BorderStyle		borderStyle				= System.Windows.Forms.BorderStyle.Fixed3D;
		//Extra values
		private string									strLabel				= "{0}";
		/// <summary>
		/// Switches for the horizontal grid line and for the two sets of vertical lines. Both are
		/// off by default.
		/// </summary>
		private bool									bDrawHorizontalGridLines	= false;
		private bool									bDrawVerticalGridLines	= false;
		/// <summary>
		/// Pen colours for the minor, major and horizontal grid lines.
		/// </summary>
		private Color									clrGridMinor			= Color.Black;
		private Color									clrGridMajor			= Color.Black;
		private Color									clrGridHorizontal		= Color.Black;
		/// <summary>
		/// Pen widths for the grid lines, in the Graphics' current units.
		/// </summary>
		private float									fGridMinorLine			= 1.0f;
		private float									fGridMajorLine			= 1.0f;
		private float									fGridHorizontal			= 1.0f;
		/// <summary>
		/// Spacing of the minor and major vertical lines as a percentage of the control width. A
		/// step of 5 puts a line every 5% of Width.
		/// </summary>
		private int										iMinorLineStep			= 5;
		private int										iMajorLineStep			= 25;
		/// <summary>
		/// Where each set of lines sits vertically: against the top, centred, or against the
		/// bottom.
		/// </summary>
		private Alignment								stMinorAlignment		= Alignment.Middle;
		private Alignment								stMajorAlignment		= Alignment.Middle;
		private Alignment								stHorizontalAlignment	= Alignment.Middle;
		/// <summary>
		/// Length of the minor and major vertical lines as a percentage of the control height.
		/// </summary>
		private int										iMinorLineHeight		= 25;
		private int										iMajorLineHeight		= 50;
		//Extra text alignment
		private BarOrientation							stOrientation			= BarOrientation.Horizontal;
		/// <summary>
		/// Label alignment on each axis. The Custom value takes the matching coordinate from
		/// ptLocation.
		/// </summary>
		private VertAlignment							stTextAlign				= VertAlignment.Middle;
		private HorAlignment							stHorTextAlign			= HorAlignment.Center;
		/// <summary>
		/// Chooses which of the four label drawing paths DrawLabel takes.
		/// </summary>
		private TextStyle								stTextStyle				= TextStyle.Normal;
		/// <summary>
		/// Label corner in pixels. Only an axis whose alignment is Custom reads it, and X and Y are
		/// read separately.
		/// </summary>
		private Point									ptLocation				= new Point();
		/// <summary>
		/// Label rotation in degrees, kept in the range 0 up to 360 by the Angle setter. Any
		/// nonzero value sends plain text through a bitmap.
		/// </summary>
		private float									fAngle					= 0;

        /// <summary>
        /// UserPaint together with AllPaintingInWmPaint makes OnPaint the painter for the whole
        /// control. DoubleBuffer builds each frame off screen before showing it, which avoids
        /// flicker when Value changes quickly.
        /// </summary>
        public ExtProgressBar()
		{
            // Sets the default name and the 100 by 23 size before the paint styles are switched
            // on. The size matches the DefaultValue on Size.
            InitializeComponent();
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint |
                System.Windows.Forms.ControlStyles.SupportsTransparentBackColor | 
                System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                System.Windows.Forms.ControlStyles.DoubleBuffer
                , true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
			{
                components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            this.Name = "ExtProgressBar";
            this.Size = new System.Drawing.Size(100, 23);
		}
		#endregion 

		#region public properties
		/// <summary>
		/// Negative values throw ArgumentException. Zero is allowed; with Minimum also 0, OnPaint
		/// treats the range as empty and draws no fill.
		/// </summary>
		[ Description( "The upper bound of the range this ProgressBar is working with" ), DefaultValue( 100 ), Editor( "int", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public int Maximum
		{
			get
			{
				return this.iMaximum;
			}
			set
			{
				if( value < 0 )
				{
					throw new ArgumentException( string.Format( "'{0}' is not a valid value for 'maximum'. 'maximum' must be greater than or equal to 0.", value ) );
				}
				this.iMaximum = value;
				// A Value above the new Maximum comes down to it, as the Value setter stores it.
				if(this.iValue > value)
					this.iValue = value;
				this.Repaint();
			}
		}

		/// <summary>
		/// Rejects only negative values. It neither compares the new value with Maximum nor moves
		/// Value.
		/// </summary>
		[ Description( "The lower bound of the range this ProgressBar is working with" ), DefaultValue( 0 ), Editor( "int", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public int Minimum
		{
			get
			{
				return this.iMinimum;
			}
			set
			{
				if( value < 0)
				{
					throw new ArgumentException( string.Format( "'{0}' is not a valid value for 'minimum'. 'minimum' must be greater than or equal to 0.", value ) );
				}
				this.iMinimum = value;
				this.Repaint();
			}
		}
		
		/// <summary>
		/// The setter does not repaint because nothing drawn depends on Step directly. Step is read
		/// only when PerformStep runs, and PerformStep repaints.
		/// </summary>
		[ Description( "The amount to increment the current value of the control by when the Step() method is called" ), DefaultValue( 10 ), Editor( "int", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public int Step
		{
			get
			{
				return this.iStep;
			}
			set
			{
				this.iStep = value;
			}
		}
	
		/// <summary>
		/// Only the upper bound is enforced. With Maximum 100, setting 150 stores 100, while any
		/// smaller number, including one below Minimum, is kept as given.
		/// </summary>
		[ Description( "The current value for the ProgressBar, in the range specified by the minimum and maximum properties."), DefaultValue( 0 ), Editor( "int", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public int Value
		{
			get
			{
				return this.iValue;
			}
			set
			{
				if(value > this.Maximum)
				{
					this.iValue = this.Maximum;
				}
				else
				{
					this.iValue = value;
				}
				this.Repaint();
			}
		}

		/// <summary>
		/// Hides Control.Font so that a change also calls Repaint. The label is measured and drawn
		/// with this font in every text style.
		/// </summary>
		[ Description("Gets or sets the font of the text displayed by the control"), Editor( "Font", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		[Category("Label")]
		public new Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
				this.Repaint();
			}
		}

		/// <summary>
		/// Hides Control.Size so that a designer change repaints at once. A Resize also repaints
		/// through OnResize.
		/// </summary>
		[ Description("The size of the control in pixels"), DefaultValue( typeof( Size ), "100, 23" ), Editor( "Size", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				base.Size = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Hides Control.Location and adds a Repaint after the move.
		/// </summary>
		[ Description( "The position of the top-left corner of the control with respect to its container." ), Editor( "Point", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public new Point Location
		{
			get
			{
				return base.Location;
			}
			set
			{
				base.Location = value;
				this.Repaint();
			}
		}
		
		/// <summary>
		/// Writes both the field and base.Dock, so docking still takes effect. The getter reads the
		/// field, and only this setter writes it.
		/// </summary>
		public new DockStyle Dock
		{
			get
			{
				return dock;
			}
			set
			{
				this.dock = value;
				base.Dock = value;
				this.Repaint();
			}
		}

		#region Blocked properties
		/// <summary>
		/// The properties in this region only forward to the base control, and Browsable(false)
		/// hides them from the designer's property grid. OnPaint paints over the base background
		/// with DrawBackground's own brush, and the label colours come from FontColor1 and
		/// FontColor2.
		/// </summary>
		[Browsable(false )]
		public override bool AllowDrop
		{
			get
			{
				return base.AllowDrop;
			}
			set
			{
				base.AllowDrop = value;
			}
		}
		[ Browsable(false) ]
		public new Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}
		[ Browsable(false) ]
		public new System.Drawing.Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}
		[ Browsable(false) ]
		public new bool CausesValidation
		{
			get
			{
				return base.CausesValidation;
			}
			set
			{
				base.CausesValidation = value;
			}
		}
		[ Browsable(false) ]
		public new Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}
		[ Browsable(false) ]
		public new System.Windows.Forms.ImeMode ImeMode
		{
			get
			{
				return base.ImeMode;
			}
			set
			{
				base.ImeMode = value;
			}
		}
		[ Browsable(false) ]
		public new RightToLeft RightToLeft
		{
			get
			{
				return base.RightToLeft;
			}
			set
			{
				base.RightToLeft = value;
			}
		}
		[ Browsable(false) ]
		public new bool TabStop
		{
			get
			{
				return base.TabStop;
			}
			set
			{
				base.TabStop = value;
			}
		}
		/// <summary>
		/// The text on the bar comes from Label, which OnPaint formats. This Text is only forwarded
		/// to the base control.
		/// </summary>
		[ Browsable(false) ]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}
		#endregion

		#region Set new properties
		/// <summary>
		/// Besides choosing the border that Draw3DBorder paints last, any style but None shifts
		/// grid lines inward by the 1-pixel width of Pens.White so that they stay off the border.
		/// </summary>
		[ Category("Appearance") ]
		[ Description("Whether to show the progress inside the bar.") , Editor( "BorderStyle" , typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( typeof( System.Windows.Forms.BorderStyle ), "Fixed3D" ) ]
		public System.Windows.Forms.BorderStyle BorderStyle
		{
			set
			{
				this.borderStyle = value;
				this.Repaint();
			}
			get
			{
				return this.borderStyle;
			}
		}
		/// <summary>
		/// Standard draws the fill as blocks of BlockWidth separated by GapWidth, and Smooth draws
		/// one rectangle. DrawProgress also skips blocks when BarColoring is Image.
		/// </summary>
		[ Description( "The style of the ProgressBar." ), Editor( "BarStyle", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( ExtProgressBar.BarStyle.Standard ) ]
		[Category("Appearance" )]
		public ExtProgressBar.BarStyle Scrolling
		{
			get
			{
				return this.sProgressStyle;
			}
			set
			{
				this.sProgressStyle = value;
				this.Repaint();
			}
		}

		//Extended options;
		[ Description( "The amount of decimals." ) , DefaultValue( 0 ), Editor( "int", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public int Decimals
		{
			get
			{
				return this.iDecimals;
			}
			set
			{
				// Sets how many zeros follow the point in the percent format built in OnPaint. For
				// example, 2 gives "0.00%", so a fraction of 0.256 shows as 25.60%.
				this.iDecimals = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// The only colour for Normal, the hatch foreground for Hatch, the gradient start for
		/// Gradient, and the fallback when Image colouring has no BackImage.
		/// </summary>
		[ Description( "The background color of the bar." ) , DefaultValue( typeof( Color ), "Control" ), Editor( "Color", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		[Category("Appearance - Background")]
		public Color BackColor1
		{
			get
			{
				return this.clrBackFirst;
			}
			set
			{
				this.clrBackFirst = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Read only by the Hatch and Gradient colour styles: it is the hatch background or the
		/// gradient end.
		/// </summary>
		[ Description( "The second background color of the bar in case the ColorStyle is gradient." ) , DefaultValue( typeof( Color ), "ControlDark" ), Editor( "Color", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		[Category("Appearance - Background")]
		public Color BackColor2
		{
			get
			{
				return this.clrBackSecond;
			}
			set
			{
				this.clrBackSecond = value;
				this.Repaint();
			}
		}

		/// <summary>
		/// Fill colour for Normal, hatch foreground, gradient start, and the fallback when Image
		/// colouring has no BarImage.
		/// </summary>
		[ Description( "The color of the bar." ), Editor( "Color", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( typeof( Color ), "LightBlue" ) ]
		[Category("Appearance - Progress Indicator")]
		public Color BarColor1
		{
			get
			{
				return this.clrBarFirst;
			}
			set
			{
				this.clrBarFirst = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Hatch background or gradient end for the filled part. Normal and Image colouring do not
		/// read it.
		/// </summary>
		[ Description( "The second color of the bar in case the ColorStyle is gradient." ) , DefaultValue( typeof( Color ), "Blue" ), Editor( "Color", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		[Category("Appearance - Progress Indicator")]
		public Color BarColor2
		{
			get
			{
				return this.clrBarSecond;
			}
			set
			{
				this.clrBarSecond = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Length of one block in pixels, measured along the bar. It is a height when Orientation
		/// is Vertical.
		/// </summary>
		[ Description( "The width of a block in the bar if the Scrolling property is set to Standard." ) , DefaultValue( 20 ), Editor( "int", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		[Category("Appearance" )]
		public int BlockWidth
		{
			get
			{
				return this.iBlockWidth;
			}
			set
			{
				this.iBlockWidth = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Pixels left unfilled between neighbouring blocks. The block count in DrawProgress also
		/// adds it to the fill length before dividing.
		/// </summary>
		[ Description( "The width of the gap between the blocks in the bar." ), DefaultValue( 2 ), Editor( "int", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		[Category("Appearance" )]
		public int GapWidth
		{
			get
			{
				return this.iGapWidth;
			}
			set
			{
				this.iGapWidth = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Colours a Normal label, the part of a DuoColor label over the fill, the inside of
		/// Outline text and the DropShadow text.
		/// </summary>
		[ Description( "The text color inside the progress indicator." ) , DefaultValue( typeof( Color ), "White" ), Editor( "Color", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		[Category("Label")]
		public Color FontColor1
		{
			get
			{
				return this.clrFontIn;
			}
			set
			{
				this.clrFontIn = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Colours the part of a DuoColor label outside the fill, the Outline stroke and the
		/// DropShadow shadow. When it equals FontColor1, DuoColor draws only once, just as Normal
		/// does.
		/// </summary>
		[ Description( "The text color outside the progress indicator." ) , DefaultValue( typeof( Color ), "black" ), Editor( "Color", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		[Category("Label")]
		public Color FontColor2
		{
			get
			{
				return this.clrFontOut;
			}
			set
			{
				this.clrFontOut = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Image colouring draws the filled part as a single rectangle even when Scrolling is
		/// Standard.
		/// </summary>
		[ Description( "The colorstyle of the progress indicator." ), Editor( "ColorStyle", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( ExtProgressBar.ColorStyle.Normal ) ]
		[Category("Appearance - Progress Indicator")]
		public ExtProgressBar.ColorStyle BarColoring
		{
			get
			{
				return this.sProgressColorStyle;
			}
			set
			{
				this.sProgressColorStyle = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Picks how DrawBackground fills the whole control before anything else is drawn.
		/// </summary>
		[ Category("Appearance - Background") ]
		[ Description( "The colorstyle of the background." ), Editor( "ColorStyle", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( ExtProgressBar.ColorStyle.Normal ) ]
		public ExtProgressBar.ColorStyle BackColoring
		{
			get
			{
				return this.sBackgroundColorStyle;
			}
			set
			{
				this.sBackgroundColorStyle = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// The pattern is drawn in BarColor1 on a BarColor2 ground.
		/// </summary>
		[ Description( "The hatchstyle of the progress indicator if the Coloring property is set to hatch." ), Editor( "HatchStyle", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( System.Drawing.Drawing2D.HatchStyle.Cross ) ]
		[Category("Appearance - Progress Indicator") ]
		public System.Drawing.Drawing2D.HatchStyle BarHatchStyle
		{
			get
			{
				return this.sHatchStyle;
			}
			set
			{
				this.sHatchStyle = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// The pattern is drawn in BackColor1 on a BackColor2 ground.
		/// </summary>
		[ Category("Appearance - Background") ]
		[ Description( "The hatchstyle of the background if the Coloring property is set to hatch." ), Editor( "HatchStyle", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( System.Drawing.Drawing2D.HatchStyle.Cross ) ]
		public System.Drawing.Drawing2D.HatchStyle BackHatchStyle
		{
			get
			{
				return this.sBackgroundHatchStyle;
			}
			set
			{
				this.sBackgroundHatchStyle = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// The gradient is laid across the whole client area, so the filled part shows only the
		/// stretch of colour under it.
		/// </summary>
		[ Description( "The gradient mode of the progress indicator if the Coloring property is set to gradient." ) , Editor( "LinearGradientMode", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( System.Drawing.Drawing2D.LinearGradientMode.Horizontal ) ]
		[Category("Appearance - Progress Indicator") ]
		public System.Drawing.Drawing2D.LinearGradientMode BarGradientStyle
		{
			get
			{
				return this.sLinearGradientStyle;
			}
			set
			{
				this.sLinearGradientStyle = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Direction of the background gradient across the whole client area.
		/// </summary>
		[ Category("Appearance - Background") ]
		[ Description( "The gradient mode of the background if the Coloring property is set to gradient." ), Editor( "LinearGradientMode", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( System.Drawing.Drawing2D.LinearGradientMode.Horizontal ) ]
		public System.Drawing.Drawing2D.LinearGradientMode BackGradientStyle
		{
			get
			{
				return this.sBackgroundLinearGradientStyle;
			}
			set
			{
				this.sBackgroundLinearGradientStyle = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// A null image falls back to a solid BarColor1 fill.
		/// </summary>
		[Category("Appearance - Progress Indicator") ]
		[ Description( "The image of the progress indicator if the Coloring property is set to Image." ), Editor( "Image", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( (string)null ) ]
		public System.Drawing.Image BarImage
		{
			get
			{
				return this.imgProgress;
			}
			set
			{
				this.imgProgress = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// A null image falls back to a solid BackColor1 fill.
		/// </summary>
		[ Category("Appearance - Background") ]
		[ Description( "The background image of the progress indicator if the Coloring property is set to Image." ), Editor( "Image", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( (string)null ) ]
		public System.Drawing.Image BackImage
		{
			get
			{
				return this.imgBackground;
			}
			set
			{
				this.imgBackground = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Stretched scales the texture so that one copy covers the whole control. Tiled repeats it
		/// at its own size from the origin.
		/// </summary>
		[ Category("Appearance - Background") ]
		[ Description( "The style of the image of the progress indicator if the Coloring property is set to Image." ), Editor( "ImageDrawStyle" , typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( typeof( ExtProgressBar.ImageDrawStyle ), "Tiled" ) ]
		public ExtProgressBar.ImageDrawStyle BackImageStyle
		{
			get
			{
				return this.imgBackgroundStyle;
			}
			set
			{
				this.imgBackgroundStyle = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Same choice as BackImageStyle, for the texture of the filled part.
		/// </summary>
		[ Category("Appearance - Progress Indicator") ]
		[ Description( "The style of the image of the progress indicator if the Coloring property is set to Image." ), Editor( "ImageDrawStyle" , typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( typeof( ExtProgressBar.ImageDrawStyle ), "Tiled" ) ]
		public ExtProgressBar.ImageDrawStyle BarImageStyle
		{
			get
			{
				return this.imgStyle;
			}
			set
			{
				this.imgStyle = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Reverse fills from the right of a horizontal bar or the bottom of a vertical one. The
		/// DuoColor label clip follows the same choice.
		/// </summary>
		[Description( "The direction of the progress indicator." ), Category("Appearance" ), DefaultValue( BarDirection.Normal ), Editor( "BarDirection", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public BarDirection Direction
		{
			get
			{
				return this.stDirection;
			}
			set
			{
				this.stDirection = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// SigmaBell and Triangular reshape the blend of a Gradient brush. None keeps the plain
		/// linear blend.
		/// </summary>
		[ Description( "The shape of the progress indicator if the colloring property is set to Gradient." ), Category("Appearance - Progress Indicator"), DefaultValue( GradientShape.None ), Editor( "GradientShape", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public GradientShape BarGradientShape
		{
			get
			{
				return this.barShape;
			}
			set
			{
				this.barShape = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Same choice as BarGradientShape, for the background gradient.
		/// </summary>
		[ Description( "The shape of the background if the colloring property is set to Gradient." ), Category("Appearance - Background"), DefaultValue( GradientShape.None ), Editor( "GradientShape", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public GradientShape BackGradientShape
		{
			get
			{
				return this.backShape;
			}
			set
			{
				this.backShape = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Out-of-range values are clamped, not rejected: -5 stores 0 and 150 stores 1. The getter
		/// converts back with Convert.ToInt32, which rounds to the nearest integer, so a stored
		/// fraction a hair below a whole percentage still reads back as that percentage.
		/// </summary>
		[ Description( "A value between 0 and 100 which set the focus of the shape of the background if the colloring property is set to Gradient and the gradientshape is set." ), Category("Appearance - Background"), DefaultValue( 50 ), Editor( "int", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public int BackShapeFocus
		{
			get
			{
				return Convert.ToInt32( this.flBackSigmaFocus * 100 );
			}
			set
			{
				if( value < 0 )
					this.flBackSigmaFocus = 0;
				else if( value > 100 )
					this.flBackSigmaFocus = 1;
				else
					this.flBackSigmaFocus = value / 100f;
				this.Repaint();
			}
		}
		/// <summary>
		/// Same clamping and rounding as BackShapeFocus. GetBrush passes the stored fraction as the
		/// blend's scale.
		/// </summary>
		[ Description( "A value between 0 and 100 which set the scale of the shape of the background if the colloring property is set to Gradient and the gradientshape is set." ), Category("Appearance - Background"), DefaultValue( 100 ), Editor( "int", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public int BackShapeScale
		{
			get
			{
				return Convert.ToInt32( this.flBackSigmaScale * 100 );
			}
			set
			{
				if( value < 0 )
					this.flBackSigmaScale = 0;
				else if( value > 100 )
					this.flBackSigmaScale = 1;
				else
					this.flBackSigmaScale = value / 100f;
				this.Repaint();
			}
		}
		/// <summary>
		/// Same clamping and rounding as BackShapeFocus, for the filled part's focus.
		/// </summary>
		[ Description( "A value between 0 and 100 which set the focus of the shape of the progress indicator if the colloring property is set to Gradient and the gradientshape is set." ), Category("Appearance - Progress Indicator"), DefaultValue( 50 ), Editor( "int", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public int BarShapeFocus
		{
			get
			{
				return Convert.ToInt32( this.flBarSigmaFocus * 100 );
			}
			set
			{
				if( value < 0 )
					this.flBarSigmaFocus = 0;
				else if( value > 100 )
					this.flBarSigmaFocus = 1;
				else
					this.flBarSigmaFocus = value / 100f;
				this.Repaint();
			}
		}
		/// <summary>
		/// Same clamping and rounding as BackShapeFocus, for the filled part's scale.
		/// </summary>
		[ Category("Appearance - Progress Indicator"), Description( "A value between 0 and 100 which set the scale of the shape of the progress indicator if the colloring property is set to Gradient and the gradientshape is set." ), Editor( "int", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( 100 ) ]
		public int BarShapeScale
		{
			get
			{
				return Convert.ToInt32( this.flBarSigmaScale * 100 );
			}
			set
			{
				if( value < 0 )
					this.flBarSigmaScale = 0;
				else if( value > 100 )
					this.flBarSigmaScale = 1;
				else
					this.flBarSigmaScale = value / 100f;
				this.Repaint();
			}
		}
		/// <summary>
		/// OnPaint formats this with four arguments: {0} is the percentage text, {1} Value, {2}
		/// Minimum and {3} Maximum. For example, "{1} of {3}" with Value 25 and Maximum 100 shows
		/// "25 of 100". An empty string draws no label.
		/// </summary>
		[ Description( "The label which will be printed inside the progressbar. {0} will be substituted by the value or percentage." ), Category("Label" ), DefaultValue( "{0}" ), Editor( "string", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public string Label
		{
			get
			{
				return this.strLabel;
			}
			set
			{
				this.strLabel = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Draws a single line across the full width, placed by AlignmentHorizontalLine.
		/// </summary>
		[ Description( "Draw the horizontal grid line" ), Category("Appearance - GridLines"), DefaultValue( false ), Editor( "bool", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public bool DrawHorizontalGrid
		{
			get
			{
				return this.bDrawHorizontalGridLines;
			}
			set
			{
				this.bDrawHorizontalGridLines = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Draws two sets of vertical tick lines, minor first and then major.
		/// </summary>
		[ Description( "Draw the vertical grid line" ), Category("Appearance - GridLines"), DefaultValue( false ), Editor( "bool", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public bool DrawVerticalGrid
		{
			get
			{
				return this.bDrawVerticalGridLines;
			}
			set
			{
				this.bDrawVerticalGridLines = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Pen colour of the single horizontal line.
		/// </summary>
		[ Description( "The color of the horizontal gridline." ), Category("Appearance - GridLines"), Editor( "Color", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( typeof( Color ), "Black" ) ]
		public Color ColorHorizontalGrid
		{
			get
			{
				return this.clrGridHorizontal;
			}
			set
			{
				this.clrGridHorizontal = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Pen colour of the minor tick set.
		/// </summary>
		[ Description( "The color of the minor vertical gridlines." ), Category("Appearance - GridLines"), Editor( "Color", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( typeof( Color ), "Black" ) ]
		public Color ColorMinorVerticalGrid
		{
			get
			{
				return this.clrGridMinor;
			}
			set
			{
				this.clrGridMinor = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Pen colour of the major tick set, which is drawn after the minor one and covers it where
		/// the two coincide.
		/// </summary>
		[ Description( "The color of the major vertical gridlines." ), Category("Appearance - GridLines"), Editor( "Color", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( typeof( Color ), "Black" ) ]
		public Color ColorMajorVerticalGrid
		{
			get
			{
				return this.clrGridMajor;
			}
			set
			{
				this.clrGridMajor = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Pen width of the horizontal line.
		/// </summary>
		[ Description( "The width of the horizontal gridline." ), Category("Appearance - GridLines"), Editor( "float", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( 1.0f ) ]
		public float WidthHorizontalGrid
		{
			get
			{
				return this.fGridHorizontal;
			}
			set
			{
				this.fGridHorizontal = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Pen width of the minor ticks. At the right edge, a tick is also moved left by this width
		/// so that it stays inside.
		/// </summary>
		[ Description( "The width of the minor vertical gridlines." ), Category("Appearance - GridLines"), Editor( "float", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( 1.0f ) ]
		public float WidthMinorVerticalGrid
		{
			get
			{
				return this.fGridMinorLine;
			}
			set
			{
				this.fGridMinorLine = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Pen width of the major ticks. It has the same effect at the right edge as the minor
		/// width.
		/// </summary>
		[ Description( "The width of the major vertical gridlines." ), Category("Appearance - GridLines"), Editor( "float", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( 1.0f ) ]
		public float WidthMajorVerticalGrid
		{
			get
			{
				return this.fGridMajorLine;
			}
			set
			{
				this.fGridMajorLine = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Throws outside 0 to 100. Zero is allowed and draws no minor lines.
		/// </summary>
		[ Description( "The space between minor vertical lines in percentages." ), Category("Appearance - GridLines"), Editor( "int", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( 5 ) ]
		public int MinorLineStep
		{
			get
			{
				return this.iMinorLineStep;
			}
			set
			{
				if(value < 0 || value > 100)
				{
					throw new ArgumentException( "Percentage values cannot exceed 100 or be lower then 0."  );
				}
				this.iMinorLineStep = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Throws outside 0 to 100. With the default 25, a 200-pixel control gets major lines at 0,
		/// 50, 100, 150 and 200.
		/// </summary>
		[ Description( "The space between major vertical lines in percentages." ), Category("Appearance - GridLines"), Editor( "int", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( 25 ) ]
		public int MajorLineStep
		{
			get
			{
				return this.iMajorLineStep;
			}
			set
			{
				if(value < 0 || value > 100)
				{
					throw new ArgumentException( "Percentage values cannot exceed 100 or be lower then 0."  );
				}
				this.iMajorLineStep = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Top, Middle or Bottom of the control for the minor ticks, with the border inset taken
		/// into account.
		/// </summary>
		[ Description( "The alignment of the minor vertical lines." ), Category("Appearance - GridLines"), Editor( "Alignment", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( Alignment.Middle ) ]
		public Alignment AlignmentMinorLines
		{
			get
			{
				return this.stMinorAlignment;
			}
			set
			{
				this.stMinorAlignment = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Placement of the major ticks, worked out the same way as the minor ones.
		/// </summary>
		[ Description( "The alignment of the major vertical lines." ), Category("Appearance - GridLines"), Editor( "Alignment", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( Alignment.Middle ) ]
		public Alignment AlignmentMajorLines
		{
			get
			{
				return this.stMajorAlignment;
			}
			set
			{
				this.stMajorAlignment = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Placement of the single horizontal line.
		/// </summary>
		[ Description( "The alignment of the horizontal lines." ), Category("Appearance - GridLines"), Editor( "Alignment", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( Alignment.Middle ) ]
		public Alignment AlignmentHorizontalLine
		{
			get
			{
				return this.stHorizontalAlignment;
			}
			set
			{
				this.stHorizontalAlignment = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Not range-checked. It is read as a percentage of Height, so a value over 100 gives lines
		/// longer than the control.
		/// </summary>
		[ Description( "The height of the minor vertical lines in percentages." ), Category("Appearance - GridLines"), Editor( "int", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( 25 ) ]
		public int MinorLineHeight
		{
			get
			{
				return this.iMinorLineHeight;
			}
			set
			{
				this.iMinorLineHeight = value;
				this.Repaint();
			}
		}
		[ Description( "The height of the major vertical lines in percentages." ), Category("Appearance - GridLines"), Editor( "int", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( 50 ) ]
		public int MajorLineHeight
		{
			get
			{
				return this.iMajorLineHeight;
			}
			set
			{
				this.iMajorLineHeight = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Chooses the axis the fill grows along, the axis blocks are laid on, and the axis of the
		/// DuoColor split.
		/// </summary>
		[ Description( "The orientation of the bar." ), Category("Appearance" ), Editor( "BarOrientation", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( BarOrientation.Horizontal ) ]
		public BarOrientation Orientation
		{
			get
			{
				return this.stOrientation;
			}
			set
			{
				this.stOrientation = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Custom takes the Y of TextLocation. The other values place the label against the whole
		/// control, not the filled part.
		/// </summary>
		[ Description( "The vertical alignment of the label." ) , Category("Label"), Editor( "VertAlignment", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( VertAlignment.Middle ) ]
		public VertAlignment VerticalAlignment
		{
			get
			{
				return this.stTextAlign; 
			}
			set
			{
				this.stTextAlign = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Custom takes the X of TextLocation.
		/// </summary>
		[ Description( "The horizontal alignment of the label." ) , Category("Label"), Editor( "HorAlignment", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( HorAlignment.Center ) ]
		public HorAlignment HorizontalAlignment
		{
			get
			{
				return this.stHorTextAlign; 
			}
			set
			{
				this.stHorTextAlign = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Normal and DuoColor draw straight onto the control, while Outline and DropShadow first
		/// build a bitmap.
		/// </summary>
		[ Description( "The style of the label." ), Category("Label"), Editor( "TextStyle", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( TextStyle.Normal ) ]
		public TextStyle Style
		{
			get
			{
				return this.stTextStyle;
			}
			set
			{
				this.stTextStyle = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Top-left corner in control pixels for Custom alignment. When the label goes through
		/// DrawImage, this is the corner of the rotated bitmap.
		/// </summary>
		[ Description( "The location of the label if the alignment is set to custom." ), Category("Label"), Editor( "Point", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( typeof( Point ), "0, 0" ) ]
		public Point TextLocation
		{
			get
			{
				return this.ptLocation;
			}
			set
			{
				this.ptLocation = value;
				this.Repaint();
			}
		}
		/// <summary>
		/// The value is normalised into the range 0 up to 360: 450 becomes 90, and -90 stays -90
		/// after the remainder and then gains 360 to become 270. DrawImage rotates clockwise on
		/// screen by this many degrees.
		/// </summary>
		[ Description( "The angle of the label." ), Category("Label"), Editor( "float", typeof( System.Drawing.Design.UITypeEditor ) ), DefaultValue( 0f ) ]
		public float Angle
		{
			get
			{
				return this.fAngle;
			}
			set
			{
				value %= 360;
				if(value < 0) value += 360;
				this.fAngle = value;
				this.Repaint();
			}
		}
		#endregion 
		#endregion

		#region overridden 
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// The whole bar scales with the size, so all of it is painted again.
			this.Repaint();
		}

		protected override void OnPaint( System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint (e);
			float flValue;
			// A range of zero width would divide by zero, so the fill is treated as empty. For
			// example, Minimum 20, Maximum 120 and Value 45 give (45 - 20) / 100 = 0.25.
			if(this.iMaximum != this.iMinimum)
				flValue = (float)(this.iValue - this.iMinimum) / (float)(this.iMaximum - this.iMinimum);
			else
				flValue = 0;
			Graphics g = e.Graphics;
			// Starts as the full client area. After the axis shrink and DrawProgress it describes
			// the filled part, which DrawLabel needs for the DuoColor clip.
			RectangleF clientRect = this.ClientRectangle;
			// The background goes first so that the fill, grid and text all paint over it.
			this.DrawBackground( g );
			// Only the length along the bar's axis shrinks to the filled fraction. The other
			// dimension keeps the control's size.
			if(this.stOrientation == BarOrientation.Vertical)
				clientRect.Height = this.Height * flValue;
			else
				clientRect.Width = this.Width * flValue;
			// Passed by ref because DrawProgress moves it to the far end for Reverse and resizes
			// it to whole blocks in Standard style.
			DrawProgress(g, ref clientRect);
			
			// The grid comes after the fill so that lines show over both filled and empty parts.
			this.DrawGrid( g );

			if(this.strLabel.Length > 0)
			{
				// Builds a percent format with iDecimals zeros; the % specifier multiplies by 100,
				// so a fraction of 0.25 with 1 decimal becomes "25.0%".
				string strText = flValue.ToString( "0." + new string( '0' , this.iDecimals ) + "%" );
				strText = string.Format( strLabel , strText , this.Value , this.Minimum , this.Maximum );
				DrawLabel(g, clientRect, strText );
			}

			// The border is drawn last so that no fill, line or text covers it.
			this.Draw3DBorder(g);
		}
		#endregion 

		#region private methods
		/// <summary>
		/// Invalidate only marks the control as needing paint, so several setters in a row normally
		/// lead to a single OnPaint.
		/// </summary>
		private void Repaint()
		{
			this.Invalidate();
		}

		/// <summary>
		/// Fixed3D draws the top and left edges in ControlDark and the bottom and right edges in
		/// ControlLightLight, giving a sunken look. FixedSingle uses ControlDark on all four edges.
		/// </summary>
		private void Draw3DBorder( Graphics g )
		{
			if(borderStyle == BorderStyle.None)
				return;
			// Pens.White is 1 pixel wide, so this gives 1. The right and bottom edges sit at Width
			// - 1 and Height - 1 so that they fall inside the control.
			int width = (int)Pens.White.Width;
			Pen p, p2;
			if(borderStyle == BorderStyle.Fixed3D)
			{
				p = new Pen( SystemColors.ControlDark , width );
				p2 = new Pen( SystemColors.ControlLightLight , width );
			}
			else
			{
				p = p2 = new Pen( SystemColors.ControlDark , width );
			}

			g.DrawLine( p , new 
				Point( 
				ClientRectangle.Left , 
				ClientRectangle.Top 
				) ,new 
				Point( 
				ClientRectangle.Width - width , 
				ClientRectangle.Top 
				) );
			g.DrawLine( p , new 
				Point( 
				ClientRectangle.Left , 
				ClientRectangle.Top 
				) ,new 
				Point( 
				ClientRectangle.Left , 
				ClientRectangle.Height - width 
				) );

			g.DrawLine( p2 , new 
				Point( 
				ClientRectangle.Left , 
				ClientRectangle.Height - width 
				) ,new 
				Point( 
				ClientRectangle.Width - width, 
				ClientRectangle.Height - width 
				) );
			g.DrawLine( p2 , new 
				Point( 
				ClientRectangle.Width - width , 
				ClientRectangle.Top  
				) ,new 
				Point( 
				ClientRectangle.Width - width , 
				ClientRectangle.Height - width 
				) );
			// p and p2 may be the same pen; disposing it twice is harmless.
			p.Dispose();
			p2.Dispose();
		}

		/// <summary>
		/// VisibleClipBounds is the area being repainted. Even when only part of the control
		/// repaints, a gradient still lines up because GetBrush ties it to ClientRectangle.
		/// </summary>
		private void DrawBackground(Graphics g)
		{
			using( Brush brush = GetBrush( g , this.sBackgroundColorStyle, this.sBackgroundLinearGradientStyle, this.clrBackFirst, this.clrBackSecond, this.imgBackground, this.imgBackgroundStyle, this.sBackgroundHatchStyle , this.backShape , this.flBackSigmaFocus, this.flBackSigmaScale) )
			{
				g.FillRectangle( brush , g.VisibleClipBounds );
			}
		}

		/// <summary>
		/// Returns the top-left corner for a block of the given size inside the whole control. For
		/// example, Height 23, a 13-pixel-high text block and Middle alignment give Y = 5.
		/// </summary>
		private PointF CalculatePosition(Graphics g, SizeF size)
		{
			PointF point = new PointF();
			switch(this.stTextAlign)
			{
				case VertAlignment.Top :
					point.Y = 0;
					break;
				case VertAlignment.Bottom:
					// A block taller than the control gives a negative Y, so it sticks out above
					// the top. The same holds for Right and X.
					point.Y = this.Height - size.Height;
					break;
				case VertAlignment.Middle:
					point.Y = ( this.Height - size.Height ) / 2;
					break;
				case VertAlignment.Custom:
					point.Y =  this.ptLocation.Y;
					break;
			}
			switch(this.stHorTextAlign)
			{
				case HorAlignment.Left:
					point.X = 0;
					break;
				case HorAlignment.Right:
					point.X = this.Width - size.Width;
					break;
				case HorAlignment.Center:
					point.X = ( this.Width - size.Width ) / 2;
					break;
				case HorAlignment.Custom:
					point.X = this.ptLocation.X;
					break;
			}
			return point;
		}

		/// <summary>
		/// Rotates imgOriginal clockwise by Angle into a new bitmap just large enough to hold it,
		/// then draws that bitmap where CalculatePosition puts the rotated size. The incoming point
		/// is replaced, and size is the unrotated content size that the whole source image is
		/// fitted to.
		/// </summary>
		public void DrawImage(Graphics g, Image imgOriginal, SizeF size , PointF point )
		{
			//moeten we de skew helemaal zelf uitrekenen ??!!!!
			//eerst alle shit omrekenen
			double teta = this.fAngle * (Math.PI/ 180);
			while(teta < 0) teta += Math.PI * 2;
			
			//http://www.renderly.com/help/tutorials/tutSkewing.html
			double c1Length , c2Length , c3Length , c4Length;

			//zoals met de tekening op het website:
			double rotate90 = Math.PI / 2;

			// In the first and third quarter turns, the rotated box is W|cos| + H|sin| wide and
			// W|sin| + H|cos| high. The other branch renames the four products so that c1 + c4 and
			// c2 + c3 keep that meaning. For example, 40x10 at 30 degrees gives c1 34.6, c2 20, c3
			// 8.7 and c4 5, so a box of 39.6 by 28.7.
			if(( teta >= 0 && teta < rotate90 )|| ( teta >= Math.PI && teta < Math.PI + rotate90 ))
			{
				//calculate corner 1 -> corner 3
				//		     or corner 3 -> corner 1
				c1Length = Math.Abs( Math.Cos( teta ) * size.Width );
				c2Length = Math.Abs( Math.Sin( teta ) * size.Width );
				
				c3Length = Math.Abs( Math.Cos( teta ) * size.Height );
				c4Length = Math.Abs( Math.Sin( teta ) * size.Height );
				
				//calculate corner 2 -> corner 4
				//				or corner 4 -> corner 2
			}
			else
			{
				//calculate corner 1 -> corner 3
				//		     or corner 3 -> corner 1
				c1Length = Math.Abs( Math.Sin( teta ) * size.Height );
				c2Length = Math.Abs( Math.Cos( teta ) * size.Height );
				
				
				c3Length = Math.Abs( Math.Sin( teta ) * size.Width );
				c4Length = Math.Abs( Math.Cos( teta ) * size.Width );

				//calculate corner 2 -> corner 4
				//				or corner 4 -> corner 2
			}
			
			double hLength = c1Length + c4Length;
			double vLength = c3Length + c2Length;
			
			//We moeten rekening houden met die anti-alias die we hebben gedaan op de string, 
			//de grootte op - Math.Ceiling, daardoor veroorzaakt het proedukt soms scheve randen..
			hLength = Math.Ceiling(hLength);
			// Rounding up makes the bitmap hold every partly covered pixel, so 39.6 by 28.7
			// becomes 40 by 29.
			vLength = Math.Ceiling(vLength);

			using(Bitmap imgDest = new Bitmap( (int) hLength , (int) vLength ) )
			{
				using(Graphics gfxDest = Graphics.FromImage( imgDest ) )
				{
					Point[] points;
					// DrawImage with three points maps the image's upper-left, upper-right and
					// lower-left corners onto them, and the fourth corner follows. From 0 to 90
					// degrees the upper-left sits on the top edge at x = c4 and the upper-right on
					// the right edge at y = c2. Each later quarter turn moves these corners one
					// edge further round.
					if(teta >= 0 && teta < rotate90)
					{
						points = new Point[]{ 
												new Point( (int)c4Length , 0 ) , 
												new Point( imgDest.Width , (int)c2Length ) , 
												new Point( 0 , (int)c3Length ) 
											};
					}
					else if (teta >= rotate90 && teta < Math.PI)
					{
						points = new Point[]{
												new Point( imgDest.Width , (int)c2Length ),
												new Point( (int)c1Length , imgDest.Height ),
												new Point( (int)c4Length , 0 ) 
											};
					}
					else if (teta >= Math.PI && teta < Math.PI + rotate90)
					{
						points = new Point[]{
												new Point( (int)c1Length , imgDest.Height ),
												new Point( 0 , (int)c3Length ),
												new Point( imgDest.Width , (int)c2Length ) 
											};
					}
					else
					{
						points = new Point[]{
												new Point( 0 , (int)c3Length ),
												new Point( (int)c4Length , 0 ),
												new Point( (int)c1Length , imgDest.Height ) 
											};
					}
					gfxDest.DrawImage( imgOriginal , points );
				}
				//Calculate string position
				point = this.CalculatePosition( g , new SizeF( imgDest.Width , imgDest.Height ) );

				g.DrawImage( imgDest , point );
			}
		}
		/// <summary>
		/// With Angle 0 the text is drawn straight onto the control at point. Any other angle first
		/// draws it with anti-aliasing at the origin of a bitmap of the measured size, then hands
		/// that bitmap to DrawImage to rotate and place it.
		/// </summary>
		private void DrawString(Graphics g , SizeF size , PointF point , string strValue , Brush brush )
		{
			if(this.fAngle != 0)
			{
				using(Bitmap imgDest = new Bitmap( (int) Math.Ceiling( size.Width ) , (int) Math.Ceiling( size.Height ) ) )
				{
					using(Graphics gfxDest = Graphics.FromImage( imgDest ) )
					{
						gfxDest.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
						gfxDest.DrawString( strValue , this.Font , brush , 0 , 0 , StringFormat.GenericTypographic );
					}
					DrawImage( g , imgDest , size , point );
				}
			}
			else
			{
				g.DrawString( strValue , this.Font , brush , point , StringFormat.GenericTypographic );
			}
		}

		private void DrawLabel(Graphics g, RectangleF clientRect , string strValue)
		{
			// Outline measures in points rather than pixels. The page unit is set to Pixel again
			// just before the outlined bitmap is drawn.
			if(this.stTextStyle == TextStyle.Outline)	//alle methodes
				g.PageUnit = GraphicsUnit.Point;
			
			// Wrapping at the longer side keeps text on one line in a vertical bar, where the
			// width alone would be narrow.
			int iWrapWidth = this.Width > this.Height ? this.Width : this.Height;

			SizeF size = g.MeasureString( strValue , this.Font , iWrapWidth , StringFormat.GenericTypographic );
			PointF point = this.CalculatePosition( g , size );
			// This brush belongs to DrawLabel: the DuoColor pass swaps it, and the last line
			// disposes whichever brush is current.
			Brush brush = new SolidBrush( this.clrFontIn );
			// Normal and DuoColor draw straight onto the control, up to twice. Each pass runs
			// inside a graphics container, so EndContainer undoes the clip set for that pass.
			if(this.stTextStyle == TextStyle.Normal || this.stTextStyle == TextStyle.DuoColor)
			{
				//draw first half
				GraphicsContainer gcont = g.BeginContainer();
				//draw second half
				if(this.stTextStyle == TextStyle.DuoColor && this.clrFontIn != this.clrFontOut)
				{
					// The first pass is clipped to the filled part. For a horizontal Smooth bar
					// 200 wide at 25%, the clip covers x from 0 to 50, or from 150 to 200 when
					// Direction is Reverse.
					if(this.stOrientation == BarOrientation.Horizontal)
					{
						if(this.stDirection == BarDirection.Reverse)
						{
							g.Clip = new Region( new RectangleF( this.Width - clientRect.Width, 0 , clientRect.Width, this.Height ) );
						}
						else
						{
							g.Clip = new Region( new RectangleF( 0, 0 , clientRect.Width, this.Height ) );
						}
					}
					else
					{
						if(this.stDirection == BarDirection.Reverse)
						{
							g.Clip = new Region( new RectangleF( 0, this.Height - clientRect.Height , this.Width, clientRect.Height ) );
						}
						else
						{
							g.Clip = new Region( new RectangleF( 0, 0 , this.Width, clientRect.Height ) );
						}
					}
				}
				DrawString( g , size , point , strValue , brush );
				g.EndContainer(gcont);

				// Only DuoColor with two different colours reaches the second pass, which clips to
				// the unfilled remainder and draws the same text again.
				if(this.stTextStyle != TextStyle.Normal && this.clrFontIn != this.clrFontOut)
				{
					gcont = g.BeginContainer();
					if(this.stOrientation == BarOrientation.Horizontal)
					{
						if(this.stDirection == BarDirection.Reverse)
						{
							g.Clip = new Region( new RectangleF( 0, 0 , this.Width - clientRect.Width , this.Height ) );
						}
						else
						{
							g.Clip = new Region( new RectangleF( clientRect.Width, 0 , this.Width - clientRect.Width , this.Height ) );
						}
					}
					else
					{
						if(this.stDirection == BarDirection.Reverse)
						{
							g.Clip = new Region( new RectangleF( 0 , 0 , this.Width , this.Height - clientRect.Height ) );
						}
						else
						{
							g.Clip = new Region( new RectangleF( 0 , clientRect.Height , this.Width , this.Height - clientRect.Height ) );
						}
					}

					// Swaps to the outside colour for the second pass. The first brush is disposed
					// before it is replaced.
					brush.Dispose();
					brush = new SolidBrush(this.clrFontOut);
					DrawString( g , size , point , strValue , brush );
					g.EndContainer(gcont);
				}
			}
			else if(this.stTextStyle == TextStyle.Outline)
			{
				//zie http://www.codeproject.com/csharp/gdiplus101.asp -> Text Outline

				//Maak n bitmap met het resultaant erin en plak dit vervolgens
				using( Bitmap srcBmp = new Bitmap( (int) Math.Ceiling( size.Width ) , (int) Math.Ceiling( size.Height ) ) )
				{
					// Outline turns the glyphs into a path at the font's size, fills it with
					// FontColor1 and strokes it with a FontColor2 pen, all on a bitmap of the
					// measured size. DrawImage then places that bitmap, rotated if Angle is set.
					using( Graphics srcGfx = Graphics.FromImage( srcBmp ) )
					{
						srcGfx.SmoothingMode = SmoothingMode.AntiAlias;
						srcGfx.CompositingQuality = CompositingQuality.HighQuality;
						using(GraphicsPath gp = new GraphicsPath() )
						{
							//Before we can use the 
							//FillPath and DrawPath methods, we have to add the 
							//text to the GraphicsPath object.
							gp.AddString( strValue , this.Font.FontFamily , 0 , this.Font.Size , new Point( 0 , 0 ) , StringFormat.GenericTypographic );
							srcGfx.FillPath( brush , gp );
							// The stroke width grows with the text, at one fortieth of its
							// measured width, so text 80 wide gets a 2-unit outline.
							using(Pen borderPen = new Pen( clrFontOut , size.Width / 40 ) )
							{
								srcGfx.DrawPath( borderPen , gp );
							}
						}
						// Set back to Pixel so that DrawImage and CalculatePosition work in
						// control pixels again.
						g.PageUnit = GraphicsUnit.Pixel;
						this.DrawImage( g , srcBmp , size , point );
					}
				}
			}
			else if(this.stTextStyle == TextStyle.DropShadow)
			{
				//maak eerst n bitmap met daarin uw mooie dropschaduw en dan 
				//wat transparency bij de uiteindelijke bitmap
				//mischien later ook maar is alleen voor wide characters..
				//http://www.codeproject.com/csharp/dropshadow.asp?df=100&forumid=35716&exp=0&select=915163

				//shadowbitmap
				//De helft uwer grootte
				int iShadowWidth = (int) Math.Ceiling( size.Width / 4 );
				int iShadowHeight = (int) Math.Ceiling( size.Height / 4 );

				// The source bitmap is wider and taller than the text by a quarter of its size,
				// which leaves room for the shifted shadow. For example, text 80x20 gives a 20x5
				// shadow bitmap and a 100x25 source bitmap.
				using( Bitmap srcBmp = new Bitmap( (int) Math.Ceiling( size.Width + iShadowWidth ), (int) Math.Ceiling( size.Height + iShadowHeight ) ) )
				{
					using( Bitmap imgShadow = new Bitmap( iShadowWidth, iShadowHeight ) )
					{
						// Shrinks drawing to a quarter in both directions and shifts it 3 pixels
						// right and down inside the small shadow bitmap.
						Matrix mMatrix = new Matrix( 0.25f, 0, 0 , 0.25f , 3 , 3 );
						using( Graphics shadowGfx = Graphics.FromImage( imgShadow ) )
						{
							shadowGfx.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
							shadowGfx.Transform = mMatrix;
							using( Brush shadowBrush = new SolidBrush(this.clrFontOut) )
							{
								shadowGfx.DrawString( strValue , this.Font , shadowBrush , 0 , 0 , StringFormat.GenericTypographic );
							}
						}
						mMatrix.Dispose();


						using( Graphics srcGfx = Graphics.FromImage( srcBmp ) )
						{
							Rectangle rect = new Rectangle( 0, 0, srcBmp.Width, srcBmp.Height ); 
							// Stretching the small shadow over the whole source bitmap enlarges it
							// again, which softens its edges and scales the 3-pixel shift with it.
							// In the 80x20 example the fivefold stretch turns the shift into 15
							// pixels.
							srcGfx.DrawImage( imgShadow , rect , 0 , 0 , imgShadow.Width , imgShadow.Height , GraphicsUnit.Pixel );

							srcGfx.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
							// The text goes on top of its shadow in FontColor1, at the origin.
							// Unlike the other paths, it uses the default string format.
							srcGfx.DrawString( strValue , this.Font , brush , 0 , 0 );
						}
					}
					
					// DrawImage receives the measured text size, not the larger bitmap size, so
					// the whole bitmap, shadow margin included, is fitted into that size.
					this.DrawImage( g , srcBmp , size , point );
				}
			}
			// Disposes the brush that is current at this point; in DuoColor that is the second
			// one.
			brush.Dispose();
		}
		
		/// <summary>
		/// Fills the filled part with a fresh brush built from the bar settings. On return, the
		/// rectangle matches what was actually covered, so DrawLabel can split DuoColor text at
		/// that edge.
		/// </summary>
		public void DrawProgress(Graphics g, ref RectangleF rectProgressIndicator)
		{
			using( Brush brsa = GetBrush( g , this.sProgressColorStyle, this.sLinearGradientStyle, this.clrBarFirst, this.clrBarSecond, this.imgProgress, this.imgStyle, this.sHatchStyle , this.barShape , this.flBarSigmaFocus, this.flBarSigmaScale  ) )
			{
				// For Reverse, the shrunk rectangle is moved so that its far edge meets the
				// control's far edge: 25% of 200 gives X = 150.
				if(this.stDirection == BarDirection.Reverse)
				{
					if(this.stOrientation == BarOrientation.Horizontal)
						rectProgressIndicator.X = this.Width - rectProgressIndicator.Width;
					else
						rectProgressIndicator.Y = this.Height - rectProgressIndicator.Height;
				}
				// Smooth scrolling and Image colouring both fill one rectangle, leaving the
				// rectangle's size as computed in OnPaint.
				if( this.sProgressStyle == ExtProgressBar.BarStyle.Smooth || this.sProgressColorStyle == ColorStyle.Image )
					g.FillRectangle(brsa, rectProgressIndicator);
				else
				{
					if(this.stOrientation == BarOrientation.Horizontal)
					{
						int iOffset = (this.iBlockWidth + this.iGapWidth);
						// Adding one gap before dividing counts a final block without its trailing
						// gap. With block 20 and gap 2, a 50-pixel fill gives 52 / 22 = 2.36,
						// rounded to 2 blocks, while 60 gives 2.82, rounded to 3 blocks that reach
						// 64 pixels.
						int iNos = (int) Math.Round( (rectProgressIndicator.Width + this.iGapWidth) / iOffset );
						for(int i = 0 ; i < iNos ; i ++ )
						{
							// Normal lays blocks from the left edge. Reverse lays them from the
							// right edge leftward, so each set of blocks starts at the end the
							// fill grows from.
							if(this.stDirection == BarDirection.Normal)
								g.FillRectangle(brsa, new RectangleF(rectProgressIndicator.Left + i * iOffset, rectProgressIndicator.Top, this.iBlockWidth, rectProgressIndicator.Height) );
							else
								g.FillRectangle(brsa, new RectangleF(rectProgressIndicator.Right - this.iBlockWidth - i * iOffset, rectProgressIndicator.Top, this.iBlockWidth, rectProgressIndicator.Height) );
						}
						// The rectangle now matches the blocks: 2 blocks of 20 with a gap of 2
						// give 42 pixels, which may be shorter or longer than the computed
						// fraction.
						rectProgressIndicator.Width = iNos * iOffset - this.iGapWidth;
					}
					else
					{
						int iOffset = (this.iBlockWidth + this.iGapWidth);
						int iNos = (int) Math.Round( (rectProgressIndicator.Height + this.iGapWidth) / iOffset );
						for(int i = 0 ; i < iNos ; i ++ )
						{
							// Vertical blocks always run downward from the rectangle's top. For
							// Reverse, that top was already moved so that the rectangle ends at
							// the control's bottom.
							g.FillRectangle(brsa, new RectangleF(rectProgressIndicator.Left, rectProgressIndicator.Top + i * iOffset, rectProgressIndicator.Width, this.iBlockWidth) );
						}
						rectProgressIndicator.Height = iNos * iOffset - this.iGapWidth;
					}
				}
			}
		}

		/// <summary>
		/// Builds a new brush for one layer from the settings passed in, so the same code serves
		/// both the background and the bar. The caller owns the brush and disposes it.
		/// </summary>
		private Brush GetBrush(Graphics g , ExtProgressBar.ColorStyle sProgressStyle , System.Drawing.Drawing2D.LinearGradientMode gradientMode ,  Color clrFirst , Color clrSecond , Image img , ImageDrawStyle style , System.Drawing.Drawing2D.HatchStyle hStyle , GradientShape shape , float focus , float scale)
		{
			Brush brsa = null;
			switch ( sProgressStyle )
			{
				case ExtProgressBar.ColorStyle.Hatch:
					// The first colour draws the pattern and the second fills the ground behind
					// it.
					brsa = new HatchBrush( hStyle , clrFirst , clrSecond );
					break;
				case ExtProgressBar.ColorStyle.Gradient:
					// The gradient spans the whole control, not just the filled part or the area
					// being repainted, so a given pixel keeps its color as the value grows.
					brsa = new LinearGradientBrush( this.ClientRectangle , clrFirst , clrSecond , gradientMode );
					// Focus is the position along the gradient, as a fraction from 0 to 1, where
					// the second colour is strongest. Scale sets how strong it gets there.
					if(shape == GradientShape.Triangular)
					{
						((LinearGradientBrush)brsa).SetBlendTriangularShape( focus , scale);
					}
					else if ( shape == GradientShape.SigmaBell )
					{
						((LinearGradientBrush)brsa).SetSigmaBellShape( focus , scale );
					}
					break;
				case ExtProgressBar.ColorStyle.Image:
					// A missing image falls back to a solid brush of the first colour rather than
					// to an empty fill.
					if(img != null)
					{
						brsa = new TextureBrush( img );
						if(style == ExtProgressBar.ImageDrawStyle.Stretched)
						{
							// The scale factors make one copy of the image cover the control: a
							// 50x10 image on a 200x20 control is scaled 4 across and 2 down.
							float flX = ( (float) this.Width ) / ( (float) img.Width );
							float flY = ( (float) this.Height ) / ( (float) img.Height );
							((TextureBrush)brsa).Transform = new 
								System.Drawing.Drawing2D.Matrix(
								flX,
								0.0f,
								0,
								flY,
								0.0f,
								0.0f);
						}
					}
					else
						brsa = new SolidBrush( clrFirst );
					break;
				default:
					// Normal colouring is a plain solid fill in the first colour.
					brsa = new SolidBrush( clrFirst );
					break;
			}
			return brsa;
		}

		/// <summary>
		/// Minor ticks are drawn before major ones so that the major lines cover them where the two
		/// sets coincide, as at 25% and 50% with the default steps.
		/// </summary>
		private void DrawGrid(Graphics g)
		{
			if(this.bDrawVerticalGridLines)
			{
				DrawGrid( g , this.iMinorLineStep , this.iMinorLineHeight , this.clrGridMinor , this.fGridMinorLine , this.stMinorAlignment );
				DrawGrid( g , this.iMajorLineStep , this.iMajorLineHeight , this.clrGridMajor , this.fGridMajorLine , this.stMajorAlignment );
			}
			//teken een ouderwetsische hor op de achtergrond :)
			if(this.bDrawHorizontalGridLines)
			{
				Pen l = new Pen( this.clrGridHorizontal , this.fGridHorizontal );
				// With a border, lines are kept 1 pixel, the width of Pens.White, away from it.
				float fAddToHeight = this.BorderStyle != BorderStyle.None ? Pens.White.Width : 0;
				float fy = 0 + fAddToHeight; 
				// Top keeps fy at the inset, which is 1 with a border. Middle gives (Height - 1) /
				// 2, which is 11 for Height 23. Bottom gives Height - 2, which is 21.
				switch(this.stHorizontalAlignment)
				{
					case Alignment.Middle:
						fy = ( this.Height - fAddToHeight ) / 2;
						break;
					case Alignment.Bottom:
						fy = this.Height - (fAddToHeight * 2);
						break;
				}
				
				g.DrawLine( l , 0 , fy , this.Width , fy );
				l.Dispose();
			}
		}

		/// <summary>
		/// Draws one set of vertical ticks from the left edge to the right edge at equal percentage
		/// steps, all of the same length and alignment.
		/// </summary>
		private void DrawGrid(Graphics g , int lineStep , int lineHeight , Color color , float lineWidth , Alignment align)
		{
			using ( Pen line = new Pen( color , lineWidth ) )
			{
				float fx = lineStep/100f * this.Width;
				float fy = lineHeight/100f * this.Height;
				
				float fAddToHeight = this.BorderStyle != BorderStyle.None ? Pens.White.Width : 0;
				float yStart = 0 + fAddToHeight;
				
				switch(align)
				{
					case Alignment.Middle:
						// Middle centres each line below the inset: (23 - 5.75 - 1) / 2 = 8.125.
						// Bottom ends it 2 pixels above the bottom edge.
						yStart = ( this.Height - fy - fAddToHeight ) / 2;
						break;
					case Alignment.Bottom:
						yStart = this.Height - fy - (fAddToHeight * 2);
						break;
				}
				//overslaan eerste pixel van de randen ( wit en grijs )

				// A step of 0 (or a control 0 wide) draws no lines of this set.
				for( float x = 0 ; fx > 0 && x <= this.Width ; x += fx )
				{
					float xStart = x;
					// The first tick is moved inside the left border. A tick landing exactly on
					// Width is moved left by twice the inset plus its pen width, so with a border
					// and a 1-pixel pen, 200 becomes 197.
					if(xStart == 0)
						xStart += fAddToHeight;
					else if(xStart == this.Width)
						xStart = xStart - (fAddToHeight * 2) - line.Width;
					
					g.DrawLine( line , xStart , yStart , xStart , yStart + fy );
				}
			}
		}

		#endregion 

		#region Tooltip support
		#endregion

		#region public methods
		/// <summary>
		/// Applies the same cap as Value: a result above Maximum stores Maximum. A negative amount
		/// lowers the value with no floor at Minimum.
		/// </summary>
		public void Increment( int value )
		{
			if((this.iValue + value) > this.Maximum)
				this.iValue = this.Maximum;
			else
				this.iValue += value;
			this.Repaint();
		}
		/// <summary>
		/// Adds Step with the same cap at Maximum as Increment.
		/// </summary>
		public void PerformStep()
		{
			if((this.iValue + this.iStep) > this.Maximum)
				this.iValue = this.Maximum;
			else
				this.iValue += this.iStep;
			this.Repaint();
		}
		#endregion 

		#region Enums
		/// <summary>
		/// Label placement on the vertical axis for CalculatePosition. Custom takes the Y of
		/// TextLocation.
		/// </summary>
		public enum VertAlignment  
		{
			Top,
			Middle,
			Bottom,
			Custom
		}

		/// <summary>
		/// Label placement on the horizontal axis. Custom takes the X of TextLocation.
		/// </summary>
		public enum HorAlignment
		{
			Left,
			Center,
			Right,
			Custom
		}

		/// <summary>
		/// How a texture brush covers its area. It is read only when a colour style is Image and
		/// its image is set.
		/// </summary>
		public enum ImageDrawStyle
		{
			Tiled,
			Stretched
		}

		/// <summary>
		/// Normal grows the fill from the left or top edge, and Reverse grows it from the right or
		/// bottom edge.
		/// </summary>
		public enum BarDirection
		{
			Normal,
			Reverse
		}

		/// <summary>
		/// The axis along which the fill length follows the value.
		/// </summary>
		public enum BarOrientation
		{
			Horizontal,
			Vertical
		}

		/// <summary>
		/// Standard splits the fill into blocks, and Smooth draws it as one piece.
		/// </summary>
		public enum BarStyle
		{
			Standard,
			Smooth
		}

		/// <summary>
		/// Vertical placement of a grid line or tick set, measured inside the border inset.
		/// </summary>
		public enum Alignment
		{
				Top,
				Middle,
				Bottom
		}

		/// <summary>
		/// Normal uses one colour, and DuoColor splits the text at the fill edge. Outline and
		/// DropShadow are built as bitmaps.
		/// </summary>
		public enum TextStyle
		{
			Normal,
			DuoColor,
			Outline,
			DropShadow
		}

		/// <summary>
		/// Normal is a solid fill, Gradient a linear blend across the control, Hatch a two-colour
		/// pattern, and Image a texture.
		/// </summary>
		public enum ColorStyle
		{
			Normal,
			Gradient,
			Hatch,
			Image
		}

		/// <summary>
		/// None keeps the linear blend. SigmaBell and Triangular peak at the focus position.
		/// </summary>
		public enum GradientShape
		{
			None,
			SigmaBell,
			Triangular
		}
		#endregion
	}
}
