/*
 * Returns strings from one shared static array, with each public method tied to one fixed slot
 * from 6330 to 6739. Each method reads LazyStringTable.cache into a local and returns the slot's
 * entry if it is non-null. Otherwise it returns whatever LazyStringTable.DecodeString yields for
 * that slot number and two more integer constants. None of these 410 methods writes to the array,
 * so a slot only becomes non-null if other code stores into it. In every call, the second argument
 * equals the previous method's second argument plus its third, running from 130737 up to 140188
 * plus 5.
 */
namespace Resources2
{
    internal partial class LazyStringTable
    {
        /// <summary>
        /// Each method here follows the same shape: one local read, one null test, and either a
        /// DecodeString call or a return of the stored entry. The slot number appears three times,
        /// in the test, the call and the return, and all three agree in every method.
        /// </summary>
        public static string CachedText6330()
        {
            // Reading the static field once into a local means the null test and the final read
            // index the same array object, even if the field is reassigned between them. The array
            // needs at least 6740 elements, or the highest slot here throws
            // IndexOutOfRangeException. A null field throws NullReferenceException at the index.
            string[] array = LazyStringTable.cache;
            // Only a null entry counts as a miss. Any non-null reference skips DecodeString and
            // goes straight to the return below.
            if (array[6330] == null)
            {
                // On a miss, DecodeString's result is returned directly and never stored by this
                // method, so each call repeats the decode unless something else fills slot 6330.
                // The second argument 130737 plus the third argument 8 gives 130745, which is the
                // second argument CachedText6331 passes.
                return LazyStringTable.DecodeString(6330, 130737, 8);
            }
            // This line is reached only when slot 6330 is already non-null. It returns the stored
            // reference without calling anything.
            return array[6330];
        }

        public static string CachedText6331()
        {
            // No lock surrounds the check and the call. Two callers that both see slot 6331 as
            // null will each call DecodeString.
            string[] array = LazyStringTable.cache;
            if (array[6331] == null)
            {
                // Slot 6331: 130745 plus 10 gives 130755, the second argument used by
                // CachedText6332.
                return LazyStringTable.DecodeString(6331, 130745, 10);
            }
            return array[6331];
        }

        public static string CachedText6332()
        {
            string[] array = LazyStringTable.cache;
            if (array[6332] == null)
            {
                // Slot 6332: 130755 plus 5 gives 130760, the second argument passed by
                // CachedText6333.
                return LazyStringTable.DecodeString(6332, 130755, 5);
            }
            return array[6332];
        }

        public static string CachedText6333()
        {
            string[] array = LazyStringTable.cache;
            if (array[6333] == null)
            {
                // Slot 6333: 130760 plus 19 gives 130779, which CachedText6334 passes as its
                // second argument.
                return LazyStringTable.DecodeString(6333, 130760, 19);
            }
            return array[6333];
        }

        public static string CachedText6334()
        {
            string[] array = LazyStringTable.cache;
            if (array[6334] == null)
            {
                // Slot 6334: 130779 plus 15 gives 130794, matching the second argument of
                // CachedText6335.
                return LazyStringTable.DecodeString(6334, 130779, 15);
            }
            return array[6334];
        }

        public static string CachedText6335()
        {
            string[] array = LazyStringTable.cache;
            if (array[6335] == null)
            {
                // Slot 6335: 130794 plus 19 gives 130813, the second argument of the next method.
                return LazyStringTable.DecodeString(6335, 130794, 19);
            }
            return array[6335];
        }

        public static string CachedText6336()
        {
            string[] array = LazyStringTable.cache;
            if (array[6336] == null)
            {
                // Slot 6336: 130813 plus 28 gives 130841, which CachedText6337 passes second.
                return LazyStringTable.DecodeString(6336, 130813, 28);
            }
            return array[6336];
        }

        public static string CachedText6337()
        {
            string[] array = LazyStringTable.cache;
            if (array[6337] == null)
            {
                // Slot 6337: 130841 plus 19 gives 130860, the second argument in CachedText6338.
                return LazyStringTable.DecodeString(6337, 130841, 19);
            }
            return array[6337];
        }

        public static string CachedText6338()
        {
            string[] array = LazyStringTable.cache;
            if (array[6338] == null)
            {
                // Slot 6338: 130860 plus 18 gives 130878, matching CachedText6339's second
                // argument.
                return LazyStringTable.DecodeString(6338, 130860, 18);
            }
            return array[6338];
        }

        public static string CachedText6339()
        {
            string[] array = LazyStringTable.cache;
            if (array[6339] == null)
            {
                // Slot 6339: 130878 plus 21 gives 130899, which the following call passes second.
                return LazyStringTable.DecodeString(6339, 130878, 21);
            }
            return array[6339];
        }

        public static string CachedText6340()
        {
            string[] array = LazyStringTable.cache;
            if (array[6340] == null)
            {
                // Slot 6340: 130899 plus 18 gives 130917, the second argument of CachedText6341.
                return LazyStringTable.DecodeString(6340, 130899, 18);
            }
            return array[6340];
        }

        public static string CachedText6341()
        {
            string[] array = LazyStringTable.cache;
            if (array[6341] == null)
            {
                // Slot 6341: 130917 plus 20 gives 130937, passed second by CachedText6342.
                return LazyStringTable.DecodeString(6341, 130917, 20);
            }
            return array[6341];
        }

        public static string CachedText6342()
        {
            string[] array = LazyStringTable.cache;
            if (array[6342] == null)
            {
                // Slot 6342: 130937 plus 17 gives 130954, the second argument of the next call.
                return LazyStringTable.DecodeString(6342, 130937, 17);
            }
            return array[6342];
        }

        public static string CachedText6343()
        {
            string[] array = LazyStringTable.cache;
            if (array[6343] == null)
            {
                // Slot 6343: 130954 plus 20 gives 130974, which CachedText6344 uses as its second
                // argument.
                return LazyStringTable.DecodeString(6343, 130954, 20);
            }
            return array[6343];
        }

        public static string CachedText6344()
        {
            string[] array = LazyStringTable.cache;
            if (array[6344] == null)
            {
                // Slot 6344: 130974 plus 23 gives 130997, the second argument in CachedText6345.
                return LazyStringTable.DecodeString(6344, 130974, 23);
            }
            return array[6344];
        }

        public static string CachedText6345()
        {
            string[] array = LazyStringTable.cache;
            if (array[6345] == null)
            {
                // Slot 6345: 130997 plus 26 gives 131023, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6345, 130997, 26);
            }
            return array[6345];
        }

        public static string CachedText6346()
        {
            string[] array = LazyStringTable.cache;
            if (array[6346] == null)
            {
                // Slot 6346: 131023 plus 19 gives 131042, which CachedText6347 passes second.
                return LazyStringTable.DecodeString(6346, 131023, 19);
            }
            return array[6346];
        }

        public static string CachedText6347()
        {
            string[] array = LazyStringTable.cache;
            if (array[6347] == null)
            {
                // Slot 6347: 131042 plus 12 gives 131054, the second argument of CachedText6348.
                return LazyStringTable.DecodeString(6347, 131042, 12);
            }
            return array[6347];
        }

        public static string CachedText6348()
        {
            string[] array = LazyStringTable.cache;
            if (array[6348] == null)
            {
                // Slot 6348: 131054 plus 20 gives 131074, used second by CachedText6349.
                return LazyStringTable.DecodeString(6348, 131054, 20);
            }
            return array[6348];
        }

        public static string CachedText6349()
        {
            string[] array = LazyStringTable.cache;
            if (array[6349] == null)
            {
                // Slot 6349: 131074 plus 20 gives 131094, the second argument of CachedText6350.
                return LazyStringTable.DecodeString(6349, 131074, 20);
            }
            return array[6349];
        }

        public static string CachedText6350()
        {
            string[] array = LazyStringTable.cache;
            if (array[6350] == null)
            {
                // Slot 6350: 131094 plus 19 gives 131113, which the next call passes second.
                return LazyStringTable.DecodeString(6350, 131094, 19);
            }
            return array[6350];
        }

        public static string CachedText6351()
        {
            string[] array = LazyStringTable.cache;
            if (array[6351] == null)
            {
                // Slot 6351: 131113 plus 23 gives 131136, matching CachedText6352's second
                // argument.
                return LazyStringTable.DecodeString(6351, 131113, 23);
            }
            return array[6351];
        }

        public static string CachedText6352()
        {
            string[] array = LazyStringTable.cache;
            if (array[6352] == null)
            {
                // Slot 6352: 131136 plus 24 gives 131160, the second argument in CachedText6353.
                return LazyStringTable.DecodeString(6352, 131136, 24);
            }
            return array[6352];
        }

        public static string CachedText6353()
        {
            string[] array = LazyStringTable.cache;
            if (array[6353] == null)
            {
                // Slot 6353: 131160 plus 29 gives 131189, which CachedText6354 passes second.
                return LazyStringTable.DecodeString(6353, 131160, 29);
            }
            return array[6353];
        }

        public static string CachedText6354()
        {
            string[] array = LazyStringTable.cache;
            if (array[6354] == null)
            {
                // Slot 6354: 131189 plus 14 gives 131203, the second argument of the following
                // method.
                return LazyStringTable.DecodeString(6354, 131189, 14);
            }
            return array[6354];
        }

        public static string CachedText6355()
        {
            string[] array = LazyStringTable.cache;
            if (array[6355] == null)
            {
                // Slot 6355: 131203 plus 10 gives 131213, used second by CachedText6356.
                return LazyStringTable.DecodeString(6355, 131203, 10);
            }
            return array[6355];
        }

        public static string CachedText6356()
        {
            string[] array = LazyStringTable.cache;
            if (array[6356] == null)
            {
                // Slot 6356: 131213 plus 19 gives 131232, the second argument of CachedText6357.
                return LazyStringTable.DecodeString(6356, 131213, 19);
            }
            return array[6356];
        }

        public static string CachedText6357()
        {
            string[] array = LazyStringTable.cache;
            if (array[6357] == null)
            {
                // Slot 6357: 131232 plus 6 gives 131238, which the next call passes second.
                return LazyStringTable.DecodeString(6357, 131232, 6);
            }
            return array[6357];
        }

        public static string CachedText6358()
        {
            string[] array = LazyStringTable.cache;
            if (array[6358] == null)
            {
                // Slot 6358: 131238 plus 19 gives 131257, matching CachedText6359's second
                // argument.
                return LazyStringTable.DecodeString(6358, 131238, 19);
            }
            return array[6358];
        }

        public static string CachedText6359()
        {
            string[] array = LazyStringTable.cache;
            if (array[6359] == null)
            {
                // Slot 6359: 131257 plus 5 gives 131262, the second argument in CachedText6360.
                return LazyStringTable.DecodeString(6359, 131257, 5);
            }
            return array[6359];
        }

        public static string CachedText6360()
        {
            string[] array = LazyStringTable.cache;
            if (array[6360] == null)
            {
                // Slot 6360: 131262 plus 12 gives 131274, passed second by CachedText6361.
                return LazyStringTable.DecodeString(6360, 131262, 12);
            }
            return array[6360];
        }

        public static string CachedText6361()
        {
            string[] array = LazyStringTable.cache;
            if (array[6361] == null)
            {
                // Slot 6361: 131274 plus 5 gives 131279, the second argument of the next method.
                return LazyStringTable.DecodeString(6361, 131274, 5);
            }
            return array[6361];
        }

        public static string CachedText6362()
        {
            string[] array = LazyStringTable.cache;
            if (array[6362] == null)
            {
                // Slot 6362: 131279 plus 19 gives 131298, which CachedText6363 uses second.
                return LazyStringTable.DecodeString(6362, 131279, 19);
            }
            return array[6362];
        }

        public static string CachedText6363()
        {
            string[] array = LazyStringTable.cache;
            if (array[6363] == null)
            {
                // Slot 6363: 131298 plus 4 gives 131302, the second argument of CachedText6364.
                return LazyStringTable.DecodeString(6363, 131298, 4);
            }
            return array[6363];
        }

        public static string CachedText6364()
        {
            string[] array = LazyStringTable.cache;
            if (array[6364] == null)
            {
                // Slot 6364: 131302 plus 9 gives 131311, matching the following call's second
                // argument.
                return LazyStringTable.DecodeString(6364, 131302, 9);
            }
            return array[6364];
        }

        public static string CachedText6365()
        {
            string[] array = LazyStringTable.cache;
            if (array[6365] == null)
            {
                // Slot 6365: 131311 plus 6 gives 131317, passed second by CachedText6366.
                return LazyStringTable.DecodeString(6365, 131311, 6);
            }
            return array[6365];
        }

        public static string CachedText6366()
        {
            string[] array = LazyStringTable.cache;
            if (array[6366] == null)
            {
                // Slot 6366: 131317 plus 11 gives 131328, the second argument in CachedText6367.
                return LazyStringTable.DecodeString(6366, 131317, 11);
            }
            return array[6366];
        }

        public static string CachedText6367()
        {
            string[] array = LazyStringTable.cache;
            if (array[6367] == null)
            {
                // Slot 6367: 131328 plus 19 gives 131347, which the next method passes second.
                return LazyStringTable.DecodeString(6367, 131328, 19);
            }
            return array[6367];
        }

        public static string CachedText6368()
        {
            string[] array = LazyStringTable.cache;
            if (array[6368] == null)
            {
                // Slot 6368: 131347 plus 14 gives 131361, the second argument of CachedText6369.
                return LazyStringTable.DecodeString(6368, 131347, 14);
            }
            return array[6368];
        }

        public static string CachedText6369()
        {
            string[] array = LazyStringTable.cache;
            if (array[6369] == null)
            {
                // Slot 6369: 131361 plus 16 gives 131377, matching CachedText6370's second
                // argument.
                return LazyStringTable.DecodeString(6369, 131361, 16);
            }
            return array[6369];
        }

        public static string CachedText6370()
        {
            string[] array = LazyStringTable.cache;
            if (array[6370] == null)
            {
                // Slot 6370: 131377 plus 19 gives 131396, used second by CachedText6371.
                return LazyStringTable.DecodeString(6370, 131377, 19);
            }
            return array[6370];
        }

        public static string CachedText6371()
        {
            string[] array = LazyStringTable.cache;
            if (array[6371] == null)
            {
                // Slot 6371: 131396 plus 20 gives 131416, the second argument of CachedText6372.
                return LazyStringTable.DecodeString(6371, 131396, 20);
            }
            return array[6371];
        }

        public static string CachedText6372()
        {
            string[] array = LazyStringTable.cache;
            if (array[6372] == null)
            {
                // Slot 6372: 131416 plus 20 gives 131436, which the next call passes second.
                return LazyStringTable.DecodeString(6372, 131416, 20);
            }
            return array[6372];
        }

        public static string CachedText6373()
        {
            string[] array = LazyStringTable.cache;
            if (array[6373] == null)
            {
                // Slot 6373: 131436 plus 9 gives 131445, the second argument in CachedText6374.
                return LazyStringTable.DecodeString(6373, 131436, 9);
            }
            return array[6373];
        }

        public static string CachedText6374()
        {
            string[] array = LazyStringTable.cache;
            if (array[6374] == null)
            {
                // Slot 6374: 131445 plus 20 gives 131465, matching CachedText6375's second
                // argument.
                return LazyStringTable.DecodeString(6374, 131445, 20);
            }
            return array[6374];
        }

        public static string CachedText6375()
        {
            string[] array = LazyStringTable.cache;
            if (array[6375] == null)
            {
                // Slot 6375: 131465 plus 12 gives 131477, passed second by the following method.
                return LazyStringTable.DecodeString(6375, 131465, 12);
            }
            return array[6375];
        }

        public static string CachedText6376()
        {
            string[] array = LazyStringTable.cache;
            if (array[6376] == null)
            {
                // Slot 6376: 131477 plus 5 gives 131482, the second argument of CachedText6377.
                return LazyStringTable.DecodeString(6376, 131477, 5);
            }
            return array[6376];
        }

