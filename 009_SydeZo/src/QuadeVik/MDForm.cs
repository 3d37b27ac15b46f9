#pragma warning disable 108
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Collections;

namespace QuadeVik
{
    /// <summary>
    /// Base dialog providing a gradient background, balloon tips and localized strings. Only one
    /// error balloon and one hover balloon are open at any time.
    /// </summary>
    public class MDForm : Form
    {
        protected MDBalloonTip Balloon;
        protected MDBalloonTip ControlBalloon;
        protected bool BalloonEventHandlerAdded;
        private List<ComboBox> cbControls = new List<ComboBox>();
        /// <summary>
        /// Placement used for every balloon this form creates; SetBalloolAlign changes it for
        /// balloons shown afterwards.
        /// </summary>
        private MDBalloonTip.eBalloonAlignment BalloolAlign = MDBalloonTip.eBalloonAlignment.BottomRight;
        private Color GradientColor1 = Color.LightBlue;
        private Color GradientColor2 = Color.LightSlateGray;
        private float GradientAngle = 30;

        ///<summary>
        /// Struct holding data for Balloon tooltips attached to controls
        ///</summary>
        protected struct ControlBalloonInfo
        {
            public Control Control;
            public string Title;
            public string Text;

            public ControlBalloonInfo( Control control_, string title_, string text_ )
            {
                Control = control_;
                Title = title_;
                Text = text_;
            }
        }

        private ControlBalloonInfo[] ControlBalloonTips;
        private Control HoverControl;                 // The control a mouse is currently hovering over

        /// <summary>
        /// Static, so once one form sets it, every MDForm created later in the process loads its
        /// strings from the same assembly in its constructor.
        /// </summary>
        protected static Type ResourceAssembly = null;  // Holds a reference to a class within the Resource Assembly

        protected static Type QuadeVikResourceAssembly = null; // Holds a reference to a class within the QuadeVik Resource Assembly

        private SingleAssemblyComponentResourceManager LocalizedResources = null;

        public MDForm()
        {
            // Without ResizeRedraw the gradient would only repaint the newly exposed strip when
            // the form is resized, leaving seams.
            SetStyle( System.Windows.Forms.ControlStyles.ResizeRedraw, true );
            if ( ResourceAssembly != null )
            {
                InitializeLocalizedResources( ResourceAssembly );
            }
        }

        protected void SetGradient( Color color1_, Color color2_, float angle_ )
        {
            GradientColor1 = color1_;
            GradientColor2 = color2_;
            GradientAngle = angle_;
            Invalidate();
        }

        /// <summary>
        /// The array is kept by reference, and the handlers are added on every call, so calling
        /// this twice on the same controls fires each handler twice.
        /// </summary>
        protected void SetControlBalloonTips( ControlBalloonInfo[] tips_ )
        {
            ControlBalloonTips = tips_;
            // j counts only the combo boxes, so it indexes cbControls in step with the additions.
            int j = 0;
            for ( int i = 0; i < ControlBalloonTips.Length; i++ )
            {
                ControlBalloonTips[i].Control.MouseEnter += OnMouseEnter;
                ControlBalloonTips[i].Control.MouseLeave += OnCloseBalloonTip;

                // For combobox field controls we also need to add the DropDownClosed
                // event to notify us when the mouse goes to the description portion
                if ( ControlBalloonTips[i].Control is MDFieldComboBox )
                {
                    cbControls.Add( (ComboBox)ControlBalloonTips[i].Control);
                    cbControls[j++].DropDownClosed += new EventHandler( OnCloseBalloonTip );
                }
            }
        }

        /// <summary>
        /// The gradient fills the whole client rectangle, replacing the default background paint.
        /// </summary>
        protected override void OnPaintBackground( PaintEventArgs paintEvent_ )
        {
            Rectangle rect = new Rectangle( 0, 0, Width, Height );
            using ( System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush( rect, GradientColor1, GradientColor2, GradientAngle ) )
                paintEvent_.Graphics.FillRectangle( brush, rect );
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ResumeLayout(false);
        }

