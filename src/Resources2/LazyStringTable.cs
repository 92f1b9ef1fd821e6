/*
 * Turns fixed byte ranges of one shared UTF-8 buffer into strings on demand, and remembers each
 * result. Every public getter reads its own element of the static cache array. Only when that
 * element is null does it pass its index, offset and length to DecodeString, which decodes the
 * range from EncodedData, stores the string in the cache and returns it. Neither array is assigned
 * by the members here, so both must be set before the first getter call. After that, getters can
 * be called in any order and any number of times, and the ranges sit in slot order with no gaps.
 */
namespace Resources2
{
  /// <summary>
  /// Static table of 452 text snippets, slots 0 to 451, stored end to end as UTF-8 in one byte
  /// array. Each GetStringN method has its slot, byte offset and byte length fixed in its own body;
  /// nothing is computed at runtime. The getters and the bytes in EncodedData must therefore change
  /// together. Adding, removing or resizing one snippet means shifting the offset of every snippet
  /// after it, and may mean enlarging the cache array.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
  internal partial class LazyStringTable
  {
    /// <summary>
    /// Holds every snippet's bytes back to back. It must be assigned before the first getter runs.
    /// With a null array, Encoding.GetString throws ArgumentNullException on the first cache miss.
    /// The last span, slot 451, starts at 8409 and runs 9 bytes, ending at 8418. So the array needs
    /// at least 8418 bytes, or that getter throws ArgumentOutOfRangeException. Bytes past 8418 are
    /// never read by the getters shown.
    /// </summary>
    internal static byte[] EncodedData;
    /// <summary>
    /// One slot per snippet, indexed by the same number as the getter name. It must be allocated
    /// with at least 452 elements before any getter runs, or the first lookup throws
    /// (NullReferenceException or IndexOutOfRangeException). A null slot means "not decoded yet". A
    /// non-null slot is returned as is and is never decoded again, so changing EncodedData after a
    /// slot is filled does not change what that getter returns.
    /// </summary>
    internal static string[] cache;

    /// <summary>
    /// Decodes one snippet and stores it in its slot. This is the only place the cache is written.
    /// Offset and length count bytes, not characters: an N-byte span decodes to at most N chars,
    /// and to fewer when it holds multi-byte UTF-8 sequences. The caller supplies all three values.
    /// A wrong index stores the text under another getter's slot; that getter then returns the
    /// wrong text from then on.
    /// </summary>
    static string DecodeString(int index, int offset, int length)
    {
      // Encoding.UTF8 uses a replacement fallback, so malformed bytes, or a multi-byte sequence
      // cut off by a span boundary, become U+FFFD instead of throwing. A wrong offset therefore
      // tends to show up as garbled text, not an exception. GetString does not strip a byte-order
      // mark; one inside a span comes through as U+FEFF. The only exceptions here are for a null
      // array or a span outside the array.
      string str = System.Text.Encoding.UTF8.GetString(LazyStringTable.EncodedData, offset, length);
      // The slot is written before the string is returned, so the next call for this index takes
      // the cached path. There is no lock. Two threads missing the same slot at once may both
      // decode and both store, and the later write wins. Both strings have equal contents, and a
      // reference write is atomic, so a reader sees either null or a complete string, never a
      // partial one. Callers must not rely on getting the same string instance from every call.
      LazyStringTable.cache[index] = str;
      // Returns the local it just decoded rather than reading the slot back, so a caller whose
      // write was overtaken by another thread's write still gets a complete string with the same
      // contents. If GetString throws, the assignment above never runs and the slot stays null, so
      // the next call to that getter tries the decode again.
      return str;
    }

    /// <summary>
    /// Every getter follows this pattern: return the cached slot if it is non-null, otherwise
    /// decode and cache it. Spans are packed with no gaps: each offset equals the previous offset
    /// plus the previous length. Slot 0 covers bytes 0 to 4, the first 5 bytes of EncodedData.
    /// </summary>
    public static string GetString0() => LazyStringTable.cache[0] ?? LazyStringTable.DecodeString(0, 0, 5);

    /// <summary>
    /// Starts where slot 0 ends: 0 + 5 = 5. Its 8 bytes end at 13, which is slot 2's offset. Check
    /// this chain whenever an entry is edited.
    /// </summary>
    public static string GetString1() => LazyStringTable.cache[1] ?? LazyStringTable.DecodeString(1, 5, 8);

    /// <summary>
    /// 13 + 8 = 13; this span runs 30 bytes, to offset 43.
    /// </summary>
    public static string GetString2() => LazyStringTable.cache[2] ?? LazyStringTable.DecodeString(2, 13, 30);

    /// <summary>
    /// 43 + 46 = 89, the offset of slot 4.
    /// </summary>
    public static string GetString3() => LazyStringTable.cache[3] ?? LazyStringTable.DecodeString(3, 43, 46);

    /// <summary>
    /// Four bytes from 89, ending at 93 where slot 5 begins. A single valid four-byte UTF-8
    /// character decodes to a surrogate pair, so it adds two to the string's Length, not one.
    /// </summary>
    public static string GetString4() => LazyStringTable.cache[4] ?? LazyStringTable.DecodeString(4, 89, 4);

    /// <summary>
    /// 5 bytes from 93; slot 6 starts at 98.
    /// </summary>
    public static string GetString5() => LazyStringTable.cache[5] ?? LazyStringTable.DecodeString(5, 93, 5);

    /// <summary>
    /// Same 5-byte length as slot 5 but its own range, 98 to 102; slot 7 starts at 103.
    /// </summary>
    public static string GetString6() => LazyStringTable.cache[6] ?? LazyStringTable.DecodeString(6, 98, 5);

    /// <summary>
    /// 31 bytes from 103, so this call needs EncodedData to hold at least 134 bytes. Both slot 8
    /// and slot 9 start at 134.
    /// </summary>
    public static string GetString7() => LazyStringTable.cache[7] ?? LazyStringTable.DecodeString(7, 103, 31);

    /// <summary>
    /// Zero-length span. Decoding 0 bytes gives a zero-length string, which is non-null, so it is
    /// cached like any other entry. Its offset of 134 only needs to be within the array bounds; no
    /// bytes are read.
    /// </summary>
    public static string GetString8() => LazyStringTable.cache[8] ?? LazyStringTable.DecodeString(8, 134, 0);

    /// <summary>
    /// Shares offset 134 with slot 8, because slot 8 takes up no bytes. The two still have distinct
    /// cache slots and distinct results. 134 + 21 = 155 for slot 10.
    /// </summary>
    public static string GetString9() => LazyStringTable.cache[9] ?? LazyStringTable.DecodeString(9, 134, 21);

    /// <summary>
    /// Public on an internal class, so only code in the same assembly can call it. 10 bytes from
    /// 155; slot 11 starts at 165.
    /// </summary>
    public static string GetString10() => LazyStringTable.cache[10] ?? LazyStringTable.DecodeString(10, 155, 10);

    /// <summary>
    /// 12 bytes from 165, ending before 177. Calling only this getter decodes only bytes 165 to
    /// 176; no other slot is filled as a side effect.
    /// </summary>
    public static string GetString11() => LazyStringTable.cache[11] ?? LazyStringTable.DecodeString(11, 165, 12);

    /// <summary>
    /// Slots 12 and 13 are both 34 bytes: 177 + 34 = 211, and 211 + 34 = 245.
    /// </summary>
    public static string GetString12() => LazyStringTable.cache[12] ?? LazyStringTable.DecodeString(12, 177, 34);

    /// <summary>
    /// Begins at 211, right where slot 12 ends.
    /// </summary>
    public static string GetString13() => LazyStringTable.cache[13] ?? LazyStringTable.DecodeString(13, 211, 34);

    /// <summary>
    /// 26 bytes from 245; slot 15 starts at 271.
    /// </summary>
    public static string GetString14() => LazyStringTable.cache[14] ?? LazyStringTable.DecodeString(14, 245, 26);

    /// <summary>
    /// 24 bytes from 271; slot 16 starts at 295.
    /// </summary>
    public static string GetString15() => LazyStringTable.cache[15] ?? LazyStringTable.DecodeString(15, 271, 24);

    /// <summary>
    /// 8 bytes from 295; slot 17 starts at 303.
    /// </summary>
    public static string GetString16() => LazyStringTable.cache[16] ?? LazyStringTable.DecodeString(16, 295, 8);

    /// <summary>
    /// 25 bytes from 303; slot 18 starts at 328.
    /// </summary>
    public static string GetString17() => LazyStringTable.cache[17] ?? LazyStringTable.DecodeString(17, 303, 25);

    /// <summary>
    /// 27 bytes from 328, ending at 355, where the short slots 19 to 23 begin.
    /// </summary>
    public static string GetString18() => LazyStringTable.cache[18] ?? LazyStringTable.DecodeString(18, 328, 27);

    /// <summary>
    /// Slot 19 is 2 bytes at 355 to 356. Slots 20 to 23 that follow are 1 byte each, at 357, 358,
    /// 359 and 360. A one-byte span decodes to a single char: the byte itself if it is below 0x80,
    /// otherwise U+FFFD under the replacement fallback.
    /// </summary>
    public static string GetString19() => LazyStringTable.cache[19] ?? LazyStringTable.DecodeString(19, 355, 2);

    /// <summary>
    /// A one-byte span cannot hold a whole multi-byte UTF-8 character, so slots 20 to 23 can each
    /// carry only a character below U+0080 intact.
    /// </summary>
    public static string GetString20() => LazyStringTable.cache[20] ?? LazyStringTable.DecodeString(20, 357, 1);

    /// <summary>
    /// Second one-byte slot; its byte lies between those of slots 20 and 22.
    /// </summary>
    public static string GetString21() => LazyStringTable.cache[21] ?? LazyStringTable.DecodeString(21, 358, 1);

    /// <summary>
    /// Third one-byte slot. Each of the four has its own cache entry, so four separate strings are
    /// stored even though each is one char.
    /// </summary>
    public static string GetString22() => LazyStringTable.cache[22] ?? LazyStringTable.DecodeString(22, 359, 1);

    /// <summary>
    /// Fourth one-byte slot; the byte after it begins slot 24.
    /// </summary>
    public static string GetString23() => LazyStringTable.cache[23] ?? LazyStringTable.DecodeString(23, 360, 1);

    /// <summary>
    /// Picks up after the four one-byte slots: 360 + 1 = 361. Runs 29 bytes, to 390.
    /// </summary>
    public static string GetString24() => LazyStringTable.cache[24] ?? LazyStringTable.DecodeString(24, 361, 29);

    /// <summary>
    /// 390 = 361 + 29. 20 bytes, ending at 410.
    /// </summary>
    public static string GetString25() => LazyStringTable.cache[25] ?? LazyStringTable.DecodeString(25, 390, 20);

    /// <summary>
    /// Another single-byte span, at 410. The next slot starts at 411.
    /// </summary>
    public static string GetString26() => LazyStringTable.cache[26] ?? LazyStringTable.DecodeString(26, 410, 1);

    /// <summary>
    /// 411 = 410 + 1. 29 bytes, the same length as slot 24, ending at 440.
    /// </summary>
    public static string GetString27() => LazyStringTable.cache[27] ?? LazyStringTable.DecodeString(27, 411, 29);

    /// <summary>
    /// 28 bytes from 440; the 44-byte slot 29 starts at 468.
    /// </summary>
    public static string GetString28() => LazyStringTable.cache[28] ?? LazyStringTable.DecodeString(28, 440, 28);

    /// <summary>
    /// 44 bytes from 468, covering 468 to 511.
    /// </summary>
    public static string GetString29() => LazyStringTable.cache[29] ?? LazyStringTable.DecodeString(29, 468, 44);

    /// <summary>
    /// 468 + 44 = 512, following slot 29, the largest span so far.
    /// </summary>
    public static string GetString30() => LazyStringTable.cache[30] ?? LazyStringTable.DecodeString(30, 512, 4);

    /// <summary>
    /// 5 bytes from 516 = 512 + 4; slot 32 starts at 521.
    /// </summary>
    public static string GetString31() => LazyStringTable.cache[31] ?? LazyStringTable.DecodeString(31, 516, 5);

    /// <summary>
    /// 22 bytes from 521; slot 33 starts at 543.
    /// </summary>
    public static string GetString32() => LazyStringTable.cache[32] ?? LazyStringTable.DecodeString(32, 521, 22);

    /// <summary>
    /// 18 bytes from 543; slot 34 starts at 561.
    /// </summary>
    public static string GetString33() => LazyStringTable.cache[33] ?? LazyStringTable.DecodeString(33, 543, 18);

    /// <summary>
    /// 38 bytes from 561; slot 35 starts at 599.
    /// </summary>
    public static string GetString34() => LazyStringTable.cache[34] ?? LazyStringTable.DecodeString(34, 561, 38);

    /// <summary>
    /// 9 bytes from 599; the 56-byte slot 36 starts at 608.
    /// </summary>
    public static string GetString35() => LazyStringTable.cache[35] ?? LazyStringTable.DecodeString(35, 599, 9);

    /// <summary>
    /// 56 bytes at 608, ending at 664, which is slot 37's offset. Slot 37 in turn runs 62 bytes, to
    /// 726.
    /// </summary>
    public static string GetString36() => LazyStringTable.cache[36] ?? LazyStringTable.DecodeString(36, 608, 56);

    /// <summary>
    /// At 62 bytes, this is the longest span until the 64 bytes of slot 58.
    /// </summary>
    public static string GetString37() => LazyStringTable.cache[37] ?? LazyStringTable.DecodeString(37, 664, 62);

    /// <summary>
    /// 13 bytes from 726; slot 39 starts at 739.
    /// </summary>
    public static string GetString38() => LazyStringTable.cache[38] ?? LazyStringTable.DecodeString(38, 726, 13);

