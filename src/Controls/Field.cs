/*
 * Holds the settings for one form field: its caption, validation pattern and error message,
 * default value, help text, read-only flag and display format. Callers either give every setting
 * through the full constructor or give only a caption and help text.
 */
namespace Valrovio.VisualFramework.Controls
{
   public class Field
   {
      public Field(string ValidationRegex, string ValidationErrorText, string Caption, object Default, string Help, bool ReadOnly, string DisplayFormat)
      {
         this.Caption = Caption;
         //validation
         this.ValidationRegex = ValidationRegex;
         this.ValidationErrorText = ValidationErrorText;
         this.Default = Default;
         //help
         this.Help = Help;
         //Readonly
         this.ReadOnly = ReadOnly;
         //DisplayFormat
         this.DisplayFormat = DisplayFormat;
      }
      /// <summary>
      /// Leaves the validation pattern, its error text and the display format as empty strings
      /// rather than null, leaves Default null and keeps the field editable.
      /// </summary>
      public Field(string Caption, string Help)
      {
         this.Caption = Caption;
         //validation
         this.ValidationRegex="";
         this.ValidationErrorText="";
         this.Default=null;
         //help
         this.Help = Help;
         //Readonly
         this.ReadOnly = false;
         //DisplayFormat
         this.DisplayFormat = "";
      }

      public string Caption { get; set; }
      public string ValidationRegex { get; set; }
      public string ValidationErrorText { get; set; }
      public object Default { get; set; }
      public string Help { get; set; }
      public bool ReadOnly { get; set; }
      public string DisplayFormat { get; set; }
   };
}