        ///<summary>
        /// Populates a combo box with values from an enum and it's associated resource strings
        /// with a common prefix.  For this to work properly, the resource strings must be named
        /// same as enum item and contain the prefix specified.  It assumes the integral values
        /// of the enum start at 0 and increment by 1
        ///</summary>
        ///
        /// <param name="comboBox_">The combo box to be populated</param>
        /// <param name="enum_">The enum specifier such as typeof( MDStringEnum )</param>
        /// <param name="resourcePrefix_">A string prefix that the resource strings are prefixed with</param>
        protected void PopulateEnumComboBoxFromResource( ComboBox comboBox_, Type enum_, string resourcePrefix_ )
        {
            // The cast to int[] requires an enum whose underlying type is int; other underlying
            // types make the cast throw. Names and values come back in the same order, so index i
            // pairs them.
            int[] values = (int[])Enum.GetValues( enum_ );
            string[] names = Enum.GetNames( enum_ );

            for ( int i = 0; i < values.Length; i++ )
            {
                comboBox_.Items.Add( new MDStringTagItem( GetLocalizedString( resourcePrefix_ + names[i] ), values[i] ) );
            }
        }

        public void SetBalloolAlign(MDBalloonTip.eBalloonAlignment align_)
        {
            BalloolAlign = align_;
        }

        /// <summary>
        /// Any failure while creating or showing the balloon is swallowed, so a broken tip never
        /// interrupts the dialog.
        /// </summary>
        public void ShowBalloon(Control control_, string caption_, string message_)
        {
            try
            {


                if (Balloon != null) Balloon.Dispose();
                Balloon = new MDBalloonTip();
                Balloon.Parent = control_;
                Balloon.Align = BalloolAlign;
                Balloon.TitleIcon = ToolTipIcon.Error;
                Balloon.Title = caption_;
                Balloon.Text = message_;
                Balloon.Show();

                // In order to handle the lifespan of the balloon, we raise the
                // OnCloseBalloon event on certain other events raised by the parent control
                {
                    BalloonEventHandlerAdded = true;
                    control_.Move -= new EventHandler(OnCloseBalloonTip);
                    control_.LostFocus -= new EventHandler(OnCloseBalloonTip);
                    control_.MouseLeave -= new EventHandler(OnCloseBalloonTip);
                    control_.Move += new EventHandler(OnCloseBalloonTip);
                    control_.LostFocus += new EventHandler(OnCloseBalloonTip);
                    control_.MouseLeave += new EventHandler(OnCloseBalloonTip);
                }
            }
            catch { }
            
        }

        // When the associated control raises one of the events we hooked to it, we take that
        // as a cue to close the balloon.  Of cource, there is nothing from preventing other
        // classes from raising these events at inopportune moments, but we don't worry about
        // that here
        protected virtual void OnCloseBalloonTip(object sender_, EventArgs e_)
        {
            if (Balloon != null) Balloon.Dispose();
            Balloon = null;

            if (ControlBalloon != null) ControlBalloon.Dispose();
            ControlBalloon = null;
        }

        protected virtual void OnMouseEnter(object sender_, EventArgs e_)
        {
            // Hover tips are suppressed while an error balloon is open, and are not rebuilt when
            // the mouse re-enters the control that already shows one.
            if ((Balloon != null) || ((ControlBalloon != null) && (HoverControl == (Control)sender_)))
            {
                return;
            }

            if (ControlBalloon != null)
                ControlBalloon.Dispose();

            int controlIndex = -1;
            // The loop stops at the first match; a control registered twice uses its first entry.
            for (int i = 0; (controlIndex == -1) && (i < ControlBalloonTips.Length); i++)
            {
                if (ControlBalloonTips[i].Control == (Control)sender_)
                {
                    controlIndex = i;
                }
            }

            if (controlIndex != -1)
            {
                HoverControl = (Control)sender_;

                ControlBalloon = new MDBalloonTip();
                ControlBalloon.Parent = HoverControl;
                ControlBalloon.Align = BalloolAlign;
                ControlBalloon.TitleIcon = ToolTipIcon.Info;
                ControlBalloon.Title = ControlBalloonTips[controlIndex].Title;
                ControlBalloon.Text = ControlBalloonTips[controlIndex].Text;
                ControlBalloon.Show();

                // Anchors the tip at the control's bottom-right corner in screen coordinates, for
                // example (Width, Height) = (120, 21) maps that local point to the screen.
                Point p = ((Control)sender_).PointToScreen(new Point(((Control)sender_).Width, ((Control)sender_).Height));
                ControlBalloon.SetBalloonPosition( p.X, p.Y );
            }
        }

