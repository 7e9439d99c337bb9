using System.Linq;

namespace Calbevex.ExtApp
{
   #region Api
   /// <summary>
   /// Holds sentinel timeout values shared by the interfaces that take a timeout in milliseconds.
   /// Any real timeout a plugin passes should be positive so that it never collides with these two
   /// values.
   /// </summary>
   public static class Api
   {
      /// <summary>
      /// Used for various timeout parameters that should never timeout. (Infinite timeout.)
      /// </summary>
      public const int WaitForever = -1;

      /// <summary>
      /// Used for various timeout parameters that indicate a setting
      /// external to the plugin. For example, when calling
      /// an operator and waiting for a response, the timeout will be
      /// read from the settings file and not time out during the
      /// prompt cycle.
      /// </summary>
      public const int DefaultTimeout = 0;
   }
   #endregion

   #region ButtonAction
   /// <summary>
   /// Button actions used to cancel a message prompt.
   /// </summary>
   public enum ButtonAction : int
   {
      #region enumerated member declarations
      /// <summary>
      ///  The Cancel detent. This is an action command because the
      ///  prompt was accepted by the UI and no error occurred.
      /// </summary>
      Cancel = 'C',
      /// <summary>
      ///  If this method was called with YesNo, the No detent.
      ///  This is an action command because the user accepted the
      ///  prompt and no error occurred.
      /// </summary>
      No = 'N',
      /// <summary>
      ///  If this method was called with Okay or OkCancel, the Okay detent.
      ///  This is an action command because the user accepted the prompt
      ///  and no error occurred.
      /// </summary>
      Okay = 'O',
      /// <summary>
      ///  If this method was called with StopOnlyAndWait, the JobStop detent.
      ///  This is an action command because the user accepted the prompt
      ///  and no error occurred.
      /// </summary>
      JobStop = 'S',
      /// <summary>
      ///  If this method was called with YesNo, the Yes detent.
      ///  This is an action command because the user accepted the
      ///  prompt and no error occurred.
      /// </summary>
      Yes = 'Y',
      /// <summary>
      ///  Clear to send or other transmission error. The transmission
      ///  to the operator did not complete properly.
      /// </summary>
      Error = 'E'
      #endregion
   }
   #endregion

   #region ButtonScheme
   /// <summary>
   /// Schemes used to present operator with a specific set of soft buttons
   /// used when presenting the message prompt dialog.
   /// The UI may select the detents based on this scheme.
   /// </summary>
   public enum ButtonScheme : int
   {
      /// <summary>
      ///  Display 'Cancel' and 'Ok' scheme.
      ///  <seealso cref="ButtonAction.Okay"/> or
      ///  <seealso cref="ButtonAction.Cancel"/>
      ///  may be returned.
      /// </summary>
      OkCancel = 'C',
      /// <summary>
      ///  Display 'OK' only scheme.
      ///  <seealso cref="ButtonAction.Okay"/> or
      ///  <seealso cref="ButtonAction.JobStop"/>
      ///  may be returned.
      /// </summary>
      Okay = 'O',
      /// <summary>
      ///  Display 'Yes' and 'No' scheme.
      ///  <seealso cref="ButtonAction.Yes"/> or
      ///  <seealso cref="ButtonAction.No"/>
      ///  may be returned.
      /// </summary>
      YesNo = 'Y'
   }
   #endregion

   #region ErrorCode
   /// <summary>
   /// API-defined error codes.
   /// </summary>
   public static class ErrorCode
   {
      /// <summary>
      ///  Must ensure no errors in synchronous methods return zero.
      ///  This is the value for the zero-argument Success property.
      /// </summary>
      public const int Success = 0;

      /// <summary>
      /// Ensure client side timeout never happens before
      /// programming station timeout.
      /// </summary>
      public const int ProgrammingStationTimeout = 0x0001;

      /// <summary>
      ///  Could not gain required access to a shared resource in some amount of time.
      /// </summary>
      public const int CannotGetAccess = 0x0002;

      /// <summary>
      ///  The Save, SaveIfNotFound, or Delete IApplicationContext methods failed because the specified
      ///  object was not found. This error code will also be returned if the hash of the data
      ///  provided with the object does not match the server's calculated hash.
      /// </summary>
      public const int ObjectNotFound = 0x0090;

      /// <summary>
      ///  The Delete IApplicationContext method failed because the specified
      ///  object was not expired.
      /// </summary>
      public const int ObjectIsExpired = 0x0092;

      /// <summary>
      ///  The InventoryDataSource class received an invalid field configuration
      ///  in the <c>inventory-data-fields</c> configuration file setting.
      /// </summary>
      public const int InvalidField = 0x0094;

