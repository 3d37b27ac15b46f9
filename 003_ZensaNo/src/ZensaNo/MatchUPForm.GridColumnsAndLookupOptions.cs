/*
 * Part of the MatchUP configuration form that holds helper types and small loaders for the golden
 * record, survivorship, pass-through and lookup settings. The enums name column positions in those
 * grids. The load methods copy the lookup behavior and the no-purge setting from Data.MatchUP into
 * the radio buttons and the check box.
 */
using System;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.SqlServer.Dts.Pipeline.Design;

using System.Data.SqlClient;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;



namespace ZensaNo
{
    #region "Form Definition"
    public partial class MatchUPForm : MDSSISForm
    {
        /// <summary>
        /// Groups a display label with a matchcode mapping source, a mapping target and a field
        /// name.
        /// </summary>
        private struct sHISTORICALMAPPING
        {
            public string Label;
            public mdMatchcode.MatchcodeMapping MapSource;
            public mdMatchcode.MatchcodeMappingTarget MapTarget;
            public string Field;
        }

        #region Golden Record Attributes

        /// <summary>
        /// The values are column indexes, so they must follow the column order of the grid they
        /// describe.
        /// </summary>
        private enum eGoldenRecordGridColumns
        {
            Index = 0,
            Activated = 1,
            Algorithm = 2,
            Options = 3,
            ChangeOptions = 4
        }

        private enum eSurvivorshipGridColumns
        {
            ColumnName = 0,
            Method = 1,
            Source = 2,
            Prioritization = 3,
            ChangeOptions = 4
        }

        private enum ePassThroughGridColumns
        {
            Output = 0,
            ColumnName = 1,
            Usage = 2,
            DataType = 3,
            Length = 4,
            Precision = 5,
            Scale = 6
        }

        #endregion

        /// <summary>
        /// Load lookup options
        /// </summary>
        private void LoadLookupIntersect()
        {
            // Checked only when the stored behavior is Intersect; LoadLookupSuppress does the same
            // for Suppress, so these loaders set at most one of the two buttons.
            rbLookupIntersect.Checked = Data.MatchUP.LookupBehavior == MatchUPData.MatchUPObject.eLookupBehavior.Intersect;
        }

        private void LoadLookupSuppress()
        {
            rbLookupSuppress.Checked = Data.MatchUP.LookupBehavior == MatchUPData.MatchUPObject.eLookupBehavior.Suppress;
        }

        private void LoadNoPurgeConfiguration()
        {
            if (Data.MatchUP.NoPurge)
                cbLookupNoPurge.Checked = true;
            else
                cbLookupNoPurge.Checked = false;
        }

        private void ResetGoldenRecordColor()
        {
            dgGoldenRecord.ForeColor = Color.Black;
        }

        /// <summary>
        /// Removes every row from dgGoldenRecord so that a reused form instance starts empty.
        /// </summary>
        private void ClearGoldenRecord()
        {
            // if this instance has been used before, lets clear the fields off
            dgGoldenRecord.Rows.Clear();
        }

        private delegate void MyAction();
    }

    #endregion
}
