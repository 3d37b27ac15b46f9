// Written for the shared library: TalriRex.TriStateTreeView is used by the output-column trees of
// 001, 006 and 013 but is in no folder of the first commit. A tree view whose check boxes show
// checked, unchecked and mixed. In the Installer style a node's check carries down to all its
// children and a parent follows its children: checked when all are, unchecked when none is,
// mixed otherwise. The check is toggled before NodeMouseClick is raised, so the callers' click
// handlers read the new Checked value.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace TalriRex
{
	/// <summary>
	/// CheckBoxes stays false and the check boxes are drawn as state images, because the native box
	/// has no mixed state. Checked still holds each node's own check.
	/// </summary>
	public class TriStateTreeView : TreeView
	{
		public enum TriStateStyles { Standard = 0, Installer = 1 }

		/// <summary>
		/// These values double as the StateImageList indexes, in the order the constructor adds the
		/// images.
		/// </summary>
		private const int	Unchecked	= 0;
		private const int	Checked		= 1;
		private const int	Mixed		= 2;

		/// <summary>
		/// This flag is true while the class sets Checked itself, so the nested OnAfterCheck calls
		/// do not cascade again.
		/// </summary>
		private bool		Updating;

		public TriStateStyles TriStateStyleProperty { get; set; } = TriStateStyles.Standard;

		public TriStateTreeView()
		{
			CheckBoxes		= false;
			StateImageList	= new ImageList { ImageSize = new Size(16, 16) };
			foreach (CheckBoxState state_ in new CheckBoxState[] { CheckBoxState.UncheckedNormal, CheckBoxState.CheckedNormal, CheckBoxState.MixedNormal })
			{
				Bitmap image_ = new Bitmap(16, 16);
				using (Graphics graphics_ = Graphics.FromImage(image_))
					CheckBoxRenderer.DrawCheckBox(graphics_, new Point(1, 1), state_);
				StateImageList.Images.Add(image_);
			}
		}

		/// <summary>
		/// Sets the check of the node whose full path is path_, searched in nodes_ and below.
		/// </summary>
		public void SetNodeCheckedStatus(string path_, bool checked_, TreeNodeCollection nodes_)
		{
			TreeNode node_ = FindNode(path_, nodes_);
			if (node_ != null)
				node_.Checked = checked_;
		}

		/// <summary>
		/// Adds every checked node without children in nodes_ and below: the key is its full path,
		/// the value its parent's text.
		/// </summary>
		public void FindCheckedNodes(Dictionary<string, string> checkedNodes_, TreeNodeCollection nodes_)
		{
			foreach (TreeNode node_ in nodes_)
			{
				// Only leaves are added, even when a parent is checked. A root leaf gets "" as its
				// value, and two leaves with the same full path make Add throw.
				if (node_.Nodes.Count > 0)
					FindCheckedNodes(checkedNodes_, node_.Nodes);
				else if (node_.Checked)
					checkedNodes_.Add(node_.FullPath, node_.Parent != null ? node_.Parent.Text : "");
			}
		}

		/// <summary>
		/// Removes the node whose full path is path_, searched in nodes_ and below; with
		/// removeEmptyParent_ a parent left without children goes too.
		/// </summary>
		public void RemoveNode(string path_, bool removeEmptyParent_, TreeNodeCollection nodes_)
		{
			TreeNode node_ = FindNode(path_, nodes_);
			if (node_ == null)
				return;

			// The parent is read before Remove, because a removed node no longer has one.
			TreeNode parent_ = node_.Parent;
			node_.Remove();
			// Only one level is removed, so a grandparent left empty stays. For a root node the
			// parent is null and UpdateParents does nothing.
			if (removeEmptyParent_ && parent_ != null && parent_.Nodes.Count == 0)
				parent_.Remove();
			else
				UpdateParents(parent_);
		}

		/// <summary>
		/// The search is depth-first and the first node with the full path wins. path_ must use the
		/// tree's PathSeparator.
		/// </summary>
		private static TreeNode FindNode(string path_, TreeNodeCollection nodes_)
		{
			foreach (TreeNode node_ in nodes_)
			{
				if (node_.FullPath == path_)
					return node_;

				TreeNode found_ = FindNode(path_, node_.Nodes);
				if (found_ != null)
					return found_;
			}
			return null;
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e_)
		{
			// Only a left click on the check image toggles; a click on the text only selects the
			// node.
			if (e_.Button == MouseButtons.Left && HitTest(e_.Location).Location == TreeViewHitTestLocations.StateImage)
				Toggle(e_.Node);

			base.OnNodeMouseClick(e_);
		}

		protected override void OnKeyDown(KeyEventArgs e_)
		{
			if (e_.KeyCode == Keys.Space && SelectedNode != null)
			{
				Toggle(SelectedNode);
				e_.Handled = true;
			}
			base.OnKeyDown(e_);
		}

		/// <summary>
		/// A mixed node becomes checked.
		/// </summary>
		private void Toggle(TreeNode node_)
		{
			node_.Checked = node_.StateImageIndex == Mixed || !node_.Checked;
		}

		protected override void OnAfterCheck(TreeViewEventArgs e_)
		{
			// Nested calls only raise the event, so AfterCheck still fires for every node this
			// class changes.
			if (!Updating)
			{
				Updating = true;
				try
				{
					if (TriStateStyleProperty == TriStateStyles.Installer)
					{
						// Children are set before the parents are updated, because ChildrenState
						// reads the children's new checks.
						SetChildren(e_.Node.Nodes, e_.Node.Checked);
						SetStateImage(e_.Node, e_.Node.Checked ? Checked : Unchecked);
						UpdateParents(e_.Node.Parent);
					}
					else
						SetStateImage(e_.Node, e_.Node.Checked ? Checked : Unchecked);
				}
				finally
				{
					// The flag is reset in finally so that a throwing handler cannot leave
					// cascading off.
					Updating = false;
				}
			}
			base.OnAfterCheck(e_);
		}

		private void SetChildren(TreeNodeCollection nodes_, bool checked_)
		{
			foreach (TreeNode node_ in nodes_)
			{
				node_.Checked = checked_;
				SetStateImage(node_, checked_ ? Checked : Unchecked);
				SetChildren(node_.Nodes, checked_);
			}
		}

		private void UpdateParents(TreeNode parent_)
		{
			// The old value is restored rather than cleared, since OnAfterCheck calls this with
			// Updating already true.
			bool updating_ = Updating;
			Updating = true;
			try
			{
				// In Standard style this loop does nothing.
				for (; parent_ != null && TriStateStyleProperty == TriStateStyles.Installer; parent_ = parent_.Parent)
				{
					int state_ = ChildrenState(parent_);
					// Checked is set only when it differs, so an unchanged parent raises no
					// AfterCheck. A mixed parent ends up with Checked false.
					if (parent_.Checked != (state_ == Checked))
						parent_.Checked = state_ == Checked;
					SetStateImage(parent_, state_);
				}
			}
			finally
			{
				Updating = updating_;
			}
		}

		/// <summary>
		/// The state comes from the leaves only, ignoring the Checked of inner nodes. Two leaves,
		/// one checked and one not, give Mixed, and any mixed subtree makes the parent Mixed at
		/// once.
		/// </summary>
		private static int ChildrenState(TreeNode parent_)
		{
			int checked_ = 0;
			foreach (TreeNode node_ in parent_.Nodes)
			{
				int state_ = node_.Nodes.Count > 0 ? ChildrenState(node_) : (node_.Checked ? Checked : Unchecked);
				if (state_ == Mixed)
					return Mixed;
				if (state_ == Checked)
					checked_++;
			}
			// A node without children reports its own check.
			if (parent_.Nodes.Count == 0)
				return parent_.Checked ? Checked : Unchecked;
			return checked_ == 0 ? Unchecked : (checked_ == parent_.Nodes.Count ? Checked : Mixed);
		}

		private static void SetStateImage(TreeNode node_, int state_)
		{
			if (node_.StateImageIndex != state_)
				node_.StateImageIndex = state_;
		}

		/// <summary>
		/// Nodes added by the callers get their check box here, before they are shown.
		/// </summary>
		private void UpdateStateImages(TreeNodeCollection nodes_)
		{
			// Children are handled first, so a whole subtree gets its images in one pass.
			foreach (TreeNode node_ in nodes_)
			{
				UpdateStateImages(node_.Nodes);
				if (TriStateStyleProperty == TriStateStyles.Installer && node_.Nodes.Count > 0)
					SetStateImage(node_, ChildrenState(node_));
				else
					SetStateImage(node_, node_.Checked ? Checked : Unchecked);
			}
		}

		protected override void OnHandleCreated(System.EventArgs e_)
		{
			base.OnHandleCreated(e_);
			// Adding nodes raises no event here, so the images are refreshed on handle creation,
			// before an expand and on mouse enter.
			UpdateStateImages(Nodes);
		}

		protected override void OnBeforeExpand(TreeViewCancelEventArgs e_)
		{
			UpdateStateImages(e_.Node.Nodes);
			base.OnBeforeExpand(e_);
		}

		protected override void OnMouseEnter(System.EventArgs e_)
		{
			UpdateStateImages(Nodes);
			base.OnMouseEnter(e_);
		}
	}
}