    /// <summary>
    /// Slots 39, 40 and 41 are 17 bytes each, at 739, 756 and 773, stepping by 17 up to 790.
    /// </summary>
    public static string GetString39() => LazyStringTable.cache[39] ?? LazyStringTable.DecodeString(39, 739, 17);

    /// <summary>
    /// 756 = 739 + 17.
    /// </summary>
    public static string GetString40() => LazyStringTable.cache[40] ?? LazyStringTable.DecodeString(40, 756, 17);

    /// <summary>
    /// 773 = 756 + 17; the last of the three ends at 790.
    /// </summary>
    public static string GetString41() => LazyStringTable.cache[41] ?? LazyStringTable.DecodeString(41, 773, 17);

    /// <summary>
    /// 21 bytes from 790; slot 43 starts at 811.
    /// </summary>
    public static string GetString42() => LazyStringTable.cache[42] ?? LazyStringTable.DecodeString(42, 790, 21);

    /// <summary>
    /// 19 bytes from 811; slot 44 starts at 830.
    /// </summary>
    public static string GetString43() => LazyStringTable.cache[43] ?? LazyStringTable.DecodeString(43, 811, 19);

    /// <summary>
    /// 36 bytes from 830; slot 45 starts at 866.
    /// </summary>
    public static string GetString44() => LazyStringTable.cache[44] ?? LazyStringTable.DecodeString(44, 830, 36);

    /// <summary>
    /// 12 bytes from 866; slot 46 starts at 878.
    /// </summary>
    public static string GetString45() => LazyStringTable.cache[45] ?? LazyStringTable.DecodeString(45, 866, 12);

    /// <summary>
    /// 22 bytes from 878; slot 47 starts at 900.
    /// </summary>
    public static string GetString46() => LazyStringTable.cache[46] ?? LazyStringTable.DecodeString(46, 878, 22);

    /// <summary>
    /// 6 bytes from 900; the single byte of slot 48 sits at 906.
    /// </summary>
    public static string GetString47() => LazyStringTable.cache[47] ?? LazyStringTable.DecodeString(47, 900, 6);

    /// <summary>
    /// Single byte at 906. Slot 49 starts at 907.
    /// </summary>
    public static string GetString48() => LazyStringTable.cache[48] ?? LazyStringTable.DecodeString(48, 906, 1);

    /// <summary>
    /// 12 bytes from 907; slot 50 starts at 919.
    /// </summary>
    public static string GetString49() => LazyStringTable.cache[49] ?? LazyStringTable.DecodeString(49, 907, 12);

    /// <summary>
    /// 10 bytes from 919; slot 51 starts at 929.
    /// </summary>
    public static string GetString50() => LazyStringTable.cache[50] ?? LazyStringTable.DecodeString(50, 919, 10);

    /// <summary>
    /// 24 bytes from 929; slot 52 starts at 953.
    /// </summary>
    public static string GetString51() => LazyStringTable.cache[51] ?? LazyStringTable.DecodeString(51, 929, 24);

    /// <summary>
    /// 39 bytes from 953; slot 53 starts at 992.
    /// </summary>
    public static string GetString52() => LazyStringTable.cache[52] ?? LazyStringTable.DecodeString(52, 953, 39);

    /// <summary>
    /// 9 bytes from 992; slot 54 starts at 1001.
    /// </summary>
    public static string GetString53() => LazyStringTable.cache[53] ?? LazyStringTable.DecodeString(53, 992, 9);

    /// <summary>
    /// Slots 54, 55 and 57 are 20 bytes each, at 1001, 1021 and 1046; slot 56's 5 bytes lie between
    /// 55 and 57.
    /// </summary>
    public static string GetString54() => LazyStringTable.cache[54] ?? LazyStringTable.DecodeString(54, 1001, 20);

    /// <summary>
    /// 1021 = 1001 + 20.
    /// </summary>
    public static string GetString55() => LazyStringTable.cache[55] ?? LazyStringTable.DecodeString(55, 1021, 20);

    /// <summary>
    /// 1041 = 1021 + 20; 1041 + 5 = 1046.
    /// </summary>
    public static string GetString56() => LazyStringTable.cache[56] ?? LazyStringTable.DecodeString(56, 1041, 5);

    /// <summary>
    /// 1046 + 20 = 1066, slot 58's offset.
    /// </summary>
    public static string GetString57() => LazyStringTable.cache[57] ?? LazyStringTable.DecodeString(57, 1046, 20);

    /// <summary>
    /// 64 bytes at 1066, ending at 1130. This is one of the longer entries before slot 117.
    /// </summary>
    public static string GetString58() => LazyStringTable.cache[58] ?? LazyStringTable.DecodeString(58, 1066, 64);

    /// <summary>
    /// 19 bytes from 1130; slot 60 starts at 1149.
    /// </summary>
    public static string GetString59() => LazyStringTable.cache[59] ?? LazyStringTable.DecodeString(59, 1130, 19);

    /// <summary>
    /// 45 bytes from 1149; slot 61 starts at 1194.
    /// </summary>
    public static string GetString60() => LazyStringTable.cache[60] ?? LazyStringTable.DecodeString(60, 1149, 45);

    /// <summary>
    /// 12 bytes from 1194; slot 62 starts at 1206.
    /// </summary>
    public static string GetString61() => LazyStringTable.cache[61] ?? LazyStringTable.DecodeString(61, 1194, 12);

    /// <summary>
    /// 5 bytes from 1206; slot 63 starts at 1211.
    /// </summary>
    public static string GetString62() => LazyStringTable.cache[62] ?? LazyStringTable.DecodeString(62, 1206, 5);

    /// <summary>
    /// 51 bytes from 1211; slot 64 starts at 1262.
    /// </summary>
    public static string GetString63() => LazyStringTable.cache[63] ?? LazyStringTable.DecodeString(63, 1211, 51);

    /// <summary>
    /// 27 bytes from 1262; slot 65 starts at 1289.
    /// </summary>
    public static string GetString64() => LazyStringTable.cache[64] ?? LazyStringTable.DecodeString(64, 1262, 27);

    /// <summary>
    /// 7 bytes from 1289; slot 66 starts at 1296.
    /// </summary>
    public static string GetString65() => LazyStringTable.cache[65] ?? LazyStringTable.DecodeString(65, 1289, 7);

    /// <summary>
    /// 32 bytes from 1296; slot 67 starts at 1328.
    /// </summary>
    public static string GetString66() => LazyStringTable.cache[66] ?? LazyStringTable.DecodeString(66, 1296, 32);

    /// <summary>
    /// 11 bytes from 1328; slot 68 starts at 1339.
    /// </summary>
    public static string GetString67() => LazyStringTable.cache[67] ?? LazyStringTable.DecodeString(67, 1328, 11);

    /// <summary>
    /// 7 bytes from 1339; slot 69 starts at 1346.
    /// </summary>
    public static string GetString68() => LazyStringTable.cache[68] ?? LazyStringTable.DecodeString(68, 1339, 7);

    /// <summary>
    /// 38 bytes from 1346; slot 70 starts at 1384.
    /// </summary>
    public static string GetString69() => LazyStringTable.cache[69] ?? LazyStringTable.DecodeString(69, 1346, 38);

    /// <summary>
    /// 30 bytes from 1384; slot 71 starts at 1414.
    /// </summary>
    public static string GetString70() => LazyStringTable.cache[70] ?? LazyStringTable.DecodeString(70, 1384, 30);

    /// <summary>
    /// 29 bytes from 1414; slot 72 starts at 1443.
    /// </summary>
    public static string GetString71() => LazyStringTable.cache[71] ?? LazyStringTable.DecodeString(71, 1414, 29);

    /// <summary>
    /// If EncodedData is shorter than 1458 bytes, this call throws ArgumentOutOfRangeException and
    /// slot 72 stays null. It succeeds on a later call once a long enough array is assigned. 15
    /// bytes from 1443.
    /// </summary>
    public static string GetString72() => LazyStringTable.cache[72] ?? LazyStringTable.DecodeString(72, 1443, 15);

    /// <summary>
    /// 25 bytes from 1458, ending at 1483, the single byte of slot 74.
    /// </summary>
    public static string GetString73() => LazyStringTable.cache[73] ?? LazyStringTable.DecodeString(73, 1458, 25);

    /// <summary>
    /// Single byte at 1483. Slot 75 starts at 1484.
    /// </summary>
    public static string GetString74() => LazyStringTable.cache[74] ?? LazyStringTable.DecodeString(74, 1483, 1);

    /// <summary>
    /// Slots 75, 76 and 77 are each 30 bytes, at 1484, 1514 and 1544; each offset is the previous
    /// one plus 30. Equal lengths do not mean equal contents; each has its own bytes and slot.
    /// </summary>
    public static string GetString75() => LazyStringTable.cache[75] ?? LazyStringTable.DecodeString(75, 1484, 30);

    /// <summary>
    /// Middle of the three 30-byte slots. Its text is cached under index 76 only; reading slot 75
    /// or 77 leaves this slot null.
    /// </summary>
    public static string GetString76() => LazyStringTable.cache[76] ?? LazyStringTable.DecodeString(76, 1514, 30);

    /// <summary>
    /// Last of the three 30-byte slots; it ends at 1574, slot 78's offset.
    /// </summary>
    public static string GetString77() => LazyStringTable.cache[77] ?? LazyStringTable.DecodeString(77, 1544, 30);

    /// <summary>
    /// 15 bytes from 1574; slot 79 starts at 1589.
    /// </summary>
    public static string GetString78() => LazyStringTable.cache[78] ?? LazyStringTable.DecodeString(78, 1574, 15);

    /// <summary>
    /// 6 bytes from 1589; slot 80 starts at 1595.
    /// </summary>
    public static string GetString79() => LazyStringTable.cache[79] ?? LazyStringTable.DecodeString(79, 1589, 6);

    /// <summary>
    /// 8 bytes from 1595; slot 81 starts at 1603.
    /// </summary>
    public static string GetString80() => LazyStringTable.cache[80] ?? LazyStringTable.DecodeString(80, 1595, 8);

    /// <summary>
    /// 12 bytes from 1603; slot 82 starts at 1615.
    /// </summary>
    public static string GetString81() => LazyStringTable.cache[81] ?? LazyStringTable.DecodeString(81, 1603, 12);

    /// <summary>
    /// 4 bytes from 1615; slot 83 starts at 1619.
    /// </summary>
    public static string GetString82() => LazyStringTable.cache[82] ?? LazyStringTable.DecodeString(82, 1615, 4);

    /// <summary>
    /// 15 bytes from 1619; slot 84 starts at 1634.
    /// </summary>
    public static string GetString83() => LazyStringTable.cache[83] ?? LazyStringTable.DecodeString(83, 1619, 15);

    /// <summary>
    /// 16 bytes from 1634; slot 85 starts at 1650.
    /// </summary>
    public static string GetString84() => LazyStringTable.cache[84] ?? LazyStringTable.DecodeString(84, 1634, 16);

    /// <summary>
    /// 9 bytes from 1650; slot 86 starts at 1659.
    /// </summary>
    public static string GetString85() => LazyStringTable.cache[85] ?? LazyStringTable.DecodeString(85, 1650, 9);

    /// <summary>
    /// 5 bytes from 1659; slot 87 starts at 1664.
    /// </summary>
    public static string GetString86() => LazyStringTable.cache[86] ?? LazyStringTable.DecodeString(86, 1659, 5);

    /// <summary>
    /// 13 bytes from 1664; slot 88 starts at 1677.
    /// </summary>
    public static string GetString87() => LazyStringTable.cache[87] ?? LazyStringTable.DecodeString(87, 1664, 13);

    /// <summary>
    /// 37 bytes from 1677; slot 89 starts at 1714.
    /// </summary>
    public static string GetString88() => LazyStringTable.cache[88] ?? LazyStringTable.DecodeString(88, 1677, 37);

    /// <summary>
    /// Three bytes, 1714 to 1716, giving one to three chars: one three-byte character, a two-byte
    /// one plus an ASCII one, or three ASCII ones. Slot 90 starts at 1717.
    /// </summary>
    public static string GetString89() => LazyStringTable.cache[89] ?? LazyStringTable.DecodeString(89, 1714, 3);

    /// <summary>
    /// 11 bytes from 1717; slot 91 starts at 1728.
    /// </summary>
    public static string GetString90() => LazyStringTable.cache[90] ?? LazyStringTable.DecodeString(90, 1717, 11);

    /// <summary>
    /// Two bytes at 1728 and 1729. They decode to one or two chars, one when they form a single
    /// two-byte character. Slot 92 starts at 1730.
    /// </summary>
    public static string GetString91() => LazyStringTable.cache[91] ?? LazyStringTable.DecodeString(91, 1728, 2);

    /// <summary>
    /// 24 bytes from 1730; slot 93 starts at 1754.
    /// </summary>
    public static string GetString92() => LazyStringTable.cache[92] ?? LazyStringTable.DecodeString(92, 1730, 24);

    /// <summary>
    /// 6 bytes from 1754; slot 94 starts at 1760.
    /// </summary>
    public static string GetString93() => LazyStringTable.cache[93] ?? LazyStringTable.DecodeString(93, 1754, 6);

    /// <summary>
    /// 7 bytes from 1760; slot 95 starts at 1767.
    /// </summary>
    public static string GetString94() => LazyStringTable.cache[94] ?? LazyStringTable.DecodeString(94, 1760, 7);

    /// <summary>
    /// 9 bytes from 1767; slot 96 starts at 1776.
    /// </summary>
    public static string GetString95() => LazyStringTable.cache[95] ?? LazyStringTable.DecodeString(95, 1767, 9);

    /// <summary>
    /// 10 bytes from 1776; slot 97 starts at 1786.
    /// </summary>
    public static string GetString96() => LazyStringTable.cache[96] ?? LazyStringTable.DecodeString(96, 1776, 10);

