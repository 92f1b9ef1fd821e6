/*
 * Serves a fixed set of 452 strings, numbered 0 to 451. Each string is stored as a slice of one
 * shared UTF-8 byte array and decoded only when it is first requested. Every getter checks its own
 * CachedStrings slot with ?? and, only when that slot is null, calls DecodeAndCache with its
 * index, byte offset and byte length. DecodeAndCache stores the result back into the slot, so
 * later calls skip decoding. Both static fields must be assigned before any getter runs. The
 * slices sit back to back, so each offset equals the previous offset plus the previous length.
 */
using System;

namespace Localization {

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
    internal partial class StringTable {
        /// <summary>
        /// Holds the encoded bytes of every string end to end, with no separators or terminators,
        /// so the offset and length pairs in the getters are the only record of where one string
        /// stops and the next begins. The last slice, GetString451 at offset 7857 with length 2,
        /// ends at byte 7858, so the array must hold at least 7859 bytes. A shorter array makes the
        /// later getters throw ArgumentOutOfRangeException from the decoder. Replacing the array
        /// after some strings are cached leaves those cached strings unchanged.
        /// </summary>
        internal static byte[] Utf8Bytes;
        /// <summary>
        /// One slot per getter index, where null means the entry has not been decoded yet and any
        /// non-null value is returned as it stands. Indices run from 0 to 451, so the array needs
        /// at least 452 elements. A shorter array throws IndexOutOfRangeException in the first
        /// getter whose index lies past its end. If this field itself is null, every getter throws
        /// NullReferenceException at its ?? check, before any decoding happens. Setting a slot back
        /// to null makes the next call decode that entry again.
        /// </summary>
        internal static String[] CachedStrings;
    
