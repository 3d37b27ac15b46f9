using System.Windows.Forms;
using System.Data;

namespace DorneVan 
{
    using System;
    using System.Data.SqlClient;
    using Microsoft.SqlServer.Dts.Pipeline;
    using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
    using QuadeVik;
    using System.Runtime.CompilerServices;
    using Microsoft.SqlServer.Dts.Runtime.Wrapper;
    using System.Text;
        

    /// <summary>
    /// This class holds all the constants for the Property pipeline.
    /// </summary>
    public class PropertyConstants
    {
        /// <summary>
        /// This is used both as the designer display name and as the component description in the
        /// attribute.
        /// </summary>
        public const string DISPLAY_NAME = "MD Property";
        /// <summary>
        /// The relative configuration location under the product data folder.
        /// </summary>
        public const string CONFIG_PATH = @"Norvira DATA\Property";
        /// <summary>
        /// The configuration file read for this component.
        /// </summary>
        public const string CONFIG_FILE = "Property.SSIS.Config";
        /// <summary>
        /// The section name inside the configuration file.
        /// </summary>
        public const string CONFIG_SECTION = "Property";
        /// <summary>
        /// The defaults file, separate from the main configuration file.
        /// </summary>
        public const string DEFAULT_SETTINGS_FILE = "Property.SSIS.DefaultSettings.Config";

        /// <summary>
        /// There is one input. The loop in ProvideComponentProperties builds this many inputs.
        /// </summary>
        public const int INPUT_PIN_NO = 1;
        /// <summary>
        /// {0} is filled with a 1-based index when the input is created.
        /// </summary>
        public const string INPUT_PIN = "Property Input {0}";

        /// <summary>
        /// This is a fixed name with no index, unlike the numbered outputs.
        /// </summary>
        public const string ADD_PARCELS_PIN = "Associated Parcels Output";

        /// <summary>
        /// There are four numbered outputs, plus the associated-parcels output added separately,
        /// which makes five in total.
        /// </summary>
        public const int OUTPUT_PIN_NO = 4;
        /// <summary>
        /// {0} is filled with a 1-based index from 1 to OUTPUT_PIN_NO.
        /// </summary>
        public const string OUTPUT_PIN = "Property Output {0}";

        /// <summary>
        /// This matches the default variable name mdLicense reads the license from.
        /// </summary>
        public const string LICENSE_ENV = "MD_LICENSE";
        /// <summary>
        /// Names the environment variable that holds the data path.
        /// </summary>
        public const string DATAPATH_ENV = "MD_DATA_PATH";
    }

    /// <summary>
    /// This class is the DataFlow Component itself.
    /// </summary>
    [DtsPipelineComponent(DisplayName = PropertyConstants.DISPLAY_NAME,
                          ComponentType = ComponentType.Transform,
                          IconResource = "TalriRex.Resources.Property.ico",
                          UITypeName = "DorneVan.PropertyUI, mdPropertyComponent, Version=1.0.0.0, Culture=neutral, PublicKeyToken=1a7d8510ba9f12c6",
                          Description = PropertyConstants.DISPLAY_NAME)]
    public class Property : PipelineComponent
    {
        /// <summary>This holds our local data.</summary>
        public PropertyData data = new PropertyData();

        /// <summary>This holds our local settings.</summary>
        public PropertySettings settings = new PropertySettings();

        /// <summary>
        /// This method is called once per data flow.  It allows the user to initialized anything they want.
        /// This is where the data is moved into memory from the configuration files.
        /// Where the license if validated and where the tables are locked and lookup tables loaded into memory.
        /// </summary>
        public override void PreExecute()
        {
            // Loads the data from the MetaData into the Structure...
            data.LoadFromMetaData(this.ComponentMetaData, this.VariableDispenser);

            // Finalizes anything else in the Data...
            data.PreExecute(this, this.ComponentMetaData, this.BufferManager);

            // Allows base to call its methods...
            base.PreExecute();
        }

        /// <summary>
        /// This method is responsible for creating Output Parcels.  
        /// Output parcels are bucket of data which contain a fixed amount of rows.  
        /// They are allocated in this call and are reused throughout the handling of data. 
        /// A parcel is passed to you in the ProcessInput() method and the lifetime is
        //  only until the method exits.  
        /// Therefore, it is perfectly valid to reuse a parcel or to make copies.
        /// </summary>
        /// <param name="outputs"></param>
        /// <param name="outputIDs"></param>
        /// <param name="buffers"></param>
        public override void PrimeOutput(int outputs, int[] outputIDs, PipelineBuffer[] buffers)
        {
            // Primes the outputs for our data...
            data.PrimeOutput(this.ComponentMetaData, outputs, outputIDs, buffers);

            // Allows base to call its methods...
            base.PrimeOutput(outputs,outputIDs,buffers);
        }

        /// <summary>
        /// This method is called once for each input parcel that is passed in.  
        /// Input parcels are delivered in a serial (i.e. non-overlapping) fashion.  
        /// Minimal resources are consumed because there is only one input buffer at a time 
        /// in the components input edge.
        /// </summary>
        /// <param name="inputID_"></param>
        /// <param name="buffer_"></param>
        public override void ProcessInput(int inputID_, PipelineBuffer buffer_)
        {
            // Allows base to call its methods...
            base.ProcessInput(inputID_, buffer_);

            // Loops and processes each row, the last buffer's too...
            while (buffer_.NextRow())
            {
                // Processes the input row...
                data.ProcessInput(this.ComponentMetaData, inputID_, buffer_);
            }
            if (buffer_.EndOfRowset)
            {
                // Finalizes our buffer...
                data.FinalizeInput(this.ComponentMetaData, buffer_);
            }
        }