        /* Use this function to set the type we will use to grab the resources from.  Derrived form classes
         * should call this in their constructor, passing the type of a class within their resource assembly
         */
        public void SetResourceAssembly( Type type_ )
        {
            ResourceAssembly = type_;
            InitializeLocalizedResources( ResourceAssembly );
        }

        public void SetQuadeVikResourceAssembly( Type type_ )
        {
            QuadeVikResourceAssembly = type_;
        }

        protected void InitializeLocalizedResources( Type type_ )
        {
            LocalizedResources = new SingleAssemblyComponentResourceManager( type_ );
        }

        public string GetLocalizedString( string property_ )
        {
            // Returns a visible placeholder instead of throwing, so a missing setup shows up in
            // the UI text.
            if ( LocalizedResources == null ) return "[LocalizedResources Not Initialized]";
            try
            {
                return LocalizedResources.GetString( property_ );
            }
            catch
            {
                return string.Format("[Resource String \"{0}\" Not Found]", property_ );
            }
        }


        /// <summary>
        /// Resource manager that reads every culture's resources from the main assembly's manifest
        /// instead of satellite assemblies.
        /// </summary>
        public class SingleAssemblyComponentResourceManager
            : System.ComponentModel.ComponentResourceManager
        {
            private System.Type ContextTypeInfo;
            private System.Globalization.CultureInfo NeutralResourcesCulture;

            // This Regex strips out cultures that are 5 chars with a hyphen
            // in the middle, things like en-US.  This is useful for cases where
            // the default resource files are named *.en.resx, but other cultures
            // may be specifically included if the appropriate resource file is 
            // present, so we need to strip out the country code
            private Regex stripLocCountry = new Regex(@"(.*\w{2})(-\w{2})(.*)", RegexOptions.Compiled);   

            public SingleAssemblyComponentResourceManager(System.Type t) : base(t)
            {
                this.ContextTypeInfo = t;
            }

            protected override System.Resources.ResourceSet InternalGetResourceSet( System.Globalization.CultureInfo culture, bool createIfNotExists, bool tryParents)
            {
                // The cache is keyed by the culture requested; when the neutral culture is asked
                // for, the set is stored under InvariantCulture instead, so those requests miss
                // the cache and reload.
                System.Resources.ResourceSet rs = ((System.Resources.ResourceSet)(this.ResourceSets[culture]));
                if (rs == null)
                {
                    System.IO.Stream stream = null;
                    string resourceFileName = null;
                    if ((this.NeutralResourcesCulture == null))
                    {
                        this.NeutralResourcesCulture = System.Resources.ResourceManager.GetNeutralResourcesLanguage(this.MainAssembly);
                    }
                    // The neutral language's strings live in the file with no culture suffix, so
                    // that name is what gets looked up.
                    if (this.NeutralResourcesCulture.Equals(culture))
                    {
                        culture = System.Globalization.CultureInfo.InvariantCulture;
                    }
                    resourceFileName = this.GetResourceFileName(culture);
                    resourceFileName = stripLocCountry.Replace( resourceFileName, "$1$3" );
                    stream = this.MainAssembly.GetManifestResourceStream( this.ContextTypeInfo, resourceFileName );
                    if ((stream != null))
                    {
                        rs = new System.Resources.ResourceSet(stream);
                        SingleAssemblyComponentResourceManager.AddResourceSet(this.ResourceSets, culture, ref rs);
                    }
                    else
                    {
                        // When no embedded stream matches, lookup falls back to the standard
                        // probing of the base class.
                        rs = base.InternalGetResourceSet(culture, createIfNotExists, tryParents);
                    }
                }
                return rs;
            }

            /// <summary>
            /// Under the lock, if another thread already cached a set for this culture, the new one
            /// is disposed and the cached one returned through rs, so every caller shares one
            /// instance.
            /// </summary>
            private static void AddResourceSet(System.Collections.Hashtable localResourceSets, System.Globalization.CultureInfo culture, ref System.Resources.ResourceSet rs)
            {
                System.Threading.Monitor.Enter(localResourceSets);
                try
                {
                    System.Resources.ResourceSet rsTemp = ((System.Resources.ResourceSet)(localResourceSets[culture]));
                    if ((rsTemp != null))
                    {
                        if (!rsTemp.Equals(rs))
                        {
                            rs.Dispose();
                            rs = rsTemp;
                        }
                    }
                    else
                    {
                        localResourceSets.Add(culture, rs);
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(localResourceSets);
                }
            }     
        }
    }
}