    /// <summary>
    /// 22 bytes from 1786, ending at 1808, the single byte of slot 98.
    /// </summary>
    public static string GetString97() => LazyStringTable.cache[97] ?? LazyStringTable.DecodeString(97, 1786, 22);

    /// <summary>
    /// Single byte at 1808. Slot 99 starts at 1809.
    /// </summary>
    public static string GetString98() => LazyStringTable.cache[98] ?? LazyStringTable.DecodeString(98, 1808, 1);

    /// <summary>
    /// Slots 99 to 103 are 4 bytes each, at 1809, 1813, 1817, 1821 and 1825, stepping by 4. Slot
    /// 104 starts at 1825 + 4 = 1829.
    /// </summary>
    public static string GetString99() => LazyStringTable.cache[99] ?? LazyStringTable.DecodeString(99, 1809, 4);

    /// <summary>
    /// Second 4-byte slot. Offsets are literals, not sums worked out at runtime. A changed length
    /// in slot 99 would not move this offset by itself, so each later offset must be edited by
    /// hand.
    /// </summary>
    public static string GetString100() => LazyStringTable.cache[100] ?? LazyStringTable.DecodeString(100, 1813, 4);

    /// <summary>
    /// Third of the five 4-byte slots.
    /// </summary>
    public static string GetString101() => LazyStringTable.cache[101] ?? LazyStringTable.DecodeString(101, 1817, 4);

    /// <summary>
    /// Fourth 4-byte slot; its range ends at 1824.
    /// </summary>
    public static string GetString102() => LazyStringTable.cache[102] ?? LazyStringTable.DecodeString(102, 1821, 4);

    /// <summary>
    /// Last 4-byte slot; its range is 1825 to 1828.
    /// </summary>
    public static string GetString103() => LazyStringTable.cache[103] ?? LazyStringTable.DecodeString(103, 1825, 4);

    /// <summary>
    /// 26 bytes from 1829; slot 105 starts at 1855.
    /// </summary>
    public static string GetString104() => LazyStringTable.cache[104] ?? LazyStringTable.DecodeString(104, 1829, 26);

    /// <summary>
    /// 25 bytes from 1855; slot 106 starts at 1880.
    /// </summary>
    public static string GetString105() => LazyStringTable.cache[105] ?? LazyStringTable.DecodeString(105, 1855, 25);

    /// <summary>
    /// 11 bytes from 1880; slot 107 starts at 1891.
    /// </summary>
    public static string GetString106() => LazyStringTable.cache[106] ?? LazyStringTable.DecodeString(106, 1880, 11);

    /// <summary>
    /// 7 bytes from 1891; slot 108 starts at 1898.
    /// </summary>
    public static string GetString107() => LazyStringTable.cache[107] ?? LazyStringTable.DecodeString(107, 1891, 7);

    /// <summary>
    /// 11 bytes from 1898; slot 109 starts at 1909.
    /// </summary>
    public static string GetString108() => LazyStringTable.cache[108] ?? LazyStringTable.DecodeString(108, 1898, 11);

    /// <summary>
    /// 9 bytes from 1909; slot 110 starts at 1918.
    /// </summary>
    public static string GetString109() => LazyStringTable.cache[109] ?? LazyStringTable.DecodeString(109, 1909, 9);

    /// <summary>
    /// 6 bytes from 1918; slot 111 starts at 1924.
    /// </summary>
    public static string GetString110() => LazyStringTable.cache[110] ?? LazyStringTable.DecodeString(110, 1918, 6);

    /// <summary>
    /// 8 bytes from 1924; slot 112 starts at 1932.
    /// </summary>
    public static string GetString111() => LazyStringTable.cache[111] ?? LazyStringTable.DecodeString(111, 1924, 8);

    /// <summary>
    /// 7 bytes from 1932; slot 113 starts at 1939.
    /// </summary>
    public static string GetString112() => LazyStringTable.cache[112] ?? LazyStringTable.DecodeString(112, 1932, 7);

    /// <summary>
    /// Slots 113 and 114 are 8 bytes each: 1939 + 8 = 1947, and 1947 + 8 = 1955.
    /// </summary>
    public static string GetString113() => LazyStringTable.cache[113] ?? LazyStringTable.DecodeString(113, 1939, 8);

    /// <summary>
    /// Starts at 1947, right after slot 113.
    /// </summary>
    public static string GetString114() => LazyStringTable.cache[114] ?? LazyStringTable.DecodeString(114, 1947, 8);

    /// <summary>
    /// Slots 115 and 116 are 11 bytes each: 1955 + 11 = 1966, and 1966 + 11 = 1977.
    /// </summary>
    public static string GetString115() => LazyStringTable.cache[115] ?? LazyStringTable.DecodeString(115, 1955, 11);

    /// <summary>
    /// Ends at 1976; the next byte, 1977, starts the 1015-byte slot 117.
    /// </summary>
    public static string GetString116() => LazyStringTable.cache[116] ?? LazyStringTable.DecodeString(116, 1966, 11);

    /// <summary>
    /// By far the largest snippet: 1015 bytes from 1977 to 2991. 1977 + 1015 = 2992, slot 118's
    /// offset. It is decoded in full on the first call and then held in the cache for as long as
    /// the array lives. Resizing it shifts every offset from slot 118 to slot 451.
    /// </summary>
    public static string GetString117() => LazyStringTable.cache[117] ?? LazyStringTable.DecodeString(117, 1977, 1015);

    /// <summary>
    /// Starts directly after the 1015-byte span of slot 117: 1977 + 1015 = 2992.
    /// </summary>
    public static string GetString118() => LazyStringTable.cache[118] ?? LazyStringTable.DecodeString(118, 2992, 20);

    /// <summary>
    /// 17 bytes from 3012 = 2992 + 20; slot 120 starts at 3029.
    /// </summary>
    public static string GetString119() => LazyStringTable.cache[119] ?? LazyStringTable.DecodeString(119, 3012, 17);

    /// <summary>
    /// 20 bytes from 3029; slot 121 starts at 3049.
    /// </summary>
    public static string GetString120() => LazyStringTable.cache[120] ?? LazyStringTable.DecodeString(120, 3029, 20);

    /// <summary>
    /// 21 bytes from 3049; slot 122 starts at 3070.
    /// </summary>
    public static string GetString121() => LazyStringTable.cache[121] ?? LazyStringTable.DecodeString(121, 3049, 21);

    /// <summary>
    /// Slots 122, 123 and 124 are 18 bytes each, at 3070, 3088 and 3106, ending at 3124.
    /// </summary>
    public static string GetString122() => LazyStringTable.cache[122] ?? LazyStringTable.DecodeString(122, 3070, 18);

    /// <summary>
    /// 3088 = 3070 + 18.
    /// </summary>
    public static string GetString123() => LazyStringTable.cache[123] ?? LazyStringTable.DecodeString(123, 3088, 18);

    /// <summary>
    /// 3106 = 3088 + 18.
    /// </summary>
    public static string GetString124() => LazyStringTable.cache[124] ?? LazyStringTable.DecodeString(124, 3106, 18);

    /// <summary>
    /// 17 bytes from 3124; slot 126 starts at 3141.
    /// </summary>
    public static string GetString125() => LazyStringTable.cache[125] ?? LazyStringTable.DecodeString(125, 3124, 17);

    /// <summary>
    /// 18 bytes from 3141; slot 127 starts at 3159.
    /// </summary>
    public static string GetString126() => LazyStringTable.cache[126] ?? LazyStringTable.DecodeString(126, 3141, 18);

    /// <summary>
    /// 16 bytes from 3159; slot 128 starts at 3175.
    /// </summary>
    public static string GetString127() => LazyStringTable.cache[127] ?? LazyStringTable.DecodeString(127, 3159, 16);

    /// <summary>
    /// 23 bytes from 3175; slot 129 starts at 3198.
    /// </summary>
    public static string GetString128() => LazyStringTable.cache[128] ?? LazyStringTable.DecodeString(128, 3175, 23);

    /// <summary>
    /// 24 bytes from 3198; slot 130 starts at 3222.
    /// </summary>
    public static string GetString129() => LazyStringTable.cache[129] ?? LazyStringTable.DecodeString(129, 3198, 24);

    /// <summary>
    /// 26 bytes from 3222; slot 131 starts at 3248.
    /// </summary>
    public static string GetString130() => LazyStringTable.cache[130] ?? LazyStringTable.DecodeString(130, 3222, 26);

    /// <summary>
    /// 24 bytes from 3248; slot 132 starts at 3272.
    /// </summary>
    public static string GetString131() => LazyStringTable.cache[131] ?? LazyStringTable.DecodeString(131, 3248, 24);

    /// <summary>
    /// 21 bytes from 3272; slot 133 starts at 3293.
    /// </summary>
    public static string GetString132() => LazyStringTable.cache[132] ?? LazyStringTable.DecodeString(132, 3272, 21);

    /// <summary>
    /// 22 bytes from 3293; slot 134 starts at 3315.
    /// </summary>
    public static string GetString133() => LazyStringTable.cache[133] ?? LazyStringTable.DecodeString(133, 3293, 22);

    /// <summary>
    /// 21 bytes from 3315; slot 135 starts at 3336.
    /// </summary>
    public static string GetString134() => LazyStringTable.cache[134] ?? LazyStringTable.DecodeString(134, 3315, 21);

    /// <summary>
    /// 19 bytes from 3336; slot 136 starts at 3355.
    /// </summary>
    public static string GetString135() => LazyStringTable.cache[135] ?? LazyStringTable.DecodeString(135, 3336, 19);

    /// <summary>
    /// 29 bytes from 3355; slot 137 starts at 3384.
    /// </summary>
    public static string GetString136() => LazyStringTable.cache[136] ?? LazyStringTable.DecodeString(136, 3355, 29);

    /// <summary>
    /// 13 bytes from 3384; slot 138 starts at 3397.
    /// </summary>
    public static string GetString137() => LazyStringTable.cache[137] ?? LazyStringTable.DecodeString(137, 3384, 13);

    /// <summary>
    /// 6 bytes from 3397; slot 139 starts at 3403.
    /// </summary>
    public static string GetString138() => LazyStringTable.cache[138] ?? LazyStringTable.DecodeString(138, 3397, 6);

    /// <summary>
    /// 10 bytes from 3403; slot 140 starts at 3413.
    /// </summary>
    public static string GetString139() => LazyStringTable.cache[139] ?? LazyStringTable.DecodeString(139, 3403, 10);

    /// <summary>
    /// 13 bytes from 3413; slot 141 starts at 3426.
    /// </summary>
    public static string GetString140() => LazyStringTable.cache[140] ?? LazyStringTable.DecodeString(140, 3413, 13);

    /// <summary>
    /// 6 bytes from 3426; the 54-byte slot 142 starts at 3432.
    /// </summary>
    public static string GetString141() => LazyStringTable.cache[141] ?? LazyStringTable.DecodeString(141, 3426, 6);

    /// <summary>
    /// 54 bytes at 3432, ending at 3486, which is slot 143's offset.
    /// </summary>
    public static string GetString142() => LazyStringTable.cache[142] ?? LazyStringTable.DecodeString(142, 3432, 54);

    /// <summary>
    /// 8 bytes from 3486; slot 144 starts at 3494.
    /// </summary>
    public static string GetString143() => LazyStringTable.cache[143] ?? LazyStringTable.DecodeString(143, 3486, 8);

    /// <summary>
    /// 5 bytes from 3494; slot 145 starts at 3499.
    /// </summary>
    public static string GetString144() => LazyStringTable.cache[144] ?? LazyStringTable.DecodeString(144, 3494, 5);

    /// <summary>
    /// 5 bytes from 3499, ending at 3504, where the one-byte slots 146 and 147 begin.
    /// </summary>
    public static string GetString145() => LazyStringTable.cache[145] ?? LazyStringTable.DecodeString(145, 3499, 5);

    /// <summary>
    /// Slots 146 and 147 are 1 byte each, at 3504 and 3505. Slot 148 starts at 3506.
    /// </summary>
    public static string GetString146() => LazyStringTable.cache[146] ?? LazyStringTable.DecodeString(146, 3504, 1);

    /// <summary>
    /// Second of the two one-byte slots. Like slot 146, it can only carry a character below U+0080
    /// intact.
    /// </summary>
    public static string GetString147() => LazyStringTable.cache[147] ?? LazyStringTable.DecodeString(147, 3505, 1);

    /// <summary>
    /// 7 bytes from 3506; slot 149 starts at 3513.
    /// </summary>
    public static string GetString148() => LazyStringTable.cache[148] ?? LazyStringTable.DecodeString(148, 3506, 7);

    /// <summary>
    /// 6 bytes from 3513; slot 150 starts at 3519.
    /// </summary>
    public static string GetString149() => LazyStringTable.cache[149] ?? LazyStringTable.DecodeString(149, 3513, 6);

    /// <summary>
    /// 41 bytes from 3519; slot 151 starts at 3560.
    /// </summary>
    public static string GetString150() => LazyStringTable.cache[150] ?? LazyStringTable.DecodeString(150, 3519, 41);

    /// <summary>
    /// 27 bytes from 3560; slot 152 starts at 3587.
    /// </summary>
    public static string GetString151() => LazyStringTable.cache[151] ?? LazyStringTable.DecodeString(151, 3560, 27);

    /// <summary>
    /// 14 bytes from 3587; slot 153 starts at 3601.
    /// </summary>
    public static string GetString152() => LazyStringTable.cache[152] ?? LazyStringTable.DecodeString(152, 3587, 14);

    /// <summary>
    /// Calls to different getters write different cache slots, so they do not interfere. Only two
    /// misses on the same slot race. 19 bytes from 3601; slot 154 starts at 3620.
    /// </summary>
    public static string GetString153() => LazyStringTable.cache[153] ?? LazyStringTable.DecodeString(153, 3601, 19);

    /// <summary>
    /// 9 bytes from 3620; slot 155 starts at 3629.
    /// </summary>
    public static string GetString154() => LazyStringTable.cache[154] ?? LazyStringTable.DecodeString(154, 3620, 9);

