/*
 * Builds a sample plugin manifest, adds one text and one binary response field, and prints their
 * names. It then adds a second "PAN" field to show how a rejected addition is reported through the
 * manifest's last error.
 */
using System;
using Calbevex.ExtApp;

namespace ManifestExample
{
   /// <summary>
   /// A plugin's manifest, as a plugin declares it.
   /// </summary>
   public class ExampleManifest : Manifest
   {
      public ExampleManifest()
         : base("EXAMPLE", "1.0", Calbevex.ExtApp.SDK.VersionInfo.ProductVers)
      {
      }
   }

   public static class Program
   {
      public static void Main()
      {
         ExampleManifest manifest = new ExampleManifest();
         manifest.AddResponseField(new StringResponseField("PAN", "4000001234567899"));
         manifest.AddResponseField(new BinaryResponseField("ATR", App.StringToBinary("3B6800")));
         foreach (ResponseField field in manifest.ResponseFields)
         {
            Console.WriteLine("field {0}", field.Name);
         }

         // "PAN" is already taken, so AddResponseField returns false instead of throwing, and
         // LastError then describes the rejection.
         if (!manifest.AddResponseField(new StringResponseField("PAN")))
         {
            IApiStatus error = manifest.LastError;
            Console.WriteLine("error:   {0}", error);
            Console.WriteLine("ErrorID: {0}", error.ErrorID);
            Console.WriteLine("info:    {0}", error.GetAdditionalInfo());
         }
      }
   }
}
