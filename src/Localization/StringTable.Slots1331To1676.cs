/*
 * Returns the strings for slots 1331 through 1676, 346 static accessors in all. Each accessor
 * hands back the entry already held in CachedStrings at its own slot and calls DecodeAndCache only
 * when that entry is null. Every call passes three numbers: the slot, a start offset and a length.
 * The offsets form one unbroken chain, so each start is the previous start plus the previous
 * length. The chain runs from 25703 to 34210 and covers 8507 units with no gap and no overlap. The
 * accessors share no state except CachedStrings and DecodeAndCache, and none of them needs another
 * accessor to have run first.
 */
namespace Localization {
    internal partial class StringTable {
        /// <summary>
        /// Slot 1331 starts the chain at offset 25703 with length 22, so its range ends at 25703 +
        /// 22 = 25725, where slot 1332 begins. The `??` operator reads CachedStrings[1331] once. A
        /// non-null value is returned unchanged. Only null leads to DecodeAndCache(1331, 25703,
        /// 22), and the result of that call becomes the return value. An empty string in the slot
        /// counts as present and is returned without a decode.
        /// </summary>
        public static string LookupString1331() => CachedStrings[1331] ?? DecodeAndCache(1331, 25703, 22);
        /// <summary>
        /// Offset 25725 comes from the slot above, 25703 + 22. The same link holds for every pair
        /// of neighbouring accessors. Lengthening, shortening, inserting or removing one entry
        /// therefore means moving the offset of every later slot by the same amount. Otherwise,
        /// ranges from 1333 onward would overlap their neighbours or leave gaps.
        /// </summary>
        public static string LookupString1332() => CachedStrings[1332] ?? DecodeAndCache(1332, 25725, 17);
        /// <summary>
        /// The first argument repeats the index used to read CachedStrings, 1333 in both places
        /// here. If the two numbers ever differed, the null test would check one slot while
        /// DecodeAndCache received another, so the test and the decode would no longer refer to the
        /// same entry.
        /// </summary>
        public static string LookupString1333() => CachedStrings[1333] ?? DecodeAndCache(1333, 25742, 11);
        public static string LookupString1334() => CachedStrings[1334] ?? DecodeAndCache(1334, 25753, 19);
        /// <summary>
        /// Slot 1335 covers 25772 up to, but not including, 25772 + 9 = 25781. The end is exclusive
        /// because slot 1336 starts exactly at 25781, so no unit falls into two slots.
        /// </summary>
        public static string LookupString1335() => CachedStrings[1335] ?? DecodeAndCache(1335, 25772, 9);
        public static string LookupString1336() => CachedStrings[1336] ?? DecodeAndCache(1336, 25781, 17);
        /// <summary>
        /// Nothing locks between reading CachedStrings[1337] and calling DecodeAndCache. Two
        /// threads that both find the slot null will each call DecodeAndCache(1337, 25798, 21), and
        /// each caller receives whatever its own call returns.
        /// </summary>
        public static string LookupString1337() => CachedStrings[1337] ?? DecodeAndCache(1337, 25798, 21);
        public static string LookupString1338() => CachedStrings[1338] ?? DecodeAndCache(1338, 25819, 16);
        /// <summary>
        /// Slots 1339, 1340 and 1341 share length 18, so their offsets step by 18: 25835, 25853,
        /// 25871. Slot 1342 then starts at 25871 + 18 = 25889. Equal lengths do not make the
        /// entries equal, because each slot still passes its own distinct offset.
        /// </summary>
        public static string LookupString1339() => CachedStrings[1339] ?? DecodeAndCache(1339, 25835, 18);
        public static string LookupString1340() => CachedStrings[1340] ?? DecodeAndCache(1340, 25853, 18);
        public static string LookupString1341() => CachedStrings[1341] ?? DecodeAndCache(1341, 25871, 18);
        public static string LookupString1342() => CachedStrings[1342] ?? DecodeAndCache(1342, 25889, 17);
        public static string LookupString1343() => CachedStrings[1343] ?? DecodeAndCache(1343, 25906, 18);
        /// <summary>
        /// Length 23 at offset 25924 gives an end of 25947, which is exactly the offset slot 1345
        /// passes.
        /// </summary>
        public static string LookupString1344() => CachedStrings[1344] ?? DecodeAndCache(1344, 25924, 23);
        public static string LookupString1345() => CachedStrings[1345] ?? DecodeAndCache(1345, 25947, 21);
        public static string LookupString1346() => CachedStrings[1346] ?? DecodeAndCache(1346, 25968, 21);
        public static string LookupString1347() => CachedStrings[1347] ?? DecodeAndCache(1347, 25989, 22);
        /// <summary>
        /// Once CachedStrings[1348] holds a string, the offset 26011 and the length 30 are never
        /// used. They only take effect on calls that find the slot null.
        /// </summary>
        public static string LookupString1348() => CachedStrings[1348] ?? DecodeAndCache(1348, 26011, 30);
        public static string LookupString1349() => CachedStrings[1349] ?? DecodeAndCache(1349, 26041, 17);
        /// <summary>
        /// Whatever DecodeAndCache returns for slot 1350 is returned unchanged. If that result is
        /// null, the caller receives null, and the next call tests CachedStrings[1350] again
        /// instead of treating the slot as settled.
        /// </summary>
        public static string LookupString1350() => CachedStrings[1350] ?? DecodeAndCache(1350, 26058, 32);
        /// <summary>
        /// Slot 1351 has length 38, the longest so far in this range. It runs from 26090 to 26128,
        /// where slot 1352 picks up.
        /// </summary>
        public static string LookupString1351() => CachedStrings[1351] ?? DecodeAndCache(1351, 26090, 38);
        public static string LookupString1352() => CachedStrings[1352] ?? DecodeAndCache(1352, 26128, 23);
        public static string LookupString1353() => CachedStrings[1353] ?? DecodeAndCache(1353, 26151, 7);
        public static string LookupString1354() => CachedStrings[1354] ?? DecodeAndCache(1354, 26158, 24);
        public static string LookupString1355() => CachedStrings[1355] ?? DecodeAndCache(1355, 26182, 32);
        /// <summary>
        /// Length 44 at 26214 ends at 26258. The accessor treats long and short entries the same
        /// way and passes the length through untouched.
        /// </summary>
        public static string LookupString1356() => CachedStrings[1356] ?? DecodeAndCache(1356, 26214, 44);
        public static string LookupString1357() => CachedStrings[1357] ?? DecodeAndCache(1357, 26258, 17);
        public static string LookupString1358() => CachedStrings[1358] ?? DecodeAndCache(1358, 26275, 10);
        /// <summary>
        /// Slot 1359 spans 56 units from 26285 and ends at 26341, the start of slot 1360. That is
        /// more than twice the 22-unit span of slot 1331, yet the lookup code is identical.
        /// </summary>
        public static string LookupString1359() => CachedStrings[1359] ?? DecodeAndCache(1359, 26285, 56);
        public static string LookupString1360() => CachedStrings[1360] ?? DecodeAndCache(1360, 26341, 22);
        public static string LookupString1361() => CachedStrings[1361] ?? DecodeAndCache(1361, 26363, 43);
        /// <summary>
        /// CachedStrings must be assigned, and able to index slot 1676, before any of these
        /// accessors runs. A null reference or an index out of range throws during the read, before
        /// DecodeAndCache is ever reached.
        /// </summary>
        public static string LookupString1362() => CachedStrings[1362] ?? DecodeAndCache(1362, 26406, 12);
        public static string LookupString1363() => CachedStrings[1363] ?? DecodeAndCache(1363, 26418, 52);
        public static string LookupString1364() => CachedStrings[1364] ?? DecodeAndCache(1364, 26470, 34);
        public static string LookupString1365() => CachedStrings[1365] ?? DecodeAndCache(1365, 26504, 37);
        /// <summary>
        /// Slot 1366 is only 3 units long, from 26541 to 26544. Short entries still take the same
        /// null test and the same call as long ones.
        /// </summary>
        public static string LookupString1366() => CachedStrings[1366] ?? DecodeAndCache(1366, 26541, 3);
        public static string LookupString1367() => CachedStrings[1367] ?? DecodeAndCache(1367, 26544, 15);
        /// <summary>
        /// Slots 1367 to 1370 each have length 15. Their offsets 26544, 26559, 26574 and 26589 are
        /// therefore evenly spaced, and slot 1371 begins at 26589 + 15 = 26604.
        /// </summary>
        public static string LookupString1368() => CachedStrings[1368] ?? DecodeAndCache(1368, 26559, 15);
        public static string LookupString1369() => CachedStrings[1369] ?? DecodeAndCache(1369, 26574, 15);
        public static string LookupString1370() => CachedStrings[1370] ?? DecodeAndCache(1370, 26589, 15);
        public static string LookupString1371() => CachedStrings[1371] ?? DecodeAndCache(1371, 26604, 18);
        /// <summary>
        /// Slots 1372 and 1373 use length 1, the smallest length in this range. They sit at 26622
        /// and 26623, and the next slot starts at 26624.
        /// </summary>
        public static string LookupString1372() => CachedStrings[1372] ?? DecodeAndCache(1372, 26622, 1);
        public static string LookupString1373() => CachedStrings[1373] ?? DecodeAndCache(1373, 26623, 1);
        /// <summary>
        /// Slot 1374 takes 4 units from 26624. The two 5-unit slots after it then fill 26628 to
        /// 26638.
        /// </summary>
        public static string LookupString1374() => CachedStrings[1374] ?? DecodeAndCache(1374, 26624, 4);
        public static string LookupString1375() => CachedStrings[1375] ?? DecodeAndCache(1375, 26628, 5);
        public static string LookupString1376() => CachedStrings[1376] ?? DecodeAndCache(1376, 26633, 5);
        /// <summary>
        /// Slots 1377 to 1380 have lengths 81, 81, 78 and 82. Together they span 322 units, from
        /// 26638 to 26638 + 322 = 26960.
        /// </summary>
        public static string LookupString1377() => CachedStrings[1377] ?? DecodeAndCache(1377, 26638, 81);
        public static string LookupString1378() => CachedStrings[1378] ?? DecodeAndCache(1378, 26719, 81);
        public static string LookupString1379() => CachedStrings[1379] ?? DecodeAndCache(1379, 26800, 78);
        public static string LookupString1380() => CachedStrings[1380] ?? DecodeAndCache(1380, 26878, 82);
        /// <summary>
        /// Three 5-unit slots sit at 26960, 26965 and 26970, which puts slot 1384 at 26975.
        /// </summary>
        public static string LookupString1381() => CachedStrings[1381] ?? DecodeAndCache(1381, 26960, 5);
        public static string LookupString1382() => CachedStrings[1382] ?? DecodeAndCache(1382, 26965, 5);
        public static string LookupString1383() => CachedStrings[1383] ?? DecodeAndCache(1383, 26970, 5);
        public static string LookupString1384() => CachedStrings[1384] ?? DecodeAndCache(1384, 26975, 21);
        public static string LookupString1385() => CachedStrings[1385] ?? DecodeAndCache(1385, 26996, 24);
        public static string LookupString1386() => CachedStrings[1386] ?? DecodeAndCache(1386, 27020, 14);
        /// <summary>
        /// If DecodeAndCache throws for slot 1387, the exception leaves this accessor unhandled and
        /// goes straight to the caller. Nothing here catches it or supplies a fallback string.
        /// </summary>
        public static string LookupString1387() => CachedStrings[1387] ?? DecodeAndCache(1387, 27034, 13);
        public static string LookupString1388() => CachedStrings[1388] ?? DecodeAndCache(1388, 27047, 9);
        public static string LookupString1389() => CachedStrings[1389] ?? DecodeAndCache(1389, 27056, 20);
        public static string LookupString1390() => CachedStrings[1390] ?? DecodeAndCache(1390, 27076, 7);
        public static string LookupString1391() => CachedStrings[1391] ?? DecodeAndCache(1391, 27083, 13);
        public static string LookupString1392() => CachedStrings[1392] ?? DecodeAndCache(1392, 27096, 11);
        public static string LookupString1393() => CachedStrings[1393] ?? DecodeAndCache(1393, 27107, 16);
        public static string LookupString1394() => CachedStrings[1394] ?? DecodeAndCache(1394, 27123, 14);
        public static string LookupString1395() => CachedStrings[1395] ?? DecodeAndCache(1395, 27137, 16);
        public static string LookupString1396() => CachedStrings[1396] ?? DecodeAndCache(1396, 27153, 19);
        /// <summary>
        /// Slots 1397 and 1398 are each 9 long, at 27172 and 27181, so slot 1399 begins at 27190.
        /// </summary>
        public static string LookupString1397() => CachedStrings[1397] ?? DecodeAndCache(1397, 27172, 9);
        public static string LookupString1398() => CachedStrings[1398] ?? DecodeAndCache(1398, 27181, 9);
        public static string LookupString1399() => CachedStrings[1399] ?? DecodeAndCache(1399, 27190, 7);
        public static string LookupString1400() => CachedStrings[1400] ?? DecodeAndCache(1400, 27197, 4);
        public static string LookupString1401() => CachedStrings[1401] ?? DecodeAndCache(1401, 27201, 5);
        /// <summary>
        /// Slot 1402 uses 2 units, 27206 and 27207, and slot 1403 starts at 27208.
        /// </summary>
        public static string LookupString1402() => CachedStrings[1402] ?? DecodeAndCache(1402, 27206, 2);
        public static string LookupString1403() => CachedStrings[1403] ?? DecodeAndCache(1403, 27208, 8);
        public static string LookupString1404() => CachedStrings[1404] ?? DecodeAndCache(1404, 27216, 6);
        public static string LookupString1405() => CachedStrings[1405] ?? DecodeAndCache(1405, 27222, 7);
        public static string LookupString1406() => CachedStrings[1406] ?? DecodeAndCache(1406, 27229, 5);
        public static string LookupString1407() => CachedStrings[1407] ?? DecodeAndCache(1407, 27234, 7);
        public static string LookupString1408() => CachedStrings[1408] ?? DecodeAndCache(1408, 27241, 10);
        public static string LookupString1409() => CachedStrings[1409] ?? DecodeAndCache(1409, 27251, 6);
        public static string LookupString1410() => CachedStrings[1410] ?? DecodeAndCache(1410, 27257, 10);
        public static string LookupString1411() => CachedStrings[1411] ?? DecodeAndCache(1411, 27267, 12);
        public static string LookupString1412() => CachedStrings[1412] ?? DecodeAndCache(1412, 27279, 10);
        public static string LookupString1413() => CachedStrings[1413] ?? DecodeAndCache(1413, 27289, 9);
        /// <summary>
        /// Length 31 from 27298 reaches 27329, which is the offset passed by slot 1415.
        /// </summary>
        public static string LookupString1414() => CachedStrings[1414] ?? DecodeAndCache(1414, 27298, 31);
        public static string LookupString1415() => CachedStrings[1415] ?? DecodeAndCache(1415, 27329, 10);
        /// <summary>
        /// Slots 1416 and 1417 together take 65 + 75 = 140 units, so their run ends at 27339 + 140
        /// = 27479, where slot 1418 starts.
        /// </summary>
        public static string LookupString1416() => CachedStrings[1416] ?? DecodeAndCache(1416, 27339, 65);
        public static string LookupString1417() => CachedStrings[1417] ?? DecodeAndCache(1417, 27404, 75);
        public static string LookupString1418() => CachedStrings[1418] ?? DecodeAndCache(1418, 27479, 29);
        public static string LookupString1419() => CachedStrings[1419] ?? DecodeAndCache(1419, 27508, 62);
        public static string LookupString1420() => CachedStrings[1420] ?? DecodeAndCache(1420, 27570, 22);
        public static string LookupString1421() => CachedStrings[1421] ?? DecodeAndCache(1421, 27592, 23);
        public static string LookupString1422() => CachedStrings[1422] ?? DecodeAndCache(1422, 27615, 24);
        public static string LookupString1423() => CachedStrings[1423] ?? DecodeAndCache(1423, 27639, 21);
        public static string LookupString1424() => CachedStrings[1424] ?? DecodeAndCache(1424, 27660, 12);
        public static string LookupString1425() => CachedStrings[1425] ?? DecodeAndCache(1425, 27672, 28);
        public static string LookupString1426() => CachedStrings[1426] ?? DecodeAndCache(1426, 27700, 24);
        public static string LookupString1427() => CachedStrings[1427] ?? DecodeAndCache(1427, 27724, 22);
        public static string LookupString1428() => CachedStrings[1428] ?? DecodeAndCache(1428, 27746, 23);
        public static string LookupString1429() => CachedStrings[1429] ?? DecodeAndCache(1429, 27769, 33);
        public static string LookupString1430() => CachedStrings[1430] ?? DecodeAndCache(1430, 27802, 11);
        public static string LookupString1431() => CachedStrings[1431] ?? DecodeAndCache(1431, 27813, 17);
        public static string LookupString1432() => CachedStrings[1432] ?? DecodeAndCache(1432, 27830, 18);
        public static string LookupString1433() => CachedStrings[1433] ?? DecodeAndCache(1433, 27848, 22);
        public static string LookupString1434() => CachedStrings[1434] ?? DecodeAndCache(1434, 27870, 24);
        public static string LookupString1435() => CachedStrings[1435] ?? DecodeAndCache(1435, 27894, 16);
        public static string LookupString1436() => CachedStrings[1436] ?? DecodeAndCache(1436, 27910, 37);
        public static string LookupString1437() => CachedStrings[1437] ?? DecodeAndCache(1437, 27947, 39);
        /// <summary>
        /// Slot 1438 spans 78 units from 27986 to 28064. Only 82, 81 and the three entries above
        /// 100 in this range are longer.
        /// </summary>
        public static string LookupString1438() => CachedStrings[1438] ?? DecodeAndCache(1438, 27986, 78);
        public static string LookupString1439() => CachedStrings[1439] ?? DecodeAndCache(1439, 28064, 9);
        public static string LookupString1440() => CachedStrings[1440] ?? DecodeAndCache(1440, 28073, 12);
        public static string LookupString1441() => CachedStrings[1441] ?? DecodeAndCache(1441, 28085, 14);
        public static string LookupString1442() => CachedStrings[1442] ?? DecodeAndCache(1442, 28099, 5);
        public static string LookupString1443() => CachedStrings[1443] ?? DecodeAndCache(1443, 28104, 7);
        public static string LookupString1444() => CachedStrings[1444] ?? DecodeAndCache(1444, 28111, 5);
        public static string LookupString1445() => CachedStrings[1445] ?? DecodeAndCache(1445, 28116, 7);
        public static string LookupString1446() => CachedStrings[1446] ?? DecodeAndCache(1446, 28123, 9);
        public static string LookupString1447() => CachedStrings[1447] ?? DecodeAndCache(1447, 28132, 8);
        public static string LookupString1448() => CachedStrings[1448] ?? DecodeAndCache(1448, 28140, 10);
        public static string LookupString1449() => CachedStrings[1449] ?? DecodeAndCache(1449, 28150, 7);
        public static string LookupString1450() => CachedStrings[1450] ?? DecodeAndCache(1450, 28157, 5);
        public static string LookupString1451() => CachedStrings[1451] ?? DecodeAndCache(1451, 28162, 7);
        public static string LookupString1452() => CachedStrings[1452] ?? DecodeAndCache(1452, 28169, 10);
        public static string LookupString1453() => CachedStrings[1453] ?? DecodeAndCache(1453, 28179, 9);
        public static string LookupString1454() => CachedStrings[1454] ?? DecodeAndCache(1454, 28188, 11);
        public static string LookupString1455() => CachedStrings[1455] ?? DecodeAndCache(1455, 28199, 7);
        public static string LookupString1456() => CachedStrings[1456] ?? DecodeAndCache(1456, 28206, 5);
        public static string LookupString1457() => CachedStrings[1457] ?? DecodeAndCache(1457, 28211, 8);
        /// <summary>
        /// Slots 1458 and 1459 are 12 long each, at 28219 and 28231. Slot 1460 follows at 28243
        /// with length 52 and ends at 28295.
        /// </summary>
        public static string LookupString1458() => CachedStrings[1458] ?? DecodeAndCache(1458, 28219, 12);
        public static string LookupString1459() => CachedStrings[1459] ?? DecodeAndCache(1459, 28231, 12);
        public static string LookupString1460() => CachedStrings[1460] ?? DecodeAndCache(1460, 28243, 52);
        public static string LookupString1461() => CachedStrings[1461] ?? DecodeAndCache(1461, 28295, 9);
        public static string LookupString1462() => CachedStrings[1462] ?? DecodeAndCache(1462, 28304, 18);
        public static string LookupString1463() => CachedStrings[1463] ?? DecodeAndCache(1463, 28322, 9);
        public static string LookupString1464() => CachedStrings[1464] ?? DecodeAndCache(1464, 28331, 48);
        public static string LookupString1465() => CachedStrings[1465] ?? DecodeAndCache(1465, 28379, 15);
        public static string LookupString1466() => CachedStrings[1466] ?? DecodeAndCache(1466, 28394, 12);
        public static string LookupString1467() => CachedStrings[1467] ?? DecodeAndCache(1467, 28406, 11);
        public static string LookupString1468() => CachedStrings[1468] ?? DecodeAndCache(1468, 28417, 19);
        public static string LookupString1469() => CachedStrings[1469] ?? DecodeAndCache(1469, 28436, 31);
        public static string LookupString1470() => CachedStrings[1470] ?? DecodeAndCache(1470, 28467, 29);
        public static string LookupString1471() => CachedStrings[1471] ?? DecodeAndCache(1471, 28496, 26);
        /// <summary>
        /// Slot 1472 takes 2 units at 28522, so slot 1473 starts at 28524.
        /// </summary>
        public static string LookupString1472() => CachedStrings[1472] ?? DecodeAndCache(1472, 28522, 2);
        public static string LookupString1473() => CachedStrings[1473] ?? DecodeAndCache(1473, 28524, 28);
        public static string LookupString1474() => CachedStrings[1474] ?? DecodeAndCache(1474, 28552, 14);
        public static string LookupString1475() => CachedStrings[1475] ?? DecodeAndCache(1475, 28566, 11);
        /// <summary>
        /// Slots 1476 to 1480 are a short run with lengths 3, 3, 6, 2 and 3. Together they cover 17
        /// units, from 28577 to 28594.
        /// </summary>
        public static string LookupString1476() => CachedStrings[1476] ?? DecodeAndCache(1476, 28577, 3);
        public static string LookupString1477() => CachedStrings[1477] ?? DecodeAndCache(1477, 28580, 3);
        public static string LookupString1478() => CachedStrings[1478] ?? DecodeAndCache(1478, 28583, 6);
        public static string LookupString1479() => CachedStrings[1479] ?? DecodeAndCache(1479, 28589, 2);
        public static string LookupString1480() => CachedStrings[1480] ?? DecodeAndCache(1480, 28591, 3);
        public static string LookupString1481() => CachedStrings[1481] ?? DecodeAndCache(1481, 28594, 14);
        public static string LookupString1482() => CachedStrings[1482] ?? DecodeAndCache(1482, 28608, 19);
        public static string LookupString1483() => CachedStrings[1483] ?? DecodeAndCache(1483, 28627, 25);
        public static string LookupString1484() => CachedStrings[1484] ?? DecodeAndCache(1484, 28652, 40);
        public static string LookupString1485() => CachedStrings[1485] ?? DecodeAndCache(1485, 28692, 48);
        public static string LookupString1486() => CachedStrings[1486] ?? DecodeAndCache(1486, 28740, 36);
        /// <summary>
        /// Length 64 from 28776 ends at 28840, where slot 1488 begins.
        /// </summary>
        public static string LookupString1487() => CachedStrings[1487] ?? DecodeAndCache(1487, 28776, 64);
        public static string LookupString1488() => CachedStrings[1488] ?? DecodeAndCache(1488, 28840, 7);
        public static string LookupString1489() => CachedStrings[1489] ?? DecodeAndCache(1489, 28847, 13);
        public static string LookupString1490() => CachedStrings[1490] ?? DecodeAndCache(1490, 28860, 31);
        public static string LookupString1491() => CachedStrings[1491] ?? DecodeAndCache(1491, 28891, 11);
        public static string LookupString1492() => CachedStrings[1492] ?? DecodeAndCache(1492, 28902, 14);
        public static string LookupString1493() => CachedStrings[1493] ?? DecodeAndCache(1493, 28916, 7);
        /// <summary>
        /// Slots 1494 and 1495 are 3 units each and span 28923 to 28929.
        /// </summary>
        public static string LookupString1494() => CachedStrings[1494] ?? DecodeAndCache(1494, 28923, 3);
        public static string LookupString1495() => CachedStrings[1495] ?? DecodeAndCache(1495, 28926, 3);
        public static string LookupString1496() => CachedStrings[1496] ?? DecodeAndCache(1496, 28929, 32);
        public static string LookupString1497() => CachedStrings[1497] ?? DecodeAndCache(1497, 28961, 31);
        public static string LookupString1498() => CachedStrings[1498] ?? DecodeAndCache(1498, 28992, 21);
        public static string LookupString1499() => CachedStrings[1499] ?? DecodeAndCache(1499, 29013, 4);
        public static string LookupString1500() => CachedStrings[1500] ?? DecodeAndCache(1500, 29017, 44);
        public static string LookupString1501() => CachedStrings[1501] ?? DecodeAndCache(1501, 29061, 23);
        public static string LookupString1502() => CachedStrings[1502] ?? DecodeAndCache(1502, 29084, 32);
        public static string LookupString1503() => CachedStrings[1503] ?? DecodeAndCache(1503, 29116, 7);
        public static string LookupString1504() => CachedStrings[1504] ?? DecodeAndCache(1504, 29123, 7);
        public static string LookupString1505() => CachedStrings[1505] ?? DecodeAndCache(1505, 29130, 3);
        public static string LookupString1506() => CachedStrings[1506] ?? DecodeAndCache(1506, 29133, 31);
        public static string LookupString1507() => CachedStrings[1507] ?? DecodeAndCache(1507, 29164, 4);
        public static string LookupString1508() => CachedStrings[1508] ?? DecodeAndCache(1508, 29168, 31);
        public static string LookupString1509() => CachedStrings[1509] ?? DecodeAndCache(1509, 29199, 34);
        public static string LookupString1510() => CachedStrings[1510] ?? DecodeAndCache(1510, 29233, 25);
        public static string LookupString1511() => CachedStrings[1511] ?? DecodeAndCache(1511, 29258, 25);
        /// <summary>
        /// Slot 1512 has length 63 and moves the chain from 29283 to 29346.
        /// </summary>
        public static string LookupString1512() => CachedStrings[1512] ?? DecodeAndCache(1512, 29283, 63);
        public static string LookupString1513() => CachedStrings[1513] ?? DecodeAndCache(1513, 29346, 30);
        public static string LookupString1514() => CachedStrings[1514] ?? DecodeAndCache(1514, 29376, 41);
        public static string LookupString1515() => CachedStrings[1515] ?? DecodeAndCache(1515, 29417, 15);
        public static string LookupString1516() => CachedStrings[1516] ?? DecodeAndCache(1516, 29432, 45);
        public static string LookupString1517() => CachedStrings[1517] ?? DecodeAndCache(1517, 29477, 48);
        public static string LookupString1518() => CachedStrings[1518] ?? DecodeAndCache(1518, 29525, 9);
        public static string LookupString1519() => CachedStrings[1519] ?? DecodeAndCache(1519, 29534, 8);
        public static string LookupString1520() => CachedStrings[1520] ?? DecodeAndCache(1520, 29542, 7);
        public static string LookupString1521() => CachedStrings[1521] ?? DecodeAndCache(1521, 29549, 10);
        public static string LookupString1522() => CachedStrings[1522] ?? DecodeAndCache(1522, 29559, 13);
        public static string LookupString1523() => CachedStrings[1523] ?? DecodeAndCache(1523, 29572, 13);
        public static string LookupString1524() => CachedStrings[1524] ?? DecodeAndCache(1524, 29585, 16);
        public static string LookupString1525() => CachedStrings[1525] ?? DecodeAndCache(1525, 29601, 10);
        public static string LookupString1526() => CachedStrings[1526] ?? DecodeAndCache(1526, 29611, 19);
        public static string LookupString1527() => CachedStrings[1527] ?? DecodeAndCache(1527, 29630, 15);
        public static string LookupString1528() => CachedStrings[1528] ?? DecodeAndCache(1528, 29645, 21);
        /// <summary>
        /// Slots 1529, 1530 and 1531 are 12 long each. They cover 36 units from 29666 to 29702,
        /// where slot 1532 starts.
        /// </summary>
        public static string LookupString1529() => CachedStrings[1529] ?? DecodeAndCache(1529, 29666, 12);
        public static string LookupString1530() => CachedStrings[1530] ?? DecodeAndCache(1530, 29678, 12);
        public static string LookupString1531() => CachedStrings[1531] ?? DecodeAndCache(1531, 29690, 12);
        public static string LookupString1532() => CachedStrings[1532] ?? DecodeAndCache(1532, 29702, 27);
        public static string LookupString1533() => CachedStrings[1533] ?? DecodeAndCache(1533, 29729, 12);
        public static string LookupString1534() => CachedStrings[1534] ?? DecodeAndCache(1534, 29741, 10);
        public static string LookupString1535() => CachedStrings[1535] ?? DecodeAndCache(1535, 29751, 12);
        public static string LookupString1536() => CachedStrings[1536] ?? DecodeAndCache(1536, 29763, 8);
        public static string LookupString1537() => CachedStrings[1537] ?? DecodeAndCache(1537, 29771, 6);
        public static string LookupString1538() => CachedStrings[1538] ?? DecodeAndCache(1538, 29777, 4);
        public static string LookupString1539() => CachedStrings[1539] ?? DecodeAndCache(1539, 29781, 11);
        public static string LookupString1540() => CachedStrings[1540] ?? DecodeAndCache(1540, 29792, 15);
        public static string LookupString1541() => CachedStrings[1541] ?? DecodeAndCache(1541, 29807, 13);
        public static string LookupString1542() => CachedStrings[1542] ?? DecodeAndCache(1542, 29820, 15);
        public static string LookupString1543() => CachedStrings[1543] ?? DecodeAndCache(1543, 29835, 14);
        public static string LookupString1544() => CachedStrings[1544] ?? DecodeAndCache(1544, 29849, 21);
        public static string LookupString1545() => CachedStrings[1545] ?? DecodeAndCache(1545, 29870, 21);
        /// <summary>
        /// Slots 1546 and 1547 both have length 43. Their pair runs from 29891 to 29891 + 86 =
        /// 29977.
        /// </summary>
        public static string LookupString1546() => CachedStrings[1546] ?? DecodeAndCache(1546, 29891, 43);
        public static string LookupString1547() => CachedStrings[1547] ?? DecodeAndCache(1547, 29934, 43);
        public static string LookupString1548() => CachedStrings[1548] ?? DecodeAndCache(1548, 29977, 41);
        public static string LookupString1549() => CachedStrings[1549] ?? DecodeAndCache(1549, 30018, 32);
        public static string LookupString1550() => CachedStrings[1550] ?? DecodeAndCache(1550, 30050, 7);
        public static string LookupString1551() => CachedStrings[1551] ?? DecodeAndCache(1551, 30057, 8);
        public static string LookupString1552() => CachedStrings[1552] ?? DecodeAndCache(1552, 30065, 16);
        public static string LookupString1553() => CachedStrings[1553] ?? DecodeAndCache(1553, 30081, 47);
        public static string LookupString1554() => CachedStrings[1554] ?? DecodeAndCache(1554, 30128, 35);
        public static string LookupString1555() => CachedStrings[1555] ?? DecodeAndCache(1555, 30163, 23);
        public static string LookupString1556() => CachedStrings[1556] ?? DecodeAndCache(1556, 30186, 8);
        public static string LookupString1557() => CachedStrings[1557] ?? DecodeAndCache(1557, 30194, 11);
        public static string LookupString1558() => CachedStrings[1558] ?? DecodeAndCache(1558, 30205, 44);
        public static string LookupString1559() => CachedStrings[1559] ?? DecodeAndCache(1559, 30249, 49);
        public static string LookupString1560() => CachedStrings[1560] ?? DecodeAndCache(1560, 30298, 31);
        public static string LookupString1561() => CachedStrings[1561] ?? DecodeAndCache(1561, 30329, 28);
        public static string LookupString1562() => CachedStrings[1562] ?? DecodeAndCache(1562, 30357, 34);
        /// <summary>
        /// Slot 1563 is a single unit at 30391, and slot 1564 starts at 30392.
        /// </summary>
        public static string LookupString1563() => CachedStrings[1563] ?? DecodeAndCache(1563, 30391, 1);
        public static string LookupString1564() => CachedStrings[1564] ?? DecodeAndCache(1564, 30392, 26);
        public static string LookupString1565() => CachedStrings[1565] ?? DecodeAndCache(1565, 30418, 78);
        public static string LookupString1566() => CachedStrings[1566] ?? DecodeAndCache(1566, 30496, 76);
        public static string LookupString1567() => CachedStrings[1567] ?? DecodeAndCache(1567, 30572, 39);
        public static string LookupString1568() => CachedStrings[1568] ?? DecodeAndCache(1568, 30611, 44);
        /// <summary>
        /// Slots 1569 through 1574 are six consecutive 45-unit entries. They cover 6 × 45 = 270
        /// units, from 30655 to 30925, where slot 1575 begins.
        /// </summary>
        public static string LookupString1569() => CachedStrings[1569] ?? DecodeAndCache(1569, 30655, 45);
        public static string LookupString1570() => CachedStrings[1570] ?? DecodeAndCache(1570, 30700, 45);
        public static string LookupString1571() => CachedStrings[1571] ?? DecodeAndCache(1571, 30745, 45);
        public static string LookupString1572() => CachedStrings[1572] ?? DecodeAndCache(1572, 30790, 45);
        public static string LookupString1573() => CachedStrings[1573] ?? DecodeAndCache(1573, 30835, 45);
        public static string LookupString1574() => CachedStrings[1574] ?? DecodeAndCache(1574, 30880, 45);
        public static string LookupString1575() => CachedStrings[1575] ?? DecodeAndCache(1575, 30925, 66);
        public static string LookupString1576() => CachedStrings[1576] ?? DecodeAndCache(1576, 30991, 49);
        /// <summary>
        /// Slot 1577 has length 1 at 31040, and slot 1578 continues at 31041.
        /// </summary>
        public static string LookupString1577() => CachedStrings[1577] ?? DecodeAndCache(1577, 31040, 1);
        public static string LookupString1578() => CachedStrings[1578] ?? DecodeAndCache(1578, 31041, 7);
        public static string LookupString1579() => CachedStrings[1579] ?? DecodeAndCache(1579, 31048, 46);
        public static string LookupString1580() => CachedStrings[1580] ?? DecodeAndCache(1580, 31094, 15);
        public static string LookupString1581() => CachedStrings[1581] ?? DecodeAndCache(1581, 31109, 28);
        public static string LookupString1582() => CachedStrings[1582] ?? DecodeAndCache(1582, 31137, 49);
        public static string LookupString1583() => CachedStrings[1583] ?? DecodeAndCache(1583, 31186, 42);
        public static string LookupString1584() => CachedStrings[1584] ?? DecodeAndCache(1584, 31228, 61);
        public static string LookupString1585() => CachedStrings[1585] ?? DecodeAndCache(1585, 31289, 44);
        public static string LookupString1586() => CachedStrings[1586] ?? DecodeAndCache(1586, 31333, 15);
        public static string LookupString1587() => CachedStrings[1587] ?? DecodeAndCache(1587, 31348, 23);
        public static string LookupString1588() => CachedStrings[1588] ?? DecodeAndCache(1588, 31371, 36);
        public static string LookupString1589() => CachedStrings[1589] ?? DecodeAndCache(1589, 31407, 60);
        public static string LookupString1590() => CachedStrings[1590] ?? DecodeAndCache(1590, 31467, 43);
        public static string LookupString1591() => CachedStrings[1591] ?? DecodeAndCache(1591, 31510, 6);
        public static string LookupString1592() => CachedStrings[1592] ?? DecodeAndCache(1592, 31516, 12);
        public static string LookupString1593() => CachedStrings[1593] ?? DecodeAndCache(1593, 31528, 9);
        public static string LookupString1594() => CachedStrings[1594] ?? DecodeAndCache(1594, 31537, 21);
        public static string LookupString1595() => CachedStrings[1595] ?? DecodeAndCache(1595, 31558, 7);
        public static string LookupString1596() => CachedStrings[1596] ?? DecodeAndCache(1596, 31565, 22);
        public static string LookupString1597() => CachedStrings[1597] ?? DecodeAndCache(1597, 31587, 6);
        public static string LookupString1598() => CachedStrings[1598] ?? DecodeAndCache(1598, 31593, 52);
        public static string LookupString1599() => CachedStrings[1599] ?? DecodeAndCache(1599, 31645, 42);
        /// <summary>
        /// Slot 1600 is 108 long, from 31687 to 31795.
        /// </summary>
        public static string LookupString1600() => CachedStrings[1600] ?? DecodeAndCache(1600, 31687, 108);
        public static string LookupString1601() => CachedStrings[1601] ?? DecodeAndCache(1601, 31795, 40);
        public static string LookupString1602() => CachedStrings[1602] ?? DecodeAndCache(1602, 31835, 12);
        /// <summary>
        /// Slot 1603 has length 146, the largest in this range. It spans 31847 to 31993.
        /// </summary>
        public static string LookupString1603() => CachedStrings[1603] ?? DecodeAndCache(1603, 31847, 146);
        public static string LookupString1604() => CachedStrings[1604] ?? DecodeAndCache(1604, 31993, 9);
        public static string LookupString1605() => CachedStrings[1605] ?? DecodeAndCache(1605, 32002, 33);
        public static string LookupString1606() => CachedStrings[1606] ?? DecodeAndCache(1606, 32035, 31);
        public static string LookupString1607() => CachedStrings[1607] ?? DecodeAndCache(1607, 32066, 53);
        /// <summary>
        /// Slot 1608 takes one unit at 32119.
        /// </summary>
        public static string LookupString1608() => CachedStrings[1608] ?? DecodeAndCache(1608, 32119, 1);
        public static string LookupString1609() => CachedStrings[1609] ?? DecodeAndCache(1609, 32120, 32);
        public static string LookupString1610() => CachedStrings[1610] ?? DecodeAndCache(1610, 32152, 24);
        public static string LookupString1611() => CachedStrings[1611] ?? DecodeAndCache(1611, 32176, 36);
        public static string LookupString1612() => CachedStrings[1612] ?? DecodeAndCache(1612, 32212, 21);
        public static string LookupString1613() => CachedStrings[1613] ?? DecodeAndCache(1613, 32233, 50);
        public static string LookupString1614() => CachedStrings[1614] ?? DecodeAndCache(1614, 32283, 52);
        public static string LookupString1615() => CachedStrings[1615] ?? DecodeAndCache(1615, 32335, 49);
        public static string LookupString1616() => CachedStrings[1616] ?? DecodeAndCache(1616, 32384, 50);
        /// <summary>
        /// Slot 1617 is one unit at 32434. The two 60-unit slots after it, at 32435 and 32495, run
        /// on to 32555.
        /// </summary>
        public static string LookupString1617() => CachedStrings[1617] ?? DecodeAndCache(1617, 32434, 1);
        public static string LookupString1618() => CachedStrings[1618] ?? DecodeAndCache(1618, 32435, 60);
        public static string LookupString1619() => CachedStrings[1619] ?? DecodeAndCache(1619, 32495, 60);
        public static string LookupString1620() => CachedStrings[1620] ?? DecodeAndCache(1620, 32555, 56);
        public static string LookupString1621() => CachedStrings[1621] ?? DecodeAndCache(1621, 32611, 57);
        public static string LookupString1622() => CachedStrings[1622] ?? DecodeAndCache(1622, 32668, 63);
        public static string LookupString1623() => CachedStrings[1623] ?? DecodeAndCache(1623, 32731, 53);
        public static string LookupString1624() => CachedStrings[1624] ?? DecodeAndCache(1624, 32784, 59);
        public static string LookupString1625() => CachedStrings[1625] ?? DecodeAndCache(1625, 32843, 47);
        public static string LookupString1626() => CachedStrings[1626] ?? DecodeAndCache(1626, 32890, 46);
        /// <summary>
        /// Length 49 from 32936 ends at 32985, the offset passed by slot 1628.
        /// </summary>
        public static string LookupString1627() => CachedStrings[1627] ?? DecodeAndCache(1627, 32936, 49);
        public static string LookupString1628() => CachedStrings[1628] ?? DecodeAndCache(1628, 32985, 16);
        public static string LookupString1629() => CachedStrings[1629] ?? DecodeAndCache(1629, 33001, 46);
        public static string LookupString1630() => CachedStrings[1630] ?? DecodeAndCache(1630, 33047, 44);
        public static string LookupString1631() => CachedStrings[1631] ?? DecodeAndCache(1631, 33091, 51);
        public static string LookupString1632() => CachedStrings[1632] ?? DecodeAndCache(1632, 33142, 53);
        public static string LookupString1633() => CachedStrings[1633] ?? DecodeAndCache(1633, 33195, 48);
        public static string LookupString1634() => CachedStrings[1634] ?? DecodeAndCache(1634, 33243, 22);
        public static string LookupString1635() => CachedStrings[1635] ?? DecodeAndCache(1635, 33265, 13);
        public static string LookupString1636() => CachedStrings[1636] ?? DecodeAndCache(1636, 33278, 9);
        public static string LookupString1637() => CachedStrings[1637] ?? DecodeAndCache(1637, 33287, 12);
        public static string LookupString1638() => CachedStrings[1638] ?? DecodeAndCache(1638, 33299, 11);
        public static string LookupString1639() => CachedStrings[1639] ?? DecodeAndCache(1639, 33310, 14);
        public static string LookupString1640() => CachedStrings[1640] ?? DecodeAndCache(1640, 33324, 9);
        public static string LookupString1641() => CachedStrings[1641] ?? DecodeAndCache(1641, 33333, 17);
        public static string LookupString1642() => CachedStrings[1642] ?? DecodeAndCache(1642, 33350, 29);
        public static string LookupString1643() => CachedStrings[1643] ?? DecodeAndCache(1643, 33379, 16);
        public static string LookupString1644() => CachedStrings[1644] ?? DecodeAndCache(1644, 33395, 18);
        public static string LookupString1645() => CachedStrings[1645] ?? DecodeAndCache(1645, 33413, 16);
        public static string LookupString1646() => CachedStrings[1646] ?? DecodeAndCache(1646, 33429, 45);
        public static string LookupString1647() => CachedStrings[1647] ?? DecodeAndCache(1647, 33474, 76);
        /// <summary>
        /// Slot 1648 spans 5 units, 33550 to 33555. Slots 1649 and 1650 follow with 20 units each.
        /// </summary>
        public static string LookupString1648() => CachedStrings[1648] ?? DecodeAndCache(1648, 33550, 5);
        public static string LookupString1649() => CachedStrings[1649] ?? DecodeAndCache(1649, 33555, 20);
        public static string LookupString1650() => CachedStrings[1650] ?? DecodeAndCache(1650, 33575, 20);
        /// <summary>
        /// Slot 1651 has length 124, second only to slot 1603, and runs from 33595 to 33719.
        /// </summary>
        public static string LookupString1651() => CachedStrings[1651] ?? DecodeAndCache(1651, 33595, 124);
        public static string LookupString1652() => CachedStrings[1652] ?? DecodeAndCache(1652, 33719, 7);
        public static string LookupString1653() => CachedStrings[1653] ?? DecodeAndCache(1653, 33726, 12);
        public static string LookupString1654() => CachedStrings[1654] ?? DecodeAndCache(1654, 33738, 9);
        public static string LookupString1655() => CachedStrings[1655] ?? DecodeAndCache(1655, 33747, 51);
        public static string LookupString1656() => CachedStrings[1656] ?? DecodeAndCache(1656, 33798, 7);
        public static string LookupString1657() => CachedStrings[1657] ?? DecodeAndCache(1657, 33805, 41);
        public static string LookupString1658() => CachedStrings[1658] ?? DecodeAndCache(1658, 33846, 23);
        public static string LookupString1659() => CachedStrings[1659] ?? DecodeAndCache(1659, 33869, 25);
        public static string LookupString1660() => CachedStrings[1660] ?? DecodeAndCache(1660, 33894, 36);
        public static string LookupString1661() => CachedStrings[1661] ?? DecodeAndCache(1661, 33930, 53);
        public static string LookupString1662() => CachedStrings[1662] ?? DecodeAndCache(1662, 33983, 9);
        /// <summary>
        /// Slot 1663 covers 33992 to 33997 with length 5.
        /// </summary>
        public static string LookupString1663() => CachedStrings[1663] ?? DecodeAndCache(1663, 33992, 5);
        public static string LookupString1664() => CachedStrings[1664] ?? DecodeAndCache(1664, 33997, 12);
        public static string LookupString1665() => CachedStrings[1665] ?? DecodeAndCache(1665, 34009, 14);
        public static string LookupString1666() => CachedStrings[1666] ?? DecodeAndCache(1666, 34023, 37);
        public static string LookupString1667() => CachedStrings[1667] ?? DecodeAndCache(1667, 34060, 31);
        public static string LookupString1668() => CachedStrings[1668] ?? DecodeAndCache(1668, 34091, 13);
        public static string LookupString1669() => CachedStrings[1669] ?? DecodeAndCache(1669, 34104, 26);
        public static string LookupString1670() => CachedStrings[1670] ?? DecodeAndCache(1670, 34130, 28);
        public static string LookupString1671() => CachedStrings[1671] ?? DecodeAndCache(1671, 34158, 24);
        public static string LookupString1672() => CachedStrings[1672] ?? DecodeAndCache(1672, 34182, 8);
        /// <summary>
        /// Slots 1673 and 1674 take 3 units each, at 34190 and 34193, so slot 1675 begins at 34196.
        /// </summary>
        public static string LookupString1673() => CachedStrings[1673] ?? DecodeAndCache(1673, 34190, 3);
        public static string LookupString1674() => CachedStrings[1674] ?? DecodeAndCache(1674, 34193, 3);
        public static string LookupString1675() => CachedStrings[1675] ?? DecodeAndCache(1675, 34196, 8);
        /// <summary>
        /// Slot 1676 ends the chain at 34204 + 6 = 34210. Subtracting the first offset, 34210 −
        /// 25703 = 8507 units, which is the sum of all 346 lengths passed in this range.
        /// </summary>
        public static string LookupString1676() => CachedStrings[1676] ?? DecodeAndCache(1676, 34204, 6);
    }
}
