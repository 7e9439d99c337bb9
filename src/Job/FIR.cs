using System;
using System.Collections.Generic;
using System.Linq;

namespace Calbevex.ExtApp.Job
{
   /// <summary>
   /// This provides the FIR mnemonic values only guaranteed to be
   /// present in the processing of a cardholder.
   /// </summary>
   public static class FirMnemonic
   {
      /// <summary>
      /// Mnemonics in this class are the only ones guaranteed to be present for every cardholder
      /// record. Look up any other mnemonic defensively through IFir.GetMnemonicValue.
      /// </summary>
      public const string JS = "JS";
      /// <summary>
      /// See JS above. The same guarantee of presence applies.
      /// </summary>
      public const string AR = "AR";
   }

   /// <summary>
   /// A static class to hold constant values for job setup names.
   /// </summary>
   public static class SetupType
   {
      /// <summary>
      /// Returns a job-setup-specific configuration file.
      /// </summary>
      public const string Job = "job";
      /// <summary>
      /// Returns a card-specific configuration file.
      /// </summary>
      public const string Card = "card";
      /// <summary>
      /// Returns a cardholder-specific configuration file.
      /// </summary>
      public const string Passport = "passport";
      /// <summary>
      /// Returns a production-options-specific configuration file.
      /// </summary>
      public const string ProductionOptions = "productionOptions";
      /// <summary>
      /// Returns a data-specific configuration file.
      /// </summary>
      public const string Data = "data";
      /// <summary>
      /// Returns a form-specific configuration file.
      /// </summary>
      public const string Form = "form";
      /// <summary>
      /// Returns an audit-specific configuration file.
      /// </summary>
      public const string Audit = "audit";
   }

   /// <summary>
   /// Accessible from the job with which an AppInstance is associated, an
   /// IFIR provides access to the File Information Records provided
   /// by the Host for each cardholder record.
   /// </summary>
   public interface IFir
   {
      /// <summary>
      /// Returns the first data from the FIR
      /// which follows the specified mnemonic.
      /// </summary>
      /// <param name="mnemonic"> mnemonic to search for in the FIR</param>
      /// <returns>string containing the FIR data following the mnemonic</returns>
      string GetMnemonicValue(string mnemonic);

      /// <summary>
      /// Returns all of the mnemonics which appear in the FIR in the
      /// order in which they are found.
      /// </summary>
      /// <returns>array of mnemonic strings</returns>
      IList<string> GetMnemonics();

      /// <summary>
      /// The original FIR data.
      /// </summary>
      byte[] Record { get; }

      /// <summary>
      /// The original FIR trailer data, if any.
      /// </summary>
      byte[] Trailer { get; }

      /// <summary>
      /// Gets the SearchCode tag data.
      /// For use in the design phase only. Usually empty.
      /// </summary>
      string SearchCode { get; }

      /// <summary>
      /// Gets the Comment tag data. For use in the design phase only.
      /// </summary>
      string Comment { get; }
   }

   /// <summary>
   /// Production counters for one product type within a job. One instance is returned per product
   /// by IJobStatus.ProductionInfo.
   /// </summary>
   public interface IJobProductInfo
   {
      /// <summary>
      /// The product type these counters belong to.
      /// </summary>
      string ProductType { get; }
      /// <summary>
      /// All products processed for this type.
      /// </summary>
      int Total { get; }
      /// <summary>
      /// Products completed without error.
      /// </summary>
      int Good { get; }
      /// <summary>
      /// Products rejected for this type.
      /// </summary>
      int Rejects { get; }
      /// <summary>
      /// Rejects that can be reused, as flagged through ProductStatus.IsReusable.
      /// </summary>
      int ReusableRejects { get; }
      /// <summary>
      /// Products held back rather than completed or rejected.
      /// </summary>
      int Held { get; }
   }

   /// <summary>
   /// This interface is used to access General Object properties of
   /// installed jobs.
   /// </summary>
   public interface IJobStatus
   {
      #region Identification properties

      /// <summary>
      /// Uniquely identifies the Job.
      /// </summary>
      string ID { get; }

      /// <summary>
      /// This is only valid for jobs cloned as back-up jobs.
      /// </summary>
      string RootID { get; }

      /// <summary>
      /// Arbitrary API name. Can be assigned
      /// by operator in Control Application, or algorithmically.
      /// </summary>
      string Name { get; }

      /// <summary>
      /// Operator-assigned organizational construct.
      /// </summary>
      string GroupName { get; }

      /// <summary>
      /// The name given to the device to reference in API IDevice properties like "device"
      /// </summary>
      string MachineName { get; }
      #endregion

      #region Progress report properties

      /// <summary>
      /// Retrieves information on products that are associated with a job.
      /// </summary>
      IList<IJobProductInfo> ProductionInfo { get; }

      /// <summary>
      /// Total records in source data
      /// </summary>
      int RecordCount { get; }

      /// <summary>
      /// Name of the file at the job's current Cardholder position
      /// </summary>
      string InputFile { get; }
      #endregion

      #region Job status properties

      /// <summary>
      /// Time job was downloaded to machine
      /// </summary>
      DateTime Created { get; }

      /// <summary>
      /// Time this job last advanced at least one record
      /// </summary>
      DateTime LastWorkedOn { get; }

      /// <summary>
      /// Current state of job.
      /// <c>Loading</c>, <c>LoadingAndRunning</c>, <c>Ready</c>, <c>Running</c>,
      /// <c>Complete</c>, <c>Removed</c> or <c>Unknown</c>.
      /// </summary>
      JobState State { get; }
      #endregion

      /// <summary>
      /// This job's File Information Record (FIR). This is transactional,
      /// accessible only from transactional methods.
      /// </summary>
      IFir FIR { get; }

      #region Setup name properties

      /// <summary>
      /// Retrieves the name of the associated file for a particular
      /// type of setup file.
      /// </summary>
      string GetSetupName(string setupType);

      /// <summary>
      /// Returns an array with the names of all setups in job.
      /// </summary>
      IList<string> GetSetupTypes();
      #endregion

      /// <summary>
      /// Returns the IJobStatus class as an XML-formatted string.
      /// </summary>
      string AsXml { get; }
   }

   /// <summary>
   /// A bit-flag enum, so test states with a bitwise AND instead of equality. Each member is a
   /// single bit, and 0x0020 is not assigned. No member has the value zero, so a zero value means
   /// no known state.
   /// </summary>
   [Flags()]
   public enum JobState : int
   {
      /// <summary>
      /// Job loading, but not yet running.
      /// </summary>
      Loading = 0x0001,
      /// <summary>
      /// Job loading and running.
      /// </summary>
      LoadingAndRunning = 0x0002,
      /// <summary>
      /// Job loaded but not active.
      /// </summary>
      Ready = 0x0004,
      /// <summary>
      /// Job running.
      /// </summary>
      Running = 0x0008,
      /// <summary>
      /// Job completed.
      /// </summary>
      Complete = 0x0010,
      /// <summary>
      /// Job was removed.
      /// </summary>
      Removed = 0x0040,
      /// <summary>
      /// The underlying smart card object could not determine
      /// whether the job is loading, loaded, loading and running,
      /// running, etc. Treated as if the job was not ready at all,
      /// but then again, it might actually be downloading and even running.
      /// </summary>
      Unknown = 0x0080
   }
}