    /// <summary>
    /// 15 bytes from 3629; slot 156 starts at 3644.
    /// </summary>
    public static string GetString155() => LazyStringTable.cache[155] ?? LazyStringTable.DecodeString(155, 3629, 15);

    /// <summary>
    /// 13 bytes from 3644; slot 157 starts at 3657.
    /// </summary>
    public static string GetString156() => LazyStringTable.cache[156] ?? LazyStringTable.DecodeString(156, 3644, 13);

    /// <summary>
    /// 20 bytes from 3657; slot 158 starts at 3677.
    /// </summary>
    public static string GetString157() => LazyStringTable.cache[157] ?? LazyStringTable.DecodeString(157, 3657, 20);

    /// <summary>
    /// 13 bytes from 3677; slot 159 starts at 3690.
    /// </summary>
    public static string GetString158() => LazyStringTable.cache[158] ?? LazyStringTable.DecodeString(158, 3677, 13);

    /// <summary>
    /// 17 bytes from 3690; slot 160 starts at 3707.
    /// </summary>
    public static string GetString159() => LazyStringTable.cache[159] ?? LazyStringTable.DecodeString(159, 3690, 17);

    /// <summary>
    /// 12 bytes from 3707; slot 161 starts at 3719.
    /// </summary>
    public static string GetString160() => LazyStringTable.cache[160] ?? LazyStringTable.DecodeString(160, 3707, 12);

    /// <summary>
    /// 14 bytes from 3719; slot 162 starts at 3733.
    /// </summary>
    public static string GetString161() => LazyStringTable.cache[161] ?? LazyStringTable.DecodeString(161, 3719, 14);

    /// <summary>
    /// 6 bytes from 3733; slot 163 starts at 3739.
    /// </summary>
    public static string GetString162() => LazyStringTable.cache[162] ?? LazyStringTable.DecodeString(162, 3733, 6);

    /// <summary>
    /// 12 bytes from 3739; slot 164 starts at 3751.
    /// </summary>
    public static string GetString163() => LazyStringTable.cache[163] ?? LazyStringTable.DecodeString(163, 3739, 12);

    /// <summary>
    /// 11 bytes from 3751; slot 165 starts at 3762.
    /// </summary>
    public static string GetString164() => LazyStringTable.cache[164] ?? LazyStringTable.DecodeString(164, 3751, 11);

    /// <summary>
    /// 9 bytes from 3762; slot 166 starts at 3771.
    /// </summary>
    public static string GetString165() => LazyStringTable.cache[165] ?? LazyStringTable.DecodeString(165, 3762, 9);

    /// <summary>
    /// 17 bytes from 3771; slot 167 starts at 3788.
    /// </summary>
    public static string GetString166() => LazyStringTable.cache[166] ?? LazyStringTable.DecodeString(166, 3771, 17);

    /// <summary>
    /// 15 bytes from 3788; slot 168 starts at 3803.
    /// </summary>
    public static string GetString167() => LazyStringTable.cache[167] ?? LazyStringTable.DecodeString(167, 3788, 15);

    /// <summary>
    /// 16 bytes from 3803; slot 169 starts at 3819.
    /// </summary>
    public static string GetString168() => LazyStringTable.cache[168] ?? LazyStringTable.DecodeString(168, 3803, 16);

    /// <summary>
    /// 15 bytes from 3819; slot 170 starts at 3834.
    /// </summary>
    public static string GetString169() => LazyStringTable.cache[169] ?? LazyStringTable.DecodeString(169, 3819, 15);

    /// <summary>
    /// 19 bytes from 3834; slot 171 starts at 3853.
    /// </summary>
    public static string GetString170() => LazyStringTable.cache[170] ?? LazyStringTable.DecodeString(170, 3834, 19);

    /// <summary>
    /// 14 bytes from 3853; slot 172 starts at 3867.
    /// </summary>
    public static string GetString171() => LazyStringTable.cache[171] ?? LazyStringTable.DecodeString(171, 3853, 14);

    /// <summary>
    /// 7 bytes from 3867; slot 173 starts at 3874.
    /// </summary>
    public static string GetString172() => LazyStringTable.cache[172] ?? LazyStringTable.DecodeString(172, 3867, 7);

    /// <summary>
    /// 12 bytes from 3874; slot 174 starts at 3886.
    /// </summary>
    public static string GetString173() => LazyStringTable.cache[173] ?? LazyStringTable.DecodeString(173, 3874, 12);

    /// <summary>
    /// 16 bytes from 3886; slot 175 starts at 3902.
    /// </summary>
    public static string GetString174() => LazyStringTable.cache[174] ?? LazyStringTable.DecodeString(174, 3886, 16);

    /// <summary>
    /// 14 bytes from 3902; slot 176 starts at 3916.
    /// </summary>
    public static string GetString175() => LazyStringTable.cache[175] ?? LazyStringTable.DecodeString(175, 3902, 14);

    /// <summary>
    /// 15 bytes from 3916; slot 177 starts at 3931.
    /// </summary>
    public static string GetString176() => LazyStringTable.cache[176] ?? LazyStringTable.DecodeString(176, 3916, 15);

    /// <summary>
    /// 14 bytes from 3931; slot 178 starts at 3945.
    /// </summary>
    public static string GetString177() => LazyStringTable.cache[177] ?? LazyStringTable.DecodeString(177, 3931, 14);

    /// <summary>
    /// 18 bytes from 3945; slot 179 starts at 3963.
    /// </summary>
    public static string GetString178() => LazyStringTable.cache[178] ?? LazyStringTable.DecodeString(178, 3945, 18);

    /// <summary>
    /// 13 bytes from 3963; slot 180 starts at 3976.
    /// </summary>
    public static string GetString179() => LazyStringTable.cache[179] ?? LazyStringTable.DecodeString(179, 3963, 13);

    /// <summary>
    /// 9 bytes from 3976; slot 181 starts at 3985.
    /// </summary>
    public static string GetString180() => LazyStringTable.cache[180] ?? LazyStringTable.DecodeString(180, 3976, 9);

    /// <summary>
    /// 6 bytes from 3985; slot 182 starts at 3991.
    /// </summary>
    public static string GetString181() => LazyStringTable.cache[181] ?? LazyStringTable.DecodeString(181, 3985, 6);

    /// <summary>
    /// 11 bytes from 3991; slot 183 starts at 4002.
    /// </summary>
    public static string GetString182() => LazyStringTable.cache[182] ?? LazyStringTable.DecodeString(182, 3991, 11);

    /// <summary>
    /// 8 bytes from 4002; slot 184 starts at 4010.
    /// </summary>
    public static string GetString183() => LazyStringTable.cache[183] ?? LazyStringTable.DecodeString(183, 4002, 8);

    /// <summary>
    /// 12 bytes from 4010; slot 185 starts at 4022.
    /// </summary>
    public static string GetString184() => LazyStringTable.cache[184] ?? LazyStringTable.DecodeString(184, 4010, 12);

    /// <summary>
    /// 15 bytes from 4022; slot 186 starts at 4037.
    /// </summary>
    public static string GetString185() => LazyStringTable.cache[185] ?? LazyStringTable.DecodeString(185, 4022, 15);

    /// <summary>
    /// 25 bytes from 4037; slot 187 starts at 4062.
    /// </summary>
    public static string GetString186() => LazyStringTable.cache[186] ?? LazyStringTable.DecodeString(186, 4037, 25);

    /// <summary>
    /// 5 bytes from 4062; slot 188 starts at 4067.
    /// </summary>
    public static string GetString187() => LazyStringTable.cache[187] ?? LazyStringTable.DecodeString(187, 4062, 5);

    /// <summary>
    /// 29 bytes from 4067, covering 4067 to 4095.
    /// </summary>
    public static string GetString188() => LazyStringTable.cache[188] ?? LazyStringTable.DecodeString(188, 4067, 29);

    /// <summary>
    /// 4067 + 29 = 4096, following slot 188. The offset has no meaning beyond that sum.
    /// </summary>
    public static string GetString189() => LazyStringTable.cache[189] ?? LazyStringTable.DecodeString(189, 4096, 5);

    /// <summary>
    /// 10 bytes from 4101 = 4096 + 5; slot 191 starts at 4111.
    /// </summary>
    public static string GetString190() => LazyStringTable.cache[190] ?? LazyStringTable.DecodeString(190, 4101, 10);

    /// <summary>
    /// 17 bytes from 4111; slot 192 starts at 4128.
    /// </summary>
    public static string GetString191() => LazyStringTable.cache[191] ?? LazyStringTable.DecodeString(191, 4111, 17);

    /// <summary>
    /// 16 bytes from 4128; slot 193 starts at 4144.
    /// </summary>
    public static string GetString192() => LazyStringTable.cache[192] ?? LazyStringTable.DecodeString(192, 4128, 16);

    /// <summary>
    /// 10 bytes from 4144; slot 194 starts at 4154.
    /// </summary>
    public static string GetString193() => LazyStringTable.cache[193] ?? LazyStringTable.DecodeString(193, 4144, 10);

    /// <summary>
    /// 8 bytes from 4154; slot 195 starts at 4162.
    /// </summary>
    public static string GetString194() => LazyStringTable.cache[194] ?? LazyStringTable.DecodeString(194, 4154, 8);

    /// <summary>
    /// 17 bytes from 4162; slot 196 starts at 4179.
    /// </summary>
    public static string GetString195() => LazyStringTable.cache[195] ?? LazyStringTable.DecodeString(195, 4162, 17);

    /// <summary>
    /// 15 bytes from 4179; slot 197 starts at 4194.
    /// </summary>
    public static string GetString196() => LazyStringTable.cache[196] ?? LazyStringTable.DecodeString(196, 4179, 15);

    /// <summary>
    /// 11 bytes from 4194; slot 198 starts at 4205.
    /// </summary>
    public static string GetString197() => LazyStringTable.cache[197] ?? LazyStringTable.DecodeString(197, 4194, 11);

    /// <summary>
    /// 8 bytes from 4205; slot 199 starts at 4213.
    /// </summary>
    public static string GetString198() => LazyStringTable.cache[198] ?? LazyStringTable.DecodeString(198, 4205, 8);

    /// <summary>
    /// 7 bytes from 4213; slot 200 starts at 4220.
    /// </summary>
    public static string GetString199() => LazyStringTable.cache[199] ?? LazyStringTable.DecodeString(199, 4213, 7);

    /// <summary>
    /// 18 bytes from 4220; slot 201 starts at 4238.
    /// </summary>
    public static string GetString200() => LazyStringTable.cache[200] ?? LazyStringTable.DecodeString(200, 4220, 18);

    /// <summary>
    /// Assigning a new array to the cache field empties every slot at once, and this getter would
    /// then decode bytes 4238 to 4252 again. 15 bytes from 4238.
    /// </summary>
    public static string GetString201() => LazyStringTable.cache[201] ?? LazyStringTable.DecodeString(201, 4238, 15);

    /// <summary>
    /// 11 bytes from 4253; slot 203 starts at 4264.
    /// </summary>
    public static string GetString202() => LazyStringTable.cache[202] ?? LazyStringTable.DecodeString(202, 4253, 11);

    /// <summary>
    /// 6 bytes from 4264; slot 204 starts at 4270.
    /// </summary>
    public static string GetString203() => LazyStringTable.cache[203] ?? LazyStringTable.DecodeString(203, 4264, 6);

    /// <summary>
    /// 15 bytes from 4270; slot 205 starts at 4285.
    /// </summary>
    public static string GetString204() => LazyStringTable.cache[204] ?? LazyStringTable.DecodeString(204, 4270, 15);

    /// <summary>
    /// Slots 205, 209, 212 and 213 are each 50 bytes long, but at different offsets: 4285, 4393,
    /// 4470 and 4520. Only 212 and 213 sit back to back (4470 + 50 = 4520).
    /// </summary>
    public static string GetString205() => LazyStringTable.cache[205] ?? LazyStringTable.DecodeString(205, 4285, 50);

    /// <summary>
    /// Offset 4335 = 4285 + 50; 40 bytes, so slot 207 starts at 4375.
    /// </summary>
    public static string GetString206() => LazyStringTable.cache[206] ?? LazyStringTable.DecodeString(206, 4335, 40);

    /// <summary>
    /// 10 bytes from 4375; slot 208 starts at 4385.
    /// </summary>
    public static string GetString207() => LazyStringTable.cache[207] ?? LazyStringTable.DecodeString(207, 4375, 10);

    /// <summary>
    /// 8 bytes from 4385; slot 209 starts at 4393.
    /// </summary>
    public static string GetString208() => LazyStringTable.cache[208] ?? LazyStringTable.DecodeString(208, 4385, 8);

    /// <summary>
    /// 4393 + 50 = 4443, where the 3-byte slot 210 begins.
    /// </summary>
    public static string GetString209() => LazyStringTable.cache[209] ?? LazyStringTable.DecodeString(209, 4393, 50);

    /// <summary>
    /// 3 bytes at 4443. Slot 211 starts at 4446.
    /// </summary>
    public static string GetString210() => LazyStringTable.cache[210] ?? LazyStringTable.DecodeString(210, 4443, 3);

    /// <summary>
    /// 24 bytes from 4446, ending at 4470, where the first of the two back-to-back 50-byte slots
    /// begins.
    /// </summary>
    public static string GetString211() => LazyStringTable.cache[211] ?? LazyStringTable.DecodeString(211, 4446, 24);

    /// <summary>
    /// Covers bytes 4470 to 4519.
    /// </summary>
    public static string GetString212() => LazyStringTable.cache[212] ?? LazyStringTable.DecodeString(212, 4470, 50);

    /// <summary>
    /// Ends at 4570, slot 214's offset.
    /// </summary>
    public static string GetString213() => LazyStringTable.cache[213] ?? LazyStringTable.DecodeString(213, 4520, 50);

