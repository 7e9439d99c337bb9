using System;

namespace Calbevex.ExtApp.SDK
{
   #region VersionInfo
   public static class VersionInfo
   {
      public const string Version = "6.5.1.3";
      public const string ProductVers = "6.4";
      public const string Copyright = "© 2007-2017 Example Systems Inc. All rights reserved.";
      public const string CompanyName = "Example Systems Inc.";
      public const string FoundationProductName = "Calbevex® Adaptive Issuance™";
      /// <summary>
      /// The leading space lets this text be appended straight after other comment text without
      /// adding a separator.
      /// </summary>
      public const string CommentAddendum = " Part of the Calbevex® Adaptive Issuance™ Chip Interface Software Development Kit.";
   }
   #endregion
}