        public static string CachedText6377()
        {
            string[] array = LazyStringTable.cache;
            if (array[6377] == null)
            {
                // Slot 6377: 131482 plus 12 gives 131494, which CachedText6378 uses second.
                return LazyStringTable.DecodeString(6377, 131482, 12);
            }
            return array[6377];
        }

        public static string CachedText6378()
        {
            string[] array = LazyStringTable.cache;
            if (array[6378] == null)
            {
                // Slot 6378: 131494 plus 6 gives 131500, the second argument of the next call.
                return LazyStringTable.DecodeString(6378, 131494, 6);
            }
            return array[6378];
        }

        public static string CachedText6379()
        {
            string[] array = LazyStringTable.cache;
            if (array[6379] == null)
            {
                // Slot 6379: 131500 plus 8 gives 131508. This is the first of three calls in a row
                // whose third argument is 8.
                return LazyStringTable.DecodeString(6379, 131500, 8);
            }
            return array[6379];
        }

        public static string CachedText6380()
        {
            string[] array = LazyStringTable.cache;
            if (array[6380] == null)
            {
                // Slot 6380: 131508 plus 8 gives 131516, the second argument in CachedText6381.
                return LazyStringTable.DecodeString(6380, 131508, 8);
            }
            return array[6380];
        }

        public static string CachedText6381()
        {
            string[] array = LazyStringTable.cache;
            if (array[6381] == null)
            {
                // Slot 6381: 131516 plus 8 gives 131524, which ends the run of three 8s and is
                // passed second by CachedText6382.
                return LazyStringTable.DecodeString(6381, 131516, 8);
            }
            return array[6381];
        }

        public static string CachedText6382()
        {
            string[] array = LazyStringTable.cache;
            if (array[6382] == null)
            {
                // Slot 6382: 131524 plus 20 gives 131544, the second argument of CachedText6383.
                return LazyStringTable.DecodeString(6382, 131524, 20);
            }
            return array[6382];
        }

        public static string CachedText6383()
        {
            string[] array = LazyStringTable.cache;
            if (array[6383] == null)
            {
                // Slot 6383: 131544 plus 16 gives 131560, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6383, 131544, 16);
            }
            return array[6383];
        }

        public static string CachedText6384()
        {
            string[] array = LazyStringTable.cache;
            if (array[6384] == null)
            {
                // Slot 6384: 131560 plus 20 gives 131580, used second by CachedText6385.
                return LazyStringTable.DecodeString(6384, 131560, 20);
            }
            return array[6384];
        }

        public static string CachedText6385()
        {
            string[] array = LazyStringTable.cache;
            if (array[6385] == null)
            {
                // Slot 6385: 131580 plus 20 gives 131600, the second argument of CachedText6386.
                return LazyStringTable.DecodeString(6385, 131580, 20);
            }
            return array[6385];
        }

        public static string CachedText6386()
        {
            string[] array = LazyStringTable.cache;
            if (array[6386] == null)
            {
                // Slot 6386: 131600 plus 16 gives 131616, which the following call passes second.
                return LazyStringTable.DecodeString(6386, 131600, 16);
            }
            return array[6386];
        }

        public static string CachedText6387()
        {
            string[] array = LazyStringTable.cache;
            if (array[6387] == null)
            {
                // Slot 6387: 131616 plus 11 gives 131627, the second argument in CachedText6388.
                return LazyStringTable.DecodeString(6387, 131616, 11);
            }
            return array[6387];
        }

        public static string CachedText6388()
        {
            string[] array = LazyStringTable.cache;
            if (array[6388] == null)
            {
                // Slot 6388: 131627 plus 6 gives 131633, matching CachedText6389's second
                // argument.
                return LazyStringTable.DecodeString(6388, 131627, 6);
            }
            return array[6388];
        }

        public static string CachedText6389()
        {
            string[] array = LazyStringTable.cache;
            if (array[6389] == null)
            {
                // Slot 6389: 131633 plus 20 gives 131653, passed second by CachedText6390.
                return LazyStringTable.DecodeString(6389, 131633, 20);
            }
            return array[6389];
        }

        public static string CachedText6390()
        {
            string[] array = LazyStringTable.cache;
            if (array[6390] == null)
            {
                // Slot 6390: 131653 plus 20 gives 131673, the second argument of the next method.
                return LazyStringTable.DecodeString(6390, 131653, 20);
            }
            return array[6390];
        }

        public static string CachedText6391()
        {
            string[] array = LazyStringTable.cache;
            if (array[6391] == null)
            {
                // Slot 6391: 131673 plus 21 gives 131694, which CachedText6392 uses second.
                return LazyStringTable.DecodeString(6391, 131673, 21);
            }
            return array[6391];
        }

        public static string CachedText6392()
        {
            string[] array = LazyStringTable.cache;
            if (array[6392] == null)
            {
                // Slot 6392: 131694 plus 18 gives 131712, the second argument of CachedText6393.
                return LazyStringTable.DecodeString(6392, 131694, 18);
            }
            return array[6392];
        }

        public static string CachedText6393()
        {
            string[] array = LazyStringTable.cache;
            if (array[6393] == null)
            {
                // Slot 6393: 131712 plus 21 gives 131733, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6393, 131712, 21);
            }
            return array[6393];
        }

        public static string CachedText6394()
        {
            string[] array = LazyStringTable.cache;
            if (array[6394] == null)
            {
                // Slot 6394: 131733 plus 18 gives 131751, passed second by CachedText6395.
                return LazyStringTable.DecodeString(6394, 131733, 18);
            }
            return array[6394];
        }

        public static string CachedText6395()
        {
            string[] array = LazyStringTable.cache;
            if (array[6395] == null)
            {
                // Slot 6395: 131751 plus 21 gives 131772, the second argument in CachedText6396.
                return LazyStringTable.DecodeString(6395, 131751, 21);
            }
            return array[6395];
        }

        public static string CachedText6396()
        {
            string[] array = LazyStringTable.cache;
            if (array[6396] == null)
            {
                // Slot 6396: 131772 plus 18 gives 131790, which the following method passes
                // second.
                return LazyStringTable.DecodeString(6396, 131772, 18);
            }
            return array[6396];
        }

        public static string CachedText6397()
        {
            string[] array = LazyStringTable.cache;
            if (array[6397] == null)
            {
                // Slot 6397: 131790 plus 23 gives 131813, the second argument of CachedText6398.
                return LazyStringTable.DecodeString(6397, 131790, 23);
            }
            return array[6397];
        }

        public static string CachedText6398()
        {
            string[] array = LazyStringTable.cache;
            if (array[6398] == null)
            {
                // Slot 6398: 131813 plus 29 gives 131842, matching CachedText6399's second
                // argument.
                return LazyStringTable.DecodeString(6398, 131813, 29);
            }
            return array[6398];
        }

        public static string CachedText6399()
        {
            string[] array = LazyStringTable.cache;
            if (array[6399] == null)
            {
                // Slot 6399: 131842 plus 25 gives 131867, used second by CachedText6400.
                return LazyStringTable.DecodeString(6399, 131842, 25);
            }
            return array[6399];
        }

        public static string CachedText6400()
        {
            string[] array = LazyStringTable.cache;
            if (array[6400] == null)
            {
                // Slot 6400: 131867 plus 20 gives 131887, the second argument of the next call.
                return LazyStringTable.DecodeString(6400, 131867, 20);
            }
            return array[6400];
        }

        public static string CachedText6401()
        {
            string[] array = LazyStringTable.cache;
            if (array[6401] == null)
            {
                // Slot 6401: 131887 plus 30 gives 131917, which CachedText6402 passes second.
                return LazyStringTable.DecodeString(6401, 131887, 30);
            }
            return array[6401];
        }

        public static string CachedText6402()
        {
            string[] array = LazyStringTable.cache;
            if (array[6402] == null)
            {
                // Slot 6402: 131917 plus 16 gives 131933, the second argument in CachedText6403.
                return LazyStringTable.DecodeString(6402, 131917, 16);
            }
            return array[6402];
        }

        public static string CachedText6403()
        {
            string[] array = LazyStringTable.cache;
            if (array[6403] == null)
            {
                // Slot 6403: 131933 plus 26 gives 131959, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6403, 131933, 26);
            }
            return array[6403];
        }

        public static string CachedText6404()
        {
            string[] array = LazyStringTable.cache;
            if (array[6404] == null)
            {
                // Slot 6404: 131959 plus 25 gives 131984, passed second by CachedText6405.
                return LazyStringTable.DecodeString(6404, 131959, 25);
            }
            return array[6404];
        }

        public static string CachedText6405()
        {
            string[] array = LazyStringTable.cache;
            if (array[6405] == null)
            {
                // Slot 6405: 131984 plus 27 gives 132011, the second argument of CachedText6406.
                return LazyStringTable.DecodeString(6405, 131984, 27);
            }
            return array[6405];
        }

        public static string CachedText6406()
        {
            string[] array = LazyStringTable.cache;
            if (array[6406] == null)
            {
                // Slot 6406: 132011 plus 25 gives 132036, which the following call uses second.
                return LazyStringTable.DecodeString(6406, 132011, 25);
            }
            return array[6406];
        }

        public static string CachedText6407()
        {
            string[] array = LazyStringTable.cache;
            if (array[6407] == null)
            {
                // Slot 6407: 132036 plus 20 gives 132056, the second argument in CachedText6408.
                return LazyStringTable.DecodeString(6407, 132036, 20);
            }
            return array[6407];
        }

        public static string CachedText6408()
        {
            string[] array = LazyStringTable.cache;
            if (array[6408] == null)
            {
                // Slot 6408: 132056 plus 22 gives 132078, matching CachedText6409's second
                // argument.
                return LazyStringTable.DecodeString(6408, 132056, 22);
            }
            return array[6408];
        }

        public static string CachedText6409()
        {
            string[] array = LazyStringTable.cache;
            if (array[6409] == null)
            {
                // Slot 6409: 132078 plus 25 gives 132103, passed second by CachedText6410.
                return LazyStringTable.DecodeString(6409, 132078, 25);
            }
            return array[6409];
        }

        public static string CachedText6410()
        {
            string[] array = LazyStringTable.cache;
            if (array[6410] == null)
            {
                // Slot 6410: 132103 plus 23 gives 132126, the second argument of the next method.
                return LazyStringTable.DecodeString(6410, 132103, 23);
            }
            return array[6410];
        }

        public static string CachedText6411()
        {
            string[] array = LazyStringTable.cache;
            if (array[6411] == null)
            {
                // Slot 6411: 132126 plus 24 gives 132150, which CachedText6412 passes second.
                return LazyStringTable.DecodeString(6411, 132126, 24);
            }
            return array[6411];
        }

        public static string CachedText6412()
        {
            string[] array = LazyStringTable.cache;
            if (array[6412] == null)
            {
                // Slot 6412: 132150 plus 21 gives 132171, the second argument of CachedText6413.
                return LazyStringTable.DecodeString(6412, 132150, 21);
            }
            return array[6412];
        }

        public static string CachedText6413()
        {
            string[] array = LazyStringTable.cache;
            if (array[6413] == null)
            {
                // Slot 6413: 132171 plus 16 gives 132187, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6413, 132171, 16);
            }
            return array[6413];
        }

        public static string CachedText6414()
        {
            string[] array = LazyStringTable.cache;
            if (array[6414] == null)
            {
                // Slot 6414: 132187 plus 15 gives 132202, used second by CachedText6415.
                return LazyStringTable.DecodeString(6414, 132187, 15);
            }
            return array[6414];
        }

        public static string CachedText6415()
        {
            string[] array = LazyStringTable.cache;
            if (array[6415] == null)
            {
                // Slot 6415: 132202 plus 11 gives 132213, the second argument in CachedText6416.
                return LazyStringTable.DecodeString(6415, 132202, 11);
            }
            return array[6415];
        }

        public static string CachedText6416()
        {
            string[] array = LazyStringTable.cache;
            if (array[6416] == null)
            {
                // Slot 6416: 132213 plus 20 gives 132233, which the following method passes
                // second.
                return LazyStringTable.DecodeString(6416, 132213, 20);
            }
            return array[6416];
        }

        public static string CachedText6417()
        {
            string[] array = LazyStringTable.cache;
            if (array[6417] == null)
            {
                // Slot 6417: 132233 plus 6 gives 132239, the second argument of CachedText6418.
                return LazyStringTable.DecodeString(6417, 132233, 6);
            }
            return array[6417];
        }

        public static string CachedText6418()
        {
            string[] array = LazyStringTable.cache;
            if (array[6418] == null)
            {
                // Slot 6418: 132239 plus 26 gives 132265, matching CachedText6419's second
                // argument.
                return LazyStringTable.DecodeString(6418, 132239, 26);
            }
            return array[6418];
        }

        public static string CachedText6419()
        {
            string[] array = LazyStringTable.cache;
            if (array[6419] == null)
            {
                // Slot 6419: 132265 plus 15 gives 132280, passed second by CachedText6420.
                return LazyStringTable.DecodeString(6419, 132265, 15);
            }
            return array[6419];
        }

        public static string CachedText6420()
        {
            string[] array = LazyStringTable.cache;
            if (array[6420] == null)
            {
                // Slot 6420: 132280 plus 21 gives 132301, the second argument of the next call.
                return LazyStringTable.DecodeString(6420, 132280, 21);
            }
            return array[6420];
        }

        public static string CachedText6421()
        {
            string[] array = LazyStringTable.cache;
            if (array[6421] == null)
            {
                // Slot 6421: 132301 plus 14 gives 132315, which CachedText6422 uses second.
                return LazyStringTable.DecodeString(6421, 132301, 14);
            }
            return array[6421];
        }

        public static string CachedText6422()
        {
            string[] array = LazyStringTable.cache;
            if (array[6422] == null)
            {
                // Slot 6422: 132315 plus 19 gives 132334, the second argument in CachedText6423.
                return LazyStringTable.DecodeString(6422, 132315, 19);
            }
            return array[6422];
        }

        public static string CachedText6423()
        {
            string[] array = LazyStringTable.cache;
            if (array[6423] == null)
            {
                // Slot 6423: 132334 plus 15 gives 132349, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6423, 132334, 15);
            }
            return array[6423];
        }

        public static string CachedText6424()
        {
            string[] array = LazyStringTable.cache;
            if (array[6424] == null)
            {
                // Slot 6424: 132349 plus 19 gives 132368, passed second by CachedText6425.
                return LazyStringTable.DecodeString(6424, 132349, 19);
            }
            return array[6424];
        }

        public static string CachedText6425()
        {
            string[] array = LazyStringTable.cache;
            if (array[6425] == null)
            {
                // Slot 6425: 132368 plus 21 gives 132389, the second argument of CachedText6426.
                return LazyStringTable.DecodeString(6425, 132368, 21);
            }
            return array[6425];
        }

        public static string CachedText6426()
        {
            string[] array = LazyStringTable.cache;
            if (array[6426] == null)
            {
                // Slot 6426: 132389 plus 34 gives 132423, which the following call passes second.
                return LazyStringTable.DecodeString(6426, 132389, 34);
            }
            return array[6426];
        }

        public static string CachedText6427()
        {
            string[] array = LazyStringTable.cache;
            if (array[6427] == null)
            {
                // Slot 6427: 132423 plus 22 gives 132445, the second argument in CachedText6428.
                return LazyStringTable.DecodeString(6427, 132423, 22);
            }
            return array[6427];
        }

        public static string CachedText6428()
        {
            string[] array = LazyStringTable.cache;
            if (array[6428] == null)
            {
                // Slot 6428: 132445 plus 16 gives 132461, matching CachedText6429's second
                // argument.
                return LazyStringTable.DecodeString(6428, 132445, 16);
            }
            return array[6428];
        }

