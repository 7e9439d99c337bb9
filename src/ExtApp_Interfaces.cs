using System;
using System.Collections.Generic;
using Calbevex.ExtApp.Job;
using Calbevex.ExtApp.Machine;

namespace Calbevex.ExtApp
{
   #region IApiStatus
   /// <summary>
   /// Provides status or error information when a derived class
   /// sets the calling class's IApiStatus member.
   /// </summary>
   public interface IApiStatus
   {
      /// <summary>
      /// Indicates whether the method succeeded or failed.
      /// This is <c>true</c> when there is an error.
      /// </summary>
      bool IsError { get; }

      /// <summary>
      /// Error code returned by the object's method.
      /// </summary>
      int ErrorCode { get; }

      /// <summary>
      /// Method-specific support code, which may be zero.
      /// </summary>
      string SupportCode { get; }

      /// <summary>
      /// Formatted string containing the error code and the support code, if any.
      /// </summary>
      string ErrorID { get; }

      /// <summary>
      /// Formatted string that fully describes the error code.
      /// </summary>
      string ToString();

      /// <summary>
      /// Additional information useful for debugging or logging purposes.
      /// </summary>
      string GetAdditionalInfo();
   }
   #endregion

   #region IApiStatusSource
   /// <summary>
   /// Implemented by objects that report failures through a status object instead of throwing.
   /// Methods return false, and the details are read from LastError afterwards.
   /// </summary>
   public interface IApiStatusSource
   {
      /// <summary>
      /// Read this right after the failing call. In Manifest, each AddResponseField call overwrites
      /// it, resetting it to the shared Success instance on success, so a later call hides an
      /// earlier error. It is never null there, because it starts as Success.
      /// </summary>
      IApiStatus LastError { get; }
   }
   #endregion

   #region IAppInstance
   /// <summary>
   /// The plugin's view of its own running instance. It covers identity, the owning machine and
   /// job, the shared App Values, and logging. Failures of its bool-returning methods are described
   /// by the inherited LastError.
   /// </summary>
   public interface IAppInstance : IApiStatusSource
   {
      /// <summary>
      /// Identifies this application instance. It is distinct from JobInfo.ID, which identifies the
      /// job.
      /// </summary>
      string ID { get; }
      /// <summary>
      /// The machine the instance runs on. The same IMachine is reachable from IController.Machine.
      /// </summary>
      IMachine Machine { get; }
      /// <summary>
      /// The plugin's name, and the directory it is loaded from. Use AppDirectory to locate files
      /// shipped with the plugin instead of the process working directory.
      /// </summary>
      string AppName { get; }
      /// <summary>
      /// The directory holding the plugin's files.
      /// </summary>
      string AppDirectory { get; }

      /// <summary>
      /// A timeout in milliseconds for transactional work. It is separate from the settable Timeout
      /// property below, which applies to other operations.
      /// </summary>
      int TransactionTimeout { get; }
      /// <summary>
      /// Status of the job this instance is attached to. The FIR reached through it is available
      /// only inside transactional methods.
      /// </summary>
      IJobStatus JobInfo { get; }

      #region Timeout property
      /// <summary>
      /// Gets or sets the timeout interval, in milliseconds,
      /// used with some operations performed by the application context.
      /// <p/>
      /// <see cref="Api.WaitForever"/> is the special value configured
      /// in the constructor. However, a plugin may use whatever non-negative
      /// integer value it likes.
      /// <p/>
      /// In the absence of any configuration file entries related to the operation,
      /// <see cref="Api.WaitForever"/> is the factory-configured default value.
      /// The configuration file value overrides this behavior.
      /// Also, the timeout is bypassed for all operations which require elevated privileges.
      /// </summary>
      int Timeout { get; set; }
      #endregion
      
      #region AppValues
      /// <summary>
      /// Creates a string App Value.
      /// </summary>
      /// <param name="name">
      /// name of Value to create
      /// </param>
      /// <param name="initialValue">
      /// initial value of Value
      /// </param>
      /// <returns>
      /// true on success, false otherwise.
      /// </returns>
      bool CreateAppValue(
         string name,
         string initialValue);