    /// <summary>
    /// 5 bytes from 4570; slot 215 starts at 4575.
    /// </summary>
    public static string GetString214() => LazyStringTable.cache[214] ?? LazyStringTable.DecodeString(214, 4570, 5);

    /// <summary>
    /// 17 bytes from 4575; slot 216 starts at 4592.
    /// </summary>
    public static string GetString215() => LazyStringTable.cache[215] ?? LazyStringTable.DecodeString(215, 4575, 17);

    /// <summary>
    /// 11 bytes from 4592; slot 217 starts at 4603.
    /// </summary>
    public static string GetString216() => LazyStringTable.cache[216] ?? LazyStringTable.DecodeString(216, 4592, 11);

    /// <summary>
    /// 9 bytes from 4603; slot 218 starts at 4612.
    /// </summary>
    public static string GetString217() => LazyStringTable.cache[217] ?? LazyStringTable.DecodeString(217, 4603, 9);

    /// <summary>
    /// 11 bytes from 4612; slot 219 starts at 4623.
    /// </summary>
    public static string GetString218() => LazyStringTable.cache[218] ?? LazyStringTable.DecodeString(218, 4612, 11);

    /// <summary>
    /// 25 bytes from 4623; slot 220 starts at 4648.
    /// </summary>
    public static string GetString219() => LazyStringTable.cache[219] ?? LazyStringTable.DecodeString(219, 4623, 25);

    /// <summary>
    /// 26 bytes from 4648; slot 221 starts at 4674.
    /// </summary>
    public static string GetString220() => LazyStringTable.cache[220] ?? LazyStringTable.DecodeString(220, 4648, 26);

    /// <summary>
    /// 14 bytes from 4674; slot 222 starts at 4688.
    /// </summary>
    public static string GetString221() => LazyStringTable.cache[221] ?? LazyStringTable.DecodeString(221, 4674, 14);

    /// <summary>
    /// 23 bytes from 4688; slot 223 starts at 4711.
    /// </summary>
    public static string GetString222() => LazyStringTable.cache[222] ?? LazyStringTable.DecodeString(222, 4688, 23);

    /// <summary>
    /// 22 bytes from 4711; slot 224 starts at 4733.
    /// </summary>
    public static string GetString223() => LazyStringTable.cache[223] ?? LazyStringTable.DecodeString(223, 4711, 22);

    /// <summary>
    /// 33 bytes from 4733; slot 225 starts at 4766.
    /// </summary>
    public static string GetString224() => LazyStringTable.cache[224] ?? LazyStringTable.DecodeString(224, 4733, 33);

    /// <summary>
    /// 22 bytes from 4766; slot 226 starts at 4788.
    /// </summary>
    public static string GetString225() => LazyStringTable.cache[225] ?? LazyStringTable.DecodeString(225, 4766, 22);

    /// <summary>
    /// 13 bytes from 4788; slot 227 starts at 4801.
    /// </summary>
    public static string GetString226() => LazyStringTable.cache[226] ?? LazyStringTable.DecodeString(226, 4788, 13);

    /// <summary>
    /// 14 bytes from 4801; slot 228 starts at 4815.
    /// </summary>
    public static string GetString227() => LazyStringTable.cache[227] ?? LazyStringTable.DecodeString(227, 4801, 14);

    /// <summary>
    /// 16 bytes from 4815; slot 229 starts at 4831.
    /// </summary>
    public static string GetString228() => LazyStringTable.cache[228] ?? LazyStringTable.DecodeString(228, 4815, 16);

    /// <summary>
    /// 17 bytes from 4831; slot 230 starts at 4848.
    /// </summary>
    public static string GetString229() => LazyStringTable.cache[229] ?? LazyStringTable.DecodeString(229, 4831, 17);

    /// <summary>
    /// 19 bytes from 4848; slot 231 starts at 4867.
    /// </summary>
    public static string GetString230() => LazyStringTable.cache[230] ?? LazyStringTable.DecodeString(230, 4848, 19);

    /// <summary>
    /// 23 bytes from 4867; slot 232 starts at 4890.
    /// </summary>
    public static string GetString231() => LazyStringTable.cache[231] ?? LazyStringTable.DecodeString(231, 4867, 23);

    /// <summary>
    /// 14 bytes from 4890; slot 233 starts at 4904.
    /// </summary>
    public static string GetString232() => LazyStringTable.cache[232] ?? LazyStringTable.DecodeString(232, 4890, 14);

    /// <summary>
    /// 4 bytes from 4904; slot 234 starts at 4908.
    /// </summary>
    public static string GetString233() => LazyStringTable.cache[233] ?? LazyStringTable.DecodeString(233, 4904, 4);

    /// <summary>
    /// 15 bytes from 4908; slot 235 starts at 4923.
    /// </summary>
    public static string GetString234() => LazyStringTable.cache[234] ?? LazyStringTable.DecodeString(234, 4908, 15);

    /// <summary>
    /// 18 bytes from 4923; slot 236 starts at 4941.
    /// </summary>
    public static string GetString235() => LazyStringTable.cache[235] ?? LazyStringTable.DecodeString(235, 4923, 18);

    /// <summary>
    /// 6 bytes from 4941; slot 237 starts at 4947.
    /// </summary>
    public static string GetString236() => LazyStringTable.cache[236] ?? LazyStringTable.DecodeString(236, 4941, 6);

    /// <summary>
    /// 7 bytes from 4947; slot 238 starts at 4954.
    /// </summary>
    public static string GetString237() => LazyStringTable.cache[237] ?? LazyStringTable.DecodeString(237, 4947, 7);

    /// <summary>
    /// 15 bytes from 4954; slot 239 starts at 4969.
    /// </summary>
    public static string GetString238() => LazyStringTable.cache[238] ?? LazyStringTable.DecodeString(238, 4954, 15);

    /// <summary>
    /// 30 bytes from 4969; slot 240 starts at 4999.
    /// </summary>
    public static string GetString239() => LazyStringTable.cache[239] ?? LazyStringTable.DecodeString(239, 4969, 30);

    /// <summary>
    /// 14 bytes from 4999; slot 241 starts at 5013.
    /// </summary>
    public static string GetString240() => LazyStringTable.cache[240] ?? LazyStringTable.DecodeString(240, 4999, 14);

    /// <summary>
    /// 22 bytes from 5013; slot 242 starts at 5035.
    /// </summary>
    public static string GetString241() => LazyStringTable.cache[241] ?? LazyStringTable.DecodeString(241, 5013, 22);

    /// <summary>
    /// 12 bytes from 5035; slot 243 starts at 5047.
    /// </summary>
    public static string GetString242() => LazyStringTable.cache[242] ?? LazyStringTable.DecodeString(242, 5035, 12);

    /// <summary>
    /// 14 bytes from 5047; slot 244 starts at 5061.
    /// </summary>
    public static string GetString243() => LazyStringTable.cache[243] ?? LazyStringTable.DecodeString(243, 5047, 14);

    /// <summary>
    /// 11 bytes from 5061; slot 245 starts at 5072.
    /// </summary>
    public static string GetString244() => LazyStringTable.cache[244] ?? LazyStringTable.DecodeString(244, 5061, 11);

    /// <summary>
    /// 19 bytes from 5072; slot 246 starts at 5091.
    /// </summary>
    public static string GetString245() => LazyStringTable.cache[245] ?? LazyStringTable.DecodeString(245, 5072, 19);

    /// <summary>
    /// 18 bytes from 5091; slot 247 starts at 5109.
    /// </summary>
    public static string GetString246() => LazyStringTable.cache[246] ?? LazyStringTable.DecodeString(246, 5091, 18);

    /// <summary>
    /// 7 bytes from 5109; slot 248 starts at 5116.
    /// </summary>
    public static string GetString247() => LazyStringTable.cache[247] ?? LazyStringTable.DecodeString(247, 5109, 7);

    /// <summary>
    /// A wrong length that still fits inside the array raises no error. The text would end early or
    /// run into the next slot's bytes. 21 bytes from 5116; slot 249 starts at 5137.
    /// </summary>
    public static string GetString248() => LazyStringTable.cache[248] ?? LazyStringTable.DecodeString(248, 5116, 21);

    /// <summary>
    /// 11 bytes from 5137; slot 250 starts at 5148.
    /// </summary>
    public static string GetString249() => LazyStringTable.cache[249] ?? LazyStringTable.DecodeString(249, 5137, 11);

    /// <summary>
    /// 4 bytes from 5148; the 3-byte slot 251 starts at 5152.
    /// </summary>
    public static string GetString250() => LazyStringTable.cache[250] ?? LazyStringTable.DecodeString(250, 5148, 4);

    /// <summary>
    /// Slots 251 and 252 are 3 bytes each, at 5152 and 5155. Slot 253 starts at 5158.
    /// </summary>
    public static string GetString251() => LazyStringTable.cache[251] ?? LazyStringTable.DecodeString(251, 5152, 3);

    /// <summary>
    /// Second 3-byte slot, covering 5155 to 5157.
    /// </summary>
    public static string GetString252() => LazyStringTable.cache[252] ?? LazyStringTable.DecodeString(252, 5155, 3);

    /// <summary>
    /// 6 bytes from 5158; slot 254 starts at 5164.
    /// </summary>
    public static string GetString253() => LazyStringTable.cache[253] ?? LazyStringTable.DecodeString(253, 5158, 6);

    /// <summary>
    /// 16 bytes from 5164; slot 255 starts at 5180.
    /// </summary>
    public static string GetString254() => LazyStringTable.cache[254] ?? LazyStringTable.DecodeString(254, 5164, 16);

    /// <summary>
    /// 21 bytes from 5180; slot 256 starts at 5201.
    /// </summary>
    public static string GetString255() => LazyStringTable.cache[255] ?? LazyStringTable.DecodeString(255, 5180, 21);

    /// <summary>
    /// 6 bytes from 5201; slot 257 starts at 5207.
    /// </summary>
    public static string GetString256() => LazyStringTable.cache[256] ?? LazyStringTable.DecodeString(256, 5201, 6);

    /// <summary>
    /// 9 bytes from 5207; slot 258 starts at 5216.
    /// </summary>
    public static string GetString257() => LazyStringTable.cache[257] ?? LazyStringTable.DecodeString(257, 5207, 9);

    /// <summary>
    /// 11 bytes from 5216; slot 259 starts at 5227.
    /// </summary>
    public static string GetString258() => LazyStringTable.cache[258] ?? LazyStringTable.DecodeString(258, 5216, 11);

    /// <summary>
    /// 10 bytes from 5227; slot 260 starts at 5237.
    /// </summary>
    public static string GetString259() => LazyStringTable.cache[259] ?? LazyStringTable.DecodeString(259, 5227, 10);

    /// <summary>
    /// Slots 260 and 261 are 12 bytes each: 5237 + 12 = 5249, and 5249 + 12 = 5261.
    /// </summary>
    public static string GetString260() => LazyStringTable.cache[260] ?? LazyStringTable.DecodeString(260, 5237, 12);

    /// <summary>
    /// Starts at 5249, right after slot 260.
    /// </summary>
    public static string GetString261() => LazyStringTable.cache[261] ?? LazyStringTable.DecodeString(261, 5249, 12);

    /// <summary>
    /// 14 bytes from 5261; slot 263 starts at 5275.
    /// </summary>
    public static string GetString262() => LazyStringTable.cache[262] ?? LazyStringTable.DecodeString(262, 5261, 14);

    /// <summary>
    /// 11 bytes from 5275; slot 264 starts at 5286.
    /// </summary>
    public static string GetString263() => LazyStringTable.cache[263] ?? LazyStringTable.DecodeString(263, 5275, 11);

    /// <summary>
    /// 13 bytes from 5286; slot 265 starts at 5299.
    /// </summary>
    public static string GetString264() => LazyStringTable.cache[264] ?? LazyStringTable.DecodeString(264, 5286, 13);

    /// <summary>
    /// 10 bytes from 5299; slot 266 starts at 5309.
    /// </summary>
    public static string GetString265() => LazyStringTable.cache[265] ?? LazyStringTable.DecodeString(265, 5299, 10);

    /// <summary>
    /// 12 bytes from 5309; slot 267 starts at 5321.
    /// </summary>
    public static string GetString266() => LazyStringTable.cache[266] ?? LazyStringTable.DecodeString(266, 5309, 12);

    /// <summary>
    /// 16 bytes from 5321; slot 268 starts at 5337.
    /// </summary>
    public static string GetString267() => LazyStringTable.cache[267] ?? LazyStringTable.DecodeString(267, 5321, 16);

    /// <summary>
    /// 10 bytes from 5337; slot 269 starts at 5347.
    /// </summary>
    public static string GetString268() => LazyStringTable.cache[268] ?? LazyStringTable.DecodeString(268, 5337, 10);

    /// <summary>
    /// 13 bytes from 5347; slot 270 starts at 5360.
    /// </summary>
    public static string GetString269() => LazyStringTable.cache[269] ?? LazyStringTable.DecodeString(269, 5347, 13);

    /// <summary>
    /// 12 bytes from 5360; slot 271 starts at 5372.
    /// </summary>
    public static string GetString270() => LazyStringTable.cache[270] ?? LazyStringTable.DecodeString(270, 5360, 12);

    /// <summary>
    /// 9 bytes from 5372; slot 272 starts at 5381.
    /// </summary>
    public static string GetString271() => LazyStringTable.cache[271] ?? LazyStringTable.DecodeString(271, 5372, 9);

    /// <summary>
    /// 10 bytes from 5381; slot 273 starts at 5391.
    /// </summary>
    public static string GetString272() => LazyStringTable.cache[272] ?? LazyStringTable.DecodeString(272, 5381, 10);

    /// <summary>
    /// 8 bytes from 5391; slot 274 starts at 5399.
    /// </summary>
    public static string GetString273() => LazyStringTable.cache[273] ?? LazyStringTable.DecodeString(273, 5391, 8);