      /// <summary>
      ///  The InventoryDataSource class received an invalid value for a date or time field.
      ///  Check the format of the configured field.
      /// </summary>
      public const int InvalidDate = 0x0095;

      /// <summary>
      ///  The SaveIfNotFound IApplicationContext method failed because the specified
      ///  object already exists.
      /// </summary>
      public const int KeyAlreadyExists = 0x0096;

      /// <summary>
      ///  The <c>AppWorks.DataConnection</c> database server component reported
      ///  an error. For details, read the component's event log.
      /// </summary>
      public const int DatabaseAccessError = 0x00a0;

      /// <summary>
      ///  The <c>AppWorks.DataConnection</c> database server component reports
      ///  multiple inventory objects were found using the current query.
      /// </summary>
      public const int MultipleObjectsFound = 0x00a2;

      /// <summary>
      ///  The <c>AppWorks.DataConnection</c> database server component needed for database
      ///  access is not present.
      /// </summary>
      public const int DatabaseTableError = 0x00a3;

      /// <summary>
      ///  The <c>AppWorks.DataConnection</c> database server component reported
      /// a memory error.
      /// </summary>
      public const int DatabaseMemoryError = 0x00a4;

      /// <summary>
      ///  The plugin tried to save a new or existing
      ///  inventory record but the record's Value
      ///  property has been set to <c>null</c>.
      /// </summary>
      public const int EmptyGeneralObjectValue = 0x00a6;

      /// <summary>
      ///  The InventoryDataSource class received an invalid number field.
      ///  This occurs when the plugin has used a QueryBuilder to construct
      ///  a LINQ query and the object has no value for the column defined
      ///  in InventoryDataSource.KeyNumberField.
      ///  
      ///  Compare the configured number field with the query criteria.
      /// </summary>
      public const int KeyNumberMissing = 0x00a7;

      /// <summary>
      ///  The <c>AppWorks.DataConnection</c> database server component reports
      ///  that the plugin tried to save an object but the record version does not match
      ///  the server's record version.
      /// </summary>
      public const int IncorrectRecordVersion = 0x00ab;

      /// <summary>
      ///  The plugin tried to obtain a ConnectionLock from the IApplicationContext GetConnectionLock
      ///  method. However, the <c>AppWorks.DataConnection</c> database server component reported
      ///  that the plugin already has 10 ConnectionLocks and certain database operations using a copy
      ///  of the lock will fail. Destroy one copy and try again.
      /// </summary>
      public const int ConnectionLockError = 0x00ae;

      /// <summary>
      ///  The QueryBuilder failed up build the <c>QueryInfo</c> object which is required for
      ///  the <c>Select</c> operation.
      /// </summary>
      public const int QueryInfoMissing = 0x00af;

      /// <summary>
      ///  The <c>AppWorks.DataConnection</c> database server component reported
      ///  that the underlying IInventoryDataSource GetProperty method failed.
      ///  There are no additional details available about this failure.
      /// </summary>
      public const int GetPropertyFailed = 0x00de;

      /// <summary>
      ///  The <c>AppWorks.DataConnection</c> database server component reported
      ///  that the underlying IInventoryDataSource SetProperty method failed.
      ///  There are no additional details available about this failure.
      /// </summary>
      public const int SetPropertyFailed = 0x00df;

      /// <summary>
      ///  Could not communicate with the <c>AppWorks.DataConnection</c> database server component.
      /// </summary>
      public const int DatabaseCommunicationError = 0x00f0;

      /// <summary>
      ///  The Save or Delete IApplicationContext operations timed out because some other
      ///  thread or process already has this record locked for update.
      /// </summary>
      public const int RecordIsLocked = 0x00f2;

      /// <summary>
      ///  The <c>AppWorks.DataConnection</c> database server component failed an operation
      ///  likely because the plugin tried to save an object and a field value contained an invalid
      ///  SQL syntax character, such as a semi-colon.
      /// </summary>
      public const int InvalidSqlExpression = 0x00f5;

      /// <summary>
      ///  The <c>AppWorks.DataConnection</c> database server component had an error in the
      ///  underlying data source. Check the data source for details.
      /// </summary>
      public const int InternalDatabaseError = 0x0104;

      /// <summary>
      ///  The API ResourceName class failed because the specified
      ///  name of a resource did not match any known resource.
      /// </summary>
      public const int UnknownResourceName = 0x1000;

      /// <summary>
      ///  The API Vcc class failed because the specified
      ///  Vcc voltage value was outside the valid range.
      /// </summary>
      public const int InvalidVcc = 0x1001;