      /// <summary>
      /// Creates an integer App Value.
      /// </summary>
      /// <param name="name">
      /// name of Value to create
      /// </param>
      /// <param name="initialValue">
      /// initial value of Value
      /// </param>
      /// <returns>
      /// true on success, false otherwise.
      /// </returns>
      bool CreateAppValue(
         string name,
         int initialValue);

      /// <summary>
      /// Creates a collection of bytes App Value.
      /// </summary>
      /// <param name="name">
      /// name of Value to create
      /// </param>
      /// <param name="initialValue">
      /// initial value of Value
      /// </param>
      /// <returns>
      /// true on success, false otherwise.
      /// </returns>
      bool CreateAppValue(
         string name,
         ICollection<byte> initialValue);

      /// <summary>
      ///  Creates an App Value of the type
      ///  of the passed object.
      /// </summary>
      /// <param name="name">
      ///   name of value to create
      /// </param>
      /// <param name="initialValue">
      ///   initial value of value
      /// </param>
      /// <exception cref="System.ArgumentOutOfRangeException">
      ///  Thrown if object type is unknown to this module.
      ///  See the documentation for a list of supported object types.
      /// </exception>
      /// <returns>
      ///   true on success, false otherwise.
      /// </returns>
      bool CreateAppValue(
         string name,
         object initialValue);

      /// <summary>
      /// Changes the value of an existing string App Value.
      /// </summary>
      /// <param name="name">
      ///   name of value to modify
      /// </param>
      /// <param name="value">
      ///   new value of value
      /// </param>
      /// <returns>true on success, false otherwise.</returns>
      bool SetAppValue(
         string name,
         string value);

      /// <summary>
      /// Changes the value of an existing integer App Value.
      /// </summary>
      /// <param name="name">
      ///   name of value to modify
      /// </param>
      /// <param name="value">
      ///   new value of value
      /// </param>
      /// <returns>true on success, false otherwise.</returns>
      bool SetAppValue(
         string name,
         int value);

      /// <summary>
      /// Changes the value of an existing collection of bytes App Value.
      /// </summary>
      /// <param name="name">
      ///   name of value to modify
      /// </param>
      /// <param name="value">
      ///   new value of value
      /// </param>
      /// <exception cref="System.ArgumentNullException">
      ///   Thrown if value is null.
      /// </exception>
      /// <returns>true on success, false otherwise.</returns>
      bool SetAppValue(
         string name,
         ICollection<byte> value);

      /// <summary>
      /// Changes the value of an existing App Value variable to the passed object.
      /// </summary>
      /// <param name="name">
      /// name of Value to modify
      /// </param>
      /// <param name="value">
      /// new value of Value
      /// </param>
      /// <returns>
      /// true on success, false otherwise.
      /// </returns>
      bool SetAppValue(
         string name,
         object value);

      /// <summary>
      ///   Gets the current value of the named string App Value.
      /// </summary>
      /// <param name="name">
      ///   name of value to read
      /// </param>
      /// <param name="value">
      ///   string value if successful
      /// </param>
      /// <returns>
      ///   true on success, false otherwise.
      /// </returns>
      bool GetAppValue(
         string name,
         out string value);

      /// <summary>
      /// Gets the current value of the named integer App Value.
      /// </summary>
      /// <param name="name">
      ///   name of value to read
      /// </param>
      /// <param name="value">
      ///   integer value if successful
      /// </param>
      /// <returns>
      ///   true on success, false otherwise.
      /// </returns>
      bool GetAppValue(
         string name,
         out int value);

      /// <summary>
      /// Gets the current value of the named collection of bytes App Value.
      /// </summary>
      /// <param name="name">
      ///   name of value to read
      /// </param>
      /// <param name="value">
      ///   byte value if successful
      /// </param>
      /// <returns>
      ///   <c>true</c> on success, <c>false</c> otherwise.
      /// </returns>
      bool GetAppValue(
         string name,
         out ICollection<byte> value);

      /// <summary>
      /// Reads the current value of an App Value with name specified in name in the
      /// value pointed at by value.
      /// </summary>
      /// <param name="name">
      /// name of Value to acquire access to
      /// </param>
      /// <param name="value">
      /// value to contain the result
      /// </param>
      /// <exception cref="System.InvalidCastException">
      /// Thrown if the assignment cannot be made because the types do not match.
      /// </exception>
      /// <returns>
      /// true on success, false otherwise.
      /// </returns>
      bool GetAppValue(
         string name,
         out object value);