    /// <summary>
    /// 11 bytes from 5399; slot 275 starts at 5410.
    /// </summary>
    public static string GetString274() => LazyStringTable.cache[274] ?? LazyStringTable.DecodeString(274, 5399, 11);

    /// <summary>
    /// 13 bytes from 5410; slot 276 starts at 5423.
    /// </summary>
    public static string GetString275() => LazyStringTable.cache[275] ?? LazyStringTable.DecodeString(275, 5410, 13);

    /// <summary>
    /// 12 bytes from 5423; slot 277 starts at 5435.
    /// </summary>
    public static string GetString276() => LazyStringTable.cache[276] ?? LazyStringTable.DecodeString(276, 5423, 12);

    /// <summary>
    /// 11 bytes from 5435; slot 278 starts at 5446.
    /// </summary>
    public static string GetString277() => LazyStringTable.cache[277] ?? LazyStringTable.DecodeString(277, 5435, 11);

    /// <summary>
    /// 10 bytes from 5446; slot 279 starts at 5456.
    /// </summary>
    public static string GetString278() => LazyStringTable.cache[278] ?? LazyStringTable.DecodeString(278, 5446, 10);

    /// <summary>
    /// 15 bytes from 5456; slot 280 starts at 5471.
    /// </summary>
    public static string GetString279() => LazyStringTable.cache[279] ?? LazyStringTable.DecodeString(279, 5456, 15);

    /// <summary>
    /// 10 bytes from 5471; slot 281 starts at 5481.
    /// </summary>
    public static string GetString280() => LazyStringTable.cache[280] ?? LazyStringTable.DecodeString(280, 5471, 10);

    /// <summary>
    /// 12 bytes from 5481; slot 282 starts at 5493.
    /// </summary>
    public static string GetString281() => LazyStringTable.cache[281] ?? LazyStringTable.DecodeString(281, 5481, 12);

    /// <summary>
    /// 6 bytes from 5493; slot 283 starts at 5499.
    /// </summary>
    public static string GetString282() => LazyStringTable.cache[282] ?? LazyStringTable.DecodeString(282, 5493, 6);

    /// <summary>
    /// 23 bytes from 5499; slot 284 starts at 5522.
    /// </summary>
    public static string GetString283() => LazyStringTable.cache[283] ?? LazyStringTable.DecodeString(283, 5499, 23);

    /// <summary>
    /// 36 bytes from 5522; slot 285 starts at 5558.
    /// </summary>
    public static string GetString284() => LazyStringTable.cache[284] ?? LazyStringTable.DecodeString(284, 5522, 36);

    /// <summary>
    /// 13 bytes from 5558; slot 286 starts at 5571.
    /// </summary>
    public static string GetString285() => LazyStringTable.cache[285] ?? LazyStringTable.DecodeString(285, 5558, 13);

    /// <summary>
    /// 25 bytes from 5571; slot 287 starts at 5596.
    /// </summary>
    public static string GetString286() => LazyStringTable.cache[286] ?? LazyStringTable.DecodeString(286, 5571, 25);

    /// <summary>
    /// 15 bytes from 5596; slot 288 starts at 5611.
    /// </summary>
    public static string GetString287() => LazyStringTable.cache[287] ?? LazyStringTable.DecodeString(287, 5596, 15);

    /// <summary>
    /// 7 bytes from 5611; slot 289 starts at 5618.
    /// </summary>
    public static string GetString288() => LazyStringTable.cache[288] ?? LazyStringTable.DecodeString(288, 5611, 7);

    /// <summary>
    /// 14 bytes from 5618; slot 290 starts at 5632.
    /// </summary>
    public static string GetString289() => LazyStringTable.cache[289] ?? LazyStringTable.DecodeString(289, 5618, 14);

    /// <summary>
    /// 26 bytes from 5632; slot 291 starts at 5658.
    /// </summary>
    public static string GetString290() => LazyStringTable.cache[290] ?? LazyStringTable.DecodeString(290, 5632, 26);

    /// <summary>
    /// 44 bytes, the same length as slot 29; 5658 + 44 = 5702.
    /// </summary>
    public static string GetString291() => LazyStringTable.cache[291] ?? LazyStringTable.DecodeString(291, 5658, 44);

    /// <summary>
    /// 8 bytes from 5702; slot 293 starts at 5710.
    /// </summary>
    public static string GetString292() => LazyStringTable.cache[292] ?? LazyStringTable.DecodeString(292, 5702, 8);

    /// <summary>
    /// Slots 293 and 294 are 9 bytes each: 5710 + 9 = 5719, and 5719 + 9 = 5728.
    /// </summary>
    public static string GetString293() => LazyStringTable.cache[293] ?? LazyStringTable.DecodeString(293, 5710, 9);

    /// <summary>
    /// Starts at 5719, right after slot 293.
    /// </summary>
    public static string GetString294() => LazyStringTable.cache[294] ?? LazyStringTable.DecodeString(294, 5719, 9);

    /// <summary>
    /// 15 bytes from 5728; slot 296 starts at 5743.
    /// </summary>
    public static string GetString295() => LazyStringTable.cache[295] ?? LazyStringTable.DecodeString(295, 5728, 15);

    /// <summary>
    /// 18 bytes from 5743; slot 297 starts at 5761.
    /// </summary>
    public static string GetString296() => LazyStringTable.cache[296] ?? LazyStringTable.DecodeString(296, 5743, 18);

    /// <summary>
    /// Strings are immutable, so a caller cannot change the text held in this slot through the
    /// returned reference. 19 bytes from 5761; slot 298 starts at 5780.
    /// </summary>
    public static string GetString297() => LazyStringTable.cache[297] ?? LazyStringTable.DecodeString(297, 5761, 19);

    /// <summary>
    /// 27 bytes from 5780; slot 299 starts at 5807.
    /// </summary>
    public static string GetString298() => LazyStringTable.cache[298] ?? LazyStringTable.DecodeString(298, 5780, 27);

    /// <summary>
    /// 11 bytes from 5807; slot 300 starts at 5818.
    /// </summary>
    public static string GetString299() => LazyStringTable.cache[299] ?? LazyStringTable.DecodeString(299, 5807, 11);

    /// <summary>
    /// 28 bytes from 5818; slot 301 starts at 5846.
    /// </summary>
    public static string GetString300() => LazyStringTable.cache[300] ?? LazyStringTable.DecodeString(300, 5818, 28);

    /// <summary>
    /// 41 bytes from 5846; slot 302 starts at 5887.
    /// </summary>
    public static string GetString301() => LazyStringTable.cache[301] ?? LazyStringTable.DecodeString(301, 5846, 41);

    /// <summary>
    /// 35 bytes from 5887; slot 303 starts at 5922.
    /// </summary>
    public static string GetString302() => LazyStringTable.cache[302] ?? LazyStringTable.DecodeString(302, 5887, 35);

    /// <summary>
    /// 5 bytes from 5922; slot 304 starts at 5927.
    /// </summary>
    public static string GetString303() => LazyStringTable.cache[303] ?? LazyStringTable.DecodeString(303, 5922, 5);

    /// <summary>
    /// 19 bytes from 5927; slot 305 starts at 5946.
    /// </summary>
    public static string GetString304() => LazyStringTable.cache[304] ?? LazyStringTable.DecodeString(304, 5927, 19);

    /// <summary>
    /// 29 bytes from 5946; slot 306 starts at 5975.
    /// </summary>
    public static string GetString305() => LazyStringTable.cache[305] ?? LazyStringTable.DecodeString(305, 5946, 29);

    /// <summary>
    /// 35 bytes from 5975; slot 307 starts at 6010.
    /// </summary>
    public static string GetString306() => LazyStringTable.cache[306] ?? LazyStringTable.DecodeString(306, 5975, 35);

    /// <summary>
    /// 27 bytes from 6010; slot 308 starts at 6037.
    /// </summary>
    public static string GetString307() => LazyStringTable.cache[307] ?? LazyStringTable.DecodeString(307, 6010, 27);

    /// <summary>
    /// 20 bytes from 6037; slot 309 starts at 6057.
    /// </summary>
    public static string GetString308() => LazyStringTable.cache[308] ?? LazyStringTable.DecodeString(308, 6037, 20);

    /// <summary>
    /// 12 bytes from 6057; slot 310 starts at 6069.
    /// </summary>
    public static string GetString309() => LazyStringTable.cache[309] ?? LazyStringTable.DecodeString(309, 6057, 12);

    /// <summary>
    /// 18 bytes from 6069; slot 311 starts at 6087.
    /// </summary>
    public static string GetString310() => LazyStringTable.cache[310] ?? LazyStringTable.DecodeString(310, 6069, 18);

    /// <summary>
    /// 13 bytes from 6087; slot 312 starts at 6100.
    /// </summary>
    public static string GetString311() => LazyStringTable.cache[311] ?? LazyStringTable.DecodeString(311, 6087, 13);

    /// <summary>
    /// 25 bytes from 6100; slot 313 starts at 6125.
    /// </summary>
    public static string GetString312() => LazyStringTable.cache[312] ?? LazyStringTable.DecodeString(312, 6100, 25);

    /// <summary>
    /// 22 bytes from 6125; slot 314 starts at 6147.
    /// </summary>
    public static string GetString313() => LazyStringTable.cache[313] ?? LazyStringTable.DecodeString(313, 6125, 22);

    /// <summary>
    /// 17 bytes from 6147; slot 315 starts at 6164.
    /// </summary>
    public static string GetString314() => LazyStringTable.cache[314] ?? LazyStringTable.DecodeString(314, 6147, 17);

    /// <summary>
    /// 5 bytes from 6164; slot 316 starts at 6169.
    /// </summary>
    public static string GetString315() => LazyStringTable.cache[315] ?? LazyStringTable.DecodeString(315, 6164, 5);

    /// <summary>
    /// 12 bytes from 6169; slot 317 starts at 6181.
    /// </summary>
    public static string GetString316() => LazyStringTable.cache[316] ?? LazyStringTable.DecodeString(316, 6169, 12);

    /// <summary>
    /// 37 bytes from 6181; slot 318 starts at 6218.
    /// </summary>
    public static string GetString317() => LazyStringTable.cache[317] ?? LazyStringTable.DecodeString(317, 6181, 37);

    /// <summary>
    /// 17 bytes from 6218; slot 319 starts at 6235.
    /// </summary>
    public static string GetString318() => LazyStringTable.cache[318] ?? LazyStringTable.DecodeString(318, 6218, 17);

    /// <summary>
    /// 11 bytes from 6235; slot 320 starts at 6246.
    /// </summary>
    public static string GetString319() => LazyStringTable.cache[319] ?? LazyStringTable.DecodeString(319, 6235, 11);

    /// <summary>
    /// 16 bytes from 6246; slot 321 starts at 6262.
    /// </summary>
    public static string GetString320() => LazyStringTable.cache[320] ?? LazyStringTable.DecodeString(320, 6246, 16);

    /// <summary>
    /// 18 bytes from 6262; slot 322 starts at 6280.
    /// </summary>
    public static string GetString321() => LazyStringTable.cache[321] ?? LazyStringTable.DecodeString(321, 6262, 18);

    /// <summary>
    /// 33 bytes from 6280; slot 323 starts at 6313.
    /// </summary>
    public static string GetString322() => LazyStringTable.cache[322] ?? LazyStringTable.DecodeString(322, 6280, 33);

    /// <summary>
    /// 15 bytes from 6313; slot 324 starts at 6328.
    /// </summary>
    public static string GetString323() => LazyStringTable.cache[323] ?? LazyStringTable.DecodeString(323, 6313, 15);

    /// <summary>
    /// Slots 324 and 325 are 18 bytes each: 6328 + 18 = 6346, and 6346 + 18 = 6364.
    /// </summary>
    public static string GetString324() => LazyStringTable.cache[324] ?? LazyStringTable.DecodeString(324, 6328, 18);

    /// <summary>
    /// Starts at 6346, right after slot 324.
    /// </summary>
    public static string GetString325() => LazyStringTable.cache[325] ?? LazyStringTable.DecodeString(325, 6346, 18);

    /// <summary>
    /// 13 bytes from 6364; slot 327 starts at 6377.
    /// </summary>
    public static string GetString326() => LazyStringTable.cache[326] ?? LazyStringTable.DecodeString(326, 6364, 13);

    /// <summary>
    /// 23 bytes from 6377; slot 328 starts at 6400.
    /// </summary>
    public static string GetString327() => LazyStringTable.cache[327] ?? LazyStringTable.DecodeString(327, 6377, 23);

    /// <summary>
    /// 10 bytes from 6400; slot 329 starts at 6410.
    /// </summary>
    public static string GetString328() => LazyStringTable.cache[328] ?? LazyStringTable.DecodeString(328, 6400, 10);

    /// <summary>
    /// 21 bytes from 6410; slot 330 starts at 6431.
    /// </summary>
    public static string GetString329() => LazyStringTable.cache[329] ?? LazyStringTable.DecodeString(329, 6410, 21);

    /// <summary>
    /// 25 bytes from 6431; slot 331 starts at 6456.
    /// </summary>
    public static string GetString330() => LazyStringTable.cache[330] ?? LazyStringTable.DecodeString(330, 6431, 25);

    /// <summary>
    /// 19 bytes from 6456; slot 332 starts at 6475.
    /// </summary>
    public static string GetString331() => LazyStringTable.cache[331] ?? LazyStringTable.DecodeString(331, 6456, 19);

    /// <summary>
    /// Slots 332 and 333 are 15 bytes each: 6475 + 15 = 6490, and 6490 + 15 = 6505.
    /// </summary>
    public static string GetString332() => LazyStringTable.cache[332] ?? LazyStringTable.DecodeString(332, 6475, 15);

    /// <summary>
    /// Starts at 6490, right after slot 332.
    /// </summary>
    public static string GetString333() => LazyStringTable.cache[333] ?? LazyStringTable.DecodeString(333, 6490, 15);

