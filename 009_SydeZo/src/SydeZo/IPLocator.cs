/*
 * Defines an SSIS transform component whose design-time and runtime hooks pass the real work to an
 * IPLocatorData object. At design time it creates one input and four outputs, and validation turns
 * the data object's error list into SSIS errors and warnings. At run time, PreExecute loads the
 * settings and data and refuses to run in community mode. PrimeOutput then hands the output
 * buffers to the data object, ProcessInput feeds it every row, and PostExecute lets it finish.
 */
using System;
using System.Text;
using System.Resources;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;


namespace SydeZo
{
    [DtsPipelineComponent(
        DisplayName = "GALRARIX IPLocator", ComponentType = ComponentType.Transform,
        IconResource = "TalriRex.Resources.IPLocator.ico",
        UITypeName = "SydeZo.IPLocatorUI, mdIPLocatorComponent, Version=1.0.0.0, Culture=neutral, PublicKeyToken=6cf4072626d04322",
        Description = "GALRARIX IPLocator")]

    public class IPLocator : PipelineComponent
    {
        /// <summary>
        /// Shared by Validate and every runtime hook. Validate and PreExecute reload it from the
        /// component metadata, while PrimeOutput, ProcessInput and PostExecute rely on what
        /// PreExecute loaded.
        /// </summary>
        IPLocatorData Data = new IPLocatorData();
        /// <summary>
        /// PreExecute loads this, and ProcessInput reads it to choose a processing path. Validate
        /// uses its own instance instead.
        /// </summary>
        IPLocatorSettings Settings = new IPLocatorSettings();

        public override DTSValidationStatus Validate()
        {
            IPLocatorSettings settings = new IPLocatorSettings();
            DTSValidationStatus status = base.Validate();
            // Base validation runs first, and any status other than valid is returned as is,
            // before the metadata is read.
            if (status != DTSValidationStatus.VS_ISVALID)
            {
                return status;
            }
            Data.LoadFromMetaData(this.ComponentMetaData, this.VariableDispenser);
            settings.Load( this.VariableDispenser );
            MDSSISDataStore.ErrorInfo[] ret = Data.Validate(this.ComponentMetaData, settings);
            bool cancel = false;
            // A null list means there are no problems. Each Error marks the component broken,
            // while Warnings only report, so a list with only warnings leaves the status valid.
            for ( int i = 0; ret != null && i < ret.Length; i++ )
            {
                if (ret[i].Type == MDSSISDataStore.eErrorType.Error)
                {
                    this.ComponentMetaData.FireError(0, ret[i].Tab, ret[i].LongMessage, "", 0, out cancel);
                    status = DTSValidationStatus.VS_ISBROKEN;
                }
                else if (ret[i].Type == MDSSISDataStore.eErrorType.Warning)
                {
                    this.ComponentMetaData.FireWarning(0, ret[i].Tab, ret[i].LongMessage, "", 0);
                }
            }
            return status;
        }

        public override void ProvideComponentProperties()
        {
            base.ProvideComponentProperties();

            // Remove RuntimeConnections

            this.ComponentMetaData.RuntimeConnectionCollection.RemoveAll();

            // Reuses the form's resource manager to read the display name, description and contact
            // info strings from the component's resource type.
            MDForm.SingleAssemblyComponentResourceManager rm = new MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.IPLocatorLoc));
            this.ComponentMetaData.Name = rm.GetString("ilcDisplayName");
            this.ComponentMetaData.Description = rm.GetString("ilcDescription");
            this.ComponentMetaData.ContactInfo = rm.GetString("ilcContactInfo");

            // Clears the existing inputs, outputs and custom properties so the collections below
            // start empty each time properties are provided.
            this.RemoveAllInputsOutputsAndCustomProperties();

            const int INPUTS_TO_CREATE = 1;
            for (int i = 0; i < INPUTS_TO_CREATE; ++i)
            {
                IDTSInput100 input = this.ComponentMetaData.InputCollection.New();
                input.Name = string.Format("IPLocator Input {0}", (i + 1));
            }

            // Names the outputs IPLocator Output 1 to IPLocator Output 4.
            const int OUTPUTS_TO_CREATE = 4;
            for (int i = 0; i < OUTPUTS_TO_CREATE; ++i)
            {
                IDTSOutput100 output = this.ComponentMetaData.OutputCollection.New();
                output.Name = string.Format("IPLocator Output {0}", (i + 1));
            }
        }

        public override void PreExecute()
        {
            Settings.Load(this.VariableDispenser);
            if ( Settings.IsCommunityMode() )
            {
                bool cancel;
                this.ComponentMetaData.FireError(0, "IPLocator Runtime", "IPLocator can't process while in Community Edition Mode", "", 0, out cancel);
                // Throwing after FireError stops execution before any data is loaded and before
                // WSPreExecute runs.
                throw new Exception("IPLocator can't process while in Community Edition Mode");
            }
            Data.LoadFromMetaData(this.ComponentMetaData, this.VariableDispenser);
            Data.WSPreExecute(this, this.ComponentMetaData, this.BufferManager);
            base.PreExecute();
        }

        public override void PrimeOutput(int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_)
        {
            // Hands the output IDs and buffers to the data object before the base call.
            Data.PrimeOutput(this.ComponentMetaData, outputs_, outputIDs_, buffers_);
            base.PrimeOutput(outputs_, outputIDs_, buffers_);
        }


        /// <summary>
        /// Every buffer's rows are processed, the last one's too; the buffer flagged end-of-rowset
        /// then lets pending work be flushed to the outputs.
        /// </summary>
        public override void ProcessInput(int inputID_, PipelineBuffer buffer_)
        {
            base.ProcessInput(inputID_, buffer_);
            
            // The setting picks between the ProcessInput/SetEndOfRowSet pair and the
            // WSProcessInput/FinalizeInput pair. Either path consumes every row of the buffer
            // before checking for end of rowset.
            if (Settings.IsCommunityMode())
            {
                while (buffer_.NextRow())
                {
                    Data.ProcessInput(this.ComponentMetaData, inputID_, buffer_);
                }
                if (buffer_.EndOfRowset)
                {
                    Data.SetEndOfRowSet();
                }
            }
            else
            {
                while (buffer_.NextRow())
                {
                    Data.WSProcessInput(this.ComponentMetaData, inputID_, buffer_);
                }
                if (buffer_.EndOfRowset)
                {
                    Data.FinalizeInput(this.ComponentMetaData, buffer_);
                }
            }
        }

        /// <summary>
        /// Runs only the data object's WSPostExecute; base PostExecute is not called here.
        /// </summary>
        public override void PostExecute()
        {
            Data.WSPostExecute(this.ComponentMetaData);
        }     
    }
}
