namespace Dialogs2
{
   using System;
   using System.Text;
   using App.Core;

   /// <summary>
   ///    Encapsulates a user name and password into a buffer for transmission and storage.
   /// </summary>
   public class UserCredentials2 : ValuePairBase
   {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private string userName;

      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private string password;

      /// <summary>
      ///    Gets or sets the user name.
      /// </summary>
      public string UserName
      {
         get
         {
            return this.userName;
         }

         set
         {
            this.userName = value;
         }
      }

      /// <summary>
      ///    Gets or sets the password.
      /// </summary>
      public string Password
      {
         get
         {
            return this.password;
         }

         set
         {
            this.password = value;
         }
      }

      /// <summary>
      ///    Creates a new instance of <see cref="UserCredentials2"/> from a buffer.
      /// </summary>
      /// <param name="data"></param>
      public UserCredentials2(byte[] data)
      {
         // The split is limited to two parts, so only the first ':' separates the fields and the
         // password may itself contain colons. For example, "bob:a:b" gives user "bob" and
         // password "a:b".
         string[] substrings = Encoding.UTF8.GetString(data).Split(new char[] { ':' }, 2);
         // Input with no ':' at all gives a single part and is rejected.
         if (substrings.Length != 2)
         {
            throw new ArgumentException(Resources2.LazyStringTable.BaV());
         }

         this.UserName = substrings[0];
         this.Password = substrings[1];
      }

      /// <summary>
      ///    Creates a new instance of <see cref="UserCredentials2"/>
      /// </summary>
      public UserCredentials2(string userName, string password)
      {
         if (userName == null || password == null)
         {
            throw new ArgumentException(Resources2.LazyStringTable.Bav());
         }

         // A user name containing the separator is rejected, because the split on read would break
         // the name at it.
         if (userName.Contains(Resources2.LazyStringTable.Sy()))
         {
            throw new ArgumentException(Resources2.LazyStringTable.BaW());
         }

         this.UserName = userName;
         this.Password = password;
      }

      /// <summary>
      ///    Encapsulates the user name and password into one buffer.
      /// </summary>
      public byte[] ToBytes()
      {
         // The separator written here must be the ':' that the byte constructor splits on;
         // otherwise the bytes cannot be read back.
         string data = this.UserName + Resources2.LazyStringTable.Sy() + this.Password;
         return Encoding.UTF8.GetBytes(data);
      }
   }
}