    /// <summary>
    /// 16 bytes from 6505; slot 335 starts at 6521.
    /// </summary>
    public static string GetString334() => LazyStringTable.cache[334] ?? LazyStringTable.DecodeString(334, 6505, 16);

    /// <summary>
    /// 13 bytes from 6521; slot 336 starts at 6534.
    /// </summary>
    public static string GetString335() => LazyStringTable.cache[335] ?? LazyStringTable.DecodeString(335, 6521, 13);

    /// <summary>
    /// 9 bytes from 6534; slot 337 starts at 6543.
    /// </summary>
    public static string GetString336() => LazyStringTable.cache[336] ?? LazyStringTable.DecodeString(336, 6534, 9);

    /// <summary>
    /// 11 bytes from 6543; slot 338 starts at 6554.
    /// </summary>
    public static string GetString337() => LazyStringTable.cache[337] ?? LazyStringTable.DecodeString(337, 6543, 11);

    /// <summary>
    /// 15 bytes from 6554; slot 339 starts at 6569.
    /// </summary>
    public static string GetString338() => LazyStringTable.cache[338] ?? LazyStringTable.DecodeString(338, 6554, 15);

    /// <summary>
    /// 18 bytes from 6569; slot 340 starts at 6587.
    /// </summary>
    public static string GetString339() => LazyStringTable.cache[339] ?? LazyStringTable.DecodeString(339, 6569, 18);

    /// <summary>
    /// 24 bytes from 6587; slot 341 starts at 6611.
    /// </summary>
    public static string GetString340() => LazyStringTable.cache[340] ?? LazyStringTable.DecodeString(340, 6587, 24);

    /// <summary>
    /// 13 bytes from 6611; slot 342 starts at 6624.
    /// </summary>
    public static string GetString341() => LazyStringTable.cache[341] ?? LazyStringTable.DecodeString(341, 6611, 13);

    /// <summary>
    /// 17 bytes from 6624; slot 343 starts at 6641.
    /// </summary>
    public static string GetString342() => LazyStringTable.cache[342] ?? LazyStringTable.DecodeString(342, 6624, 17);

    /// <summary>
    /// 18 bytes from 6641; slot 344 starts at 6659.
    /// </summary>
    public static string GetString343() => LazyStringTable.cache[343] ?? LazyStringTable.DecodeString(343, 6641, 18);

    /// <summary>
    /// 16 bytes from 6659; slot 345 starts at 6675.
    /// </summary>
    public static string GetString344() => LazyStringTable.cache[344] ?? LazyStringTable.DecodeString(344, 6659, 16);

    /// <summary>
    /// 40 bytes from 6675; slot 346 starts at 6715.
    /// </summary>
    public static string GetString345() => LazyStringTable.cache[345] ?? LazyStringTable.DecodeString(345, 6675, 40);

    /// <summary>
    /// 20 bytes from 6715; slot 347 starts at 6735.
    /// </summary>
    public static string GetString346() => LazyStringTable.cache[346] ?? LazyStringTable.DecodeString(346, 6715, 20);

    /// <summary>
    /// 21 bytes from 6735; slot 348 starts at 6756.
    /// </summary>
    public static string GetString347() => LazyStringTable.cache[347] ?? LazyStringTable.DecodeString(347, 6735, 21);

    /// <summary>
    /// 17 bytes from 6756; slot 349 starts at 6773.
    /// </summary>
    public static string GetString348() => LazyStringTable.cache[348] ?? LazyStringTable.DecodeString(348, 6756, 17);

    /// <summary>
    /// 15 bytes from 6773; slot 350 starts at 6788.
    /// </summary>
    public static string GetString349() => LazyStringTable.cache[349] ?? LazyStringTable.DecodeString(349, 6773, 15);

    /// <summary>
    /// 18 bytes from 6788; slot 351 starts at 6806.
    /// </summary>
    public static string GetString350() => LazyStringTable.cache[350] ?? LazyStringTable.DecodeString(350, 6788, 18);

    /// <summary>
    /// 16 bytes from 6806; slot 352 starts at 6822.
    /// </summary>
    public static string GetString351() => LazyStringTable.cache[351] ?? LazyStringTable.DecodeString(351, 6806, 16);

    /// <summary>
    /// 17 bytes from 6822; slot 353 starts at 6839.
    /// </summary>
    public static string GetString352() => LazyStringTable.cache[352] ?? LazyStringTable.DecodeString(352, 6822, 17);

    /// <summary>
    /// 32 bytes from 6839; slot 354 starts at 6871.
    /// </summary>
    public static string GetString353() => LazyStringTable.cache[353] ?? LazyStringTable.DecodeString(353, 6839, 32);

    /// <summary>
    /// 33 bytes from 6871; slot 355 starts at 6904.
    /// </summary>
    public static string GetString354() => LazyStringTable.cache[354] ?? LazyStringTable.DecodeString(354, 6871, 33);

    /// <summary>
    /// 22 bytes from 6904; slot 356 starts at 6926.
    /// </summary>
    public static string GetString355() => LazyStringTable.cache[355] ?? LazyStringTable.DecodeString(355, 6904, 22);

    /// <summary>
    /// 8 bytes from 6926; slot 357 starts at 6934.
    /// </summary>
    public static string GetString356() => LazyStringTable.cache[356] ?? LazyStringTable.DecodeString(356, 6926, 8);

    /// <summary>
    /// 13 bytes from 6934; slot 358 starts at 6947.
    /// </summary>
    public static string GetString357() => LazyStringTable.cache[357] ?? LazyStringTable.DecodeString(357, 6934, 13);

    /// <summary>
    /// 4 bytes from 6947; slot 359 starts at 6951.
    /// </summary>
    public static string GetString358() => LazyStringTable.cache[358] ?? LazyStringTable.DecodeString(358, 6947, 4);

    /// <summary>
    /// 7 bytes from 6951; slot 360 starts at 6958.
    /// </summary>
    public static string GetString359() => LazyStringTable.cache[359] ?? LazyStringTable.DecodeString(359, 6951, 7);

    /// <summary>
    /// 10 bytes from 6958; slot 361 starts at 6968.
    /// </summary>
    public static string GetString360() => LazyStringTable.cache[360] ?? LazyStringTable.DecodeString(360, 6958, 10);

    /// <summary>
    /// 14 bytes from 6968; slot 362 starts at 6982.
    /// </summary>
    public static string GetString361() => LazyStringTable.cache[361] ?? LazyStringTable.DecodeString(361, 6968, 14);

    /// <summary>
    /// 7 bytes from 6982; slot 363 starts at 6989.
    /// </summary>
    public static string GetString362() => LazyStringTable.cache[362] ?? LazyStringTable.DecodeString(362, 6982, 7);

    /// <summary>
    /// 16 bytes from 6989; slot 364 starts at 7005.
    /// </summary>
    public static string GetString363() => LazyStringTable.cache[363] ?? LazyStringTable.DecodeString(363, 6989, 16);

    /// <summary>
    /// 14 bytes from 7005; slot 365 starts at 7019.
    /// </summary>
    public static string GetString364() => LazyStringTable.cache[364] ?? LazyStringTable.DecodeString(364, 7005, 14);

    /// <summary>
    /// 13 bytes from 7019; slot 366 starts at 7032.
    /// </summary>
    public static string GetString365() => LazyStringTable.cache[365] ?? LazyStringTable.DecodeString(365, 7019, 13);

    /// <summary>
    /// 9 bytes from 7032; slot 367 starts at 7041.
    /// </summary>
    public static string GetString366() => LazyStringTable.cache[366] ?? LazyStringTable.DecodeString(366, 7032, 9);

    /// <summary>
    /// 22 bytes from 7041; slot 368 starts at 7063.
    /// </summary>
    public static string GetString367() => LazyStringTable.cache[367] ?? LazyStringTable.DecodeString(367, 7041, 22);

    /// <summary>
    /// 10 bytes from 7063; slot 369 starts at 7073.
    /// </summary>
    public static string GetString368() => LazyStringTable.cache[368] ?? LazyStringTable.DecodeString(368, 7063, 10);

    /// <summary>
    /// 15 bytes from 7073; slot 370 starts at 7088.
    /// </summary>
    public static string GetString369() => LazyStringTable.cache[369] ?? LazyStringTable.DecodeString(369, 7073, 15);

    /// <summary>
    /// 10 bytes from 7088; slot 371 starts at 7098.
    /// </summary>
    public static string GetString370() => LazyStringTable.cache[370] ?? LazyStringTable.DecodeString(370, 7088, 10);

    /// <summary>
    /// 13 bytes from 7098; slot 372 starts at 7111.
    /// </summary>
    public static string GetString371() => LazyStringTable.cache[371] ?? LazyStringTable.DecodeString(371, 7098, 13);

    /// <summary>
    /// 14 bytes from 7111; slot 373 starts at 7125.
    /// </summary>
    public static string GetString372() => LazyStringTable.cache[372] ?? LazyStringTable.DecodeString(372, 7111, 14);

    /// <summary>
    /// 34 bytes from 7125; slot 374 starts at 7159.
    /// </summary>
    public static string GetString373() => LazyStringTable.cache[373] ?? LazyStringTable.DecodeString(373, 7125, 34);

    /// <summary>
    /// 14 bytes from 7159; slot 375 starts at 7173.
    /// </summary>
    public static string GetString374() => LazyStringTable.cache[374] ?? LazyStringTable.DecodeString(374, 7159, 14);

    /// <summary>
    /// 17 bytes from 7173; slot 376 starts at 7190.
    /// </summary>
    public static string GetString375() => LazyStringTable.cache[375] ?? LazyStringTable.DecodeString(375, 7173, 17);

    /// <summary>
    /// 11 bytes from 7190; slot 377 starts at 7201.
    /// </summary>
    public static string GetString376() => LazyStringTable.cache[376] ?? LazyStringTable.DecodeString(376, 7190, 11);

    /// <summary>
    /// 27 bytes from 7201; slot 378 starts at 7228.
    /// </summary>
    public static string GetString377() => LazyStringTable.cache[377] ?? LazyStringTable.DecodeString(377, 7201, 27);

    /// <summary>
    /// 10 bytes from 7228; slot 379 starts at 7238.
    /// </summary>
    public static string GetString378() => LazyStringTable.cache[378] ?? LazyStringTable.DecodeString(378, 7228, 10);

    /// <summary>
    /// 12 bytes from 7238; slot 380 starts at 7250.
    /// </summary>
    public static string GetString379() => LazyStringTable.cache[379] ?? LazyStringTable.DecodeString(379, 7238, 12);

    /// <summary>
    /// 8 bytes from 7250; slot 381 starts at 7258.
    /// </summary>
    public static string GetString380() => LazyStringTable.cache[380] ?? LazyStringTable.DecodeString(380, 7250, 8);

    /// <summary>
    /// 6 bytes from 7258; slot 382 starts at 7264.
    /// </summary>
    public static string GetString381() => LazyStringTable.cache[381] ?? LazyStringTable.DecodeString(381, 7258, 6);

    /// <summary>
    /// 9 bytes from 7264; slot 383 starts at 7273.
    /// </summary>
    public static string GetString382() => LazyStringTable.cache[382] ?? LazyStringTable.DecodeString(382, 7264, 9);

    /// <summary>
    /// 13 bytes from 7273; slot 384 starts at 7286.
    /// </summary>
    public static string GetString383() => LazyStringTable.cache[383] ?? LazyStringTable.DecodeString(383, 7273, 13);

    /// <summary>
    /// 23 bytes from 7286; slot 385 starts at 7309.
    /// </summary>
    public static string GetString384() => LazyStringTable.cache[384] ?? LazyStringTable.DecodeString(384, 7286, 23);

    /// <summary>
    /// 17 bytes from 7309; slot 386 starts at 7326.
    /// </summary>
    public static string GetString385() => LazyStringTable.cache[385] ?? LazyStringTable.DecodeString(385, 7309, 17);

    /// <summary>
    /// 11 bytes from 7326; slot 387 starts at 7337.
    /// </summary>
    public static string GetString386() => LazyStringTable.cache[386] ?? LazyStringTable.DecodeString(386, 7326, 11);

    /// <summary>
    /// Slots 387 and 388 are 15 bytes each: 7337 + 15 = 7352, and 7352 + 15 = 7367.
    /// </summary>
    public static string GetString387() => LazyStringTable.cache[387] ?? LazyStringTable.DecodeString(387, 7337, 15);

    /// <summary>
    /// Starts at 7352, right after slot 387.
    /// </summary>
    public static string GetString388() => LazyStringTable.cache[388] ?? LazyStringTable.DecodeString(388, 7352, 15);

    /// <summary>
    /// 17 bytes from 7367; slot 390 starts at 7384.
    /// </summary>
    public static string GetString389() => LazyStringTable.cache[389] ?? LazyStringTable.DecodeString(389, 7367, 17);

    /// <summary>
    /// 6 bytes from 7384; slot 391 starts at 7390.
    /// </summary>
    public static string GetString390() => LazyStringTable.cache[390] ?? LazyStringTable.DecodeString(390, 7384, 6);

    /// <summary>
    /// 39 bytes from 7390; slot 392 starts at 7429.
    /// </summary>
    public static string GetString391() => LazyStringTable.cache[391] ?? LazyStringTable.DecodeString(391, 7390, 39);

    /// <summary>
    /// 18 bytes from 7429; slot 393 starts at 7447.
    /// </summary>
    public static string GetString392() => LazyStringTable.cache[392] ?? LazyStringTable.DecodeString(392, 7429, 18);

    /// <summary>
    /// 19 bytes from 7447; slot 394 starts at 7466.
    /// </summary>
    public static string GetString393() => LazyStringTable.cache[393] ?? LazyStringTable.DecodeString(393, 7447, 19);

