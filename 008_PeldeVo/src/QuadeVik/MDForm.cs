/*
 * Base dialog that paints a gradient background, shows balloon tips and looks up localized strings
 * for the forms derived from it. ShowBalloon shows one error balloon at a time.
 * SetControlBalloonTips registers controls whose MouseEnter shows an info balloon through
 * OnMouseEnter. OnCloseBalloonTip disposes both balloons and is hooked to leave, move, focus-loss
 * and drop-down-closed events. Localized text comes from a nested ResourceManager bound to a
 * type's assembly. The static ResourceAssembly set by SetResourceAssembly is read by the
 * constructor of every later MDForm, so it must be set before those forms are created.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using System.IO;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;

namespace QuadeVik
{
    public class MDForm : Form
    {
        // Member variables
        protected MDBalloonTip Balloon;
        /// <summary>
        /// The hover (info) balloon is kept apart from the error balloon in Balloon; HoverControl
        /// records which control it belongs to, so entering that control again does not rebuild it.
        /// </summary>
        protected MDBalloonTip ControlBalloon;
        Control HoverControl;
        protected bool BalloonEventHandlerAdded = false;
        /// <summary>
        /// Applies to both error and hover balloons when they are created, so SetBalloolAlign
        /// affects only balloons shown afterwards.
        /// </summary>
        MDBalloonTip.eBalloonAlignment BalloolAlign = MDBalloonTip.eBalloonAlignment.BottomRight;
        Color GradientColor1 = Color.LightBlue;
        Color GradientColor2 = Color.LightSlateGray;
        float GradientAngle = 30;

        // Tip structure
        protected struct ControlBalloonInfo
        {
            public System.Windows.Forms.Control Control;
            public string Title;
            public string Text;
            public ControlBalloonInfo(System.Windows.Forms.Control control_, string title_, string text_)
            {
                Control = control_;
                Title = title_;
                Text = text_;
            }
        }
        /// <summary>
        /// Assigned by SetControlBalloonTips before it attaches the MouseEnter handlers, and
        /// searched by OnMouseEnter.
        /// </summary>
        ControlBalloonInfo[] ControlBalloonTips;

        /// <summary>
        /// Because this is static, every MDForm instance shares it. The constructor reads it, so
        /// after one SetResourceAssembly call, forms created later get localized resources without
        /// further setup.
        /// </summary>
        protected static Type ResourceAssembly;
        protected static Type QuadeVikResourceAssembly;
        SingleAssemblyComponentResourceManager LocalizedResources;

        List<System.Windows.Forms.ComboBox> cbControls = new List<ComboBox>();

        public MDForm()
        {
            // Enable false resizing (gradient background)
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);

            // Without a resource type, LocalizedResources stays null and GetLocalizedString
            // returns a placeholder instead of text.
            if (ResourceAssembly != null)
                InitializeLocalizedResources(ResourceAssembly);
        }

        protected void SetGradient(Color color1_, Color color2_, float angle_)
        {
            GradientColor1 = color1_;
            GradientColor2 = color2_;
            GradientAngle = angle_;
            Invalidate();
        }

        protected void SetControlBalloonTips(ControlBalloonInfo[] tips_)
        {
            ControlBalloonTips = tips_;
            int cbi = 0;
            for (int i = 0; i < ControlBalloonTips.Length; i++)
            {
                ControlBalloonTips[i].Control.MouseEnter += new EventHandler(OnMouseEnter);
                ControlBalloonTips[i].Control.MouseLeave += new EventHandler(OnCloseBalloonTip);

                // Check for field combobox
                if (ControlBalloonTips[i].Control is MDFieldComboBox)
                {
                    cbControls.Add((ComboBox)ControlBalloonTips[i].Control);
                    cbControls[cbi++].DropDownClosed += new EventHandler(OnCloseBalloonTip);
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs paintEvent_)
        {
            // The brush spans the whole form size and is rebuilt and disposed on each paint. The
            // angle is in degrees clockwise from the x-axis, so the default 30 slants the blend
            // from GradientColor1 toward GradientColor2.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            using (LinearGradientBrush gbrush = new LinearGradientBrush(rect, GradientColor1, GradientColor2, GradientAngle))
                paintEvent_.Graphics.FillRectangle(gbrush, rect);
        }

        void InitializeComponent()
        {
            SuspendLayout();
            ResumeLayout(false);
        }

        // Populate ComboBox subroutines
        //-------------------------------------------------------------------
        protected void PopulateEnumComboBoxFromResource(ComboBox comboBox_, Type enum_, string resourcePrefix_)
        {
            // GetValues and GetNames both order members by value, so index i names the same member
            // in both arrays. Each item's text is the resource keyed by prefix plus member name;
            // prefix "cb" and member "Fast" look up "cbFast". Its tag is the numeric value, and
            // the unboxing cast needs an enum whose underlying type is int.
            Array eValues = Enum.GetValues(enum_);
            string[] eNames = Enum.GetNames(enum_);
          
            for (int i = 0; i < eValues.Length; i++)
            {
                comboBox_.Items.Add(new MDStringTagItem(GetLocalizedString(resourcePrefix_ + eNames[i]), (int)eValues.GetValue(i)));
            }
        }

        // Dialog Subroutines
        //--------------------------------------------------------
        public void SetBalloolAlign(MDBalloonTip.eBalloonAlignment align_)
        {
            BalloolAlign = align_;
        }

        /// <summary>
        /// Close handlers are attached once to each control passed in.
        /// </summary>
        public void ShowBalloon(System.Windows.Forms.Control control_, string caption_, string message_)
        {
            try
            {
                // A previous error balloon is disposed before the new one is built on control_, so
                // only one exists at a time.
                if (Balloon != null)
                    Balloon.Dispose();
                Balloon = new MDBalloonTip();
                Balloon.Parent = control_;
                Balloon.Align = BalloolAlign;
                Balloon.TitleIcon = ToolTipIcon.Error;
                Balloon.Title = caption_;
                Balloon.Text = message_;
                Balloon.Show();

                BalloonEventHandlerAdded = true;
                // Each handler is removed before it is added, so repeated calls on the same
                // control keep a single subscription per event.
                control_.Move -= new System.EventHandler(OnCloseBalloonTip);
                control_.Move += new System.EventHandler(OnCloseBalloonTip);
                control_.LostFocus -= new System.EventHandler(OnCloseBalloonTip);
                control_.LostFocus += new System.EventHandler(OnCloseBalloonTip);
                control_.MouseLeave -= new System.EventHandler(OnCloseBalloonTip);
                control_.MouseLeave += new System.EventHandler(OnCloseBalloonTip);

            }
            // SSIS 64-bit designer causes exception on x86 users.
            catch { }
        }

        // Balloon Tips
        //--------------------------------------------------------
        protected virtual void OnCloseBalloonTip(object sender_, System.EventArgs e_)
        {
            // Closes both kinds of balloon whichever event fired, and nulls the fields so that
            // OnMouseEnter and ShowBalloon afterwards see no balloon.
            if (Balloon != null)
                Balloon.Dispose();
            Balloon = null;
            if (ControlBalloon != null)
                ControlBalloon.Dispose();
            ControlBalloon = null;
        }

        protected virtual void OnMouseEnter(object sender_, System.EventArgs e_)
        {
            // No hover tip appears while an error balloon is up. A tip that is already open is not
            // rebuilt when the mouse re-enters its own control.
            if (Balloon != null || (ControlBalloon != null && HoverControl == (System.Windows.Forms.Control)sender_))
                return;
            if (ControlBalloon != null)
                ControlBalloon.Dispose();

            // A linear search finds the first tip registered for the sender. A control with no tip
            // leaves index at -1, and no new balloon is shown.
            int index = -1;
            for (int i = 0; index == -1 && i < ControlBalloonTips.Length; i++)
            {
                if (ControlBalloonTips[i].Control == (System.Windows.Forms.Control)sender_)
                    index = i;
            }

            if (index != -1)
            {
                HoverControl = (System.Windows.Forms.Control)sender_;
                ControlBalloon = new MDBalloonTip();
                ControlBalloon.Parent = HoverControl;
                ControlBalloon.Align = BalloolAlign;
                ControlBalloon.TitleIcon = ToolTipIcon.Info;
                ControlBalloon.Title = ControlBalloonTips[index].Title;
                ControlBalloon.Text = ControlBalloonTips[index].Text;
                ControlBalloon.Show();
                // The balloon is placed at the control's bottom-right corner in screen
                // coordinates. A 120x24 control whose client origin is at screen (300, 400) gives
                // (420, 424).
                Point pt = ((System.Windows.Forms.Control)sender_).PointToScreen(new Point(((System.Windows.Forms.Control)sender_).Width, ((System.Windows.Forms.Control)sender_).Height));
                ControlBalloon.SetBalloonPosition(pt.X, pt.Y);
            }
        }

        // SetResourceAssemby - called to change the new assembly from the
        // new assembly to the class library's assembly.
        public void SetResourceAssembly(Type type_)
        {
            // Updates the shared static as well as this form, so this instance and every form
            // created later use the new type's resources.
            ResourceAssembly = type_;
            InitializeLocalizedResources(ResourceAssembly);
        }

        public void SetQuadeVikResourceAssembly(Type type_)
        {
            QuadeVikResourceAssembly = type_;
        }

        // Localized Resources
        //---------------------------------------------------
        protected void InitializeLocalizedResources(Type type_)
        {
            LocalizedResources = new SingleAssemblyComponentResourceManager(type_);
        }

        public string GetLocalizedString(string property_)
        {
            // A missing manager yields a bracketed placeholder instead of an exception, so the UI
            // text shows what is absent.
            if (LocalizedResources == null)
                return "[LocalizedResources Not Initialized]";
            try
            {
                // ResourceManager.GetString returns null for a missing key. The catch handles
                // failures such as no resource set being found and returns a placeholder naming
                // the key.
                return LocalizedResources.GetString(property_);
            }
            catch
            {
                return String.Format("[Resource String \"{0}\" Not Found]", property_);
            }
        }

        
        /// <summary>
        /// A ComponentResourceManager that reads .resources streams embedded in the given type's
        /// assembly, scoped by that type's namespace, and falls back to the standard lookup when no
        /// stream is found.
        /// </summary>
        public class SingleAssemblyComponentResourceManager :
              System.ComponentModel.ComponentResourceManager
        {
            private Type ContextTypeInfo;
            private CultureInfo NeutralResourcesCulture;
            /// <summary>
            /// Removes the country part from a culture in a resource file name, so all countries of
            /// a language share one file: "Strings.fr-CA.resources" becomes "Strings.fr.resources".
            /// The greedy first group makes the regex act on the last such pair, and names without
            /// a hyphen pass through unchanged.
            /// </summary>
            private Regex stripLocCountry = new Regex("(.*\\w{2})(-\\w{2})(.*)", RegexOptions.Compiled);

            public SingleAssemblyComponentResourceManager(Type t)
                : base(t)
            {
                ContextTypeInfo = t;
            }

            protected override ResourceSet InternalGetResourceSet(
                  CultureInfo culture, bool createIfNotExists, bool tryParents)
            {

                // ResourceSets caches sets by culture, and a cached set is returned without
                // reading the assembly.
                ResourceSet rs = (ResourceSet)ResourceSets[culture];
                if (rs == null)
                {
                    Stream stream = null;

                    string resourceFileName = null;

                    // If we need to lookup the neutral resources culture, do it here
                    if (NeutralResourcesCulture == null)
                        NeutralResourcesCulture = 
                              ResourceManager.GetNeutralResourcesLanguage(MainAssembly);

                    // A request for the neutral language is served from the default resources.
                    // With neutral "en", asking for "en" reads the stream named for the invariant
                    // culture, which has no culture part.
                    if (NeutralResourcesCulture.Equals(culture))
                        // If we're asking for the Neutral resources...
                        culture = CultureInfo.InvariantCulture;

                    // this is CLR implementation specific - 
                    // and could/should change w/ future versions
                    resourceFileName = GetResourceFileName(culture);

                    // Yank out the locale country part - we're going to have the same
                    //  resources for all countries in a language.
                    resourceFileName = stripLocCountry.Replace(resourceFileName, "$1$3");


                    stream = MainAssembly.GetManifestResourceStream(
                         ContextTypeInfo, resourceFileName);

                    // Only sets read here are stored through AddResourceSet; when no stream is
                    // found, the base class does its usual lookup instead.
                    if (stream != null)
                    {
                        // If we found the appropriate resources in the 
                        // local assembly

                        // if we are trying to get the invariant culture for the base type's 
                        // assembly for this Resource Manager - then save the resources
                        // in the ResourceSets member (using AddResourceSet)


                        rs = new ResourceSet(stream);
                        AddResourceSet(ResourceSets, culture, ref rs);
                    }
                    else
                    {
                        // maybe this baseName is in our main assembly's resources, so let's
                        // just walk the regular lookup logic
                        rs = base.InternalGetResourceSet(culture, createIfNotExists,
                                                                 tryParents);
                    }
                }

                return rs;
            }

            /// <summary>
            /// Adds the set while holding a lock on the cache. If another thread stored a set for
            /// the culture first, the new set is disposed and rs is switched to the stored one
            /// through the ref, so the caller ends up with the cached instance.
            /// </summary>
            private static void AddResourceSet(Hashtable localResourceSets,
                                              CultureInfo culture,
                                                  ref ResourceSet rs)
            {

                lock (localResourceSets)
                {
                    // If another thread added this culture, let's use that one instead.
                    ResourceSet lostrs = (ResourceSet)localResourceSets[culture];
                    if (lostrs != null)
                    {
                        if (!Object.Equals(lostrs, rs))
                        {
                            rs.Dispose();
                            rs = lostrs;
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