        public static string CachedText6429()
        {
            string[] array = LazyStringTable.cache;
            if (array[6429] == null)
            {
                // Slot 6429: 132461 plus 14 gives 132475, used second by CachedText6430.
                return LazyStringTable.DecodeString(6429, 132461, 14);
            }
            return array[6429];
        }

        public static string CachedText6430()
        {
            string[] array = LazyStringTable.cache;
            if (array[6430] == null)
            {
                // Slot 6430: 132475 plus 14 gives 132489, the second argument of the next method.
                return LazyStringTable.DecodeString(6430, 132475, 14);
            }
            return array[6430];
        }

        public static string CachedText6431()
        {
            string[] array = LazyStringTable.cache;
            if (array[6431] == null)
            {
                // Slot 6431: 132489 plus 15 gives 132504, which CachedText6432 passes second.
                return LazyStringTable.DecodeString(6431, 132489, 15);
            }
            return array[6431];
        }

        public static string CachedText6432()
        {
            string[] array = LazyStringTable.cache;
            if (array[6432] == null)
            {
                // Slot 6432: 132504 plus 12 gives 132516, the second argument of CachedText6433.
                return LazyStringTable.DecodeString(6432, 132504, 12);
            }
            return array[6432];
        }

        public static string CachedText6433()
        {
            string[] array = LazyStringTable.cache;
            if (array[6433] == null)
            {
                // Slot 6433: 132516 plus 13 gives 132529, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6433, 132516, 13);
            }
            return array[6433];
        }

        public static string CachedText6434()
        {
            string[] array = LazyStringTable.cache;
            if (array[6434] == null)
            {
                // Slot 6434: 132529 plus 25 gives 132554, passed second by CachedText6435.
                return LazyStringTable.DecodeString(6434, 132529, 25);
            }
            return array[6434];
        }

        public static string CachedText6435()
        {
            string[] array = LazyStringTable.cache;
            if (array[6435] == null)
            {
                // Slot 6435: 132554 plus 11 gives 132565, the second argument in CachedText6436.
                return LazyStringTable.DecodeString(6435, 132554, 11);
            }
            return array[6435];
        }

        public static string CachedText6436()
        {
            string[] array = LazyStringTable.cache;
            if (array[6436] == null)
            {
                // Slot 6436: 132565 plus 17 gives 132582, which the following method uses second.
                return LazyStringTable.DecodeString(6436, 132565, 17);
            }
            return array[6436];
        }

        public static string CachedText6437()
        {
            string[] array = LazyStringTable.cache;
            if (array[6437] == null)
            {
                // Slot 6437: 132582 plus 19 gives 132601, the second argument of CachedText6438.
                return LazyStringTable.DecodeString(6437, 132582, 19);
            }
            return array[6437];
        }

        public static string CachedText6438()
        {
            string[] array = LazyStringTable.cache;
            if (array[6438] == null)
            {
                // Slot 6438: 132601 plus 17 gives 132618, matching CachedText6439's second
                // argument.
                return LazyStringTable.DecodeString(6438, 132601, 17);
            }
            return array[6438];
        }

        public static string CachedText6439()
        {
            string[] array = LazyStringTable.cache;
            if (array[6439] == null)
            {
                // Slot 6439: 132618 plus 19 gives 132637, passed second by CachedText6440.
                return LazyStringTable.DecodeString(6439, 132618, 19);
            }
            return array[6439];
        }

        public static string CachedText6440()
        {
            string[] array = LazyStringTable.cache;
            if (array[6440] == null)
            {
                // Slot 6440: 132637 plus 12 gives 132649, the second argument of the next call.
                return LazyStringTable.DecodeString(6440, 132637, 12);
            }
            return array[6440];
        }

        public static string CachedText6441()
        {
            string[] array = LazyStringTable.cache;
            if (array[6441] == null)
            {
                // Slot 6441: 132649 plus 20 gives 132669, which CachedText6442 passes second.
                return LazyStringTable.DecodeString(6441, 132649, 20);
            }
            return array[6441];
        }

        public static string CachedText6442()
        {
            string[] array = LazyStringTable.cache;
            if (array[6442] == null)
            {
                // Slot 6442: 132669 plus 13 gives 132682, the second argument in CachedText6443.
                return LazyStringTable.DecodeString(6442, 132669, 13);
            }
            return array[6442];
        }

        public static string CachedText6443()
        {
            string[] array = LazyStringTable.cache;
            if (array[6443] == null)
            {
                // Slot 6443: 132682 plus 26 gives 132708, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6443, 132682, 26);
            }
            return array[6443];
        }

        public static string CachedText6444()
        {
            string[] array = LazyStringTable.cache;
            if (array[6444] == null)
            {
                // Slot 6444: 132708 plus 13 gives 132721, used second by CachedText6445.
                return LazyStringTable.DecodeString(6444, 132708, 13);
            }
            return array[6444];
        }

        public static string CachedText6445()
        {
            string[] array = LazyStringTable.cache;
            if (array[6445] == null)
            {
                // Slot 6445: 132721 plus 14 gives 132735, the second argument of CachedText6446.
                return LazyStringTable.DecodeString(6445, 132721, 14);
            }
            return array[6445];
        }

        public static string CachedText6446()
        {
            string[] array = LazyStringTable.cache;
            if (array[6446] == null)
            {
                // Slot 6446: 132735 plus 31 gives 132766, which the following call passes second.
                return LazyStringTable.DecodeString(6446, 132735, 31);
            }
            return array[6446];
        }

        public static string CachedText6447()
        {
            string[] array = LazyStringTable.cache;
            if (array[6447] == null)
            {
                // Slot 6447: 132766 plus 15 gives 132781, the second argument in CachedText6448.
                return LazyStringTable.DecodeString(6447, 132766, 15);
            }
            return array[6447];
        }

        public static string CachedText6448()
        {
            string[] array = LazyStringTable.cache;
            if (array[6448] == null)
            {
                // Slot 6448: 132781 plus 10 gives 132791, matching CachedText6449's second
                // argument.
                return LazyStringTable.DecodeString(6448, 132781, 10);
            }
            return array[6448];
        }

        public static string CachedText6449()
        {
            string[] array = LazyStringTable.cache;
            if (array[6449] == null)
            {
                // Slot 6449: 132791 plus 11 gives 132802, passed second by CachedText6450.
                return LazyStringTable.DecodeString(6449, 132791, 11);
            }
            return array[6449];
        }

        public static string CachedText6450()
        {
            string[] array = LazyStringTable.cache;
            if (array[6450] == null)
            {
                // Slot 6450: 132802 plus 11 gives 132813, the second argument of the next method.
                return LazyStringTable.DecodeString(6450, 132802, 11);
            }
            return array[6450];
        }

        public static string CachedText6451()
        {
            string[] array = LazyStringTable.cache;
            if (array[6451] == null)
            {
                // Slot 6451: 132813 plus 12 gives 132825, which CachedText6452 uses second.
                return LazyStringTable.DecodeString(6451, 132813, 12);
            }
            return array[6451];
        }

        public static string CachedText6452()
        {
            string[] array = LazyStringTable.cache;
            if (array[6452] == null)
            {
                // Slot 6452: 132825 plus 20 gives 132845, the second argument of CachedText6453.
                return LazyStringTable.DecodeString(6452, 132825, 20);
            }
            return array[6452];
        }

        public static string CachedText6453()
        {
            string[] array = LazyStringTable.cache;
            if (array[6453] == null)
            {
                // Slot 6453: 132845 plus 19 gives 132864, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6453, 132845, 19);
            }
            return array[6453];
        }

        public static string CachedText6454()
        {
            string[] array = LazyStringTable.cache;
            if (array[6454] == null)
            {
                // Slot 6454: 132864 plus 18 gives 132882, passed second by CachedText6455.
                return LazyStringTable.DecodeString(6454, 132864, 18);
            }
            return array[6454];
        }

        public static string CachedText6455()
        {
            string[] array = LazyStringTable.cache;
            if (array[6455] == null)
            {
                // Slot 6455: 132882 plus 20 gives 132902, the second argument in CachedText6456.
                return LazyStringTable.DecodeString(6455, 132882, 20);
            }
            return array[6455];
        }

        public static string CachedText6456()
        {
            string[] array = LazyStringTable.cache;
            if (array[6456] == null)
            {
                // Slot 6456: 132902 plus 18 gives 132920, which the following method passes
                // second.
                return LazyStringTable.DecodeString(6456, 132902, 18);
            }
            return array[6456];
        }

        public static string CachedText6457()
        {
            string[] array = LazyStringTable.cache;
            if (array[6457] == null)
            {
                // Slot 6457: 132920 plus 30 gives 132950, the second argument of CachedText6458.
                return LazyStringTable.DecodeString(6457, 132920, 30);
            }
            return array[6457];
        }

        public static string CachedText6458()
        {
            string[] array = LazyStringTable.cache;
            if (array[6458] == null)
            {
                // Slot 6458: 132950 plus 18 gives 132968, matching CachedText6459's second
                // argument.
                return LazyStringTable.DecodeString(6458, 132950, 18);
            }
            return array[6458];
        }

        public static string CachedText6459()
        {
            string[] array = LazyStringTable.cache;
            if (array[6459] == null)
            {
                // Slot 6459: 132968 plus 21 gives 132989, used second by CachedText6460.
                return LazyStringTable.DecodeString(6459, 132968, 21);
            }
            return array[6459];
        }

        public static string CachedText6460()
        {
            string[] array = LazyStringTable.cache;
            if (array[6460] == null)
            {
                // Slot 6460: 132989 plus 23 gives 133012, the second argument of the next call.
                return LazyStringTable.DecodeString(6460, 132989, 23);
            }
            return array[6460];
        }

        public static string CachedText6461()
        {
            string[] array = LazyStringTable.cache;
            if (array[6461] == null)
            {
                // Slot 6461: 133012 plus 7 gives 133019, which CachedText6462 passes second.
                return LazyStringTable.DecodeString(6461, 133012, 7);
            }
            return array[6461];
        }

        public static string CachedText6462()
        {
            string[] array = LazyStringTable.cache;
            if (array[6462] == null)
            {
                // Slot 6462: 133019 plus 27 gives 133046, the second argument in CachedText6463.
                return LazyStringTable.DecodeString(6462, 133019, 27);
            }
            return array[6462];
        }

        public static string CachedText6463()
        {
            string[] array = LazyStringTable.cache;
            if (array[6463] == null)
            {
                // Slot 6463: 133046 plus 11 gives 133057, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6463, 133046, 11);
            }
            return array[6463];
        }

        public static string CachedText6464()
        {
            string[] array = LazyStringTable.cache;
            if (array[6464] == null)
            {
                // Slot 6464: 133057 plus 39 gives 133096, passed second by CachedText6465.
                return LazyStringTable.DecodeString(6464, 133057, 39);
            }
            return array[6464];
        }

        public static string CachedText6465()
        {
            string[] array = LazyStringTable.cache;
            if (array[6465] == null)
            {
                // Slot 6465: 133096 plus 25 gives 133121, the second argument of CachedText6466.
                return LazyStringTable.DecodeString(6465, 133096, 25);
            }
            return array[6465];
        }

        public static string CachedText6466()
        {
            string[] array = LazyStringTable.cache;
            if (array[6466] == null)
            {
                // Slot 6466: 133121 plus 34 gives 133155, which the following call uses second.
                return LazyStringTable.DecodeString(6466, 133121, 34);
            }
            return array[6466];
        }

        public static string CachedText6467()
        {
            string[] array = LazyStringTable.cache;
            if (array[6467] == null)
            {
                // Slot 6467: 133155 plus 18 gives 133173, the second argument in CachedText6468.
                return LazyStringTable.DecodeString(6467, 133155, 18);
            }
            return array[6467];
        }

        public static string CachedText6468()
        {
            string[] array = LazyStringTable.cache;
            if (array[6468] == null)
            {
                // Slot 6468: 133173 plus 27 gives 133200, matching CachedText6469's second
                // argument.
                return LazyStringTable.DecodeString(6468, 133173, 27);
            }
            return array[6468];
        }

        public static string CachedText6469()
        {
            string[] array = LazyStringTable.cache;
            if (array[6469] == null)
            {
                // Slot 6469: 133200 plus 11 gives 133211, passed second by CachedText6470.
                return LazyStringTable.DecodeString(6469, 133200, 11);
            }
            return array[6469];
        }

        public static string CachedText6470()
        {
            string[] array = LazyStringTable.cache;
            if (array[6470] == null)
            {
                // Slot 6470: 133211 plus 30 gives 133241, the second argument of the next method.
                return LazyStringTable.DecodeString(6470, 133211, 30);
            }
            return array[6470];
        }

        public static string CachedText6471()
        {
            string[] array = LazyStringTable.cache;
            if (array[6471] == null)
            {
                // Slot 6471: 133241 plus 14 gives 133255, which CachedText6472 passes second.
                return LazyStringTable.DecodeString(6471, 133241, 14);
            }
            return array[6471];
        }

        public static string CachedText6472()
        {
            string[] array = LazyStringTable.cache;
            if (array[6472] == null)
            {
                // Slot 6472: 133255 plus 31 gives 133286, the second argument of CachedText6473.
                return LazyStringTable.DecodeString(6472, 133255, 31);
            }
            return array[6472];
        }

        public static string CachedText6473()
        {
            string[] array = LazyStringTable.cache;
            if (array[6473] == null)
            {
                // Slot 6473: 133286 plus 15 gives 133301, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6473, 133286, 15);
            }
            return array[6473];
        }

        public static string CachedText6474()
        {
            string[] array = LazyStringTable.cache;
            if (array[6474] == null)
            {
                // Slot 6474: 133301 plus 18 gives 133319, used second by CachedText6475.
                return LazyStringTable.DecodeString(6474, 133301, 18);
            }
            return array[6474];
        }

        public static string CachedText6475()
        {
            string[] array = LazyStringTable.cache;
            if (array[6475] == null)
            {
                // Slot 6475: 133319 plus 15 gives 133334, the second argument in CachedText6476.
                return LazyStringTable.DecodeString(6475, 133319, 15);
            }
            return array[6475];
        }

        public static string CachedText6476()
        {
            string[] array = LazyStringTable.cache;
            if (array[6476] == null)
            {
                // Slot 6476: 133334 plus 18 gives 133352, which the following method passes
                // second.
                return LazyStringTable.DecodeString(6476, 133334, 18);
            }
            return array[6476];
        }

        public static string CachedText6477()
        {
            string[] array = LazyStringTable.cache;
            if (array[6477] == null)
            {
                // Slot 6477: 133352 plus 15 gives 133367, the second argument of CachedText6478.
                return LazyStringTable.DecodeString(6477, 133352, 15);
            }
            return array[6477];
        }

        public static string CachedText6478()
        {
            string[] array = LazyStringTable.cache;
            if (array[6478] == null)
            {
                // Slot 6478: 133367 plus 31 gives 133398, matching CachedText6479's second
                // argument.
                return LazyStringTable.DecodeString(6478, 133367, 31);
            }
            return array[6478];
        }

        public static string CachedText6479()
        {
            string[] array = LazyStringTable.cache;
            if (array[6479] == null)
            {
                // Slot 6479: 133398 plus 19 gives 133417, passed second by CachedText6480.
                return LazyStringTable.DecodeString(6479, 133398, 19);
            }
            return array[6479];
        }

        public static string CachedText6480()
        {
            string[] array = LazyStringTable.cache;
            if (array[6480] == null)
            {
                // Slot 6480: 133417 plus 36 gives 133453, the second argument of the next call.
                return LazyStringTable.DecodeString(6480, 133417, 36);
            }
            return array[6480];
        }