    /// <summary>
    /// 15 bytes from 7466, ending before the 3-byte slot 395 at 7481.
    /// </summary>
    public static string GetString394() => LazyStringTable.cache[394] ?? LazyStringTable.DecodeString(394, 7466, 15);

    /// <summary>
    /// 3 bytes at 7481. Slot 396 starts at 7484.
    /// </summary>
    public static string GetString395() => LazyStringTable.cache[395] ?? LazyStringTable.DecodeString(395, 7481, 3);

    /// <summary>
    /// Because the spans neither overlap nor leave gaps, calling every getter once fills all 452
    /// slots and decodes each of bytes 0 to 8417 exactly once. 17 bytes from 7484; slot 397 starts
    /// at 7501.
    /// </summary>
    public static string GetString396() => LazyStringTable.cache[396] ?? LazyStringTable.DecodeString(396, 7484, 17);

    /// <summary>
    /// 4 bytes from 7501; slot 398 starts at 7505.
    /// </summary>
    public static string GetString397() => LazyStringTable.cache[397] ?? LazyStringTable.DecodeString(397, 7501, 4);

    /// <summary>
    /// 17 bytes from 7505; slot 399 starts at 7522.
    /// </summary>
    public static string GetString398() => LazyStringTable.cache[398] ?? LazyStringTable.DecodeString(398, 7505, 17);

    /// <summary>
    /// 18 bytes from 7522; slot 400 starts at 7540.
    /// </summary>
    public static string GetString399() => LazyStringTable.cache[399] ?? LazyStringTable.DecodeString(399, 7522, 18);

    /// <summary>
    /// 26 bytes from 7540; slot 401 starts at 7566.
    /// </summary>
    public static string GetString400() => LazyStringTable.cache[400] ?? LazyStringTable.DecodeString(400, 7540, 26);

    /// <summary>
    /// 20 bytes from 7566; slot 402 starts at 7586.
    /// </summary>
    public static string GetString401() => LazyStringTable.cache[401] ?? LazyStringTable.DecodeString(401, 7566, 20);

    /// <summary>
    /// 15 bytes from 7586; slot 403 starts at 7601.
    /// </summary>
    public static string GetString402() => LazyStringTable.cache[402] ?? LazyStringTable.DecodeString(402, 7586, 15);

    /// <summary>
    /// 19 bytes from 7601; slot 404 starts at 7620.
    /// </summary>
    public static string GetString403() => LazyStringTable.cache[403] ?? LazyStringTable.DecodeString(403, 7601, 19);

    /// <summary>
    /// 18 bytes from 7620; slot 405 starts at 7638.
    /// </summary>
    public static string GetString404() => LazyStringTable.cache[404] ?? LazyStringTable.DecodeString(404, 7620, 18);

    /// <summary>
    /// 15 bytes from 7638; slot 406 starts at 7653.
    /// </summary>
    public static string GetString405() => LazyStringTable.cache[405] ?? LazyStringTable.DecodeString(405, 7638, 15);

    /// <summary>
    /// 14 bytes from 7653; slot 407 starts at 7667.
    /// </summary>
    public static string GetString406() => LazyStringTable.cache[406] ?? LazyStringTable.DecodeString(406, 7653, 14);

    /// <summary>
    /// 13 bytes from 7667; slot 408 starts at 7680.
    /// </summary>
    public static string GetString407() => LazyStringTable.cache[407] ?? LazyStringTable.DecodeString(407, 7667, 13);

    /// <summary>
    /// 17 bytes from 7680; slot 409 starts at 7697.
    /// </summary>
    public static string GetString408() => LazyStringTable.cache[408] ?? LazyStringTable.DecodeString(408, 7680, 17);

    /// <summary>
    /// 13 bytes from 7697; slot 410 starts at 7710.
    /// </summary>
    public static string GetString409() => LazyStringTable.cache[409] ?? LazyStringTable.DecodeString(409, 7697, 13);

    /// <summary>
    /// 27 bytes from 7710; slot 411 starts at 7737.
    /// </summary>
    public static string GetString410() => LazyStringTable.cache[410] ?? LazyStringTable.DecodeString(410, 7710, 27);

    /// <summary>
    /// 8 bytes from 7737; slot 412 starts at 7745.
    /// </summary>
    public static string GetString411() => LazyStringTable.cache[411] ?? LazyStringTable.DecodeString(411, 7737, 8);

    /// <summary>
    /// 9 bytes from 7745; slot 413 starts at 7754.
    /// </summary>
    public static string GetString412() => LazyStringTable.cache[412] ?? LazyStringTable.DecodeString(412, 7745, 9);

    /// <summary>
    /// 24 bytes from 7754; slot 414 starts at 7778.
    /// </summary>
    public static string GetString413() => LazyStringTable.cache[413] ?? LazyStringTable.DecodeString(413, 7754, 24);

    /// <summary>
    /// 18 bytes from 7778; slot 415 starts at 7796.
    /// </summary>
    public static string GetString414() => LazyStringTable.cache[414] ?? LazyStringTable.DecodeString(414, 7778, 18);

    /// <summary>
    /// Slots 415 and 416 are 12 bytes each: 7796 + 12 = 7808, and 7808 + 12 = 7820.
    /// </summary>
    public static string GetString415() => LazyStringTable.cache[415] ?? LazyStringTable.DecodeString(415, 7796, 12);

    /// <summary>
    /// Starts at 7808, right after slot 415.
    /// </summary>
    public static string GetString416() => LazyStringTable.cache[416] ?? LazyStringTable.DecodeString(416, 7808, 12);

    /// <summary>
    /// 14 bytes from 7820; slot 418 starts at 7834.
    /// </summary>
    public static string GetString417() => LazyStringTable.cache[417] ?? LazyStringTable.DecodeString(417, 7820, 14);

    /// <summary>
    /// 20 bytes from 7834; slot 419 starts at 7854.
    /// </summary>
    public static string GetString418() => LazyStringTable.cache[418] ?? LazyStringTable.DecodeString(418, 7834, 20);

    /// <summary>
    /// 26 bytes from 7854; slot 420 starts at 7880.
    /// </summary>
    public static string GetString419() => LazyStringTable.cache[419] ?? LazyStringTable.DecodeString(419, 7854, 26);

    /// <summary>
    /// 24 bytes from 7880; slot 421 starts at 7904.
    /// </summary>
    public static string GetString420() => LazyStringTable.cache[420] ?? LazyStringTable.DecodeString(420, 7880, 24);

    /// <summary>
    /// 8 bytes from 7904; slot 422 starts at 7912.
    /// </summary>
    public static string GetString421() => LazyStringTable.cache[421] ?? LazyStringTable.DecodeString(421, 7904, 8);

    /// <summary>
    /// 24 bytes from 7912; slot 423 starts at 7936.
    /// </summary>
    public static string GetString422() => LazyStringTable.cache[422] ?? LazyStringTable.DecodeString(422, 7912, 24);

    /// <summary>
    /// 14 bytes from 7936; slot 424 starts at 7950.
    /// </summary>
    public static string GetString423() => LazyStringTable.cache[423] ?? LazyStringTable.DecodeString(423, 7936, 14);

    /// <summary>
    /// 25 bytes from 7950; slot 425 starts at 7975.
    /// </summary>
    public static string GetString424() => LazyStringTable.cache[424] ?? LazyStringTable.DecodeString(424, 7950, 25);

    /// <summary>
    /// 10 bytes from 7975, ending before the 50-byte slot 426 at 7985.
    /// </summary>
    public static string GetString425() => LazyStringTable.cache[425] ?? LazyStringTable.DecodeString(425, 7975, 10);

    /// <summary>
    /// Slots 426 and 427 are 50 bytes each, at 7985 and 8035. 8035 + 50 = 8085, slot 428's offset.
    /// </summary>
    public static string GetString426() => LazyStringTable.cache[426] ?? LazyStringTable.DecodeString(426, 7985, 50);

    /// <summary>
    /// Second 50-byte slot, covering 8035 to 8084.
    /// </summary>
    public static string GetString427() => LazyStringTable.cache[427] ?? LazyStringTable.DecodeString(427, 8035, 50);

    /// <summary>
    /// 11 bytes from 8085; slot 429 starts at 8096.
    /// </summary>
    public static string GetString428() => LazyStringTable.cache[428] ?? LazyStringTable.DecodeString(428, 8085, 11);

    /// <summary>
    /// 14 bytes from 8096; slot 430 starts at 8110.
    /// </summary>
    public static string GetString429() => LazyStringTable.cache[429] ?? LazyStringTable.DecodeString(429, 8096, 14);

    /// <summary>
    /// 40 bytes from 8110; slot 431 starts at 8150. No later span is longer.
    /// </summary>
    public static string GetString430() => LazyStringTable.cache[430] ?? LazyStringTable.DecodeString(430, 8110, 40);

    /// <summary>
    /// Slots 431 and 432 are 8 bytes each: 8150 + 8 = 8158, and 8158 + 8 = 8166.
    /// </summary>
    public static string GetString431() => LazyStringTable.cache[431] ?? LazyStringTable.DecodeString(431, 8150, 8);

    /// <summary>
    /// Starts at 8158, right after slot 431.
    /// </summary>
    public static string GetString432() => LazyStringTable.cache[432] ?? LazyStringTable.DecodeString(432, 8158, 8);

    /// <summary>
    /// 14 bytes from 8166; slot 434 starts at 8180.
    /// </summary>
    public static string GetString433() => LazyStringTable.cache[433] ?? LazyStringTable.DecodeString(433, 8166, 14);

    /// <summary>
    /// 16 bytes from 8180; slot 435 starts at 8196.
    /// </summary>
    public static string GetString434() => LazyStringTable.cache[434] ?? LazyStringTable.DecodeString(434, 8180, 16);

    /// <summary>
    /// 12 bytes from 8196; slot 436 starts at 8208.
    /// </summary>
    public static string GetString435() => LazyStringTable.cache[435] ?? LazyStringTable.DecodeString(435, 8196, 12);

    /// <summary>
    /// 8 bytes from 8208; slot 437 starts at 8216.
    /// </summary>
    public static string GetString436() => LazyStringTable.cache[436] ?? LazyStringTable.DecodeString(436, 8208, 8);

    /// <summary>
    /// 11 bytes from 8216; slot 438 starts at 8227.
    /// </summary>
    public static string GetString437() => LazyStringTable.cache[437] ?? LazyStringTable.DecodeString(437, 8216, 11);

    /// <summary>
    /// Slots 438 and 439 are 19 bytes each: 8227 + 19 = 8246, and 8246 + 19 = 8265.
    /// </summary>
    public static string GetString438() => LazyStringTable.cache[438] ?? LazyStringTable.DecodeString(438, 8227, 19);

    /// <summary>
    /// Starts at 8246, right after slot 438.
    /// </summary>
    public static string GetString439() => LazyStringTable.cache[439] ?? LazyStringTable.DecodeString(439, 8246, 19);

    /// <summary>
    /// 5 bytes from 8265; slot 441 starts at 8270.
    /// </summary>
    public static string GetString440() => LazyStringTable.cache[440] ?? LazyStringTable.DecodeString(440, 8265, 5);

    /// <summary>
    /// 15 bytes from 8270; slot 442 starts at 8285.
    /// </summary>
    public static string GetString441() => LazyStringTable.cache[441] ?? LazyStringTable.DecodeString(441, 8270, 15);

    /// <summary>
    /// 7 bytes from 8285; slot 443 starts at 8292.
    /// </summary>
    public static string GetString442() => LazyStringTable.cache[442] ?? LazyStringTable.DecodeString(442, 8285, 7);

    /// <summary>
    /// 12 bytes from 8292; slot 444 starts at 8304.
    /// </summary>
    public static string GetString443() => LazyStringTable.cache[443] ?? LazyStringTable.DecodeString(443, 8292, 12);

    /// <summary>
    /// 16 bytes from 8304; slot 445 starts at 8320.
    /// </summary>
    public static string GetString444() => LazyStringTable.cache[444] ?? LazyStringTable.DecodeString(444, 8304, 16);

    /// <summary>
    /// 22 bytes from 8320; slot 446 starts at 8342.
    /// </summary>
    public static string GetString445() => LazyStringTable.cache[445] ?? LazyStringTable.DecodeString(445, 8320, 22);

    /// <summary>
    /// 19 bytes from 8342; slot 447 starts at 8361.
    /// </summary>
    public static string GetString446() => LazyStringTable.cache[446] ?? LazyStringTable.DecodeString(446, 8342, 19);

    /// <summary>
    /// 14 bytes from 8361; slot 448 starts at 8375.
    /// </summary>
    public static string GetString447() => LazyStringTable.cache[447] ?? LazyStringTable.DecodeString(447, 8361, 14);

    /// <summary>
    /// 15 bytes from 8375; slot 449 starts at 8390.
    /// </summary>
    public static string GetString448() => LazyStringTable.cache[448] ?? LazyStringTable.DecodeString(448, 8375, 15);

    /// <summary>
    /// 10 bytes from 8390, ending at 8400, where the two 9-byte slots 450 and 451 begin.
    /// </summary>
    public static string GetString449() => LazyStringTable.cache[449] ?? LazyStringTable.DecodeString(449, 8390, 10);

    /// <summary>
    /// Slots 450 and 451 are 9 bytes each: 8400 + 9 = 8409.
    /// </summary>
    public static string GetString450() => LazyStringTable.cache[450] ?? LazyStringTable.DecodeString(450, 8400, 9);

    /// <summary>
    /// Last entry and the highest cache index. The cache needs 452 elements (0 to 451), and
    /// EncodedData needs at least 8409 + 9 = 8418 bytes. A new snippet would take slot 452 at
    /// offset 8418. That needs both a larger cache and more bytes appended to EncodedData.
    /// </summary>
    public static string GetString451() => LazyStringTable.cache[451] ?? LazyStringTable.DecodeString(451, 8409, 9);
  }
}
