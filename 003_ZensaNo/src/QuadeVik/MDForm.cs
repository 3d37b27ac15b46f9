/*
 * Base Windows Forms window that paints a linear gradient behind its controls, shows balloon tips
 * and looks up localized strings. Two balloons can be open: an error balloon raised by ShowBalloon
 * and an info balloon shown when the mouse enters a control registered through
 * SetControlBalloonTips. OnCloseBalloonTip disposes both. Strings come from
 * SingleAssemblyComponentResourceManager, built for the type held in the static ResourceAssembly.
 * Once SetResourceAssembly has run, every form constructed afterwards builds its manager in its
 * constructor without another call. That manager reads resources embedded beside the context type
 * and drops a region suffix from culture file names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.IO;
using System.Drawing;

namespace QuadeVik
{
	public class MDForm : System.Windows.Forms.Form
	{
    #region Public Class Methods

    /// <summary>
    /// ResizeRedraw repaints the whole form on every resize, so the gradient is stretched to the
    /// new size rather than only the newly exposed strip being drawn.
    /// </summary>
    public MDForm()
		{
      this.SetStyle(ControlStyles.ResizeRedraw, true);
      if( ResourceAssembly != null)
       InitializeLocalizedResources(ResourceAssembly);
    }

    #endregion

    #region Protected Class Methods

    /// <summary>
    /// Invalidate queues a repaint, so OnPaintBackground redraws with the new colors and angle.
    /// </summary>
    protected void SetGradient(Color color1_, Color color2_, float angle_)
    {
      GradientColor1 = color1_;
      GradientColor2 = color2_;
      GradientAngle = angle_;
      this.Invalidate();
    }

    /// <summary>
    /// Each control gets a mouse-enter handler that opens its tip and a mouse-leave handler that
    /// closes it. An MDFieldComboBox also closes the tip when its drop-down closes. Each call
    /// subscribes the handlers again, so call it once per set of controls.
    /// </summary>
    protected void SetControlBalloonTips(ControlBalloonInfo[] tips_)
    {
      ControlBalloonTips = tips_;
      int ccIndx = 0;
      for (int indx = 0; indx < ControlBalloonTips.Length; ++indx)
      {
        ControlBalloonTips[indx].Control.MouseEnter += new EventHandler(OnMouseEnter);
        ControlBalloonTips[indx].Control.MouseLeave += new EventHandler(OnCloseBalloonTip);
        if (ControlBalloonTips[indx].Control is MDFieldComboBox)
        {
          cbControls.Add((ComboBox)ControlBalloonTips[indx].Control);
          cbControls[ccIndx++].DropDownClosed += new EventHandler(OnCloseBalloonTip);          
        }
      }
    }

    /// <summary>
    /// Replaces the default background fill. The rectangle spans the full form Width and Height,
    /// and the using block disposes the brush after each paint.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs paintEvent_)
    {
      Rectangle brush = new Rectangle(0, 0, this.Width, this.Height);
      using (System.Drawing.Drawing2D.LinearGradientBrush gradient = new System.Drawing.Drawing2D.LinearGradientBrush(brush, GradientColor1, GradientColor2, GradientAngle))
        paintEvent_.Graphics.FillRectangle(gradient, brush);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// The (int[]) cast needs an enum whose underlying type is int. Each item pairs localized text
    /// with the member's value, and the resource key is the prefix plus the member name: prefix
    /// "Opt_" and member Exact look up "Opt_Exact".
    /// </summary>
    protected void PopulateEnumComboBoxFromResource(ComboBox comboBox_, Type enum_, string resourcePrefix_)
    {
      int[] vals = (int[])Enum.GetValues(enum_);
      string[] strs = Enum.GetNames(enum_);

      for (int indx = 0; indx < vals.Length; ++indx)
      {
        comboBox_.Items.Add(new MDStringTagItem(GetLocalizedString(resourcePrefix_ + strs[indx]), vals[indx]));
      }
    }

    #endregion

    #region Public Class Methods

    /// <summary>
    /// Only balloons created after this call take the new alignment.
    /// </summary>
    public void SetBalloolAlign(MDBalloonTip.eBalloonAlignment align_)
    {
      BalloolAlign = align_;
    }

    /// <summary>
    /// This shows an error balloon, and any exception while showing it is swallowed.
    /// The close handlers are attached once to each control passed in.
    /// </summary>
    public void ShowBalloon(Control control_, string caption_, string message_)
    {
      try
      {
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
        // Removing before adding leaves exactly one subscription, because delegates to the same
        // method on the same form compare equal; a plain += on each call would stack handlers.
        control_.Move -= new EventHandler(OnCloseBalloonTip);
        control_.Move += new EventHandler(OnCloseBalloonTip);
        control_.LostFocus -= new EventHandler(OnCloseBalloonTip);
        control_.LostFocus += new EventHandler(OnCloseBalloonTip);
        control_.MouseLeave -= new EventHandler(OnCloseBalloonTip);
        control_.MouseLeave += new EventHandler(OnCloseBalloonTip);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Closes whichever balloons are open. Nulling the fields matters: OnMouseEnter shows no hover
    /// tip while Balloon is non-null.
    /// </summary>
    protected virtual void OnCloseBalloonTip(Object sender_, EventArgs e_)
    {
      if (Balloon != null)
        Balloon.Dispose();
      Balloon = null;
      
      if (ControlBalloon != null)
        ControlBalloon.Dispose();
      ControlBalloon = null;
    }

    /// <summary>
    /// An open error balloon suppresses hover tips, and entering the control that already owns the
    /// hover tip keeps that tip. Otherwise the first entry in ControlBalloonTips whose control is
    /// the sender is shown.
    /// </summary>
    protected virtual void OnMouseEnter(Object sender_, EventArgs e_)
    {
      if (Balloon != null || (ControlBalloon != null && HoverControl == (Control)sender_))
        return;

      if (ControlBalloon != null)
        ControlBalloon.Dispose();

      int indx = -1;
      // The loop stops at the first match because the condition checks indx == -1.
      // ControlBalloonTips must have been set, since its Length is read here.
      for (int bI = 0; indx == -1 && bI < ControlBalloonTips.Length; ++bI)
      {
        if (ControlBalloonTips[bI].Control == (Control)sender_)
          indx = bI;
      }

      if (indx != -1)
      {
        HoverControl = (Control)sender_;
        ControlBalloon = new MDBalloonTip();
        ControlBalloon.Parent = HoverControl;
        ControlBalloon.Align = BalloolAlign;
        ControlBalloon.TitleIcon = ToolTipIcon.Info;
        ControlBalloon.Title = ControlBalloonTips[indx].Title;
        ControlBalloon.Text = ControlBalloonTips[indx].Text;
        ControlBalloon.Show();

        // Places the balloon at the control's bottom-right corner in screen coordinates. A 100 x
        // 20 control whose top-left is at screen (300, 200) gives (400, 220).
        Point point = ((Control)sender_).PointToScreen(new Point(((Control)sender_).Width, ((Control)sender_).Height));
        ControlBalloon.SetBalloonPosition(point.X, point.Y);
      }
    }

    #endregion

    #region Public Class Methods

    /// <summary>
    /// ResourceAssembly is static, so this also sets the type that all forms constructed later use.
    /// It then rebuilds this form's own manager.
    /// </summary>
    public void SetResourceAssembly(Type type_)
    {
      ResourceAssembly = type_;
      InitializeLocalizedResources(ResourceAssembly);
    }

    /// <summary>
    /// Only stores the static type; nothing in MDForm reads it.
    /// </summary>
    public void SetQuadeVikResourceAssembly(Type type_)
    {
      QuadeVikResourceAssembly = type_;
    }

    protected void InitializeLocalizedResources(Type type_)
    {
      LocalizedResources = new SingleAssemblyComponentResourceManager(type_);
    }
    /// <summary>
    /// ResourceManager.GetString returns null for an unknown name. The bracketed message therefore
    /// appears only when the lookup throws, for example when no resource set can be loaded.
    /// </summary>
    public string GetLocalizedString(string property_)
    {
      if (LocalizedResources == null)
        return "[LocalizedResources Not Initialized]";
      else
      {
        try
        {
          return LocalizedResources.GetString(property_);
        }
        catch
        {
          return string.Format("[Resource String \"{0}\" Not Found]", property_);
        }
      }
    }

    /// <summary>
    /// Resolves embedded resources through the context type passed in, not through the default
    /// naming of the base manager.
    /// </summary>
    public class SingleAssemblyComponentResourceManager : ComponentResourceManager {


      private Type ContextTypeInfo;

      /// <summary>
      /// The greedy match removes the last hyphen followed by two word characters that comes after
      /// two word characters. "Form.en-US.resources" becomes "Form.en.resources"; "Form.resources"
      /// has no match and stays unchanged.
      /// </summary>
      private Regex stripLocCountry = new Regex(@"(.*\w{2})(-\w{2})(.*)", RegexOptions.Compiled);


      private System.Globalization.CultureInfo NeutralResourcesCulture;

      public SingleAssemblyComponentResourceManager(Type t)

          : base(t) {

              ContextTypeInfo = t;
      }

      protected override System.Resources.ResourceSet InternalGetResourceSet(System.Globalization.CultureInfo culture, bool createIfNotExists, bool tryParents)

      {

          // ResourceSets caches one set per culture, so the manifest stream is read only on the
          // first lookup of each culture.
          ResourceSet rs = (ResourceSet)ResourceSets[culture];

      

          if (rs == null) {

                Stream store = null;

                string resourceFileName = null;

   

                // The neutral language is read from the main assembly once and kept for later
                // lookups.
                if (NeutralResourcesCulture == null) {

                    NeutralResourcesCulture= ResourceManager.GetNeutralResourcesLanguage(this.MainAssembly);

                }

   

                // Mapping the neutral culture to InvariantCulture makes GetResourceFileName return
                // the name with no culture part, which is the default resources embedded in the
                // assembly.
                if (NeutralResourcesCulture.Equals(culture)) {

                    culture = CultureInfo.InvariantCulture;

                }
   

                resourceFileName = GetResourceFileName(culture);    

                // Strip the -LOC country
                resourceFileName = stripLocCountry.Replace(resourceFileName, "$1$3");
   

                // Now use our ContextTypeInfo to get the resources
                store = this.MainAssembly.GetManifestResourceStream(ContextTypeInfo, resourceFileName);

                if (store != null) {

                    rs = new ResourceSet(store);
      
                    AddResourceSet(ResourceSets, culture, ref rs);
                }
                else {

                    // With no matching embedded stream, lookup falls back to the base
                    // ComponentResourceManager with the same flags.
                    rs = base.InternalGetResourceSet(culture, createIfNotExists, tryParents);

                } 
       }

       return rs;

      } // InternalGetResourceSet

 

     /// <summary>
     /// On return, rs is the set stored in the cache. If a set for this culture was already stored,
     /// the new one is disposed and rs is pointed at the stored one, so every caller shares a
     /// single instance.
     /// </summary>
     private static void AddResourceSet(Hashtable localResourceSets, CultureInfo culture, ref ResourceSet rs) {

        lock(localResourceSets) {

            // If another thread added this culture, return that.
            ResourceSet lostRace = (ResourceSet) localResourceSets[culture];

            if (lostRace!=null) {
                if (!Object.ReferenceEquals(lostRace, rs)) {
                    rs.Dispose();

                    rs = lostRace;
                }           
            }// lostRace
            else {
      
                // Add the new resource set to the dictionary.

                localResourceSets.Add(culture, rs);
            } 
       } // lock
    } // AddResourceSet

  } // ComponentResourceManager


    #endregion

    #region Protected Member Variables

    /// <summary>
    /// Pairs a control with the title and text of its hover balloon.
    /// </summary>
    protected struct ControlBalloonInfo
    {
      public ControlBalloonInfo(Control control_, string title_, string text_)
      {
        Control = control_;
        Title = title_;
        Text = text_;
      }

      public Control Control;
      public string Title;
      public string Text;
    }

    /// <summary>
    /// Error balloon from ShowBalloon; ControlBalloon is the hover tip from OnMouseEnter.
    /// </summary>
    protected MDBalloonTip Balloon;
    protected MDBalloonTip ControlBalloon;
    protected bool BalloonEventHandlerAdded = false;
    #endregion

    #region Private Member Variables

    /// <summary>
    /// These defaults apply until SetBalloolAlign or SetGradient changes them.
    /// </summary>
    private MDBalloonTip.eBalloonAlignment BalloolAlign = MDBalloonTip.eBalloonAlignment.BottomRight;
    private Color GradientColor1 = Color.LightBlue;
    private Color GradientColor2 = Color.LightSlateGray;
    private float GradientAngle = 30.0f;
    private ControlBalloonInfo[] ControlBalloonTips;
    private Control HoverControl;
    private List<ComboBox> cbControls = new List<ComboBox>();
    /// <summary>
    /// These two fields are static and shared by every MDForm and subclass instance.
    /// </summary>
    protected static Type ResourceAssembly;
    protected static Type QuadeVikResourceAssembly;
    private SingleAssemblyComponentResourceManager LocalizedResources;

    #endregion    
  }
}
