namespace Dialogs2
{
   using App.Core;

   /// <summary>
   /// Only passes the integer on to the ServerMessage constructor.
   /// </summary>
   internal class IntegerEntry : ServerMessage
   {
      /// <summary>
      ///    Creates new instance of <see cref="IntegerEntry"/>
      /// </summary>
      public IntegerEntry(int value) : base(value)
      {
      }
   }
}
