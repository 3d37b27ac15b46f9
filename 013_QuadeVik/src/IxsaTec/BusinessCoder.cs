/*
 * Acts as a SQL Server Integration Services transform that hands each pipeline stage to one shared
 * BusinessCoderData object. ProvideComponentProperties rebuilds the metadata as one input and five
 * outputs. Validate loads that object from metadata and variables and turns its error list into
 * fired errors and warnings. At run time the host calls PreExecute, PrimeOutput, ProcessInput once
 * per buffer and then PostExecute, and each forwards to the same data instance, so state carries
 * across the stages.
 */
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System;
using System.Globalization;
using System.Windows.Forms;
using QuadeVik;
using static QuadeVik.MDForm;
using static QuadeVik.MDSSISDataStore;
using TalriRex.Resources;
using System.ComponentModel.Design;

namespace IxsaTec
{
    [DtsPipelineComponent(DisplayName = "MD BusinessCoder",
        Description = "MD BusinessCoder",
        ComponentType = ComponentType.Transform,
        IconResource = "TalriRex.Resources.BusinessCoder.ico",
        UITypeName = "IxsaTec.BusinessCoderUI, velneZa, Version=1.0.0.0, Culture=neutral, PublicKeyToken=4e5736026f7c3142")]

    public partial class BusinessCoder : PipelineComponent
    {
        /// <summary>
        /// Shared by every stage; built in the constructor so it exists before any design-time or
        /// run-time call reaches it.
        /// </summary>
        private BusinessCoderData data;
        private BusinessCoderSettings settings;

        public BusinessCoder()
        {
            data = new BusinessCoderData();
            settings = new BusinessCoderSettings();
        }

        //Reseting component.
        public override void ProvideComponentProperties()
        {
            base.ProvideComponentProperties();
            // Runtime connections are cleared here, and inputs, outputs and custom properties just
            // below, so calling this again rebuilds the layout instead of adding to it.
            base.ComponentMetaData.RuntimeConnectionCollection.RemoveAll();
            SingleAssemblyComponentResourceManager resourceManager;

            resourceManager = new SingleAssemblyComponentResourceManager(typeof(BusinessCoderLoc));
            ComponentMetaData.Name = resourceManager.GetString("bcDisplayName");
            ComponentMetaData.Description = resourceManager.GetString("bcDescription");
            ComponentMetaData.ContactInfo = resourceManager.GetString("bcContactInfo");
            RemoveAllInputsOutputsAndCustomProperties();            

            IDTSInput100 input = ComponentMetaData.InputCollection.New();
            input.Name = "BusinessCoder Source Input";
            input.Description = "This is carry data from the upstream component";

            // Output names come from i + 1, so i = 0 gives "BusinessCoder Output 1" and i = 3
            // gives "BusinessCoder Output 4"; Contacts Output is created after them as the fifth
            // output.
            for (int i = 0; i < 4; ++i)
            {
                IDTSOutput100 output = ComponentMetaData.OutputCollection.New();
                output.Name = string.Format(CultureInfo.InvariantCulture, "BusinessCoder Output {0}", i + 1); ;
            }

            IDTSOutput100 output1 = ComponentMetaData.OutputCollection.New();
            output1.Name = "Contacts Output";
            output1.Description = "This pin is use to output Contacts data.";
        }

        public override void PreExecute()
        {
            // Metadata and variables are loaded first, before data.PreExecute receives this
            // component and the buffer manager.
            data.LoadFromMetaData(ComponentMetaData, VariableDispenser);
            data.PreExecute(this, ComponentMetaData, BufferManager);
            
            base.PreExecute();
        }

        public override void PrimeOutput(int outputs, int[] outputIDs, PipelineBuffer[] buffers)
        {
            // outputIDs and buffers are parallel arrays holding the outputs count of entries, and
            // they are passed on to data unchanged.
            data.PrimeOutput(ComponentMetaData, outputs, outputIDs, buffers);
            base.PrimeOutput(outputs, outputIDs, buffers);
        }

        public override void ProcessInput(int inputID_, PipelineBuffer buffer_)
        {
            base.ProcessInput(inputID_, buffer_);

            // A buffer flagged as end of rowset may hold rows too; after them it triggers
            // FinalizeInput.
            while (buffer_.NextRow() == true)
            {
                data.ProcessInput(ComponentMetaData, inputID_, buffer_);
            }
            if (buffer_.EndOfRowset)
                data.FinalizeInput(ComponentMetaData, buffer_);
        }

        public override void PostExecute()
        {
            // Unlike the other stage overrides, this one ends at data.PostExecute and does not
            // call the base method.
            data.PostExecute(ComponentMetaData);
        }

        public override DTSValidationStatus Validate()
        {
            DTSValidationStatus status = base.Validate();
            if (status != DTSValidationStatus.VS_ISVALID)
                return status;

            // The data object is reloaded here because Validate can run at design time without
            // PreExecute.
            data.LoadFromMetaData(base.ComponentMetaData, base.VariableDispenser);

            BusinessCoderSettings componentSettings = new BusinessCoderSettings();
            componentSettings.Load(base.VariableDispenser);

            var errors = data.Validate(base.ComponentMetaData, componentSettings);
            bool isError = false;
            // A null errors array is treated the same as an empty one, and the status stays valid.
            for (int i = 0; errors != null && i < errors.Length; ++i)
            {
                // Each error is fired before any return, so all problems are reported, and only
                // errors set isError; warnings alone leave VS_ISVALID.
                if (errors[i].Type == eErrorType.Error)
                {
                    bool debugCancel;
                    base.ComponentMetaData.FireError(0, errors[i].Tab, errors[i].LongMessage, "", 0, out debugCancel);
                    isError = true;
                }
                else if (errors[i].Type == eErrorType.Warning)
                    base.ComponentMetaData.FireWarning(0, errors[i].Tab, errors[i].LongMessage, "", 0);
            }
            if (isError == true)
                status = DTSValidationStatus.VS_ISBROKEN;
            return status;
        }
    }
}
