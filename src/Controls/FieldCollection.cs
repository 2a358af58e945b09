/*
 * Maps field names to Field settings by passing each lookup and Add straight to the underlying
 * Dictionary.
 */
using System;
using System.Collections.Generic;

namespace Valrovio.VisualFramework.Controls
{
   public class FieldCollection : Dictionary<String, Field>
   {
      public new Field this[string FieldName]
      {
         get
         {
            return base[FieldName];
         }
         set
         {
            base[FieldName] = value;
         }
      }

      public new void Add(string FieldName, Field Field)
      {
         base.Add(FieldName, Field);
      }

      /// <summary>
      /// Same as ContainsKey: check with it before reading, since the indexer throws for an unknown
      /// name.
      /// </summary>
      public bool ContainsField(string FieldName)
      {
         return base.ContainsKey(FieldName);
      }

   }
}
