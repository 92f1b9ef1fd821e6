/*
 * Translates type code 16 to -7 and passes every other code through unchanged.
 */
namespace App.Core
{
   internal class TypeCodeMapper
   {
      internal static int MapTypeCode(int typeCode)
      {
         if (typeCode == 16)
         {
            return -7;
         }
         else
         {
            return typeCode;
         }
      }
   }
}
