using System;
using System.Net;
using Calbevex.ExtApp;
using Calbevex.ExtApp.Job;
using Calbevex.ExtApp.Machine;

namespace Calbevex.ExtApp.Machine
{
   #region ISmartCardStationConfig
   /// <summary>
   /// Provides status information about a specific module.
   /// </summary>
   public interface ISmartCardStationConfig
   {
      /// <summary>
      /// Configuration of one smart card station. Module number and position locate it, and IP is
      /// the network address used to reach it.
      /// </summary>
      int ModuleNumber { get; }
      /// <summary>
      /// The station's position within its module.
      /// </summary>
      int Position { get; }
      /// <summary>
      /// The configured description of the station type.
      /// </summary>
      string TypeName { get; }
      /// <summary>
      /// The network address used to reach the station.
      /// </summary>
      IPAddress IP { get; }
      /// <summary>
      /// A disabled station is still listed, so check this flag before sending work to it.
      /// </summary>
      bool IsEnabled { get; }
      /// <summary>
      /// A bit-flag value that may combine Contact and Contactless. Unknown may also appear, so
      /// test each bit separately.
      /// </summary>
      ChipInterface Interfaces { get; }
      /// <summary>
      /// The same configuration rendered as XML.
      /// </summary>
      string AsXml { get; }
   }
   #endregion

   #region IModule
   /// <summary>
   /// Used by a plugin to determine information about a specific module.
   /// </summary>
   public interface IModule
   {
      /// <summary>
      /// Module location within rack. This may be a position logically numbered
      /// by the application server or may be a value configured by the
      /// user interface.
      /// </summary>
      int Position { get; }

      /// <summary>
      /// Corporate-approved description of module as configured via user
      /// interface by user.
      /// </summary>
      string TypeName { get; }

      /// <summary>
      /// Number of cards module can hold.
      /// </summary>
      int Capacity { get; }

      /// <summary>
      /// Serial number of module hardware, if any.
      /// </summary>
      string SerialNumber { get; }

      /// <summary>
      /// Version of module hardware, if any.
      /// </summary>
      string Version { get; }

      /// <summary>
      /// Enabled/disabled status of module.
      /// </summary>
      /// <remarks>
      /// This value is not configurable by on the machine controller.
      /// </remarks>
      bool IsEnabled { get; }
   }
   #endregion

   #region IMachine
   /// <summary>
   /// Provides access to methods and properties that apply to the machine.
   /// </summary>
   public interface IMachine
   {
      /// <summary>
      /// Identifies the machine. Compare it with IJobStatus.MachineName to confirm that a job
      /// belongs to this machine.
      /// </summary>
      string Name { get; }
      /// <summary>
      /// The machine's model.
      /// </summary>
      string Model { get; }
   }
   #endregion

   #region ChipInterface
   /// <summary>
   /// Supported chip interfaces.
   /// </summary>
   [Flags()]
   public enum ChipInterface : int
   {
      /// <summary>The module performs contact smart card operations.</summary>
      Contact = 0x00000001,
      /// <summary>The module performs contactless smart card operations.</summary>
      Contactless = 0x00000002,
      /// <summary>The module can't report or the interface type is not known by this version of the API.</summary>
      Unknown = 0x00000004
   }
   #endregion
}