      /// <summary>
      /// Locks a specific App Value while an application
      /// manipulates the value. This avoids a potential runtime
      /// race condition. The lock is released when the interface OpenLock
      /// object is disposed.
      /// </summary>
      /// <param name="name">
      ///  name of the value to lock.
      /// </param>
      /// <returns>
      ///   <c>null</c> on failed or a value lock object on success.
      /// </returns>
      IGlobalValueLock LockAppValue(
         string name);
      #endregion
      
      /// <summary>
      /// Logs the string message as a general event.
      /// The message is written to the administrator's log 
      /// as an informational event.
      /// </summary>
      /// <param name="message">
      ///   Trace message text.
      /// </param>
      /// <returns>
      ///   <c>true</c> if success, otherwise <c>false</c>.
      /// </returns>
      bool LogEvent(
         string message);

      /// <summary>
      /// Logs the string message and detailed data, if provided,
      /// as a general event.
      /// The message is written to the administrator's log 
      /// as an informational event.
      /// </summary>
      /// <param name="message">
      ///   Trace messsage text.
      /// </param>
      /// <param name="details">
      ///   Additional data to be logged.
      /// </param>
      /// <returns>
      ///   <c>true</c> if success, otherwise <c>false</c>.
      /// </returns>
      bool LogEvent(
         string message,
         byte[] details);

      /// <summary>
      /// Logs the string message as an event with the indicated type
      /// into the administrator's log for that machine.
      /// </summary>
      /// <param name="eventType">
      ///   Event type.
      /// </param>
      /// <param name="message">
      ///   Text to be displayed in the event log.
      /// </param>
      /// <returns>
      ///   <c>true</c> if success, otherwise <c>false</c>.
      /// </returns>
      bool LogMachineEvent(
         EventType eventType,
         string message);

      /// <summary>
      /// Logs the string message as an event with the indicated type
      /// into the administrator's log for the entire system. This method
      /// expects that the event log entry contains specific information
      /// needed to make a service call and display the error in a "Error
      /// Code" dialog box.
      /// </summary>
      /// <param name="eventType">
      ///   Event type.
      /// </param>
      /// <param name="message">
      ///   Text to be displayed in the event log.
      /// </param>
      /// <param name="errorCode">
      ///   Error Code to be displayed in the event log. This parameter
      ///   must be composed of five characters from 0 to Z.
      /// </param>
      /// <returns>
      ///   <c>true</c> if success, otherwise <c>false</c>.
      /// </returns>
      bool LogMachineEvent(
         EventType eventType,
         string message,
         string errorCode);

      /// <summary>
      /// Adds a copy of a plugin message entry to the debug log if it is open.
      /// </summary>
      /// <param name="message">
      ///   Debugging trace message.
      /// </param>
      /// <returns>
      ///   <c>true</c> if success, otherwise <c>false</c>.
      /// </returns>
      bool Trace(
         string message);

      /// <summary>
      /// Adds a copy of a plugin message entry to the debug log if it is open.
      /// Where data was passed from the coupler,
      /// this method allows for logging the coupler data with the trace message.
      /// </summary>
      /// <param name="message">
      ///   debugging trace message.
      /// </param>
      /// <param name="data">
      ///   Data to be displayed as hexadecimal text.
      /// </param>
      /// <returns>
      ///   <c>true</c> if success, otherwise <c>false</c>.
      /// </returns>
      bool Trace(
         string message,
         byte[] data);
   }
   #endregion

   #region IGlobalValueLock
   /// <summary>
   /// Returned by LockAppValue, which returns null when the lock could not be taken. Dispose it,
   /// ideally through a using block, to release the lock. A lock that is never disposed keeps other
   /// users of the value waiting.
   /// </summary>
   public interface IGlobalValueLock : IDisposable
   {
      /// <summary>
      /// Reports whether the lock is currently held. Check it before relying on exclusive access.
      /// </summary>
      bool IsLocked { get; }
   }
   #endregion
}
