using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuadeVik
{
    public class MDForm : Form
    {
        // In order for the derived classes (MDSSISForm, etc) to have access to
        // the balloon tip for error message purposes we use the protected
        // keyword on its instantiation.
        protected MDBalloonTip Balloon;

        // Signifies that we are currently displaying a control Balloon tip
        protected MDBalloonTip ControlBalloon;

        /// <summary>
        /// Set once ShowBalloon has attached its dismiss handlers; they are attached once per
        /// control and not once per call.
        /// </summary>
        protected bool BalloonEventHandlerAdded;
        private ControlBalloonInfo[] ControlBalloonTips;
        private Control HoverControl;

        private List<ComboBox> cbControls = new List<ComboBox>();

        /// <summary>
        /// Alignment shared by the error balloons and the hover balloons. SetBalloolAlign changes
        /// it for tips shown afterwards.
        /// </summary>
        private MDBalloonTip.eBalloonAlignment BalloolAlign = MDBalloonTip.eBalloonAlignment.BottomRight;

        // Color fields used for background gradient
        private Color GradientColor1 = Color.LightBlue;
        private Color GradientColor2 = Color.LightSlateGray;
        private float GradientAngle = 30.0f;

        // This resource assembly will be used when initializing from Resource Strings to localize the
        // specified Strings should the local machine need it.
        protected static System.Type ResourceAssembly;

        // This resource assembly is specifically for accessing resource strings stored in
        // the QuadeVik project.
        protected static System.Type QuadeVikResourceAssembly;
        private SingleAssemblyComponentResourceManager LocalizedResources;

        public MDForm()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);

            if (ResourceAssembly != null)
            {
                InitializeLocalizedResources(ResourceAssembly);
            }
        }

        // Sets the background gradient, repainting the form
        protected void SetGradient(Color color1_, Color color2_, float angle_)
        {
            GradientColor1 = color1_;
            GradientColor2 = color2_;
            GradientAngle = angle_;
            Invalidate();
        }

        // Sets the tips for each control, registering the balloon tip to appear when
        // the user mouses over the specified control
        protected void SetControlBalloonTips(ControlBalloonInfo[] tips_)
        {
            // Handlers are attached on every call, so calling this twice with the same controls
            // subscribes each control twice.
            ControlBalloonTips = tips_;

            // Going to only add field combobox controls to cbControls list
            int j = 0;

            // Add a handler for each control to pop up with a tip when onMouseEnter occurs
            for (int i = 0; i < ControlBalloonTips.Length; i++)
            {
                ControlBalloonTips[i].Control.MouseEnter += OnMouseEnter;
                ControlBalloonTips[i].Control.MouseLeave += OnCloseBalloonTip;

                if (ControlBalloonTips[i].Control is MDFieldComboBox)
                {
                    cbControls.Add(ControlBalloonTips[i].Control as ComboBox);
                    // j counts the combo boxes added by this loop. Only MDFieldComboBox controls
                    // also close their tip when the dropdown closes.
                    cbControls[j++].DropDownClosed += OnCloseBalloonTip;
                }
            }
        }

        // Draws the gradient image as the form's background irrespective of derived class
        protected override void OnPaintBackground(PaintEventArgs paintEvent_)
        {
            // Paints the whole form size, not only the client area. ResizeRedraw in the
            // constructor makes a resize repaint the full gradient.
            Rectangle form = new Rectangle(0, 0, Width, Height);
            using (LinearGradientBrush background = new LinearGradientBrush(form, GradientColor1, GradientColor2, GradientAngle))
                paintEvent_.Graphics.FillRectangle(background, form);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.ResumeLayout(false);
        }

        // Populates a combo box with member items of type enum_, adding items with names from resources.
        // Resource string should have format [prefix][eNum].  Appends values of enum entries rather than the default index value.
        protected void PopulateEnumComboBoxFromResource(ComboBox comboBox_, System.Type enum_, string resourcePrefix_)
        {
            // The cast needs an enum with an int underlying type. GetValues and GetNames both
            // return entries in value order, so items[i] and names[i] describe the same member.
            int[] items = (int[])System.Enum.GetValues(enum_);
            string[] names = System.Enum.GetNames(enum_);

            for (int i = 0; i < items.Length; ++i)
            {
                // Each item stores the enum's numeric value as its tag, not its position. Gaps in
                // the enum values are kept.
                comboBox_.Items.Add(new MDStringTagItem(GetLocalizedString(resourcePrefix_ + names[i]), items[i]));
            }
        }

        public void SetBalloolAlign(MDBalloonTip.eBalloonAlignment align_)
        {
            BalloolAlign = align_;
        }

        // Show a Balloon tip for the given error under the given control of caption and message
        public void ShowBalloon(Control control_, String caption_, String message_)
        {
            try
            {
                // Each call makes a new balloon. Any earlier one is disposed first.
                if (Balloon != null)
                {
                    Balloon.Dispose();
                }
                Balloon = new MDBalloonTip();

                Balloon.Parent = control_;
                Balloon.Align = BalloolAlign;
                Balloon.TitleIcon = ToolTipIcon.Error;
                Balloon.Title = caption_;
                Balloon.Text = message_;
                Balloon.Show();

                // The Move, LostFocus and MouseLeave handlers are attached once to each control
                // passed in.
                BalloonEventHandlerAdded = true;
                // Dismiss balloon tip when the control is moved, loses focus, or the mouse leaves the control's area.
                control_.Move -= OnCloseBalloonTip;
                control_.Move += OnCloseBalloonTip;
                control_.LostFocus -= OnCloseBalloonTip;
                control_.LostFocus += OnCloseBalloonTip;
                control_.MouseLeave -= OnCloseBalloonTip;
                control_.MouseLeave += OnCloseBalloonTip;
            }
            catch
            {
            }
        }


        // Close the balloon in window current location
        protected virtual void OnCloseBalloonTip(object sender_, EventArgs e_)
        {
            // Closes both the error tip and the hover tip, so any of the registered events clears
            // whatever is showing.
            if (Balloon != null)
            {
                Balloon.Dispose();
            }

            Balloon = null;

            if (ControlBalloon != null)
            {
                ControlBalloon.Dispose();
            }

            ControlBalloon = null;
        }

        // Go through the list of ControlTips looking for a matching entry and then display the
        // tip if found
        protected virtual void OnMouseEnter(object sender_, EventArgs e_)
        {
            // An open error balloon takes priority over hover tips. Re-entering the control that
            // already shows its tip does nothing.
            if (Balloon != null || (ControlBalloon != null && HoverControl == (Control)sender_))
            {
                return;
            }

            if (ControlBalloon != null)
            {
                ControlBalloon.Dispose();
            }

            int index = -1;

            // The loop stops at the first entry for the sender. If a control is listed twice, only
            // its first tip is shown.
            for (int i = 0; index == -1 && i < ControlBalloonTips.Length; i++)
            {
                if (ControlBalloonTips[i].Control == (Control)sender_)
                {
                    index = i;
                }
            }

            if (index != -1)
            {
                HoverControl = (Control)sender_;
                ControlBalloon = new MDBalloonTip();

                ControlBalloon.Parent = HoverControl;
                ControlBalloon.Align = BalloolAlign;
                ControlBalloon.TitleIcon = ToolTipIcon.Info;
                ControlBalloon.Title = ControlBalloonTips[index].Title;
                ControlBalloon.Text = ControlBalloonTips[index].Text;
                ControlBalloon.Show();

                // Translate the x,y position for when the comboBox is raised into the balloon's x,y GlobalPos.
                Point offset_point = ((Control)sender_).PointToScreen(new Point(((Control)sender_).Width, ((Control)sender_).Height));
                ControlBalloon.SetBalloonPosition(offset_point.X, offset_point.Y);
            }
        }

        // Method to set the assembly that will be used as static type information for Resource Imports
        // and Exports. Should be overridden for any assembly derived from MDForm which uses MDForm's resource
        // reading methods.
        public void SetResourceAssembly(System.Type type_)
        {
            // ResourceAssembly is static, so this changes the resource source for every MDForm
            // created afterwards, not only this one.
            ResourceAssembly = type_;
            InitializeLocalizedResources(ResourceAssembly);
        }

        // Allows a derived class from outside the QuadeVik assembly to set the assembly which can grab
        // resources stored within QuadeVik project, but need to be displayed in the derived class.
        public void SetQuadeVikResourceAssembly(System.Type type_)
        {
            QuadeVikResourceAssembly = type_;
        }

        protected void InitializeLocalizedResources(System.Type type_)
        {
            LocalizedResources = new SingleAssemblyComponentResourceManager(type_);
        }

        public string GetLocalizedString(string property_)
        {
            if (LocalizedResources == null)
            {
                // Returns a visible marker instead of throwing, so a missing setup shows up in the
                // UI text.
                return "[LocalizedResources Not Initialized]";
            }

            try
            {
                return LocalizedResources.GetString(property_);
            }
            catch
            {
                // Any lookup failure becomes a marker string that names the key.
                return string.Format("[Resource String \"{0}\" Not Found]", property_);
            }
        }



        // Struct that will be used when intializing the tips to display for each control on the form
        protected struct ControlBalloonInfo
        {
            public Control Control;     // Control to register the tip for
            public String Title;        // Header of the tip
            public String Text;         // The tip to be displayed

            public ControlBalloonInfo(Control control_, String title_, String text_)
            {
                Control = control_;
                Title = title_;
                Text = text_;
            }
        }

        /*****************************************************************
         * 
         *  MDForm Utility Classes
         * 
         ****************************************************************/
        public class SingleAssemblyComponentResourceManager : ComponentResourceManager
        {
            private Type ContextTypeInfo;
            private CultureInfo NeutralResourcesCulture = null;
            /// <summary>
            /// Drops a two-letter region suffix after a two-letter language, e.g.
            /// "Form.fr-CA.resources" becomes "Form.fr.resources". This way only language-level
            /// resources are searched.
            /// </summary>
            private Regex stripLocCountry = new Regex(@"(.*\w{2})(-\w{2})(.*)", RegexOptions.Compiled);

            public SingleAssemblyComponentResourceManager(Type t)
                : base(t)
            {
                this.ContextTypeInfo = t;
            }

            protected override ResourceSet InternalGetResourceSet(
                CultureInfo culture,
                bool createIfNotExists,
                bool tryParents)
            {
                // Sets already loaded are cached per culture in the base ResourceSets table.
                ResourceSet rs = (ResourceSet)ResourceSets[culture];

                if (rs == null)
                {
                    Stream s = null;
                    string fileName = null;

                    if (this.NeutralResourcesCulture == null)
                    {
                        this.NeutralResourcesCulture = GetNeutralResourcesLanguage(this.MainAssembly);
                    }

                    // The neutral language is stored without a culture suffix, so it is looked up
                    // as the invariant culture.
                    if (this.NeutralResourcesCulture.Equals(culture))
                    {
                        culture = CultureInfo.InvariantCulture;
                    }

                    fileName = base.GetResourceFileName(culture);
                    fileName = stripLocCountry.Replace(fileName, "$1$3");
                    // The embedded stream is located by file name relative to the namespace of the
                    // type given to the constructor.
                    s = this.MainAssembly.GetManifestResourceStream(this.ContextTypeInfo, fileName);

                    if (s != null)
                    {
                        rs = new ResourceSet(s);
                        AddResourceSet(ResourceSets, culture, ref rs);
                    }
                    else
                    {
                        // If no embedded stream matches, the standard lookup chain of the base
                        // manager is used.
                        rs = base.InternalGetResourceSet(culture, createIfNotExists, tryParents);
                    }
                }

                return rs;
            }

            private static void AddResourceSet(Hashtable localResourceSets, CultureInfo culture, ref ResourceSet rs)
            {
                // Two threads may load the same culture at once. The lock makes sure only one set
                // is kept per culture and the other one is disposed.
                lock (localResourceSets)
                {
                    // If another thread added this culture, return that
                    // resource and let "rs" be garbage collected
                    ResourceSet lostRace = (ResourceSet)localResourceSets[culture];

                    if (lostRace != null)
                    {
                        if (!object.ReferenceEquals(lostRace, rs))
                        {
                            rs.Dispose();
                            rs = lostRace;
                        }
                    }
                    else
                    {
                        localResourceSets.Add(culture, rs);
                    }
                }
            }
        }

    }
}