        /// <summary>
        /// This method is called once per data flow.  It allows the user to clean up anything they initialized.
        /// This is where the data is moved out of memory back into the configuration files.
        /// Where the tables are unlocked and lookup tables freed.
        /// </summary>
        public override void PostExecute()
        {
            // Finalizes the run...
            data.PostExecute(this.ComponentMetaData);
        }

        /// <summary>
        /// This method is called when the DataFlow component is being validated.
        /// This is used to validate all the MetaData between the pins and the DataFlow pipeline.
        /// </summary>
        /// <returns></returns>
        public override DTSValidationStatus Validate()
        {
            // Set to true once any error-type entry has been fired.
            bool bCancel;

            // Creates our settings object...
            PropertySettings settings = new PropertySettings();

            // May come back null, which the loop condition tolerates.
            MDSSISDataStore.ErrorInfo[] tmpErrors;

            // Store the current status...
            DTSValidationStatus retValue = base.Validate();

            // If we have a failed status on the base, just return at this point... 
            if (retValue != DTSValidationStatus.VS_ISVALID) 
                return retValue;

            // Otherwise load our data ../,,,

            // Load the Variable Settings...
            data.LoadFromMetaData(base.ComponentMetaData, base.VariableDispenser);

            // Load the Settings for the Validate...
            settings.Load(this.VariableDispenser);

            // Validates this MetaData...
            tmpErrors = data.Validate(this.ComponentMetaData, settings, true);
            // FireError writes into bCancel through its out parameter, so the flag is reset here
            // and then set explicitly after each error. Only errors, never warnings, mark the
            // result corrupt.
            bCancel = false;

            // Loops the errors for firing...
            for (int i = 0; tmpErrors != null && i<tmpErrors.Length; ++i)
            {
                // Determine the type of error...
                if (tmpErrors[i].Type == MDSSISDataStore.eErrorType.Error)
                {
                    // Handles an error...
                    base.ComponentMetaData.FireError(0, tmpErrors[i].Tab, 
                       tmpErrors[i].LongMessage, "", 0, out bCancel);			

                    // Sets the error flag...
                    bCancel = true;
                }
                else if (tmpErrors[i].Type == MDSSISDataStore.eErrorType.Warning)
                {
                    // Handles an warning...
                    base.ComponentMetaData.FireWarning(0, tmpErrors[i].Tab, 
                        tmpErrors[i].LongMessage, "", 0);
                }
            }

			// mark the metadata as corrupt if any error was fired
			if (bCancel)
				retValue = DTSValidationStatus.VS_ISCORRUPT;

            // Returns the results of the validation...
            return retValue;
        }

       
        /// <summary>
        /// This methods is called by the designer when the DataFlow component is created.
        /// This allows for setting of input, output, MetaData in a fixed fashion. 
        /// </summary>
        public override void ProvideComponentProperties()
        {
            // Clean the slate...
            base.ProvideComponentProperties();

            // Remove connection informatin...
            ComponentMetaData.RuntimeConnectionCollection.RemoveAll();

            // Sets some basic data...
            MDForm.SingleAssemblyComponentResourceManager presourceManager = new MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.PropertyLoc));

            // Holds our input and output...
            IDTSInput100 input = null;
            // Reused for each created output, so after the method it refers to the parcels output.
            IDTSOutput100 output = null;
            // Shared counter for both pin loops, reset by each for statement.
            int iCounter = 0;

            // Sets the basic data...
            base.ComponentMetaData.Name = presourceManager.GetString("pcDisplayName");
            // Text comes from localized resources, so these values follow the resource culture.
            ComponentMetaData.Description = presourceManager.GetString("pcDescription");
            // Taken from the same resource manager as the name and description.
            ComponentMetaData.ContactInfo = presourceManager.GetString("pcContactInfo");

            // Remove all the inputs, outputs and custom properties.
            RemoveAllInputsOutputsAndCustomProperties();

            // Creates our Input pins...
            for (iCounter = 0; iCounter < PropertyConstants.INPUT_PIN_NO; ++iCounter)
            {
                // Inits our pins...
                input = ComponentMetaData.InputCollection.New();
                // iCounter + 1 makes the names 1-based, so the single input is named "Property
                // Input 1".
                input.Name = string.Format(PropertyConstants.INPUT_PIN,iCounter+1);
            }

            // Creates exactly OUTPUT_PIN_NO outputs. Changing that constant changes how many
            // numbered outputs exist before the parcels output.
            for (iCounter = 0; iCounter < PropertyConstants.OUTPUT_PIN_NO; ++iCounter)
            {
                // Inits our pins...
                output = ComponentMetaData.OutputCollection.New();
                // The names run from "Property Output 1" to "Property Output 4". Code that looks
                // outputs up by name depends on this format.
                output.Name = string.Format(PropertyConstants.OUTPUT_PIN, iCounter+1);
            }

			// inits our pins...
			output = ComponentMetaData.OutputCollection.New();
			// This output is added after the numbered loop, so it always sits last in the output
			// collection, after the four numbered outputs.
			output.Name = PropertyConstants.ADD_PARCELS_PIN;
			// Description text for the parcels output only. The numbered outputs get none.
			output.Description = "This pin is for additional parcels data";
        }
    }

}
