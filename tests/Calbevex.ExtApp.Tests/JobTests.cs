/*
 * Calls each public SDK job the way a plugin would: naming input and response fields, collecting
 * response fields in a manifest and reading its error status, cloning and printing a
 * GeneralObject, building statuses, and converting between hex text, bytes and integers. A nested
 * subclass gives the tests a concrete manifest with a fixed name and versions.
 */
using System;
using System.Linq;
using Calbevex.ExtApp;
using Xunit;

namespace Calbevex.ExtApp.Tests
{
   /// <summary>
   /// One test for each job of the SDK, called as a plugin calls it.
   /// </summary>
   public class JobTests
   {
      private class PluginManifest : Manifest
      {
         public PluginManifest()
            : base("TEST", "1.0", "6.4")
         {
         }
      }

      [Fact]
      public void InputDataFieldsKeepTheirNames()
      {
         // A name exactly MaxNameLength characters long is the upper edge and must still be
         // accepted.
         string longest = new string('~', InputDataField.MaxNameLength);

         Assert.Equal("PAN", new StringInputDataField("PAN").Name);
         Assert.Equal(longest, new BinaryInputDataField(longest).Name);
      }

      [Fact]
      public void ResponseFieldsKeepNameAndValue()
      {
         StringResponseField text = new StringResponseField("NAME", "JOHN");
         BinaryResponseField binary = new BinaryResponseField("KEY", new byte[] { 1, 2 });

         Assert.Equal("NAME", text.Name);
         Assert.Equal("JOHN", text.Value);
         // A null value is stored as an empty string, not as null.
         Assert.Equal("", new StringResponseField("NAME", null).Value);
         Assert.Equal("KEY", binary.Name);
         Assert.Equal(new byte[] { 1, 2 }, binary.Value);
      }

      [Fact]
      public void ManifestReportsDuplicateResponseFieldUntilNextSuccess()
      {
         PluginManifest manifest = new PluginManifest();

         Assert.True(manifest.AddResponseField(new StringResponseField("PAN", "1")));
         // The duplicate is found by name alone, even though this field's type differs, and the
         // first "PAN" field stays in the manifest with its value unchanged.
         Assert.False(manifest.AddResponseField(new BinaryResponseField("PAN")));

         IApiStatus error = manifest.LastError;
         Assert.True(error.IsError);
         Assert.Equal(ErrorCode.DuplicateResponseField, error.ErrorCode);
         Assert.Equal("[2220-2E4E0000]", error.ErrorID);
         Assert.Contains("PAN", error.ToString());
         Assert.EndsWith("[2220-2E4E0000]", error.ToString());
         Assert.NotEmpty(error.GetAdditionalInfo());
         Assert.Equal("1", ((StringResponseField)manifest.ResponseFields.Single()).Value);

         // A later successful addition clears LastError, and ResponseFields keeps insertion order.
         Assert.True(manifest.AddResponseField(new StringResponseField("EXP")));
         Assert.False(manifest.LastError.IsError);
         Assert.Equal(new[] { "PAN", "EXP" }, manifest.ResponseFields.Select(f => f.Name));
      }

      [Fact]
      public void GeneralObjectClonesAndPrints()
      {
         GeneralObject original = new GeneralObject();
         original.Number = 7;
         original.Generator = "GEN";
         original.Identifier = "ID";
         original.Version = "V1";
         original.Comment = "line 1\r\n\tline 2";
         original.Value = new byte[] { 0xAB, 0xCD };
         original.DatabaseVersion = 3;

         // Value is copied into a new array, so zeroing the original's first byte afterwards
         // leaves the copy unchanged, while Number is not carried over and stays null.
         GeneralObject copy = original.Clone();
         original.Value[0] = 0;

         Assert.Null(copy.Number);
         Assert.Equal("GEN", copy.Generator);
         Assert.Equal(original.Comment, copy.Comment);
         Assert.Equal(3, copy.DatabaseVersion);
         Assert.Equal(new byte[] { 0xAB, 0xCD }, copy.Value);
         // ToString reports only the byte count of Value, ToMaskedString(false) prints it as
         // uppercase hex, and IndexToString holds just generator, identifier and version, each
         // with a leading space.
         Assert.Contains("value=[2 bytes]", copy.ToString());
         Assert.Contains("value=[ABCD]", copy.ToMaskedString(false));
         Assert.Equal(" generator=[GEN] identifier=[ID] version=[V1]", copy.IndexToString());
      }

      [Fact]
      public void StatusesKeepCodeMessageHandlingAndReuse()
      {
         ProductStatus status = new ProductStatus("E12", ErrorHandling.PauseAndPrompt, null, true);

         // The code "E12" is padded with spaces to five characters, and the null message becomes
         // an empty string.
         Assert.Equal("E12  ".ToCharArray(), status.ErrorCode);
         Assert.Equal("", status.ErrorMessage);
         Assert.Equal(ErrorHandling.PauseAndPrompt, status.Handling);
         Assert.True(status.IsReusable);
         Assert.Equal("failed", new RuntimeStatus("00001", "failed").ErrorMessage);
      }

      [Fact]
      public void AppConvertsHexAndIntegers()
      {
         byte[] bytes = App.StringToBinary("0a1B2c3D");

         Assert.Equal(new byte[] { 0x0A, 0x1B, 0x2C, 0x3D }, bytes);
         Assert.Equal("0A1B2C3D", App.BinaryToString(bytes));
         // Bytes are read most significant first, so 0A 1B 2C 3D gives 0x0A1B2C3D; Int32ToBinary
         // writes four bytes the same way unless a smaller count is given, which keeps the
         // low-order bytes.
         Assert.Equal(0x0A1B2C3D, App.BinaryToInt32(bytes));
         Assert.Equal(bytes, App.Int32ToBinary(0x0A1B2C3D));
         Assert.Equal(new byte[] { 0x01, 0x02 }, App.Int32ToBinary(0x0102, 2));
      }
   }
}