        public static string CachedText6481()
        {
            string[] array = LazyStringTable.cache;
            if (array[6481] == null)
            {
                // Slot 6481: 133453 plus 25 gives 133478, which CachedText6482 uses second.
                return LazyStringTable.DecodeString(6481, 133453, 25);
            }
            return array[6481];
        }

        public static string CachedText6482()
        {
            string[] array = LazyStringTable.cache;
            if (array[6482] == null)
            {
                // Slot 6482: 133478 plus 18 gives 133496, the second argument in CachedText6483.
                return LazyStringTable.DecodeString(6482, 133478, 18);
            }
            return array[6482];
        }

        public static string CachedText6483()
        {
            string[] array = LazyStringTable.cache;
            if (array[6483] == null)
            {
                // Slot 6483: 133496 plus 35 gives 133531, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6483, 133496, 35);
            }
            return array[6483];
        }

        public static string CachedText6484()
        {
            string[] array = LazyStringTable.cache;
            if (array[6484] == null)
            {
                // Slot 6484: 133531 plus 25 gives 133556, passed second by CachedText6485.
                return LazyStringTable.DecodeString(6484, 133531, 25);
            }
            return array[6484];
        }

        public static string CachedText6485()
        {
            string[] array = LazyStringTable.cache;
            if (array[6485] == null)
            {
                // Slot 6485: 133556 plus 22 gives 133578, the second argument of CachedText6486.
                return LazyStringTable.DecodeString(6485, 133556, 22);
            }
            return array[6485];
        }

        public static string CachedText6486()
        {
            string[] array = LazyStringTable.cache;
            if (array[6486] == null)
            {
                // Slot 6486: 133578 plus 9 gives 133587, which the following call passes second.
                return LazyStringTable.DecodeString(6486, 133578, 9);
            }
            return array[6486];
        }

        public static string CachedText6487()
        {
            string[] array = LazyStringTable.cache;
            if (array[6487] == null)
            {
                // Slot 6487: 133587 plus 7 gives 133594, the second argument in CachedText6488.
                return LazyStringTable.DecodeString(6487, 133587, 7);
            }
            return array[6487];
        }

        public static string CachedText6488()
        {
            string[] array = LazyStringTable.cache;
            if (array[6488] == null)
            {
                // Slot 6488: 133594 plus 3 gives 133597, matching CachedText6489's second
                // argument.
                return LazyStringTable.DecodeString(6488, 133594, 3);
            }
            return array[6488];
        }

        public static string CachedText6489()
        {
            string[] array = LazyStringTable.cache;
            if (array[6489] == null)
            {
                // Slot 6489: 133597 plus 6 gives 133603, used second by CachedText6490.
                return LazyStringTable.DecodeString(6489, 133597, 6);
            }
            return array[6489];
        }

        public static string CachedText6490()
        {
            string[] array = LazyStringTable.cache;
            if (array[6490] == null)
            {
                // Slot 6490: 133603 plus 5 gives 133608, the second argument of the next method.
                return LazyStringTable.DecodeString(6490, 133603, 5);
            }
            return array[6490];
        }

        public static string CachedText6491()
        {
            string[] array = LazyStringTable.cache;
            if (array[6491] == null)
            {
                // Slot 6491: 133608 plus 8 gives 133616, which CachedText6492 passes second.
                return LazyStringTable.DecodeString(6491, 133608, 8);
            }
            return array[6491];
        }

        public static string CachedText6492()
        {
            string[] array = LazyStringTable.cache;
            if (array[6492] == null)
            {
                // Slot 6492: 133616 plus 8 gives 133624, the second argument of CachedText6493.
                return LazyStringTable.DecodeString(6492, 133616, 8);
            }
            return array[6492];
        }

        public static string CachedText6493()
        {
            string[] array = LazyStringTable.cache;
            if (array[6493] == null)
            {
                // Slot 6493: 133624 plus 9 gives 133633, matching the next call's second argument.
                return LazyStringTable.DecodeString(6493, 133624, 9);
            }
            return array[6493];
        }

        public static string CachedText6494()
        {
            string[] array = LazyStringTable.cache;
            if (array[6494] == null)
            {
                // Slot 6494: 133633 plus 8 gives 133641, passed second by CachedText6495.
                return LazyStringTable.DecodeString(6494, 133633, 8);
            }
            return array[6494];
        }

        public static string CachedText6495()
        {
            string[] array = LazyStringTable.cache;
            if (array[6495] == null)
            {
                // Slot 6495: 133641 plus 24 gives 133665, the second argument in CachedText6496.
                return LazyStringTable.DecodeString(6495, 133641, 24);
            }
            return array[6495];
        }

        public static string CachedText6496()
        {
            string[] array = LazyStringTable.cache;
            if (array[6496] == null)
            {
                // Slot 6496: 133665 plus 20 gives 133685, which the following method uses second.
                return LazyStringTable.DecodeString(6496, 133665, 20);
            }
            return array[6496];
        }

        public static string CachedText6497()
        {
            string[] array = LazyStringTable.cache;
            if (array[6497] == null)
            {
                // Slot 6497: 133685 plus 2 gives 133687, the second argument of CachedText6498.
                // Its third argument, 2, ties with slot 6727 for the smallest in these methods.
                return LazyStringTable.DecodeString(6497, 133685, 2);
            }
            return array[6497];
        }

        public static string CachedText6498()
        {
            string[] array = LazyStringTable.cache;
            if (array[6498] == null)
            {
                // Slot 6498: 133687 plus 14 gives 133701, matching CachedText6499's second
                // argument.
                return LazyStringTable.DecodeString(6498, 133687, 14);
            }
            return array[6498];
        }

        public static string CachedText6499()
        {
            string[] array = LazyStringTable.cache;
            if (array[6499] == null)
            {
                // Slot 6499: 133701 plus 65 gives 133766, passed second by CachedText6500. Its
                // third argument is large, but the code path is the same as for any other slot.
                return LazyStringTable.DecodeString(6499, 133701, 65);
            }
            return array[6499];
        }

        public static string CachedText6500()
        {
            string[] array = LazyStringTable.cache;
            if (array[6500] == null)
            {
                // Slot 6500: 133766 plus 11 gives 133777, the second argument of the next call.
                return LazyStringTable.DecodeString(6500, 133766, 11);
            }
            return array[6500];
        }

        public static string CachedText6501()
        {
            string[] array = LazyStringTable.cache;
            if (array[6501] == null)
            {
                // Slot 6501: 133777 plus 25 gives 133802, which CachedText6502 passes second.
                return LazyStringTable.DecodeString(6501, 133777, 25);
            }
            return array[6501];
        }

        public static string CachedText6502()
        {
            string[] array = LazyStringTable.cache;
            if (array[6502] == null)
            {
                // Slot 6502: 133802 plus 42 gives 133844, the second argument in CachedText6503.
                return LazyStringTable.DecodeString(6502, 133802, 42);
            }
            return array[6502];
        }

        public static string CachedText6503()
        {
            string[] array = LazyStringTable.cache;
            if (array[6503] == null)
            {
                // Slot 6503: 133844 plus 61 gives 133905, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6503, 133844, 61);
            }
            return array[6503];
        }

        public static string CachedText6504()
        {
            string[] array = LazyStringTable.cache;
            if (array[6504] == null)
            {
                // Slot 6504: 133905 plus 276 gives 134181, passed second by CachedText6505. This
                // is one of the few third arguments above 200 here, and it still follows the same
                // chaining rule.
                return LazyStringTable.DecodeString(6504, 133905, 276);
            }
            return array[6504];
        }

        public static string CachedText6505()
        {
            string[] array = LazyStringTable.cache;
            if (array[6505] == null)
            {
                // Slot 6505: 134181 plus 45 gives 134226, the second argument of CachedText6506.
                return LazyStringTable.DecodeString(6505, 134181, 45);
            }
            return array[6505];
        }

        public static string CachedText6506()
        {
            string[] array = LazyStringTable.cache;
            if (array[6506] == null)
            {
                // Slot 6506: 134226 plus 46 gives 134272, which the following call uses second.
                return LazyStringTable.DecodeString(6506, 134226, 46);
            }
            return array[6506];
        }

        public static string CachedText6507()
        {
            string[] array = LazyStringTable.cache;
            if (array[6507] == null)
            {
                // Slot 6507: 134272 plus 423 gives 134695, the second argument in CachedText6508.
                // Only slot 6511 has a larger third argument in this range.
                return LazyStringTable.DecodeString(6507, 134272, 423);
            }
            return array[6507];
        }

        public static string CachedText6508()
        {
            string[] array = LazyStringTable.cache;
            if (array[6508] == null)
            {
                // Slot 6508: 134695 plus 13 gives 134708, matching CachedText6509's second
                // argument.
                return LazyStringTable.DecodeString(6508, 134695, 13);
            }
            return array[6508];
        }

        public static string CachedText6509()
        {
            string[] array = LazyStringTable.cache;
            if (array[6509] == null)
            {
                // Slot 6509: 134708 plus 20 gives 134728, passed second by CachedText6510.
                return LazyStringTable.DecodeString(6509, 134708, 20);
            }
            return array[6509];
        }

        public static string CachedText6510()
        {
            string[] array = LazyStringTable.cache;
            if (array[6510] == null)
            {
                // Slot 6510: 134728 plus 49 gives 134777, the second argument of the next method.
                return LazyStringTable.DecodeString(6510, 134728, 49);
            }
            return array[6510];
        }

        public static string CachedText6511()
        {
            string[] array = LazyStringTable.cache;
            if (array[6511] == null)
            {
                // Slot 6511: 134777 plus 425 gives 135202, which CachedText6512 passes second. 425
                // is the largest third argument across these 410 methods.
                return LazyStringTable.DecodeString(6511, 134777, 425);
            }
            return array[6511];
        }

        public static string CachedText6512()
        {
            string[] array = LazyStringTable.cache;
            if (array[6512] == null)
            {
                // Slot 6512: 135202 plus 28 gives 135230, the second argument of CachedText6513.
                return LazyStringTable.DecodeString(6512, 135202, 28);
            }
            return array[6512];
        }

        public static string CachedText6513()
        {
            string[] array = LazyStringTable.cache;
            if (array[6513] == null)
            {
                // Slot 6513: 135230 plus 24 gives 135254, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6513, 135230, 24);
            }
            return array[6513];
        }

        public static string CachedText6514()
        {
            string[] array = LazyStringTable.cache;
            if (array[6514] == null)
            {
                // Slot 6514: 135254 plus 34 gives 135288, used second by CachedText6515.
                return LazyStringTable.DecodeString(6514, 135254, 34);
            }
            return array[6514];
        }

        public static string CachedText6515()
        {
            string[] array = LazyStringTable.cache;
            if (array[6515] == null)
            {
                // Slot 6515: 135288 plus 29 gives 135317, the second argument in CachedText6516.
                return LazyStringTable.DecodeString(6515, 135288, 29);
            }
            return array[6515];
        }

        public static string CachedText6516()
        {
            string[] array = LazyStringTable.cache;
            if (array[6516] == null)
            {
                // Slot 6516: 135317 plus 19 gives 135336, which the following method passes
                // second.
                return LazyStringTable.DecodeString(6516, 135317, 19);
            }
            return array[6516];
        }

        public static string CachedText6517()
        {
            string[] array = LazyStringTable.cache;
            if (array[6517] == null)
            {
                // Slot 6517: 135336 plus 22 gives 135358, the second argument of CachedText6518.
                return LazyStringTable.DecodeString(6517, 135336, 22);
            }
            return array[6517];
        }

        public static string CachedText6518()
        {
            string[] array = LazyStringTable.cache;
            if (array[6518] == null)
            {
                // Slot 6518: 135358 plus 16 gives 135374, matching CachedText6519's second
                // argument.
                return LazyStringTable.DecodeString(6518, 135358, 16);
            }
            return array[6518];
        }

        public static string CachedText6519()
        {
            string[] array = LazyStringTable.cache;
            if (array[6519] == null)
            {
                // Slot 6519: 135374 plus 41 gives 135415, passed second by CachedText6520.
                return LazyStringTable.DecodeString(6519, 135374, 41);
            }
            return array[6519];
        }

        public static string CachedText6520()
        {
            string[] array = LazyStringTable.cache;
            if (array[6520] == null)
            {
                // Slot 6520: 135415 plus 24 gives 135439, the second argument of the next call.
                return LazyStringTable.DecodeString(6520, 135415, 24);
            }
            return array[6520];
        }

        public static string CachedText6521()
        {
            string[] array = LazyStringTable.cache;
            if (array[6521] == null)
            {
                // Slot 6521: 135439 plus 25 gives 135464, which CachedText6522 uses second.
                return LazyStringTable.DecodeString(6521, 135439, 25);
            }
            return array[6521];
        }

        public static string CachedText6522()
        {
            string[] array = LazyStringTable.cache;
            if (array[6522] == null)
            {
                // Slot 6522: 135464 plus 24 gives 135488, the second argument in CachedText6523.
                return LazyStringTable.DecodeString(6522, 135464, 24);
            }
            return array[6522];
        }

        public static string CachedText6523()
        {
            string[] array = LazyStringTable.cache;
            if (array[6523] == null)
            {
                // Slot 6523: 135488 plus 25 gives 135513, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6523, 135488, 25);
            }
            return array[6523];
        }

        public static string CachedText6524()
        {
            string[] array = LazyStringTable.cache;
            if (array[6524] == null)
            {
                // Slot 6524: 135513 plus 30 gives 135543, passed second by CachedText6525.
                return LazyStringTable.DecodeString(6524, 135513, 30);
            }
            return array[6524];
        }

        public static string CachedText6525()
        {
            string[] array = LazyStringTable.cache;
            if (array[6525] == null)
            {
                // Slot 6525: 135543 plus 4 gives 135547, the second argument of CachedText6526.
                return LazyStringTable.DecodeString(6525, 135543, 4);
            }
            return array[6525];
        }

        public static string CachedText6526()
        {
            string[] array = LazyStringTable.cache;
            if (array[6526] == null)
            {
                // Slot 6526: 135547 plus 32 gives 135579, which the following call passes second.
                return LazyStringTable.DecodeString(6526, 135547, 32);
            }
            return array[6526];
        }

        public static string CachedText6527()
        {
            string[] array = LazyStringTable.cache;
            if (array[6527] == null)
            {
                // Slot 6527: 135579 plus 9 gives 135588, the second argument in CachedText6528.
                return LazyStringTable.DecodeString(6527, 135579, 9);
            }
            return array[6527];
        }

        public static string CachedText6528()
        {
            string[] array = LazyStringTable.cache;
            if (array[6528] == null)
            {
                // Slot 6528: 135588 plus 9 gives 135597, matching CachedText6529's second
                // argument.
                return LazyStringTable.DecodeString(6528, 135588, 9);
            }
            return array[6528];
        }

        public static string CachedText6529()
        {
            string[] array = LazyStringTable.cache;
            if (array[6529] == null)
            {
                // Slot 6529: 135597 plus 12 gives 135609, used second by CachedText6530.
                return LazyStringTable.DecodeString(6529, 135597, 12);
            }
            return array[6529];
        }

        public static string CachedText6530()
        {
            string[] array = LazyStringTable.cache;
            if (array[6530] == null)
            {
                // Slot 6530: 135609 plus 13 gives 135622, the second argument of the next method.
                return LazyStringTable.DecodeString(6530, 135609, 13);
            }
            return array[6530];
        }

        public static string CachedText6531()
        {
            string[] array = LazyStringTable.cache;
            if (array[6531] == null)
            {
                // Slot 6531: 135622 plus 9 gives 135631, which CachedText6532 passes second.
                return LazyStringTable.DecodeString(6531, 135622, 9);
            }
            return array[6531];
        }

        public static string CachedText6532()
        {
            string[] array = LazyStringTable.cache;
            if (array[6532] == null)
            {
                // Slot 6532: 135631 plus 8 gives 135639, the second argument of CachedText6533.
                return LazyStringTable.DecodeString(6532, 135631, 8);
            }
            return array[6532];
        }

