using System;
using Localization;

namespace App
{
    /// <summary>
    /// Value key compared field by field; instances are usable as dictionary keys as long as no
    /// property changes after insertion, since the hash is computed from all six properties.
    /// </summary>
    [global::System.Serializable]
    public class CacheKey
    {
        public string Schema { get; set; }

        public string Catalog { get; set; }

        public string Table { get; set; }

        public string Name { get; set; }

        public bool IsQuoted { get; set; }

        public bool IsTemporary { get; set; }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        protected bool IsSameAs(CacheKey other)
        {
            // String comparison is ordinal and case-sensitive, and two null strings count as
            // equal, which matches the null-to-zero rule in GetHashCode.
            return (((((string.Equals(this.Schema, other.Schema) && string.Equals(this.Catalog, other.Catalog)) && string.Equals(this.Table, other.Table)) && string.Equals(this.Name, other.Name)) && IsQuoted.Equals(other.IsQuoted)) && IsTemporary.Equals(other.IsTemporary));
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

            return this.IsSameAs((CacheKey)obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // Null strings hash as 0, so a null field and an empty string still hash differently
            // but both stay safe to combine.
            int hash = (this.Schema != null) ? this.Schema.GetHashCode() : 0;
            // Multiplying by the odd prime 397 before XOR keeps field order significant; swapping
            // Catalog and Table values changes the hash.
            hash = (hash * 397) ^ ((this.Catalog != null) ? this.Catalog.GetHashCode() : 0);
            hash = (hash * 397) ^ ((this.Table != null) ? this.Table.GetHashCode() : 0);
            hash = (hash * 397) ^ ((this.Name != null) ? this.Name.GetHashCode() : 0);
            hash = (hash * 397) ^ IsQuoted.GetHashCode();
            hash = (hash * 397) ^ IsTemporary.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Return display name
        /// </summary>
        /// <returns>string representation of the key</returns>
        public string FormatQualified(DbTable table = null)
        {
            // The order of Name, Catalog and Table in the output depends on IsQuoted; both
            // branches use the same two separators.
            if (!IsQuoted)
            {
                if (table != null)
                {
                    return table.TableName + StringTable.GetString276() + this.Name + StringTable.GetString255() + this.Catalog + StringTable.GetString276() + this.Table;
                }
                else
                {
                    return this.Name + StringTable.GetString255() + this.Table;
                }
            }
            else
            {
                if (table != null)
                {
                    return this.Catalog + StringTable.GetString276() + this.Table + StringTable.GetString255() + table.TableName + StringTable.GetString276() + this.Name;
                }
                else
                {
                    return this.Table + StringTable.GetString255() + this.Name;
                }
            }
        }

        /// <summary>
        /// Return Display name (shorten version of the one returned by toString())
        /// </summary>
        /// <returns>
        /// Display name for the key
        /// </returns>
        public string FormatLabel()
        {
            // An empty Schema as well as a null one falls back to Catalog alone, which may itself
            // be null.
            if (string.IsNullOrEmpty(this.Schema))
            {
                return this.Catalog;
            }
            else
            {
                return this.Schema + StringTable.GetString276() + this.Catalog;
            }
        }

        /// <summary>
        /// Full description of the key
        /// </summary>
        /// <param name="isLogical">if set to <c>true</c> [is logical].</param>
        /// <returns>
        /// Full description of the key
        /// </returns>
        public string Describe(bool isLogical = true)
        {
            // The separator differs between the logical and the other form; the rest of the text
            // is built the same way.
            string separator = isLogical ? StringTable.GetString335() : StringTable.GetString43();
            if (string.IsNullOrEmpty(this.Schema))
            {
                return this.Name + separator + StringTable.GetString268() + this.Catalog + StringTable.GetString276() + this.Table + StringTable.GetString251();
            }
            else
            {
                return this.Name + separator + StringTable.GetString268() + this.Schema + StringTable.GetString276() + this.Catalog + StringTable.GetString276() + this.Table + StringTable.GetString251();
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
            return this.Describe(true);
        }
    }
}
