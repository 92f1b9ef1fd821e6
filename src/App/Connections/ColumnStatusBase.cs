/*
 * Holds a status's display name, short name and numeric code, and answers yes/no questions about
 * it by comparing StatusCode with fixed values. Every check is virtual, so a subclass can replace
 * any of them.
 */
using System.Windows.Forms;
using WinSQL.Logic;

namespace App.Connections
{
    public class ColumnStatusBase
    {
        public string DisplayName;
        public short StatusCode;
        public string ShortName;

        public virtual string GetDisplayName()
        {
            return DisplayName;
        }

        public virtual string GetShortName()
        {
            return ShortName;
        }

        public virtual bool IsDeprecated()
        {
            return false;
        }

        public virtual bool IsInvalid()
        {
            return StatusCode == -1;
        }

        public virtual bool IsValid()
        {
            return StatusCode == 1;
        }

        /// <summary>
        /// Strict mode accepts only codes 1 and 0, while non-strict mode also accepts 100 and 99;
        /// for example, a code of 100 passes only when strict is false.
        /// </summary>
        public virtual bool IsAcceptable(bool strict = true)
        {
            if (strict)
            {
                if (StatusCode != 1)
                {
                    return StatusCode == 0;
                }
                return true;
            }
            if (StatusCode != 1 && StatusCode != 0 && StatusCode != 100)
            {
                return StatusCode == 99;
            }
            return true;
        }

        public virtual bool IsActive()
        {
            return StatusCode == 1;
        }
    }
}