        public static string CachedText6533()
        {
            string[] array = LazyStringTable.cache;
            if (array[6533] == null)
            {
                // Slot 6533: 135639 plus 28 gives 135667, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6533, 135639, 28);
            }
            return array[6533];
        }

        public static string CachedText6534()
        {
            string[] array = LazyStringTable.cache;
            if (array[6534] == null)
            {
                // Slot 6534: 135667 plus 7 gives 135674, passed second by CachedText6535.
                return LazyStringTable.DecodeString(6534, 135667, 7);
            }
            return array[6534];
        }

        public static string CachedText6535()
        {
            string[] array = LazyStringTable.cache;
            if (array[6535] == null)
            {
                // Slot 6535: 135674 plus 8 gives 135682, the second argument in CachedText6536.
                return LazyStringTable.DecodeString(6535, 135674, 8);
            }
            return array[6535];
        }

        public static string CachedText6536()
        {
            string[] array = LazyStringTable.cache;
            if (array[6536] == null)
            {
                // Slot 6536: 135682 plus 23 gives 135705, which the following method uses second.
                return LazyStringTable.DecodeString(6536, 135682, 23);
            }
            return array[6536];
        }

        public static string CachedText6537()
        {
            string[] array = LazyStringTable.cache;
            if (array[6537] == null)
            {
                // Slot 6537: 135705 plus 26 gives 135731, the second argument of CachedText6538.
                return LazyStringTable.DecodeString(6537, 135705, 26);
            }
            return array[6537];
        }

        public static string CachedText6538()
        {
            string[] array = LazyStringTable.cache;
            if (array[6538] == null)
            {
                // Slot 6538: 135731 plus 14 gives 135745, matching CachedText6539's second
                // argument.
                return LazyStringTable.DecodeString(6538, 135731, 14);
            }
            return array[6538];
        }

        public static string CachedText6539()
        {
            string[] array = LazyStringTable.cache;
            if (array[6539] == null)
            {
                // Slot 6539: 135745 plus 15 gives 135760, passed second by CachedText6540.
                return LazyStringTable.DecodeString(6539, 135745, 15);
            }
            return array[6539];
        }

        public static string CachedText6540()
        {
            string[] array = LazyStringTable.cache;
            if (array[6540] == null)
            {
                // Slot 6540: 135760 plus 7 gives 135767, the second argument of the next call.
                return LazyStringTable.DecodeString(6540, 135760, 7);
            }
            return array[6540];
        }

        public static string CachedText6541()
        {
            string[] array = LazyStringTable.cache;
            if (array[6541] == null)
            {
                // Slot 6541: 135767 plus 10 gives 135777, which CachedText6542 passes second.
                return LazyStringTable.DecodeString(6541, 135767, 10);
            }
            return array[6541];
        }

        public static string CachedText6542()
        {
            string[] array = LazyStringTable.cache;
            if (array[6542] == null)
            {
                // Slot 6542: 135777 plus 11 gives 135788, the second argument in CachedText6543.
                return LazyStringTable.DecodeString(6542, 135777, 11);
            }
            return array[6542];
        }

        public static string CachedText6543()
        {
            string[] array = LazyStringTable.cache;
            if (array[6543] == null)
            {
                // Slot 6543: 135788 plus 9 gives 135797, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6543, 135788, 9);
            }
            return array[6543];
        }

        public static string CachedText6544()
        {
            string[] array = LazyStringTable.cache;
            if (array[6544] == null)
            {
                // Slot 6544: 135797 plus 11 gives 135808, used second by CachedText6545.
                return LazyStringTable.DecodeString(6544, 135797, 11);
            }
            return array[6544];
        }

        public static string CachedText6545()
        {
            string[] array = LazyStringTable.cache;
            if (array[6545] == null)
            {
                // Slot 6545: 135808 plus 17 gives 135825, the second argument of CachedText6546.
                return LazyStringTable.DecodeString(6545, 135808, 17);
            }
            return array[6545];
        }

        public static string CachedText6546()
        {
            string[] array = LazyStringTable.cache;
            if (array[6546] == null)
            {
                // Slot 6546: 135825 plus 15 gives 135840, which the following call passes second.
                return LazyStringTable.DecodeString(6546, 135825, 15);
            }
            return array[6546];
        }

        public static string CachedText6547()
        {
            string[] array = LazyStringTable.cache;
            if (array[6547] == null)
            {
                // Slot 6547: 135840 plus 12 gives 135852, the second argument in CachedText6548.
                return LazyStringTable.DecodeString(6547, 135840, 12);
            }
            return array[6547];
        }

        public static string CachedText6548()
        {
            string[] array = LazyStringTable.cache;
            if (array[6548] == null)
            {
                // Slot 6548: 135852 plus 11 gives 135863, matching CachedText6549's second
                // argument.
                return LazyStringTable.DecodeString(6548, 135852, 11);
            }
            return array[6548];
        }

        public static string CachedText6549()
        {
            string[] array = LazyStringTable.cache;
            if (array[6549] == null)
            {
                // Slot 6549: 135863 plus 19 gives 135882, passed second by CachedText6550.
                return LazyStringTable.DecodeString(6549, 135863, 19);
            }
            return array[6549];
        }

        public static string CachedText6550()
        {
            string[] array = LazyStringTable.cache;
            if (array[6550] == null)
            {
                // Slot 6550: 135882 plus 31 gives 135913, the second argument of the next method.
                return LazyStringTable.DecodeString(6550, 135882, 31);
            }
            return array[6550];
        }

        public static string CachedText6551()
        {
            string[] array = LazyStringTable.cache;
            if (array[6551] == null)
            {
                // Slot 6551: 135913 plus 29 gives 135942, which CachedText6552 uses second.
                return LazyStringTable.DecodeString(6551, 135913, 29);
            }
            return array[6551];
        }

        public static string CachedText6552()
        {
            string[] array = LazyStringTable.cache;
            if (array[6552] == null)
            {
                // Slot 6552: 135942 plus 26 gives 135968, the second argument of CachedText6553.
                return LazyStringTable.DecodeString(6552, 135942, 26);
            }
            return array[6552];
        }

        public static string CachedText6553()
        {
            string[] array = LazyStringTable.cache;
            if (array[6553] == null)
            {
                // Slot 6553: 135968 plus 28 gives 135996, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6553, 135968, 28);
            }
            return array[6553];
        }

        public static string CachedText6554()
        {
            string[] array = LazyStringTable.cache;
            if (array[6554] == null)
            {
                // Slot 6554: 135996 plus 14 gives 136010, passed second by CachedText6555.
                return LazyStringTable.DecodeString(6554, 135996, 14);
            }
            return array[6554];
        }

        public static string CachedText6555()
        {
            string[] array = LazyStringTable.cache;
            if (array[6555] == null)
            {
                // Slot 6555: 136010 plus 11 gives 136021, the second argument in CachedText6556.
                return LazyStringTable.DecodeString(6555, 136010, 11);
            }
            return array[6555];
        }

        public static string CachedText6556()
        {
            string[] array = LazyStringTable.cache;
            if (array[6556] == null)
            {
                // Slot 6556: 136021 plus 3 gives 136024, which the following method passes second.
                return LazyStringTable.DecodeString(6556, 136021, 3);
            }
            return array[6556];
        }

        public static string CachedText6557()
        {
            string[] array = LazyStringTable.cache;
            if (array[6557] == null)
            {
                // Slot 6557: 136024 plus 6 gives 136030, the second argument of CachedText6558.
                return LazyStringTable.DecodeString(6557, 136024, 6);
            }
            return array[6557];
        }

        public static string CachedText6558()
        {
            string[] array = LazyStringTable.cache;
            if (array[6558] == null)
            {
                // Slot 6558: 136030 plus 14 gives 136044, matching CachedText6559's second
                // argument.
                return LazyStringTable.DecodeString(6558, 136030, 14);
            }
            return array[6558];
        }

        public static string CachedText6559()
        {
            string[] array = LazyStringTable.cache;
            if (array[6559] == null)
            {
                // Slot 6559: 136044 plus 13 gives 136057, used second by CachedText6560.
                return LazyStringTable.DecodeString(6559, 136044, 13);
            }
            return array[6559];
        }

        public static string CachedText6560()
        {
            string[] array = LazyStringTable.cache;
            if (array[6560] == null)
            {
                // Slot 6560: 136057 plus 13 gives 136070, the second argument of the next call.
                return LazyStringTable.DecodeString(6560, 136057, 13);
            }
            return array[6560];
        }

        public static string CachedText6561()
        {
            string[] array = LazyStringTable.cache;
            if (array[6561] == null)
            {
                // Slot 6561: 136070 plus 46 gives 136116, which CachedText6562 passes second.
                return LazyStringTable.DecodeString(6561, 136070, 46);
            }
            return array[6561];
        }

        public static string CachedText6562()
        {
            string[] array = LazyStringTable.cache;
            if (array[6562] == null)
            {
                // Slot 6562: 136116 plus 173 gives 136289, the second argument in CachedText6563.
                // Like every other slot, a miss here returns DecodeString's result without storing
                // it.
                return LazyStringTable.DecodeString(6562, 136116, 173);
            }
            return array[6562];
        }

        public static string CachedText6563()
        {
            string[] array = LazyStringTable.cache;
            if (array[6563] == null)
            {
                // Slot 6563: 136289 plus 7 gives 136296, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6563, 136289, 7);
            }
            return array[6563];
        }

        public static string CachedText6564()
        {
            string[] array = LazyStringTable.cache;
            if (array[6564] == null)
            {
                // Slot 6564: 136296 plus 8 gives 136304, passed second by CachedText6565.
                return LazyStringTable.DecodeString(6564, 136296, 8);
            }
            return array[6564];
        }

        public static string CachedText6565()
        {
            string[] array = LazyStringTable.cache;
            if (array[6565] == null)
            {
                // Slot 6565: 136304 plus 19 gives 136323, the second argument of CachedText6566.
                return LazyStringTable.DecodeString(6565, 136304, 19);
            }
            return array[6565];
        }

        public static string CachedText6566()
        {
            string[] array = LazyStringTable.cache;
            if (array[6566] == null)
            {
                // Slot 6566: 136323 plus 6 gives 136329, which the following call uses second.
                return LazyStringTable.DecodeString(6566, 136323, 6);
            }
            return array[6566];
        }

        public static string CachedText6567()
        {
            string[] array = LazyStringTable.cache;
            if (array[6567] == null)
            {
                // Slot 6567: 136329 plus 58 gives 136387, the second argument in CachedText6568.
                return LazyStringTable.DecodeString(6567, 136329, 58);
            }
            return array[6567];
        }

        public static string CachedText6568()
        {
            string[] array = LazyStringTable.cache;
            if (array[6568] == null)
            {
                // Slot 6568: 136387 plus 11 gives 136398, matching CachedText6569's second
                // argument.
                return LazyStringTable.DecodeString(6568, 136387, 11);
            }
            return array[6568];
        }

        public static string CachedText6569()
        {
            string[] array = LazyStringTable.cache;
            if (array[6569] == null)
            {
                // Slot 6569: 136398 plus 10 gives 136408, passed second by CachedText6570.
                return LazyStringTable.DecodeString(6569, 136398, 10);
            }
            return array[6569];
        }

        public static string CachedText6570()
        {
            string[] array = LazyStringTable.cache;
            if (array[6570] == null)
            {
                // Slot 6570: 136408 plus 11 gives 136419, the second argument of the next method.
                return LazyStringTable.DecodeString(6570, 136408, 11);
            }
            return array[6570];
        }

        public static string CachedText6571()
        {
            string[] array = LazyStringTable.cache;
            if (array[6571] == null)
            {
                // Slot 6571: 136419 plus 62 gives 136481, which CachedText6572 passes second.
                return LazyStringTable.DecodeString(6571, 136419, 62);
            }
            return array[6571];
        }

        public static string CachedText6572()
        {
            string[] array = LazyStringTable.cache;
            if (array[6572] == null)
            {
                // Slot 6572: 136481 plus 14 gives 136495, the second argument of CachedText6573.
                return LazyStringTable.DecodeString(6572, 136481, 14);
            }
            return array[6572];
        }

        public static string CachedText6573()
        {
            string[] array = LazyStringTable.cache;
            if (array[6573] == null)
            {
                // Slot 6573: 136495 plus 101 gives 136596, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6573, 136495, 101);
            }
            return array[6573];
        }

        public static string CachedText6574()
        {
            string[] array = LazyStringTable.cache;
            if (array[6574] == null)
            {
                // Slot 6574: 136596 plus 26 gives 136622, used second by CachedText6575.
                return LazyStringTable.DecodeString(6574, 136596, 26);
            }
            return array[6574];
        }

        public static string CachedText6575()
        {
            string[] array = LazyStringTable.cache;
            if (array[6575] == null)
            {
                // Slot 6575: 136622 plus 84 gives 136706, the second argument in CachedText6576.
                return LazyStringTable.DecodeString(6575, 136622, 84);
            }
            return array[6575];
        }

        public static string CachedText6576()
        {
            string[] array = LazyStringTable.cache;
            if (array[6576] == null)
            {
                // Slot 6576: 136706 plus 69 gives 136775, which the following method passes
                // second.
                return LazyStringTable.DecodeString(6576, 136706, 69);
            }
            return array[6576];
        }

        public static string CachedText6577()
        {
            string[] array = LazyStringTable.cache;
            if (array[6577] == null)
            {
                // Slot 6577: 136775 plus 25 gives 136800, the second argument of CachedText6578.
                return LazyStringTable.DecodeString(6577, 136775, 25);
            }
            return array[6577];
        }

        public static string CachedText6578()
        {
            string[] array = LazyStringTable.cache;
            if (array[6578] == null)
            {
                // Slot 6578: 136800 plus 11 gives 136811, matching CachedText6579's second
                // argument.
                return LazyStringTable.DecodeString(6578, 136800, 11);
            }
            return array[6578];
        }

        public static string CachedText6579()
        {
            string[] array = LazyStringTable.cache;
            if (array[6579] == null)
            {
                // Slot 6579: 136811 plus 9 gives 136820, passed second by CachedText6580.
                return LazyStringTable.DecodeString(6579, 136811, 9);
            }
            return array[6579];
        }

        public static string CachedText6580()
        {
            string[] array = LazyStringTable.cache;
            if (array[6580] == null)
            {
                // Slot 6580: 136820 plus 26 gives 136846. This starts five calls in a row, through
                // slot 6584, that all pass 26 as the third argument, so each second argument is 26
                // more than the last.
                return LazyStringTable.DecodeString(6580, 136820, 26);
            }
            return array[6580];
        }

        public static string CachedText6581()
        {
            string[] array = LazyStringTable.cache;
            if (array[6581] == null)
            {
                // Slot 6581: 136846 plus 26 gives 136872, the second argument in CachedText6582.
                return LazyStringTable.DecodeString(6581, 136846, 26);
            }
            return array[6581];
        }

        public static string CachedText6582()
        {
            string[] array = LazyStringTable.cache;
            if (array[6582] == null)
            {
                // Slot 6582: 136872 plus 26 gives 136898, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6582, 136872, 26);
            }
            return array[6582];
        }

        public static string CachedText6583()
        {
            string[] array = LazyStringTable.cache;
            if (array[6583] == null)
            {
                // Slot 6583: 136898 plus 26 gives 136924, passed second by CachedText6584.
                return LazyStringTable.DecodeString(6583, 136898, 26);
            }
            return array[6583];
        }

        public static string CachedText6584()
        {
            string[] array = LazyStringTable.cache;
            if (array[6584] == null)
            {
                // Slot 6584: 136924 plus 26 gives 136950, which closes the run of 26s and is the
                // second argument of CachedText6585.
                return LazyStringTable.DecodeString(6584, 136924, 26);
            }
            return array[6584];
        }

