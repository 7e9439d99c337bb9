using System;
using System.Collections.Generic;
using System.Text;

namespace Calbevex.ExtApp
{
   #region InputDataField
   /// <summary>
   /// Base class representing a field in an IInputData instance.
   /// </summary>
   /// <remarks>
   /// Two application-defined derived classes represent specific
   /// field types: StringInputDataField for string fields, and
   /// BinaryInputDataField for binary fields.
   /// </remarks>
   public abstract class InputDataField
   {
      /// <summary>
      /// Maximum length of a data field name.
      /// </summary>
      public const int MaxNameLength = 255;

      private string _name;

      /// <summary>
      /// Constructor that sets the name of the new instance.
      /// </summary>
      /// <param name="name">data field name</param>
      /// <exception cref="System.ArgumentNullException">
      /// Thrown if name is null.
      /// </exception>
      /// <exception cref="System.ArgumentOutOfRangeException">
      /// Thrown if name is empty, exceeds 255 characters, or contains non-printable characters.
      /// Also thrown if name is a reserved name.
      /// </exception>
      public InputDataField(string name)
      {
         if (name == null)
         {
            throw new ArgumentNullException("name");
         }
         if ((name.Length == 0) ||
             (name.Length > MaxNameLength) ||
             IsReservedName(name))
         {
            throw new ArgumentOutOfRangeException("name");
         }
         foreach (char c in name)
         {
            if ((c < ' ' || c > '~'))
            {
               throw new ArgumentOutOfRangeException("name");
            }
         }

         _name = name;
      }

      /// <summary>
      /// Get the field name.
      /// </summary>
      /// <remarks>
      /// Field names are defined and checked against data in the IInputData interface
      /// implementation.
      /// </remarks>
      public string Name
      {
         get
         {
            return _name;
         }
      }


      /// <summary>
      /// Checks if the provided name is a reserved input data field name.
      /// </summary>
      /// <param name="name">Name to check</param>
      /// <returns>true if name is reserved, false otherwise</returns>
      public static bool IsReservedName(string name)
      {
         if (name.StartsWith("$"))
            return true;
         else
            return false;
      }
   }
   #endregion

   #region BinaryInputDataField
   /// <summary>
   /// BinaryInputDataField class representing a binary field
   /// in an IInputData instance.
   /// </summary>
   public class BinaryInputDataField : InputDataField
   {
      /// <summary>
      /// Constructor that sets the name of the new instance.
      /// </summary>
      /// <param name="name">data field name</param>
      /// <exception cref="System.ArgumentNullException">
      /// Thrown if name is null.
      /// </exception>
      /// <exception cref="System.ArgumentOutOfRangeException">
      /// Thrown if name is empty, exceeds 255 characters, or contains non-printable characters.
      /// </exception>
      public BinaryInputDataField(string name)
         : base(name)
      {
      }
   }
   #endregion

   #region Manifest
   /// <summary>
   /// Defines the data transfer between the job and a plugin.
   /// </summary>
   public abstract class Manifest : IApiStatusSource
   {
      #region Private and protected member variables
      private string _appType;
      private string _templateVersion;
      private string _apiVersion;

      protected class ApiStatus : IApiStatus
      {
         private int _errorCode;
         private int _supportCode;

         protected string m_errorMsg = "";
         protected string m_additionalInfo = "";

         // Private constructor for Success
         private ApiStatus()
         {
            _errorCode = 0;
            _supportCode = 0;
         }

         public ApiStatus(int supportCode, int errorCode)
         {
            _errorCode = errorCode;
            _supportCode = supportCode;
         }

         public static readonly ApiStatus Success = new ApiStatus();