        /// <summary>
        /// Shared slow path for every getter. It decodes length bytes starting at offset, writes
        /// the result into CachedStrings[index] and returns that same string. On a first call the
        /// getter's ?? expression therefore yields this return value, and on later calls it yields
        /// the stored slot. The index passed in must match the getter's own slot, or one getter
        /// would fill another getter's cache while its own slot stayed null. No argument is
        /// validated here; the decoder and the array indexer raise any errors.
        /// </summary>
        private static String DecodeAndCache(int index, int offset, int length) {
            // Length counts bytes, not characters. A character outside ASCII takes two to four
            // bytes in UTF-8, so the decoded string can be shorter than length. Encoding.UTF8 uses
            // a replacement fallback, so byte runs that are not valid UTF-8 become U+FFFD
            // characters instead of raising an exception. A length of 0 yields an empty string. A
            // negative offset or length, or an offset plus length past the end of Utf8Bytes,
            // throws ArgumentOutOfRangeException.
            String value = System.Text.Encoding.UTF8.GetString(Utf8Bytes, offset, length);
            // The slot is written only after decoding returns, so a decode that throws leaves the
            // slot null and the next call tries again. Nothing here takes a lock. Two threads that
            // both find the same slot null can both decode and both write here; each receives an
            // equal string, and the later write is the one that stays.
            CachedStrings[index] = value;
            // Returns the local it just decoded rather than reading the slot again, so this call's
            // own result comes back even if another thread overwrote the slot in between.
            return value;
        }
        /// <summary>
        /// The first slice starts at byte 0 and its 13 bytes cover offsets 0 through 12. A first
        /// call finds CachedStrings[0] null, decodes bytes 0 to 12 and stores the result. A second
        /// call returns the stored string without reading Utf8Bytes at all.
        /// </summary>
        public static String GetString0() => CachedStrings[0] ?? DecodeAndCache(0, 0, 13);
        /// <summary>
        /// Offset 13 is 0 plus GetString0's length of 13, so this slice starts directly after the
        /// previous one. Its single byte decodes to one character only when that byte is ASCII; any
        /// other lone byte is an incomplete UTF-8 sequence and becomes U+FFFD.
        /// </summary>
        public static String GetString1() => CachedStrings[1] ?? DecodeAndCache(1, 13, 1);
        /// <summary>
        /// Offset 14 is 13 plus 1. The 53 bytes run from 14 to 66, which is why GetString3 begins
        /// at 67.
        /// </summary>
        public static String GetString2() => CachedStrings[2] ?? DecodeAndCache(2, 14, 53);
        public static String GetString3() => CachedStrings[3] ?? DecodeAndCache(3, 67, 9);
        /// <summary>
        /// Offset 76 is GetString3's 67 plus its 9 bytes. Every getter follows this chain, so
        /// changing one length would shift every later offset by the same amount. Without that
        /// shift, slices would overlap or leave gaps.
        /// </summary>
        public static String GetString4() => CachedStrings[4] ?? DecodeAndCache(4, 76, 12);
        public static String GetString5() => CachedStrings[5] ?? DecodeAndCache(5, 88, 13);
        public static String GetString6() => CachedStrings[6] ?? DecodeAndCache(6, 101, 9);
        /// <summary>
        /// Although the class is internal, these getters are declared public. Their reach is still
        /// limited to the assembly, because a member cannot be more visible than its containing
        /// type.
        /// </summary>
        public static String GetString7() => CachedStrings[7] ?? DecodeAndCache(7, 110, 17);
        public static String GetString8() => CachedStrings[8] ?? DecodeAndCache(8, 127, 24);
        public static String GetString9() => CachedStrings[9] ?? DecodeAndCache(9, 151, 11);
        /// <summary>
        /// Offset 162 is 151 plus GetString9's 11 bytes. This 6-byte slice ends at 167, so
        /// GetString11 starts at 168.
        /// </summary>
        public static String GetString10() => CachedStrings[10] ?? DecodeAndCache(10, 162, 6);
        /// <summary>
        /// The 54 bytes span 168 to 221, and GetString12 picks up at 222. A slice this long may
        /// still decode to fewer than 54 characters if it contains multi-byte characters.
        /// </summary>
        public static String GetString11() => CachedStrings[11] ?? DecodeAndCache(11, 168, 54);
        public static String GetString12() => CachedStrings[12] ?? DecodeAndCache(12, 222, 5);
        public static String GetString13() => CachedStrings[13] ?? DecodeAndCache(13, 227, 6);
        public static String GetString14() => CachedStrings[14] ?? DecodeAndCache(14, 233, 23);
        public static String GetString15() => CachedStrings[15] ?? DecodeAndCache(15, 256, 6);
        public static String GetString16() => CachedStrings[16] ?? DecodeAndCache(16, 262, 6);
        public static String GetString17() => CachedStrings[17] ?? DecodeAndCache(17, 268, 12);
        public static String GetString18() => CachedStrings[18] ?? DecodeAndCache(18, 280, 6);
        /// <summary>
        /// Offset 286 is 280 plus GetString18's 6 bytes, and the 3-byte slice runs to 288. A
        /// three-byte slice can hold up to three ASCII characters or a single three-byte UTF-8
        /// character.
        /// </summary>
        public static String GetString19() => CachedStrings[19] ?? DecodeAndCache(19, 286, 3);
        public static String GetString20() => CachedStrings[20] ?? DecodeAndCache(20, 289, 20);
        public static String GetString21() => CachedStrings[21] ?? DecodeAndCache(21, 309, 11);
        public static String GetString22() => CachedStrings[22] ?? DecodeAndCache(22, 320, 6);
        public static String GetString23() => CachedStrings[23] ?? DecodeAndCache(23, 326, 11);
        public static String GetString24() => CachedStrings[24] ?? DecodeAndCache(24, 337, 29);
        public static String GetString25() => CachedStrings[25] ?? DecodeAndCache(25, 366, 3);
        /// <summary>
        /// One of the longer slices: 95 bytes from 369, which is 366 plus 3, through 463.
        /// GetString27 resumes at 464. The whole slice is decoded on this entry's first call, even
        /// if the caller uses only part of it.
        /// </summary>
        public static String GetString26() => CachedStrings[26] ?? DecodeAndCache(26, 369, 95);
        public static String GetString27() => CachedStrings[27] ?? DecodeAndCache(27, 464, 40);
        public static String GetString28() => CachedStrings[28] ?? DecodeAndCache(28, 504, 9);
        public static String GetString29() => CachedStrings[29] ?? DecodeAndCache(29, 513, 12);
        public static String GetString30() => CachedStrings[30] ?? DecodeAndCache(30, 525, 15);
        /// <summary>
        /// Offset 540 is 525 plus 15. The 90 bytes end at 629, so GetString32 starts at 630.
        /// </summary>
        public static String GetString31() => CachedStrings[31] ?? DecodeAndCache(31, 540, 90);
        public static String GetString32() => CachedStrings[32] ?? DecodeAndCache(32, 630, 15);
        public static String GetString33() => CachedStrings[33] ?? DecodeAndCache(33, 645, 10);
        public static String GetString34() => CachedStrings[34] ?? DecodeAndCache(34, 655, 7);
        public static String GetString35() => CachedStrings[35] ?? DecodeAndCache(35, 662, 18);
        public static String GetString36() => CachedStrings[36] ?? DecodeAndCache(36, 680, 17);
        /// <summary>
        /// Each getter checks only its own slot, so decoding this entry does nothing to
        /// CachedStrings[36] or [38]. Each entry is decoded independently the first time it is
        /// asked for.
        /// </summary>
        public static String GetString37() => CachedStrings[37] ?? DecodeAndCache(37, 697, 30);
        public static String GetString38() => CachedStrings[38] ?? DecodeAndCache(38, 727, 46);
        public static String GetString39() => CachedStrings[39] ?? DecodeAndCache(39, 773, 4);
        public static String GetString40() => CachedStrings[40] ?? DecodeAndCache(40, 777, 5);
        public static String GetString41() => CachedStrings[41] ?? DecodeAndCache(41, 782, 5);
        public static String GetString42() => CachedStrings[42] ?? DecodeAndCache(42, 787, 31);
        /// <summary>
        /// Zero-length slice at offset 818, which is 787 plus GetString42's 31. The decoder returns
        /// an empty string here. Because that string is not null, the ?? check sees it as cached
        /// from the second call on.
        /// </summary>
        public static String GetString43() => CachedStrings[43] ?? DecodeAndCache(43, 818, 0);
        /// <summary>
        /// Starts at 818, the same offset as GetString43, because a zero-length slice uses up no
        /// bytes. The 21 bytes run from 818 to 838, and GetString45 begins at 839.
        /// </summary>
        public static String GetString44() => CachedStrings[44] ?? DecodeAndCache(44, 818, 21);
        public static String GetString45() => CachedStrings[45] ?? DecodeAndCache(45, 839, 10);
        public static String GetString46() => CachedStrings[46] ?? DecodeAndCache(46, 849, 12);
        public static String GetString47() => CachedStrings[47] ?? DecodeAndCache(47, 861, 34);
        public static String GetString48() => CachedStrings[48] ?? DecodeAndCache(48, 895, 34);
        public static String GetString49() => CachedStrings[49] ?? DecodeAndCache(49, 929, 26);
        /// <summary>
        /// Offset 955 is 929 plus 26. The 24 bytes end at 978, matching GetString51's start at 979.
        /// </summary>
        public static String GetString50() => CachedStrings[50] ?? DecodeAndCache(50, 955, 24);
        public static String GetString51() => CachedStrings[51] ?? DecodeAndCache(51, 979, 8);
        public static String GetString52() => CachedStrings[52] ?? DecodeAndCache(52, 987, 25);
        public static String GetString53() => CachedStrings[53] ?? DecodeAndCache(53, 1012, 27);
        /// <summary>
        /// Offset 1039 is 1012 plus 27. The two bytes at 1039 and 1040 decode to two ASCII
        /// characters or to one two-byte UTF-8 character.
        /// </summary>
        public static String GetString54() => CachedStrings[54] ?? DecodeAndCache(54, 1039, 2);
        /// <summary>
        /// First of four consecutive one-byte slices at 1041, 1042, 1043 and 1044. Each offset is
        /// the previous one plus 1, and GetString59 resumes at 1045.
        /// </summary>
        public static String GetString55() => CachedStrings[55] ?? DecodeAndCache(55, 1041, 1);
        public static String GetString56() => CachedStrings[56] ?? DecodeAndCache(56, 1042, 1);
        public static String GetString57() => CachedStrings[57] ?? DecodeAndCache(57, 1043, 1);
        public static String GetString58() => CachedStrings[58] ?? DecodeAndCache(58, 1044, 1);
        /// <summary>
        /// Offset 1045 follows the one-byte run. The 29 bytes end at 1073, so GetString60 starts at
        /// 1074.
        /// </summary>
        public static String GetString59() => CachedStrings[59] ?? DecodeAndCache(59, 1045, 29);
        public static String GetString60() => CachedStrings[60] ?? DecodeAndCache(60, 1074, 20);
        public static String GetString61() => CachedStrings[61] ?? DecodeAndCache(61, 1094, 1);
        public static String GetString62() => CachedStrings[62] ?? DecodeAndCache(62, 1095, 29);
        public static String GetString63() => CachedStrings[63] ?? DecodeAndCache(63, 1124, 28);
        /// <summary>
        /// The 44 bytes run from 1152 to 1195, and GetString65 begins at 1196, which is 1152 plus
        /// 44.
        /// </summary>
        public static String GetString64() => CachedStrings[64] ?? DecodeAndCache(64, 1152, 44);
        public static String GetString65() => CachedStrings[65] ?? DecodeAndCache(65, 1196, 4);
        public static String GetString66() => CachedStrings[66] ?? DecodeAndCache(66, 1200, 5);
        public static String GetString67() => CachedStrings[67] ?? DecodeAndCache(67, 1205, 22);
        public static String GetString68() => CachedStrings[68] ?? DecodeAndCache(68, 1227, 18);
        public static String GetString69() => CachedStrings[69] ?? DecodeAndCache(69, 1245, 38);
        /// <summary>
        /// Offset 1283 is 1245 plus GetString69's 38. This entry and GetString71 are both two bytes
        /// long, at 1283 and 1285.
        /// </summary>
        public static String GetString70() => CachedStrings[70] ?? DecodeAndCache(70, 1283, 2);
        public static String GetString71() => CachedStrings[71] ?? DecodeAndCache(71, 1285, 2);
        public static String GetString72() => CachedStrings[72] ?? DecodeAndCache(72, 1287, 25);
        public static String GetString73() => CachedStrings[73] ?? DecodeAndCache(73, 1312, 27);
        public static String GetString74() => CachedStrings[74] ?? DecodeAndCache(74, 1339, 26);
        public static String GetString75() => CachedStrings[75] ?? DecodeAndCache(75, 1365, 23);
        public static String GetString76() => CachedStrings[76] ?? DecodeAndCache(76, 1388, 27);
        public static String GetString77() => CachedStrings[77] ?? DecodeAndCache(77, 1415, 26);
        public static String GetString78() => CachedStrings[78] ?? DecodeAndCache(78, 1441, 26);
        public static String GetString79() => CachedStrings[79] ?? DecodeAndCache(79, 1467, 25);
        public static String GetString80() => CachedStrings[80] ?? DecodeAndCache(80, 1492, 21);
        /// <summary>
        /// Offset 1513 is 1492 plus 21. The 33 bytes end at 1545, and GetString82 starts at 1546.
        /// </summary>
        public static String GetString81() => CachedStrings[81] ?? DecodeAndCache(81, 1513, 33);
        public static String GetString82() => CachedStrings[82] ?? DecodeAndCache(82, 1546, 25);
        public static String GetString83() => CachedStrings[83] ?? DecodeAndCache(83, 1571, 3);
        public static String GetString84() => CachedStrings[84] ?? DecodeAndCache(84, 1574, 36);
        public static String GetString85() => CachedStrings[85] ?? DecodeAndCache(85, 1610, 43);
        /// <summary>
        /// Offset 1653 is 1610 plus 43. The 91 bytes end at 1743, so GetString87 starts at 1744.
        /// </summary>
        public static String GetString86() => CachedStrings[86] ?? DecodeAndCache(86, 1653, 91);
        /// <summary>
        /// The 104 bytes run from 1744 to 1847, and GetString88 begins at 1848. The byte array
        /// itself is never copied or trimmed; each getter only passes its own range to the decoder.
        /// </summary>
        public static String GetString87() => CachedStrings[87] ?? DecodeAndCache(87, 1744, 104);
        public static String GetString88() => CachedStrings[88] ?? DecodeAndCache(88, 1848, 21);
        public static String GetString89() => CachedStrings[89] ?? DecodeAndCache(89, 1869, 8);
        /// <summary>
        /// Offset 1877 is 1869 plus 8. Like GetString87 this slice is 104 bytes long, ending at
        /// 1980, and GetString91 follows at 1981.
        /// </summary>
        public static String GetString90() => CachedStrings[90] ?? DecodeAndCache(90, 1877, 104);
        public static String GetString91() => CachedStrings[91] ?? DecodeAndCache(91, 1981, 12);
        /// <summary>
        /// At 120 bytes, this is the longest slice in the table. It runs from 1993, which is 1981
        /// plus 12, through 2112, and GetString93 starts at 2113.
        /// </summary>
        public static String GetString92() => CachedStrings[92] ?? DecodeAndCache(92, 1993, 120);
        /// <summary>
        /// A one-byte slice at 2113 directly after the longest slice. GetString94 starts at 2114.
        /// </summary>
        public static String GetString93() => CachedStrings[93] ?? DecodeAndCache(93, 2113, 1);
        public static String GetString94() => CachedStrings[94] ?? DecodeAndCache(94, 2114, 2);
        public static String GetString95() => CachedStrings[95] ?? DecodeAndCache(95, 2116, 23);
        public static String GetString96() => CachedStrings[96] ?? DecodeAndCache(96, 2139, 24);
        public static String GetString97() => CachedStrings[97] ?? DecodeAndCache(97, 2163, 26);
        public static String GetString98() => CachedStrings[98] ?? DecodeAndCache(98, 2189, 24);
        public static String GetString99() => CachedStrings[99] ?? DecodeAndCache(99, 2213, 13);
        /// <summary>
        /// Offset 2226 is 2213 plus 13. The 61 bytes end at 2286, matching GetString101's start at
        /// 2287.
        /// </summary>
        public static String GetString100() => CachedStrings[100] ?? DecodeAndCache(100, 2226, 61);
        public static String GetString101() => CachedStrings[101] ?? DecodeAndCache(101, 2287, 33);
        public static String GetString102() => CachedStrings[102] ?? DecodeAndCache(102, 2320, 47);
        public static String GetString103() => CachedStrings[103] ?? DecodeAndCache(103, 2367, 45);
        public static String GetString104() => CachedStrings[104] ?? DecodeAndCache(104, 2412, 15);
        /// <summary>
        /// Offset 2427 is 2412 plus 15. The 88 bytes run through 2514, and GetString106 begins at
        /// 2515.
        /// </summary>
        public static String GetString105() => CachedStrings[105] ?? DecodeAndCache(105, 2427, 88);
        public static String GetString106() => CachedStrings[106] ?? DecodeAndCache(106, 2515, 19);
        /// <summary>
        /// Offset 2534 is 2515 plus 19. The 83 bytes end at 2616, so GetString108 starts at 2617.
        /// </summary>
        public static String GetString107() => CachedStrings[107] ?? DecodeAndCache(107, 2534, 83);
        public static String GetString108() => CachedStrings[108] ?? DecodeAndCache(108, 2617, 30);
        public static String GetString109() => CachedStrings[109] ?? DecodeAndCache(109, 2647, 48);
        /// <summary>
        /// Offset 2695 is 2647 plus 48. A single byte here must be ASCII to decode to anything
        /// other than U+FFFD.
        /// </summary>
        public static String GetString110() => CachedStrings[110] ?? DecodeAndCache(110, 2695, 1);
        public static String GetString111() => CachedStrings[111] ?? DecodeAndCache(111, 2696, 14);
        public static String GetString112() => CachedStrings[112] ?? DecodeAndCache(112, 2710, 7);
        public static String GetString113() => CachedStrings[113] ?? DecodeAndCache(113, 2717, 13);
        public static String GetString114() => CachedStrings[114] ?? DecodeAndCache(114, 2730, 47);
        public static String GetString115() => CachedStrings[115] ?? DecodeAndCache(115, 2777, 35);
        public static String GetString116() => CachedStrings[116] ?? DecodeAndCache(116, 2812, 15);
        public static String GetString117() => CachedStrings[117] ?? DecodeAndCache(117, 2827, 27);
        public static String GetString118() => CachedStrings[118] ?? DecodeAndCache(118, 2854, 56);
        public static String GetString119() => CachedStrings[119] ?? DecodeAndCache(119, 2910, 5);
        public static String GetString120() => CachedStrings[120] ?? DecodeAndCache(120, 2915, 36);
        public static String GetString121() => CachedStrings[121] ?? DecodeAndCache(121, 2951, 8);
        public static String GetString122() => CachedStrings[122] ?? DecodeAndCache(122, 2959, 5);
        public static String GetString123() => CachedStrings[123] ?? DecodeAndCache(123, 2964, 3);
        public static String GetString124() => CachedStrings[124] ?? DecodeAndCache(124, 2967, 7);
        public static String GetString125() => CachedStrings[125] ?? DecodeAndCache(125, 2974, 4);
        public static String GetString126() => CachedStrings[126] ?? DecodeAndCache(126, 2978, 4);
        public static String GetString127() => CachedStrings[127] ?? DecodeAndCache(127, 2982, 2);
        public static String GetString128() => CachedStrings[128] ?? DecodeAndCache(128, 2984, 3);
        public static String GetString129() => CachedStrings[129] ?? DecodeAndCache(129, 2987, 5);
        /// <summary>
        /// Offset 2992 is 2987 plus 5, and the one-byte slice ends there. GetString131 resumes at
        /// 2993.
        /// </summary>
        public static String GetString130() => CachedStrings[130] ?? DecodeAndCache(130, 2992, 1);
        public static String GetString131() => CachedStrings[131] ?? DecodeAndCache(131, 2993, 36);
        public static String GetString132() => CachedStrings[132] ?? DecodeAndCache(132, 3029, 9);
        public static String GetString133() => CachedStrings[133] ?? DecodeAndCache(133, 3038, 16);
        public static String GetString134() => CachedStrings[134] ?? DecodeAndCache(134, 3054, 4);
        public static String GetString135() => CachedStrings[135] ?? DecodeAndCache(135, 3058, 5);
        public static String GetString136() => CachedStrings[136] ?? DecodeAndCache(136, 3063, 5);
        public static String GetString137() => CachedStrings[137] ?? DecodeAndCache(137, 3068, 5);
        public static String GetString138() => CachedStrings[138] ?? DecodeAndCache(138, 3073, 5);
        public static String GetString139() => CachedStrings[139] ?? DecodeAndCache(139, 3078, 7);
        public static String GetString140() => CachedStrings[140] ?? DecodeAndCache(140, 3085, 6);
        public static String GetString141() => CachedStrings[141] ?? DecodeAndCache(141, 3091, 5);
        public static String GetString142() => CachedStrings[142] ?? DecodeAndCache(142, 3096, 36);
        public static String GetString143() => CachedStrings[143] ?? DecodeAndCache(143, 3132, 11);
        public static String GetString144() => CachedStrings[144] ?? DecodeAndCache(144, 3143, 10);
        public static String GetString145() => CachedStrings[145] ?? DecodeAndCache(145, 3153, 15);
        public static String GetString146() => CachedStrings[146] ?? DecodeAndCache(146, 3168, 8);
        /// <summary>
        /// Offset 3176 is 3168 plus 8. After this one-byte slice, GetString148 starts at 3177.
        /// </summary>
        public static String GetString147() => CachedStrings[147] ?? DecodeAndCache(147, 3176, 1);
        public static String GetString148() => CachedStrings[148] ?? DecodeAndCache(148, 3177, 15);
        public static String GetString149() => CachedStrings[149] ?? DecodeAndCache(149, 3192, 51);
        /// <summary>
        /// Offset 3243 is 3192 plus GetString149's 51 bytes. After this single byte, GetString151
        /// begins at 3244.
        /// </summary>
        public static String GetString150() => CachedStrings[150] ?? DecodeAndCache(150, 3243, 1);
        /// <summary>
        /// The 56 bytes run from 3244 to 3299, and GetString152 starts at 3300.
        /// </summary>
        public static String GetString151() => CachedStrings[151] ?? DecodeAndCache(151, 3244, 56);
        public static String GetString152() => CachedStrings[152] ?? DecodeAndCache(152, 3300, 15);
        public static String GetString153() => CachedStrings[153] ?? DecodeAndCache(153, 3315, 17);
        public static String GetString154() => CachedStrings[154] ?? DecodeAndCache(154, 3332, 12);
        public static String GetString155() => CachedStrings[155] ?? DecodeAndCache(155, 3344, 10);
        public static String GetString156() => CachedStrings[156] ?? DecodeAndCache(156, 3354, 15);
        public static String GetString157() => CachedStrings[157] ?? DecodeAndCache(157, 3369, 15);
        public static String GetString158() => CachedStrings[158] ?? DecodeAndCache(158, 3384, 2);
        public static String GetString159() => CachedStrings[159] ?? DecodeAndCache(159, 3386, 24);
        public static String GetString160() => CachedStrings[160] ?? DecodeAndCache(160, 3410, 4);
        public static String GetString161() => CachedStrings[161] ?? DecodeAndCache(161, 3414, 9);
        public static String GetString162() => CachedStrings[162] ?? DecodeAndCache(162, 3423, 4);
        public static String GetString163() => CachedStrings[163] ?? DecodeAndCache(163, 3427, 42);
        public static String GetString164() => CachedStrings[164] ?? DecodeAndCache(164, 3469, 13);
        public static String GetString165() => CachedStrings[165] ?? DecodeAndCache(165, 3482, 16);
        public static String GetString166() => CachedStrings[166] ?? DecodeAndCache(166, 3498, 25);
        public static String GetString167() => CachedStrings[167] ?? DecodeAndCache(167, 3523, 6);
        public static String GetString168() => CachedStrings[168] ?? DecodeAndCache(168, 3529, 4);
        public static String GetString169() => CachedStrings[169] ?? DecodeAndCache(169, 3533, 5);
        public static String GetString170() => CachedStrings[170] ?? DecodeAndCache(170, 3538, 5);
        /// <summary>
        /// Offset 3543 is 3538 plus 5. From here to GetString198 most slices are two to six bytes
        /// long, so these offsets advance in small steps.
        /// </summary>
        public static String GetString171() => CachedStrings[171] ?? DecodeAndCache(171, 3543, 2);
        public static String GetString172() => CachedStrings[172] ?? DecodeAndCache(172, 3545, 6);
        public static String GetString173() => CachedStrings[173] ?? DecodeAndCache(173, 3551, 6);
        public static String GetString174() => CachedStrings[174] ?? DecodeAndCache(174, 3557, 6);
        public static String GetString175() => CachedStrings[175] ?? DecodeAndCache(175, 3563, 6);
        public static String GetString176() => CachedStrings[176] ?? DecodeAndCache(176, 3569, 5);
        public static String GetString177() => CachedStrings[177] ?? DecodeAndCache(177, 3574, 5);
        public static String GetString178() => CachedStrings[178] ?? DecodeAndCache(178, 3579, 6);
        public static String GetString179() => CachedStrings[179] ?? DecodeAndCache(179, 3585, 5);
        public static String GetString180() => CachedStrings[180] ?? DecodeAndCache(180, 3590, 3);
        public static String GetString181() => CachedStrings[181] ?? DecodeAndCache(181, 3593, 5);
        public static String GetString182() => CachedStrings[182] ?? DecodeAndCache(182, 3598, 4);
        /// <summary>
        /// Offset 3602 is 3598 plus 4. The 8 bytes end at 3609, and GetString184 begins at 3610.
        /// </summary>
        public static String GetString183() => CachedStrings[183] ?? DecodeAndCache(183, 3602, 8);
        public static String GetString184() => CachedStrings[184] ?? DecodeAndCache(184, 3610, 5);
        public static String GetString185() => CachedStrings[185] ?? DecodeAndCache(185, 3615, 6);
        public static String GetString186() => CachedStrings[186] ?? DecodeAndCache(186, 3621, 6);
        public static String GetString187() => CachedStrings[187] ?? DecodeAndCache(187, 3627, 3);
        public static String GetString188() => CachedStrings[188] ?? DecodeAndCache(188, 3630, 2);
        public static String GetString189() => CachedStrings[189] ?? DecodeAndCache(189, 3632, 5);
        public static String GetString190() => CachedStrings[190] ?? DecodeAndCache(190, 3637, 2);
        public static String GetString191() => CachedStrings[191] ?? DecodeAndCache(191, 3639, 4);
        public static String GetString192() => CachedStrings[192] ?? DecodeAndCache(192, 3643, 2);
        public static String GetString193() => CachedStrings[193] ?? DecodeAndCache(193, 3645, 12);
        public static String GetString194() => CachedStrings[194] ?? DecodeAndCache(194, 3657, 2);
        public static String GetString195() => CachedStrings[195] ?? DecodeAndCache(195, 3659, 4);
        public static String GetString196() => CachedStrings[196] ?? DecodeAndCache(196, 3663, 4);
        public static String GetString197() => CachedStrings[197] ?? DecodeAndCache(197, 3667, 3);
        public static String GetString198() => CachedStrings[198] ?? DecodeAndCache(198, 3670, 3);
        /// <summary>
        /// Offset 3673 is 3670 plus 3. The 54 bytes end at 3726, so GetString200 starts at 3727.
        /// </summary>
        public static String GetString199() => CachedStrings[199] ?? DecodeAndCache(199, 3673, 54);
        public static String GetString200() => CachedStrings[200] ?? DecodeAndCache(200, 3727, 49);
        public static String GetString201() => CachedStrings[201] ?? DecodeAndCache(201, 3776, 30);
        public static String GetString202() => CachedStrings[202] ?? DecodeAndCache(202, 3806, 49);
        public static String GetString203() => CachedStrings[203] ?? DecodeAndCache(203, 3855, 4);
        public static String GetString204() => CachedStrings[204] ?? DecodeAndCache(204, 3859, 30);
        public static String GetString205() => CachedStrings[205] ?? DecodeAndCache(205, 3889, 30);
        public static String GetString206() => CachedStrings[206] ?? DecodeAndCache(206, 3919, 16);
        public static String GetString207() => CachedStrings[207] ?? DecodeAndCache(207, 3935, 8);
        public static String GetString208() => CachedStrings[208] ?? DecodeAndCache(208, 3943, 7);
        public static String GetString209() => CachedStrings[209] ?? DecodeAndCache(209, 3950, 15);
        public static String GetString210() => CachedStrings[210] ?? DecodeAndCache(210, 3965, 4);
        public static String GetString211() => CachedStrings[211] ?? DecodeAndCache(211, 3969, 8);
        public static String GetString212() => CachedStrings[212] ?? DecodeAndCache(212, 3977, 5);
        public static String GetString213() => CachedStrings[213] ?? DecodeAndCache(213, 3982, 11);
        public static String GetString214() => CachedStrings[214] ?? DecodeAndCache(214, 3993, 9);
        /// <summary>
        /// The two-byte slices at 4002 and 4004 sit back to back, and GetString217 resumes at 4006.
        /// </summary>
        public static String GetString215() => CachedStrings[215] ?? DecodeAndCache(215, 4002, 2);
        public static String GetString216() => CachedStrings[216] ?? DecodeAndCache(216, 4004, 2);
        public static String GetString217() => CachedStrings[217] ?? DecodeAndCache(217, 4006, 4);
        public static String GetString218() => CachedStrings[218] ?? DecodeAndCache(218, 4010, 11);
        public static String GetString219() => CachedStrings[219] ?? DecodeAndCache(219, 4021, 10);
        public static String GetString220() => CachedStrings[220] ?? DecodeAndCache(220, 4031, 4);
        public static String GetString221() => CachedStrings[221] ?? DecodeAndCache(221, 4035, 5);
        public static String GetString222() => CachedStrings[222] ?? DecodeAndCache(222, 4040, 5);
        public static String GetString223() => CachedStrings[223] ?? DecodeAndCache(223, 4045, 8);
        public static String GetString224() => CachedStrings[224] ?? DecodeAndCache(224, 4053, 7);
        public static String GetString225() => CachedStrings[225] ?? DecodeAndCache(225, 4060, 15);
        /// <summary>
        /// Offset 4075 is 4060 plus 15. The 14 bytes end at 4088, and GetString227 begins at 4089.
        /// </summary>
        public static String GetString226() => CachedStrings[226] ?? DecodeAndCache(226, 4075, 14);
        public static String GetString227() => CachedStrings[227] ?? DecodeAndCache(227, 4089, 13);
        public static String GetString228() => CachedStrings[228] ?? DecodeAndCache(228, 4102, 18);
        public static String GetString229() => CachedStrings[229] ?? DecodeAndCache(229, 4120, 5);
        public static String GetString230() => CachedStrings[230] ?? DecodeAndCache(230, 4125, 40);
        public static String GetString231() => CachedStrings[231] ?? DecodeAndCache(231, 4165, 38);
        public static String GetString232() => CachedStrings[232] ?? DecodeAndCache(232, 4203, 4);
        public static String GetString233() => CachedStrings[233] ?? DecodeAndCache(233, 4207, 4);
        public static String GetString234() => CachedStrings[234] ?? DecodeAndCache(234, 4211, 11);
        public static String GetString235() => CachedStrings[235] ?? DecodeAndCache(235, 4222, 7);
        public static String GetString236() => CachedStrings[236] ?? DecodeAndCache(236, 4229, 7);
        public static String GetString237() => CachedStrings[237] ?? DecodeAndCache(237, 4236, 8);
        public static String GetString238() => CachedStrings[238] ?? DecodeAndCache(238, 4244, 8);
        public static String GetString239() => CachedStrings[239] ?? DecodeAndCache(239, 4252, 11);
        public static String GetString240() => CachedStrings[240] ?? DecodeAndCache(240, 4263, 17);
        public static String GetString241() => CachedStrings[241] ?? DecodeAndCache(241, 4280, 32);
        /// <summary>
        /// Offset 4312 is 4280 plus 32. The 58 bytes run through 4369, and GetString243 starts at
        /// 4370.
        /// </summary>
        public static String GetString242() => CachedStrings[242] ?? DecodeAndCache(242, 4312, 58);
        public static String GetString243() => CachedStrings[243] ?? DecodeAndCache(243, 4370, 57);
        public static String GetString244() => CachedStrings[244] ?? DecodeAndCache(244, 4427, 31);
        public static String GetString245() => CachedStrings[245] ?? DecodeAndCache(245, 4458, 9);
        public static String GetString246() => CachedStrings[246] ?? DecodeAndCache(246, 4467, 8);
        public static String GetString247() => CachedStrings[247] ?? DecodeAndCache(247, 4475, 8);
        public static String GetString248() => CachedStrings[248] ?? DecodeAndCache(248, 4483, 6);
        public static String GetString249() => CachedStrings[249] ?? DecodeAndCache(249, 4489, 4);
        /// <summary>
        /// Offset 4493 is 4489 plus 4. This slice and GetString251 are single bytes at 4493 and
        /// 4494, and GetString252 follows at 4495.
        /// </summary>
        public static String GetString250() => CachedStrings[250] ?? DecodeAndCache(250, 4493, 1);
        public static String GetString251() => CachedStrings[251] ?? DecodeAndCache(251, 4494, 1);
        public static String GetString252() => CachedStrings[252] ?? DecodeAndCache(252, 4495, 9);
        public static String GetString253() => CachedStrings[253] ?? DecodeAndCache(253, 4504, 12);
        public static String GetString254() => CachedStrings[254] ?? DecodeAndCache(254, 4516, 9);
        public static String GetString255() => CachedStrings[255] ?? DecodeAndCache(255, 4525, 3);
        public static String GetString256() => CachedStrings[256] ?? DecodeAndCache(256, 4528, 6);
        public static String GetString257() => CachedStrings[257] ?? DecodeAndCache(257, 4534, 2);
        public static String GetString258() => CachedStrings[258] ?? DecodeAndCache(258, 4536, 3);
        public static String GetString259() => CachedStrings[259] ?? DecodeAndCache(259, 4539, 13);
        public static String GetString260() => CachedStrings[260] ?? DecodeAndCache(260, 4552, 12);
        public static String GetString261() => CachedStrings[261] ?? DecodeAndCache(261, 4564, 10);
        public static String GetString262() => CachedStrings[262] ?? DecodeAndCache(262, 4574, 12);
        public static String GetString263() => CachedStrings[263] ?? DecodeAndCache(263, 4586, 12);
        public static String GetString264() => CachedStrings[264] ?? DecodeAndCache(264, 4598, 3);
        public static String GetString265() => CachedStrings[265] ?? DecodeAndCache(265, 4601, 6);
        public static String GetString266() => CachedStrings[266] ?? DecodeAndCache(266, 4607, 9);
        public static String GetString267() => CachedStrings[267] ?? DecodeAndCache(267, 4616, 5);
        public static String GetString268() => CachedStrings[268] ?? DecodeAndCache(268, 4621, 2);
        public static String GetString269() => CachedStrings[269] ?? DecodeAndCache(269, 4623, 2);
        public static String GetString270() => CachedStrings[270] ?? DecodeAndCache(270, 4625, 8);
        public static String GetString271() => CachedStrings[271] ?? DecodeAndCache(271, 4633, 4);
        /// <summary>
        /// Offset 4637 is 4633 plus 4. Two one-byte slices follow at 4637 and 4638, and
        /// GetString274 starts at 4639.
        /// </summary>
        public static String GetString272() => CachedStrings[272] ?? DecodeAndCache(272, 4637, 1);
        public static String GetString273() => CachedStrings[273] ?? DecodeAndCache(273, 4638, 1);
        public static String GetString274() => CachedStrings[274] ?? DecodeAndCache(274, 4639, 9);
        public static String GetString275() => CachedStrings[275] ?? DecodeAndCache(275, 4648, 11);
        public static String GetString276() => CachedStrings[276] ?? DecodeAndCache(276, 4659, 1);
        public static String GetString277() => CachedStrings[277] ?? DecodeAndCache(277, 4660, 13);
        public static String GetString278() => CachedStrings[278] ?? DecodeAndCache(278, 4673, 4);
        public static String GetString279() => CachedStrings[279] ?? DecodeAndCache(279, 4677, 2);
        public static String GetString280() => CachedStrings[280] ?? DecodeAndCache(280, 4679, 3);
        /// <summary>
        /// Offset 4682 is 4679 plus 3. This single byte is followed by GetString282 at 4683.
        /// </summary>
        public static String GetString281() => CachedStrings[281] ?? DecodeAndCache(281, 4682, 1);
        public static String GetString282() => CachedStrings[282] ?? DecodeAndCache(282, 4683, 5);
        public static String GetString283() => CachedStrings[283] ?? DecodeAndCache(283, 4688, 2);
        public static String GetString284() => CachedStrings[284] ?? DecodeAndCache(284, 4690, 50);
        public static String GetString285() => CachedStrings[285] ?? DecodeAndCache(285, 4740, 57);
        /// <summary>
        /// Offset 4797 is 4740 plus 57. The 64 bytes end at 4860, so GetString287 starts at 4861.
        /// </summary>
        public static String GetString286() => CachedStrings[286] ?? DecodeAndCache(286, 4797, 64);
        public static String GetString287() => CachedStrings[287] ?? DecodeAndCache(287, 4861, 17);
        public static String GetString288() => CachedStrings[288] ?? DecodeAndCache(288, 4878, 12);
        public static String GetString289() => CachedStrings[289] ?? DecodeAndCache(289, 4890, 17);
        public static String GetString290() => CachedStrings[290] ?? DecodeAndCache(290, 4907, 13);
        public static String GetString291() => CachedStrings[291] ?? DecodeAndCache(291, 4920, 6);
        public static String GetString292() => CachedStrings[292] ?? DecodeAndCache(292, 4926, 5);
        public static String GetString293() => CachedStrings[293] ?? DecodeAndCache(293, 4931, 38);
        public static String GetString294() => CachedStrings[294] ?? DecodeAndCache(294, 4969, 13);
        public static String GetString295() => CachedStrings[295] ?? DecodeAndCache(295, 4982, 10);
        public static String GetString296() => CachedStrings[296] ?? DecodeAndCache(296, 4992, 2);
        public static String GetString297() => CachedStrings[297] ?? DecodeAndCache(297, 4994, 8);
        public static String GetString298() => CachedStrings[298] ?? DecodeAndCache(298, 5002, 17);
        public static String GetString299() => CachedStrings[299] ?? DecodeAndCache(299, 5019, 18);
        public static String GetString300() => CachedStrings[300] ?? DecodeAndCache(300, 5037, 16);
        public static String GetString301() => CachedStrings[301] ?? DecodeAndCache(301, 5053, 13);
        public static String GetString302() => CachedStrings[302] ?? DecodeAndCache(302, 5066, 14);
        public static String GetString303() => CachedStrings[303] ?? DecodeAndCache(303, 5080, 18);
        public static String GetString304() => CachedStrings[304] ?? DecodeAndCache(304, 5098, 12);
        public static String GetString305() => CachedStrings[305] ?? DecodeAndCache(305, 5110, 11);
        public static String GetString306() => CachedStrings[306] ?? DecodeAndCache(306, 5121, 45);
        public static String GetString307() => CachedStrings[307] ?? DecodeAndCache(307, 5166, 12);
        public static String GetString308() => CachedStrings[308] ?? DecodeAndCache(308, 5178, 8);
        public static String GetString309() => CachedStrings[309] ?? DecodeAndCache(309, 5186, 46);
        public static String GetString310() => CachedStrings[310] ?? DecodeAndCache(310, 5232, 7);
        public static String GetString311() => CachedStrings[311] ?? DecodeAndCache(311, 5239, 5);
        /// <summary>
        /// Offset 5244 is 5239 plus 5. After this one-byte slice, GetString313 begins at 5245.
        /// </summary>
        public static String GetString312() => CachedStrings[312] ?? DecodeAndCache(312, 5244, 1);
        public static String GetString313() => CachedStrings[313] ?? DecodeAndCache(313, 5245, 7);
        public static String GetString314() => CachedStrings[314] ?? DecodeAndCache(314, 5252, 30);
        public static String GetString315() => CachedStrings[315] ?? DecodeAndCache(315, 5282, 4);
        public static String GetString316() => CachedStrings[316] ?? DecodeAndCache(316, 5286, 6);
        public static String GetString317() => CachedStrings[317] ?? DecodeAndCache(317, 5292, 14);
        public static String GetString318() => CachedStrings[318] ?? DecodeAndCache(318, 5306, 14);
        public static String GetString319() => CachedStrings[319] ?? DecodeAndCache(319, 5320, 24);
        public static String GetString320() => CachedStrings[320] ?? DecodeAndCache(320, 5344, 33);
        public static String GetString321() => CachedStrings[321] ?? DecodeAndCache(321, 5377, 39);
        public static String GetString322() => CachedStrings[322] ?? DecodeAndCache(322, 5416, 33);
        public static String GetString323() => CachedStrings[323] ?? DecodeAndCache(323, 5449, 33);
        /// <summary>
        /// Offset 5482 is 5449 plus 33. The 68 bytes run through 5549, and GetString325 starts at
        /// 5550.
        /// </summary>
        public static String GetString324() => CachedStrings[324] ?? DecodeAndCache(324, 5482, 68);
        public static String GetString325() => CachedStrings[325] ?? DecodeAndCache(325, 5550, 21);
        public static String GetString326() => CachedStrings[326] ?? DecodeAndCache(326, 5571, 55);
        public static String GetString327() => CachedStrings[327] ?? DecodeAndCache(327, 5626, 37);
        /// <summary>
        /// Offset 5663 is 5626 plus 37. The 61 bytes end at 5723, matching GetString329's start at
        /// 5724.
        /// </summary>
        public static String GetString328() => CachedStrings[328] ?? DecodeAndCache(328, 5663, 61);
        public static String GetString329() => CachedStrings[329] ?? DecodeAndCache(329, 5724, 3);
        public static String GetString330() => CachedStrings[330] ?? DecodeAndCache(330, 5727, 2);
        public static String GetString331() => CachedStrings[331] ?? DecodeAndCache(331, 5729, 11);
        public static String GetString332() => CachedStrings[332] ?? DecodeAndCache(332, 5740, 11);
        public static String GetString333() => CachedStrings[333] ?? DecodeAndCache(333, 5751, 11);
        public static String GetString334() => CachedStrings[334] ?? DecodeAndCache(334, 5762, 12);
        public static String GetString335() => CachedStrings[335] ?? DecodeAndCache(335, 5774, 3);
        public static String GetString336() => CachedStrings[336] ?? DecodeAndCache(336, 5777, 28);
        public static String GetString337() => CachedStrings[337] ?? DecodeAndCache(337, 5805, 5);
        public static String GetString338() => CachedStrings[338] ?? DecodeAndCache(338, 5810, 47);
        public static String GetString339() => CachedStrings[339] ?? DecodeAndCache(339, 5857, 35);
        public static String GetString340() => CachedStrings[340] ?? DecodeAndCache(340, 5892, 8);
        public static String GetString341() => CachedStrings[341] ?? DecodeAndCache(341, 5900, 6);
        public static String GetString342() => CachedStrings[342] ?? DecodeAndCache(342, 5906, 7);
        public static String GetString343() => CachedStrings[343] ?? DecodeAndCache(343, 5913, 6);
        public static String GetString344() => CachedStrings[344] ?? DecodeAndCache(344, 5919, 22);
        public static String GetString345() => CachedStrings[345] ?? DecodeAndCache(345, 5941, 23);
        public static String GetString346() => CachedStrings[346] ?? DecodeAndCache(346, 5964, 22);
        public static String GetString347() => CachedStrings[347] ?? DecodeAndCache(347, 5986, 39);
        public static String GetString348() => CachedStrings[348] ?? DecodeAndCache(348, 6025, 23);
        public static String GetString349() => CachedStrings[349] ?? DecodeAndCache(349, 6048, 20);
        public static String GetString350() => CachedStrings[350] ?? DecodeAndCache(350, 6068, 4);
        public static String GetString351() => CachedStrings[351] ?? DecodeAndCache(351, 6072, 4);
        public static String GetString352() => CachedStrings[352] ?? DecodeAndCache(352, 6076, 4);
        public static String GetString353() => CachedStrings[353] ?? DecodeAndCache(353, 6080, 26);
        public static String GetString354() => CachedStrings[354] ?? DecodeAndCache(354, 6106, 44);
        public static String GetString355() => CachedStrings[355] ?? DecodeAndCache(355, 6150, 26);
        public static String GetString356() => CachedStrings[356] ?? DecodeAndCache(356, 6176, 23);
        public static String GetString357() => CachedStrings[357] ?? DecodeAndCache(357, 6199, 35);
        public static String GetString358() => CachedStrings[358] ?? DecodeAndCache(358, 6234, 38);
        public static String GetString359() => CachedStrings[359] ?? DecodeAndCache(359, 6272, 35);
        public static String GetString360() => CachedStrings[360] ?? DecodeAndCache(360, 6307, 8);
        public static String GetString361() => CachedStrings[361] ?? DecodeAndCache(361, 6315, 18);
        public static String GetString362() => CachedStrings[362] ?? DecodeAndCache(362, 6333, 54);
        public static String GetString363() => CachedStrings[363] ?? DecodeAndCache(363, 6387, 5);
        public static String GetString364() => CachedStrings[364] ?? DecodeAndCache(364, 6392, 4);
        public static String GetString365() => CachedStrings[365] ?? DecodeAndCache(365, 6396, 26);
        public static String GetString366() => CachedStrings[366] ?? DecodeAndCache(366, 6422, 3);
        public static String GetString367() => CachedStrings[367] ?? DecodeAndCache(367, 6425, 4);
        public static String GetString368() => CachedStrings[368] ?? DecodeAndCache(368, 6429, 17);
        public static String GetString369() => CachedStrings[369] ?? DecodeAndCache(369, 6446, 7);
        public static String GetString370() => CachedStrings[370] ?? DecodeAndCache(370, 6453, 9);
        public static String GetString371() => CachedStrings[371] ?? DecodeAndCache(371, 6462, 4);
        public static String GetString372() => CachedStrings[372] ?? DecodeAndCache(372, 6466, 10);
        /// <summary>
        /// Offset 6476 is 6466 plus 10. The 103 bytes run through 6578, and GetString374 begins at
        /// 6579.
        /// </summary>
        public static String GetString373() => CachedStrings[373] ?? DecodeAndCache(373, 6476, 103);
        public static String GetString374() => CachedStrings[374] ?? DecodeAndCache(374, 6579, 11);
        public static String GetString375() => CachedStrings[375] ?? DecodeAndCache(375, 6590, 5);
        public static String GetString376() => CachedStrings[376] ?? DecodeAndCache(376, 6595, 37);
        public static String GetString377() => CachedStrings[377] ?? DecodeAndCache(377, 6632, 21);
        public static String GetString378() => CachedStrings[378] ?? DecodeAndCache(378, 6653, 5);
        public static String GetString379() => CachedStrings[379] ?? DecodeAndCache(379, 6658, 9);
        public static String GetString380() => CachedStrings[380] ?? DecodeAndCache(380, 6667, 4);
        public static String GetString381() => CachedStrings[381] ?? DecodeAndCache(381, 6671, 7);
        public static String GetString382() => CachedStrings[382] ?? DecodeAndCache(382, 6678, 5);
        public static String GetString383() => CachedStrings[383] ?? DecodeAndCache(383, 6683, 5);
        public static String GetString384() => CachedStrings[384] ?? DecodeAndCache(384, 6688, 26);
        public static String GetString385() => CachedStrings[385] ?? DecodeAndCache(385, 6714, 5);
        public static String GetString386() => CachedStrings[386] ?? DecodeAndCache(386, 6719, 12);
        public static String GetString387() => CachedStrings[387] ?? DecodeAndCache(387, 6731, 13);
        public static String GetString388() => CachedStrings[388] ?? DecodeAndCache(388, 6744, 13);
        public static String GetString389() => CachedStrings[389] ?? DecodeAndCache(389, 6757, 5);
        /// <summary>
        /// Start of five consecutive 5-byte slices at 6762, 6767, 6772, 6777 and 6782. Each offset
        /// adds 5 to the one before, and GetString395 resumes at 6787.
        /// </summary>
        public static String GetString390() => CachedStrings[390] ?? DecodeAndCache(390, 6762, 5);
        public static String GetString391() => CachedStrings[391] ?? DecodeAndCache(391, 6767, 5);
        public static String GetString392() => CachedStrings[392] ?? DecodeAndCache(392, 6772, 5);
        public static String GetString393() => CachedStrings[393] ?? DecodeAndCache(393, 6777, 5);
        public static String GetString394() => CachedStrings[394] ?? DecodeAndCache(394, 6782, 5);
        public static String GetString395() => CachedStrings[395] ?? DecodeAndCache(395, 6787, 12);
        public static String GetString396() => CachedStrings[396] ?? DecodeAndCache(396, 6799, 8);
        public static String GetString397() => CachedStrings[397] ?? DecodeAndCache(397, 6807, 4);
        public static String GetString398() => CachedStrings[398] ?? DecodeAndCache(398, 6811, 21);
        public static String GetString399() => CachedStrings[399] ?? DecodeAndCache(399, 6832, 21);
        public static String GetString400() => CachedStrings[400] ?? DecodeAndCache(400, 6853, 47);
        public static String GetString401() => CachedStrings[401] ?? DecodeAndCache(401, 6900, 18);
        public static String GetString402() => CachedStrings[402] ?? DecodeAndCache(402, 6918, 11);
        public static String GetString403() => CachedStrings[403] ?? DecodeAndCache(403, 6929, 2);
        public static String GetString404() => CachedStrings[404] ?? DecodeAndCache(404, 6931, 4);
        public static String GetString405() => CachedStrings[405] ?? DecodeAndCache(405, 6935, 11);
        public static String GetString406() => CachedStrings[406] ?? DecodeAndCache(406, 6946, 14);
        public static String GetString407() => CachedStrings[407] ?? DecodeAndCache(407, 6960, 4);
        public static String GetString408() => CachedStrings[408] ?? DecodeAndCache(408, 6964, 8);
        public static String GetString409() => CachedStrings[409] ?? DecodeAndCache(409, 6972, 15);
        /// <summary>
        /// Offset 6987 is 6972 plus 15. After this single byte, GetString411 starts at 6988.
        /// </summary>
        public static String GetString410() => CachedStrings[410] ?? DecodeAndCache(410, 6987, 1);
        public static String GetString411() => CachedStrings[411] ?? DecodeAndCache(411, 6988, 21);
        public static String GetString412() => CachedStrings[412] ?? DecodeAndCache(412, 7009, 12);
        public static String GetString413() => CachedStrings[413] ?? DecodeAndCache(413, 7021, 17);
        public static String GetString414() => CachedStrings[414] ?? DecodeAndCache(414, 7038, 12);
        /// <summary>
        /// Offset 7050 is 7038 plus 12. After this single byte, GetString416 begins at 7051.
        /// </summary>
        public static String GetString415() => CachedStrings[415] ?? DecodeAndCache(415, 7050, 1);
        public static String GetString416() => CachedStrings[416] ?? DecodeAndCache(416, 7051, 47);
        public static String GetString417() => CachedStrings[417] ?? DecodeAndCache(417, 7098, 17);
        public static String GetString418() => CachedStrings[418] ?? DecodeAndCache(418, 7115, 31);
        public static String GetString419() => CachedStrings[419] ?? DecodeAndCache(419, 7146, 11);
        public static String GetString420() => CachedStrings[420] ?? DecodeAndCache(420, 7157, 11);
        public static String GetString421() => CachedStrings[421] ?? DecodeAndCache(421, 7168, 39);
        public static String GetString422() => CachedStrings[422] ?? DecodeAndCache(422, 7207, 6);
        public static String GetString423() => CachedStrings[423] ?? DecodeAndCache(423, 7213, 15);
        public static String GetString424() => CachedStrings[424] ?? DecodeAndCache(424, 7228, 17);
        public static String GetString425() => CachedStrings[425] ?? DecodeAndCache(425, 7245, 35);
        public static String GetString426() => CachedStrings[426] ?? DecodeAndCache(426, 7280, 34);
        public static String GetString427() => CachedStrings[427] ?? DecodeAndCache(427, 7314, 33);
        /// <summary>
        /// Offset 7347 is 7314 plus 33. The 48 bytes end at 7394, and GetString429 follows at 7395.
        /// </summary>
        public static String GetString428() => CachedStrings[428] ?? DecodeAndCache(428, 7347, 48);
        public static String GetString429() => CachedStrings[429] ?? DecodeAndCache(429, 7395, 49);
        public static String GetString430() => CachedStrings[430] ?? DecodeAndCache(430, 7444, 48);
        public static String GetString431() => CachedStrings[431] ?? DecodeAndCache(431, 7492, 4);
        public static String GetString432() => CachedStrings[432] ?? DecodeAndCache(432, 7496, 4);
        public static String GetString433() => CachedStrings[433] ?? DecodeAndCache(433, 7500, 2);
        public static String GetString434() => CachedStrings[434] ?? DecodeAndCache(434, 7502, 5);
        public static String GetString435() => CachedStrings[435] ?? DecodeAndCache(435, 7507, 4);
        public static String GetString436() => CachedStrings[436] ?? DecodeAndCache(436, 7511, 7);
        public static String GetString437() => CachedStrings[437] ?? DecodeAndCache(437, 7518, 17);
        public static String GetString438() => CachedStrings[438] ?? DecodeAndCache(438, 7535, 11);
        public static String GetString439() => CachedStrings[439] ?? DecodeAndCache(439, 7546, 16);
        public static String GetString440() => CachedStrings[440] ?? DecodeAndCache(440, 7562, 14);
        public static String GetString441() => CachedStrings[441] ?? DecodeAndCache(441, 7576, 11);
        public static String GetString442() => CachedStrings[442] ?? DecodeAndCache(442, 7587, 11);
        public static String GetString443() => CachedStrings[443] ?? DecodeAndCache(443, 7598, 13);
        public static String GetString444() => CachedStrings[444] ?? DecodeAndCache(444, 7611, 29);
        public static String GetString445() => CachedStrings[445] ?? DecodeAndCache(445, 7640, 33);
        public static String GetString446() => CachedStrings[446] ?? DecodeAndCache(446, 7673, 34);
        public static String GetString447() => CachedStrings[447] ?? DecodeAndCache(447, 7707, 49);
        public static String GetString448() => CachedStrings[448] ?? DecodeAndCache(448, 7756, 13);
        public static String GetString449() => CachedStrings[449] ?? DecodeAndCache(449, 7769, 13);
        /// <summary>
        /// Offset 7782 is 7769 plus 13. The 75 bytes run through 7856, so the final slice starts at
        /// 7857.
        /// </summary>
        public static String GetString450() => CachedStrings[450] ?? DecodeAndCache(450, 7782, 75);
        /// <summary>
        /// The last entry, at index 451 with 2 bytes at 7857 and 7858. It sets the minimum sizes:
        /// 7859 bytes in Utf8Bytes and 452 slots in CachedStrings. Once every slot has been filled,
        /// no getter reads Utf8Bytes again, because the ?? check short-circuits before
        /// DecodeAndCache is reached.
        /// </summary>
        public static String GetString451() => CachedStrings[451] ?? DecodeAndCache(451, 7857, 2);
    }
}