        public static string CachedText6585()
        {
            string[] array = LazyStringTable.cache;
            if (array[6585] == null)
            {
                // Slot 6585: 136950 plus 22 gives 136972, which the following call uses second.
                return LazyStringTable.DecodeString(6585, 136950, 22);
            }
            return array[6585];
        }

        public static string CachedText6586()
        {
            string[] array = LazyStringTable.cache;
            if (array[6586] == null)
            {
                // Slot 6586: 136972 plus 13 gives 136985, the second argument in CachedText6587.
                return LazyStringTable.DecodeString(6586, 136972, 13);
            }
            return array[6586];
        }

        public static string CachedText6587()
        {
            string[] array = LazyStringTable.cache;
            if (array[6587] == null)
            {
                // Slot 6587: 136985 plus 60 gives 137045, matching CachedText6588's second
                // argument.
                return LazyStringTable.DecodeString(6587, 136985, 60);
            }
            return array[6587];
        }

        public static string CachedText6588()
        {
            string[] array = LazyStringTable.cache;
            if (array[6588] == null)
            {
                // Slot 6588: 137045 plus 53 gives 137098, passed second by CachedText6589.
                return LazyStringTable.DecodeString(6588, 137045, 53);
            }
            return array[6588];
        }

        public static string CachedText6589()
        {
            string[] array = LazyStringTable.cache;
            if (array[6589] == null)
            {
                // Slot 6589: 137098 plus 8 gives 137106, the second argument of the next method.
                return LazyStringTable.DecodeString(6589, 137098, 8);
            }
            return array[6589];
        }

        public static string CachedText6590()
        {
            string[] array = LazyStringTable.cache;
            if (array[6590] == null)
            {
                // Slot 6590: 137106 plus 13 gives 137119, which CachedText6591 passes second.
                return LazyStringTable.DecodeString(6590, 137106, 13);
            }
            return array[6590];
        }

        public static string CachedText6591()
        {
            string[] array = LazyStringTable.cache;
            if (array[6591] == null)
            {
                // Slot 6591: 137119 plus 12 gives 137131, the second argument of CachedText6592.
                return LazyStringTable.DecodeString(6591, 137119, 12);
            }
            return array[6591];
        }

        public static string CachedText6592()
        {
            string[] array = LazyStringTable.cache;
            if (array[6592] == null)
            {
                // Slot 6592: 137131 plus 12 gives 137143, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6592, 137131, 12);
            }
            return array[6592];
        }

        public static string CachedText6593()
        {
            string[] array = LazyStringTable.cache;
            if (array[6593] == null)
            {
                // Slot 6593: 137143 plus 22 gives 137165, used second by CachedText6594.
                return LazyStringTable.DecodeString(6593, 137143, 22);
            }
            return array[6593];
        }

        public static string CachedText6594()
        {
            string[] array = LazyStringTable.cache;
            if (array[6594] == null)
            {
                // Slot 6594: 137165 plus 24 gives 137189, the second argument in CachedText6595.
                return LazyStringTable.DecodeString(6594, 137165, 24);
            }
            return array[6594];
        }

        public static string CachedText6595()
        {
            string[] array = LazyStringTable.cache;
            if (array[6595] == null)
            {
                // Slot 6595: 137189 plus 21 gives 137210, which the following method passes
                // second.
                return LazyStringTable.DecodeString(6595, 137189, 21);
            }
            return array[6595];
        }

        public static string CachedText6596()
        {
            string[] array = LazyStringTable.cache;
            if (array[6596] == null)
            {
                // Slot 6596: 137210 plus 50 gives 137260, the second argument of CachedText6597.
                return LazyStringTable.DecodeString(6596, 137210, 50);
            }
            return array[6596];
        }

        public static string CachedText6597()
        {
            string[] array = LazyStringTable.cache;
            if (array[6597] == null)
            {
                // Slot 6597: 137260 plus 40 gives 137300, matching CachedText6598's second
                // argument.
                return LazyStringTable.DecodeString(6597, 137260, 40);
            }
            return array[6597];
        }

        public static string CachedText6598()
        {
            string[] array = LazyStringTable.cache;
            if (array[6598] == null)
            {
                // Slot 6598: 137300 plus 17 gives 137317, passed second by CachedText6599.
                return LazyStringTable.DecodeString(6598, 137300, 17);
            }
            return array[6598];
        }

        public static string CachedText6599()
        {
            string[] array = LazyStringTable.cache;
            if (array[6599] == null)
            {
                // Slot 6599: 137317 plus 20 gives 137337, the second argument of the next call.
                return LazyStringTable.DecodeString(6599, 137317, 20);
            }
            return array[6599];
        }

        public static string CachedText6600()
        {
            string[] array = LazyStringTable.cache;
            if (array[6600] == null)
            {
                // Slot 6600: 137337 plus 38 gives 137375, which CachedText6601 uses second.
                return LazyStringTable.DecodeString(6600, 137337, 38);
            }
            return array[6600];
        }

        public static string CachedText6601()
        {
            string[] array = LazyStringTable.cache;
            if (array[6601] == null)
            {
                // Slot 6601: 137375 plus 14 gives 137389, the second argument in CachedText6602.
                return LazyStringTable.DecodeString(6601, 137375, 14);
            }
            return array[6601];
        }

        public static string CachedText6602()
        {
            string[] array = LazyStringTable.cache;
            if (array[6602] == null)
            {
                // Slot 6602: 137389 plus 88 gives 137477, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6602, 137389, 88);
            }
            return array[6602];
        }

        public static string CachedText6603()
        {
            string[] array = LazyStringTable.cache;
            if (array[6603] == null)
            {
                // Slot 6603: 137477 plus 8 gives 137485, passed second by CachedText6604.
                return LazyStringTable.DecodeString(6603, 137477, 8);
            }
            return array[6603];
        }

        public static string CachedText6604()
        {
            string[] array = LazyStringTable.cache;
            if (array[6604] == null)
            {
                // Slot 6604: 137485 plus 8 gives 137493, the second argument of CachedText6605.
                return LazyStringTable.DecodeString(6604, 137485, 8);
            }
            return array[6604];
        }

        public static string CachedText6605()
        {
            string[] array = LazyStringTable.cache;
            if (array[6605] == null)
            {
                // Slot 6605: 137493 plus 7 gives 137500, which the following call passes second.
                return LazyStringTable.DecodeString(6605, 137493, 7);
            }
            return array[6605];
        }

        public static string CachedText6606()
        {
            string[] array = LazyStringTable.cache;
            if (array[6606] == null)
            {
                // Slot 6606: 137500 plus 8 gives 137508, the second argument in CachedText6607.
                return LazyStringTable.DecodeString(6606, 137500, 8);
            }
            return array[6606];
        }

        public static string CachedText6607()
        {
            string[] array = LazyStringTable.cache;
            if (array[6607] == null)
            {
                // Slot 6607: 137508 plus 8 gives 137516, matching CachedText6608's second
                // argument.
                return LazyStringTable.DecodeString(6607, 137508, 8);
            }
            return array[6607];
        }

        public static string CachedText6608()
        {
            string[] array = LazyStringTable.cache;
            if (array[6608] == null)
            {
                // Slot 6608: 137516 plus 12 gives 137528, used second by CachedText6609.
                return LazyStringTable.DecodeString(6608, 137516, 12);
            }
            return array[6608];
        }

        public static string CachedText6609()
        {
            string[] array = LazyStringTable.cache;
            if (array[6609] == null)
            {
                // Slot 6609: 137528 plus 23 gives 137551, the second argument of the next method.
                return LazyStringTable.DecodeString(6609, 137528, 23);
            }
            return array[6609];
        }

        public static string CachedText6610()
        {
            string[] array = LazyStringTable.cache;
            if (array[6610] == null)
            {
                // Slot 6610: 137551 plus 30 gives 137581, which CachedText6611 passes second.
                return LazyStringTable.DecodeString(6610, 137551, 30);
            }
            return array[6610];
        }

        public static string CachedText6611()
        {
            string[] array = LazyStringTable.cache;
            if (array[6611] == null)
            {
                // Slot 6611: 137581 plus 16 gives 137597, the second argument of CachedText6612.
                return LazyStringTable.DecodeString(6611, 137581, 16);
            }
            return array[6611];
        }

        public static string CachedText6612()
        {
            string[] array = LazyStringTable.cache;
            if (array[6612] == null)
            {
                // Slot 6612: 137597 plus 15 gives 137612, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6612, 137597, 15);
            }
            return array[6612];
        }

        public static string CachedText6613()
        {
            string[] array = LazyStringTable.cache;
            if (array[6613] == null)
            {
                // Slot 6613: 137612 plus 12 gives 137624, passed second by CachedText6614.
                return LazyStringTable.DecodeString(6613, 137612, 12);
            }
            return array[6613];
        }

        public static string CachedText6614()
        {
            string[] array = LazyStringTable.cache;
            if (array[6614] == null)
            {
                // Slot 6614: 137624 plus 8 gives 137632, the second argument in CachedText6615.
                return LazyStringTable.DecodeString(6614, 137624, 8);
            }
            return array[6614];
        }

        public static string CachedText6615()
        {
            string[] array = LazyStringTable.cache;
            if (array[6615] == null)
            {
                // Slot 6615: 137632 plus 29 gives 137661, which the following method uses second.
                return LazyStringTable.DecodeString(6615, 137632, 29);
            }
            return array[6615];
        }

        public static string CachedText6616()
        {
            string[] array = LazyStringTable.cache;
            if (array[6616] == null)
            {
                // Slot 6616: 137661 plus 7 gives 137668, the second argument of CachedText6617.
                return LazyStringTable.DecodeString(6616, 137661, 7);
            }
            return array[6616];
        }

        public static string CachedText6617()
        {
            string[] array = LazyStringTable.cache;
            if (array[6617] == null)
            {
                // Slot 6617: 137668 plus 42 gives 137710, matching CachedText6618's second
                // argument.
                return LazyStringTable.DecodeString(6617, 137668, 42);
            }
            return array[6617];
        }

        public static string CachedText6618()
        {
            string[] array = LazyStringTable.cache;
            if (array[6618] == null)
            {
                // Slot 6618: 137710 plus 5 gives 137715, passed second by CachedText6619.
                return LazyStringTable.DecodeString(6618, 137710, 5);
            }
            return array[6618];
        }

        public static string CachedText6619()
        {
            string[] array = LazyStringTable.cache;
            if (array[6619] == null)
            {
                // Slot 6619: 137715 plus 20 gives 137735, the second argument of the next call.
                return LazyStringTable.DecodeString(6619, 137715, 20);
            }
            return array[6619];
        }

        public static string CachedText6620()
        {
            string[] array = LazyStringTable.cache;
            if (array[6620] == null)
            {
                // Slot 6620: 137735 plus 20 gives 137755, which CachedText6621 passes second.
                return LazyStringTable.DecodeString(6620, 137735, 20);
            }
            return array[6620];
        }

        public static string CachedText6621()
        {
            string[] array = LazyStringTable.cache;
            if (array[6621] == null)
            {
                // Slot 6621: 137755 plus 23 gives 137778, the second argument in CachedText6622.
                return LazyStringTable.DecodeString(6621, 137755, 23);
            }
            return array[6621];
        }

        public static string CachedText6622()
        {
            string[] array = LazyStringTable.cache;
            if (array[6622] == null)
            {
                // Slot 6622: 137778 plus 65 gives 137843, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6622, 137778, 65);
            }
            return array[6622];
        }

        public static string CachedText6623()
        {
            string[] array = LazyStringTable.cache;
            if (array[6623] == null)
            {
                // Slot 6623: 137843 plus 51 gives 137894, used second by CachedText6624.
                return LazyStringTable.DecodeString(6623, 137843, 51);
            }
            return array[6623];
        }

        public static string CachedText6624()
        {
            string[] array = LazyStringTable.cache;
            if (array[6624] == null)
            {
                // Slot 6624: 137894 plus 35 gives 137929, the second argument of CachedText6625.
                return LazyStringTable.DecodeString(6624, 137894, 35);
            }
            return array[6624];
        }

        public static string CachedText6625()
        {
            string[] array = LazyStringTable.cache;
            if (array[6625] == null)
            {
                // Slot 6625: 137929 plus 52 gives 137981, which the following call passes second.
                return LazyStringTable.DecodeString(6625, 137929, 52);
            }
            return array[6625];
        }

        public static string CachedText6626()
        {
            string[] array = LazyStringTable.cache;
            if (array[6626] == null)
            {
                // Slot 6626: 137981 plus 49 gives 138030, the second argument in CachedText6627.
                return LazyStringTable.DecodeString(6626, 137981, 49);
            }
            return array[6626];
        }

        public static string CachedText6627()
        {
            string[] array = LazyStringTable.cache;
            if (array[6627] == null)
            {
                // Slot 6627: 138030 plus 25 gives 138055, matching CachedText6628's second
                // argument.
                return LazyStringTable.DecodeString(6627, 138030, 25);
            }
            return array[6627];
        }

        public static string CachedText6628()
        {
            string[] array = LazyStringTable.cache;
            if (array[6628] == null)
            {
                // Slot 6628: 138055 plus 28 gives 138083, passed second by CachedText6629.
                return LazyStringTable.DecodeString(6628, 138055, 28);
            }
            return array[6628];
        }

        public static string CachedText6629()
        {
            string[] array = LazyStringTable.cache;
            if (array[6629] == null)
            {
                // Slot 6629: 138083 plus 8 gives 138091, the second argument of the next method.
                return LazyStringTable.DecodeString(6629, 138083, 8);
            }
            return array[6629];
        }

        public static string CachedText6630()
        {
            string[] array = LazyStringTable.cache;
            if (array[6630] == null)
            {
                // Slot 6630: 138091 plus 6 gives 138097, which CachedText6631 uses second.
                return LazyStringTable.DecodeString(6630, 138091, 6);
            }
            return array[6630];
        }

        public static string CachedText6631()
        {
            string[] array = LazyStringTable.cache;
            if (array[6631] == null)
            {
                // Slot 6631: 138097 plus 35 gives 138132, the second argument of CachedText6632.
                return LazyStringTable.DecodeString(6631, 138097, 35);
            }
            return array[6631];
        }

        public static string CachedText6632()
        {
            string[] array = LazyStringTable.cache;
            if (array[6632] == null)
            {
                // Slot 6632: 138132 plus 26 gives 138158, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6632, 138132, 26);
            }
            return array[6632];
        }

        public static string CachedText6633()
        {
            string[] array = LazyStringTable.cache;
            if (array[6633] == null)
            {
                // Slot 6633: 138158 plus 22 gives 138180, passed second by CachedText6634.
                return LazyStringTable.DecodeString(6633, 138158, 22);
            }
            return array[6633];
        }

        public static string CachedText6634()
        {
            string[] array = LazyStringTable.cache;
            if (array[6634] == null)
            {
                // Slot 6634: 138180 plus 30 gives 138210, the second argument in CachedText6635.
                return LazyStringTable.DecodeString(6634, 138180, 30);
            }
            return array[6634];
        }

        public static string CachedText6635()
        {
            string[] array = LazyStringTable.cache;
            if (array[6635] == null)
            {
                // Slot 6635: 138210 plus 28 gives 138238, which the following method passes
                // second.
                return LazyStringTable.DecodeString(6635, 138210, 28);
            }
            return array[6635];
        }

        public static string CachedText6636()
        {
            string[] array = LazyStringTable.cache;
            if (array[6636] == null)
            {
                // Slot 6636: 138238 plus 37 gives 138275, the second argument of CachedText6637.
                return LazyStringTable.DecodeString(6636, 138238, 37);
            }
            return array[6636];
        }

