/*
 * Serves a fixed set of strings by decoding each one, on first request, from a single shared UTF-8
 * byte buffer and keeping the result in a parallel string array. Every getter names one cache slot
 * plus a byte offset and a byte length. If the slot is already filled it returns that slot;
 * otherwise it calls DecodeAndCache, which decodes the span, stores it in the slot and returns it.
 * Utf8Data and Cache are shared static state, and both must be assigned before any getter runs:
 * Cache needs at least 1646 slots and Utf8Data at least 44976 bytes. The getters numbered 0 to 375
 * read back-to-back spans covering bytes 0 to 7851, and every other getter reads a zero-length
 * span.
 */
using System.Text;
using System.Runtime.InteropServices;
namespace App.Resources
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal partial class LazyStringTable
    {
        /// <summary>
        /// Holds the encoded text of every entry back to back, and each getter reads only its own
        /// span. Here it is read only through DecodeAndCache and never written, so it must be
        /// assigned before the first getter call or Encoding.UTF8.GetString throws
        /// ArgumentNullException. Spans are counted in bytes, not characters, so a character that
        /// needs two or three UTF-8 bytes makes the decoded string shorter than its length
        /// argument. Replacing this array after some entries were decoded does not refresh them,
        /// because the cache is checked first.
        /// </summary>
        internal static byte[] Utf8Data;

        /// <summary>
        /// One slot per entry, indexed by the number each getter passes rather than by its place in
        /// the class. Slots are filled lazily and never cleared here. A null slot means the entry
        /// has not been decoded yet, which is why the getters test with ?? and need no separate
        /// flag. The highest slot used is 1645, so the array needs at least 1646 elements. A
        /// shorter array makes the last getters throw IndexOutOfRangeException, and an unassigned
        /// field throws NullReferenceException on the first lookup.
        /// </summary>
        internal static string[] Cache;

        /// <summary>
        /// Decodes length bytes starting at offset, stores the string in slot index, and returns
        /// that same string so the caller's ?? expression can yield it directly. It does not check
        /// whether the slot is already filled; the getters do that before calling. The three
        /// arguments are independent, so any slot could be pointed at any span, and each getter
        /// returns a stable value only because its index and span are kept paired as listed.
        /// GetString throws ArgumentOutOfRangeException when offset or length is negative or when
        /// offset plus length exceeds Utf8Data.Length.
        /// </summary>
        private static string DecodeAndCache(int index, int offset, int length)
        {
            // Encoding.UTF8 uses replacement fallback, so bytes that are not valid UTF-8 decode to
            // U+FFFD characters instead of throwing. A span boundary moved into the middle of a
            // multi-byte sequence would therefore show up as replacement characters at the edges
            // of both neighbouring strings. A length of zero yields an empty string and reads no
            // byte.
            string value = Encoding.UTF8.GetString(Utf8Data, offset, length);
            // Storing before returning is what makes later calls cheap, because the next call
            // finds a non-null slot and skips decoding. An empty string is not null, so
            // zero-length entries are cached as well. If two threads make the first call for a
            // slot at the same time, both may decode and both write. The later write replaces the
            // earlier one, and both callers get strings with the same characters, though possibly
            // different instances.
            Cache[index] = value;
            // The stored reference is returned as is, so once a slot is filled every later call
            // for that slot gets this same instance, unless a concurrent first call replaced it.
            return value;
        }


        /// <summary>
        /// Trace of the first call: Cache[0] is null, so DecodeAndCache(0, 0, 15) decodes bytes 0
        /// through 14, stores the result in slot 0 and returns it. A second call finds Cache[0] set
        /// and returns it without reading Utf8Data. Every getter below follows the same pattern,
        /// and only the three numbers change.
        /// </summary>
        public static string GetString0() => Cache[0] ?? DecodeAndCache(0, 0, 15);

        /// <summary>
        /// Spans are laid end to end. Entry 0 ends at 0 + 15 = 15, which is where this entry
        /// starts, and 15 + 6 = 21 is where GetString2 starts. Changing one length without shifting
        /// every later offset would make neighbouring entries overlap or leave bytes unread.
        /// </summary>
        public static string GetString1() => Cache[1] ?? DecodeAndCache(1, 15, 6);

        /// <summary>
        /// The chain continues: 21 + 15 = 36 gives GetString3, 36 + 7 = 43 gives GetString4, and 43
        /// + 6 = 49 gives GetString5. The first five entries together cover bytes 0 through 48.
        /// </summary>
        public static string GetString2() => Cache[2] ?? DecodeAndCache(2, 21, 15);

        public static string GetString3() => Cache[3] ?? DecodeAndCache(3, 36, 7);

        public static string GetString4() => Cache[4] ?? DecodeAndCache(4, 43, 6);

        /// <summary>
        /// 49 + 19 = 68, which is GetString6's offset. Throughout the run from 0 to 375, each
        /// entry's offset equals the sum of all earlier lengths in that run, so inserting an entry
        /// means shifting every later offset by its length.
        /// </summary>
        public static string GetString5() => Cache[5] ?? DecodeAndCache(5, 49, 19);

        public static string GetString6() => Cache[6] ?? DecodeAndCache(6, 68, 18);

        public static string GetString7() => Cache[7] ?? DecodeAndCache(7, 86, 8);

        public static string GetString8() => Cache[8] ?? DecodeAndCache(8, 94, 18);

        public static string GetString9() => Cache[9] ?? DecodeAndCache(9, 112, 17);

        /// <summary>
        /// A two-byte span, bytes 129 and 130. It may hold two one-byte characters or one two-byte
        /// character, so the returned string can have one or two chars even though the length
        /// passed is always 2.
        /// </summary>
        public static string GetString10() => Cache[10] ?? DecodeAndCache(10, 129, 2);

        public static string GetString11() => Cache[11] ?? DecodeAndCache(11, 131, 20);

        public static string GetString12() => Cache[12] ?? DecodeAndCache(12, 151, 4);

        public static string GetString13() => Cache[13] ?? DecodeAndCache(13, 155, 20);

        public static string GetString14() => Cache[14] ?? DecodeAndCache(14, 175, 15);

        /// <summary>
        /// 190 + 37 = 227, where GetString16 begins. Longer spans cost more on the first call only;
        /// after that the slot is returned directly, whatever its length.
        /// </summary>
        public static string GetString15() => Cache[15] ?? DecodeAndCache(15, 190, 37);

        public static string GetString16() => Cache[16] ?? DecodeAndCache(16, 227, 4);

        public static string GetString17() => Cache[17] ?? DecodeAndCache(17, 231, 4);

        public static string GetString18() => Cache[18] ?? DecodeAndCache(18, 235, 5);

        public static string GetString19() => Cache[19] ?? DecodeAndCache(19, 240, 6);

        public static string GetString20() => Cache[20] ?? DecodeAndCache(20, 246, 5);

        public static string GetString21() => Cache[21] ?? DecodeAndCache(21, 251, 7);

        public static string GetString22() => Cache[22] ?? DecodeAndCache(22, 258, 5);

        public static string GetString23() => Cache[23] ?? DecodeAndCache(23, 263, 9);

        public static string GetString24() => Cache[24] ?? DecodeAndCache(24, 272, 5);

        public static string GetString25() => Cache[25] ?? DecodeAndCache(25, 277, 7);

        public static string GetString26() => Cache[26] ?? DecodeAndCache(26, 284, 5);

        public static string GetString27() => Cache[27] ?? DecodeAndCache(27, 289, 9);

        public static string GetString28() => Cache[28] ?? DecodeAndCache(28, 298, 5);

        public static string GetString29() => Cache[29] ?? DecodeAndCache(29, 303, 8);

        /// <summary>
        /// GetString30 through GetString35 each take two bytes, starting at 311, 313, 315, 317, 319
        /// and 321. The six entries occupy bytes 311 to 322, so GetString36 starts at 311 + 6 × 2 =
        /// 323.
        /// </summary>
        public static string GetString30() => Cache[30] ?? DecodeAndCache(30, 311, 2);

        public static string GetString31() => Cache[31] ?? DecodeAndCache(31, 313, 2);

        public static string GetString32() => Cache[32] ?? DecodeAndCache(32, 315, 2);

        public static string GetString33() => Cache[33] ?? DecodeAndCache(33, 317, 2);

        public static string GetString34() => Cache[34] ?? DecodeAndCache(34, 319, 2);

        public static string GetString35() => Cache[35] ?? DecodeAndCache(35, 321, 2);

        /// <summary>
        /// 323 + 13 = 336, the offset of GetString37. Each entry's slot number also equals its
        /// position in this run, so slot 36 reads the thirty-seventh span.
        /// </summary>
        public static string GetString36() => Cache[36] ?? DecodeAndCache(36, 323, 13);

        public static string GetString37() => Cache[37] ?? DecodeAndCache(37, 336, 6);

        public static string GetString38() => Cache[38] ?? DecodeAndCache(38, 342, 6);

        public static string GetString39() => Cache[39] ?? DecodeAndCache(39, 348, 15);

        public static string GetString40() => Cache[40] ?? DecodeAndCache(40, 363, 9);

        public static string GetString41() => Cache[41] ?? DecodeAndCache(41, 372, 7);

        public static string GetString42() => Cache[42] ?? DecodeAndCache(42, 379, 8);

        public static string GetString43() => Cache[43] ?? DecodeAndCache(43, 387, 12);

        public static string GetString44() => Cache[44] ?? DecodeAndCache(44, 399, 6);

        public static string GetString45() => Cache[45] ?? DecodeAndCache(45, 405, 5);

        public static string GetString46() => Cache[46] ?? DecodeAndCache(46, 410, 9);

        public static string GetString47() => Cache[47] ?? DecodeAndCache(47, 419, 10);

        public static string GetString48() => Cache[48] ?? DecodeAndCache(48, 429, 6);

        public static string GetString49() => Cache[49] ?? DecodeAndCache(49, 435, 6);

        public static string GetString50() => Cache[50] ?? DecodeAndCache(50, 441, 11);

        public static string GetString51() => Cache[51] ?? DecodeAndCache(51, 452, 6);

        public static string GetString52() => Cache[52] ?? DecodeAndCache(52, 458, 4);

        public static string GetString53() => Cache[53] ?? DecodeAndCache(53, 462, 9);

        public static string GetString54() => Cache[54] ?? DecodeAndCache(54, 471, 11);

        public static string GetString55() => Cache[55] ?? DecodeAndCache(55, 482, 7);

        public static string GetString56() => Cache[56] ?? DecodeAndCache(56, 489, 11);

        public static string GetString57() => Cache[57] ?? DecodeAndCache(57, 500, 30);

        public static string GetString58() => Cache[58] ?? DecodeAndCache(58, 530, 28);

        /// <summary>
        /// A 50-byte span from 558 to 607. 558 + 50 = 608 is where GetString60 begins, so a change
        /// here shifts all of 60 through 375.
        /// </summary>
        public static string GetString59() => Cache[59] ?? DecodeAndCache(59, 558, 50);

        public static string GetString60() => Cache[60] ?? DecodeAndCache(60, 608, 26);

        public static string GetString61() => Cache[61] ?? DecodeAndCache(61, 634, 33);

        public static string GetString62() => Cache[62] ?? DecodeAndCache(62, 667, 31);

        public static string GetString63() => Cache[63] ?? DecodeAndCache(63, 698, 10);

        public static string GetString64() => Cache[64] ?? DecodeAndCache(64, 708, 12);

        public static string GetString65() => Cache[65] ?? DecodeAndCache(65, 720, 10);

        public static string GetString66() => Cache[66] ?? DecodeAndCache(66, 730, 21);

        public static string GetString67() => Cache[67] ?? DecodeAndCache(67, 751, 14);

        public static string GetString68() => Cache[68] ?? DecodeAndCache(68, 765, 9);

        public static string GetString69() => Cache[69] ?? DecodeAndCache(69, 774, 6);

        public static string GetString70() => Cache[70] ?? DecodeAndCache(70, 780, 11);

        public static string GetString71() => Cache[71] ?? DecodeAndCache(71, 791, 12);

        public static string GetString72() => Cache[72] ?? DecodeAndCache(72, 803, 11);

        public static string GetString73() => Cache[73] ?? DecodeAndCache(73, 814, 15);

        public static string GetString74() => Cache[74] ?? DecodeAndCache(74, 829, 15);

        public static string GetString75() => Cache[75] ?? DecodeAndCache(75, 844, 9);

        public static string GetString76() => Cache[76] ?? DecodeAndCache(76, 853, 8);

        public static string GetString77() => Cache[77] ?? DecodeAndCache(77, 861, 9);

        public static string GetString78() => Cache[78] ?? DecodeAndCache(78, 870, 12);

        /// <summary>
        /// A three-byte span, 882 to 884. It can decode to one character needing three bytes, to
        /// three one-byte characters, or to a mix, and 882 + 3 = 885 is GetString80's offset.
        /// </summary>
        public static string GetString79() => Cache[79] ?? DecodeAndCache(79, 882, 3);

        public static string GetString80() => Cache[80] ?? DecodeAndCache(80, 885, 12);

        public static string GetString81() => Cache[81] ?? DecodeAndCache(81, 897, 9);

        public static string GetString82() => Cache[82] ?? DecodeAndCache(82, 906, 7);

        public static string GetString83() => Cache[83] ?? DecodeAndCache(83, 913, 8);

        public static string GetString84() => Cache[84] ?? DecodeAndCache(84, 921, 13);

        public static string GetString85() => Cache[85] ?? DecodeAndCache(85, 934, 6);

        public static string GetString86() => Cache[86] ?? DecodeAndCache(86, 940, 8);

        public static string GetString87() => Cache[87] ?? DecodeAndCache(87, 948, 6);

        public static string GetString88() => Cache[88] ?? DecodeAndCache(88, 954, 13);

        public static string GetString89() => Cache[89] ?? DecodeAndCache(89, 967, 11);

        public static string GetString90() => Cache[90] ?? DecodeAndCache(90, 978, 7);

        public static string GetString91() => Cache[91] ?? DecodeAndCache(91, 985, 13);

        public static string GetString92() => Cache[92] ?? DecodeAndCache(92, 998, 6);

        public static string GetString93() => Cache[93] ?? DecodeAndCache(93, 1004, 8);

        public static string GetString94() => Cache[94] ?? DecodeAndCache(94, 1012, 21);

        public static string GetString95() => Cache[95] ?? DecodeAndCache(95, 1033, 10);

        public static string GetString96() => Cache[96] ?? DecodeAndCache(96, 1043, 7);

        public static string GetString97() => Cache[97] ?? DecodeAndCache(97, 1050, 7);

        public static string GetString98() => Cache[98] ?? DecodeAndCache(98, 1057, 18);

        public static string GetString99() => Cache[99] ?? DecodeAndCache(99, 1075, 12);

        public static string GetString100() => Cache[100] ?? DecodeAndCache(100, 1087, 7);

        public static string GetString101() => Cache[101] ?? DecodeAndCache(101, 1094, 15);

        public static string GetString102() => Cache[102] ?? DecodeAndCache(102, 1109, 6);

        public static string GetString103() => Cache[103] ?? DecodeAndCache(103, 1115, 7);

        public static string GetString104() => Cache[104] ?? DecodeAndCache(104, 1122, 8);

        public static string GetString105() => Cache[105] ?? DecodeAndCache(105, 1130, 12);

        public static string GetString106() => Cache[106] ?? DecodeAndCache(106, 1142, 12);

        public static string GetString107() => Cache[107] ?? DecodeAndCache(107, 1154, 13);

        public static string GetString108() => Cache[108] ?? DecodeAndCache(108, 1167, 27);

        public static string GetString109() => Cache[109] ?? DecodeAndCache(109, 1194, 15);

        public static string GetString110() => Cache[110] ?? DecodeAndCache(110, 1209, 10);

        public static string GetString111() => Cache[111] ?? DecodeAndCache(111, 1219, 13);

        public static string GetString112() => Cache[112] ?? DecodeAndCache(112, 1232, 14);

        /// <summary>
        /// GetString113 through GetString118 are the long entries of this stretch. The first runs
        /// 1246 + 69 = 1315, then 1315 + 80 = 1395 and 1395 + 99 = 1494.
        /// </summary>
        public static string GetString113() => Cache[113] ?? DecodeAndCache(113, 1246, 69);

        public static string GetString114() => Cache[114] ?? DecodeAndCache(114, 1315, 80);

        /// <summary>
        /// At 99 bytes, from 1395 to 1493, this is the longest span in the table. GetString116
        /// picks up at 1494.
        /// </summary>
        public static string GetString115() => Cache[115] ?? DecodeAndCache(115, 1395, 99);

        public static string GetString116() => Cache[116] ?? DecodeAndCache(116, 1494, 67);

        public static string GetString117() => Cache[117] ?? DecodeAndCache(117, 1561, 63);

        public static string GetString118() => Cache[118] ?? DecodeAndCache(118, 1624, 70);

        public static string GetString119() => Cache[119] ?? DecodeAndCache(119, 1694, 15);

        public static string GetString120() => Cache[120] ?? DecodeAndCache(120, 1709, 67);

        public static string GetString121() => Cache[121] ?? DecodeAndCache(121, 1776, 66);

        /// <summary>
        /// 1842 + 91 = 1933, the offset of GetString123. Ninety-one bytes is the second longest
        /// span after slot 115.
        /// </summary>
        public static string GetString122() => Cache[122] ?? DecodeAndCache(122, 1842, 91);

        public static string GetString123() => Cache[123] ?? DecodeAndCache(123, 1933, 73);

        public static string GetString124() => Cache[124] ?? DecodeAndCache(124, 2006, 71);

        public static string GetString125() => Cache[125] ?? DecodeAndCache(125, 2077, 75);

        public static string GetString126() => Cache[126] ?? DecodeAndCache(126, 2152, 10);

        public static string GetString127() => Cache[127] ?? DecodeAndCache(127, 2162, 12);

        public static string GetString128() => Cache[128] ?? DecodeAndCache(128, 2174, 10);

        public static string GetString129() => Cache[129] ?? DecodeAndCache(129, 2184, 15);

        public static string GetString130() => Cache[130] ?? DecodeAndCache(130, 2199, 13);

        public static string GetString131() => Cache[131] ?? DecodeAndCache(131, 2212, 18);

        public static string GetString132() => Cache[132] ?? DecodeAndCache(132, 2230, 25);

        public static string GetString133() => Cache[133] ?? DecodeAndCache(133, 2255, 12);

        public static string GetString134() => Cache[134] ?? DecodeAndCache(134, 2267, 14);

        public static string GetString135() => Cache[135] ?? DecodeAndCache(135, 2281, 10);

        public static string GetString136() => Cache[136] ?? DecodeAndCache(136, 2291, 17);

        public static string GetString137() => Cache[137] ?? DecodeAndCache(137, 2308, 14);

        public static string GetString138() => Cache[138] ?? DecodeAndCache(138, 2322, 17);

        public static string GetString139() => Cache[139] ?? DecodeAndCache(139, 2339, 13);

        public static string GetString140() => Cache[140] ?? DecodeAndCache(140, 2352, 13);

        public static string GetString141() => Cache[141] ?? DecodeAndCache(141, 2365, 6);

        public static string GetString142() => Cache[142] ?? DecodeAndCache(142, 2371, 4);

        public static string GetString143() => Cache[143] ?? DecodeAndCache(143, 2375, 6);

        public static string GetString144() => Cache[144] ?? DecodeAndCache(144, 2381, 15);

        public static string GetString145() => Cache[145] ?? DecodeAndCache(145, 2396, 12);

        public static string GetString146() => Cache[146] ?? DecodeAndCache(146, 2408, 11);

        public static string GetString147() => Cache[147] ?? DecodeAndCache(147, 2419, 13);

        public static string GetString148() => Cache[148] ?? DecodeAndCache(148, 2432, 6);

        public static string GetString149() => Cache[149] ?? DecodeAndCache(149, 2438, 4);

        public static string GetString150() => Cache[150] ?? DecodeAndCache(150, 2442, 6);

        public static string GetString151() => Cache[151] ?? DecodeAndCache(151, 2448, 10);

        public static string GetString152() => Cache[152] ?? DecodeAndCache(152, 2458, 8);

        public static string GetString153() => Cache[153] ?? DecodeAndCache(153, 2466, 6);

        public static string GetString154() => Cache[154] ?? DecodeAndCache(154, 2472, 15);

        public static string GetString155() => Cache[155] ?? DecodeAndCache(155, 2487, 6);

        public static string GetString156() => Cache[156] ?? DecodeAndCache(156, 2493, 6);

        public static string GetString157() => Cache[157] ?? DecodeAndCache(157, 2499, 6);

        public static string GetString158() => Cache[158] ?? DecodeAndCache(158, 2505, 8);

        public static string GetString159() => Cache[159] ?? DecodeAndCache(159, 2513, 9);

        public static string GetString160() => Cache[160] ?? DecodeAndCache(160, 2522, 8);

        public static string GetString161() => Cache[161] ?? DecodeAndCache(161, 2530, 19);

        public static string GetString162() => Cache[162] ?? DecodeAndCache(162, 2549, 8);

        public static string GetString163() => Cache[163] ?? DecodeAndCache(163, 2557, 10);

        public static string GetString164() => Cache[164] ?? DecodeAndCache(164, 2567, 8);

        public static string GetString165() => Cache[165] ?? DecodeAndCache(165, 2575, 6);

        public static string GetString166() => Cache[166] ?? DecodeAndCache(166, 2581, 11);

        public static string GetString167() => Cache[167] ?? DecodeAndCache(167, 2592, 15);

        public static string GetString168() => Cache[168] ?? DecodeAndCache(168, 2607, 11);

        /// <summary>
        /// GetString169 to GetString174 are another group of long spans: 2618 + 56 = 2674, 2674 +
        /// 63 = 2737, 2737 + 63 = 2800, 2800 + 58 = 2858, 2858 + 60 = 2918 and 2918 + 53 = 2971,
        /// where GetString175 begins.
        /// </summary>
        public static string GetString169() => Cache[169] ?? DecodeAndCache(169, 2618, 56);

        public static string GetString170() => Cache[170] ?? DecodeAndCache(170, 2674, 63);

        public static string GetString171() => Cache[171] ?? DecodeAndCache(171, 2737, 63);

        public static string GetString172() => Cache[172] ?? DecodeAndCache(172, 2800, 58);

        public static string GetString173() => Cache[173] ?? DecodeAndCache(173, 2858, 60);

        public static string GetString174() => Cache[174] ?? DecodeAndCache(174, 2918, 53);

        public static string GetString175() => Cache[175] ?? DecodeAndCache(175, 2971, 9);

        public static string GetString176() => Cache[176] ?? DecodeAndCache(176, 2980, 15);

        public static string GetString177() => Cache[177] ?? DecodeAndCache(177, 2995, 13);

        public static string GetString178() => Cache[178] ?? DecodeAndCache(178, 3008, 18);

        public static string GetString179() => Cache[179] ?? DecodeAndCache(179, 3026, 16);

        public static string GetString180() => Cache[180] ?? DecodeAndCache(180, 3042, 15);

        public static string GetString181() => Cache[181] ?? DecodeAndCache(181, 3057, 14);

        public static string GetString182() => Cache[182] ?? DecodeAndCache(182, 3071, 12);

        public static string GetString183() => Cache[183] ?? DecodeAndCache(183, 3083, 18);

        public static string GetString184() => Cache[184] ?? DecodeAndCache(184, 3101, 12);

        public static string GetString185() => Cache[185] ?? DecodeAndCache(185, 3113, 18);

        public static string GetString186() => Cache[186] ?? DecodeAndCache(186, 3131, 26);

        public static string GetString187() => Cache[187] ?? DecodeAndCache(187, 3157, 17);

        public static string GetString188() => Cache[188] ?? DecodeAndCache(188, 3174, 16);

        public static string GetString189() => Cache[189] ?? DecodeAndCache(189, 3190, 9);

        public static string GetString190() => Cache[190] ?? DecodeAndCache(190, 3199, 13);

        public static string GetString191() => Cache[191] ?? DecodeAndCache(191, 3212, 9);

        public static string GetString192() => Cache[192] ?? DecodeAndCache(192, 3221, 6);

        public static string GetString193() => Cache[193] ?? DecodeAndCache(193, 3227, 4);

        public static string GetString194() => Cache[194] ?? DecodeAndCache(194, 3231, 6);

        public static string GetString195() => Cache[195] ?? DecodeAndCache(195, 3237, 7);

        public static string GetString196() => Cache[196] ?? DecodeAndCache(196, 3244, 7);

        public static string GetString197() => Cache[197] ?? DecodeAndCache(197, 3251, 5);

        public static string GetString198() => Cache[198] ?? DecodeAndCache(198, 3256, 12);

        public static string GetString199() => Cache[199] ?? DecodeAndCache(199, 3268, 22);

        /// <summary>
        /// 3290 + 20 = 3310, the offset of GetString201. Neighbouring slots 199 to 211 all hold
        /// spans of about twenty bytes, and each offset is still the previous offset plus the
        /// previous length.
        /// </summary>
        public static string GetString200() => Cache[200] ?? DecodeAndCache(200, 3290, 20);

        public static string GetString201() => Cache[201] ?? DecodeAndCache(201, 3310, 22);

        public static string GetString202() => Cache[202] ?? DecodeAndCache(202, 3332, 19);

        public static string GetString203() => Cache[203] ?? DecodeAndCache(203, 3351, 23);

        public static string GetString204() => Cache[204] ?? DecodeAndCache(204, 3374, 22);

        public static string GetString205() => Cache[205] ?? DecodeAndCache(205, 3396, 10);

        public static string GetString206() => Cache[206] ?? DecodeAndCache(206, 3406, 22);

        public static string GetString207() => Cache[207] ?? DecodeAndCache(207, 3428, 20);

        public static string GetString208() => Cache[208] ?? DecodeAndCache(208, 3448, 25);

        public static string GetString209() => Cache[209] ?? DecodeAndCache(209, 3473, 21);

        public static string GetString210() => Cache[210] ?? DecodeAndCache(210, 3494, 20);

        public static string GetString211() => Cache[211] ?? DecodeAndCache(211, 3514, 20);

        public static string GetString212() => Cache[212] ?? DecodeAndCache(212, 3534, 12);

        public static string GetString213() => Cache[213] ?? DecodeAndCache(213, 3546, 34);

        public static string GetString214() => Cache[214] ?? DecodeAndCache(214, 3580, 34);

        public static string GetString215() => Cache[215] ?? DecodeAndCache(215, 3614, 25);

        public static string GetString216() => Cache[216] ?? DecodeAndCache(216, 3639, 28);

        public static string GetString217() => Cache[217] ?? DecodeAndCache(217, 3667, 29);

        public static string GetString218() => Cache[218] ?? DecodeAndCache(218, 3696, 27);

        public static string GetString219() => Cache[219] ?? DecodeAndCache(219, 3723, 14);

        public static string GetString220() => Cache[220] ?? DecodeAndCache(220, 3737, 28);

        public static string GetString221() => Cache[221] ?? DecodeAndCache(221, 3765, 24);

        public static string GetString222() => Cache[222] ?? DecodeAndCache(222, 3789, 28);

        public static string GetString223() => Cache[223] ?? DecodeAndCache(223, 3817, 26);

        public static string GetString224() => Cache[224] ?? DecodeAndCache(224, 3843, 29);

        public static string GetString225() => Cache[225] ?? DecodeAndCache(225, 3872, 37);

        public static string GetString226() => Cache[226] ?? DecodeAndCache(226, 3909, 12);

        public static string GetString227() => Cache[227] ?? DecodeAndCache(227, 3921, 43);

        public static string GetString228() => Cache[228] ?? DecodeAndCache(228, 3964, 40);

        /// <summary>
        /// A 60-byte span, 4004 to 4063. GetString230 starts at 4064, and slots 227 to 232 together
        /// cover 3921 to 4189.
        /// </summary>
        public static string GetString229() => Cache[229] ?? DecodeAndCache(229, 4004, 60);

        public static string GetString230() => Cache[230] ?? DecodeAndCache(230, 4064, 38);

        public static string GetString231() => Cache[231] ?? DecodeAndCache(231, 4102, 45);

        public static string GetString232() => Cache[232] ?? DecodeAndCache(232, 4147, 43);

        public static string GetString233() => Cache[233] ?? DecodeAndCache(233, 4190, 15);

        public static string GetString234() => Cache[234] ?? DecodeAndCache(234, 4205, 11);

        public static string GetString235() => Cache[235] ?? DecodeAndCache(235, 4216, 27);

        public static string GetString236() => Cache[236] ?? DecodeAndCache(236, 4243, 13);

        public static string GetString237() => Cache[237] ?? DecodeAndCache(237, 4256, 17);

        public static string GetString238() => Cache[238] ?? DecodeAndCache(238, 4273, 24);

        public static string GetString239() => Cache[239] ?? DecodeAndCache(239, 4297, 40);

        public static string GetString240() => Cache[240] ?? DecodeAndCache(240, 4337, 36);

        public static string GetString241() => Cache[241] ?? DecodeAndCache(241, 4373, 66);

        public static string GetString242() => Cache[242] ?? DecodeAndCache(242, 4439, 50);

        public static string GetString243() => Cache[243] ?? DecodeAndCache(243, 4489, 30);

        public static string GetString244() => Cache[244] ?? DecodeAndCache(244, 4519, 30);

        public static string GetString245() => Cache[245] ?? DecodeAndCache(245, 4549, 15);

        public static string GetString246() => Cache[246] ?? DecodeAndCache(246, 4564, 11);

        public static string GetString247() => Cache[247] ?? DecodeAndCache(247, 4575, 33);

        public static string GetString248() => Cache[248] ?? DecodeAndCache(248, 4608, 17);

        public static string GetString249() => Cache[249] ?? DecodeAndCache(249, 4625, 14);

        public static string GetString250() => Cache[250] ?? DecodeAndCache(250, 4639, 17);

        public static string GetString251() => Cache[251] ?? DecodeAndCache(251, 4656, 34);

        public static string GetString252() => Cache[252] ?? DecodeAndCache(252, 4690, 31);

        /// <summary>
        /// 4721 + 60 = 4781, where GetString254 begins.
        /// </summary>
        public static string GetString253() => Cache[253] ?? DecodeAndCache(253, 4721, 60);

        public static string GetString254() => Cache[254] ?? DecodeAndCache(254, 4781, 40);

        public static string GetString255() => Cache[255] ?? DecodeAndCache(255, 4821, 28);

        public static string GetString256() => Cache[256] ?? DecodeAndCache(256, 4849, 26);

        public static string GetString257() => Cache[257] ?? DecodeAndCache(257, 4875, 20);

        public static string GetString258() => Cache[258] ?? DecodeAndCache(258, 4895, 18);

        public static string GetString259() => Cache[259] ?? DecodeAndCache(259, 4913, 16);

        public static string GetString260() => Cache[260] ?? DecodeAndCache(260, 4929, 30);

        public static string GetString261() => Cache[261] ?? DecodeAndCache(261, 4959, 20);

        public static string GetString262() => Cache[262] ?? DecodeAndCache(262, 4979, 17);

        public static string GetString263() => Cache[263] ?? DecodeAndCache(263, 4996, 18);

        public static string GetString264() => Cache[264] ?? DecodeAndCache(264, 5014, 19);

        public static string GetString265() => Cache[265] ?? DecodeAndCache(265, 5033, 27);

        public static string GetString266() => Cache[266] ?? DecodeAndCache(266, 5060, 35);

        public static string GetString267() => Cache[267] ?? DecodeAndCache(267, 5095, 42);

        public static string GetString268() => Cache[268] ?? DecodeAndCache(268, 5137, 40);

        public static string GetString269() => Cache[269] ?? DecodeAndCache(269, 5177, 42);

        public static string GetString270() => Cache[270] ?? DecodeAndCache(270, 5219, 47);

        public static string GetString271() => Cache[271] ?? DecodeAndCache(271, 5266, 20);

        public static string GetString272() => Cache[272] ?? DecodeAndCache(272, 5286, 18);

        public static string GetString273() => Cache[273] ?? DecodeAndCache(273, 5304, 15);

        public static string GetString274() => Cache[274] ?? DecodeAndCache(274, 5319, 30);

        public static string GetString275() => Cache[275] ?? DecodeAndCache(275, 5349, 17);

        public static string GetString276() => Cache[276] ?? DecodeAndCache(276, 5366, 17);

        public static string GetString277() => Cache[277] ?? DecodeAndCache(277, 5383, 17);

        public static string GetString278() => Cache[278] ?? DecodeAndCache(278, 5400, 19);

        public static string GetString279() => Cache[279] ?? DecodeAndCache(279, 5419, 45);

        public static string GetString280() => Cache[280] ?? DecodeAndCache(280, 5464, 40);

        /// <summary>
        /// At 81 bytes, from 5504 to 5584, this is the largest entry in the 280s. GetString282
        /// starts at 5585.
        /// </summary>
        public static string GetString281() => Cache[281] ?? DecodeAndCache(281, 5504, 81);

        public static string GetString282() => Cache[282] ?? DecodeAndCache(282, 5585, 49);

        public static string GetString283() => Cache[283] ?? DecodeAndCache(283, 5634, 58);

        public static string GetString284() => Cache[284] ?? DecodeAndCache(284, 5692, 50);

        public static string GetString285() => Cache[285] ?? DecodeAndCache(285, 5742, 20);

        public static string GetString286() => Cache[286] ?? DecodeAndCache(286, 5762, 21);

        public static string GetString287() => Cache[287] ?? DecodeAndCache(287, 5783, 25);

        public static string GetString288() => Cache[288] ?? DecodeAndCache(288, 5808, 27);

        public static string GetString289() => Cache[289] ?? DecodeAndCache(289, 5835, 22);

        public static string GetString290() => Cache[290] ?? DecodeAndCache(290, 5857, 24);

        public static string GetString291() => Cache[291] ?? DecodeAndCache(291, 5881, 24);

        public static string GetString292() => Cache[292] ?? DecodeAndCache(292, 5905, 19);

        public static string GetString293() => Cache[293] ?? DecodeAndCache(293, 5924, 48);

        public static string GetString294() => Cache[294] ?? DecodeAndCache(294, 5972, 60);

        /// <summary>
        /// 6032 + 84 = 6116, which is GetString296's offset. Slots 293 to 298 together run from
        /// 5924 to 6305.
        /// </summary>
        public static string GetString295() => Cache[295] ?? DecodeAndCache(295, 6032, 84);

        public static string GetString296() => Cache[296] ?? DecodeAndCache(296, 6116, 67);

        public static string GetString297() => Cache[297] ?? DecodeAndCache(297, 6183, 65);

        public static string GetString298() => Cache[298] ?? DecodeAndCache(298, 6248, 58);

        public static string GetString299() => Cache[299] ?? DecodeAndCache(299, 6306, 10);

        public static string GetString300() => Cache[300] ?? DecodeAndCache(300, 6316, 18);

        public static string GetString301() => Cache[301] ?? DecodeAndCache(301, 6334, 13);

        public static string GetString302() => Cache[302] ?? DecodeAndCache(302, 6347, 21);

        public static string GetString303() => Cache[303] ?? DecodeAndCache(303, 6368, 17);

        public static string GetString304() => Cache[304] ?? DecodeAndCache(304, 6385, 26);

        public static string GetString305() => Cache[305] ?? DecodeAndCache(305, 6411, 30);

        public static string GetString306() => Cache[306] ?? DecodeAndCache(306, 6441, 11);

        public static string GetString307() => Cache[307] ?? DecodeAndCache(307, 6452, 18);

        public static string GetString308() => Cache[308] ?? DecodeAndCache(308, 6470, 14);

        public static string GetString309() => Cache[309] ?? DecodeAndCache(309, 6484, 24);

        public static string GetString310() => Cache[310] ?? DecodeAndCache(310, 6508, 23);

        public static string GetString311() => Cache[311] ?? DecodeAndCache(311, 6531, 18);

        public static string GetString312() => Cache[312] ?? DecodeAndCache(312, 6549, 12);

        public static string GetString313() => Cache[313] ?? DecodeAndCache(313, 6561, 12);

        public static string GetString314() => Cache[314] ?? DecodeAndCache(314, 6573, 9);

        public static string GetString315() => Cache[315] ?? DecodeAndCache(315, 6582, 12);

        public static string GetString316() => Cache[316] ?? DecodeAndCache(316, 6594, 17);

        public static string GetString317() => Cache[317] ?? DecodeAndCache(317, 6611, 24);

        public static string GetString318() => Cache[318] ?? DecodeAndCache(318, 6635, 11);

        public static string GetString319() => Cache[319] ?? DecodeAndCache(319, 6646, 12);

        public static string GetString320() => Cache[320] ?? DecodeAndCache(320, 6658, 9);

        public static string GetString321() => Cache[321] ?? DecodeAndCache(321, 6667, 12);

        public static string GetString322() => Cache[322] ?? DecodeAndCache(322, 6679, 16);

        public static string GetString323() => Cache[323] ?? DecodeAndCache(323, 6695, 16);

        public static string GetString324() => Cache[324] ?? DecodeAndCache(324, 6711, 18);

        public static string GetString325() => Cache[325] ?? DecodeAndCache(325, 6729, 12);

        public static string GetString326() => Cache[326] ?? DecodeAndCache(326, 6741, 8);

        public static string GetString327() => Cache[327] ?? DecodeAndCache(327, 6749, 8);

        public static string GetString328() => Cache[328] ?? DecodeAndCache(328, 6757, 17);

        public static string GetString329() => Cache[329] ?? DecodeAndCache(329, 6774, 8);

        public static string GetString330() => Cache[330] ?? DecodeAndCache(330, 6782, 9);

        public static string GetString331() => Cache[331] ?? DecodeAndCache(331, 6791, 9);

        public static string GetString332() => Cache[332] ?? DecodeAndCache(332, 6800, 12);

        public static string GetString333() => Cache[333] ?? DecodeAndCache(333, 6812, 8);

        public static string GetString334() => Cache[334] ?? DecodeAndCache(334, 6820, 8);

        public static string GetString335() => Cache[335] ?? DecodeAndCache(335, 6828, 17);

        public static string GetString336() => Cache[336] ?? DecodeAndCache(336, 6845, 8);

        public static string GetString337() => Cache[337] ?? DecodeAndCache(337, 6853, 9);

        public static string GetString338() => Cache[338] ?? DecodeAndCache(338, 6862, 9);

        public static string GetString339() => Cache[339] ?? DecodeAndCache(339, 6871, 11);

        public static string GetString340() => Cache[340] ?? DecodeAndCache(340, 6882, 9);

        public static string GetString341() => Cache[341] ?? DecodeAndCache(341, 6891, 9);

        public static string GetString342() => Cache[342] ?? DecodeAndCache(342, 6900, 9);

        public static string GetString343() => Cache[343] ?? DecodeAndCache(343, 6909, 10);

        public static string GetString344() => Cache[344] ?? DecodeAndCache(344, 6919, 10);

        public static string GetString345() => Cache[345] ?? DecodeAndCache(345, 6929, 9);

        public static string GetString346() => Cache[346] ?? DecodeAndCache(346, 6938, 21);

        public static string GetString347() => Cache[347] ?? DecodeAndCache(347, 6959, 33);

        public static string GetString348() => Cache[348] ?? DecodeAndCache(348, 6992, 34);

        public static string GetString349() => Cache[349] ?? DecodeAndCache(349, 7026, 51);

        public static string GetString350() => Cache[350] ?? DecodeAndCache(350, 7077, 39);

        public static string GetString351() => Cache[351] ?? DecodeAndCache(351, 7116, 46);

        public static string GetString352() => Cache[352] ?? DecodeAndCache(352, 7162, 48);

        public static string GetString353() => Cache[353] ?? DecodeAndCache(353, 7210, 14);

        public static string GetString354() => Cache[354] ?? DecodeAndCache(354, 7224, 12);

        public static string GetString355() => Cache[355] ?? DecodeAndCache(355, 7236, 5);

        public static string GetString356() => Cache[356] ?? DecodeAndCache(356, 7241, 11);

        public static string GetString357() => Cache[357] ?? DecodeAndCache(357, 7252, 6);

        public static string GetString358() => Cache[358] ?? DecodeAndCache(358, 7258, 9);

        public static string GetString359() => Cache[359] ?? DecodeAndCache(359, 7267, 6);

        public static string GetString360() => Cache[360] ?? DecodeAndCache(360, 7273, 14);

        public static string GetString361() => Cache[361] ?? DecodeAndCache(361, 7287, 12);

        public static string GetString362() => Cache[362] ?? DecodeAndCache(362, 7299, 5);

        public static string GetString363() => Cache[363] ?? DecodeAndCache(363, 7304, 11);

        public static string GetString364() => Cache[364] ?? DecodeAndCache(364, 7315, 6);

        public static string GetString365() => Cache[365] ?? DecodeAndCache(365, 7321, 9);

        public static string GetString366() => Cache[366] ?? DecodeAndCache(366, 7330, 6);

        public static string GetString367() => Cache[367] ?? DecodeAndCache(367, 7336, 17);

        /// <summary>
        /// GetString368 to GetString373 form the last group of long spans. 7353 + 78 = 7431, and
        /// the chain continues to 7755 + 70 = 7825 for GetString374.
        /// </summary>
        public static string GetString368() => Cache[368] ?? DecodeAndCache(368, 7353, 78);

        public static string GetString369() => Cache[369] ?? DecodeAndCache(369, 7431, 79);

        /// <summary>
        /// 7510 + 93 = 7603, where GetString371 starts.
        /// </summary>
        public static string GetString370() => Cache[370] ?? DecodeAndCache(370, 7510, 93);

        public static string GetString371() => Cache[371] ?? DecodeAndCache(371, 7603, 74);

        public static string GetString372() => Cache[372] ?? DecodeAndCache(372, 7677, 78);

        public static string GetString373() => Cache[373] ?? DecodeAndCache(373, 7755, 70);

        public static string GetString374() => Cache[374] ?? DecodeAndCache(374, 7825, 15);

        /// <summary>
        /// The last non-empty entry. 7840 + 12 = 7852, so the numbered run 0 to 375 uses exactly
        /// 7852 bytes, and Utf8Data must be at least that long for all of these getters to succeed.
        /// </summary>
        public static string GetString375() => Cache[375] ?? DecodeAndCache(375, 7840, 12);

        /// <summary>
        /// From here on every length is zero, so these getters read no bytes and return an empty
        /// string. Offset 7852 is the end of the previous span and is accepted because GetString
        /// allows an index equal to the array length when the count is zero. The slot number jumps
        /// from 375 to 597; the slot, not the getter's place in the class, is what ties a getter to
        /// its cached value.
        /// </summary>
        public static string GetString597() => Cache[597] ?? DecodeAndCache(597, 7852, 0);

        /// <summary>
        /// Slots in this group step by seven: 597, 604, and so on up to 688, fourteen getters in
        /// all. Each has its own slot even though all decode the same empty span, so each slot is
        /// filled on that getter's own first call.
        /// </summary>
        public static string GetString604() => Cache[604] ?? DecodeAndCache(604, 7852, 0);

        public static string GetString611() => Cache[611] ?? DecodeAndCache(611, 7852, 0);

        public static string GetString618() => Cache[618] ?? DecodeAndCache(618, 7852, 0);

        public static string GetString625() => Cache[625] ?? DecodeAndCache(625, 7852, 0);

        public static string GetString632() => Cache[632] ?? DecodeAndCache(632, 7852, 0);

        public static string GetString639() => Cache[639] ?? DecodeAndCache(639, 7852, 0);

        public static string GetString646() => Cache[646] ?? DecodeAndCache(646, 7852, 0);

        public static string GetString653() => Cache[653] ?? DecodeAndCache(653, 7852, 0);

        public static string GetString660() => Cache[660] ?? DecodeAndCache(660, 7852, 0);

        public static string GetString667() => Cache[667] ?? DecodeAndCache(667, 7852, 0);

        public static string GetString674() => Cache[674] ?? DecodeAndCache(674, 7852, 0);

        public static string GetString681() => Cache[681] ?? DecodeAndCache(681, 7852, 0);

        /// <summary>
        /// The last of the stepped group: 597 + 13 × 7 = 688. The next getter jumps to slot 1432.
        /// </summary>
        public static string GetString688() => Cache[688] ?? DecodeAndCache(688, 7852, 0);

        /// <summary>
        /// GetString1432 to GetString1467 use consecutive slots, thirty-six getters, all reading
        /// the same zero-length span at 7852. A first call costs only the argument check in
        /// GetString and the store into the slot.
        /// </summary>
        public static string GetString1432() => Cache[1432] ?? DecodeAndCache(1432, 7852, 0);

        /// <summary>
        /// Same span as GetString1432 but slot 1433. Giving two getters one slot would make
        /// whichever ran first decide the value for both. That has no visible effect while both
        /// spans are empty, but it would if either length changed.
        /// </summary>
        public static string GetString1433() => Cache[1433] ?? DecodeAndCache(1433, 7852, 0);

        public static string GetString1434() => Cache[1434] ?? DecodeAndCache(1434, 7852, 0);

        public static string GetString1435() => Cache[1435] ?? DecodeAndCache(1435, 7852, 0);

        public static string GetString1436() => Cache[1436] ?? DecodeAndCache(1436, 7852, 0);

        public static string GetString1437() => Cache[1437] ?? DecodeAndCache(1437, 7852, 0);

        public static string GetString1438() => Cache[1438] ?? DecodeAndCache(1438, 7852, 0);

        public static string GetString1439() => Cache[1439] ?? DecodeAndCache(1439, 7852, 0);

        public static string GetString1440() => Cache[1440] ?? DecodeAndCache(1440, 7852, 0);

        public static string GetString1441() => Cache[1441] ?? DecodeAndCache(1441, 7852, 0);

        public static string GetString1442() => Cache[1442] ?? DecodeAndCache(1442, 7852, 0);

        public static string GetString1443() => Cache[1443] ?? DecodeAndCache(1443, 7852, 0);

        public static string GetString1444() => Cache[1444] ?? DecodeAndCache(1444, 7852, 0);

        public static string GetString1445() => Cache[1445] ?? DecodeAndCache(1445, 7852, 0);

        public static string GetString1446() => Cache[1446] ?? DecodeAndCache(1446, 7852, 0);

        public static string GetString1447() => Cache[1447] ?? DecodeAndCache(1447, 7852, 0);

        public static string GetString1448() => Cache[1448] ?? DecodeAndCache(1448, 7852, 0);

        public static string GetString1449() => Cache[1449] ?? DecodeAndCache(1449, 7852, 0);

        public static string GetString1450() => Cache[1450] ?? DecodeAndCache(1450, 7852, 0);

        public static string GetString1451() => Cache[1451] ?? DecodeAndCache(1451, 7852, 0);

        public static string GetString1452() => Cache[1452] ?? DecodeAndCache(1452, 7852, 0);

        public static string GetString1453() => Cache[1453] ?? DecodeAndCache(1453, 7852, 0);

        public static string GetString1454() => Cache[1454] ?? DecodeAndCache(1454, 7852, 0);

        public static string GetString1455() => Cache[1455] ?? DecodeAndCache(1455, 7852, 0);

        public static string GetString1456() => Cache[1456] ?? DecodeAndCache(1456, 7852, 0);

        public static string GetString1457() => Cache[1457] ?? DecodeAndCache(1457, 7852, 0);

        public static string GetString1458() => Cache[1458] ?? DecodeAndCache(1458, 7852, 0);

        public static string GetString1459() => Cache[1459] ?? DecodeAndCache(1459, 7852, 0);

        public static string GetString1460() => Cache[1460] ?? DecodeAndCache(1460, 7852, 0);

        public static string GetString1461() => Cache[1461] ?? DecodeAndCache(1461, 7852, 0);

        public static string GetString1462() => Cache[1462] ?? DecodeAndCache(1462, 7852, 0);

        public static string GetString1463() => Cache[1463] ?? DecodeAndCache(1463, 7852, 0);

        public static string GetString1464() => Cache[1464] ?? DecodeAndCache(1464, 7852, 0);

        public static string GetString1465() => Cache[1465] ?? DecodeAndCache(1465, 7852, 0);

        public static string GetString1466() => Cache[1466] ?? DecodeAndCache(1466, 7852, 0);

        /// <summary>
        /// The last getter of the consecutive run, slot 1467.
        /// </summary>
        public static string GetString1467() => Cache[1467] ?? DecodeAndCache(1467, 7852, 0);

        /// <summary>
        /// The names switch to one or two letters while the pattern stays the same: slot 1580,
        /// offset 44976, length 0. The offset lies well past 7852, and GetString rejects an index
        /// beyond the array length even when the count is zero. So Utf8Data must hold at least
        /// 44976 bytes, or this getter throws ArgumentOutOfRangeException without decoding
        /// anything.
        /// </summary>
        public static string HB() => Cache[1580] ?? DecodeAndCache(1580, 44976, 0);

        /// <summary>
        /// From HB onward the slot rises by one with each getter in declaration order, from 1580 up
        /// to 1645, sixty-six getters in all. Each reads the same empty span at 44976.
        /// </summary>
        public static string ON() => Cache[1581] ?? DecodeAndCache(1581, 44976, 0);

        public static string OZ() => Cache[1582] ?? DecodeAndCache(1582, 44976, 0);

        public static string Ok() => Cache[1583] ?? DecodeAndCache(1583, 44976, 0);

        public static string Oz() => Cache[1584] ?? DecodeAndCache(1584, 44976, 0);

        public static string PA() => Cache[1585] ?? DecodeAndCache(1585, 44976, 0);

        public static string PB() => Cache[1586] ?? DecodeAndCache(1586, 44976, 0);

        public static string PC() => Cache[1587] ?? DecodeAndCache(1587, 44976, 0);

        public static string PD() => Cache[1588] ?? DecodeAndCache(1588, 44976, 0);

        public static string PE() => Cache[1589] ?? DecodeAndCache(1589, 44976, 0);

        public static string Pa() => Cache[1590] ?? DecodeAndCache(1590, 44976, 0);

        public static string Pb() => Cache[1591] ?? DecodeAndCache(1591, 44976, 0);

        public static string Pc() => Cache[1592] ?? DecodeAndCache(1592, 44976, 0);

        public static string Pd() => Cache[1593] ?? DecodeAndCache(1593, 44976, 0);

        /// <summary>
        /// Slot 1594, the fifteenth getter in this group. It has its own slot but the same offset
        /// and zero length as its neighbours.
        /// </summary>
        public static string gN() => Cache[1594] ?? DecodeAndCache(1594, 44976, 0);

        public static string gU() => Cache[1595] ?? DecodeAndCache(1595, 44976, 0);

        public static string gj() => Cache[1596] ?? DecodeAndCache(1596, 44976, 0);

        public static string gq() => Cache[1597] ?? DecodeAndCache(1597, 44976, 0);

        public static string gx() => Cache[1598] ?? DecodeAndCache(1598, 44976, 0);

        public static string oB() => Cache[1599] ?? DecodeAndCache(1599, 44976, 0);

        public static string oE() => Cache[1600] ?? DecodeAndCache(1600, 44976, 0);

        public static string oF() => Cache[1601] ?? DecodeAndCache(1601, 44976, 0);

        public static string oG() => Cache[1602] ?? DecodeAndCache(1602, 44976, 0);

        public static string oH() => Cache[1603] ?? DecodeAndCache(1603, 44976, 0);

        public static string oI() => Cache[1604] ?? DecodeAndCache(1604, 44976, 0);

        public static string oJ() => Cache[1605] ?? DecodeAndCache(1605, 44976, 0);

        public static string oK() => Cache[1606] ?? DecodeAndCache(1606, 44976, 0);

        public static string oL() => Cache[1607] ?? DecodeAndCache(1607, 44976, 0);

        public static string oM() => Cache[1608] ?? DecodeAndCache(1608, 44976, 0);

        public static string oN() => Cache[1609] ?? DecodeAndCache(1609, 44976, 0);

        public static string oO() => Cache[1610] ?? DecodeAndCache(1610, 44976, 0);

        public static string oP() => Cache[1611] ?? DecodeAndCache(1611, 44976, 0);

        public static string oQ() => Cache[1612] ?? DecodeAndCache(1612, 44976, 0);

        public static string oR() => Cache[1613] ?? DecodeAndCache(1613, 44976, 0);

        public static string oS() => Cache[1614] ?? DecodeAndCache(1614, 44976, 0);

        public static string oT() => Cache[1615] ?? DecodeAndCache(1615, 44976, 0);

        public static string oU() => Cache[1616] ?? DecodeAndCache(1616, 44976, 0);

        public static string oV() => Cache[1617] ?? DecodeAndCache(1617, 44976, 0);

        public static string oW() => Cache[1618] ?? DecodeAndCache(1618, 44976, 0);

        public static string oX() => Cache[1619] ?? DecodeAndCache(1619, 44976, 0);

        public static string oY() => Cache[1620] ?? DecodeAndCache(1620, 44976, 0);

        public static string oZ() => Cache[1621] ?? DecodeAndCache(1621, 44976, 0);

        public static string oa() => Cache[1622] ?? DecodeAndCache(1622, 44976, 0);

        public static string oc() => Cache[1623] ?? DecodeAndCache(1623, 44976, 0);

        public static string oe() => Cache[1624] ?? DecodeAndCache(1624, 44976, 0);

        /// <summary>
        /// Slot 1625. The method name of is an ordinary identifier here and needs no escaping,
        /// unlike the getter for slot 1637 below.
        /// </summary>
        public static string of() => Cache[1625] ?? DecodeAndCache(1625, 44976, 0);

        public static string og() => Cache[1626] ?? DecodeAndCache(1626, 44976, 0);

        public static string oh() => Cache[1627] ?? DecodeAndCache(1627, 44976, 0);

        public static string oi() => Cache[1628] ?? DecodeAndCache(1628, 44976, 0);

        public static string oj() => Cache[1629] ?? DecodeAndCache(1629, 44976, 0);

        public static string ok() => Cache[1630] ?? DecodeAndCache(1630, 44976, 0);

        public static string ol() => Cache[1631] ?? DecodeAndCache(1631, 44976, 0);

        public static string om() => Cache[1632] ?? DecodeAndCache(1632, 44976, 0);

        public static string on() => Cache[1633] ?? DecodeAndCache(1633, 44976, 0);

        public static string oo() => Cache[1634] ?? DecodeAndCache(1634, 44976, 0);

        public static string op() => Cache[1635] ?? DecodeAndCache(1635, 44976, 0);

        public static string oq() => Cache[1636] ?? DecodeAndCache(1636, 44976, 0);

        /// <summary>
        /// The @ prefix lets or, a contextual keyword in patterns, be used as an identifier. The
        /// method's name is or, and it reads slot 1637 with the same empty span as its neighbours.
        /// </summary>
        public static string @or() => Cache[1637] ?? DecodeAndCache(1637, 44976, 0);

        public static string os() => Cache[1638] ?? DecodeAndCache(1638, 44976, 0);

        public static string ot() => Cache[1639] ?? DecodeAndCache(1639, 44976, 0);

        public static string ou() => Cache[1640] ?? DecodeAndCache(1640, 44976, 0);

        public static string ov() => Cache[1641] ?? DecodeAndCache(1641, 44976, 0);

        public static string ow() => Cache[1642] ?? DecodeAndCache(1642, 44976, 0);

        public static string ox() => Cache[1643] ?? DecodeAndCache(1643, 44976, 0);

        public static string oy() => Cache[1644] ?? DecodeAndCache(1644, 44976, 0);

        /// <summary>
        /// The last getter. Slot 1645 is the highest index used anywhere in the class, which sets
        /// the 1646-element minimum for Cache.
        /// </summary>
        public static string oz() => Cache[1645] ?? DecodeAndCache(1645, 44976, 0);

    }
}
