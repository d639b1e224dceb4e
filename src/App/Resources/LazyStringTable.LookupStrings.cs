/*
 * Gives the strings numbered 1472 through 1579 one static accessor each. Every accessor reads its
 * own slot in the shared Cache, using the number in its name. Only when that slot is null does it
 * call DecodeAndCache with the same number, a start offset and a count. The start offsets run
 * without gaps or overlap: each one equals the previous start plus the previous count, so together
 * the entries cover consecutive spans from 43065 up to 44976. No accessor calls another, so they
 * can be used in any order.
 */
namespace App.Resources {
   internal partial class LazyStringTable {
      /// <summary>
      /// The ?? operator evaluates DecodeAndCache only when Cache[1472] is null, so a non-null slot
      /// is returned as is without the call. Cache must accept indexes up to 1579, the highest slot
      /// read in this file.
      /// </summary>
      public static string LookupString1472() {
         // Start 43065 plus count 1 gives 43066, the start passed by entry 1473. The same sum
         // links every pair of neighbouring entries below.
         return Cache[1472] ?? DecodeAndCache(1472, 43065, 1);
      }
      public static string LookupString1473() {
         // The first argument must equal the slot read on the left of ??. A mismatch would check
         // one slot but pass a different number to DecodeAndCache.
         return Cache[1473] ?? DecodeAndCache(1473, 43066, 13);
      }
      /// <summary>
      /// Starts and counts are literals, so changing one count does not move later entries. Every
      /// start after the edited entry would need the same shift to keep the spans from overlapping
      /// or leaving gaps.
      /// </summary>
      public static string LookupString1474() {
         // 43079 is 43066 plus the count 13 of entry 1473, and count 2 here leads to 43081 for
         // entry 1475.
         return Cache[1474] ?? DecodeAndCache(1474, 43079, 2);
      }
      public static string LookupString1475() {
         return Cache[1475] ?? DecodeAndCache(1475, 43081, 10);
      }
      public static string LookupString1476() {
         return Cache[1476] ?? DecodeAndCache(1476, 43091, 2);
      }
      public static string LookupString1477() {
         // Count 1 from 43093 ends at 43094, the start shared by the next two entries.
         return Cache[1477] ?? DecodeAndCache(1477, 43093, 1);
      }
      public static string LookupString1478() {
         // The count is zero, so this entry spans nothing and entry 1479 begins at the same offset
         // 43094. The two slots stay distinct because the first argument differs.
         return Cache[1478] ?? DecodeAndCache(1478, 43094, 0);
      }
      public static string LookupString1479() {
         return Cache[1479] ?? DecodeAndCache(1479, 43094, 1);
      }
      public static string LookupString1480() {
         // 43095 plus count 24 gives 43119, the start of entry 1481.
         return Cache[1480] ?? DecodeAndCache(1480, 43095, 24);
      }
      public static string LookupString1481() {
         return Cache[1481] ?? DecodeAndCache(1481, 43119, 14);
      }
      public static string LookupString1482() {
         return Cache[1482] ?? DecodeAndCache(1482, 43133, 1);
      }
      public static string LookupString1483() {
         // One of the longer spans: 43134 plus 42 gives 43176, where entry 1484 begins.
         return Cache[1483] ?? DecodeAndCache(1483, 43134, 42);
      }
      public static string LookupString1484() {
         return Cache[1484] ?? DecodeAndCache(1484, 43176, 24);
      }
      public static string LookupString1485() {
         return Cache[1485] ?? DecodeAndCache(1485, 43200, 16);
      }
      public static string LookupString1486() {
         return Cache[1486] ?? DecodeAndCache(1486, 43216, 20);
      }
      public static string LookupString1487() {
         return Cache[1487] ?? DecodeAndCache(1487, 43236, 9);
      }
      public static string LookupString1488() {
         return Cache[1488] ?? DecodeAndCache(1488, 43245, 6);
      }
      public static string LookupString1489() {
         return Cache[1489] ?? DecodeAndCache(1489, 43251, 6);
      }
      public static string LookupString1490() {
         return Cache[1490] ?? DecodeAndCache(1490, 43257, 7);
      }
      public static string LookupString1491() {
         return Cache[1491] ?? DecodeAndCache(1491, 43264, 8);
      }
      public static string LookupString1492() {
         return Cache[1492] ?? DecodeAndCache(1492, 43272, 9);
      }
      public static string LookupString1493() {
         return Cache[1493] ?? DecodeAndCache(1493, 43281, 9);
      }
      public static string LookupString1494() {
         return Cache[1494] ?? DecodeAndCache(1494, 43290, 6);
      }
      public static string LookupString1495() {
         return Cache[1495] ?? DecodeAndCache(1495, 43296, 7);
      }
      public static string LookupString1496() {
         return Cache[1496] ?? DecodeAndCache(1496, 43303, 12);
      }
      public static string LookupString1497() {
         return Cache[1497] ?? DecodeAndCache(1497, 43315, 7);
      }
      public static string LookupString1498() {
         return Cache[1498] ?? DecodeAndCache(1498, 43322, 8);
      }
      public static string LookupString1499() {
         return Cache[1499] ?? DecodeAndCache(1499, 43330, 10);
      }
      public static string LookupString1500() {
         // 43340 is 43330 plus the count 10 of entry 1499, and count 1 here leads to 43341.
         return Cache[1500] ?? DecodeAndCache(1500, 43340, 1);
      }
      public static string LookupString1501() {
         return Cache[1501] ?? DecodeAndCache(1501, 43341, 19);
      }
      public static string LookupString1502() {
         return Cache[1502] ?? DecodeAndCache(1502, 43360, 2);
      }
      public static string LookupString1503() {
         // 43362 plus 31 gives 43393 for entry 1504, while the preceding count 2 from 43360
         // accounts for this start.
         return Cache[1503] ?? DecodeAndCache(1503, 43362, 31);
      }
      public static string LookupString1504() {
         return Cache[1504] ?? DecodeAndCache(1504, 43393, 11);
      }
      public static string LookupString1505() {
         return Cache[1505] ?? DecodeAndCache(1505, 43404, 7);
      }
      public static string LookupString1506() {
         return Cache[1506] ?? DecodeAndCache(1506, 43411, 4);
      }
      public static string LookupString1507() {
         return Cache[1507] ?? DecodeAndCache(1507, 43415, 4);
      }
      public static string LookupString1508() {
         return Cache[1508] ?? DecodeAndCache(1508, 43419, 5);
      }
      public static string LookupString1509() {
         return Cache[1509] ?? DecodeAndCache(1509, 43424, 2);
      }
      public static string LookupString1510() {
         return Cache[1510] ?? DecodeAndCache(1510, 43426, 1);
      }
      public static string LookupString1511() {
         return Cache[1511] ?? DecodeAndCache(1511, 43427, 37);
      }
      public static string LookupString1512() {
         return Cache[1512] ?? DecodeAndCache(1512, 43464, 9);
      }
      public static string LookupString1513() {
         return Cache[1513] ?? DecodeAndCache(1513, 43473, 1);
      }
      public static string LookupString1514() {
         return Cache[1514] ?? DecodeAndCache(1514, 43474, 3);
      }
      public static string LookupString1515() {
         return Cache[1515] ?? DecodeAndCache(1515, 43477, 3);
      }
      public static string LookupString1516() {
         return Cache[1516] ?? DecodeAndCache(1516, 43480, 34);
      }
      public static string LookupString1517() {
         return Cache[1517] ?? DecodeAndCache(1517, 43514, 4);
      }
      public static string LookupString1518() {
         // Count 76 from 43518 ends at 43594, the start of entry 1519.
         return Cache[1518] ?? DecodeAndCache(1518, 43518, 76);
      }
      public static string LookupString1519() {
         return Cache[1519] ?? DecodeAndCache(1519, 43594, 14);
      }
      public static string LookupString1520() {
         return Cache[1520] ?? DecodeAndCache(1520, 43608, 7);
      }
      public static string LookupString1521() {
         return Cache[1521] ?? DecodeAndCache(1521, 43615, 5);
      }
      public static string LookupString1522() {
         // 43620 plus 32 gives 43652, the start of the single-count entry 1523.
         return Cache[1522] ?? DecodeAndCache(1522, 43620, 32);
      }
      public static string LookupString1523() {
         return Cache[1523] ?? DecodeAndCache(1523, 43652, 1);
      }
      public static string LookupString1524() {
         return Cache[1524] ?? DecodeAndCache(1524, 43653, 14);
      }
      public static string LookupString1525() {
         return Cache[1525] ?? DecodeAndCache(1525, 43667, 1);
      }
      public static string LookupString1526() {
         return Cache[1526] ?? DecodeAndCache(1526, 43668, 1);
      }
      public static string LookupString1527() {
         return Cache[1527] ?? DecodeAndCache(1527, 43669, 15);
      }
      public static string LookupString1528() {
         return Cache[1528] ?? DecodeAndCache(1528, 43684, 9);
      }
      public static string LookupString1529() {
         return Cache[1529] ?? DecodeAndCache(1529, 43693, 1);
      }
      public static string LookupString1530() {
         return Cache[1530] ?? DecodeAndCache(1530, 43694, 14);
      }
      public static string LookupString1531() {
         return Cache[1531] ?? DecodeAndCache(1531, 43708, 26);
      }
      public static string LookupString1532() {
         return Cache[1532] ?? DecodeAndCache(1532, 43734, 11);
      }
      public static string LookupString1533() {
         return Cache[1533] ?? DecodeAndCache(1533, 43745, 12);
      }
      public static string LookupString1534() {
         // Largest count in this file: 260 from 43757 ends at 44017, which is exactly where entry
         // 1535 starts.
         return Cache[1534] ?? DecodeAndCache(1534, 43757, 260);
      }
      public static string LookupString1535() {
         // 44017 plus 106 gives 44123, after which the counts drop back to single digits for
         // several entries.
         return Cache[1535] ?? DecodeAndCache(1535, 44017, 106);
      }
      public static string LookupString1536() {
         return Cache[1536] ?? DecodeAndCache(1536, 44123, 3);
      }
      public static string LookupString1537() {
         return Cache[1537] ?? DecodeAndCache(1537, 44126, 5);
      }
      public static string LookupString1538() {
         return Cache[1538] ?? DecodeAndCache(1538, 44131, 4);
      }
      public static string LookupString1539() {
         return Cache[1539] ?? DecodeAndCache(1539, 44135, 5);
      }
      public static string LookupString1540() {
         return Cache[1540] ?? DecodeAndCache(1540, 44140, 4);
      }
      public static string LookupString1541() {
         return Cache[1541] ?? DecodeAndCache(1541, 44144, 7);
      }
      public static string LookupString1542() {
         // 44151 plus 54 gives 44205 for entry 1543.
         return Cache[1542] ?? DecodeAndCache(1542, 44151, 54);
      }
      public static string LookupString1543() {
         return Cache[1543] ?? DecodeAndCache(1543, 44205, 12);
      }
      public static string LookupString1544() {
         return Cache[1544] ?? DecodeAndCache(1544, 44217, 3);
      }
      public static string LookupString1545() {
         // A second span of 76, from 44220 to 44296, the start of entry 1546.
         return Cache[1545] ?? DecodeAndCache(1545, 44220, 76);
      }
      public static string LookupString1546() {
         return Cache[1546] ?? DecodeAndCache(1546, 44296, 19);
      }
      public static string LookupString1547() {
         return Cache[1547] ?? DecodeAndCache(1547, 44315, 5);
      }
      public static string LookupString1548() {
         return Cache[1548] ?? DecodeAndCache(1548, 44320, 17);
      }
      public static string LookupString1549() {
         return Cache[1549] ?? DecodeAndCache(1549, 44337, 3);
      }
      public static string LookupString1550() {
         return Cache[1550] ?? DecodeAndCache(1550, 44340, 21);
      }
      public static string LookupString1551() {
         return Cache[1551] ?? DecodeAndCache(1551, 44361, 17);
      }
      public static string LookupString1552() {
         // 44378 plus 61 gives 44439, the start of entry 1553.
         return Cache[1552] ?? DecodeAndCache(1552, 44378, 61);
      }
      public static string LookupString1553() {
         return Cache[1553] ?? DecodeAndCache(1553, 44439, 3);
      }
      public static string LookupString1554() {
         return Cache[1554] ?? DecodeAndCache(1554, 44442, 1);
      }
      public static string LookupString1555() {
         return Cache[1555] ?? DecodeAndCache(1555, 44443, 30);
      }
      public static string LookupString1556() {
         return Cache[1556] ?? DecodeAndCache(1556, 44473, 6);
      }
      public static string LookupString1557() {
         // 44479 plus 56 gives 44535, the start of entry 1558.
         return Cache[1557] ?? DecodeAndCache(1557, 44479, 56);
      }
      public static string LookupString1558() {
         return Cache[1558] ?? DecodeAndCache(1558, 44535, 20);
      }
      public static string LookupString1559() {
         // Count 95 from 44555 ends at 44650, where entry 1560 starts.
         return Cache[1559] ?? DecodeAndCache(1559, 44555, 95);
      }
      public static string LookupString1560() {
         return Cache[1560] ?? DecodeAndCache(1560, 44650, 4);
      }
      public static string LookupString1561() {
         // 44654 plus 39 gives 44693 for entry 1562.
         return Cache[1561] ?? DecodeAndCache(1561, 44654, 39);
      }
      public static string LookupString1562() {
         return Cache[1562] ?? DecodeAndCache(1562, 44693, 4);
      }
      public static string LookupString1563() {
         return Cache[1563] ?? DecodeAndCache(1563, 44697, 14);
      }
      public static string LookupString1564() {
         return Cache[1564] ?? DecodeAndCache(1564, 44711, 21);
      }
      public static string LookupString1565() {
         return Cache[1565] ?? DecodeAndCache(1565, 44732, 21);
      }
      public static string LookupString1566() {
         return Cache[1566] ?? DecodeAndCache(1566, 44753, 24);
      }
      public static string LookupString1567() {
         return Cache[1567] ?? DecodeAndCache(1567, 44777, 4);
      }
      public static string LookupString1568() {
         return Cache[1568] ?? DecodeAndCache(1568, 44781, 26);
      }
      public static string LookupString1569() {
         return Cache[1569] ?? DecodeAndCache(1569, 44807, 5);
      }
      public static string LookupString1570() {
         return Cache[1570] ?? DecodeAndCache(1570, 44812, 11);
      }
      public static string LookupString1571() {
         // 44823 plus 33 gives 44856, the start of entry 1572.
         return Cache[1571] ?? DecodeAndCache(1571, 44823, 33);
      }
      public static string LookupString1572() {
         // 44856 plus 47 gives 44903, the start of entry 1573.
         return Cache[1572] ?? DecodeAndCache(1572, 44856, 47);
      }
      public static string LookupString1573() {
         // 44903 plus 40 gives 44943, after which the remaining counts are all 8 or less.
         return Cache[1573] ?? DecodeAndCache(1573, 44903, 40);
      }
      public static string LookupString1574() {
         return Cache[1574] ?? DecodeAndCache(1574, 44943, 8);
      }
      public static string LookupString1575() {
         return Cache[1575] ?? DecodeAndCache(1575, 44951, 7);
      }
      public static string LookupString1576() {
         return Cache[1576] ?? DecodeAndCache(1576, 44958, 4);
      }
      public static string LookupString1577() {
         // 44962 plus 8 gives 44970, and the next entry's count 4 leads to 44974.
         return Cache[1577] ?? DecodeAndCache(1577, 44962, 8);
      }
      public static string LookupString1578() {
         return Cache[1578] ?? DecodeAndCache(1578, 44970, 4);
      }
      /// <summary>
      /// Last entry in this file: 44974 plus 2 ends the covered range at 44976, so an entry
      /// appended after it would start there to keep the spans contiguous.
      /// </summary>
      public static string LookupString1579() {
         // Like every accessor here, repeated calls skip DecodeAndCache only once Cache[1579]
         // holds a non-null value.
         return Cache[1579] ?? DecodeAndCache(1579, 44974, 2);
      }
   }
}
