/*
 * Holds a value as XML text with an encrypted flag. Protect stores a FileHelper-transformed form
 * and sets the flag, and Reveal undoes it only when flagged.
 */
using System.Xml.Serialization;

#nullable disable
namespace App.Core
{
  public class ProtectedValue
  {
    [XmlText]
    public string Text;

    [XmlAttribute("encrypted")]
    public bool IsEncrypted { get; set; }

    public string Reveal()
    {
      return this.IsEncrypted ? FileHelper.UnwrapAndDecode(this.Text, 8) : this.Text;
    }

    public ProtectedValue Protect(string value)
    {
      this.IsEncrypted = true;
      this.Text = FileHelper.GenerateRandomToken(value, 8);
      return this;
    }
  }
}
