/*
 * Fills the component's option fields from its custom metadata properties, in groups for name,
 * address, phone and email settings. The Process* switches and output data types land on the
 * parent GlobalVerifyData, and the other settings land on this Options object. Most reads pass the
 * field's current value as the default, so the initializers below decide what remains when a
 * property is absent. The base load runs last, after every field is set.
 */
using System;

using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

using QuadeVik;

namespace TalraZo
{
    public partial class GlobalVerifyData
    {
        public partial class Options : MDSSISDataStore
        {
            /// <summary>
            /// Receives the Process* switches and output data types loaded below.
            /// </summary>
            private GlobalVerifyData Parent;

            /// <summary>
            /// Defaults to Conservative (3) and Mixed (2) when no property overrides them.
            /// </summary>
            public NameObject.eGenderAggressions GenderAggression = NameObject.eGenderAggressions.Conservative;
            public NameObject.eGenderPopulations GenderPopulation = NameObject.eGenderPopulations.Mixed;
            public eNameOrderHints NameOrderHint = eNameOrderHints.Varying;
            public eMiddleNameLogic MiddleNameLogic;
            public bool LegacySalutation;
            public string SalutationPrefix = "Dear";
            public string SalutationSuffix = ":";
            public string SalutationSlug = "Dear Customer:";
            /// <summary>
            /// Lists all five salutation types in declaration order until a stored order is applied
            /// on load.
            /// </summary>
            public NameObject.eSalutationTypes[] SalutationOrder = new[] { NameObject.eSalutationTypes.Formal, NameObject.eSalutationTypes.Informal, NameObject.eSalutationTypes.FirstLast, NameObject.eSalutationTypes.Slug, NameObject.eSalutationTypes.Blank };
            public bool FirstNameCorrection;

            public eCountryOfOrigin AddrCountryOfOrigin = eCountryOfOrigin.USA;
            public eCountryOfOrigin AddrDefaultCountry = eCountryOfOrigin.USA;
            public eUSStandardizationType USStandardizationType = eUSStandardizationType.Short;
            public eLineSeparator LineSeparator;
            public eOutputScript OutputScript;
            public eAddressStyles AddressStyle;
            public bool BounceCheck;
            public bool CallerID;
            /// <summary>
            /// These four start true, so a missing property leaves them on.
            /// </summary>
            public bool DomainCorrection = true;
            public bool AllowQuotes = true;
            public bool USPreferredCityNames = true;
            public bool DetailedResults = true;
            public bool UseExtraOutput;
            public bool WhoIsLookup = true;

            public eMailboxValidation MailboxValidation = eMailboxValidation.Express;
            public string DefaultCallingCode = string.Empty;
            public ePhoneVerificationOption PhoneVerificationOption = ePhoneVerificationOption.Express;
            public eCountryOfOrigin PhoneCountryOfOrigin = eCountryOfOrigin.USA;
            public eCountryOfOrigin PhoneCountry = eCountryOfOrigin.USA;
            /// <summary>
            /// Both wait values start at 2 and 25 and are overwritten from integer properties in
            /// LoadFromMetaData.
            /// </summary>
            public int PhoneTimeToWait = 2;
            public int EmailTimeToWait = 25;

            public Options(GlobalVerifyData parent_) : base()
            {
                InitializeLocalizedResources(typeof(TalriRex.Resources.GlobalVerifyLoc));
                Parent = parent_;
            }

            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                // Every value comes from this one custom property collection, and the read order
                // matters because one fallback uses a value loaded just before it.
                IDTSCustomPropertyCollection100 componentProperties = componentMetaData_.CustomPropertyCollection;

                //Load the meta data
                Parent.OutputDataType = (DataType)GetEnumeratedPropertyFromMetaData(componentProperties, "OutputDataType", typeof(DataType), (int)Parent.OutputDataType);
                // The fallback is the just-loaded OutputDataType rather than the lat/long field's
                // own value, so this line must stay after the previous one; e.g. with
                // OutputDataType read as DT_WSTR and no lat/long property, both end as DT_WSTR.
                Parent.OutputLatLongDataType = (DataType)GetEnumeratedPropertyFromMetaData(componentProperties, "OutputLatLongDataType", typeof(DataType), (int)Parent.OutputDataType);

                //Name Object
                Parent.ProcessName = GetBoolPropertyFromMetaData(componentProperties, "ProcessName", Parent.ProcessName);
                Parent.ProcessNameOpts = GetBoolPropertyFromMetaData(componentProperties, "ProcessNameOpts", Parent.ProcessNameOpts);
                NameOrderHint = (eNameOrderHints)GetEnumeratedPropertyFromMetaData(componentProperties, "NameOrderHint", typeof(eNameOrderHints), (int)NameOrderHint);
                MiddleNameLogic = (eMiddleNameLogic)GetEnumeratedPropertyFromMetaData(componentProperties, "MiddleNameLogic", typeof(eMiddleNameLogic), (int)MiddleNameLogic);
                GenderAggression = (NameObject.eGenderAggressions)GetEnumeratedPropertyFromMetaData(componentProperties, "GenderAggression", typeof(NameObject.eGenderAggressions), (int)GenderAggression);
                GenderPopulation = (NameObject.eGenderPopulations)GetEnumeratedPropertyFromMetaData(componentProperties, "GenderPopulation", typeof(NameObject.eGenderPopulations), (int)GenderPopulation);
                SalutationPrefix = GetStringPropertyFromMetaData(componentProperties, "SalutationPrefix", SalutationPrefix);
                SalutationSuffix = GetStringPropertyFromMetaData(componentProperties, "SalutationSuffix", SalutationSuffix);
                SalutationSlug = GetStringPropertyFromMetaData(componentProperties, "SalutationSlug", SalutationSlug);
                // The stored order arrives as a string with an empty fallback, and SalutationOrder
                // is passed by reference along with its current contents.
                StringToSalutationOrder(GetStringPropertyFromMetaData(componentProperties, "SalutationOrder", ""), ref SalutationOrder);
                LegacySalutation = GetBoolPropertyFromMetaData(componentProperties, "LegacySalutation", LegacySalutation);
                FirstNameCorrection = GetBoolPropertyFromMetaData(componentProperties, "FirstNameCorrection", FirstNameCorrection);