      /// <summary>
      ///  The API Frequency class failed because the specified
      ///  Frequency value was outside the valid range.
      /// </summary>
      public const int InvalidFrequency = 0x1003;

      /// <summary>
      ///  A required method call parameter in a public interface method was
      ///  <c>null</c>, so the method failed.
      /// </summary>
      public const int NullArgument = 0x100a;

      /// <summary>
      ///  An application failed due to an implementation-related failure.
      /// </summary>
      public const int InternalApiError = 0x100b;

      /// <summary>
      ///  An asynchronous method did not stop appropriately when the <c>IsCanceled</c>
      ///  parameter was set to <c>true</c>.
      /// </summary>
      public const int ThreadStoppedError = 0x100c;

      /// <summary>
      ///  An asynchronous method was able to start, but then the coupler
      ///  was waiting for a long command to complete when it timed out.
      /// </summary>
      public const int CouplerTimeout = 0x1012;

      /// <summary>
      ///  An asynchronous method was able to start, but then the method could not
      ///  process a response from the coupler.
      /// </summary>
      public const int InvalidResponse = 0x1013;

      /// <summary>
      ///  The API DataCollection class failed because the specified
      ///  name of a value was not present in the collection.
      /// </summary>
      public const int ValueNotFound = 0x1024;

      /// <summary>
      ///  The API DataCollection class failed because the type stored
      ///  by the collection was a collection of bytes.
      ///  (Not actually used at this time.)
      /// </summary>
      public const int TypeIsByteCollection = 0x1036;

      /// <summary>
      ///  The API DataCollection class failed because the type stored
      ///  by the collection was a string.
      ///  (Not actually used at this time.)
      /// </summary>
      public const int TypeIsString = 0x1037;

      /// <summary>
      ///  The API DataCollection class failed because the type stored
      ///  by the collection was an integer.
      ///  (Not actually used at this time.)
      /// </summary>
      public const int TypeIsInteger = 0x1038;

      /// <summary>
      ///  The API DataCollection class failed because the specified
      ///  value was not the appropriate type.
      /// </summary>
      public const int IncompatibleType = 0x103a;

      /// <summary>
      ///  The API ParameterList class failed to access a parameter with an
      ///  index outside the valid range.
      /// </summary>
      public const int InvalidIndex = 0x1041;

      /// <summary>
      ///  The API ParameterList class failed because the specified
      ///  using too much memory.
      /// </summary>
      public const int InvalidArgumentLength = 0x1042;

      /// <summary>
      ///  The API ParameterList class failed to access a parameter
      ///  because the underlying type was not a string.
      /// </summary>
      public const int InvalidString = 0x1046;

      /// <summary>
      ///  For some reason, the smart card driver in use did not accept a
      ///  command sent to the reader or could not complete it. This is
      ///  also reported when the <c>Driver Checker</c> utility writes any
      ///  Event Log message to disk during its execution.
      ///  
      ///  The driver simply had an error.
      /// </summary>
      public const int DriverReturnedError = 0x1048;

      /// <summary>
      ///  The plugin called <c>SetProperty</c> with an invalid value
      ///  to pass to the build in smart card object.
      /// </summary>
      public const int InvalidAttributeValue = 0x104a;

      /// <summary>
      ///  The plugin called <c>SetProperty</c> with an invalid value
      ///  to the built-in smart card object, such as invalid combination
      ///  of 'card station' and DRI/DSI level.
      /// </summary>
      public const int InvalidFiDi = 0x104b;

      /// <summary>
      ///  This product does not support the feature called by the plugin because
      ///  the product smart card object does not implement that command set.
      /// </summary>
      public const int NotSupportedByCoupler = 0x104c;

      /// <summary>
      ///  The plugin called to set the GSC Default Protocol that is outside the valid parameters.
      /// </summary>
      public const int InvalidProtocol = 0x104d;

      /// <summary>
      ///  The plugin added a response field to a Manifest but did not declare the response field
      ///  before the first call to <c>AddResponseField</c>. See
      ///  <c>IApplicationContext.RegisterResponseTemplate</c>
      ///  in the API documentation for details.
      /// </summary>
      public const int UndeclaredResponseField = 0x1201;

      /// <summary>
      ///  The plugin called an interface method that is part of the API but
      ///  the application API object does not implement the interface method.
      /// </summary>
      public const int NotImplemented = 0x2001;

      /// <summary>
      ///  The plugin called <c>AsyncNextState</c> with an invalid calling
      ///  thread after calling an asynchronous method. See the Adaptive Issuance™
      ///  Chip Interface SDK Developer's Guide for more information.
      /// </summary>
      public const int InvalidCallingThread = 0x203a;

