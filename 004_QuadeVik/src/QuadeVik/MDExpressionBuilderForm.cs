/*
 * Runs a modal dialog for choosing a filter expression, either by picking a named pre-built rule
 * or by typing a custom one with the help of trees listing columns, variables, functions and
 * casts. The caller builds it with the shared pre-built list and options, then calls SetExpression
 * and the other setters before showing it, and reads GetExpression and GetOrder after OK. The one
 * evaluator passed to SetExpression supplies the element lists and is reparsed on typing, Test and
 * Save. Pre-built rules are added to and removed from the caller's own list, whose order matches
 * the combo box entries index for index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace QuadeVik
{
  public class MDExpressionBuilderForm : MDForm
  {
    /// <summary>
    /// Option bits passed to the constructor; when Order is not set, the Load handler hides the
    /// precedence group and shrinks the form.
    /// </summary>
    [Flags]
    public enum eOptions
    {
      Default = 0,

      Order   = 0x0001
    }

    /// <summary>
    /// Which result wins when two records are compared; maps one-to-one onto rbAscending and
    /// rbDescending.
    /// </summary>
    public enum eOrder
    {
      Ascending,
      Descending
    }

    /// <summary>
    /// The caller's list, changed in place by the remove and save buttons, so the caller sees those
    /// edits; entry i is always shown as combo item i.
    /// </summary>
    private List<MDSSISSettings.Filter>  PreBuiltExpressions;
    /// <summary>
    /// Set by SetExpression; ParseExpression is called on it while typing, testing and saving, and
    /// GetExpression writes the dialog's result back into it.
    /// </summary>
    private MDExpressionEvaluator              Expression;
    private eOptions                     Options;
    private string                       HelpFile;
    private string                       HelpURL;
    /// <summary>
    /// Set through SetError before the form is shown and cleared once the Load handler has shown
    /// it.
    /// </summary>
    private MDSSISDataStore.ErrorInfo    Error;
    /// <summary>
    /// Current hover tip, together with the tree and node it belongs to, so moving within the same
    /// node does not rebuild the tip.
    /// </summary>
    private MDBalloonTip                 HoverBalloon;
    private TreeView                     HoverControl;
    private TreeNode                     HoverItem;
    private bool                         isTestResultBoolean;

    private IContainer                   components = null;
    private GroupBox                     gbExpression;
    private RadioButton                  rbPreBuilt;
    private TextBox                      edExpression;
    private RadioButton                  rbExpression;
    private Button                       bnPreBuilt;
    private ComboBox                     cbPreBuilt;
    private Button                       bnSavePreBuilt;
    private Button                       bnTest;
    private GroupBox                     gbElements;
    private Label                        stElements;
    private TreeView                     lbNumeric;
    private Label                        stNumeric;
    private TreeView                     lbString;
    private Label                        stString;
    private TreeView                     lbVariables;
    private Label                        stVariables;
    private TreeView                     lbColumns;
    private Label                        stColumns;
    private TreeView                     lbCast;
    private Label                        stCast;
    private TreeView                     lbMiscellaneous;
    private Label                        stMiscellaneous;
    private TreeView                     lbDateTime;
    private Label                        stDateTime;
    private TreeView                     lbBoolean;
    private Label                        stBoolean;
    private Button                       cmdOk;
    private Button                       cmdCancel;
    private Button                       cmdHelp;
    private GroupBox                     gbPrecedence;
    private RadioButton                  rbDescending;
    private RadioButton                  rbAscending;
    private Label                        stPrecedence;

    /// <summary>
    /// MouseWheel is wired here for each element tree, unlike their other events, which are wired
    /// in InitializeComponent. The final call sets the enabled state before any expression exists;
    /// that handler does not touch Expression.
    /// </summary>
    public MDExpressionBuilderForm( List<MDSSISSettings.Filter> preBuiltExpressions_, eOptions options_ )
    {
      PreBuiltExpressions = preBuiltExpressions_;
      Options = options_;

      InitializeComponent();

      lbColumns.MouseWheel += new MouseEventHandler(lbElements_MouseWheel);
      lbVariables.MouseWheel += new MouseEventHandler(lbElements_MouseWheel);
      lbString.MouseWheel += new MouseEventHandler(lbElements_MouseWheel);
      lbNumeric.MouseWheel += new MouseEventHandler(lbElements_MouseWheel);
      lbBoolean.MouseWheel += new MouseEventHandler(lbElements_MouseWheel);
      lbDateTime.MouseWheel += new MouseEventHandler(lbElements_MouseWheel);
      lbMiscellaneous.MouseWheel += new MouseEventHandler(lbElements_MouseWheel);
      lbCast.MouseWheel += new MouseEventHandler(lbElements_MouseWheel);

      rbExpression_CheckChanged(null, null);
    }

    public void SetExpression( MDExpressionEvaluator expression_ )
    {
      Expression = expression_;
      // An empty Name means a custom expression, matching what GetExpression writes back.
      rbPreBuilt.Checked = expression_.Name != "";
      rbExpression.Checked = expression_.Name == "";

      PopulatePreBuiltRules();
      PopulateElementLists();
      PopulateElementList(lbColumns, Expression.ColumnValues);
      PopulateElementList(lbVariables, Expression.VariableValues);
      // cbPreBuilt is a DropDownList, so setting Text selects the entry with that name, if any,
      // and its selection handler copies that rule's text into edExpression. The next line then
      // puts the stored expression in the box, and the final call copies the rule's text back
      // again when an entry is selected.
      cbPreBuilt.Text = expression_.Name;
      edExpression.Text = expression_.Expression;
      rbExpression_CheckChanged(null, null);
    }

    public MDExpressionEvaluator GetExpression()
    {
      // A pre-built choice stores the rule name; a custom choice stores an empty name, which
      // SetExpression later reads as custom mode.
      if (rbPreBuilt.Checked == true)
        Expression.Name = cbPreBuilt.Text;
      else
        Expression.Name = "";
      Expression.Expression = edExpression.Text.Trim();

      return Expression;
    }

    public void SetOrder( eOrder order_ )
    {
      rbAscending.Checked = (order_ == eOrder.Ascending);
      rbDescending.Checked = (order_ == eOrder.Descending);
    }

    public eOrder GetOrder()
    {
      // Returns Descending whenever Ascending is unchecked, including when neither button is
      // checked.
      return (rbAscending.Checked == true ? eOrder.Ascending : eOrder.Descending);
    }

    public void SetHelpFile( string helpFile_ )
    {
      HelpFile = helpFile_;
    }

    public void SetHelpURL( string helpUrl_ )
    {
      HelpURL = helpUrl_;
    }

    private void PopulatePreBuiltRules()
    {
      cbPreBuilt.Items.Clear();
      // Names are added in list order, so SelectedIndex can be used directly as an index into
      // PreBuiltExpressions.
      if (PreBuiltExpressions != null)
        for (int i = 0; i < PreBuiltExpressions.Count; i++)
          cbPreBuilt.Items.Add(PreBuiltExpressions[i].Name);
    }

    private void PopulateElementLists()
    {
      if (Expression != null)
      {
        PopulateElementList(lbString, Expression.GetStringElements());
        PopulateElementList(lbNumeric, Expression.GetNumericElements());
        PopulateElementList(lbBoolean, Expression.GetBooleanElements());
        PopulateElementList(lbDateTime, Expression.GetDateTimeElements());
        PopulateElementList(lbMiscellaneous, Expression.GetMiscellaneousElements());
        PopulateElementList(lbCast, Expression.GetCastElements());
      }
    }

    private void PopulateElementList( TreeView treeView_, List<MDExpressionEvaluator.VariableRec> values_ )
    {
      // Each node's Name holds the name and the data type separated by a tab, and Text shows the
      // name. The double-click handler inserts the part before the tab, and the hover tip uses it
      // as the title.
      for (int i = 0; i < values_.Count; i++)
        treeView_.Nodes.Add(string.Format("{0}\t{1}", values_[i].Name, values_[i].Value.DataType.ToString()), values_[i].Name);

      treeView_.ShowRootLines = false;
    }

    /// <summary>
    /// Groups runs of elements by Type. Elements of type Other seen before any other type go at the
    /// root, and each change of type starts a new group node named after the type. For types A, A,
    /// B you get group A holding two items and group B holding one. A type that comes back after
    /// another type gets a second group node.
    /// </summary>
    private void PopulateElementList( TreeView treeView_, MDExpressionEvaluator.ExElement[] list_ )
    {
      MDExpressionEvaluator.eExType type = MDExpressionEvaluator.eExType.Other;
      TreeNode node = null;

      for (int i = 0; i < list_.Length; i++)
      {
        if (list_[i].Type != type)
        {
          node = treeView_.Nodes.Add(list_[i].Type.ToString());
          type = list_[i].Type;

          // Group nodes are created with text only, so their Name is empty.
          node.Nodes.Add(string.Format("{0}\t{1}", list_[i].Element, list_[i].HelpText), list_[i].DisplayName);
        }
        else if (node == null)
          treeView_.Nodes.Add(string.Format("{0}\t{1}", list_[i].Element, list_[i].HelpText), list_[i].DisplayName);
        else
          node.Nodes.Add(string.Format("{0}\t{1}", list_[i].Element, list_[i].HelpText), list_[i].DisplayName);
      }

      // type is still Other only when no element had another type, so the tree is flat and needs
      // no root lines.
      if (type == MDExpressionEvaluator.eExType.Other)
        treeView_.ShowRootLines = false;

      treeView_.ExpandAll();
    }

    private void MDExpressionBuilderForm_Load( object sender_, EventArgs e_ )
    {
      if ((Options & eOptions.Order) == 0)
      {
        gbPrecedence.Visible = false;
        // Moves the elements group and the buttons up by the gap between the two groups' tops;
        // with the designer layout that is 244 - 141 = 103 pixels, and the form shrinks by the
        // same amount.
        int diff = gbElements.Top - gbPrecedence.Top;
        gbElements.Top -= diff;
        cmdOk.Top -= diff;
        cmdCancel.Top -= diff;
        cmdHelp.Top -= diff;
        Height -= diff;
      }

      // Error.Control names the control to flag; any other value shows no balloon.
      if (Error != null && Error.Control == "cbPreBuilt")
      {
        cbPreBuilt.Focus();
        ShowBalloon(cbPreBuilt, Error.ShortMessage, Error.LongMessage);
      }
      else if (Error != null && Error.Control == "edExpression")
      {
        edExpression.Focus();
        ShowBalloon(edExpression, Error.ShortMessage, Error.LongMessage);
      }

      Error = null;
    }

    /// <summary>
    /// Both radio buttons' CheckedChanged events are wired here, so one toggle runs it twice.
    /// Custom mode enables the text box, Test, Save and every element tree; pre-built mode enables
    /// only the combo box.
    /// </summary>
    private void rbExpression_CheckChanged( object sender_, EventArgs e_ )
    {
      cbPreBuilt.Enabled = rbPreBuilt.Checked;
      edExpression.Enabled = rbExpression.Checked;
      bnTest.Enabled = rbExpression.Checked;
      bnSavePreBuilt.Enabled = rbExpression.Checked;

      if (rbExpression.Checked == false)
        gbElements.ForeColor = Color.Gray;
      else
        gbElements.ForeColor = Color.Blue;

      lbColumns.Enabled = rbExpression.Checked;
      lbVariables.Enabled = rbExpression.Checked;
      lbString.Enabled = rbExpression.Checked;
      lbNumeric.Enabled = rbExpression.Checked;
      lbBoolean.Enabled = rbExpression.Checked;
      lbDateTime.Enabled = rbExpression.Checked;
      lbMiscellaneous.Enabled = rbExpression.Checked;
      lbCast.Enabled = rbExpression.Checked;

      // Refreshes the remove button's state, and in either mode reloads the selected rule's text
      // into the box.
      cbPreBuilt_SelectedIndexChanged(null, null);
    }

    private void cbPreBuilt_SelectedIndexChanged( object sender_, EventArgs e_ )
    {
      // Setting the text fires edExpression_TextChanged, which relabels the precedence choices for
      // the rule's result type.
      if (cbPreBuilt.SelectedIndex >= 0)
        edExpression.Text = PreBuiltExpressions[cbPreBuilt.SelectedIndex].Expression;

      // Removing is only offered in pre-built mode with an entry selected, which bnPreBuilt_Click
      // relies on for a valid index.
      bnPreBuilt.Enabled = (rbPreBuilt.Checked == true && cbPreBuilt.SelectedIndex >= 0);
    }

    private void bnPreBuilt_Click( object sender_, EventArgs e_ )
    {
      if (MDMessageBox.Show(string.Format("Remove \"{0}\" expression?\n\nComponents that currently use this expression will still work (the expression will appear as a 'Custom Rule').", cbPreBuilt.Text), "Remove Pre-Built Rule", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        // The list is rebuilt after removal to keep combo indexes aligned. Switching to custom
        // mode keeps the removed rule's text in the box.
        PreBuiltExpressions.RemoveAt(cbPreBuilt.SelectedIndex);
        PopulatePreBuiltRules();
        rbExpression.Checked = true;
        cbPreBuilt_SelectedIndexChanged(null, null);
      }
    }

    /// <summary>
    /// Runs on every change to the text, so half-typed expressions are normal. Any parse or
    /// evaluation failure, including one raised before SetExpression has supplied an evaluator, is
    /// ignored and the labels keep their last wording.
    /// </summary>
    private void edExpression_TextChanged( object sender, EventArgs e )
    {
      try
      {
        MDExpressionEvaluator temp = Expression;
        temp.ParseExpression(edExpression.Text);

        object testResult = temp.TestEvaluate();

        // The test result's runtime type picks the wording: string, DateTime and bool have their
        // own texts, and every other type is treated as a number.
        if (testResult.GetType() == typeof(string))
        {
          rbAscending.Text = "The result with the Lowest Value (ie, \"Able\" over \"Baker\")";
          rbDescending.Text = "The result with the Highest Value (ie, \"Baker\" over \"Able\")";
        }
        else if (testResult.GetType() == typeof(DateTime))
        {
          rbAscending.Text = "The result with the Earliest Value (ie, 'July 4, 1776' over 'July 20, 1969')";
          rbDescending.Text = "The result with the Latest Value (ie, 'July 20, 1969' over 'July 4, 1776')";
        }
        else if (testResult.GetType() == typeof(bool))
        {
          rbAscending.Text = "The result that is True";
          rbDescending.Text = "The result that is False";
        }
        else
        {
          rbAscending.Text = "The result with the Smallest Number (ie, 1.618 over 3.14159)";
          rbDescending.Text = "The result with the Largest Number (ie, 3.14159 over 1.618)";
        }
      }
      catch { }
    }

    private void bnSavePreBuilt_Click( object sender_, EventArgs e_ )
    {
      int i;

      // Finds the first existing rule whose expression matches the trimmed text, ignoring case; if
      // the loop finishes, i equals Count and no match was found.
      for (i = 0; i < PreBuiltExpressions.Count; i++)
        if (String.Compare(PreBuiltExpressions[i].Expression, edExpression.Text.Trim(), true) == 0)
          break;
      if (i < PreBuiltExpressions.Count)
        if (MDMessageBox.Show(string.Format("Your custom expression \"{0}\" is identical to the one in the \"{1}\" pre-built rule.\n\nDo you still want to save this one?", edExpression.Text.Trim(), PreBuiltExpressions[i].Name), "Save as Pre-Built Rule", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
          return;

      // Only an expression that parses and test-evaluates can be saved; the error message from the
      // exception is shown to the user.
      try
      {
        MDExpressionEvaluator temp = Expression;
        temp.ParseExpression(edExpression.Text.Trim());
        temp.TestEvaluate();
      }
      catch (Exception ex)
      {
        MDMessageBox.Show(string.Format("Your custom expression \"{0}\" has an error {1}\n\nOnly valid expressions may be saved.", edExpression.Text.Trim(), ex.Message), "Save as Pre-Built Rule", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // The naming dialog receives the current list of rules.
      MDFilterNameForm form = new MDFilterNameForm( PreBuiltExpressions );

      if (form.ShowDialog() == DialogResult.OK)
      {
        string name = form.GetFilterName().Trim();

        PreBuiltExpressions.Add(new MDSSISSettings.Filter(name, edExpression.Text.Trim()));
        PopulatePreBuiltRules();

        // Switching mode reloads the combo's current rule. Setting Text then selects the new rule
        // by name, and the explicit call refreshes the remove button and the text box for it.
        rbPreBuilt.Checked = true;
        cbPreBuilt.Text = name;
        cbPreBuilt_SelectedIndexChanged(null, null);
      }
    }

    /// <summary>
    /// When true, Test runs a full Evaluate and casts the result to bool, so a result that isn't a
    /// boolean throws and is reported as an expression error; otherwise TestEvaluate alone decides.
    /// </summary>
    public bool IsTestResultBoolean
    {
      set { isTestResultBoolean = value; }
      get { return isTestResultBoolean; }
    }

    private void bnTest_Click( object sender_, EventArgs e_ )
    {
      try
      {
        MDExpressionEvaluator temp = Expression;
        temp.ParseExpression(edExpression.Text);
        if(IsTestResultBoolean)
        {
          bool value = (bool)(temp.Evaluate());
        }
        else
        {
            temp.TestEvaluate();
        }
        MDMessageBox.Show("Expression is okay.", "Test Expression", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      catch (Exception ex)
      {
        MDMessageBox.Show(string.Format("Expression error: {0}", ex.Message), "Test Expression", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void lbElements_DoubleClick( object sender_, EventArgs e_ )
    {
      if ((sender_ as TreeView).SelectedNode != null)
      {
        // The node's Name holds the text to insert before its tab. A group header's Name is empty,
        // so parts[0] is empty for it.
        string[] parts = (sender_ as TreeView).SelectedNode.Name.Split('\t');
        if (parts.Length >= 1)
        {
          // Replaces the current selection, or inserts at the caret when nothing is selected. Each
          // Text assignment raises TextChanged.
          int start = edExpression.SelectionStart;
          edExpression.Text = edExpression.Text.Remove(start, edExpression.SelectionLength);
          edExpression.Text = edExpression.Text.Insert(start, parts[0]);
        }
      }
    }

    private void lbElements_MouseMove( object sender_, MouseEventArgs e_ )
    {
      // Reads the cursor position from the screen instead of the event arguments, so it finds the
      // node under the cursor the same way when called from the wheel handler after scrolling.
      TreeNode node = (sender_ as TreeView).GetNodeAt((sender_ as TreeView).PointToClient(Cursor.Position));
      // Leaves the existing tip alone while the cursor stays on the node it was built for.
      if (node == null || (HoverBalloon != null && HoverControl == (sender_ as TreeView) && HoverItem == node))
        return;

      if (HoverBalloon != null)
        HoverBalloon.Dispose();
      HoverBalloon = null;

      if (node != null)
      {
        HoverControl = (sender_ as TreeView);
        HoverItem = node;

        string[] parts = node.Name.Split('\t');

        HoverBalloon = new MDBalloonTip();
        HoverBalloon.Parent = HoverControl.Parent;
        HoverBalloon.Align = MDBalloonTip.eBalloonAlignment.BottomRight;
        HoverBalloon.TitleIcon = ToolTipIcon.Info;
        HoverBalloon.Title = (parts.Length > 0 ? parts[0] : node.Text);
        HoverBalloon.Text = (parts.Length > 1 ? parts[1] : "");
        HoverBalloon.Show();

        // The tip sits near the tree's right edge, less the width of a vertical scroll bar, at the
        // bottom of the hovered node.
        Rectangle nodeRect = HoverControl.RectangleToScreen(HoverItem.Bounds);
        Rectangle dlgRect = RectangleToScreen(HoverControl.Bounds);

        HoverBalloon.SetBalloonPosition(dlgRect.Right - SystemInformation.VerticalScrollBarWidth, nodeRect.Bottom);
      }
    }

    /// <summary>
    /// Only the balloon is cleared; a later move over the same node fails the check in
    /// lbElements_MouseMove because HoverBalloon is null, so the tip is rebuilt.
    /// </summary>
    private void lbElements_MouseLeave( object sender_, EventArgs e_ )
    {
      if (HoverBalloon != null)
        HoverBalloon.Dispose();
      HoverBalloon = null;
    }

    private void lbElements_MouseWheel( object sender_, MouseEventArgs e_ )
    {
      lbElements_MouseMove(sender_, e_);
    }

    private void cmdOk_Click( object sender_, EventArgs e_ )
    {
      // Pre-built mode needs a selected rule and custom mode needs non-blank text; setting
      // DialogResult closes the modal dialog only after both checks pass.
      if (rbPreBuilt.Checked == true && cbPreBuilt.SelectedIndex < 0)
      {
        MessageBox.Show("You opted to use a pre-built expression but didn't select one from the list.",
          "Pre-Built Expression not Selected",
          MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      if (rbExpression.Checked == true && edExpression.Text.Trim() == "")
      {
        MessageBox.Show("You opted to use a custom expression but didn't specifiy one.",
          "Custom Expression not Specified",
          MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      DialogResult = DialogResult.OK;
    }

    private void cmdCancel_Click( object sender_, EventArgs e_ )
    {
      DialogResult = DialogResult.Cancel;
    }

    private void cmdHelp_Click( object sender_, EventArgs e_ )
    {
      // A non-empty help URL takes priority and the help file is not consulted.
      if (HelpURL != "")
      {
        Process.Start(HelpURL);
        return;
      }

      // When the file is missing the user may browse for it. The chosen path replaces HelpFile, so
      // later clicks on this form open it directly.
      if (File.Exists(HelpFile) == false)
      {
        if (MDMessageBox.Show(string.Format("{0} cannot be found. Would you like to try to locate it?", Path.GetFileName(HelpFile)), "Help File Not Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
          return;

        OpenFileDialog form = new OpenFileDialog();
        form.FileName = HelpFile.Replace('/', '\\');
        form.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
        if (form.ShowDialog() != DialogResult.OK)
          return;
        HelpFile = form.FileName;
      }

      Process cmd = new Process();
      cmd.StartInfo.UseShellExecute = true;
      cmd.StartInfo.Verb = "open";
      cmd.StartInfo.FileName = HelpFile;
      cmd.Start();
    }

    /// <summary>
    /// Must be called before the form is shown, because the Load handler reads it once and then
    /// clears it.
    /// </summary>
    public void SetError( MDSSISDataStore.ErrorInfo error_ )
    {
      Error = error_;
    }

    protected override void Dispose( bool disposing )
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. Each element tree gets its DoubleClick, MouseMove and MouseLeave handlers
    /// here, and both mode radio buttons share rbExpression_CheckChanged. The tops of gbPrecedence
    /// and gbElements set the gap the Load handler removes when ordering is not wanted.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(MDExpressionBuilderForm));
      this.gbExpression = new GroupBox();
      this.bnTest = new Button();
      this.bnSavePreBuilt = new Button();
      this.edExpression = new TextBox();
      this.rbExpression = new RadioButton();
      this.bnPreBuilt = new Button();
      this.cbPreBuilt = new ComboBox();
      this.rbPreBuilt = new RadioButton();
      this.gbElements = new GroupBox();
      this.lbCast = new TreeView();
      this.stCast = new Label();
      this.lbMiscellaneous = new TreeView();
      this.stMiscellaneous = new Label();
      this.lbDateTime = new TreeView();
      this.stDateTime = new Label();
      this.lbBoolean = new TreeView();
      this.stBoolean = new Label();
      this.lbNumeric = new TreeView();
      this.stNumeric = new Label();
      this.lbString = new TreeView();
      this.stString = new Label();
      this.lbVariables = new TreeView();
      this.stVariables = new Label();
      this.lbColumns = new TreeView();
      this.stColumns = new Label();
      this.stElements = new Label();
      this.cmdOk = new Button();
      this.cmdCancel = new Button();
      this.cmdHelp = new Button();
      this.gbPrecedence = new GroupBox();
      this.stPrecedence = new Label();
      this.rbDescending = new RadioButton();
      this.rbAscending = new RadioButton();
      this.gbExpression.SuspendLayout();
      this.gbElements.SuspendLayout();
      this.gbPrecedence.SuspendLayout();
      this.SuspendLayout();
      //
      // gbExpression
      //
      this.gbExpression.BackColor = Color.Transparent;
      this.gbExpression.Controls.Add(this.bnTest);
      this.gbExpression.Controls.Add(this.bnSavePreBuilt);
      this.gbExpression.Controls.Add(this.edExpression);
      this.gbExpression.Controls.Add(this.rbExpression);
      this.gbExpression.Controls.Add(this.bnPreBuilt);
      this.gbExpression.Controls.Add(this.cbPreBuilt);
      this.gbExpression.Controls.Add(this.rbPreBuilt);
      this.gbExpression.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.gbExpression.ForeColor = Color.Blue;
      this.gbExpression.Location = new Point(6, 3);
      this.gbExpression.Name = "gbExpression";
      this.gbExpression.Size = new Size(825, 132);
      this.gbExpression.TabIndex = 0;
      this.gbExpression.TabStop = false;
      this.gbExpression.Text = "Expression";
      //
      // bnTest
      //
      this.bnTest.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.bnTest.ForeColor = SystemColors.ControlText;
      this.bnTest.Location = new Point(30, 101);
      this.bnTest.Name = "bnTest";
      this.bnTest.Size = new Size(75, 23);
      this.bnTest.TabIndex = 6;
      this.bnTest.Text = "Test";
      this.bnTest.UseVisualStyleBackColor = true;
      this.bnTest.Click += new EventHandler(this.bnTest_Click);
      //
      // bnSavePreBuilt
      //
      this.bnSavePreBuilt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.bnSavePreBuilt.ForeColor = SystemColors.ControlText;
      this.bnSavePreBuilt.Location = new Point(476, 101);
      this.bnSavePreBuilt.Name = "bnSavePreBuilt";
      this.bnSavePreBuilt.Size = new Size(343, 21);
      this.bnSavePreBuilt.TabIndex = 5;
      this.bnSavePreBuilt.Text = "Save the above expression as a new Pre-Built Expression...";
      this.bnSavePreBuilt.UseVisualStyleBackColor = true;
      this.bnSavePreBuilt.Click += new EventHandler(this.bnSavePreBuilt_Click);
      //
      // edExpression
      //
      this.edExpression.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.edExpression.Location = new Point(30, 75);
      this.edExpression.Name = "edExpression";
      this.edExpression.Size = new Size(789, 20);
      this.edExpression.TabIndex = 4;
      this.edExpression.TextChanged += new EventHandler(this.edExpression_TextChanged);
      //
      // rbExpression
      //
      this.rbExpression.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.rbExpression.ForeColor = SystemColors.ControlText;
      this.rbExpression.Location = new Point(10, 47);
      this.rbExpression.Name = "rbExpression";
      this.rbExpression.Size = new Size(190, 21);
      this.rbExpression.TabIndex = 1;
      this.rbExpression.TabStop = true;
      this.rbExpression.Text = "Use the specified expression:";
      this.rbExpression.UseVisualStyleBackColor = true;
      this.rbExpression.CheckedChanged += new EventHandler(this.rbExpression_CheckChanged);
      //
      // bnPreBuilt
      //
      this.bnPreBuilt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.bnPreBuilt.ForeColor = SystemColors.ControlText;
      this.bnPreBuilt.Location = new Point(536, 20);
      this.bnPreBuilt.Name = "bnPreBuilt";
      this.bnPreBuilt.Size = new Size(283, 21);
      this.bnPreBuilt.TabIndex = 3;
      this.bnPreBuilt.Text = "Remove Selected Pre-Built Expression...";
      this.bnPreBuilt.UseVisualStyleBackColor = true;
      this.bnPreBuilt.Click += new EventHandler(this.bnPreBuilt_Click);
      //
      // cbPreBuilt
      //
      this.cbPreBuilt.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbPreBuilt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.cbPreBuilt.ForeColor = SystemColors.ControlText;
      this.cbPreBuilt.FormattingEnabled = true;
      this.cbPreBuilt.Location = new Point(176, 20);
      this.cbPreBuilt.Name = "cbPreBuilt";
      this.cbPreBuilt.Size = new Size(354, 21);
      this.cbPreBuilt.TabIndex = 2;
      this.cbPreBuilt.SelectedIndexChanged += new EventHandler(this.cbPreBuilt_SelectedIndexChanged);
      //
      // rbPreBuilt
      //
      this.rbPreBuilt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.rbPreBuilt.ForeColor = SystemColors.ControlText;
      this.rbPreBuilt.Location = new Point(10, 20);
      this.rbPreBuilt.Name = "rbPreBuilt";
      this.rbPreBuilt.Size = new Size(160, 21);
      this.rbPreBuilt.TabIndex = 0;
      this.rbPreBuilt.TabStop = true;
      this.rbPreBuilt.Text = "Use a pre-built expression:";
      this.rbPreBuilt.UseVisualStyleBackColor = true;
      this.rbPreBuilt.CheckedChanged += new EventHandler(this.rbExpression_CheckChanged);
      //
      // gbElements
      //
      this.gbElements.BackColor = Color.Transparent;
      this.gbElements.Controls.Add(this.lbCast);
      this.gbElements.Controls.Add(this.stCast);
      this.gbElements.Controls.Add(this.lbMiscellaneous);
      this.gbElements.Controls.Add(this.stMiscellaneous);
      this.gbElements.Controls.Add(this.lbDateTime);
      this.gbElements.Controls.Add(this.stDateTime);
      this.gbElements.Controls.Add(this.lbBoolean);
      this.gbElements.Controls.Add(this.stBoolean);
      this.gbElements.Controls.Add(this.lbNumeric);
      this.gbElements.Controls.Add(this.stNumeric);
      this.gbElements.Controls.Add(this.lbString);
      this.gbElements.Controls.Add(this.stString);
      this.gbElements.Controls.Add(this.lbVariables);
      this.gbElements.Controls.Add(this.stVariables);
      this.gbElements.Controls.Add(this.lbColumns);
      this.gbElements.Controls.Add(this.stColumns);
      this.gbElements.Controls.Add(this.stElements);
      this.gbElements.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.gbElements.ForeColor = Color.Blue;
      this.gbElements.Location = new Point(6, 244);
      this.gbElements.Name = "gbElements";
      this.gbElements.Size = new Size(825, 339);
      this.gbElements.TabIndex = 2;
      this.gbElements.TabStop = false;
      this.gbElements.Text = "Expression Elements";
      //
      // lbCast
      //
      this.lbCast.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.lbCast.Location = new Point(615, 204);
      this.lbCast.Name = "lbCast";
      this.lbCast.Size = new Size(192, 123);
      this.lbCast.TabIndex = 16;
      this.lbCast.DoubleClick += new EventHandler(this.lbElements_DoubleClick);
      this.lbCast.MouseMove += new MouseEventHandler(this.lbElements_MouseMove);
      this.lbCast.MouseLeave += new EventHandler(this.lbElements_MouseLeave);
      //
      // stCast
      //
      this.stCast.ForeColor = SystemColors.ControlText;
      this.stCast.Location = new Point(615, 187);
      this.stCast.Name = "stCast";
      this.stCast.Size = new Size(192, 13);
      this.stCast.TabIndex = 15;
      this.stCast.Text = "DataType Casts:";
      //
      // lbMiscellaneous
      //
      this.lbMiscellaneous.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.lbMiscellaneous.Location = new Point(417, 204);
      this.lbMiscellaneous.Name = "lbMiscellaneous";
      this.lbMiscellaneous.Size = new Size(192, 123);
      this.lbMiscellaneous.TabIndex = 14;
      this.lbMiscellaneous.DoubleClick += new EventHandler(this.lbElements_DoubleClick);
      this.lbMiscellaneous.MouseMove += new MouseEventHandler(this.lbElements_MouseMove);
      this.lbMiscellaneous.MouseLeave += new EventHandler(this.lbElements_MouseLeave);
      //
      // stMiscellaneous
      //
      this.stMiscellaneous.ForeColor = SystemColors.ControlText;
      this.stMiscellaneous.Location = new Point(414, 187);
      this.stMiscellaneous.Name = "stMiscellaneous";
      this.stMiscellaneous.Size = new Size(192, 13);
      this.stMiscellaneous.TabIndex = 13;
      this.stMiscellaneous.Text = "Misc. Functions/Operators:";
      //
      // lbDateTime
      //
      this.lbDateTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.lbDateTime.Location = new Point(219, 204);
      this.lbDateTime.Name = "lbDateTime";
      this.lbDateTime.Size = new Size(192, 123);
      this.lbDateTime.TabIndex = 12;
      this.lbDateTime.DoubleClick += new EventHandler(this.lbElements_DoubleClick);
      this.lbDateTime.MouseMove += new MouseEventHandler(this.lbElements_MouseMove);
      this.lbDateTime.MouseLeave += new EventHandler(this.lbElements_MouseLeave);
      //
      // stDateTime
      //
      this.stDateTime.ForeColor = SystemColors.ControlText;
      this.stDateTime.Location = new Point(216, 187);
      this.stDateTime.Name = "stDateTime";
      this.stDateTime.Size = new Size(192, 13);
      this.stDateTime.TabIndex = 11;
      this.stDateTime.Text = "Date/Time Functions/Operators:";
      //
      // lbBoolean
      //
      this.lbBoolean.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.lbBoolean.Location = new Point(21, 204);
      this.lbBoolean.Name = "lbBoolean";
      this.lbBoolean.Size = new Size(192, 123);
      this.lbBoolean.TabIndex = 10;
      this.lbBoolean.DoubleClick += new EventHandler(this.lbElements_DoubleClick);
      this.lbBoolean.MouseMove += new MouseEventHandler(this.lbElements_MouseMove);
      this.lbBoolean.MouseLeave += new EventHandler(this.lbElements_MouseLeave);
      //
      // stBoolean
      //
      this.stBoolean.ForeColor = SystemColors.ControlText;
      this.stBoolean.Location = new Point(18, 187);
      this.stBoolean.Name = "stBoolean";
      this.stBoolean.Size = new Size(192, 13);
      this.stBoolean.TabIndex = 9;
      this.stBoolean.Text = "Boolean Functions/Operators:";
      //
      // lbNumeric
      //
      this.lbNumeric.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.lbNumeric.Location = new Point(615, 61);
      this.lbNumeric.Name = "lbNumeric";
      this.lbNumeric.Size = new Size(192, 123);
      this.lbNumeric.TabIndex = 8;
      this.lbNumeric.DoubleClick += new EventHandler(this.lbElements_DoubleClick);
      this.lbNumeric.MouseMove += new MouseEventHandler(this.lbElements_MouseMove);
      this.lbNumeric.MouseLeave += new EventHandler(this.lbElements_MouseLeave);
      //
      // stNumeric
      //
      this.stNumeric.ForeColor = SystemColors.ControlText;
      this.stNumeric.Location = new Point(615, 44);
      this.stNumeric.Name = "stNumeric";
      this.stNumeric.Size = new Size(192, 13);
      this.stNumeric.TabIndex = 7;
      this.stNumeric.Text = "Numeric Functions/Operators:";
      //
      // lbString
      //
      this.lbString.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.lbString.Location = new Point(417, 61);
      this.lbString.Name = "lbString";
      this.lbString.Size = new Size(192, 123);
      this.lbString.TabIndex = 6;
      this.lbString.DoubleClick += new EventHandler(this.lbElements_DoubleClick);
      this.lbString.MouseMove += new MouseEventHandler(this.lbElements_MouseMove);
      this.lbString.MouseLeave += new EventHandler(this.lbElements_MouseLeave);
      //
      // stString
      //
      this.stString.ForeColor = SystemColors.ControlText;
      this.stString.Location = new Point(414, 44);
      this.stString.Name = "stString";
      this.stString.Size = new Size(192, 13);
      this.stString.TabIndex = 5;
      this.stString.Text = "String Functions/Operators:";
      //
      // lbVariables
      //
      this.lbVariables.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.lbVariables.Location = new Point(219, 61);
      this.lbVariables.Name = "lbVariables";
      this.lbVariables.Size = new Size(192, 123);
      this.lbVariables.TabIndex = 4;
      this.lbVariables.DoubleClick += new EventHandler(this.lbElements_DoubleClick);
      this.lbVariables.MouseMove += new MouseEventHandler(this.lbElements_MouseMove);
      this.lbVariables.MouseLeave += new EventHandler(this.lbElements_MouseLeave);
      //
      // stVariables
      //
      this.stVariables.ForeColor = SystemColors.ControlText;
      this.stVariables.Location = new Point(216, 44);
      this.stVariables.Name = "stVariables";
      this.stVariables.Size = new Size(192, 13);
      this.stVariables.TabIndex = 3;
      this.stVariables.Text = "Variables:";
      //
      // lbColumns
      //
      this.lbColumns.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.lbColumns.Location = new Point(21, 61);
      this.lbColumns.Name = "lbColumns";
      this.lbColumns.Size = new Size(192, 123);
      this.lbColumns.TabIndex = 2;
      this.lbColumns.DoubleClick += new EventHandler(this.lbElements_DoubleClick);
      this.lbColumns.MouseMove += new MouseEventHandler(this.lbElements_MouseMove);
      this.lbColumns.MouseLeave += new EventHandler(this.lbElements_MouseLeave);
      //
      // stColumns
      //
      this.stColumns.ForeColor = SystemColors.ControlText;
      this.stColumns.Location = new Point(18, 44);
      this.stColumns.Name = "stColumns";
      this.stColumns.Size = new Size(192, 13);
      this.stColumns.TabIndex = 1;
      this.stColumns.Text = "Columns:";
      //
      // stElements
      //
      this.stElements.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.stElements.ForeColor = SystemColors.ControlText;
      this.stElements.Location = new Point(11, 20);
      this.stElements.Name = "stElements";
      this.stElements.Size = new Size(806, 20);
      this.stElements.TabIndex = 0;
      this.stElements.Text = "Double-click any element below to insert it into the Expression above. Hover the mose over an item to get additional information.";
      //
      // cmdOk
      //
      this.cmdOk.Location = new Point(594, 589);
      this.cmdOk.Name = "cmdOk";
      this.cmdOk.Size = new Size(75, 23);
      this.cmdOk.TabIndex = 3;
      this.cmdOk.Text = "OK";
      this.cmdOk.UseVisualStyleBackColor = true;
      this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
      //
      // cmdCancel
      //
      this.cmdCancel.Location = new Point(675, 589);
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.Size = new Size(75, 23);
      this.cmdCancel.TabIndex = 4;
      this.cmdCancel.Text = "Cancel";
      this.cmdCancel.UseVisualStyleBackColor = true;
      this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
      //
      // cmdHelp
      //
      this.cmdHelp.Location = new Point(756, 589);
      this.cmdHelp.Name = "cmdHelp";
      this.cmdHelp.Size = new Size(75, 23);
      this.cmdHelp.TabIndex = 5;
      this.cmdHelp.Text = "Help";
      this.cmdHelp.UseVisualStyleBackColor = true;
      this.cmdHelp.Click += new EventHandler(this.cmdHelp_Click);
      //
      // gbPrecedence
      //
      this.gbPrecedence.BackColor = Color.Transparent;
      this.gbPrecedence.Controls.Add(this.stPrecedence);
      this.gbPrecedence.Controls.Add(this.rbDescending);
      this.gbPrecedence.Controls.Add(this.rbAscending);
      this.gbPrecedence.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.gbPrecedence.ForeColor = Color.Blue;
      this.gbPrecedence.Location = new Point(6, 141);
      this.gbPrecedence.Name = "gbPrecedence";
      this.gbPrecedence.Size = new Size(825, 97);
      this.gbPrecedence.TabIndex = 1;
      this.gbPrecedence.TabStop = false;
      this.gbPrecedence.Text = "Precedence";
      //
      // stPrecedence
      //
      this.stPrecedence.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.stPrecedence.ForeColor = SystemColors.ControlText;
      this.stPrecedence.Location = new Point(7, 20);
      this.stPrecedence.Name = "stPrecedence";
      this.stPrecedence.Size = new Size(806, 20);
      this.stPrecedence.TabIndex = 0;
      this.stPrecedence.Text = "When comparing the results of one record to another, precedence should be given to:";
      //
      // rbDescending
      //
      this.rbDescending.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.rbDescending.ForeColor = SystemColors.ControlText;
      this.rbDescending.Location = new Point(10, 70);
      this.rbDescending.Name = "rbDescending";
      this.rbDescending.Size = new Size(797, 21);
      this.rbDescending.TabIndex = 2;
      this.rbDescending.TabStop = true;
      this.rbDescending.Text = "The result with the Highest Value";
      this.rbDescending.UseVisualStyleBackColor = true;
      //
      // rbAscending
      //
      this.rbAscending.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.rbAscending.ForeColor = SystemColors.ControlText;
      this.rbAscending.Location = new Point(10, 43);
      this.rbAscending.Name = "rbAscending";
      this.rbAscending.Size = new Size(797, 21);
      this.rbAscending.TabIndex = 1;
      this.rbAscending.TabStop = true;
      this.rbAscending.Text = "The result with the Lowest Value";
      this.rbAscending.UseVisualStyleBackColor = true;
      //
      // MDExpressionBuilderForm
      //
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(838, 621);
      this.Controls.Add(this.gbPrecedence);
      this.Controls.Add(this.cmdHelp);
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.cmdOk);
      this.Controls.Add(this.gbElements);
      this.Controls.Add(this.gbExpression);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MDExpressionBuilderForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Expression Builder";
      this.Load += new EventHandler(this.MDExpressionBuilderForm_Load);
      this.gbExpression.ResumeLayout(false);
      this.gbExpression.PerformLayout();
      this.gbElements.ResumeLayout(false);
      this.gbPrecedence.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
