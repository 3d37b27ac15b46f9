/*
 * Base form for the dialogs: it paints a gradient background, shows error and hover balloon tips,
 * and looks up localized strings. Strings come from a SingleAssemblyComponentResourceManager. It
 * reads .resources streams embedded in the main assembly, shares one file among all regions of a
 * language, and falls back to the standard lookup when no stream is found. ResourceAssembly and
 * QuadeVikResourceAssembly are static, so setting them once affects every form built later. A
 * derived constructor can replace the manager through InitializeLocalizedResources.
 * MDStringTagItem pairs display text with an int, so enum values can be listed and later found by
 * value.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuadeVik
{
    #region Localized Forms Class

    public class MDForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Error balloon from ShowBalloon; while it exists, hover tips are not shown.
		/// </summary>
		protected	MDBalloonTip					Balloon;
		/// <summary>
		/// Hover tip for a registered control; HoverControl records which control it belongs to.
		/// </summary>
		protected	MDBalloonTip					ControlBalloon;
		protected	bool									BalloonEventHandlerAdded;
		private		ControlBalloonInfo[]	ControlBalloonTips;
		private		Control								HoverControl;
		private		List<ComboBox>				cbControls = new List<ComboBox>();
		private		MDBalloonTip.eBalloonAlignment BalloolAlign = MDBalloonTip.eBalloonAlignment.BottomRight;
		private		Color									GradientColor1 = Color.LightBlue;
		private		Color									GradientColor2 = Color.LightSlateGray;
		private		float									GradientAngle	= 30.0F;
		/// <summary>
		/// When set, every MDForm constructed afterwards loads its strings from this type.
		/// </summary>
		protected	static Type						ResourceAssembly;
    protected static Type           QuadeVikResourceAssembly;
    private     SingleAssemblyComponentResourceManager LocalizedResources;

		public MDForm()
		{
			// Repaints on resize so the gradient stretches over the new size.
			SetStyle(ControlStyles.ResizeRedraw, true);
      if (ResourceAssembly != null)
        InitializeLocalizedResources(ResourceAssembly);
		}

		protected void SetGradient(Color color1_, Color color2_, float angle_)
		{
			GradientColor1 = color1_;
			GradientColor2 = color2_;
			GradientAngle	 = angle_;

			Invalidate();
		}

		protected void SetControlBalloonTips(ControlBalloonInfo[] tips_)
		{
			ControlBalloonTips = tips_;
			
			int iCBcount=0;
			// Each control gets a hover handler and a leave handler that closes the tip.
			// MDFieldComboBox controls also close it when their drop-down closes.
			for(int i = 0;i < ControlBalloonTips.Length;i++)
			{
				ControlBalloonTips[i].Control.MouseEnter += new EventHandler(OnMouseEnter);
				ControlBalloonTips[i].Control.MouseLeave += new EventHandler(OnCloseBalloonTip);

				if (ControlBalloonTips[i].Control is MDFieldComboBox)
				{
					cbControls.Add((ComboBox)ControlBalloonTips[i].Control);
					cbControls[iCBcount++].DropDownClosed += new EventHandler(OnCloseBalloonTip);
				}
			}
		}

		protected override void OnPaintBackground(PaintEventArgs paintEvent_)
		{
			// The brush spans the whole form, blending GradientColor1 into GradientColor2 along
			// GradientAngle degrees.
			Rectangle	rDrawArea = new Rectangle(0, 0, Width, Height);
			using (LinearGradientBrush background = new LinearGradientBrush(rDrawArea, GradientColor1, GradientColor2, GradientAngle))
				paintEvent_.Graphics.FillRectangle(background, rDrawArea);
		}

		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // MDForm
            // 
            this.ResumeLayout(false);

        }

        #region overrides

        protected void PopulateEnumComboBoxFromResource(ComboBox comboBox_, Type enum_, string resourcePrefix_)
		{
			// The cast needs an enum whose underlying type is int. GetValues and GetNames list
			// members in the same order, so index i pairs each value with its name.
			int[]  iValue = (int[])Enum.GetValues(enum_);
			string[] sName = Enum.GetNames(enum_);

			for(int i = 0;i < iValue.Length;i++)
				comboBox_.Items.Add(new MDStringTagItem(GetLocalizedString(resourcePrefix_ + sName[i]), iValue[i]));
		}

		protected void PopulateEnumListBoxFromResource(ListBox listBox_, Type enum_, string resourcePrefix_)
		{
			int[]  iValue = (int[])Enum.GetValues(enum_);
			string[] sName = Enum.GetNames(enum_);

			for(int i = 0;i < iValue.Length;i++)
				listBox_.Items.Add(new MDStringTagItem(GetLocalizedString(resourcePrefix_ + sName[i]), iValue[i]));
		}

		public void SetBalloolAlign(MDBalloonTip.eBalloonAlignment align_)
		{
			BalloolAlign = align_;
		}

		/// <summary>
		/// Any exception here is swallowed and no balloon appears. The close handlers are attached
		/// once to each control passed in.
		/// </summary>
		public void ShowBalloon(Control control_, string caption_, string message_)
		{
			try
			{
				// Only one error balloon exists at a time, so the previous one is disposed first.
				if (Balloon != null)
					Balloon.Dispose();
				Balloon							= new MDBalloonTip();
				Balloon.Parent			= control_;
				Balloon.Align				= BalloolAlign;
				Balloon.TitleIcon   = ToolTipIcon.Error;
				Balloon.Title				= caption_;
				Balloon.Text				= message_;
				Balloon.Show();
			
				BalloonEventHandlerAdded = true;
				// The balloon closes when its control moves, loses focus or the mouse leaves it.
				control_.Move					 -= new EventHandler(OnCloseBalloonTip);
				control_.Move					 += new EventHandler(OnCloseBalloonTip);
				control_.LostFocus		 -= new EventHandler(OnCloseBalloonTip);
				control_.LostFocus		 += new EventHandler(OnCloseBalloonTip);
				control_.MouseLeave		 -= new EventHandler(OnCloseBalloonTip);
				control_.MouseLeave		 += new EventHandler(OnCloseBalloonTip);
			}
			catch
			{ }
		}

		/// <summary>
		/// Closes whichever of the error balloon and the hover tip exist, and clears both
		/// references.
		/// </summary>
		protected virtual void OnCloseBalloonTip(object sender_, System.EventArgs e_)
		{
			if (Balloon != null)
				Balloon.Dispose();

			Balloon = null;

			if (ControlBalloon != null)
				ControlBalloon.Dispose();

			ControlBalloon = null;
		}

		protected virtual void OnMouseEnter(object sender_, System.EventArgs e_)
		{
			// An open error balloon takes priority over hover tips.
			if (Balloon != null)
				return;

			// Re-entering the control whose tip is already showing keeps that tip.
			if (ControlBalloon != null && HoverControl == (Control)sender_)
				return;
			else
				if (ControlBalloon != null)
					ControlBalloon.Dispose();

			int iTip = -1;
			// A linear search stops at the first entry registered for the sender; senders with no
			// entry get no tip.
			for(int i = 0;iTip == -1 && i < ControlBalloonTips.Length;i++)
				if (ControlBalloonTips[i].Control == (Control)sender_)
					iTip = i;

			if (iTip != -1)
			{
				HoverControl				= (Control)sender_;
				ControlBalloon			= new MDBalloonTip();
				ControlBalloon.Parent		= HoverControl;
				ControlBalloon.Align		= BalloolAlign;
				ControlBalloon.TitleIcon	= ToolTipIcon.Info;
				ControlBalloon.Title		= ControlBalloonTips[iTip].Title;
				ControlBalloon.Text			= ControlBalloonTips[iTip].Text;
				ControlBalloon.Show();

				// The balloon is anchored at the screen position of the control's bottom-right
				// corner.
				Point pControlLoc = ((Control)sender_).PointToScreen(new Point(((Control)sender_).Width, ((Control)sender_).Height));
				ControlBalloon.SetBalloonPosition(pControlLoc.X, pControlLoc.Y);
			}
		}

		public void SetResourceAssembly(Type type_)
		{
			// Being static, this type is also used by MDForm constructors that run later.
			ResourceAssembly = type_;
			InitializeLocalizedResources(ResourceAssembly);
		}

		// set the resource assembly for the QuadeVik assemly where some common functions( MDMassegeBox) are present

		public void SetQuadeVikResourceAssembly(Type type_)
		{
			QuadeVikResourceAssembly = type_;
		}
		#endregion

		protected struct ControlBalloonInfo
		{
			public Control Control;
			public string Title;
			public string Text;

			public ControlBalloonInfo(Control control_, string title_, string text_)
			{
				Control = control_;
				Title	  = title_;
				Text	  = text_;
			}
		}

		/// <summary>
		/// Replaces any earlier manager, including the one the base constructor built from
		/// ResourceAssembly.
		/// </summary>
		protected void InitializeLocalizedResources(Type type_)
		{
			LocalizedResources = new SingleAssemblyComponentResourceManager(type_);
		}

    public string GetLocalizedString(string property_)
		{
      // Placeholder strings make a missing setup or a failed lookup visible on screen instead of
      // throwing.
      if (LocalizedResources == null)
				return "[LocalizedResources Not Initialized]";
			try
			{
        return LocalizedResources.GetString(property_);
			}
			catch
			{
				return string.Format("[Resource String \"{0}\" Not Found]", property_);
			}
		}

		public class SingleAssemblyComponentResourceManager : ComponentResourceManager
		{
			private Type ContextTypeInfo;
			private System.Globalization.CultureInfo NeutralResourcesCulture;
      private Regex stripLocCountry = new Regex(@"(.*\w{2})(-\w{2})(.*)", RegexOptions.Compiled);

			public SingleAssemblyComponentResourceManager(Type t) : base(t)
			{
				ContextTypeInfo = t;
			}

			/// <summary>
			/// Reads a culture's resources as a manifest stream from MainAssembly, and uses the
			/// base lookup only when that stream is absent.
			/// </summary>
			protected override ResourceSet InternalGetResourceSet(CultureInfo culture, bool createIfNotExists, bool tryParents)
			{
				ResourceSet rs = (ResourceSet)(ResourceSets[culture]);
				Stream stream = null;
				String resourceFileName = null;
				
				if (rs == null)
				{
					// The neutral language comes from the assembly's attribute and is cached after
					// the first lookup.
					if (this.NeutralResourcesCulture == null)
						this.NeutralResourcesCulture = ResourceManager.GetNeutralResourcesLanguage(this.MainAssembly);

					// The neutral language's strings live in the base file, so it is looked up as
					// the invariant culture.
					if (this.NeutralResourcesCulture.Equals(culture))
						culture = CultureInfo.InvariantCulture;

					resourceFileName = GetResourceFileName(culture);
					// Removes a two-letter region after a two-letter language, so
					// "Form.de-DE.resources" becomes "Form.de.resources" and all regions share the
					// language file.
					resourceFileName = stripLocCountry.Replace(resourceFileName, "$1$3");

					stream = MainAssembly.GetManifestResourceStream(ContextTypeInfo, resourceFileName);
	
					if (stream != null)
					{
						rs = new ResourceSet(stream);
						// Cached under the culture actually used, which is the invariant culture
						// for the neutral language.
						AddResourceSet(ResourceSets, culture, ref rs);
					}
					else
					{
						rs = base.InternalGetResourceSet (culture, createIfNotExists, tryParents);
					}
				}
  			return rs;
			}

			/// <summary>
			/// Adds under a lock. If another thread cached a set for this culture first, ours is
			/// disposed and the cached one comes back through rs.
			/// </summary>
			private static void AddResourceSet(Hashtable localResourceSets, CultureInfo culture, ref ResourceSet rs)
			{
				lock (localResourceSets)
				{
					// If another thread added this culture, return that.
					ResourceSet lostRace = (ResourceSet)localResourceSets[culture];
					if (lostRace != null)
					{
						if (!Object.ReferenceEquals(lostRace, rs))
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
    #endregion

    public class MDStringTagItem
	{
		public string Text	{ get; set; }
		public int    Value { get; set; }

		public MDStringTagItem(string text_, int value_)
		{
			Text	= text_;
			Value	= value_;
		}

		/// <summary>
		/// List and combo boxes display items through ToString, so they show Text.
		/// </summary>
		public override string ToString()
		{
			return Text;
		}

		/// <summary>
		/// Returns the first index whose Value matches, or -1.
		/// </summary>
		static public int FindItem(MDStringTagItem[] items_, int value_)
		{
			for(int i = 0;i < items_.Length;i++)
				if (items_[i].Value == value_)
					return i;

			return -1;
		}

		static public int FindItem(ComboBox.ObjectCollection items_, int value_)
		{
			// Every item must be an MDStringTagItem; any other type makes the cast throw.
			for(int i = 0;i < items_.Count;i++)
				if (((MDStringTagItem)items_[i]).Value == value_)
					return i;

			return -1;
		}

		static public int FindItem(ListBox.ObjectCollection items_, int value_)
		{
			// Same search over list box items, with the same requirement on item types.
			for(int i = 0;i < items_.Count;i++)
				if (((MDStringTagItem)items_[i]).Value == value_)
					return i;

			return -1;
		}
	}
}