         public int ErrorCode
         {
            get
            {
               return _errorCode;
            }
         }
         public string ErrorID
         {
            get
            {
               if (_supportCode == 0)
                  return String.Format("[{0:X04}]", _errorCode);
               else
                  return String.Format("[{0:X04}-{1:X08}]", _errorCode, _supportCode);
            }
         }
         public bool IsError
         {
            get
            {
               if (_errorCode != 0)
                  return true;
               else
                  return false;
            }
         }
         public string SupportCode
         {
            get
            {
               return String.Format("{0:X08}", _supportCode);
            }
         }
         public string GetAdditionalInfo()
         {
            return m_additionalInfo;
         }
         public override string ToString()
         {
            return String.Format("{0} {1}", m_errorMsg, ErrorID);
         }
      }

      private sealed class DuplicateResponseFieldError : ApiStatus
      {
         public DuplicateResponseFieldError(int supportCode, string name)
            : base(supportCode, global::Calbevex.ExtApp.ErrorCode.DuplicateResponseField)
         {
            m_errorMsg = String.Format(ExtAppRes.ErrMsg2220, name);
            m_additionalInfo = ExtAppRes.ErrInfo2220;
         }
      }

      protected ApiStatus m_lastError = ApiStatus.Success;

      private List<ResponseField> _responseFields = new List<ResponseField>();
      #endregion

      #region Constructors
      /// <summary>
      /// Constructor used by derived Manifest classes
      /// for plugin versioning and compatibility
      /// </summary>
      /// <param name="appType">
      ///   the application type.
      /// </param>
      /// <param name="templateVersion">
      ///   the level of data templates supported.
      /// </param>
      /// <param name="apiVersion">
      ///   the version of the SDK the plugin was written to.
      /// </param>
      protected Manifest(
         string appType,
         string templateVersion,
         string apiVersion)
      {
         _appType = appType;
         _templateVersion = templateVersion;
         _apiVersion = apiVersion;
      }
      #endregion

      #region Properties
      public string AppType
      {
         get
         {
            return _appType;
         }
      }
      public string TemplateVersion
      {
         get
         {
            return _templateVersion;
         }
      }
      public string ApiVersion
      {
         get
         {
            return _apiVersion;
         }
      }
      public ICollection<ResponseField> ResponseFields
      {
         get
         {
            return new List<ResponseField>(_responseFields);
         }
      }

      public IApiStatus LastError
      {
         get
         {
            return m_lastError;
         }
      }
      #endregion

      #region Methods
      /// <summary>
      /// Adds a ResponseField to the manifest.
      /// </summary>
      /// <param name="responseField">
      ///   the ResponseField to add.
      /// </param>
      /// <returns>
      ///   true on success, false otherwise.
      /// </returns>
      public bool AddResponseField(
         ResponseField responseField)
      {
         foreach (ResponseField r in _responseFields)
         {
            if (r.Name == responseField.Name)
            {
               m_lastError = new DuplicateResponseFieldError(
                  0x2E4E << 16, responseField.Name);
               return false;
            }
         }
         _responseFields.Add(responseField);
         m_lastError = ApiStatus.Success;
         return true;
      }
      #endregion
   }
   #endregion

   #region GeneralObject
   public class GeneralObject
   {
      #region Private and protected member variables

      private Nullable<long> _number = null;
      private string _checkValue = null;
      private string _comment = null;
      private Nullable<DateTime> _createDate = null;
      private Nullable<DateTime> _expirationDate = null;
      private string _generator = null;
      private string _holder = null;
      private string _identifier = null;
      private string _injection = null;
      private string _lmkInfo = null;
      private string _version = null;
      private string _lmkCheckValue = null;
      private byte[] _value = null;
      private string _path = null;
      private Nullable<int> _recordVersion = null;
      private Nullable<int> _dbVersion = 2;
      #endregion

      #region Constructor
      /// <summary>
      /// The only public constructor for creating new instances
      /// </summary>
      public GeneralObject()
      {
      }
      #endregion

      #region Properties

      /// <summary>
      /// The database-generated record number of this inventory object
      /// </summary>
      public Nullable<long> Number
      {
         get
         {
            return _number;
         }
         set
         {
            _number = value;
         }
      }