      /// <summary>
      ///  The plugin tried to execute while offline.
      /// </summary>
      public const int UnconfiguredResource = 0x2103;

      /// <summary>
      ///  The plugin called a synchronous or asynchronous method,
      ///  but the product smart card object reported no response.
      /// </summary>
      public const int DeviceNotResponding = 0x2111;

      /// <summary>
      ///  The plugin called <c>DisplayMessage</c> to show a message
      ///  prompt but could not communicate with the user interface.
      /// </summary>
      public const int KeyReaderCommError = 0x2124;

      /// <summary>
      ///  The plugin called <c>DisplayMessage</c> to show a message
      ///  prompt but could not display the prompt for some other reason.
      /// </summary>
      public const int CouldNotDisplayMessage = 0x2126;

      /// <summary>
      ///  The plugin called a synchronous or asynchronous method,
      ///  but the product smart card object reported a parameter error.
      /// </summary>
      public const int ControllerMessageError = 0x2127;

      /// <summary>
      ///  The plugin called a synchronous or asynchronous method,
      ///  but the product smart card object reported an error.
      /// </summary>
      public const int ResourceCommunicationError = 0x2200;

      /// <summary>
      ///  An asynchronous method reported an error because an internal call unexpectedly failed.
      /// </summary>
      public const int InternalResourceError = 0x2203;

      /// <summary>
      ///  The plugin called <c>AsyncNextStep</c> but did not
      ///  receive the notificagtion in a reasonable amount of time.
      /// </summary>
      public const int DeviceTimeout = 0x2204;

      /// <summary>
      ///  The plugin defined a new <c>Manifest</c> response field but
      ///  passed a duplicate field name to the <c>AddResponseField</c>.
      /// </summary>
      public const int DuplicateResponseField = 0x2220;

      /// <summary>
      ///  The plugin defined a <c>ResourceName</c> and then tried to
      ///  define a second <c>ResourceName</c> with the same name.
      /// </summary>
      public const int DuplicateResourceName = 0x2221;

      /// <summary>
      ///  The plugin defined a <c>ResourceName</c> using a reserved name.
      /// </summary>
      public const int ResourceNameIsReserved = 0x2222;

      /// <summary>
      ///  The plugin called <c>AsyncAddCommmand</c> too many times.
      ///  See the "Adaptive Issuance™ Chip Interface SDK Developer's Guide"
      ///  for more information and a list of asynchronous commands.
      /// </summary>
      public const int CommandBufferOverflow = 0x2301;

      /// <summary>
      ///  The plugin called an <c>AsyncNextState</c> on the button
      ///  state but there are no buffered commands in the state set.
      /// </summary>
      public const int NoBufferedCommands = 0x2303;

      /// <summary>
      ///  The plugin called <c>AsyncAddCommand</c> to read or write a
      ///  memory chip but the smart card object does not support that
      ///  operation with the specified card style.
      /// </summary>
      public const int InvalidChipType = 0x2305;

      /// <summary>
      ///  The plugin called <c>AsyncAddCommand</c> to read or write a
      ///  chip but the smart card object does not have *any* doors of
      ///  the indicated class configured.
      /// </summary>
      public const int InvalidDriDsi = 0x2308;

      /// <summary>
      ///  The plugin called <c>AsyncAddCommand</c> to read or write a
      ///  picc, but the smart card object does not have the device
      ///  communication unit required to read or write the card.
      /// </summary>
      public const int InvalidPiccPower = 0x2309;

      /// <summary>
      ///  The plugin called <c>AsyncNextState</c> to process buffered
      ///  responses but unexpectedly received a Buffered Command Complete
      ///  response before receiving all of the individual responses.
      ///  
      ///  Also, the API chip handler did not expect to receive rejects
      ///  from the coupler or did not expect to receive an incomplete
      ///  expiry command but got one, probably because the smart card
      ///  object reported some other error.
      /// </summary>
      public const int UnexpectedBufferedResponse = 0x230a;

      /// <summary>
      ///  The plugin called <c>AsyncAddCommand</c> to read or write a
      ///  memory chip but the smart card object does not support that
      ///  operation with the specified command.
      /// </summary>
      public const int MemoryChipOpUnavailable = 0x2406;

      /// <summary>
      ///  The plugin requested a password mailer be printed on the 9300,
      ///  but the password mailer facilty was disabled, or the 9300 was unavailable.
      /// </summary>
      public const int MachineReturnedError = 0x240c;

