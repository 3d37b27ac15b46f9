/*
 * Wraps the native library ixdaLin.dll behind a managed class that owns one native handle for its
 * whole lifetime. Each public method copies its string arguments into unmanaged memory as
 * NUL-terminated UTF-8 and casts its enum arguments to Int32. It then calls the matching cdecl
 * export, passing the handle first. String results come back as pointers to UTF-8 text and are
 * decoded into .NET strings. Integer results are returned as they are, or cast to ProgramStatus.
 * The nested enums fix the integer codes sent to and received from the native side.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace QuadeVik
{
  /// <summary>
  /// The handle is created in the constructor and released only by Dispose, which the finalizer
  /// also calls. Every other method passes that same handle to the native side.
  /// </summary>
  public unsafe class ixdaLin : IDisposable
  {
    /// <summary>
    /// SuppressUnmanagedCodeSecurity stops the .NET Framework runtime from running a security stack
    /// walk on every call through these P/Invoke declarations.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    class ixdaLinUnmanaged
    {
      /// <summary>
      /// All imports use cdecl and take text as a raw IntPtr rather than a marshalled string. This
      /// leaves the UTF-8 encoding and the buffer lifetime on the managed side.
      /// </summary>
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr ixdaLinCreate();
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinDestroy(System.IntPtr i);
      /// <summary>
      /// Imports declared to return int hand back an integer result. The wrappers either return it
      /// unchanged (license, encoding and the two table setters) or cast it to ProgramStatus
      /// (InitializeDataFiles).
      /// </summary>
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern int ixdaLinSetLicenseString(System.IntPtr i, System.IntPtr license);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetPathToCleanserDataFiles(System.IntPtr i, System.IntPtr path);

      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern int ixdaLinSetEncoding(System.IntPtr i, System.IntPtr EncodeName);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetTriggerExpression(System.IntPtr i, System.IntPtr expression);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetTriggerRegularExpression(System.IntPtr i, System.IntPtr expression);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetOperationMode(System.IntPtr i, Int32 mode);

      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetFieldDataType(System.IntPtr i, Int32 fldDataType);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetCleanseOption(System.IntPtr i, Int32 opt, System.IntPtr optVal);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetCasingMode(System.IntPtr i, Int32 casingMode);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetPunctuationMode(System.IntPtr i, Int32 punctuationMode);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetAbbreviationMode(System.IntPtr i, Int32 abbreviationMode);

      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetTransformExpression(System.IntPtr i, System.IntPtr expression);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetStringColumnValue(System.IntPtr i, System.IntPtr fieldname, System.IntPtr value);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetIntegerColumnValue(System.IntPtr i, System.IntPtr fieldName, Int32 value);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetFloatColumnValue(System.IntPtr i, System.IntPtr fieldname, double value);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetDateTimeColumnValue(System.IntPtr i, System.IntPtr fieldname, System.IntPtr value);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetBooleanColumnValue(System.IntPtr i, System.IntPtr fieldname, Int32 value);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinSetNullColumnValue(System.IntPtr i, System.IntPtr fieldname);

      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinAddRegularExpression(System.IntPtr i, System.IntPtr searchRegEx, System.IntPtr replace);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern int ixdaLinSetRegularExpressionTable(System.IntPtr i, System.IntPtr path);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern void ixdaLinAddSearchReplace(System.IntPtr i, System.IntPtr search, System.IntPtr replace);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern int ixdaLinSetSearchReplaceTable(System.IntPtr i, System.IntPtr path);

      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern int ixdaLinInitializeDataFiles(System.IntPtr i);
      /// <summary>
      /// These imports return a pointer to NUL-terminated UTF-8 text, which the wrappers read
      /// through Utf8String.GetUnicodeString. The wrappers never free that pointer.
      /// </summary>
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr ixdaLinGetInitializeErrorString(System.IntPtr i);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr ixdaLinGetBuildNumber(System.IntPtr i);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr ixdaLinGetDatabaseDate(System.IntPtr i);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr ixdaLinGetDatabaseExpirationDate(System.IntPtr i);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr ixdaLinGetLicenseExpirationDate(System.IntPtr i);

      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr ixdaLinCleanse(System.IntPtr i, System.IntPtr fieldStr);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr ixdaLinGetResultCode(System.IntPtr i);
      [DllImport("ixdaLin.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr ixdaLinGetResultCodeDescription(System.IntPtr i, System.IntPtr resultStr);
    };
    /// <summary>
    /// Holds a single NUL-terminated UTF-8 copy of a managed string in memory from AllocHGlobal, so
    /// native code receives a char pointer. The static GetUnicodeString does the reverse conversion
    /// for pointers that native code returns.
    /// </summary>
    class Utf8String : IDisposable
    {
      public Utf8String(String str)
      {
        // A null argument becomes the empty string, so native code always gets a valid pointer to
        // at least the single terminating zero byte.
        if (str == null)
          str = "";

        byte[] utf8Bytes = Encoding.UTF8.GetBytes(str);
        // Example: "é" encodes to the two bytes C3 A9. The resize adds a third slot set to 0, and
        // 3 bytes are then allocated and copied.
        Array.Resize(ref utf8Bytes, utf8Bytes.Length + 1);
        utf8Bytes[utf8Bytes.Length - 1] = 0;
        utf8String = Marshal.AllocHGlobal(utf8Bytes.Length);
        Marshal.Copy(utf8Bytes, 0, utf8String, utf8Bytes.Length);
      }
      /// <summary>
      /// The wrappers below create Utf8String objects without calling Dispose. Their buffers are
      /// therefore freed when the garbage collector runs this finalizer.
      /// </summary>
      ~Utf8String()
      {
        Dispose();
      }
      public virtual void Dispose()
      {
        // SuppressFinalize stops the finalizer from freeing the buffer again after an explicit
        // Dispose. The lock on this serialises concurrent Dispose calls.
        lock (this)
        {
          Marshal.FreeHGlobal(utf8String);
          GC.SuppressFinalize(this);
        }
      }
      public IntPtr GetUtf8Ptr()
      {
        return utf8String;
      }
      /// <summary>
      /// Finds the length by scanning for the first zero byte, copies exactly that many bytes and
      /// decodes them as UTF-8. Example: bytes 41 42 00 give len 2 and the string "AB". A null
      /// pointer and a pointer to an immediate zero byte both give the empty string, so callers
      /// never receive null.
      /// </summary>
      public static String GetUnicodeString(IntPtr ptr)
      {
        if (ptr == IntPtr.Zero) return "";

        int len = 0;
        while (Marshal.ReadByte(ptr, len) != 0) len++;

        if (len == 0) return "";

        byte[] buffer = new byte[len];

        Marshal.Copy(ptr, buffer, 0, buffer.Length);

        return Encoding.UTF8.GetString(buffer);
      }
      /// <summary>
      /// Starts as IntPtr.Zero and is set once by the constructor. The getter hands it to native
      /// calls, and Dispose frees it.
      /// </summary>
      private System.IntPtr utf8String = System.IntPtr.Zero;
    };

    public ixdaLin()
    {
      i = ixdaLinUnmanaged.ixdaLinCreate();
    }
    /// <summary>
    /// The finalizer routes through Dispose, so ixdaLinDestroy also runs for an instance that is
    /// never disposed explicitly.
    /// </summary>
    ~ixdaLin()
    {
      Dispose();
    }
    /// <summary>
    /// Destroys the native instance and suppresses finalization, so an explicit Dispose is not
    /// followed by a second destroy from the finalizer.
    /// </summary>
    public virtual void Dispose()
    {
      lock (this)
      {
        ixdaLinUnmanaged.ixdaLinDestroy(i);
        GC.SuppressFinalize(this);
      }
    }
    /// <summary>
    /// Returns the native integer result unchanged. A null license is sent as empty text.
    /// </summary>
    public Int32 SetLicenseString(String license)
    {
      Utf8String license8 = new Utf8String(license);
      return ixdaLinUnmanaged.ixdaLinSetLicenseString(i, license8.GetUtf8Ptr());
    }
    public void SetPathToCleanserDataFiles(String path)
    {
      Utf8String path8 = new Utf8String(path);
      ixdaLinUnmanaged.ixdaLinSetPathToCleanserDataFiles(i, path8.GetUtf8Ptr());
    }
    public Int32 SetEncoding(String EncodeName)
    {
      Utf8String encode8 = new Utf8String(EncodeName);
      return ixdaLinUnmanaged.ixdaLinSetEncoding(i, encode8.GetUtf8Ptr());
    }
    public void SetTriggerExpression(String expression)
    {
      Utf8String expression8 = new Utf8String(expression);
      ixdaLinUnmanaged.ixdaLinSetTriggerExpression(i, expression8.GetUtf8Ptr());
    }
    public void SetTriggerRegularExpression(String expression)
    {
      Utf8String expression8 = new Utf8String(expression);
      ixdaLinUnmanaged.ixdaLinSetTriggerRegularExpression(i, expression8.GetUtf8Ptr());
    }
    /// <summary>
    /// Enum setters pass the enum's underlying integer, so the explicit values in the enums at the
    /// end of the class are what native code receives.
    /// </summary>
    public void SetOperationMode(CleanseOperation mode)
    {
      ixdaLinUnmanaged.ixdaLinSetOperationMode(i, (Int32)mode);
    }
    public void SetFieldDataType(FieldDataType fldDataType)
    {
      ixdaLinUnmanaged.ixdaLinSetFieldDataType(i, (Int32)fldDataType);
    }
    /// <summary>
    /// The option is sent as its integer code, and its value always goes as UTF-8 text, whatever
    /// kind of setting the option is.
    /// </summary>
    public void SetCleanseOption(CleanseOption opt, String optVal)
    {
      Utf8String optVal8 = new Utf8String(optVal);
      ixdaLinUnmanaged.ixdaLinSetCleanseOption(i, (Int32)opt, optVal8.GetUtf8Ptr());
    }
    public void SetCasingMode(CasingMode casingMode)
    {
      ixdaLinUnmanaged.ixdaLinSetCasingMode(i, (Int32)casingMode);
    }
    public void SetPunctuationMode(PunctuationMode punctuationMode)
    {
      ixdaLinUnmanaged.ixdaLinSetPunctuationMode(i, (Int32)punctuationMode);
    }
    public void SetAbbreviationMode(AbbreviationMode abbreviationMode)
    {
      ixdaLinUnmanaged.ixdaLinSetAbbreviationMode(i, (Int32)abbreviationMode);
    }
    public void SetTransformExpression(String expression)
    {
      Utf8String expression8 = new Utf8String(expression);
      ixdaLinUnmanaged.ixdaLinSetTransformExpression(i, expression8.GetUtf8Ptr());
    }
    /// <summary>
    /// The field name and the value each get their own unmanaged UTF-8 buffer.
    /// </summary>
    public void SetStringColumnValue(String fieldname, String value)
    {
      Utf8String fieldname8 = new Utf8String(fieldname);
      Utf8String value8 = new Utf8String(value);
      ixdaLinUnmanaged.ixdaLinSetStringColumnValue(i, fieldname8.GetUtf8Ptr(), value8.GetUtf8Ptr());
    }
    public void SetIntegerColumnValue(String fieldName, Int32 value)
    {
      Utf8String fieldName8 = new Utf8String(fieldName);
      ixdaLinUnmanaged.ixdaLinSetIntegerColumnValue(i, fieldName8.GetUtf8Ptr(), value);
    }
    public void SetFloatColumnValue(String fieldname, double value)
    {
      Utf8String fieldname8 = new Utf8String(fieldname);
      ixdaLinUnmanaged.ixdaLinSetFloatColumnValue(i, fieldname8.GetUtf8Ptr(), value);
    }
    /// <summary>
    /// The date and time travel as text rather than as a DateTime, so their format is whatever the
    /// caller supplies.
    /// </summary>
    public void SetDateTimeColumnValue(String fieldname, String value)
    {
      Utf8String fieldname8 = new Utf8String(fieldname);
      Utf8String value8 = new Utf8String(value);
      ixdaLinUnmanaged.ixdaLinSetDateTimeColumnValue(i, fieldname8.GetUtf8Ptr(), value8.GetUtf8Ptr());
    }
    /// <summary>
    /// The boolean is passed as an Int32, so callers supply an integer rather than a bool.
    /// </summary>
    public void SetBooleanColumnValue(String fieldname, Int32 value)
    {
      Utf8String fieldname8 = new Utf8String(fieldname);
      ixdaLinUnmanaged.ixdaLinSetBooleanColumnValue(i, fieldname8.GetUtf8Ptr(), value);
    }
    public void SetNullColumnValue(String fieldname)
    {
      Utf8String fieldname8 = new Utf8String(fieldname);
      ixdaLinUnmanaged.ixdaLinSetNullColumnValue(i, fieldname8.GetUtf8Ptr());
    }
    public void AddRegularExpression(String searchRegEx, String replace)
    {
      Utf8String searchRegEx8 = new Utf8String(searchRegEx);
      Utf8String replace8 = new Utf8String(replace);
      ixdaLinUnmanaged.ixdaLinAddRegularExpression(i, searchRegEx8.GetUtf8Ptr(), replace8.GetUtf8Ptr());
    }
    /// <summary>
    /// Returns the native integer result unchanged, as SetSearchReplaceTable does.
    /// </summary>
    public Int32 SetRegularExpressionTable(String path)
    {
      Utf8String path8 = new Utf8String(path);
      return ixdaLinUnmanaged.ixdaLinSetRegularExpressionTable(i, path8.GetUtf8Ptr());
    }
    public void AddSearchReplace(String search, String replace)
    {
      Utf8String search8 = new Utf8String(search);
      Utf8String replace8 = new Utf8String(replace);
      ixdaLinUnmanaged.ixdaLinAddSearchReplace(i, search8.GetUtf8Ptr(), replace8.GetUtf8Ptr());
    }
    public Int32 SetSearchReplaceTable(String path)
    {
      Utf8String path8 = new Utf8String(path);
      return ixdaLinUnmanaged.ixdaLinSetSearchReplaceTable(i, path8.GetUtf8Ptr());
    }
    /// <summary>
    /// The native int is cast to ProgramStatus without a range check. Any value outside 0 to 9
    /// becomes an unnamed ProgramStatus value rather than raising an exception.
    /// </summary>
    public ProgramStatus InitializeDataFiles()
    {
      return (ProgramStatus)ixdaLinUnmanaged.ixdaLinInitializeDataFiles(i);
    }
    /// <summary>
    /// Like the other getters, returns an empty string if native code hands back a null pointer.
    /// </summary>
    public String GetInitializeErrorString()
    {
      return Utf8String.GetUnicodeString(ixdaLinUnmanaged.ixdaLinGetInitializeErrorString(i));
    }
    public String GetBuildNumber()
    {
      return Utf8String.GetUnicodeString(ixdaLinUnmanaged.ixdaLinGetBuildNumber(i));
    }
    public String GetDatabaseDate()
    {
      return Utf8String.GetUnicodeString(ixdaLinUnmanaged.ixdaLinGetDatabaseDate(i));
    }
    public String GetDatabaseExpirationDate()
    {
      return Utf8String.GetUnicodeString(ixdaLinUnmanaged.ixdaLinGetDatabaseExpirationDate(i));
    }
    public String GetLicenseExpirationDate()
    {
      return Utf8String.GetUnicodeString(ixdaLinUnmanaged.ixdaLinGetLicenseExpirationDate(i));
    }
    /// <summary>
    /// The input goes out as UTF-8 and the result pointer is decoded back. A null input is sent as
    /// empty text, and a null result comes back as an empty string.
    /// </summary>
    public String Cleanse(String fieldStr)
    {
      Utf8String fieldString = new Utf8String(fieldStr);
      return Utf8String.GetUnicodeString(ixdaLinUnmanaged.ixdaLinCleanse(i, fieldString.GetUtf8Ptr()));
    }
    public String GetResultCode()
    {
      return Utf8String.GetUnicodeString(ixdaLinUnmanaged.ixdaLinGetResultCode(i));
    }
    /// <summary>
    /// The string argument is converted like every other input, so null goes out as empty text. The
    /// returned pointer is decoded through GetUnicodeString.
    /// </summary>
    public String GetResultCodeDescription(String resultStr)
    {
      Utf8String resultString = new Utf8String(resultStr);
      return Utf8String.GetUnicodeString(ixdaLinUnmanaged.ixdaLinGetResultCodeDescription(i, resultString.GetUtf8Ptr()));
    }
    /// <summary>
    /// Native handle returned by ixdaLinCreate and passed as the first argument to every native
    /// call.
    /// </summary>
    IntPtr i;

    /// <summary>
    /// Each enum spells out its integer values because the setters cast them straight to Int32
    /// before the native call.
    /// </summary>
    public enum CleanseOption
    {
      OptCasingAcronym = 0,
      OptAbbreviateTargetSize = 1,
      OptUseLookupCasing = 2,
      OptCaseSensitive = 3,
      OptPartialWord = 4,
      OptSingleOccurrence = 5,
      OptFuzzySearch = 6,
    };
    public enum FieldDataType
    {
      DataTypeGeneral = 0,
      DataTypeFullName = 1,
      DataTypeInverseName = 2,
      DataTypePrefix = 3,
      DataTypeFirstName = 4,
      DataTypeMiddleName = 5,
      DataTypeLastName = 6,
      DataTypeSuffix = 7,
      DataTypeTitleOrDepartment = 8,
      DataTypeCompany = 9,
      DataTypeAddress = 10,
      DataTypeCity = 11,
      DataTypeStateOrProvince = 12,
      DataTypeCountry = 13,
    };
    public enum CasingMode
    {
      CaseUpper = 0,
      CaseLower = 1,
      CaseMixed = 2,
    };
    public enum PunctuationMode
    {
      PunctuationAdd = 0,
      PunctuationStrip = 1,
    };
    public enum AbbreviationMode
    {
      AbbreviationExpand = 0,
      AbbreviationContractConservative = 1,
      AbbreviationContractAggressive = 2
    };
    /// <summary>
    /// Passed to SetOperationMode as its integer code. OperationNone is 0.
    /// </summary>
    public enum CleanseOperation
    {
      OperationNone = 0,
      OperationCase = 1,
      OperationPunctuation = 2,
      OperationAbbreviation = 3,
      OperationExpression = 4,
      OperationRegularExpression = 5,
      OperationSearchReplace = 6
    };
    public enum ResultCode
    {
      scAbbreviated = 0,
      scCase = 1,
      scEvalExpression = 2,
      scPunctuate = 3,
      scRegularExpression = 4,
      scSearchReplace = 5,
      scNotAbbreviated = 6,
      scNotCase = 7,
      scNotEvalExpression = 8,
      scNotPunctuate = 9,
      scNotRegularExpression = 10,
      scNotSearchReplace = 11,
      scTriggerAbbreviated = 12,
      scTriggerCase = 13,
      scTriggerExpression = 14,
      scTriggerPunctuate = 15,
      scTriggerRegularExpression = 16,
      scTriggerSearchReplace = 17,
      scNullAbbreviated = 18,
      scNullCase = 19,
      scNullPunctuate = 20,
      scNullRegularExpression = 21,
      scNullSearchReplace = 22,
      scInvalidExpression = 23,
    };
    /// <summary>
    /// InitializeDataFiles casts the native return value to this type, with 0 mapping to ErrorNone.
    /// </summary>
    public enum ProgramStatus
    {
      ErrorNone = 0,
      ErrorConfigFile = 1,
      ErrorBothAddFuncAndTableSelected = 2,
      ErrorRequireAddFuncOrTableFile = 3,
      ErrorRequireTransformExpression = 4,
      ErrorLicenseInvalid = 5,
      ErrorLicenseExpired = 6,
      ErrorDatabaseExpired = 7,
      ErrorCustomMgs = 8,
      ErrorUnknown = 9,
    };
  };
}