      /// <summary>
      /// Originates from Injection Facility (IF), encrypted initially
      /// using the Master File Key (MFK). Managed keys are stored
      /// as inventory objects with this field set to the inventory
      /// object's Key Check Value (as printed on the Key Component Form).
      /// </summary>
      public string CheckValue
      {
         get
         {
            return _checkValue;
         }
         set
         {
            if (value != null && !IsPrintableAnsi(value, false))
            {
               throw new ArgumentOutOfRangeException();
            }
            _checkValue = value;
         }
      }

      /// <summary>
      /// Multi-line comment field.
      /// </summary>
      public string Comment
      {
         get
         {
            return _comment;
         }
         set
         {
            if (value != null && !IsPrintableAnsi(value, true))
            {
               throw new ArgumentOutOfRangeException();
            }
            _comment = value;
         }
      }

      public Nullable<DateTime> CreateDate
      {
         get
         {
            return _createDate;
         }
         set
         {
            _createDate = value;
         }
      }

      public Nullable<DateTime> ExpirationDate
      {
         get
         {
            return _expirationDate;
         }
         set
         {
            _expirationDate = value;
         }
      }

      public string Generator
      {
         get
         {
            return _generator;
         }
         set
         {
            if (value != null && !IsPrintableAnsi(value, false))
            {
               throw new ArgumentOutOfRangeException();
            }
            _generator = value;
         }
      }

      public string Holder
      {
         get
         {
            return _holder;
         }
         set
         {
            if (value != null && !IsPrintableAnsi(value, false))
            {
               throw new ArgumentOutOfRangeException();
            }
            _holder = value;
         }
      }

      public string Identifier
      {
         get
         {
            return _identifier;
         }
         set
         {
            if (value != null && !IsPrintableAnsi(value, false))
            {
               throw new ArgumentOutOfRangeException();
            }
            _identifier = value;
         }
      }

      public string Injection
      {
         get
         {
            return _injection;
         }
         set
         {
            if (value != null && !IsPrintableAnsi(value, false))
            {
               throw new ArgumentOutOfRangeException();
            }
            _injection = value;
         }
      }

      public string LmkInfo
      {
         get
         {
            return _lmkInfo;
         }
         set
         {
            if (value != null && !IsPrintableAnsi(value, false))
            {
               throw new ArgumentOutOfRangeException();
            }
            _lmkInfo = value;
         }
      }

      public string Version
      {
         get
         {
            return _version;
         }
         set
         {
            if (value != null && !IsPrintableAnsi(value, false))
            {
               throw new ArgumentOutOfRangeException();
            }
            _version = value;
         }
      }

      public string LmkCheckValue
      {
         get
         {
            return _lmkCheckValue;
         }
         set
         {
            if (value != null && !IsPrintableAnsi(value, false))
            {
               throw new ArgumentOutOfRangeException();
            }
            _lmkCheckValue = value;
         }
      }

      public byte[] Value
      {
         get
         {
            return _value;
         }
         set
         {
            _value = value;
         }
      }

      public string Path
      {
         get
         {
            return _path;
         }
         set
         {
            if (value != null && !IsPrintableAnsi(value, false))
            {
               throw new ArgumentOutOfRangeException();
            }
            _path = value;
         }
      }

      /// <summary>
      /// Incremented at the database server each time the record is
      /// updated in the database. Examined by the Save operation to
      /// ensure the correct record is updated. This mechanism is used
      /// for pessimistic concurrency control.
      /// </summary>
      public Nullable<int> RecordVersion
      {
         get
         {
            return _recordVersion;
         }
         set
         {
            _recordVersion = value;
         }
      }

      public Nullable<int> DatabaseVersion
      {
         get
         {
            return _dbVersion;
         }
         set
         {
            _dbVersion = value;
         }
      }

      #endregion

      #region Methods