                //Address Object
                Parent.ProcessAddr = GetBoolPropertyFromMetaData(componentProperties, "ProcessAddr", Parent.ProcessAddr);
                LineSeparator = (eLineSeparator)GetEnumeratedPropertyFromMetaData(componentProperties, "LineSeparator", typeof(eLineSeparator), (int)LineSeparator);
                USPreferredCityNames = GetBoolPropertyFromMetaData(componentProperties, "USPreferredCityNames", USPreferredCityNames);
                DetailedResults = GetBoolPropertyFromMetaData(componentProperties, "DetailedResults", DetailedResults);
                // Some property names differ from their field names: UseExtraOutput reads
                // "ExtraOutput", AddressStyle reads "DeliveryLines" and PhoneVerificationOption
                // reads "PhoneVerification", so renaming a field does not change what is read.
                UseExtraOutput = GetBoolPropertyFromMetaData(componentProperties, "ExtraOutput", UseExtraOutput);
                OutputScript = (eOutputScript)GetEnumeratedPropertyFromMetaData(componentProperties, "OutputScript", typeof(eOutputScript), (int)OutputScript);
                AddrCountryOfOrigin = (eCountryOfOrigin)GetEnumeratedPropertyFromMetaData(componentProperties, "AddrCountryOfOrigin", typeof(eCountryOfOrigin), (int)AddrCountryOfOrigin);
                AddrDefaultCountry = (eCountryOfOrigin)GetEnumeratedPropertyFromMetaData(componentProperties, "AddrDefaultCountry", typeof(eCountryOfOrigin), (int)AddrDefaultCountry);
                AddressStyle = (eAddressStyles)GetEnumeratedPropertyFromMetaData(componentProperties, "DeliveryLines", typeof(eAddressStyles), (int)AddressStyle);
                USStandardizationType = (eUSStandardizationType)GetEnumeratedPropertyFromMetaData(componentProperties, "USStandardizationType", typeof(eUSStandardizationType), (int)USStandardizationType);

                //Phone Object
                Parent.ProcessPhone = GetBoolPropertyFromMetaData(componentProperties, "ProcessPhone", Parent.ProcessPhone);
                PhoneCountry = (eCountryOfOrigin)GetEnumeratedPropertyFromMetaData(componentProperties, "PhoneCountry", typeof(eCountryOfOrigin), (int)PhoneCountry);
                PhoneCountryOfOrigin = (eCountryOfOrigin)GetEnumeratedPropertyFromMetaData(componentProperties, "PhoneCountryOfOrigin", typeof(eCountryOfOrigin), (int)PhoneCountryOfOrigin);
                PhoneVerificationOption = (ePhoneVerificationOption)GetEnumeratedPropertyFromMetaData(componentProperties, "PhoneVerification", typeof(ePhoneVerificationOption), (int)PhoneVerificationOption);
                // Unlike its neighbours, this read falls back to string.Empty, so a missing
                // property clears any earlier calling code instead of keeping it.
                DefaultCallingCode = GetStringPropertyFromMetaData(componentProperties, "DefaultCallingCode", string.Empty);
                PhoneTimeToWait = GetIntPropertyFromMetaData(componentProperties, "PhoneTimeToWait", PhoneTimeToWait);
                CallerID = GetBoolPropertyFromMetaData(componentProperties, "CallerID", CallerID);

                //Email Object
                Parent.ProcessEmail = GetBoolPropertyFromMetaData(componentProperties, "ProcessEmail", Parent.ProcessEmail);
                MailboxValidation = (eMailboxValidation)GetEnumeratedPropertyFromMetaData(componentProperties, "MailboxValidation", typeof(eMailboxValidation), (int)MailboxValidation);
                DomainCorrection = GetBoolPropertyFromMetaData(componentProperties, "DomainCorrection", DomainCorrection);
                BounceCheck = GetBoolPropertyFromMetaData(componentProperties, "BounceCheck", BounceCheck);
                AllowQuotes = GetBoolPropertyFromMetaData(componentProperties, "AllowQuotes", AllowQuotes);
                WhoIsLookup = GetBoolPropertyFromMetaData(componentProperties, "WhoIsLookup", WhoIsLookup);
                // The integer waits use the integer reader, and the current values serve as
                // defaults.
                EmailTimeToWait = GetIntPropertyFromMetaData(componentProperties, "EmailTimeToWait", EmailTimeToWait);

                // The base load runs only after all option fields and parent switches are set.
                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }
        }
    }
}
