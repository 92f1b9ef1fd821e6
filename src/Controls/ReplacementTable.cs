/*
 * Maps fixed lookup keys to replacement strings, both taken from LazyStringTable, and exposes a
 * single lookup for other controls. Keys are matched by case-insensitive ordinal comparison, so
 * differently cased forms of a key find the same replacement.
 */
using System;
using System.Collections.Generic;
using Resources2;

namespace Controls
{
    internal static class ReplacementTable
    {
        /// <summary>
        /// Built once when the class is first used. The collection initializer calls Add for each
        /// pair, so two keys that are equal under OrdinalIgnoreCase would throw ArgumentException
        /// inside the type initializer. Every later use of the class would then fail with
        /// TypeInitializationException. After construction the table is only read, never changed.
        /// </summary>
        private static readonly Dictionary<string, string> replacements = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase){{ LazyStringTable.GetString632(), LazyStringTable.aJk() }, { LazyStringTable.aJL(), LazyStringTable.aJl() }, { LazyStringTable.aJM(), LazyStringTable.aJm() }, { LazyStringTable.aJN(), LazyStringTable.aJn() }, { LazyStringTable.aJO(), LazyStringTable.aJo() }, { LazyStringTable.GetCachedString1124(), LazyStringTable.aJP() }, { LazyStringTable.aJp(), LazyStringTable.aJQ() }, { LazyStringTable.aJq(), LazyStringTable.aJR() }, { LazyStringTable.aJr(), LazyStringTable.aJS() }, { LazyStringTable.aJs(), LazyStringTable.aJT() }, { LazyStringTable.aJt(), LazyStringTable.aJU() }, { LazyStringTable.GetCachedString1030(), LazyStringTable.aJu() }, { LazyStringTable.GetCachedString987(), LazyStringTable.aJV() }, { LazyStringTable.aJv(), LazyStringTable.aJW() }, { LazyStringTable.aJw(), LazyStringTable.aJX() }, { LazyStringTable.GetString489(), LazyStringTable.aJx() }, { LazyStringTable.nD(), LazyStringTable.aJY() }, { LazyStringTable.aJy(), LazyStringTable.aJZ() }, { LazyStringTable.DX(), LazyStringTable.aJz() }, { LazyStringTable.ajA(), LazyStringTable.aja() }, { LazyStringTable.GetCachedString948(), LazyStringTable.ajB() }, { LazyStringTable.ajb(), LazyStringTable.ajC() }, { LazyStringTable.ajc(), LazyStringTable.ajD() }, { LazyStringTable.ajd(), LazyStringTable.ajE() }, { LazyStringTable.aje(), LazyStringTable.ajF() }, { LazyStringTable.ajf(), LazyStringTable.ajG() }, { LazyStringTable.ajg(), LazyStringTable.ajH() }, { LazyStringTable.ajh(), LazyStringTable.ajI() }, { LazyStringTable.GetString642(), LazyStringTable.aji() }, { LazyStringTable.GetCachedString1056(), LazyStringTable.ajJ() }, { LazyStringTable.GetCachedString916(), LazyStringTable.ajj() }, { LazyStringTable.nu(), LazyStringTable.ajK() }, { LazyStringTable.GetCachedString1078(), LazyStringTable.ajk() }, { LazyStringTable.cO(), LazyStringTable.ajL() }, { LazyStringTable.GetString693(), LazyStringTable.ajl() }, { LazyStringTable.ajM(), LazyStringTable.ajm() }, { LazyStringTable.ajN(), LazyStringTable.ajn() }, { LazyStringTable.ajO(), LazyStringTable.ajo() }, { LazyStringTable.ajP(), LazyStringTable.ajp() }, { LazyStringTable.ajQ(), LazyStringTable.ajq() }, { LazyStringTable.ajR(), LazyStringTable.ajr() }, { LazyStringTable.GetCachedString1007(), LazyStringTable.ajS() }, { LazyStringTable.GetString548(), LazyStringTable.ajs() }, { LazyStringTable.ajT(), LazyStringTable.ajt() }, { LazyStringTable.cL(), LazyStringTable.ajU() }, { LazyStringTable.aju(), LazyStringTable.ajV() }, { LazyStringTable.ajv(), LazyStringTable.ajW() }, { LazyStringTable.Ng(), LazyStringTable.ajw() }, { LazyStringTable.BR(), LazyStringTable.ajX() }, { LazyStringTable.GetString687(), LazyStringTable.ajx() }};

        /// <summary>
        /// Returns false and sets replacement to null when the key is absent. A null key makes
        /// TryGetValue throw ArgumentNullException.
        /// </summary>
        public static bool TryGetReplacement(string key, out string replacement)
        {
            return replacements.TryGetValue(key, out replacement);
        }
    }
}