      /// <summary>Creates a deep copy of the instance.</summary>
      public GeneralObject Clone()
      {
         GeneralObject go = new GeneralObject();
         go._number = null;
         go._checkValue = _checkValue;
         go._comment = _comment;
         go._createDate = _createDate;
         go._expirationDate = _expirationDate;
         go._generator = _generator;
         go._holder = _holder;
         go._identifier = _identifier;
         go._injection = _injection;
         go._lmkInfo = _lmkInfo;
         go._version = _version;
         go._lmkCheckValue = _lmkCheckValue;
         if (_value != null)
         {
            go._value = (byte[])_value.Clone();
         }
         else
         {
            go._value = null;
         }
         go._path = _path;
         go._recordVersion = _recordVersion;
         go._dbVersion = _dbVersion;

         return go;
      }

      /// <summary>Converts the value of this  instance to its equivalent string representation.</summary>
      public override string ToString()
      {
         return ToMaskedString(true);
      }

      public string ToMaskedString(bool maskSensitiveData)
      {
         System.Text.StringBuilder sb =
            new System.Text.StringBuilder();
         sb.Append(String.Format("number=[{0}]",
            _number == null ? "" : _number.ToString()));
         sb.Append(String.Format(" checkValue=[{0}]",
            _checkValue == null ? "" : _checkValue));
         sb.Append(String.Format(" comment=[{0}]",
            _comment == null ? "" : _comment));
         sb.Append(" createDate=[");
         if (_createDate == null)
         {
            sb.Append("]");
         }
         else
         {
            sb.Append(_createDate.ToString());
            sb.Append("]");
         }
         sb.Append(" expiryData=[");
         if (_expirationDate == null)
         {
            sb.Append("]");
         }
         else
         {
            sb.Append(_expirationDate.ToString());
            sb.Append("]");
         }
         sb.Append(String.Format(" generator=[{0}]",
            _generator == null ? "" : _generator));
         sb.Append(String.Format(" holder=[{0}]",
            _holder == null ? "" : _holder));
         sb.Append(String.Format(" identifier=[{0}]",
            _identifier == null ? "" : _identifier));
         sb.Append(String.Format(" injection=[{0}]",
            _injection == null ? "" : _injection));
         sb.Append(String.Format(" lmkInfo=[{0}]",
            _lmkInfo == null ? "" : _lmkInfo));
         sb.Append(String.Format(" version=[{0}]",
            _version == null ? "" : _version));
         sb.Append(String.Format(" lmkCheckValue=[{0}]",
            _lmkCheckValue == null ? "" : _lmkCheckValue));
         sb.Append(" value=[");
         if (_value == null)
         {
            sb.Append("]");
         }
         else
         {
            if (maskSensitiveData)
            {
               sb.Append(String.Format("{0} bytes]", _value.Length));
            }
            else
            {
               sb.Append(String.Format("{0}]", App.BinaryToString(_value)));
            }
         }
         sb.Append(String.Format(" path=[{0}]",
            _path == null ? "" : _path));
         sb.Append(String.Format(" recordVersion=[{0}]",
            _recordVersion == null ? "" : _recordVersion.ToString()));
         return sb.ToString();
      }

      /// <summary>Converts the value of this  instance to its equivalent string representation using only index fields.</summary>
      public string IndexToString()
      {
         System.Text.StringBuilder sb =
            new System.Text.StringBuilder();
         sb.Append(String.Format(" generator=[{0}]",
            _generator == null ? "" : _generator));
         sb.Append(String.Format(" identifier=[{0}]",
            _identifier == null ? "" : _identifier));
         sb.Append(String.Format(" version=[{0}]",
            _version == null ? "" : _version));
         return sb.ToString();
      }
      #endregion

      #region Private methods

      /// <summary>
      /// Determines if a string contains only printable ASCII characters.
      /// </summary>
      /// <param name="allowCrLfTab">If true, <c>\r \n \t</c> are allowed.</param>
      /// <remarks>The following characters are printable ASCII: <c>0x20-0x7e, \r \n \t</c></remarks>
      private bool IsPrintableAnsi(string s, bool allowCrLfTab)
      {
         foreach (char c in s)
         {
            // Allow \r \n \t
            if (allowCrLfTab &&
                (c == '\r' || c == '\n' || c == '\t'))
            {
            }
            else
            if (c < 0x20 || c > 0x7e)
            {
               return false;
            }
         }
         return true;
      }