      /// <summary>
      ///  The plugin initialized an instance of the AppWorks.Server component
      ///  on an isolated system, probably for development.
      ///  In implementations where the AppWorks.Server is not running,
      ///  hardware functions will not be available.
      /// </summary>
      public const int MachineNotConnected = 0x240d;

      /// <summary>
      ///  The plugin received a <c>Timeout</c> message from the AppWorks.Server
      ///  while conducting an operation.
      /// </summary>
      public const int MachineTimeout = 0x240e;

      /// <summary>
      ///  The plugin received a NotInitialized message from the machine,
      ///  because the ExtAppHost instance has not yet been initialized.
      /// </summary>
      public const int NotInitialized = 0x240f;

      /// <summary>
      ///  The plugin could not connect to the AppWorks Server.
      /// </summary>
      public const int CouldNotConnectToServer = 0x2410;

      /// <summary>
      ///  An IInputData instance failed to add a field to the cache
      ///  because one of the specified field names duplicated an
      ///  existing field name.
      /// </summary>
      public const int DuplicateInputDataField = 0x2411;

      /// <summary>
      ///  Attempt to perform unsupported function.
      /// </summary>
      public const int FeatureNotSupported = 0x2412;

      /// <summary>
      ///  Failed attempt to query.
      /// </summary>
      public const int InformationNotAvailable = 0x2413;

      /// <summary>
      ///  Job stopped during personalization
      /// </summary>
      public const int PersonalizationTerminated = 0x2414;

      /// <summary>
      ///  The plugin called a transactional method, but this machine does not
      ///  support them.
      /// </summary>
      public const int NotSupportedByTransactionalMachine = 0x2415;

      /// <summary>
      ///  Codes in the range 0x6000 (24,576 decimal) through
      ///  0x7FFF (32,767 decimal) are always allowed by the API.
      /// </summary>
      public const int FirstAppErrorCode = 0x6000;

      /// <summary>
      ///  Codes in the range 0x6000 (24,576 decimal) through
      ///  0x7FFF (32,767 decimal) are always allowed by the API.
      /// </summary>
      public const int LastAppErrorCode = 0x7fff;
   }
   #endregion

   #region ErrorHandling
   /// <summary>
   /// Provides directions to error handling code what to do upon a failure.
   /// </summary>
   public enum ErrorHandling : int
   {
      /// <summary>
      /// Every RuntimeStatus and ProductStatus constructor that takes no ErrorHandling argument
      /// passes Default. Keep it at zero so that an uninitialised field or default(ErrorHandling)
      /// means the same as "not specified".
      /// </summary>
      Default = 0,
      /// <summary>
      /// The remaining members are numbered in order of growing impact on production, from logging
      /// alone up to halting the run. Code that compares them numerically relies on this order, so
      /// new members should not be inserted between them.
      /// </summary>
      LogOnly = 1,
      /// <summary>
      /// Logs the failure and also informs the operator, one step beyond LogOnly.
      /// </summary>
      LogAndInform = 2,
      /// <summary>
      /// Pauses and waits on an operator prompt before production continues.
      /// </summary>
      PauseAndPrompt = 3,
      /// <summary>
      /// The strongest handling, with the highest value. It stops the whole production run rather
      /// than only the current product.
      /// </summary>
      HaltProductionRun = 4
   }
   #endregion

   #region EventType
   /// <summary>
   /// Indicates the kind of event.
   /// </summary>
   public enum EventType : int
   {
      /// <summary>
      /// Error is zero, so default(EventType) and an unset field log as errors rather than as
      /// informational events.
      /// </summary>
      Error = 0,
      /// <summary>
      /// The numeric values are passed through to the logging interfaces as integers. Renumbering
      /// them changes how existing callers' events are classified.
      /// </summary>
      Warning = 1,
      /// <summary>
      /// LogEvent writes informational events without taking an EventType. Info is the explicit
      /// equivalent for LogMachineEvent.
      /// </summary>
      Info = 2
   }
   #endregion

   #region Supported
   /// <summary>
   /// Special values used by the API method return values.
   /// </summary>
   public enum Supported : int
   {
      /// <summary>
      /// No is zero, so default(Supported) and an unset field read as "not supported" rather than
      /// as Unknown. Test for Yes explicitly instead of testing for "not No".
      /// </summary>
      No = 0,
      /// <summary>
      /// Unknown sits between No and Yes. It is a real third answer, and callers must not fold it
      /// into either boolean value.
      /// </summary>
      Unknown = 1,
      /// <summary>
      /// Only Yes confirms support. Check for equality with it, because a greater-than-zero test
      /// would also accept Unknown.
      /// </summary>
      Yes = 2
   }
   #endregion

}