        public static string CachedText6637()
        {
            string[] array = LazyStringTable.cache;
            if (array[6637] == null)
            {
                // Slot 6637: 138275 plus 10 gives 138285, matching CachedText6638's second
                // argument.
                return LazyStringTable.DecodeString(6637, 138275, 10);
            }
            return array[6637];
        }

        public static string CachedText6638()
        {
            string[] array = LazyStringTable.cache;
            if (array[6638] == null)
            {
                // Slot 6638: 138285 plus 11 gives 138296, used second by CachedText6639.
                return LazyStringTable.DecodeString(6638, 138285, 11);
            }
            return array[6638];
        }

        public static string CachedText6639()
        {
            string[] array = LazyStringTable.cache;
            if (array[6639] == null)
            {
                // Slot 6639: 138296 plus 14 gives 138310, the second argument of the next call.
                return LazyStringTable.DecodeString(6639, 138296, 14);
            }
            return array[6639];
        }

        public static string CachedText6640()
        {
            string[] array = LazyStringTable.cache;
            if (array[6640] == null)
            {
                // Slot 6640: 138310 plus 17 gives 138327, which CachedText6641 passes second.
                return LazyStringTable.DecodeString(6640, 138310, 17);
            }
            return array[6640];
        }

        public static string CachedText6641()
        {
            string[] array = LazyStringTable.cache;
            if (array[6641] == null)
            {
                // Slot 6641: 138327 plus 11 gives 138338, the second argument in CachedText6642.
                return LazyStringTable.DecodeString(6641, 138327, 11);
            }
            return array[6641];
        }

        public static string CachedText6642()
        {
            string[] array = LazyStringTable.cache;
            if (array[6642] == null)
            {
                // Slot 6642: 138338 plus 11 gives 138349, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6642, 138338, 11);
            }
            return array[6642];
        }

        public static string CachedText6643()
        {
            string[] array = LazyStringTable.cache;
            if (array[6643] == null)
            {
                // Slot 6643: 138349 plus 15 gives 138364, passed second by CachedText6644.
                return LazyStringTable.DecodeString(6643, 138349, 15);
            }
            return array[6643];
        }

        public static string CachedText6644()
        {
            string[] array = LazyStringTable.cache;
            if (array[6644] == null)
            {
                // Slot 6644: 138364 plus 9 gives 138373, the second argument of CachedText6645.
                return LazyStringTable.DecodeString(6644, 138364, 9);
            }
            return array[6644];
        }

        public static string CachedText6645()
        {
            string[] array = LazyStringTable.cache;
            if (array[6645] == null)
            {
                // Slot 6645: 138373 plus 14 gives 138387, which the following call uses second.
                return LazyStringTable.DecodeString(6645, 138373, 14);
            }
            return array[6645];
        }

        public static string CachedText6646()
        {
            string[] array = LazyStringTable.cache;
            if (array[6646] == null)
            {
                // Slot 6646: 138387 plus 15 gives 138402, the second argument in CachedText6647.
                return LazyStringTable.DecodeString(6646, 138387, 15);
            }
            return array[6646];
        }

        public static string CachedText6647()
        {
            string[] array = LazyStringTable.cache;
            if (array[6647] == null)
            {
                // Slot 6647: 138402 plus 11 gives 138413, matching CachedText6648's second
                // argument.
                return LazyStringTable.DecodeString(6647, 138402, 11);
            }
            return array[6647];
        }

        public static string CachedText6648()
        {
            string[] array = LazyStringTable.cache;
            if (array[6648] == null)
            {
                // Slot 6648: 138413 plus 12 gives 138425, passed second by CachedText6649.
                return LazyStringTable.DecodeString(6648, 138413, 12);
            }
            return array[6648];
        }

        public static string CachedText6649()
        {
            string[] array = LazyStringTable.cache;
            if (array[6649] == null)
            {
                // Slot 6649: 138425 plus 14 gives 138439, the second argument of the next method.
                return LazyStringTable.DecodeString(6649, 138425, 14);
            }
            return array[6649];
        }

        public static string CachedText6650()
        {
            string[] array = LazyStringTable.cache;
            if (array[6650] == null)
            {
                // Slot 6650: 138439 plus 20 gives 138459, which CachedText6651 passes second.
                return LazyStringTable.DecodeString(6650, 138439, 20);
            }
            return array[6650];
        }

        public static string CachedText6651()
        {
            string[] array = LazyStringTable.cache;
            if (array[6651] == null)
            {
                // Slot 6651: 138459 plus 24 gives 138483, the second argument of CachedText6652.
                return LazyStringTable.DecodeString(6651, 138459, 24);
            }
            return array[6651];
        }

        public static string CachedText6652()
        {
            string[] array = LazyStringTable.cache;
            if (array[6652] == null)
            {
                // Slot 6652: 138483 plus 19 gives 138502, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6652, 138483, 19);
            }
            return array[6652];
        }

        public static string CachedText6653()
        {
            string[] array = LazyStringTable.cache;
            if (array[6653] == null)
            {
                // Slot 6653: 138502 plus 21 gives 138523, used second by CachedText6654.
                return LazyStringTable.DecodeString(6653, 138502, 21);
            }
            return array[6653];
        }

        public static string CachedText6654()
        {
            string[] array = LazyStringTable.cache;
            if (array[6654] == null)
            {
                // Slot 6654: 138523 plus 21 gives 138544, the second argument in CachedText6655.
                return LazyStringTable.DecodeString(6654, 138523, 21);
            }
            return array[6654];
        }

        public static string CachedText6655()
        {
            string[] array = LazyStringTable.cache;
            if (array[6655] == null)
            {
                // Slot 6655: 138544 plus 29 gives 138573, which the following method passes
                // second.
                return LazyStringTable.DecodeString(6655, 138544, 29);
            }
            return array[6655];
        }

        public static string CachedText6656()
        {
            string[] array = LazyStringTable.cache;
            if (array[6656] == null)
            {
                // Slot 6656: 138573 plus 14 gives 138587, the second argument of CachedText6657.
                return LazyStringTable.DecodeString(6656, 138573, 14);
            }
            return array[6656];
        }

        public static string CachedText6657()
        {
            string[] array = LazyStringTable.cache;
            if (array[6657] == null)
            {
                // Slot 6657: 138587 plus 48 gives 138635, matching CachedText6658's second
                // argument.
                return LazyStringTable.DecodeString(6657, 138587, 48);
            }
            return array[6657];
        }

        public static string CachedText6658()
        {
            string[] array = LazyStringTable.cache;
            if (array[6658] == null)
            {
                // Slot 6658: 138635 plus 18 gives 138653, passed second by CachedText6659.
                return LazyStringTable.DecodeString(6658, 138635, 18);
            }
            return array[6658];
        }

        public static string CachedText6659()
        {
            string[] array = LazyStringTable.cache;
            if (array[6659] == null)
            {
                // Slot 6659: 138653 plus 20 gives 138673, the second argument of the next call.
                return LazyStringTable.DecodeString(6659, 138653, 20);
            }
            return array[6659];
        }

        public static string CachedText6660()
        {
            string[] array = LazyStringTable.cache;
            if (array[6660] == null)
            {
                // Slot 6660: 138673 plus 18 gives 138691, which CachedText6661 uses second.
                return LazyStringTable.DecodeString(6660, 138673, 18);
            }
            return array[6660];
        }

        public static string CachedText6661()
        {
            string[] array = LazyStringTable.cache;
            if (array[6661] == null)
            {
                // Slot 6661: 138691 plus 18 gives 138709, the second argument in CachedText6662.
                return LazyStringTable.DecodeString(6661, 138691, 18);
            }
            return array[6661];
        }

        public static string CachedText6662()
        {
            string[] array = LazyStringTable.cache;
            if (array[6662] == null)
            {
                // Slot 6662: 138709 plus 20 gives 138729, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6662, 138709, 20);
            }
            return array[6662];
        }

        public static string CachedText6663()
        {
            string[] array = LazyStringTable.cache;
            if (array[6663] == null)
            {
                // Slot 6663: 138729 plus 129 gives 138858, passed second by CachedText6664.
                return LazyStringTable.DecodeString(6663, 138729, 129);
            }
            return array[6663];
        }

        public static string CachedText6664()
        {
            string[] array = LazyStringTable.cache;
            if (array[6664] == null)
            {
                // Slot 6664: 138858 plus 23 gives 138881, the second argument of CachedText6665.
                return LazyStringTable.DecodeString(6664, 138858, 23);
            }
            return array[6664];
        }

        public static string CachedText6665()
        {
            string[] array = LazyStringTable.cache;
            if (array[6665] == null)
            {
                // Slot 6665: 138881 plus 33 gives 138914, which the following call passes second.
                return LazyStringTable.DecodeString(6665, 138881, 33);
            }
            return array[6665];
        }

        public static string CachedText6666()
        {
            string[] array = LazyStringTable.cache;
            if (array[6666] == null)
            {
                // Slot 6666: 138914 plus 12 gives 138926, the second argument in CachedText6667.
                return LazyStringTable.DecodeString(6666, 138914, 12);
            }
            return array[6666];
        }

        public static string CachedText6667()
        {
            string[] array = LazyStringTable.cache;
            if (array[6667] == null)
            {
                // Slot 6667: 138926 plus 323 gives 139249, matching CachedText6668's second
                // argument. This is the largest third argument after slots 6511 and 6507.
                return LazyStringTable.DecodeString(6667, 138926, 323);
            }
            return array[6667];
        }

        public static string CachedText6668()
        {
            string[] array = LazyStringTable.cache;
            if (array[6668] == null)
            {
                // Slot 6668: 139249 plus 33 gives 139282, used second by CachedText6669.
                return LazyStringTable.DecodeString(6668, 139249, 33);
            }
            return array[6668];
        }

        public static string CachedText6669()
        {
            string[] array = LazyStringTable.cache;
            if (array[6669] == null)
            {
                // Slot 6669: 139282 plus 16 gives 139298, the second argument of the next method.
                return LazyStringTable.DecodeString(6669, 139282, 16);
            }
            return array[6669];
        }

        public static string CachedText6670()
        {
            string[] array = LazyStringTable.cache;
            if (array[6670] == null)
            {
                // Slot 6670: 139298 plus 19 gives 139317, which CachedText6671 passes second.
                return LazyStringTable.DecodeString(6670, 139298, 19);
            }
            return array[6670];
        }

        public static string CachedText6671()
        {
            string[] array = LazyStringTable.cache;
            if (array[6671] == null)
            {
                // Slot 6671: 139317 plus 12 gives 139329, the second argument of CachedText6672.
                return LazyStringTable.DecodeString(6671, 139317, 12);
            }
            return array[6671];
        }

        public static string CachedText6672()
        {
            string[] array = LazyStringTable.cache;
            if (array[6672] == null)
            {
                // Slot 6672: 139329 plus 16 gives 139345, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6672, 139329, 16);
            }
            return array[6672];
        }

        public static string CachedText6673()
        {
            string[] array = LazyStringTable.cache;
            if (array[6673] == null)
            {
                // Slot 6673: 139345 plus 16 gives 139361, passed second by CachedText6674.
                return LazyStringTable.DecodeString(6673, 139345, 16);
            }
            return array[6673];
        }

        public static string CachedText6674()
        {
            string[] array = LazyStringTable.cache;
            if (array[6674] == null)
            {
                // Slot 6674: 139361 plus 15 gives 139376, the second argument in CachedText6675.
                return LazyStringTable.DecodeString(6674, 139361, 15);
            }
            return array[6674];
        }

        public static string CachedText6675()
        {
            string[] array = LazyStringTable.cache;
            if (array[6675] == null)
            {
                // Slot 6675: 139376 plus 61 gives 139437, which the following method uses second.
                return LazyStringTable.DecodeString(6675, 139376, 61);
            }
            return array[6675];
        }

        public static string CachedText6676()
        {
            string[] array = LazyStringTable.cache;
            if (array[6676] == null)
            {
                // Slot 6676: 139437 plus 15 gives 139452, the second argument of CachedText6677.
                return LazyStringTable.DecodeString(6676, 139437, 15);
            }
            return array[6676];
        }

        public static string CachedText6677()
        {
            string[] array = LazyStringTable.cache;
            if (array[6677] == null)
            {
                // Slot 6677: 139452 plus 36 gives 139488, matching CachedText6678's second
                // argument.
                return LazyStringTable.DecodeString(6677, 139452, 36);
            }
            return array[6677];
        }

        public static string CachedText6678()
        {
            string[] array = LazyStringTable.cache;
            if (array[6678] == null)
            {
                // Slot 6678: 139488 plus 13 gives 139501, passed second by CachedText6679.
                return LazyStringTable.DecodeString(6678, 139488, 13);
            }
            return array[6678];
        }

        public static string CachedText6679()
        {
            string[] array = LazyStringTable.cache;
            if (array[6679] == null)
            {
                // Slot 6679: 139501 plus 21 gives 139522, the second argument of the next call.
                return LazyStringTable.DecodeString(6679, 139501, 21);
            }
            return array[6679];
        }

        public static string CachedText6680()
        {
            string[] array = LazyStringTable.cache;
            if (array[6680] == null)
            {
                // Slot 6680: 139522 plus 48 gives 139570, which CachedText6681 passes second.
                return LazyStringTable.DecodeString(6680, 139522, 48);
            }
            return array[6680];
        }

        public static string CachedText6681()
        {
            string[] array = LazyStringTable.cache;
            if (array[6681] == null)
            {
                // Slot 6681: 139570 plus 23 gives 139593, the second argument in CachedText6682.
                return LazyStringTable.DecodeString(6681, 139570, 23);
            }
            return array[6681];
        }

        public static string CachedText6682()
        {
            string[] array = LazyStringTable.cache;
            if (array[6682] == null)
            {
                // Slot 6682: 139593 plus 51 gives 139644, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6682, 139593, 51);
            }
            return array[6682];
        }

        public static string CachedText6683()
        {
            string[] array = LazyStringTable.cache;
            if (array[6683] == null)
            {
                // Slot 6683: 139644 plus 11 gives 139655, used second by CachedText6684.
                return LazyStringTable.DecodeString(6683, 139644, 11);
            }
            return array[6683];
        }

        public static string CachedText6684()
        {
            string[] array = LazyStringTable.cache;
            if (array[6684] == null)
            {
                // Slot 6684: 139655 plus 11 gives 139666, the second argument of CachedText6685.
                return LazyStringTable.DecodeString(6684, 139655, 11);
            }
            return array[6684];
        }

        public static string CachedText6685()
        {
            string[] array = LazyStringTable.cache;
            if (array[6685] == null)
            {
                // Slot 6685: 139666 plus 14 gives 139680, which the following call passes second.
                return LazyStringTable.DecodeString(6685, 139666, 14);
            }
            return array[6685];
        }

        public static string CachedText6686()
        {
            string[] array = LazyStringTable.cache;
            if (array[6686] == null)
            {
                // Slot 6686: 139680 plus 44 gives 139724, the second argument in CachedText6687.
                return LazyStringTable.DecodeString(6686, 139680, 44);
            }
            return array[6686];
        }

        public static string CachedText6687()
        {
            string[] array = LazyStringTable.cache;
            if (array[6687] == null)
            {
                // Slot 6687: 139724 plus 31 gives 139755, matching CachedText6688's second
                // argument.
                return LazyStringTable.DecodeString(6687, 139724, 31);
            }
            return array[6687];
        }

        public static string CachedText6688()
        {
            string[] array = LazyStringTable.cache;
            if (array[6688] == null)
            {
                // Slot 6688: 139755 plus 10 gives 139765, passed second by CachedText6689.
                return LazyStringTable.DecodeString(6688, 139755, 10);
            }
            return array[6688];
        }

        public static string CachedText6689()
        {
            string[] array = LazyStringTable.cache;
            if (array[6689] == null)
            {
                // Slot 6689: 139765 plus 12 gives 139777, the second argument of the next method.
                return LazyStringTable.DecodeString(6689, 139765, 12);
            }
            return array[6689];
        }

