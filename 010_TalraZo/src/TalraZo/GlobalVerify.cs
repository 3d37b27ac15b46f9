/*
 * Acts as a data-flow transform that hands each pipeline callback to a single GlobalVerifyData
 * instance, Data, which holds all state between calls. At design time the component gets one input
 * and four outputs. Validate loads the metadata and package-variable settings and reports Data's
 * findings as errors or warnings. At run time, PreExecute loads and prepares Data, PrimeOutput
 * gives it the output buffers, ProcessInput streams rows in and finalizes at end of rowset, and
 * PostExecute closes Data before the base.
 */
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Cryptography;
using System.Text;

namespace TalraZo
{
    // DTS design-time UI for component. Map to UI using UITypeName property.
    [DtsPipelineComponent(DisplayName = "MD GlobalVerify",
                            Description = "MD GlobalVerify",
                            ComponentType = ComponentType.Transform,
                            IconResource = "TalriRex.Resources.GlobalVerify.ico",
                            UITypeName = "TalraZo.GlobalVerifyUI, ixlaVia, Version=1.0.0.0, Culture=neutral, PublicKeyToken=1ac5f0822ec5dfdb")]


    public class GlobalVerify : Microsoft.SqlServer.Dts.Pipeline.PipelineComponent
    {
        /// <summary>
        /// Shared by every callback; Validate and PreExecute each reload it from the component
        /// metadata before using it.
        /// </summary>
        private GlobalVerifyData Data = new GlobalVerifyData();

        public GlobalVerify()
            : base()
        {
        }

        public override void ProvideComponentProperties()
        {
            base.ProvideComponentProperties();
            // Clearing connections and all inputs, outputs and custom properties first means every
            // call ends with the same fixed layout.
            base.ComponentMetaData.RuntimeConnectionCollection.RemoveAll();

            // Reset the component.
            base.RemoveAllInputsOutputsAndCustomProperties();

            // Add In/Out
            QuadeVik.MDForm.SingleAssemblyComponentResourceManager rm = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.GlobalVerifyLoc));
            base.ComponentMetaData.Name = rm.GetString("gvcDisplayName");
            base.ComponentMetaData.Description = rm.GetString("gvcDescription");
            base.ComponentMetaData.ContactInfo = rm.GetString("gvcContactInfo");

            int i = 0;
            // Creates exactly one input, named GlobalVerify Input 1.
            for (i = 0; i < 1; i++)
            {
                IDTSInput100 input = base.ComponentMetaData.InputCollection.New();
                input.Name = string.Format("GlobalVerify Input {0}", i + 1);
            }
            // Creates four outputs, named GlobalVerify Output 1 through GlobalVerify Output 4.
            for (i = 0; i < 4; i++)
            {
                IDTSOutput100 output = base.ComponentMetaData.OutputCollection.New();
                output.Name = string.Format("GlobalVerify Output {0}", i + 1);
            }
        }

        public override Microsoft.SqlServer.Dts.Pipeline.Wrapper.DTSValidationStatus Validate()
        {
            // A fresh settings object is loaded from package variables on every validation.
            GlobalVerifySettings Settings = new GlobalVerifySettings();
            Microsoft.SqlServer.Dts.Pipeline.Wrapper.DTSValidationStatus Status = base.Validate();
            if (Status != Microsoft.SqlServer.Dts.Pipeline.Wrapper.DTSValidationStatus.VS_ISVALID)
            {
                // If the parent class said to stop validation, then stop.                
                return Status;
            }

            Data.LoadFromMetaData(base.ComponentMetaData, base.VariableDispenser);
            Settings.Load(base.VariableDispenser);

            // Errors may be null; the loop condition then treats the result as no problems.
            QuadeVik.MDSSISDataStore.ErrorInfo[] Errors = Data.Validate(base.ComponentMetaData, Settings);
            bool FireError = false;
            for (int i = 0; (Errors != null) && (i < Errors.Length); i++)
            {
                // Only Error entries mark the component broken. Warning entries are fired while
                // Status stays valid, and entries of any other type are not reported.
                if (Errors[i].Type == QuadeVik.MDSSISDataStore.eErrorType.Error)
                {
                    bool cancel;
                    base.ComponentMetaData.FireError(0, Errors[i].Tab, Errors[i].LongMessage, "", 0, out cancel);
                    FireError = true;
                }
                else if (Errors[i].Type == QuadeVik.MDSSISDataStore.eErrorType.Warning)
                {
                    base.ComponentMetaData.FireWarning(0, Errors[i].Tab, Errors[i].LongMessage, "", 0);
                }
            }
            if (FireError == true)
            {
                Status = Microsoft.SqlServer.Dts.Pipeline.Wrapper.DTSValidationStatus.VS_ISBROKEN;
            }
            return Status;
        }

        // Called at run-time.
        public override void PreExecute()
        {
            Data.LoadFromMetaData(base.ComponentMetaData, base.VariableDispenser);
            // Data needs loaded metadata before PreExecute can set up its buffers, so the load
            // must come first.
            // A false answer leaves the services unset, so the run stops here.
            if (!Data.PreExecute(this, base.ComponentMetaData, base.BufferManager))
            {
                throw new Exception(Data.GetLocalizedString("prcError1"));
            }
            base.PreExecute();
        }


        public override void PrimeOutput(int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_)
        {
            // Data receives the buffers before the base call.
            Data.PrimeOutput(base.ComponentMetaData, outputs_, outputIDs_, buffers_);
            base.PrimeOutput(outputs_, outputIDs_, buffers_);
        }

        public override void ProcessInput(int inputID_, PipelineBuffer buffer_)
        {
            base.ProcessInput(inputID_, buffer_);

            // Rows are handed over one at a time. The end-of-rowset buffer may hold rows too; after
            // them it triggers FinalizeInput, which is expected to send any remaining batch.
            while (buffer_.NextRow())
            {
                Data.ProcessInput(base.ComponentMetaData, inputID_, buffer_);
            }
            if (buffer_.EndOfRowset)
            {
                Data.FinalizeInput(base.ComponentMetaData, buffer_);
            }
        }

        public override void PostExecute()
        {
            // Data finishes its run work before the base PostExecute runs.
            Data.PostExecute(base.ComponentMetaData);
            base.PostExecute();
        }
    }
}
