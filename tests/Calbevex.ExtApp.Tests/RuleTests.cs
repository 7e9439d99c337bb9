/*
 * Pins the boundaries the jobs rest on: which field names are rejected, which characters
 * GeneralObject text properties accept, how AppStatus normalizes its code, and how the App
 * conversions treat bad hex, out-of-range offsets and byte counts. Each case fixes the exact
 * result or exception type that validation changes must preserve.
 */
using System;
using Calbevex.ExtApp;
using Xunit;

namespace Calbevex.ExtApp.Tests
{
   /// <summary>
   /// The rules, branches and error paths that the jobs rest on.
   /// </summary>
   public class RuleTests
   {
      #region Field names
      /// <summary>
      /// Names every field type must reject: empty, 256 characters long, containing a control
      /// character or DEL, or starting with '$'.
      /// </summary>
      public static readonly TheoryData<string> InvalidNames = new TheoryData<string>
      {
         "",
         new string('A', 256),
         "A\u001FB",
         "A\u007FB",
         "$PAN"
      };

      [Theory]
      [MemberData(nameof(InvalidNames))]
      public void InputDataFieldRejectsInvalidName(string name)
      {
         Assert.Throws<ArgumentOutOfRangeException>(() => new StringInputDataField(name));
      }

      /// <summary>
      /// Response fields also reject these six reserved names; the next test shows "TIME" is still
      /// accepted as an input field name.
      /// </summary>
      [Theory]
      [MemberData(nameof(InvalidNames))]
      [InlineData("ACCEPT_CODE")]
      [InlineData("COUPLER_IP")]
      [InlineData("COUPLER_MODULE")]
      [InlineData("COUPLER_STATION")]
      [InlineData("DLL_ERROR")]
      [InlineData("TIME")]
      public void ResponseFieldRejectsInvalidOrReservedName(string name)
      {
         Assert.Throws<ArgumentOutOfRangeException>(() => new StringResponseField(name));
      }

      [Fact]
      public void FieldsRejectNullNameAndAcceptOtherReservedResponseNamesAsInput()
      {
         // A null name raises ArgumentNullException rather than the out-of-range exception used
         // for invalid names.
         Assert.Throws<ArgumentNullException>(() => new BinaryInputDataField(null));
         Assert.Throws<ArgumentNullException>(() => new BinaryResponseField(null));
         Assert.Equal("TIME", new StringInputDataField("TIME").Name);
      }
      #endregion

      #region GeneralObject
      public static readonly TheoryData<Action<GeneralObject, string>> SingleLineSetters =
         new TheoryData<Action<GeneralObject, string>>
      {
         (o, v) => o.CheckValue = v,
         (o, v) => o.Generator = v,
         (o, v) => o.Holder = v,
         (o, v) => o.Identifier = v,
         (o, v) => o.Injection = v,
         (o, v) => o.LmkInfo = v,
         (o, v) => o.Version = v,
         (o, v) => o.LmkCheckValue = v,
         (o, v) => o.Path = v
      };

      [Theory]
      [MemberData(nameof(SingleLineSetters))]
      public void GeneralObjectTextRejectsTabAndNonAscii(Action<GeneralObject, string> set)
      {
         // Each single-line property accepts null and the printable ASCII edges space and '~', but
         // rejects a tab and DEL.
         GeneralObject o = new GeneralObject();
         set(o, null);
         set(o, " ~");
         Assert.Throws<ArgumentOutOfRangeException>(() => set(o, "A\tB"));
         Assert.Throws<ArgumentOutOfRangeException>(() => set(o, "A\u007FB"));
      }

      [Fact]
      public void GeneralObjectCommentRejectsOtherControlCharacters()
      {
         GeneralObject o = new GeneralObject();
         // Comment, unlike the single-line properties, accepts CR, LF and tab, yet still rejects
         // other control characters and non-ASCII characters such as é.
         Assert.Throws<ArgumentOutOfRangeException>(() => o.Comment = "A\u0001B");
         Assert.Throws<ArgumentOutOfRangeException>(() => o.Comment = "A\u00E9B");
      }

      [Fact]
      public void GeneralObjectCloneAndPrintWithoutValue()
      {
         GeneralObject copy = new GeneralObject().Clone();
         Assert.Null(copy.Value);
         // A missing Value survives Clone as null and prints as empty brackets.
         Assert.Contains(" value=[] ", copy.ToMaskedString(false));
      }
      #endregion

      #region AppStatus
      [Theory]
      [InlineData("1234567", "12345")]
      [InlineData("", "     ")]
      [InlineData("A\u0001\u007F\u00E9", "A~~~ ")]
      public void AppStatusCodeIsFiveCharacters(string code, string expected)
      {
         Assert.Equal(expected.ToCharArray(), new AppStatus(code).ErrorCode);
      }
      #endregion

      #region App
      [Fact]
      public void StringToBinaryStopsAtFirstInvalidOrIncompletePair()
      {
         // Parsing stops at the first pair that is not hex ("G0") and drops a trailing odd digit,
         // keeping the bytes already read.
         Assert.Equal(new byte[] { 0x0A }, App.StringToBinary("0AG01B"));
         Assert.Equal(new byte[] { 0x0A }, App.StringToBinary("0A1"));
         Assert.Empty(App.StringToBinary("g0"));
      }

      [Fact]
      public void BinaryToStringHandlesRanges()
      {
         byte[] bytes = { 1, 2, 3 };
         // A length past the end is clamped, so start 1 with length 5 yields 02 03; a start at the
         // end, a zero length or a null array give an empty string.
         Assert.Equal("0203", App.BinaryToString(bytes, 1, 5));
         Assert.Equal("", App.BinaryToString(bytes, 3, 1));
         Assert.Equal("", App.BinaryToString(bytes, 0, 0));
         Assert.Equal("", App.BinaryToString(null, 0, 1));
      }

      [Fact]
      public void BinaryToInt32ReadsAtMostFourBytes()
      {
         byte[] bytes = { 0xFF, 0x01, 0x02, 0x03, 0x04 };
         // At most four bytes are read big-endian as a signed value: FF 01 02 03 is -0x00FEFDFD;
         // from index 1 the length 9 is cut to four, from index 3 only two bytes remain, and a
         // start past the end gives 0.
         Assert.Equal(-0x00FEFDFD, App.BinaryToInt32(bytes));
         Assert.Equal(0x01020304, App.BinaryToInt32(bytes, 1, 9));
         Assert.Equal(0x0304, App.BinaryToInt32(bytes, 3, 4));
         Assert.Equal(0, App.BinaryToInt32(bytes, 5, 1));
         Assert.Equal(0, App.BinaryToInt32(bytes, 0, 0));
      }

      [Fact]
      public void Int32ToBinaryClampsByteCount()
      {
         // A count of 0 gives no bytes, a count above four is clamped to four, and a count of two
         // keeps the low-order bytes, so -2 becomes FF FE.
         Assert.Empty(App.Int32ToBinary(1, 0));
         Assert.Equal(new byte[] { 0, 0, 1, 0 }, App.Int32ToBinary(256, 5));
         Assert.Equal(new byte[] { 0xFF, 0xFE }, App.Int32ToBinary(-2, 2));
      }
      #endregion
   }
}
