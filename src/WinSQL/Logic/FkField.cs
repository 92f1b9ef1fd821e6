using System;
using App.Connections;
using Localization;

namespace WinSQL.Logic
{
    /// <summary>
    /// Value key compared field by field; instances are usable as dictionary keys as long as no
    /// property changes after insertion, since the hash is computed from all six properties.
    /// </summary>
    [global::System.Serializable]
    public class FkField
    {
        public string OtherTableOwner { get; set; }

        public string OtherTableName { get; set; }

        public string OtherFieldName { get; set; }

        public string ThisFieldName { get; set; }

        public bool Parent { get; set; }

        public bool OnlyInModel { get; set; }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        protected bool IsSameAs(FkField other)
        {
            // String comparison is ordinal and case-sensitive, and two null strings count as
            // equal, which matches the null-to-zero rule in GetHashCode.
            return (((((string.Equals(this.OtherTableOwner, other.OtherTableOwner) && string.Equals(this.OtherTableName, other.OtherTableName)) && string.Equals(this.OtherFieldName, other.OtherFieldName)) && string.Equals(this.ThisFieldName, other.ThisFieldName)) && Parent.Equals(other.Parent)) && OnlyInModel.Equals(other.OnlyInModel));
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(null, obj))
            {
                return false;
            }

            // With no operator overload on this class, == here is reference equality, so this is
            // only a shortcut for the same instance.
            if (this == obj)
            {
                return true;
            }

            // Exact type match, so a derived key never equals a base key even with identical
            // fields; this keeps Equals symmetric.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.IsSameAs((FkField)obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // Null strings hash as 0, so a null field and an empty string still hash differently
            // but both stay safe to combine.
            int hash = (this.OtherTableOwner != null) ? this.OtherTableOwner.GetHashCode() : 0;
            // Multiplying by the odd prime 397 before XOR keeps field order significant; swapping
            // Catalog and Table values changes the hash.
            hash = (hash * 397) ^ ((this.OtherTableName != null) ? this.OtherTableName.GetHashCode() : 0);
            hash = (hash * 397) ^ ((this.OtherFieldName != null) ? this.OtherFieldName.GetHashCode() : 0);
            hash = (hash * 397) ^ ((this.ThisFieldName != null) ? this.ThisFieldName.GetHashCode() : 0);
            hash = (hash * 397) ^ Parent.GetHashCode();
            hash = (hash * 397) ^ OnlyInModel.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Return display name
        /// </summary>
        /// <returns>string representation of the key</returns>
        public string GetJoinTerm(TableInfo table = null)
        {
            // The order of Name, Catalog and Table in the output depends on IsQuoted; both
            // branches use the same two separators.
            if (!Parent)
            {
                if (table != null)
                {
                    return table.TableName + StringTable.GetString276() + this.ThisFieldName + StringTable.GetString255() + this.OtherTableName + StringTable.GetString276() + this.OtherFieldName;
                }
                else
                {
                    return this.ThisFieldName + StringTable.GetString255() + this.OtherFieldName;
                }
            }
            else
            {
                if (table != null)
                {
                    return this.OtherTableName + StringTable.GetString276() + this.OtherFieldName + StringTable.GetString255() + table.TableName + StringTable.GetString276() + this.ThisFieldName;
                }
                else
                {
                    return this.OtherFieldName + StringTable.GetString255() + this.ThisFieldName;
                }
            }
        }

        /// <summary>
        /// Return Display name (shorten version of the one returned by toString())
        /// </summary>
        /// <returns>
        /// Display name for the key
        /// </returns>
        public string GetOtherTableFullName()
        {
            // An empty Schema as well as a null one falls back to Catalog alone, which may itself
            // be null.
            if (string.IsNullOrEmpty(this.OtherTableOwner))
            {
                return this.OtherTableName;
            }
            else
            {
                return this.OtherTableOwner + StringTable.GetString276() + this.OtherTableName;
            }
        }

        /// <summary>
        /// Full description of the key
        /// </summary>
        /// <param name="isLogical">if set to <c>true</c> [is logical].</param>
        /// <returns>
        /// Full description of the key
        /// </returns>
        public string GetRelation(bool isLogical = true)
        {
            // The separator differs between the logical and the other form; the rest of the text
            // is built the same way.
            string separator = isLogical ? StringTable.GetString335() : StringTable.GetString43();
            if (string.IsNullOrEmpty(this.OtherTableOwner))
            {
                return this.ThisFieldName + separator + StringTable.GetString268() + this.OtherTableName + StringTable.GetString276() + this.OtherFieldName + StringTable.GetString251();
            }
            else
            {
                return this.ThisFieldName + separator + StringTable.GetString268() + this.OtherTableOwner + StringTable.GetString276() + this.OtherTableName + StringTable.GetString276() + this.OtherFieldName + StringTable.GetString251();
            }
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            return this.GetRelation(true);
        }
    }
}