        public static string CachedText6690()
        {
            string[] array = LazyStringTable.cache;
            if (array[6690] == null)
            {
                // Slot 6690: 139777 plus 16 gives 139793, which CachedText6691 uses second.
                return LazyStringTable.DecodeString(6690, 139777, 16);
            }
            return array[6690];
        }

        public static string CachedText6691()
        {
            string[] array = LazyStringTable.cache;
            if (array[6691] == null)
            {
                // Slot 6691: 139793 plus 12 gives 139805, the second argument of CachedText6692.
                return LazyStringTable.DecodeString(6691, 139793, 12);
            }
            return array[6691];
        }

        public static string CachedText6692()
        {
            string[] array = LazyStringTable.cache;
            if (array[6692] == null)
            {
                // Slot 6692: 139805 plus 16 gives 139821, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6692, 139805, 16);
            }
            return array[6692];
        }

        public static string CachedText6693()
        {
            string[] array = LazyStringTable.cache;
            if (array[6693] == null)
            {
                // Slot 6693: 139821 plus 15 gives 139836, passed second by CachedText6694.
                return LazyStringTable.DecodeString(6693, 139821, 15);
            }
            return array[6693];
        }

        public static string CachedText6694()
        {
            string[] array = LazyStringTable.cache;
            if (array[6694] == null)
            {
                // Slot 6694: 139836 plus 28 gives 139864, the second argument in CachedText6695.
                return LazyStringTable.DecodeString(6694, 139836, 28);
            }
            return array[6694];
        }

        public static string CachedText6695()
        {
            string[] array = LazyStringTable.cache;
            if (array[6695] == null)
            {
                // Slot 6695: 139864 plus 13 gives 139877, which the following method passes
                // second.
                return LazyStringTable.DecodeString(6695, 139864, 13);
            }
            return array[6695];
        }

        public static string CachedText6696()
        {
            string[] array = LazyStringTable.cache;
            if (array[6696] == null)
            {
                // Slot 6696: 139877 plus 13 gives 139890, the second argument of CachedText6697.
                return LazyStringTable.DecodeString(6696, 139877, 13);
            }
            return array[6696];
        }

        public static string CachedText6697()
        {
            string[] array = LazyStringTable.cache;
            if (array[6697] == null)
            {
                // Slot 6697: 139890 plus 11 gives 139901, matching CachedText6698's second
                // argument.
                return LazyStringTable.DecodeString(6697, 139890, 11);
            }
            return array[6697];
        }

        public static string CachedText6698()
        {
            string[] array = LazyStringTable.cache;
            if (array[6698] == null)
            {
                // Slot 6698: 139901 plus 9 gives 139910, passed second by CachedText6699.
                return LazyStringTable.DecodeString(6698, 139901, 9);
            }
            return array[6698];
        }

        public static string CachedText6699()
        {
            string[] array = LazyStringTable.cache;
            if (array[6699] == null)
            {
                // Slot 6699: 139910 plus 8 gives 139918, the second argument of the next call.
                return LazyStringTable.DecodeString(6699, 139910, 8);
            }
            return array[6699];
        }

        public static string CachedText6700()
        {
            string[] array = LazyStringTable.cache;
            if (array[6700] == null)
            {
                // Slot 6700: 139918 plus 9 gives 139927, which CachedText6701 passes second.
                return LazyStringTable.DecodeString(6700, 139918, 9);
            }
            return array[6700];
        }

        public static string CachedText6701()
        {
            string[] array = LazyStringTable.cache;
            if (array[6701] == null)
            {
                // Slot 6701: 139927 plus 19 gives 139946, the second argument in CachedText6702.
                return LazyStringTable.DecodeString(6701, 139927, 19);
            }
            return array[6701];
        }

        public static string CachedText6702()
        {
            string[] array = LazyStringTable.cache;
            if (array[6702] == null)
            {
                // Slot 6702: 139946 plus 10 gives 139956, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6702, 139946, 10);
            }
            return array[6702];
        }

        public static string CachedText6703()
        {
            string[] array = LazyStringTable.cache;
            if (array[6703] == null)
            {
                // Slot 6703: 139956 plus 6 gives 139962, used second by CachedText6704.
                return LazyStringTable.DecodeString(6703, 139956, 6);
            }
            return array[6703];
        }

        public static string CachedText6704()
        {
            string[] array = LazyStringTable.cache;
            if (array[6704] == null)
            {
                // Slot 6704: 139962 plus 8 gives 139970, the second argument of CachedText6705.
                return LazyStringTable.DecodeString(6704, 139962, 8);
            }
            return array[6704];
        }

        public static string CachedText6705()
        {
            string[] array = LazyStringTable.cache;
            if (array[6705] == null)
            {
                // Slot 6705: 139970 plus 4 gives 139974, which the following call passes second.
                return LazyStringTable.DecodeString(6705, 139970, 4);
            }
            return array[6705];
        }

        public static string CachedText6706()
        {
            string[] array = LazyStringTable.cache;
            if (array[6706] == null)
            {
                // Slot 6706: 139974 plus 6 gives 139980, the second argument in CachedText6707.
                return LazyStringTable.DecodeString(6706, 139974, 6);
            }
            return array[6706];
        }

        public static string CachedText6707()
        {
            string[] array = LazyStringTable.cache;
            if (array[6707] == null)
            {
                // Slot 6707: 139980 plus 5 gives 139985, matching CachedText6708's second
                // argument.
                return LazyStringTable.DecodeString(6707, 139980, 5);
            }
            return array[6707];
        }

        public static string CachedText6708()
        {
            string[] array = LazyStringTable.cache;
            if (array[6708] == null)
            {
                // Slot 6708: 139985 plus 5 gives 139990, passed second by CachedText6709.
                return LazyStringTable.DecodeString(6708, 139985, 5);
            }
            return array[6708];
        }

        public static string CachedText6709()
        {
            string[] array = LazyStringTable.cache;
            if (array[6709] == null)
            {
                // Slot 6709: 139990 plus 7 gives 139997, the second argument of the next method.
                return LazyStringTable.DecodeString(6709, 139990, 7);
            }
            return array[6709];
        }

        public static string CachedText6710()
        {
            string[] array = LazyStringTable.cache;
            if (array[6710] == null)
            {
                // Slot 6710: 139997 plus 6 gives 140003, which CachedText6711 uses second.
                return LazyStringTable.DecodeString(6710, 139997, 6);
            }
            return array[6710];
        }

        public static string CachedText6711()
        {
            string[] array = LazyStringTable.cache;
            if (array[6711] == null)
            {
                // Slot 6711: 140003 plus 9 gives 140012, the second argument of CachedText6712.
                return LazyStringTable.DecodeString(6711, 140003, 9);
            }
            return array[6711];
        }

        public static string CachedText6712()
        {
            string[] array = LazyStringTable.cache;
            if (array[6712] == null)
            {
                // Slot 6712: 140012 plus 5 gives 140017, matching the next call's second argument.
                return LazyStringTable.DecodeString(6712, 140012, 5);
            }
            return array[6712];
        }

        public static string CachedText6713()
        {
            string[] array = LazyStringTable.cache;
            if (array[6713] == null)
            {
                // Slot 6713: 140017 plus 6 gives 140023, passed second by CachedText6714.
                return LazyStringTable.DecodeString(6713, 140017, 6);
            }
            return array[6713];
        }

        public static string CachedText6714()
        {
            string[] array = LazyStringTable.cache;
            if (array[6714] == null)
            {
                // Slot 6714: 140023 plus 20 gives 140043, the second argument in CachedText6715.
                return LazyStringTable.DecodeString(6714, 140023, 20);
            }
            return array[6714];
        }

        public static string CachedText6715()
        {
            string[] array = LazyStringTable.cache;
            if (array[6715] == null)
            {
                // Slot 6715: 140043 plus 7 gives 140050, which the following method passes second.
                return LazyStringTable.DecodeString(6715, 140043, 7);
            }
            return array[6715];
        }

        public static string CachedText6716()
        {
            string[] array = LazyStringTable.cache;
            if (array[6716] == null)
            {
                // Slot 6716: 140050 plus 5 gives 140055, the second argument of CachedText6717.
                return LazyStringTable.DecodeString(6716, 140050, 5);
            }
            return array[6716];
        }

        public static string CachedText6717()
        {
            string[] array = LazyStringTable.cache;
            if (array[6717] == null)
            {
                // Slot 6717: 140055 plus 4 gives 140059, matching CachedText6718's second
                // argument.
                return LazyStringTable.DecodeString(6717, 140055, 4);
            }
            return array[6717];
        }

        public static string CachedText6718()
        {
            string[] array = LazyStringTable.cache;
            if (array[6718] == null)
            {
                // Slot 6718: 140059 plus 6 gives 140065, passed second by CachedText6719.
                return LazyStringTable.DecodeString(6718, 140059, 6);
            }
            return array[6718];
        }

        public static string CachedText6719()
        {
            string[] array = LazyStringTable.cache;
            if (array[6719] == null)
            {
                // Slot 6719: 140065 plus 5 gives 140070, the second argument of the next call.
                return LazyStringTable.DecodeString(6719, 140065, 5);
            }
            return array[6719];
        }

        public static string CachedText6720()
        {
            string[] array = LazyStringTable.cache;
            if (array[6720] == null)
            {
                // Slot 6720: 140070 plus 4 gives 140074, which CachedText6721 passes second.
                return LazyStringTable.DecodeString(6720, 140070, 4);
            }
            return array[6720];
        }

        public static string CachedText6721()
        {
            string[] array = LazyStringTable.cache;
            if (array[6721] == null)
            {
                // Slot 6721: 140074 plus 4 gives 140078, the second argument in CachedText6722.
                return LazyStringTable.DecodeString(6721, 140074, 4);
            }
            return array[6721];
        }

        public static string CachedText6722()
        {
            string[] array = LazyStringTable.cache;
            if (array[6722] == null)
            {
                // Slot 6722: 140078 plus 9 gives 140087, matching the next method's second
                // argument.
                return LazyStringTable.DecodeString(6722, 140078, 9);
            }
            return array[6722];
        }

        public static string CachedText6723()
        {
            string[] array = LazyStringTable.cache;
            if (array[6723] == null)
            {
                // Slot 6723: 140087 plus 7 gives 140094, used second by CachedText6724.
                return LazyStringTable.DecodeString(6723, 140087, 7);
            }
            return array[6723];
        }

        public static string CachedText6724()
        {
            string[] array = LazyStringTable.cache;
            if (array[6724] == null)
            {
                // Slot 6724: 140094 plus 4 gives 140098. This starts three calls in a row, through
                // slot 6726, that each pass 4 as the third argument.
                return LazyStringTable.DecodeString(6724, 140094, 4);
            }
            return array[6724];
        }

        public static string CachedText6725()
        {
            string[] array = LazyStringTable.cache;
            if (array[6725] == null)
            {
                // Slot 6725: 140098 plus 4 gives 140102, which the following call passes second.
                return LazyStringTable.DecodeString(6725, 140098, 4);
            }
            return array[6725];
        }

        public static string CachedText6726()
        {
            string[] array = LazyStringTable.cache;
            if (array[6726] == null)
            {
                // Slot 6726: 140102 plus 4 gives 140106, the second argument in CachedText6727.
                return LazyStringTable.DecodeString(6726, 140102, 4);
            }
            return array[6726];
        }

        public static string CachedText6727()
        {
            string[] array = LazyStringTable.cache;
            if (array[6727] == null)
            {
                // Slot 6727: 140106 plus 2 gives 140108, matching CachedText6728's second
                // argument. Its third argument, 2, ties with slot 6497 for the smallest here.
                return LazyStringTable.DecodeString(6727, 140106, 2);
            }
            return array[6727];
        }

        public static string CachedText6728()
        {
            string[] array = LazyStringTable.cache;
            if (array[6728] == null)
            {
                // Slot 6728: 140108 plus 3 gives 140111, passed second by CachedText6729.
                return LazyStringTable.DecodeString(6728, 140108, 3);
            }
            return array[6728];
        }

        public static string CachedText6729()
        {
            string[] array = LazyStringTable.cache;
            if (array[6729] == null)
            {
                // Slot 6729: 140111 plus 3 gives 140114, the second argument of the next method.
                return LazyStringTable.DecodeString(6729, 140111, 3);
            }
            return array[6729];
        }

        public static string CachedText6730()
        {
            string[] array = LazyStringTable.cache;
            if (array[6730] == null)
            {
                // Slot 6730: 140114 plus 16 gives 140130, which CachedText6731 uses second.
                return LazyStringTable.DecodeString(6730, 140114, 16);
            }
            return array[6730];
        }

        public static string CachedText6731()
        {
            string[] array = LazyStringTable.cache;
            if (array[6731] == null)
            {
                // Slot 6731: 140130 plus 7 gives 140137, the second argument of CachedText6732.
                return LazyStringTable.DecodeString(6731, 140130, 7);
            }
            return array[6731];
        }

        public static string CachedText6732()
        {
            string[] array = LazyStringTable.cache;
            if (array[6732] == null)
            {
                // Slot 6732: 140137 plus 16 gives 140153, matching the next call's second
                // argument.
                return LazyStringTable.DecodeString(6732, 140137, 16);
            }
            return array[6732];
        }

        public static string CachedText6733()
        {
            string[] array = LazyStringTable.cache;
            if (array[6733] == null)
            {
                // Slot 6733: 140153 plus 10 gives 140163, passed second by CachedText6734.
                return LazyStringTable.DecodeString(6733, 140153, 10);
            }
            return array[6733];
        }

        public static string CachedText6734()
        {
            string[] array = LazyStringTable.cache;
            if (array[6734] == null)
            {
                // Slot 6734: 140163 plus 3 gives 140166, the second argument in CachedText6735.
                return LazyStringTable.DecodeString(6734, 140163, 3);
            }
            return array[6734];
        }

        public static string CachedText6735()
        {
            string[] array = LazyStringTable.cache;
            if (array[6735] == null)
            {
                // Slot 6735: 140166 plus 5 gives 140171, which the following method passes second.
                return LazyStringTable.DecodeString(6735, 140166, 5);
            }
            return array[6735];
        }

        public static string CachedText6736()
        {
            string[] array = LazyStringTable.cache;
            if (array[6736] == null)
            {
                // Slot 6736: 140171 plus 5 gives 140176, the second argument of CachedText6737.
                return LazyStringTable.DecodeString(6736, 140171, 5);
            }
            return array[6736];
        }

        public static string CachedText6737()
        {
            string[] array = LazyStringTable.cache;
            if (array[6737] == null)
            {
                // Slot 6737: 140176 plus 7 gives 140183, matching CachedText6738's second
                // argument.
                return LazyStringTable.DecodeString(6737, 140176, 7);
            }
            return array[6737];
        }

        public static string CachedText6738()
        {
            string[] array = LazyStringTable.cache;
            if (array[6738] == null)
            {
                // Slot 6738: 140183 plus 5 gives 140188, passed second by CachedText6739, the last
                // method in this range.
                return LazyStringTable.DecodeString(6738, 140183, 5);
            }
            return array[6738];
        }

        /// <summary>
        /// CachedText6739 uses the highest slot index in these methods, so the cache array must
        /// hold at least 6740 entries for this read to succeed.
        /// </summary>
        public static string CachedText6739()
        {
            string[] array = LazyStringTable.cache;
            if (array[6739] == null)
            {
                // Slot 6739: 140188 plus 5 gives 140193, where the chain ends within these
                // methods. The third arguments from slot 6330 through here sum to 9456, which is
                // 140193 minus 130737.
                return LazyStringTable.DecodeString(6739, 140188, 5);
            }
            // As in every method above, this returns the stored reference unchanged, and a
            // non-null slot never reaches DecodeString.
            return array[6739];
        }
    }
}