      #endregion
   }
   #endregion

   #region StringInputDataField
   /// <summary>
   /// StringInputDataField class representing a string field
   /// in an IInputData instance.
   /// </summary>
   public class StringInputDataField : InputDataField
   {
      /// <summary>
      /// Constructor that sets the name of the new instance.
      /// </summary>
      /// <param name="name">data field name</param>
      /// <exception cref="System.ArgumentNullException">
      /// Thrown if name is null.
      /// </exception>
      /// <exception cref="System.ArgumentOutOfRangeException">
      /// Thrown if name is empty, exceeds 255 characters, or contains non-printable characters.
      /// </exception>
      public StringInputDataField(string name)
         : base(name)
      {
      }

   }

   #endregion

   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute(), System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
   internal class ExtAppRes
   {

      private static System.Resources.ResourceManager resourceMan;

      private static System.Globalization.CultureInfo resourceCulture;

      internal ExtAppRes()
      {
      }

      [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
      internal static System.Resources.ResourceManager ResourceManager
      {
         get
         {
            if (object.ReferenceEquals(resourceMan, null))
            {
               System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Calbevex.ExtApp.ExtAppRes", typeof(ExtAppRes).Assembly);
               resourceMan = temp;
            }
            return resourceMan;
         }
      }

      [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
      internal static System.Globalization.CultureInfo Culture
      {
         get
         {
            return resourceCulture;
         }
         set
         {
            resourceCulture = value;
         }
      }

      internal static string ErrInfo2220
      {
         get
         {
            return ResourceManager.GetString("ErrInfo2220", resourceCulture);
         }
      }

      internal static string ErrMsg2220
      {
         get
         {
            return ResourceManager.GetString("ErrMsg2220", resourceCulture);
         }
      }
   }

   #region App
   /// <summary>
   /// Provides error reporting and string formatting of
   /// status codes using human-readable error descriptions.
   /// </summary>
   public class AppStatus
   {
      public const int ErrorCodeLength = 5;

      public static readonly AppStatus Success = new AppStatus("00000");

      private char[] _errorCode; // Always length of ErrorCodeLength
      private string _errorMessage;

      public AppStatus(string errorCode)
         : this(errorCode, "")
      {
      }

      public AppStatus(string errorCode, string errorMessage)
      {
         _errorCode = new char[ErrorCodeLength];
         for (int i = 0; i < ErrorCodeLength && i < errorCode.Length; i++)
         {
            char c = errorCode[i];
            if ((c >= ' ') && (c < 127))
               _errorCode[i] = c;
            else
               _errorCode[i] = '~';
         }
         for (int i = errorCode.Length; i < ErrorCodeLength; i++)
         {
            _errorCode[i] = ' ';
         }
         if (errorMessage == null)
            _errorMessage = "";
         else
            _errorMessage = errorMessage;
      }

      public char[] ErrorCode
      {
         get
         {
            return (char[])_errorCode.Clone();
         }
      }
      public string ErrorMessage
      {
         get
         {
            return _errorMessage;
         }
      }
   }

   public class RuntimeStatus : AppStatus
   {
      public static readonly RuntimeStatus Success = new RuntimeStatus("00000");

      private ErrorHandling _errorHandling;

      public RuntimeStatus(string errorCode)
         : this(errorCode, ErrorHandling.Default, "")
      {
      }

      public RuntimeStatus(string errorCode, ErrorHandling errorHandling)
         : this(errorCode, errorHandling, "")
      {
      }

      public RuntimeStatus(string errorCode, string errorMessage)
         : this(errorCode, ErrorHandling.Default, errorMessage)
      {
      }

      public RuntimeStatus(string errorCode, ErrorHandling errorHandling, string errorMessage)
         : base(errorCode, errorMessage)
      {
         _errorHandling = errorHandling;
      }

      public ErrorHandling Handling
      {
         get
         {
            return _errorHandling;
         }
      }
   }

   /// <remarks>
   /// Derives from RuntimeStatus because IntegralApp states
   /// return a ProductStatus and IntegralAppContext states return
   /// a RuntimeStatus. For convenience in translating the API
   /// method return values, and because IntegralAppContext states
   /// occur before an IntegralApp state for a particular job, etc.,
   /// ProductStatus extends RuntimeStatus.
   /// </remarks>
   public class ProductStatus : RuntimeStatus
   {
      public static readonly ProductStatus Success = new ProductStatus("00000");

      private bool _isReusable;

      public ProductStatus(string errorCode)
         : this(errorCode, ErrorHandling.Default, "", false)
      {
      }

      public ProductStatus(string errorCode, ErrorHandling errorHandling)
         : this(errorCode, errorHandling, "", false)
      {
      }

      public ProductStatus(string errorCode, bool isReusable)
         : this(errorCode, ErrorHandling.Default, "", isReusable)
      {
      }

      public ProductStatus(string errorCode, ErrorHandling errorHandling, bool isReusable)
         : this(errorCode, errorHandling, "", isReusable)
      {
      }

      public ProductStatus(string errorCode, string errorMessage)
         : this(errorCode, ErrorHandling.Default, errorMessage, false)
      {
      }

      public ProductStatus(string errorCode, string errorMessage, bool isReusable)
         : this(errorCode, ErrorHandling.Default, errorMessage, isReusable)
      {
      }

      public ProductStatus(string errorCode, ErrorHandling errorHandling, string errorMessage)
         : this(errorCode, errorHandling, errorMessage, false)
      {
      }

      public ProductStatus(string errorCode, ErrorHandling errorHandling, string errorMessage, bool isReusable)
         : base(errorCode, errorHandling, errorMessage)
      {
         _isReusable = isReusable;
      }

      public bool IsReusable
      {
         get
         {
            return _isReusable;
         }
      }
   }

   /// <summary>
   /// Provides a set of static helper methods.
   /// </summary>
   public abstract class App
   {
      /// <summary>
      /// Converts binary data to a hex string.
      /// </summary>
      /// <param name="bytes">bytes to convert</param>
      /// <returns>string representation of the provided byte array</returns>
      public static string BinaryToString(byte[] bytes)
      {
         return BinaryToString(bytes, 0, bytes.Length);
      }

      /// <summary>
      /// Converts binary data to a hex string.
      /// </summary>
      /// <param name="bytes">array containing data to convert</param>
      /// <param name="index">first index to convert</param>
      /// <param name="length">maximum number of bytes to convert</param>
      /// <returns>string representation of the provided range of data</returns>
      public static string BinaryToString(byte[] bytes, int index, int length)
      {
         if (bytes == null || index < 0 || index >= bytes.Length || length <= 0)
            return "";

         StringBuilder sb = new StringBuilder(length * 2);
         for (int i = 0; i < length; i++)
         {
            if (index + i >= bytes.Length)
               break;
            sb.Append(String.Format("{0:X02}", bytes[index + i]));
         }

         return sb.ToString();
      }

      /// <summary>
      /// Converts a hex string (like "0A1B2C3D") to binary data.
      /// A string with invalid or incomplete data will return only the portion
      /// of valid data.
      /// </summary>
      public static byte[] StringToBinary(string hexEncodedString)
      {
         List<byte> buffer = new List<byte>();

         for (int index = 0; index < hexEncodedString.Length - 1; index += 2)
         {
            try
            {
               buffer.Add(HexCharsToByte(hexEncodedString[index],
                  hexEncodedString[index + 1]));
            }
            catch
            {
               break;
            }
         }

         return buffer.ToArray();
      }

      /// <summary>
      /// Converts up to four raw bytes to an unsigned integer.
      /// Any array elements beyond the fourth are silently ignored.
      /// <param name="bytes">data to convert</param>
      /// </summary>
      public static int BinaryToInt32(byte[] bytes)
      {
         return BinaryToInt32(bytes, 0, bytes.Length);
      }

      /// <summary>
      /// Converts up to four raw bytes to an unsigned integer.
      /// Any array elements beyond the fourth are silently ignored.
      /// <param name="bytes">array containing data to convert</param>
      /// <param name="index">first index to convert</param>
      /// <param name="length">maximum number of bytes to convert</param>
      /// </summary>
      public static int BinaryToInt32(byte[] bytes, int index, int length)
      {
         if (bytes == null
             || index < 0
             || index >= bytes.Length
             || length < 1)
            return 0;

         uint result = 0U;
         if (length > 4)
            length = 4;

         for (int i = 0; i < length; i++)
         {
            if (index + i >= bytes.Length)
               break;
            result = result << 8;
            result = result + bytes[index + i];
         }

         return (int)result;
      }

      /// <summary>
      /// Converts an integer to its raw byte equivalent in four bytes.
      /// <param name="value">number to convert</param>
      /// </summary>
      public static byte[] Int32ToBinary(int value)
      {
         return Int32ToBinary(value, 4);
      }

      /// <summary>
      /// Converts an integer to its raw byte equivalent.
      /// Pass a value of 2 for <c>byteCount</c> to convert an integer into
      /// two bytes, great for representing number of bytes to transmit.
      /// <param name="value">number to convert</param>
      /// <param name="byteCount">number of bytes to create in the resulting array</param>
      /// </summary>
      public static byte[] Int32ToBinary(int value, int byteCount)
      {
         if (byteCount < 1)
            return new byte[0];
         if (byteCount > 4)
            byteCount = 4;

         byte[] result = new byte[byteCount];

         uint ival = (uint)value;
         for (int i = byteCount - 1; i >= 0; i--)
         {
            result[i] = (byte)(ival & 0x000000FF);
            ival = ival >> 8;
         }

         return result;
      }

      private static byte HexCharToNibble(char c)
      {
         byte ret;
         if ('0' <= c && c <= '9')
         {
            ret = (byte)(c - '0');
         }
         else if ('A' <= c && c <= 'F')
         {
            ret = (byte)(c - 'A' + 10);
         }
         else if ('a' <= c && c <= 'f')
         {
            ret = (byte)(c - 'a' + 10);
         }
         else
         {
            throw new ArgumentOutOfRangeException();
         }

         return ret;
      }
      private static byte HexCharsToByte(char upper, char lower)
      {
         byte b = (byte)(HexCharToNibble(upper) << 4);
         b += HexCharToNibble(lower);
         return b;
      }


      /// <summary>
      /// Protected constructor to prevent this abstract
      /// class from being instantiated directly. The
      /// empty constructor exists so derived classes
      /// don't have to define it.
      /// </summary>
      protected App()
      {
      }
   }
   #endregion

   #region ResponseField
   /// <summary>
   /// Base class representing a field in an IResponseData instance.
   /// </summary>
   /// <remarks>
   /// Two application-defined derived classes represent specific
   /// field types: StringResponseField for string fields, and
   /// BinaryResponseField for binary fields.
   /// </remarks>
   public abstract class ResponseField
   {
      /// <summary>
      /// Maximum length of a data field name.
      /// </summary>
      public const int MaxNameLength = 255;

      private string _name;

      /// <summary>
      /// Constructor that sets the name of the new instance.
      /// </summary>
      /// <param name="name">data field name</param>
      /// <exception cref="System.ArgumentNullException">
      /// Thrown if name is null.
      /// </exception>
      /// <exception cref="System.ArgumentOutOfRangeException">
      /// Thrown if name is empty, exceeds 255 characters, or contains non-printable characters.
      /// Also thrown if name is a reserved name.
      /// </exception>
      public ResponseField(string name)
         : this(name, false)
      {
      }

      /// <summary>
      /// Get the field name.
      /// </summary>
      /// <remarks>
      /// Field names are defined and checked against data in the IResponseData interface
      /// implementation.
      /// </remarks>
      public string Name
      {
         get
         {
            return _name;
         }
      }


      /// <summary>
      /// Checks if the provided name is a reserved response data name.
      /// </summary>
      /// <param name="name">Name to check</param>
      /// <returns>true if name is reserved, false otherwise</returns>
      public static bool IsReservedName(string name)
      {
         if (name.StartsWith("$") ||
            name == "ACCEPT_CODE" ||
            name == "COUPLER_IP" ||
            name == "COUPLER_MODULE" ||
            name == "COUPLER_STATION" ||
            name == "DLL_ERROR" ||
            name == "TIME")
            return true;
         else
            return false;
      }

      protected ResponseField(string name, bool allowReserved)
      {
         if (name == null)
         {
            throw new ArgumentNullException("name");
         }
         if ((name.Length == 0) ||
             (name.Length > MaxNameLength) ||
             (!allowReserved && IsReservedName(name)))
         {
            throw new ArgumentOutOfRangeException("name");
         }
         foreach (char c in name)
         {
            if ((c < ' ' || c > '~'))
            {
               throw new ArgumentOutOfRangeException("name");
            }
         }

         _name = name;
      }
   }
   #endregion

   #region BinaryResponseField
   /// <summary>
   /// BinaryResponseField class representing a binary field
   /// in an IResponseData instance.
   /// </summary>
   public class BinaryResponseField : ResponseField
   {
      private List<byte> _value;

      /// <summary>
      /// Constructor that sets the name of the new instance.
      /// </summary>
      /// <param name="name">data field name</param>
      /// <exception cref="System.ArgumentOutOfRangeException">
      /// Thrown if name is empty, exceeds 255 characters, or contains non-printable characters.
      /// </exception>
      public BinaryResponseField(string name)
         : this(name, new byte[0], false)
      {
      }

      /// <summary>
      /// Constructor that sets the name and value of the new instance.
      /// </summary>
      /// <param name="name">data field name</param>
      /// <param name="value">data field value</param>
      /// <exception cref="System.ArgumentOutOfRangeException">
      /// Thrown if name is empty, exceeds 255 characters, or contains non-printable characters.
      /// </exception>
      public BinaryResponseField(string name, ICollection<byte> value)
         : this(name, value, false)
      {
      }

      /// <summary>
      /// Get the field value.
      /// </summary>
      public IList<byte> Value
      {
         get
         {
            return _value.AsReadOnly();
         }
      }

      protected BinaryResponseField(string name, ICollection<byte> value, bool allowReserved)
         : base(name, allowReserved)
      {
         _value = new List<byte>();
         if (value != null)
         {
            _value.AddRange(value);
         }
      }
   }
   #endregion

   #region AppFactory
   public abstract class AppFactory
   {
      protected AppFactory()
      {
      }
   }

   #endregion

   #region StringResponseField
   /// <summary>
   /// StringResponseField class representing a string field
   /// in an IResponseData instance.
   /// </summary>
   public class StringResponseField : ResponseField
   {
      private string _value;

      /// <summary>
      /// Constructor that sets the name of the new instance.
      /// </summary>
      /// <param name="name">data field name</param>
      /// <exception cref="System.ArgumentOutOfRangeException">
      /// Thrown if name is empty, exceeds 255 characters, or contains non-printable characters.
      /// </exception>
      public StringResponseField(string name)
         : this(name, "", false)
      {
      }

      /// <summary>
      /// Constructor that sets the name and value of the new instance.
      /// </summary>
      /// <param name="name">data field name</param>
      /// <param name="value">data field value</param>
      /// <exception cref="System.ArgumentOutOfRangeException">
      /// Thrown if name is empty, exceeds 255 characters, or contains non-printable characters.
      /// </exception>
      public StringResponseField(string name, string value)
         : this(name, value, false)
      {
      }

      /// <summary>
      /// Get the field value.
      /// </summary>
      public string Value
      {
         get
         {
            return _value;
         }
      }

      protected StringResponseField(string name, string value, bool allowReserved)
         : base(name, allowReserved)
      {
         _value = (value == null) ? "" : value;
      }

   }
   #endregion

}
