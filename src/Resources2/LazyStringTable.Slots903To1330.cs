/*
 * Holds 428 public static accessors, one for each slot from 903 to 1330. Each accessor returns the
 * string in the shared cache at its slot, or the result of bll when that entry is null. The slot
 * number is the same in the method name, the cache index and bll's first argument. In every call,
 * the second argument equals the previous call's second plus third, so the pairs form one gapless
 * run from 16074 up to 23634, a span of 7560. Keeping that run gapless means that any change to a
 * third argument shifts every later second argument.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
namespace Resources2 {
    internal partial class LazyStringTable {
        /// <summary>
        /// Every accessor below repeats this shape and changes only the slot and the two trailing
        /// integers. Assigning the local inside the condition reads the cache once per call, rather
        /// than once to test it and again to return it.
        /// </summary>
        public static String GetCachedString903() {
            String str;
            // A null entry falls through to bll. Any non-null entry, an empty string included, is
            // returned as it is. Nothing here writes to the cache, so while the entry stays null
            // every call goes through bll again.
            if ((str = cache[903]) != null) {
                return str;
            }
            // Slot 903 opens the run: 16074 plus 18 gives 16092, which slot 904 takes as its
            // second argument.
            return bll(903, 16074, 18);
        }

        public static String GetCachedString904() {
            String str;
            if ((str = cache[904]) != null) {
                return str;
            }
            // 16092 plus 50 gives 16142, slot 905's second argument. 50 is the largest third
            // argument in these calls, and it recurs at slots 954, 958, 964, 997, 1119, 1120,
            // 1173, 1186, 1187, 1253 and 1315.
            return bll(904, 16092, 50);
        }

        public static String GetCachedString905() {
            String str;
            if ((str = cache[905]) != null) {
                return str;
            }
            // 16142 plus 9 gives 16151, slot 906's second argument.
            return bll(905, 16142, 9);
        }

        public static String GetCachedString906() {
            String str;
            if ((str = cache[906]) != null) {
                return str;
            }
            // 16151 plus 14 gives 16165, slot 907's second argument.
            return bll(906, 16151, 14);
        }

        public static String GetCachedString907() {
            String str;
            if ((str = cache[907]) != null) {
                return str;
            }
            // 16165 plus 30 gives 16195, slot 908's second argument.
            return bll(907, 16165, 30);
        }

        public static String GetCachedString908() {
            String str;
            if ((str = cache[908]) != null) {
                return str;
            }
            // 16195 plus 28 gives 16223, slot 909's second argument.
            return bll(908, 16195, 28);
        }

        public static String GetCachedString909() {
            String str;
            if ((str = cache[909]) != null) {
                return str;
            }
            // 16223 plus 23 gives 16246, slot 910's second argument.
            return bll(909, 16223, 23);
        }

        public static String GetCachedString910() {
            String str;
            if ((str = cache[910]) != null) {
                return str;
            }
            // 16246 plus 13 gives 16259, slot 911's second argument.
            return bll(910, 16246, 13);
        }

        public static String GetCachedString911() {
            String str;
            if ((str = cache[911]) != null) {
                return str;
            }
            // 16259 plus 15 gives 16274, slot 912's second argument.
            return bll(911, 16259, 15);
        }

        public static String GetCachedString912() {
            String str;
            if ((str = cache[912]) != null) {
                return str;
            }
            // 16274 plus 13 gives 16287, slot 913's second argument.
            return bll(912, 16274, 13);
        }

        public static String GetCachedString913() {
            String str;
            if ((str = cache[913]) != null) {
                return str;
            }
            // 16287 plus 27 gives 16314, slot 914's second argument.
            return bll(913, 16287, 27);
        }

        public static String GetCachedString914() {
            String str;
            if ((str = cache[914]) != null) {
                return str;
            }
            // 16314 plus 11 gives 16325, slot 915's second argument.
            return bll(914, 16314, 11);
        }

        public static String GetCachedString915() {
            String str;
            if ((str = cache[915]) != null) {
                return str;
            }
            // 16325 plus 12 gives 16337, slot 916's second argument.
            return bll(915, 16325, 12);
        }

        public static String GetCachedString916() {
            String str;
            if ((str = cache[916]) != null) {
                return str;
            }
            // 16337 plus 7 gives 16344, slot 917's second argument.
            return bll(916, 16337, 7);
        }

        public static String GetCachedString917() {
            String str;
            if ((str = cache[917]) != null) {
                return str;
            }
            // 16344 plus 8 gives 16352, slot 918's second argument.
            return bll(917, 16344, 8);
        }

        public static String GetCachedString918() {
            String str;
            if ((str = cache[918]) != null) {
                return str;
            }
            // 16352 plus 28 gives 16380, slot 919's second argument.
            return bll(918, 16352, 28);
        }

        public static String GetCachedString919() {
            String str;
            if ((str = cache[919]) != null) {
                return str;
            }
            // 16380 plus 22 gives 16402, slot 920's second argument.
            return bll(919, 16380, 22);
        }

        public static String GetCachedString920() {
            String str;
            if ((str = cache[920]) != null) {
                return str;
            }
            // 16402 plus 16 gives 16418, slot 921's second argument.
            return bll(920, 16402, 16);
        }

        public static String GetCachedString921() {
            String str;
            if ((str = cache[921]) != null) {
                return str;
            }
            // 16418 plus 5 gives 16423, slot 922's second argument.
            return bll(921, 16418, 5);
        }

        public static String GetCachedString922() {
            String str;
            if ((str = cache[922]) != null) {
                return str;
            }
            // 16423 plus 15 gives 16438, slot 923's second argument.
            return bll(922, 16423, 15);
        }

        public static String GetCachedString923() {
            String str;
            if ((str = cache[923]) != null) {
                return str;
            }
            // 16438 plus 10 gives 16448, slot 924's second argument.
            return bll(923, 16438, 10);
        }

        public static String GetCachedString924() {
            String str;
            if ((str = cache[924]) != null) {
                return str;
            }
            // 16448 plus 27 gives 16475, slot 925's second argument.
            return bll(924, 16448, 27);
        }

        public static String GetCachedString925() {
            String str;
            if ((str = cache[925]) != null) {
                return str;
            }
            // 16475 plus 14 gives 16489, slot 926's second argument.
            return bll(925, 16475, 14);
        }

        public static String GetCachedString926() {
            String str;
            if ((str = cache[926]) != null) {
                return str;
            }
            // 16489 plus 31 gives 16520, slot 927's second argument.
            return bll(926, 16489, 31);
        }

        public static String GetCachedString927() {
            String str;
            if ((str = cache[927]) != null) {
                return str;
            }
            // 16520 plus 18 gives 16538, slot 928's second argument.
            return bll(927, 16520, 18);
        }

        public static String GetCachedString928() {
            String str;
            if ((str = cache[928]) != null) {
                return str;
            }
            // 16538 plus 22 gives 16560, slot 929's second argument.
            return bll(928, 16538, 22);
        }

        public static String GetCachedString929() {
            String str;
            if ((str = cache[929]) != null) {
                return str;
            }
            // 16560 plus 12 gives 16572, slot 930's second argument.
            return bll(929, 16560, 12);
        }

        public static String GetCachedString930() {
            String str;
            if ((str = cache[930]) != null) {
                return str;
            }
            // 16572 plus 33 gives 16605, slot 931's second argument.
            return bll(930, 16572, 33);
        }

        public static String GetCachedString931() {
            String str;
            if ((str = cache[931]) != null) {
                return str;
            }
            // 16605 plus 12 gives 16617, slot 932's second argument.
            return bll(931, 16605, 12);
        }

        public static String GetCachedString932() {
            String str;
            if ((str = cache[932]) != null) {
                return str;
            }
            // 16617 plus 21 gives 16638, slot 933's second argument.
            return bll(932, 16617, 21);
        }

        public static String GetCachedString933() {
            String str;
            if ((str = cache[933]) != null) {
                return str;
            }
            // 16638 plus 13 gives 16651, slot 934's second argument.
            return bll(933, 16638, 13);
        }

        public static String GetCachedString934() {
            String str;
            if ((str = cache[934]) != null) {
                return str;
            }
            // 16651 plus 15 gives 16666, slot 935's second argument.
            return bll(934, 16651, 15);
        }

        public static String GetCachedString935() {
            String str;
            if ((str = cache[935]) != null) {
                return str;
            }
            // 16666 plus 43 gives 16709, slot 936's second argument.
            return bll(935, 16666, 43);
        }

        public static String GetCachedString936() {
            String str;
            if ((str = cache[936]) != null) {
                return str;
            }
            // 16709 plus 23 gives 16732, slot 937's second argument.
            return bll(936, 16709, 23);
        }

        public static String GetCachedString937() {
            String str;
            if ((str = cache[937]) != null) {
                return str;
            }
            // 16732 plus 11 gives 16743, slot 938's second argument.
            return bll(937, 16732, 11);
        }

        public static String GetCachedString938() {
            String str;
            if ((str = cache[938]) != null) {
                return str;
            }
            // 16743 plus 5 gives 16748, slot 939's second argument.
            return bll(938, 16743, 5);
        }

        public static String GetCachedString939() {
            String str;
            if ((str = cache[939]) != null) {
                return str;
            }
            // 16748 plus 10 gives 16758, slot 940's second argument.
            return bll(939, 16748, 10);
        }

        public static String GetCachedString940() {
            String str;
            if ((str = cache[940]) != null) {
                return str;
            }
            // 16758 plus 12 gives 16770, slot 941's second argument.
            return bll(940, 16758, 12);
        }

        public static String GetCachedString941() {
            String str;
            if ((str = cache[941]) != null) {
                return str;
            }
            // 16770 plus 13 gives 16783, slot 942's second argument.
            return bll(941, 16770, 13);
        }

        public static String GetCachedString942() {
            String str;
            if ((str = cache[942]) != null) {
                return str;
            }
            // 16783 plus 15 gives 16798, slot 943's second argument.
            return bll(942, 16783, 15);
        }

        public static String GetCachedString943() {
            String str;
            if ((str = cache[943]) != null) {
                return str;
            }
            // 16798 plus 13 gives 16811, slot 944's second argument.
            return bll(943, 16798, 13);
        }

        public static String GetCachedString944() {
            String str;
            if ((str = cache[944]) != null) {
                return str;
            }
            // 16811 plus 14 gives 16825, slot 945's second argument.
            return bll(944, 16811, 14);
        }

        public static String GetCachedString945() {
            String str;
            if ((str = cache[945]) != null) {
                return str;
            }
            // 16825 plus 20 gives 16845, slot 946's second argument.
            return bll(945, 16825, 20);
        }

        public static String GetCachedString946() {
            String str;
            if ((str = cache[946]) != null) {
                return str;
            }
            // 16845 plus 21 gives 16866, slot 947's second argument.
            return bll(946, 16845, 21);
        }

        public static String GetCachedString947() {
            String str;
            if ((str = cache[947]) != null) {
                return str;
            }
            // 16866 plus 23 gives 16889, slot 948's second argument.
            return bll(947, 16866, 23);
        }

        public static String GetCachedString948() {
            String str;
            if ((str = cache[948]) != null) {
                return str;
            }
            // 16889 plus 5 gives 16894, slot 949's second argument.
            return bll(948, 16889, 5);
        }

        public static String GetCachedString949() {
            String str;
            if ((str = cache[949]) != null) {
                return str;
            }
            // 16894 plus 10 gives 16904, slot 950's second argument.
            return bll(949, 16894, 10);
        }

        public static String GetCachedString950() {
            String str;
            if ((str = cache[950]) != null) {
                return str;
            }
            // 16904 plus 15 gives 16919, slot 951's second argument.
            return bll(950, 16904, 15);
        }

        public static String GetCachedString951() {
            String str;
            if ((str = cache[951]) != null) {
                return str;
            }
            // 16919 plus 4 gives 16923, slot 952's second argument.
            return bll(951, 16919, 4);
        }

        public static String GetCachedString952() {
            String str;
            if ((str = cache[952]) != null) {
                return str;
            }
            // 16923 plus 16 gives 16939, slot 953's second argument.
            return bll(952, 16923, 16);
        }

        public static String GetCachedString953() {
            String str;
            if ((str = cache[953]) != null) {
                return str;
            }
            // 16939 plus 4 gives 16943, slot 954's second argument.
            return bll(953, 16939, 4);
        }

        public static String GetCachedString954() {
            String str;
            if ((str = cache[954]) != null) {
                return str;
            }
            // 16943 plus 50 gives 16993, slot 955's second argument. This starts a run of large
            // third arguments that lasts through slot 974.
            return bll(954, 16943, 50);
        }

        public static String GetCachedString955() {
            String str;
            if ((str = cache[955]) != null) {
                return str;
            }
            // 16993 plus 44 gives 17037, slot 956's second argument.
            return bll(955, 16993, 44);
        }

        public static String GetCachedString956() {
            String str;
            if ((str = cache[956]) != null) {
                return str;
            }
            // 17037 plus 45 gives 17082, slot 957's second argument.
            return bll(956, 17037, 45);
        }

        public static String GetCachedString957() {
            String str;
            if ((str = cache[957]) != null) {
                return str;
            }
            // 17082 plus 42 gives 17124, slot 958's second argument.
            return bll(957, 17082, 42);
        }

        public static String GetCachedString958() {
            String str;
            if ((str = cache[958]) != null) {
                return str;
            }
            // 17124 plus 50 gives 17174, slot 959's second argument.
            return bll(958, 17124, 50);
        }

        public static String GetCachedString959() {
            String str;
            if ((str = cache[959]) != null) {
                return str;
            }
            // 17174 plus 39 gives 17213, slot 960's second argument.
            return bll(959, 17174, 39);
        }

        public static String GetCachedString960() {
            String str;
            if ((str = cache[960]) != null) {
                return str;
            }
            // 17213 plus 42 gives 17255, slot 961's second argument.
            return bll(960, 17213, 42);
        }

        public static String GetCachedString961() {
            String str;
            if ((str = cache[961]) != null) {
                return str;
            }
            // 17255 plus 34 gives 17289, slot 962's second argument.
            return bll(961, 17255, 34);
        }

        public static String GetCachedString962() {
            String str;
            if ((str = cache[962]) != null) {
                return str;
            }
            // 17289 plus 42 gives 17331, slot 963's second argument.
            return bll(962, 17289, 42);
        }

        public static String GetCachedString963() {
            String str;
            if ((str = cache[963]) != null) {
                return str;
            }
            // 17331 plus 40 gives 17371, slot 964's second argument.
            return bll(963, 17331, 40);
        }

        public static String GetCachedString964() {
            String str;
            if ((str = cache[964]) != null) {
                return str;
            }
            // 17371 plus 50 gives 17421, slot 965's second argument.
            return bll(964, 17371, 50);
        }

        public static String GetCachedString965() {
            String str;
            if ((str = cache[965]) != null) {
                return str;
            }
            // 17421 plus 37 gives 17458, slot 966's second argument.
            return bll(965, 17421, 37);
        }

        public static String GetCachedString966() {
            String str;
            if ((str = cache[966]) != null) {
                return str;
            }
            // 17458 plus 30 gives 17488, slot 967's second argument.
            return bll(966, 17458, 30);
        }

        public static String GetCachedString967() {
            String str;
            if ((str = cache[967]) != null) {
                return str;
            }
            // 17488 plus 36 gives 17524, slot 968's second argument.
            return bll(967, 17488, 36);
        }

        public static String GetCachedString968() {
            String str;
            if ((str = cache[968]) != null) {
                return str;
            }
            // 17524 plus 49 gives 17573, slot 969's second argument.
            return bll(968, 17524, 49);
        }

        public static String GetCachedString969() {
            String str;
            if ((str = cache[969]) != null) {
                return str;
            }
            // 17573 plus 26 gives 17599, slot 970's second argument.
            return bll(969, 17573, 26);
        }

        public static String GetCachedString970() {
            String str;
            if ((str = cache[970]) != null) {
                return str;
            }
            // 17599 plus 30 gives 17629, slot 971's second argument.
            return bll(970, 17599, 30);
        }

        public static String GetCachedString971() {
            String str;
            if ((str = cache[971]) != null) {
                return str;
            }
            // 17629 plus 30 gives 17659, slot 972's second argument.
            return bll(971, 17629, 30);
        }

        public static String GetCachedString972() {
            String str;
            if ((str = cache[972]) != null) {
                return str;
            }
            // 17659 plus 32 gives 17691, slot 973's second argument.
            return bll(972, 17659, 32);
        }

        public static String GetCachedString973() {
            String str;
            if ((str = cache[973]) != null) {
                return str;
            }
            // 17691 plus 30 gives 17721, slot 974's second argument.
            return bll(973, 17691, 30);
        }

        public static String GetCachedString974() {
            String str;
            if ((str = cache[974]) != null) {
                return str;
            }
            // 17721 plus 37 gives 17758, slot 975's second argument.
            return bll(974, 17721, 37);
        }

        public static String GetCachedString975() {
            String str;
            if ((str = cache[975]) != null) {
                return str;
            }
            // 17758 plus 15 gives 17773, slot 976's second argument.
            return bll(975, 17758, 15);
        }

        public static String GetCachedString976() {
            String str;
            if ((str = cache[976]) != null) {
                return str;
            }
            // 17773 plus 8 gives 17781, slot 977's second argument.
            return bll(976, 17773, 8);
        }

        public static String GetCachedString977() {
            String str;
            if ((str = cache[977]) != null) {
                return str;
            }
            // 17781 plus 18 gives 17799, slot 978's second argument.
            return bll(977, 17781, 18);
        }

        public static String GetCachedString978() {
            String str;
            if ((str = cache[978]) != null) {
                return str;
            }
            // 17799 plus 18 gives 17817, slot 979's second argument.
            return bll(978, 17799, 18);
        }

        public static String GetCachedString979() {
            String str;
            if ((str = cache[979]) != null) {
                return str;
            }
            // 17817 plus 6 gives 17823, slot 980's second argument.
            return bll(979, 17817, 6);
        }

        public static String GetCachedString980() {
            String str;
            if ((str = cache[980]) != null) {
                return str;
            }
            // 17823 plus 15 gives 17838, slot 981's second argument.
            return bll(980, 17823, 15);
        }

        public static String GetCachedString981() {
            String str;
            if ((str = cache[981]) != null) {
                return str;
            }
            // 17838 plus 14 gives 17852, slot 982's second argument.
            return bll(981, 17838, 14);
        }

        public static String GetCachedString982() {
            String str;
            if ((str = cache[982]) != null) {
                return str;
            }
            // 17852 plus 13 gives 17865, slot 983's second argument.
            return bll(982, 17852, 13);
        }

        public static String GetCachedString983() {
            String str;
            if ((str = cache[983]) != null) {
                return str;
            }
            // 17865 plus 17 gives 17882, slot 984's second argument.
            return bll(983, 17865, 17);
        }

        public static String GetCachedString984() {
            String str;
            if ((str = cache[984]) != null) {
                return str;
            }
            // 17882 plus 17 gives 17899, slot 985's second argument.
            return bll(984, 17882, 17);
        }

        public static String GetCachedString985() {
            String str;
            if ((str = cache[985]) != null) {
                return str;
            }
            // 17899 plus 18 gives 17917, slot 986's second argument.
            return bll(985, 17899, 18);
        }

        public static String GetCachedString986() {
            String str;
            if ((str = cache[986]) != null) {
                return str;
            }
            // 17917 plus 14 gives 17931, slot 987's second argument.
            return bll(986, 17917, 14);
        }

        public static String GetCachedString987() {
            String str;
            if ((str = cache[987]) != null) {
                return str;
            }
            // 17931 plus 5 gives 17936, slot 988's second argument.
            return bll(987, 17931, 5);
        }

        public static String GetCachedString988() {
            String str;
            if ((str = cache[988]) != null) {
                return str;
            }
            // 17936 plus 12 gives 17948, slot 989's second argument.
            return bll(988, 17936, 12);
        }

        public static String GetCachedString989() {
            String str;
            if ((str = cache[989]) != null) {
                return str;
            }
            // 17948 plus 33 gives 17981, slot 990's second argument.
            return bll(989, 17948, 33);
        }

        public static String GetCachedString990() {
            String str;
            if ((str = cache[990]) != null) {
                return str;
            }
            // 17981 plus 36 gives 18017, slot 991's second argument.
            return bll(990, 17981, 36);
        }

        public static String GetCachedString991() {
            String str;
            if ((str = cache[991]) != null) {
                return str;
            }
            // 18017 plus 15 gives 18032, slot 992's second argument.
            return bll(991, 18017, 15);
        }

        public static String GetCachedString992() {
            String str;
            if ((str = cache[992]) != null) {
                return str;
            }
            // 18032 plus 25 gives 18057, slot 993's second argument.
            return bll(992, 18032, 25);
        }

        public static String GetCachedString993() {
            String str;
            if ((str = cache[993]) != null) {
                return str;
            }
            // 18057 plus 13 gives 18070, slot 994's second argument.
            return bll(993, 18057, 13);
        }

        public static String GetCachedString994() {
            String str;
            if ((str = cache[994]) != null) {
                return str;
            }
            // 18070 plus 14 gives 18084, slot 995's second argument.
            return bll(994, 18070, 14);
        }

        public static String GetCachedString995() {
            String str;
            if ((str = cache[995]) != null) {
                return str;
            }
            // 18084 plus 28 gives 18112, slot 996's second argument.
            return bll(995, 18084, 28);
        }

        public static String GetCachedString996() {
            String str;
            if ((str = cache[996]) != null) {
                return str;
            }
            // 18112 plus 13 gives 18125, slot 997's second argument.
            return bll(996, 18112, 13);
        }

        public static String GetCachedString997() {
            String str;
            if ((str = cache[997]) != null) {
                return str;
            }
            // 18125 plus 50 gives 18175, slot 998's second argument.
            return bll(997, 18125, 50);
        }

        public static String GetCachedString998() {
            String str;
            if ((str = cache[998]) != null) {
                return str;
            }
            // 18175 plus 16 gives 18191, slot 999's second argument.
            return bll(998, 18175, 16);
        }

        public static String GetCachedString999() {
            String str;
            if ((str = cache[999]) != null) {
                return str;
            }
            // 18191 plus 13 gives 18204, slot 1000's second argument.
            return bll(999, 18191, 13);
        }

        public static String GetCachedString1000() {
            String str;
            if ((str = cache[1000]) != null) {
                return str;
            }
            // 18204 plus 15 gives 18219, slot 1001's second argument.
            return bll(1000, 18204, 15);
        }

        public static String GetCachedString1001() {
            String str;
            if ((str = cache[1001]) != null) {
                return str;
            }
            // 18219 plus 7 gives 18226, slot 1002's second argument.
            return bll(1001, 18219, 7);
        }

        public static String GetCachedString1002() {
            String str;
            if ((str = cache[1002]) != null) {
                return str;
            }
            // 18226 plus 8 gives 18234, slot 1003's second argument.
            return bll(1002, 18226, 8);
        }

        public static String GetCachedString1003() {
            String str;
            if ((str = cache[1003]) != null) {
                return str;
            }
            // 18234 plus 10 gives 18244, slot 1004's second argument.
            return bll(1003, 18234, 10);
        }

        public static String GetCachedString1004() {
            String str;
            if ((str = cache[1004]) != null) {
                return str;
            }
            // 18244 plus 11 gives 18255, slot 1005's second argument.
            return bll(1004, 18244, 11);
        }

        public static String GetCachedString1005() {
            String str;
            if ((str = cache[1005]) != null) {
                return str;
            }
            // 18255 plus 33 gives 18288, slot 1006's second argument.
            return bll(1005, 18255, 33);
        }

        public static String GetCachedString1006() {
            String str;
            if ((str = cache[1006]) != null) {
                return str;
            }
            // 18288 plus 13 gives 18301, slot 1007's second argument.
            return bll(1006, 18288, 13);
        }

        public static String GetCachedString1007() {
            String str;
            if ((str = cache[1007]) != null) {
                return str;
            }
            // 18301 plus 5 gives 18306, slot 1008's second argument.
            return bll(1007, 18301, 5);
        }

        public static String GetCachedString1008() {
            String str;
            if ((str = cache[1008]) != null) {
                return str;
            }
            // 18306 plus 6 gives 18312, slot 1009's second argument.
            return bll(1008, 18306, 6);
        }

        public static String GetCachedString1009() {
            String str;
            if ((str = cache[1009]) != null) {
                return str;
            }
            // 18312 plus 44 gives 18356, slot 1010's second argument.
            return bll(1009, 18312, 44);
        }

        public static String GetCachedString1010() {
            String str;
            if ((str = cache[1010]) != null) {
                return str;
            }
            // 18356 plus 22 gives 18378, slot 1011's second argument.
            return bll(1010, 18356, 22);
        }

        public static String GetCachedString1011() {
            String str;
            if ((str = cache[1011]) != null) {
                return str;
            }
            // 18378 plus 9 gives 18387, slot 1012's second argument.
            return bll(1011, 18378, 9);
        }

        public static String GetCachedString1012() {
            String str;
            if ((str = cache[1012]) != null) {
                return str;
            }
            // 18387 plus 15 gives 18402, slot 1013's second argument.
            return bll(1012, 18387, 15);
        }

        public static String GetCachedString1013() {
            String str;
            if ((str = cache[1013]) != null) {
                return str;
            }
            // 18402 plus 20 gives 18422, slot 1014's second argument.
            return bll(1013, 18402, 20);
        }

        public static String GetCachedString1014() {
            String str;
            if ((str = cache[1014]) != null) {
                return str;
            }
            // 18422 plus 12 gives 18434, slot 1015's second argument.
            return bll(1014, 18422, 12);
        }

        public static String GetCachedString1015() {
            String str;
            if ((str = cache[1015]) != null) {
                return str;
            }
            // 18434 plus 21 gives 18455, slot 1016's second argument.
            return bll(1015, 18434, 21);
        }

        public static String GetCachedString1016() {
            String str;
            if ((str = cache[1016]) != null) {
                return str;
            }
            // 18455 plus 11 gives 18466, slot 1017's second argument.
            return bll(1016, 18455, 11);
        }

        public static String GetCachedString1017() {
            String str;
            if ((str = cache[1017]) != null) {
                return str;
            }
            // 18466 plus 12 gives 18478, slot 1018's second argument. Slots 1017 to 1019 all pass
            // 12, so their second arguments step by 12.
            return bll(1017, 18466, 12);
        }

        public static String GetCachedString1018() {
            String str;
            if ((str = cache[1018]) != null) {
                return str;
            }
            // 18478 plus 12 gives 18490, slot 1019's second argument.
            return bll(1018, 18478, 12);
        }

        public static String GetCachedString1019() {
            String str;
            if ((str = cache[1019]) != null) {
                return str;
            }
            // 18490 plus 12 gives 18502, slot 1020's second argument.
            return bll(1019, 18490, 12);
        }

        public static String GetCachedString1020() {
            String str;
            if ((str = cache[1020]) != null) {
                return str;
            }
            // 18502 plus 5 gives 18507, slot 1021's second argument.
            return bll(1020, 18502, 5);
        }

        public static String GetCachedString1021() {
            String str;
            if ((str = cache[1021]) != null) {
                return str;
            }
            // 18507 plus 6 gives 18513, slot 1022's second argument.
            return bll(1021, 18507, 6);
        }

        public static String GetCachedString1022() {
            String str;
            if ((str = cache[1022]) != null) {
                return str;
            }
            // 18513 plus 7 gives 18520, slot 1023's second argument.
            return bll(1022, 18513, 7);
        }

        public static String GetCachedString1023() {
            String str;
            if ((str = cache[1023]) != null) {
                return str;
            }
            // 18520 plus 9 gives 18529, slot 1024's second argument.
            return bll(1023, 18520, 9);
        }

        public static String GetCachedString1024() {
            String str;
            if ((str = cache[1024]) != null) {
                return str;
            }
            // 18529 plus 12 gives 18541, slot 1025's second argument.
            return bll(1024, 18529, 12);
        }

        public static String GetCachedString1025() {
            String str;
            if ((str = cache[1025]) != null) {
                return str;
            }
            // 18541 plus 28 gives 18569, slot 1026's second argument.
            return bll(1025, 18541, 28);
        }

        public static String GetCachedString1026() {
            String str;
            if ((str = cache[1026]) != null) {
                return str;
            }
            // 18569 plus 17 gives 18586, slot 1027's second argument.
            return bll(1026, 18569, 17);
        }

        public static String GetCachedString1027() {
            String str;
            if ((str = cache[1027]) != null) {
                return str;
            }
            // 18586 plus 12 gives 18598, slot 1028's second argument.
            return bll(1027, 18586, 12);
        }

        public static String GetCachedString1028() {
            String str;
            if ((str = cache[1028]) != null) {
                return str;
            }
            // 18598 plus 11 gives 18609, slot 1029's second argument.
            return bll(1028, 18598, 11);
        }

        public static String GetCachedString1029() {
            String str;
            if ((str = cache[1029]) != null) {
                return str;
            }
            // 18609 plus 22 gives 18631, slot 1030's second argument.
            return bll(1029, 18609, 22);
        }

        public static String GetCachedString1030() {
            String str;
            if ((str = cache[1030]) != null) {
                return str;
            }
            // 18631 plus 9 gives 18640, slot 1031's second argument.
            return bll(1030, 18631, 9);
        }

        public static String GetCachedString1031() {
            String str;
            if ((str = cache[1031]) != null) {
                return str;
            }
            // 18640 plus 12 gives 18652, slot 1032's second argument.
            return bll(1031, 18640, 12);
        }

        public static String GetCachedString1032() {
            String str;
            if ((str = cache[1032]) != null) {
                return str;
            }
            // 18652 plus 22 gives 18674, slot 1033's second argument.
            return bll(1032, 18652, 22);
        }

        public static String GetCachedString1033() {
            String str;
            if ((str = cache[1033]) != null) {
                return str;
            }
            // 18674 plus 23 gives 18697, slot 1034's second argument.
            return bll(1033, 18674, 23);
        }

        public static String GetCachedString1034() {
            String str;
            if ((str = cache[1034]) != null) {
                return str;
            }
            // 18697 plus 23 gives 18720, slot 1035's second argument.
            return bll(1034, 18697, 23);
        }

        public static String GetCachedString1035() {
            String str;
            if ((str = cache[1035]) != null) {
                return str;
            }
            // 18720 plus 13 gives 18733, slot 1036's second argument.
            return bll(1035, 18720, 13);
        }

        public static String GetCachedString1036() {
            String str;
            if ((str = cache[1036]) != null) {
                return str;
            }
            // 18733 plus 14 gives 18747, slot 1037's second argument.
            return bll(1036, 18733, 14);
        }

        public static String GetCachedString1037() {
            String str;
            if ((str = cache[1037]) != null) {
                return str;
            }
            // 18747 plus 21 gives 18768, slot 1038's second argument.
            return bll(1037, 18747, 21);
        }

        public static String GetCachedString1038() {
            String str;
            if ((str = cache[1038]) != null) {
                return str;
            }
            // 18768 plus 13 gives 18781, slot 1039's second argument.
            return bll(1038, 18768, 13);
        }

        public static String GetCachedString1039() {
            String str;
            if ((str = cache[1039]) != null) {
                return str;
            }
            // 18781 plus 29 gives 18810, slot 1040's second argument.
            return bll(1039, 18781, 29);
        }

        public static String GetCachedString1040() {
            String str;
            if ((str = cache[1040]) != null) {
                return str;
            }
            // 18810 plus 30 gives 18840, slot 1041's second argument.
            return bll(1040, 18810, 30);
        }

        public static String GetCachedString1041() {
            String str;
            if ((str = cache[1041]) != null) {
                return str;
            }
            // 18840 plus 26 gives 18866, slot 1042's second argument.
            return bll(1041, 18840, 26);
        }

        public static String GetCachedString1042() {
            String str;
            if ((str = cache[1042]) != null) {
                return str;
            }
            // 18866 plus 14 gives 18880, slot 1043's second argument.
            return bll(1042, 18866, 14);
        }

        public static String GetCachedString1043() {
            String str;
            if ((str = cache[1043]) != null) {
                return str;
            }
            // 18880 plus 45 gives 18925, slot 1044's second argument.
            return bll(1043, 18880, 45);
        }

        public static String GetCachedString1044() {
            String str;
            if ((str = cache[1044]) != null) {
                return str;
            }
            // 18925 plus 17 gives 18942, slot 1045's second argument.
            return bll(1044, 18925, 17);
        }

        public static String GetCachedString1045() {
            String str;
            if ((str = cache[1045]) != null) {
                return str;
            }
            // 18942 plus 8 gives 18950, slot 1046's second argument.
            return bll(1045, 18942, 8);
        }

        public static String GetCachedString1046() {
            String str;
            if ((str = cache[1046]) != null) {
                return str;
            }
            // 18950 plus 10 gives 18960, slot 1047's second argument.
            return bll(1046, 18950, 10);
        }

        public static String GetCachedString1047() {
            String str;
            if ((str = cache[1047]) != null) {
                return str;
            }
            // 18960 plus 19 gives 18979, slot 1048's second argument.
            return bll(1047, 18960, 19);
        }

        public static String GetCachedString1048() {
            String str;
            if ((str = cache[1048]) != null) {
                return str;
            }
            // 18979 plus 14 gives 18993, slot 1049's second argument.
            return bll(1048, 18979, 14);
        }

        public static String GetCachedString1049() {
            String str;
            if ((str = cache[1049]) != null) {
                return str;
            }
            // 18993 plus 15 gives 19008, slot 1050's second argument.
            return bll(1049, 18993, 15);
        }

        public static String GetCachedString1050() {
            String str;
            if ((str = cache[1050]) != null) {
                return str;
            }
            // 19008 plus 17 gives 19025, slot 1051's second argument.
            return bll(1050, 19008, 17);
        }

        public static String GetCachedString1051() {
            String str;
            if ((str = cache[1051]) != null) {
                return str;
            }
            // 19025 plus 16 gives 19041, slot 1052's second argument.
            return bll(1051, 19025, 16);
        }

        public static String GetCachedString1052() {
            String str;
            if ((str = cache[1052]) != null) {
                return str;
            }
            // 19041 plus 7 gives 19048, slot 1053's second argument.
            return bll(1052, 19041, 7);
        }

        public static String GetCachedString1053() {
            String str;
            if ((str = cache[1053]) != null) {
                return str;
            }
            // 19048 plus 16 gives 19064, slot 1054's second argument.
            return bll(1053, 19048, 16);
        }

        public static String GetCachedString1054() {
            String str;
            if ((str = cache[1054]) != null) {
                return str;
            }
            // 19064 plus 14 gives 19078, slot 1055's second argument.
            return bll(1054, 19064, 14);
        }

        public static String GetCachedString1055() {
            String str;
            if ((str = cache[1055]) != null) {
                return str;
            }
            // 19078 plus 6 gives 19084, slot 1056's second argument.
            return bll(1055, 19078, 6);
        }

        public static String GetCachedString1056() {
            String str;
            if ((str = cache[1056]) != null) {
                return str;
            }
            // 19084 plus 7 gives 19091, slot 1057's second argument.
            return bll(1056, 19084, 7);
        }

        public static String GetCachedString1057() {
            String str;
            if ((str = cache[1057]) != null) {
                return str;
            }
            // 19091 plus 36 gives 19127, slot 1058's second argument.
            return bll(1057, 19091, 36);
        }

        public static String GetCachedString1058() {
            String str;
            if ((str = cache[1058]) != null) {
                return str;
            }
            // 19127 plus 34 gives 19161, slot 1059's second argument.
            return bll(1058, 19127, 34);
        }

        public static String GetCachedString1059() {
            String str;
            if ((str = cache[1059]) != null) {
                return str;
            }
            // 19161 plus 11 gives 19172, slot 1060's second argument.
            return bll(1059, 19161, 11);
        }

        public static String GetCachedString1060() {
            String str;
            if ((str = cache[1060]) != null) {
                return str;
            }
            // 19172 plus 14 gives 19186, slot 1061's second argument.
            return bll(1060, 19172, 14);
        }

        public static String GetCachedString1061() {
            String str;
            if ((str = cache[1061]) != null) {
                return str;
            }
            // 19186 plus 12 gives 19198, slot 1062's second argument.
            return bll(1061, 19186, 12);
        }

        public static String GetCachedString1062() {
            String str;
            if ((str = cache[1062]) != null) {
                return str;
            }
            // 19198 plus 17 gives 19215, slot 1063's second argument.
            return bll(1062, 19198, 17);
        }

        public static String GetCachedString1063() {
            String str;
            if ((str = cache[1063]) != null) {
                return str;
            }
            // 19215 plus 13 gives 19228, slot 1064's second argument.
            return bll(1063, 19215, 13);
        }

        public static String GetCachedString1064() {
            String str;
            if ((str = cache[1064]) != null) {
                return str;
            }
            // 19228 plus 11 gives 19239, slot 1065's second argument.
            return bll(1064, 19228, 11);
        }

        public static String GetCachedString1065() {
            String str;
            if ((str = cache[1065]) != null) {
                return str;
            }
            // 19239 plus 30 gives 19269, slot 1066's second argument.
            return bll(1065, 19239, 30);
        }

        public static String GetCachedString1066() {
            String str;
            if ((str = cache[1066]) != null) {
                return str;
            }
            // 19269 plus 13 gives 19282, slot 1067's second argument.
            return bll(1066, 19269, 13);
        }

        public static String GetCachedString1067() {
            String str;
            if ((str = cache[1067]) != null) {
                return str;
            }
            // 19282 plus 7 gives 19289, slot 1068's second argument.
            return bll(1067, 19282, 7);
        }

        public static String GetCachedString1068() {
            String str;
            if ((str = cache[1068]) != null) {
                return str;
            }
            // 19289 plus 8 gives 19297, slot 1069's second argument.
            return bll(1068, 19289, 8);
        }

        public static String GetCachedString1069() {
            String str;
            if ((str = cache[1069]) != null) {
                return str;
            }
            // 19297 plus 31 gives 19328, slot 1070's second argument.
            return bll(1069, 19297, 31);
        }

        public static String GetCachedString1070() {
            String str;
            if ((str = cache[1070]) != null) {
                return str;
            }
            // 19328 plus 14 gives 19342, slot 1071's second argument.
            return bll(1070, 19328, 14);
        }

        public static String GetCachedString1071() {
            String str;
            if ((str = cache[1071]) != null) {
                return str;
            }
            // 19342 plus 17 gives 19359, slot 1072's second argument.
            return bll(1071, 19342, 17);
        }

        public static String GetCachedString1072() {
            String str;
            if ((str = cache[1072]) != null) {
                return str;
            }
            // 19359 plus 13 gives 19372, slot 1073's second argument.
            return bll(1072, 19359, 13);
        }

        public static String GetCachedString1073() {
            String str;
            if ((str = cache[1073]) != null) {
                return str;
            }
            // 19372 plus 13 gives 19385, slot 1074's second argument.
            return bll(1073, 19372, 13);
        }

        public static String GetCachedString1074() {
            String str;
            if ((str = cache[1074]) != null) {
                return str;
            }
            // 19385 plus 15 gives 19400, slot 1075's second argument.
            return bll(1074, 19385, 15);
        }

        public static String GetCachedString1075() {
            String str;
            if ((str = cache[1075]) != null) {
                return str;
            }
            // 19400 plus 12 gives 19412, slot 1076's second argument.
            return bll(1075, 19400, 12);
        }

        public static String GetCachedString1076() {
            String str;
            if ((str = cache[1076]) != null) {
                return str;
            }
            // 19412 plus 16 gives 19428, slot 1077's second argument.
            return bll(1076, 19412, 16);
        }

        public static String GetCachedString1077() {
            String str;
            if ((str = cache[1077]) != null) {
                return str;
            }
            // 19428 plus 6 gives 19434, slot 1078's second argument.
            return bll(1077, 19428, 6);
        }

        public static String GetCachedString1078() {
            String str;
            if ((str = cache[1078]) != null) {
                return str;
            }
            // 19434 plus 7 gives 19441, slot 1079's second argument.
            return bll(1078, 19434, 7);
        }

        public static String GetCachedString1079() {
            String str;
            if ((str = cache[1079]) != null) {
                return str;
            }
            // 19441 plus 14 gives 19455, slot 1080's second argument.
            return bll(1079, 19441, 14);
        }

        public static String GetCachedString1080() {
            String str;
            if ((str = cache[1080]) != null) {
                return str;
            }
            // 19455 plus 22 gives 19477, slot 1081's second argument.
            return bll(1080, 19455, 22);
        }

        public static String GetCachedString1081() {
            String str;
            if ((str = cache[1081]) != null) {
                return str;
            }
            // 19477 plus 24 gives 19501, slot 1082's second argument.
            return bll(1081, 19477, 24);
        }

        public static String GetCachedString1082() {
            String str;
            if ((str = cache[1082]) != null) {
                return str;
            }
            // 19501 plus 6 gives 19507, slot 1083's second argument.
            return bll(1082, 19501, 6);
        }

        public static String GetCachedString1083() {
            String str;
            if ((str = cache[1083]) != null) {
                return str;
            }
            // 19507 plus 15 gives 19522, slot 1084's second argument.
            return bll(1083, 19507, 15);
        }

        public static String GetCachedString1084() {
            String str;
            if ((str = cache[1084]) != null) {
                return str;
            }
            // 19522 plus 8 gives 19530, slot 1085's second argument.
            return bll(1084, 19522, 8);
        }

        public static String GetCachedString1085() {
            String str;
            if ((str = cache[1085]) != null) {
                return str;
            }
            // 19530 plus 14 gives 19544, slot 1086's second argument.
            return bll(1085, 19530, 14);
        }

        public static String GetCachedString1086() {
            String str;
            if ((str = cache[1086]) != null) {
                return str;
            }
            // 19544 plus 23 gives 19567, slot 1087's second argument.
            return bll(1086, 19544, 23);
        }

        public static String GetCachedString1087() {
            String str;
            if ((str = cache[1087]) != null) {
                return str;
            }
            // 19567 plus 24 gives 19591, slot 1088's second argument.
            return bll(1087, 19567, 24);
        }

        public static String GetCachedString1088() {
            String str;
            if ((str = cache[1088]) != null) {
                return str;
            }
            // 19591 plus 32 gives 19623, slot 1089's second argument.
            return bll(1088, 19591, 32);
        }

        public static String GetCachedString1089() {
            String str;
            if ((str = cache[1089]) != null) {
                return str;
            }
            // 19623 plus 19 gives 19642, slot 1090's second argument.
            return bll(1089, 19623, 19);
        }

        public static String GetCachedString1090() {
            String str;
            if ((str = cache[1090]) != null) {
                return str;
            }
            // 19642 plus 4 gives 19646, slot 1091's second argument.
            return bll(1090, 19642, 4);
        }

        public static String GetCachedString1091() {
            String str;
            if ((str = cache[1091]) != null) {
                return str;
            }
            // 19646 plus 12 gives 19658, slot 1092's second argument.
            return bll(1091, 19646, 12);
        }

        public static String GetCachedString1092() {
            String str;
            if ((str = cache[1092]) != null) {
                return str;
            }
            // 19658 plus 3 gives 19661, slot 1093's second argument. 3 is the smallest third
            // argument here, shared only with slot 1279.
            return bll(1092, 19658, 3);
        }

        public static String GetCachedString1093() {
            String str;
            if ((str = cache[1093]) != null) {
                return str;
            }
            // 19661 plus 20 gives 19681, slot 1094's second argument.
            return bll(1093, 19661, 20);
        }

        public static String GetCachedString1094() {
            String str;
            if ((str = cache[1094]) != null) {
                return str;
            }
            // 19681 plus 39 gives 19720, slot 1095's second argument.
            return bll(1094, 19681, 39);
        }

        public static String GetCachedString1095() {
            String str;
            if ((str = cache[1095]) != null) {
                return str;
            }
            // 19720 plus 17 gives 19737, slot 1096's second argument.
            return bll(1095, 19720, 17);
        }

        public static String GetCachedString1096() {
            String str;
            if ((str = cache[1096]) != null) {
                return str;
            }
            // 19737 plus 19 gives 19756, slot 1097's second argument.
            return bll(1096, 19737, 19);
        }

        public static String GetCachedString1097() {
            String str;
            if ((str = cache[1097]) != null) {
                return str;
            }
            // 19756 plus 17 gives 19773, slot 1098's second argument.
            return bll(1097, 19756, 17);
        }

        public static String GetCachedString1098() {
            String str;
            if ((str = cache[1098]) != null) {
                return str;
            }
            // 19773 plus 14 gives 19787, slot 1099's second argument.
            return bll(1098, 19773, 14);
        }

        public static String GetCachedString1099() {
            String str;
            if ((str = cache[1099]) != null) {
                return str;
            }
            // 19787 plus 24 gives 19811, slot 1100's second argument.
            return bll(1099, 19787, 24);
        }

        public static String GetCachedString1100() {
            String str;
            if ((str = cache[1100]) != null) {
                return str;
            }
            // 19811 plus 19 gives 19830, slot 1101's second argument.
            return bll(1100, 19811, 19);
        }

        public static String GetCachedString1101() {
            String str;
            if ((str = cache[1101]) != null) {
                return str;
            }
            // 19830 plus 6 gives 19836, slot 1102's second argument.
            return bll(1101, 19830, 6);
        }

        public static String GetCachedString1102() {
            String str;
            if ((str = cache[1102]) != null) {
                return str;
            }
            // 19836 plus 25 gives 19861, slot 1103's second argument.
            return bll(1102, 19836, 25);
        }

        public static String GetCachedString1103() {
            String str;
            if ((str = cache[1103]) != null) {
                return str;
            }
            // 19861 plus 6 gives 19867, slot 1104's second argument.
            return bll(1103, 19861, 6);
        }

        public static String GetCachedString1104() {
            String str;
            if ((str = cache[1104]) != null) {
                return str;
            }
            // 19867 plus 16 gives 19883, slot 1105's second argument.
            return bll(1104, 19867, 16);
        }

        public static String GetCachedString1105() {
            String str;
            if ((str = cache[1105]) != null) {
                return str;
            }
            // 19883 plus 7 gives 19890, slot 1106's second argument.
            return bll(1105, 19883, 7);
        }

        public static String GetCachedString1106() {
            String str;
            if ((str = cache[1106]) != null) {
                return str;
            }
            // 19890 plus 12 gives 19902, slot 1107's second argument.
            return bll(1106, 19890, 12);
        }

        public static String GetCachedString1107() {
            String str;
            if ((str = cache[1107]) != null) {
                return str;
            }
            // 19902 plus 8 gives 19910, slot 1108's second argument.
            return bll(1107, 19902, 8);
        }

        public static String GetCachedString1108() {
            String str;
            if ((str = cache[1108]) != null) {
                return str;
            }
            // 19910 plus 20 gives 19930, slot 1109's second argument.
            return bll(1108, 19910, 20);
        }

        public static String GetCachedString1109() {
            String str;
            if ((str = cache[1109]) != null) {
                return str;
            }
            // 19930 plus 14 gives 19944, slot 1110's second argument. Slots 1109 to 1111 all pass
            // 14.
            return bll(1109, 19930, 14);
        }

        public static String GetCachedString1110() {
            String str;
            if ((str = cache[1110]) != null) {
                return str;
            }
            // 19944 plus 14 gives 19958, slot 1111's second argument.
            return bll(1110, 19944, 14);
        }

        public static String GetCachedString1111() {
            String str;
            if ((str = cache[1111]) != null) {
                return str;
            }
            // 19958 plus 14 gives 19972, slot 1112's second argument.
            return bll(1111, 19958, 14);
        }

        public static String GetCachedString1112() {
            String str;
            if ((str = cache[1112]) != null) {
                return str;
            }
            // 19972 plus 24 gives 19996, slot 1113's second argument.
            return bll(1112, 19972, 24);
        }

        public static String GetCachedString1113() {
            String str;
            if ((str = cache[1113]) != null) {
                return str;
            }
            // 19996 plus 18 gives 20014, slot 1114's second argument.
            return bll(1113, 19996, 18);
        }

        public static String GetCachedString1114() {
            String str;
            if ((str = cache[1114]) != null) {
                return str;
            }
            // 20014 plus 7 gives 20021, slot 1115's second argument.
            return bll(1114, 20014, 7);
        }

        public static String GetCachedString1115() {
            String str;
            if ((str = cache[1115]) != null) {
                return str;
            }
            // 20021 plus 19 gives 20040, slot 1116's second argument.
            return bll(1115, 20021, 19);
        }

        public static String GetCachedString1116() {
            String str;
            if ((str = cache[1116]) != null) {
                return str;
            }
            // 20040 plus 16 gives 20056, slot 1117's second argument.
            return bll(1116, 20040, 16);
        }

        public static String GetCachedString1117() {
            String str;
            if ((str = cache[1117]) != null) {
                return str;
            }
            // 20056 plus 12 gives 20068, slot 1118's second argument.
            return bll(1117, 20056, 12);
        }

        public static String GetCachedString1118() {
            String str;
            if ((str = cache[1118]) != null) {
                return str;
            }
            // 20068 plus 19 gives 20087, slot 1119's second argument.
            return bll(1118, 20068, 19);
        }

        public static String GetCachedString1119() {
            String str;
            if ((str = cache[1119]) != null) {
                return str;
            }
            // 20087 plus 50 gives 20137, slot 1120's second argument. This is the first of two
            // adjacent slots that both pass 50.
            return bll(1119, 20087, 50);
        }

        public static String GetCachedString1120() {
            String str;
            if ((str = cache[1120]) != null) {
                return str;
            }
            // 20137 plus 50 gives 20187, slot 1121's second argument.
            return bll(1120, 20137, 50);
        }

        public static String GetCachedString1121() {
            String str;
            if ((str = cache[1121]) != null) {
                return str;
            }
            // 20187 plus 10 gives 20197, slot 1122's second argument.
            return bll(1121, 20187, 10);
        }

        public static String GetCachedString1122() {
            String str;
            if ((str = cache[1122]) != null) {
                return str;
            }
            // 20197 plus 18 gives 20215, slot 1123's second argument.
            return bll(1122, 20197, 18);
        }

        public static String GetCachedString1123() {
            String str;
            if ((str = cache[1123]) != null) {
                return str;
            }
            // 20215 plus 10 gives 20225, slot 1124's second argument.
            return bll(1123, 20215, 10);
        }

        public static String GetCachedString1124() {
            String str;
            if ((str = cache[1124]) != null) {
                return str;
            }
            // 20225 plus 4 gives 20229, slot 1125's second argument.
            return bll(1124, 20225, 4);
        }

        public static String GetCachedString1125() {
            String str;
            if ((str = cache[1125]) != null) {
                return str;
            }
            // 20229 plus 6 gives 20235, slot 1126's second argument.
            return bll(1125, 20229, 6);
        }

        public static String GetCachedString1126() {
            String str;
            if ((str = cache[1126]) != null) {
                return str;
            }
            // 20235 plus 8 gives 20243, slot 1127's second argument.
            return bll(1126, 20235, 8);
        }

        public static String GetCachedString1127() {
            String str;
            if ((str = cache[1127]) != null) {
                return str;
            }
            // 20243 plus 18 gives 20261, slot 1128's second argument.
            return bll(1127, 20243, 18);
        }

        public static String GetCachedString1128() {
            String str;
            if ((str = cache[1128]) != null) {
                return str;
            }
            // 20261 plus 9 gives 20270, slot 1129's second argument.
            return bll(1128, 20261, 9);
        }

        public static String GetCachedString1129() {
            String str;
            if ((str = cache[1129]) != null) {
                return str;
            }
            // 20270 plus 10 gives 20280, slot 1130's second argument.
            return bll(1129, 20270, 10);
        }

        public static String GetCachedString1130() {
            String str;
            if ((str = cache[1130]) != null) {
                return str;
            }
            // 20280 plus 16 gives 20296, slot 1131's second argument.
            return bll(1130, 20280, 16);
        }

        public static String GetCachedString1131() {
            String str;
            if ((str = cache[1131]) != null) {
                return str;
            }
            // 20296 plus 9 gives 20305, slot 1132's second argument.
            return bll(1131, 20296, 9);
        }

        public static String GetCachedString1132() {
            String str;
            if ((str = cache[1132]) != null) {
                return str;
            }
            // 20305 plus 8 gives 20313, slot 1133's second argument.
            return bll(1132, 20305, 8);
        }

        public static String GetCachedString1133() {
            String str;
            if ((str = cache[1133]) != null) {
                return str;
            }
            // 20313 plus 14 gives 20327, slot 1134's second argument.
            return bll(1133, 20313, 14);
        }

        public static String GetCachedString1134() {
            String str;
            if ((str = cache[1134]) != null) {
                return str;
            }
            // 20327 plus 15 gives 20342, slot 1135's second argument.
            return bll(1134, 20327, 15);
        }

        public static String GetCachedString1135() {
            String str;
            if ((str = cache[1135]) != null) {
                return str;
            }
            // 20342 plus 8 gives 20350, slot 1136's second argument.
            return bll(1135, 20342, 8);
        }

        public static String GetCachedString1136() {
            String str;
            if ((str = cache[1136]) != null) {
                return str;
            }
            // 20350 plus 44 gives 20394, slot 1137's second argument.
            return bll(1136, 20350, 44);
        }

        public static String GetCachedString1137() {
            String str;
            if ((str = cache[1137]) != null) {
                return str;
            }
            // 20394 plus 16 gives 20410, slot 1138's second argument.
            return bll(1137, 20394, 16);
        }

        public static String GetCachedString1138() {
            String str;
            if ((str = cache[1138]) != null) {
                return str;
            }
            // 20410 plus 12 gives 20422, slot 1139's second argument.
            return bll(1138, 20410, 12);
        }

        public static String GetCachedString1139() {
            String str;
            if ((str = cache[1139]) != null) {
                return str;
            }
            // 20422 plus 14 gives 20436, slot 1140's second argument.
            return bll(1139, 20422, 14);
        }

        public static String GetCachedString1140() {
            String str;
            if ((str = cache[1140]) != null) {
                return str;
            }
            // 20436 plus 22 gives 20458, slot 1141's second argument.
            return bll(1140, 20436, 22);
        }

        public static String GetCachedString1141() {
            String str;
            if ((str = cache[1141]) != null) {
                return str;
            }
            // 20458 plus 20 gives 20478, slot 1142's second argument.
            return bll(1141, 20458, 20);
        }

        public static String GetCachedString1142() {
            String str;
            if ((str = cache[1142]) != null) {
                return str;
            }
            // 20478 plus 14 gives 20492, slot 1143's second argument.
            return bll(1142, 20478, 14);
        }

        public static String GetCachedString1143() {
            String str;
            if ((str = cache[1143]) != null) {
                return str;
            }
            // 20492 plus 15 gives 20507, slot 1144's second argument.
            return bll(1143, 20492, 15);
        }

        public static String GetCachedString1144() {
            String str;
            if ((str = cache[1144]) != null) {
                return str;
            }
            // 20507 plus 9 gives 20516, slot 1145's second argument.
            return bll(1144, 20507, 9);
        }

        public static String GetCachedString1145() {
            String str;
            if ((str = cache[1145]) != null) {
                return str;
            }
            // 20516 plus 10 gives 20526, slot 1146's second argument.
            return bll(1145, 20516, 10);
        }

        public static String GetCachedString1146() {
            String str;
            if ((str = cache[1146]) != null) {
                return str;
            }
            // 20526 plus 26 gives 20552, slot 1147's second argument.
            return bll(1146, 20526, 26);
        }

        public static String GetCachedString1147() {
            String str;
            if ((str = cache[1147]) != null) {
                return str;
            }
            // 20552 plus 16 gives 20568, slot 1148's second argument.
            return bll(1147, 20552, 16);
        }

        public static String GetCachedString1148() {
            String str;
            if ((str = cache[1148]) != null) {
                return str;
            }
            // 20568 plus 10 gives 20578, slot 1149's second argument.
            return bll(1148, 20568, 10);
        }

        public static String GetCachedString1149() {
            String str;
            if ((str = cache[1149]) != null) {
                return str;
            }
            // 20578 plus 13 gives 20591, slot 1150's second argument.
            return bll(1149, 20578, 13);
        }

        public static String GetCachedString1150() {
            String str;
            if ((str = cache[1150]) != null) {
                return str;
            }
            // 20591 plus 17 gives 20608, slot 1151's second argument.
            return bll(1150, 20591, 17);
        }

        public static String GetCachedString1151() {
            String str;
            if ((str = cache[1151]) != null) {
                return str;
            }
            // 20608 plus 42 gives 20650, slot 1152's second argument.
            return bll(1151, 20608, 42);
        }

        public static String GetCachedString1152() {
            String str;
            if ((str = cache[1152]) != null) {
                return str;
            }
            // 20650 plus 17 gives 20667, slot 1153's second argument.
            return bll(1152, 20650, 17);
        }

        public static String GetCachedString1153() {
            String str;
            if ((str = cache[1153]) != null) {
                return str;
            }
            // 20667 plus 16 gives 20683, slot 1154's second argument.
            return bll(1153, 20667, 16);
        }

        public static String GetCachedString1154() {
            String str;
            if ((str = cache[1154]) != null) {
                return str;
            }
            // 20683 plus 15 gives 20698, slot 1155's second argument.
            return bll(1154, 20683, 15);
        }

        public static String GetCachedString1155() {
            String str;
            if ((str = cache[1155]) != null) {
                return str;
            }
            // 20698 plus 16 gives 20714, slot 1156's second argument.
            return bll(1155, 20698, 16);
        }

        public static String GetCachedString1156() {
            String str;
            if ((str = cache[1156]) != null) {
                return str;
            }
            // 20714 plus 6 gives 20720, slot 1157's second argument.
            return bll(1156, 20714, 6);
        }

        public static String GetCachedString1157() {
            String str;
            if ((str = cache[1157]) != null) {
                return str;
            }
            // 20720 plus 14 gives 20734, slot 1158's second argument.
            return bll(1157, 20720, 14);
        }

        public static String GetCachedString1158() {
            String str;
            if ((str = cache[1158]) != null) {
                return str;
            }
            // 20734 plus 17 gives 20751, slot 1159's second argument.
            return bll(1158, 20734, 17);
        }

        public static String GetCachedString1159() {
            String str;
            if ((str = cache[1159]) != null) {
                return str;
            }
            // 20751 plus 13 gives 20764, slot 1160's second argument.
            return bll(1159, 20751, 13);
        }

        public static String GetCachedString1160() {
            String str;
            if ((str = cache[1160]) != null) {
                return str;
            }
            // 20764 plus 12 gives 20776, slot 1161's second argument.
            return bll(1160, 20764, 12);
        }

        public static String GetCachedString1161() {
            String str;
            if ((str = cache[1161]) != null) {
                return str;
            }
            // 20776 plus 18 gives 20794, slot 1162's second argument.
            return bll(1161, 20776, 18);
        }

        public static String GetCachedString1162() {
            String str;
            if ((str = cache[1162]) != null) {
                return str;
            }
            // 20794 plus 18 gives 20812, slot 1163's second argument.
            return bll(1162, 20794, 18);
        }

        public static String GetCachedString1163() {
            String str;
            if ((str = cache[1163]) != null) {
                return str;
            }
            // 20812 plus 14 gives 20826, slot 1164's second argument.
            return bll(1163, 20812, 14);
        }

        public static String GetCachedString1164() {
            String str;
            if ((str = cache[1164]) != null) {
                return str;
            }
            // 20826 plus 8 gives 20834, slot 1165's second argument.
            return bll(1164, 20826, 8);
        }

        public static String GetCachedString1165() {
            String str;
            if ((str = cache[1165]) != null) {
                return str;
            }
            // 20834 plus 9 gives 20843, slot 1166's second argument.
            return bll(1165, 20834, 9);
        }

        public static String GetCachedString1166() {
            String str;
            if ((str = cache[1166]) != null) {
                return str;
            }
            // 20843 plus 29 gives 20872, slot 1167's second argument.
            return bll(1166, 20843, 29);
        }

        public static String GetCachedString1167() {
            String str;
            if ((str = cache[1167]) != null) {
                return str;
            }
            // 20872 plus 24 gives 20896, slot 1168's second argument.
            return bll(1167, 20872, 24);
        }

        public static String GetCachedString1168() {
            String str;
            if ((str = cache[1168]) != null) {
                return str;
            }
            // 20896 plus 25 gives 20921, slot 1169's second argument.
            return bll(1168, 20896, 25);
        }

        public static String GetCachedString1169() {
            String str;
            if ((str = cache[1169]) != null) {
                return str;
            }
            // 20921 plus 41 gives 20962, slot 1170's second argument.
            return bll(1169, 20921, 41);
        }

        public static String GetCachedString1170() {
            String str;
            if ((str = cache[1170]) != null) {
                return str;
            }
            // 20962 plus 13 gives 20975, slot 1171's second argument.
            return bll(1170, 20962, 13);
        }

        public static String GetCachedString1171() {
            String str;
            if ((str = cache[1171]) != null) {
                return str;
            }
            // 20975 plus 9 gives 20984, slot 1172's second argument.
            return bll(1171, 20975, 9);
        }

        public static String GetCachedString1172() {
            String str;
            if ((str = cache[1172]) != null) {
                return str;
            }
            // 20984 plus 22 gives 21006, slot 1173's second argument.
            return bll(1172, 20984, 22);
        }

        public static String GetCachedString1173() {
            String str;
            if ((str = cache[1173]) != null) {
                return str;
            }
            // 21006 plus 50 gives 21056, slot 1174's second argument.
            return bll(1173, 21006, 50);
        }

        public static String GetCachedString1174() {
            String str;
            if ((str = cache[1174]) != null) {
                return str;
            }
            // 21056 plus 9 gives 21065, slot 1175's second argument.
            return bll(1174, 21056, 9);
        }

        public static String GetCachedString1175() {
            String str;
            if ((str = cache[1175]) != null) {
                return str;
            }
            // 21065 plus 17 gives 21082, slot 1176's second argument.
            return bll(1175, 21065, 17);
        }

        public static String GetCachedString1176() {
            String str;
            if ((str = cache[1176]) != null) {
                return str;
            }
            // 21082 plus 29 gives 21111, slot 1177's second argument.
            return bll(1176, 21082, 29);
        }

        public static String GetCachedString1177() {
            String str;
            if ((str = cache[1177]) != null) {
                return str;
            }
            // 21111 plus 25 gives 21136, slot 1178's second argument.
            return bll(1177, 21111, 25);
        }

        public static String GetCachedString1178() {
            String str;
            if ((str = cache[1178]) != null) {
                return str;
            }
            // 21136 plus 19 gives 21155, slot 1179's second argument.
            return bll(1178, 21136, 19);
        }

        public static String GetCachedString1179() {
            String str;
            if ((str = cache[1179]) != null) {
                return str;
            }
            // 21155 plus 13 gives 21168, slot 1180's second argument.
            return bll(1179, 21155, 13);
        }

        public static String GetCachedString1180() {
            String str;
            if ((str = cache[1180]) != null) {
                return str;
            }
            // 21168 plus 17 gives 21185, slot 1181's second argument.
            return bll(1180, 21168, 17);
        }

        public static String GetCachedString1181() {
            String str;
            if ((str = cache[1181]) != null) {
                return str;
            }
            // 21185 plus 29 gives 21214, slot 1182's second argument.
            return bll(1181, 21185, 29);
        }

        public static String GetCachedString1182() {
            String str;
            if ((str = cache[1182]) != null) {
                return str;
            }
            // 21214 plus 23 gives 21237, slot 1183's second argument.
            return bll(1182, 21214, 23);
        }

        public static String GetCachedString1183() {
            String str;
            if ((str = cache[1183]) != null) {
                return str;
            }
            // 21237 plus 15 gives 21252, slot 1184's second argument.
            return bll(1183, 21237, 15);
        }

        public static String GetCachedString1184() {
            String str;
            if ((str = cache[1184]) != null) {
                return str;
            }
            // 21252 plus 11 gives 21263, slot 1185's second argument.
            return bll(1184, 21252, 11);
        }

        public static String GetCachedString1185() {
            String str;
            if ((str = cache[1185]) != null) {
                return str;
            }
            // 21263 plus 17 gives 21280, slot 1186's second argument.
            return bll(1185, 21263, 17);
        }

        public static String GetCachedString1186() {
            String str;
            if ((str = cache[1186]) != null) {
                return str;
            }
            // 21280 plus 50 gives 21330, slot 1187's second argument. This slot and the next both
            // pass 50.
            return bll(1186, 21280, 50);
        }

        public static String GetCachedString1187() {
            String str;
            if ((str = cache[1187]) != null) {
                return str;
            }
            // 21330 plus 50 gives 21380, slot 1188's second argument.
            return bll(1187, 21330, 50);
        }

        public static String GetCachedString1188() {
            String str;
            if ((str = cache[1188]) != null) {
                return str;
            }
            // 21380 plus 37 gives 21417, slot 1189's second argument.
            return bll(1188, 21380, 37);
        }

        public static String GetCachedString1189() {
            String str;
            if ((str = cache[1189]) != null) {
                return str;
            }
            // 21417 plus 9 gives 21426, slot 1190's second argument.
            return bll(1189, 21417, 9);
        }

        public static String GetCachedString1190() {
            String str;
            if ((str = cache[1190]) != null) {
                return str;
            }
            // 21426 plus 4 gives 21430, slot 1191's second argument.
            return bll(1190, 21426, 4);
        }

        public static String GetCachedString1191() {
            String str;
            if ((str = cache[1191]) != null) {
                return str;
            }
            // 21430 plus 25 gives 21455, slot 1192's second argument.
            return bll(1191, 21430, 25);
        }

        public static String GetCachedString1192() {
            String str;
            if ((str = cache[1192]) != null) {
                return str;
            }
            // 21455 plus 34 gives 21489, slot 1193's second argument.
            return bll(1192, 21455, 34);
        }

        public static String GetCachedString1193() {
            String str;
            if ((str = cache[1193]) != null) {
                return str;
            }
            // 21489 plus 31 gives 21520, slot 1194's second argument.
            return bll(1193, 21489, 31);
        }

        public static String GetCachedString1194() {
            String str;
            if ((str = cache[1194]) != null) {
                return str;
            }
            // 21520 plus 11 gives 21531, slot 1195's second argument.
            return bll(1194, 21520, 11);
        }

        public static String GetCachedString1195() {
            String str;
            if ((str = cache[1195]) != null) {
                return str;
            }
            // 21531 plus 12 gives 21543, slot 1196's second argument.
            return bll(1195, 21531, 12);
        }

        public static String GetCachedString1196() {
            String str;
            if ((str = cache[1196]) != null) {
                return str;
            }
            // 21543 plus 10 gives 21553, slot 1197's second argument.
            return bll(1196, 21543, 10);
        }

        public static String GetCachedString1197() {
            String str;
            if ((str = cache[1197]) != null) {
                return str;
            }
            // 21553 plus 11 gives 21564, slot 1198's second argument.
            return bll(1197, 21553, 11);
        }

        public static String GetCachedString1198() {
            String str;
            if ((str = cache[1198]) != null) {
                return str;
            }
            // 21564 plus 11 gives 21575, slot 1199's second argument.
            return bll(1198, 21564, 11);
        }

        public static String GetCachedString1199() {
            String str;
            if ((str = cache[1199]) != null) {
                return str;
            }
            // 21575 plus 19 gives 21594, slot 1200's second argument.
            return bll(1199, 21575, 19);
        }

        public static String GetCachedString1200() {
            String str;
            if ((str = cache[1200]) != null) {
                return str;
            }
            // 21594 plus 8 gives 21602, slot 1201's second argument.
            return bll(1200, 21594, 8);
        }

        public static String GetCachedString1201() {
            String str;
            if ((str = cache[1201]) != null) {
                return str;
            }
            // 21602 plus 21 gives 21623, slot 1202's second argument.
            return bll(1201, 21602, 21);
        }

        public static String GetCachedString1202() {
            String str;
            if ((str = cache[1202]) != null) {
                return str;
            }
            // 21623 plus 12 gives 21635, slot 1203's second argument.
            return bll(1202, 21623, 12);
        }

        public static String GetCachedString1203() {
            String str;
            if ((str = cache[1203]) != null) {
                return str;
            }
            // 21635 plus 18 gives 21653, slot 1204's second argument.
            return bll(1203, 21635, 18);
        }

        public static String GetCachedString1204() {
            String str;
            if ((str = cache[1204]) != null) {
                return str;
            }
            // 21653 plus 9 gives 21662, slot 1205's second argument.
            return bll(1204, 21653, 9);
        }

        public static String GetCachedString1205() {
            String str;
            if ((str = cache[1205]) != null) {
                return str;
            }
            // 21662 plus 24 gives 21686, slot 1206's second argument.
            return bll(1205, 21662, 24);
        }

        public static String GetCachedString1206() {
            String str;
            if ((str = cache[1206]) != null) {
                return str;
            }
            // 21686 plus 20 gives 21706, slot 1207's second argument.
            return bll(1206, 21686, 20);
        }

        public static String GetCachedString1207() {
            String str;
            if ((str = cache[1207]) != null) {
                return str;
            }
            // 21706 plus 11 gives 21717, slot 1208's second argument.
            return bll(1207, 21706, 11);
        }

        public static String GetCachedString1208() {
            String str;
            if ((str = cache[1208]) != null) {
                return str;
            }
            // 21717 plus 13 gives 21730, slot 1209's second argument.
            return bll(1208, 21717, 13);
        }

        public static String GetCachedString1209() {
            String str;
            if ((str = cache[1209]) != null) {
                return str;
            }
            // 21730 plus 11 gives 21741, slot 1210's second argument.
            return bll(1209, 21730, 11);
        }

        public static String GetCachedString1210() {
            String str;
            if ((str = cache[1210]) != null) {
                return str;
            }
            // 21741 plus 19 gives 21760, slot 1211's second argument.
            return bll(1210, 21741, 19);
        }

        public static String GetCachedString1211() {
            String str;
            if ((str = cache[1211]) != null) {
                return str;
            }
            // 21760 plus 20 gives 21780, slot 1212's second argument.
            return bll(1211, 21760, 20);
        }

        public static String GetCachedString1212() {
            String str;
            if ((str = cache[1212]) != null) {
                return str;
            }
            // 21780 plus 4 gives 21784, slot 1213's second argument.
            return bll(1212, 21780, 4);
        }

        public static String GetCachedString1213() {
            String str;
            if ((str = cache[1213]) != null) {
                return str;
            }
            // 21784 plus 8 gives 21792, slot 1214's second argument.
            return bll(1213, 21784, 8);
        }

        public static String GetCachedString1214() {
            String str;
            if ((str = cache[1214]) != null) {
                return str;
            }
            // 21792 plus 12 gives 21804, slot 1215's second argument.
            return bll(1214, 21792, 12);
        }

        public static String GetCachedString1215() {
            String str;
            if ((str = cache[1215]) != null) {
                return str;
            }
            // 21804 plus 8 gives 21812, slot 1216's second argument.
            return bll(1215, 21804, 8);
        }

        public static String GetCachedString1216() {
            String str;
            if ((str = cache[1216]) != null) {
                return str;
            }
            // 21812 plus 14 gives 21826, slot 1217's second argument.
            return bll(1216, 21812, 14);
        }

        public static String GetCachedString1217() {
            String str;
            if ((str = cache[1217]) != null) {
                return str;
            }
            // 21826 plus 15 gives 21841, slot 1218's second argument.
            return bll(1217, 21826, 15);
        }

        public static String GetCachedString1218() {
            String str;
            if ((str = cache[1218]) != null) {
                return str;
            }
            // 21841 plus 8 gives 21849, slot 1219's second argument.
            return bll(1218, 21841, 8);
        }

        public static String GetCachedString1219() {
            String str;
            if ((str = cache[1219]) != null) {
                return str;
            }
            // 21849 plus 9 gives 21858, slot 1220's second argument.
            return bll(1219, 21849, 9);
        }

        public static String GetCachedString1220() {
            String str;
            if ((str = cache[1220]) != null) {
                return str;
            }
            // 21858 plus 12 gives 21870, slot 1221's second argument.
            return bll(1220, 21858, 12);
        }

        public static String GetCachedString1221() {
            String str;
            if ((str = cache[1221]) != null) {
                return str;
            }
            // 21870 plus 10 gives 21880, slot 1222's second argument.
            return bll(1221, 21870, 10);
        }

        public static String GetCachedString1222() {
            String str;
            if ((str = cache[1222]) != null) {
                return str;
            }
            // 21880 plus 11 gives 21891, slot 1223's second argument.
            return bll(1222, 21880, 11);
        }

        public static String GetCachedString1223() {
            String str;
            if ((str = cache[1223]) != null) {
                return str;
            }
            // 21891 plus 15 gives 21906, slot 1224's second argument.
            return bll(1223, 21891, 15);
        }

        public static String GetCachedString1224() {
            String str;
            if ((str = cache[1224]) != null) {
                return str;
            }
            // 21906 plus 5 gives 21911, slot 1225's second argument.
            return bll(1224, 21906, 5);
        }

        public static String GetCachedString1225() {
            String str;
            if ((str = cache[1225]) != null) {
                return str;
            }
            // 21911 plus 26 gives 21937, slot 1226's second argument.
            return bll(1225, 21911, 26);
        }

        public static String GetCachedString1226() {
            String str;
            if ((str = cache[1226]) != null) {
                return str;
            }
            // 21937 plus 24 gives 21961, slot 1227's second argument.
            return bll(1226, 21937, 24);
        }

        public static String GetCachedString1227() {
            String str;
            if ((str = cache[1227]) != null) {
                return str;
            }
            // 21961 plus 36 gives 21997, slot 1228's second argument.
            return bll(1227, 21961, 36);
        }

        public static String GetCachedString1228() {
            String str;
            if ((str = cache[1228]) != null) {
                return str;
            }
            // 21997 plus 45 gives 22042, slot 1229's second argument.
            return bll(1228, 21997, 45);
        }

        public static String GetCachedString1229() {
            String str;
            if ((str = cache[1229]) != null) {
                return str;
            }
            // 22042 plus 7 gives 22049, slot 1230's second argument.
            return bll(1229, 22042, 7);
        }

        public static String GetCachedString1230() {
            String str;
            if ((str = cache[1230]) != null) {
                return str;
            }
            // 22049 plus 13 gives 22062, slot 1231's second argument.
            return bll(1230, 22049, 13);
        }

        public static String GetCachedString1231() {
            String str;
            if ((str = cache[1231]) != null) {
                return str;
            }
            // 22062 plus 9 gives 22071, slot 1232's second argument.
            return bll(1231, 22062, 9);
        }

        public static String GetCachedString1232() {
            String str;
            if ((str = cache[1232]) != null) {
                return str;
            }
            // 22071 plus 13 gives 22084, slot 1233's second argument.
            return bll(1232, 22071, 13);
        }

        public static String GetCachedString1233() {
            String str;
            if ((str = cache[1233]) != null) {
                return str;
            }
            // 22084 plus 6 gives 22090, slot 1234's second argument.
            return bll(1233, 22084, 6);
        }

        public static String GetCachedString1234() {
            String str;
            if ((str = cache[1234]) != null) {
                return str;
            }
            // 22090 plus 9 gives 22099, slot 1235's second argument.
            return bll(1234, 22090, 9);
        }

        public static String GetCachedString1235() {
            String str;
            if ((str = cache[1235]) != null) {
                return str;
            }
            // 22099 plus 9 gives 22108, slot 1236's second argument.
            return bll(1235, 22099, 9);
        }

        public static String GetCachedString1236() {
            String str;
            if ((str = cache[1236]) != null) {
                return str;
            }
            // 22108 plus 10 gives 22118, slot 1237's second argument.
            return bll(1236, 22108, 10);
        }

        public static String GetCachedString1237() {
            String str;
            if ((str = cache[1237]) != null) {
                return str;
            }
            // 22118 plus 14 gives 22132, slot 1238's second argument.
            return bll(1237, 22118, 14);
        }

        public static String GetCachedString1238() {
            String str;
            if ((str = cache[1238]) != null) {
                return str;
            }
            // 22132 plus 5 gives 22137, slot 1239's second argument.
            return bll(1238, 22132, 5);
        }

        public static String GetCachedString1239() {
            String str;
            if ((str = cache[1239]) != null) {
                return str;
            }
            // 22137 plus 10 gives 22147, slot 1240's second argument.
            return bll(1239, 22137, 10);
        }

        public static String GetCachedString1240() {
            String str;
            if ((str = cache[1240]) != null) {
                return str;
            }
            // 22147 plus 16 gives 22163, slot 1241's second argument.
            return bll(1240, 22147, 16);
        }

        public static String GetCachedString1241() {
            String str;
            if ((str = cache[1241]) != null) {
                return str;
            }
            // 22163 plus 6 gives 22169, slot 1242's second argument.
            return bll(1241, 22163, 6);
        }

        public static String GetCachedString1242() {
            String str;
            if ((str = cache[1242]) != null) {
                return str;
            }
            // 22169 plus 15 gives 22184, slot 1243's second argument.
            return bll(1242, 22169, 15);
        }

        public static String GetCachedString1243() {
            String str;
            if ((str = cache[1243]) != null) {
                return str;
            }
            // 22184 plus 15 gives 22199, slot 1244's second argument.
            return bll(1243, 22184, 15);
        }

        public static String GetCachedString1244() {
            String str;
            if ((str = cache[1244]) != null) {
                return str;
            }
            // 22199 plus 18 gives 22217, slot 1245's second argument.
            return bll(1244, 22199, 18);
        }

        public static String GetCachedString1245() {
            String str;
            if ((str = cache[1245]) != null) {
                return str;
            }
            // 22217 plus 11 gives 22228, slot 1246's second argument.
            return bll(1245, 22217, 11);
        }

        public static String GetCachedString1246() {
            String str;
            if ((str = cache[1246]) != null) {
                return str;
            }
            // 22228 plus 18 gives 22246, slot 1247's second argument.
            return bll(1246, 22228, 18);
        }

        public static String GetCachedString1247() {
            String str;
            if ((str = cache[1247]) != null) {
                return str;
            }
            // 22246 plus 18 gives 22264, slot 1248's second argument.
            return bll(1247, 22246, 18);
        }

        public static String GetCachedString1248() {
            String str;
            if ((str = cache[1248]) != null) {
                return str;
            }
            // 22264 plus 11 gives 22275, slot 1249's second argument.
            return bll(1248, 22264, 11);
        }

        public static String GetCachedString1249() {
            String str;
            if ((str = cache[1249]) != null) {
                return str;
            }
            // 22275 plus 12 gives 22287, slot 1250's second argument.
            return bll(1249, 22275, 12);
        }

        public static String GetCachedString1250() {
            String str;
            if ((str = cache[1250]) != null) {
                return str;
            }
            // 22287 plus 4 gives 22291, slot 1251's second argument.
            return bll(1250, 22287, 4);
        }

        public static String GetCachedString1251() {
            String str;
            if ((str = cache[1251]) != null) {
                return str;
            }
            // 22291 plus 5 gives 22296, slot 1252's second argument.
            return bll(1251, 22291, 5);
        }

        public static String GetCachedString1252() {
            String str;
            if ((str = cache[1252]) != null) {
                return str;
            }
            // 22296 plus 16 gives 22312, slot 1253's second argument.
            return bll(1252, 22296, 16);
        }

        public static String GetCachedString1253() {
            String str;
            if ((str = cache[1253]) != null) {
                return str;
            }
            // 22312 plus 50 gives 22362, slot 1254's second argument.
            return bll(1253, 22312, 50);
        }

        public static String GetCachedString1254() {
            String str;
            if ((str = cache[1254]) != null) {
                return str;
            }
            // 22362 plus 16 gives 22378, slot 1255's second argument.
            return bll(1254, 22362, 16);
        }

        public static String GetCachedString1255() {
            String str;
            if ((str = cache[1255]) != null) {
                return str;
            }
            // 22378 plus 21 gives 22399, slot 1256's second argument.
            return bll(1255, 22378, 21);
        }

        public static String GetCachedString1256() {
            String str;
            if ((str = cache[1256]) != null) {
                return str;
            }
            // 22399 plus 14 gives 22413, slot 1257's second argument.
            return bll(1256, 22399, 14);
        }

        public static String GetCachedString1257() {
            String str;
            if ((str = cache[1257]) != null) {
                return str;
            }
            // 22413 plus 24 gives 22437, slot 1258's second argument.
            return bll(1257, 22413, 24);
        }

        public static String GetCachedString1258() {
            String str;
            if ((str = cache[1258]) != null) {
                return str;
            }
            // 22437 plus 13 gives 22450, slot 1259's second argument.
            return bll(1258, 22437, 13);
        }

        public static String GetCachedString1259() {
            String str;
            if ((str = cache[1259]) != null) {
                return str;
            }
            // 22450 plus 11 gives 22461, slot 1260's second argument.
            return bll(1259, 22450, 11);
        }

        public static String GetCachedString1260() {
            String str;
            if ((str = cache[1260]) != null) {
                return str;
            }
            // 22461 plus 12 gives 22473, slot 1261's second argument. Slots 1260 to 1265 all pass
            // 12, so their second arguments climb by 12 each time, from 22461 to 22521.
            return bll(1260, 22461, 12);
        }

        public static String GetCachedString1261() {
            String str;
            if ((str = cache[1261]) != null) {
                return str;
            }
            // 22473 plus 12 gives 22485, slot 1262's second argument.
            return bll(1261, 22473, 12);
        }

        public static String GetCachedString1262() {
            String str;
            if ((str = cache[1262]) != null) {
                return str;
            }
            // 22485 plus 12 gives 22497, slot 1263's second argument.
            return bll(1262, 22485, 12);
        }

        public static String GetCachedString1263() {
            String str;
            if ((str = cache[1263]) != null) {
                return str;
            }
            // 22497 plus 12 gives 22509, slot 1264's second argument.
            return bll(1263, 22497, 12);
        }

        public static String GetCachedString1264() {
            String str;
            if ((str = cache[1264]) != null) {
                return str;
            }
            // 22509 plus 12 gives 22521, slot 1265's second argument.
            return bll(1264, 22509, 12);
        }

        public static String GetCachedString1265() {
            String str;
            if ((str = cache[1265]) != null) {
                return str;
            }
            // 22521 plus 12 gives 22533, slot 1266's second argument.
            return bll(1265, 22521, 12);
        }

        public static String GetCachedString1266() {
            String str;
            if ((str = cache[1266]) != null) {
                return str;
            }
            // 22533 plus 10 gives 22543, slot 1267's second argument.
            return bll(1266, 22533, 10);
        }

        public static String GetCachedString1267() {
            String str;
            if ((str = cache[1267]) != null) {
                return str;
            }
            // 22543 plus 12 gives 22555, slot 1268's second argument.
            return bll(1267, 22543, 12);
        }

        public static String GetCachedString1268() {
            String str;
            if ((str = cache[1268]) != null) {
                return str;
            }
            // 22555 plus 6 gives 22561, slot 1269's second argument.
            return bll(1268, 22555, 6);
        }

        public static String GetCachedString1269() {
            String str;
            if ((str = cache[1269]) != null) {
                return str;
            }
            // 22561 plus 12 gives 22573, slot 1270's second argument.
            return bll(1269, 22561, 12);
        }

        public static String GetCachedString1270() {
            String str;
            if ((str = cache[1270]) != null) {
                return str;
            }
            // 22573 plus 12 gives 22585, slot 1271's second argument.
            return bll(1270, 22573, 12);
        }

        public static String GetCachedString1271() {
            String str;
            if ((str = cache[1271]) != null) {
                return str;
            }
            // 22585 plus 7 gives 22592, slot 1272's second argument.
            return bll(1271, 22585, 7);
        }

        public static String GetCachedString1272() {
            String str;
            if ((str = cache[1272]) != null) {
                return str;
            }
            // 22592 plus 7 gives 22599, slot 1273's second argument.
            return bll(1272, 22592, 7);
        }

        public static String GetCachedString1273() {
            String str;
            if ((str = cache[1273]) != null) {
                return str;
            }
            // 22599 plus 18 gives 22617, slot 1274's second argument.
            return bll(1273, 22599, 18);
        }

        public static String GetCachedString1274() {
            String str;
            if ((str = cache[1274]) != null) {
                return str;
            }
            // 22617 plus 20 gives 22637, slot 1275's second argument.
            return bll(1274, 22617, 20);
        }

        public static String GetCachedString1275() {
            String str;
            if ((str = cache[1275]) != null) {
                return str;
            }
            // 22637 plus 21 gives 22658, slot 1276's second argument.
            return bll(1275, 22637, 21);
        }

        public static String GetCachedString1276() {
            String str;
            if ((str = cache[1276]) != null) {
                return str;
            }
            // 22658 plus 19 gives 22677, slot 1277's second argument.
            return bll(1276, 22658, 19);
        }

        public static String GetCachedString1277() {
            String str;
            if ((str = cache[1277]) != null) {
                return str;
            }
            // 22677 plus 22 gives 22699, slot 1278's second argument.
            return bll(1277, 22677, 22);
        }

        public static String GetCachedString1278() {
            String str;
            if ((str = cache[1278]) != null) {
                return str;
            }
            // 22699 plus 10 gives 22709, slot 1279's second argument.
            return bll(1278, 22699, 10);
        }

        public static String GetCachedString1279() {
            String str;
            if ((str = cache[1279]) != null) {
                return str;
            }
            // 22709 plus 3 gives 22712, slot 1280's second argument. This ties slot 1092 for the
            // smallest third argument.
            return bll(1279, 22709, 3);
        }

        public static String GetCachedString1280() {
            String str;
            if ((str = cache[1280]) != null) {
                return str;
            }
            // 22712 plus 12 gives 22724, slot 1281's second argument.
            return bll(1280, 22712, 12);
        }

        public static String GetCachedString1281() {
            String str;
            if ((str = cache[1281]) != null) {
                return str;
            }
            // 22724 plus 11 gives 22735, slot 1282's second argument.
            return bll(1281, 22724, 11);
        }

        public static String GetCachedString1282() {
            String str;
            if ((str = cache[1282]) != null) {
                return str;
            }
            // 22735 plus 17 gives 22752, slot 1283's second argument.
            return bll(1282, 22735, 17);
        }

        public static String GetCachedString1283() {
            String str;
            if ((str = cache[1283]) != null) {
                return str;
            }
            // 22752 plus 9 gives 22761, slot 1284's second argument.
            return bll(1283, 22752, 9);
        }

        public static String GetCachedString1284() {
            String str;
            if ((str = cache[1284]) != null) {
                return str;
            }
            // 22761 plus 49 gives 22810, slot 1285's second argument.
            return bll(1284, 22761, 49);
        }

        public static String GetCachedString1285() {
            String str;
            if ((str = cache[1285]) != null) {
                return str;
            }
            // 22810 plus 10 gives 22820, slot 1286's second argument.
            return bll(1285, 22810, 10);
        }

        public static String GetCachedString1286() {
            String str;
            if ((str = cache[1286]) != null) {
                return str;
            }
            // 22820 plus 6 gives 22826, slot 1287's second argument.
            return bll(1286, 22820, 6);
        }

        public static String GetCachedString1287() {
            String str;
            if ((str = cache[1287]) != null) {
                return str;
            }
            // 22826 plus 14 gives 22840, slot 1288's second argument.
            return bll(1287, 22826, 14);
        }

        public static String GetCachedString1288() {
            String str;
            if ((str = cache[1288]) != null) {
                return str;
            }
            // 22840 plus 17 gives 22857, slot 1289's second argument.
            return bll(1288, 22840, 17);
        }

        public static String GetCachedString1289() {
            String str;
            if ((str = cache[1289]) != null) {
                return str;
            }
            // 22857 plus 7 gives 22864, slot 1290's second argument.
            return bll(1289, 22857, 7);
        }

        public static String GetCachedString1290() {
            String str;
            if ((str = cache[1290]) != null) {
                return str;
            }
            // 22864 plus 8 gives 22872, slot 1291's second argument.
            return bll(1290, 22864, 8);
        }

        public static String GetCachedString1291() {
            String str;
            if ((str = cache[1291]) != null) {
                return str;
            }
            // 22872 plus 8 gives 22880, slot 1292's second argument.
            return bll(1291, 22872, 8);
        }

        public static String GetCachedString1292() {
            String str;
            if ((str = cache[1292]) != null) {
                return str;
            }
            // 22880 plus 7 gives 22887, slot 1293's second argument.
            return bll(1292, 22880, 7);
        }

        public static String GetCachedString1293() {
            String str;
            if ((str = cache[1293]) != null) {
                return str;
            }
            // 22887 plus 12 gives 22899, slot 1294's second argument.
            return bll(1293, 22887, 12);
        }

        public static String GetCachedString1294() {
            String str;
            if ((str = cache[1294]) != null) {
                return str;
            }
            // 22899 plus 41 gives 22940, slot 1295's second argument.
            return bll(1294, 22899, 41);
        }

        public static String GetCachedString1295() {
            String str;
            if ((str = cache[1295]) != null) {
                return str;
            }
            // 22940 plus 14 gives 22954, slot 1296's second argument.
            return bll(1295, 22940, 14);
        }

        public static String GetCachedString1296() {
            String str;
            if ((str = cache[1296]) != null) {
                return str;
            }
            // 22954 plus 12 gives 22966, slot 1297's second argument.
            return bll(1296, 22954, 12);
        }

        public static String GetCachedString1297() {
            String str;
            if ((str = cache[1297]) != null) {
                return str;
            }
            // 22966 plus 11 gives 22977, slot 1298's second argument.
            return bll(1297, 22966, 11);
        }

        public static String GetCachedString1298() {
            String str;
            if ((str = cache[1298]) != null) {
                return str;
            }
            // 22977 plus 11 gives 22988, slot 1299's second argument.
            return bll(1298, 22977, 11);
        }

        public static String GetCachedString1299() {
            String str;
            if ((str = cache[1299]) != null) {
                return str;
            }
            // 22988 plus 15 gives 23003, slot 1300's second argument.
            return bll(1299, 22988, 15);
        }

        public static String GetCachedString1300() {
            String str;
            if ((str = cache[1300]) != null) {
                return str;
            }
            // 23003 plus 20 gives 23023, slot 1301's second argument.
            return bll(1300, 23003, 20);
        }

        public static String GetCachedString1301() {
            String str;
            if ((str = cache[1301]) != null) {
                return str;
            }
            // 23023 plus 41 gives 23064, slot 1302's second argument.
            return bll(1301, 23023, 41);
        }

        public static String GetCachedString1302() {
            String str;
            if ((str = cache[1302]) != null) {
                return str;
            }
            // 23064 plus 8 gives 23072, slot 1303's second argument.
            return bll(1302, 23064, 8);
        }

        public static String GetCachedString1303() {
            String str;
            if ((str = cache[1303]) != null) {
                return str;
            }
            // 23072 plus 25 gives 23097, slot 1304's second argument.
            return bll(1303, 23072, 25);
        }

        public static String GetCachedString1304() {
            String str;
            if ((str = cache[1304]) != null) {
                return str;
            }
            // 23097 plus 8 gives 23105, slot 1305's second argument.
            return bll(1304, 23097, 8);
        }

        public static String GetCachedString1305() {
            String str;
            if ((str = cache[1305]) != null) {
                return str;
            }
            // 23105 plus 8 gives 23113, slot 1306's second argument.
            return bll(1305, 23105, 8);
        }

        public static String GetCachedString1306() {
            String str;
            if ((str = cache[1306]) != null) {
                return str;
            }
            // 23113 plus 7 gives 23120, slot 1307's second argument.
            return bll(1306, 23113, 7);
        }

        public static String GetCachedString1307() {
            String str;
            if ((str = cache[1307]) != null) {
                return str;
            }
            // 23120 plus 8 gives 23128, slot 1308's second argument.
            return bll(1307, 23120, 8);
        }

        public static String GetCachedString1308() {
            String str;
            if ((str = cache[1308]) != null) {
                return str;
            }
            // 23128 plus 8 gives 23136, slot 1309's second argument.
            return bll(1308, 23128, 8);
        }

        public static String GetCachedString1309() {
            String str;
            if ((str = cache[1309]) != null) {
                return str;
            }
            // 23136 plus 12 gives 23148, slot 1310's second argument.
            return bll(1309, 23136, 12);
        }

        public static String GetCachedString1310() {
            String str;
            if ((str = cache[1310]) != null) {
                return str;
            }
            // 23148 plus 25 gives 23173, slot 1311's second argument.
            return bll(1310, 23148, 25);
        }

        public static String GetCachedString1311() {
            String str;
            if ((str = cache[1311]) != null) {
                return str;
            }
            // 23173 plus 12 gives 23185, slot 1312's second argument.
            return bll(1311, 23173, 12);
        }

        public static String GetCachedString1312() {
            String str;
            if ((str = cache[1312]) != null) {
                return str;
            }
            // 23185 plus 13 gives 23198, slot 1313's second argument.
            return bll(1312, 23185, 13);
        }

        public static String GetCachedString1313() {
            String str;
            if ((str = cache[1313]) != null) {
                return str;
            }
            // 23198 plus 13 gives 23211, slot 1314's second argument.
            return bll(1313, 23198, 13);
        }

        public static String GetCachedString1314() {
            String str;
            if ((str = cache[1314]) != null) {
                return str;
            }
            // 23211 plus 43 gives 23254, slot 1315's second argument.
            return bll(1314, 23211, 43);
        }

        public static String GetCachedString1315() {
            String str;
            if ((str = cache[1315]) != null) {
                return str;
            }
            // 23254 plus 50 gives 23304, slot 1316's second argument. This is the last slot here
            // that passes 50.
            return bll(1315, 23254, 50);
        }

        public static String GetCachedString1316() {
            String str;
            if ((str = cache[1316]) != null) {
                return str;
            }
            // 23304 plus 20 gives 23324, slot 1317's second argument.
            return bll(1316, 23304, 20);
        }

        public static String GetCachedString1317() {
            String str;
            if ((str = cache[1317]) != null) {
                return str;
            }
            // 23324 plus 25 gives 23349, slot 1318's second argument.
            return bll(1317, 23324, 25);
        }

        public static String GetCachedString1318() {
            String str;
            if ((str = cache[1318]) != null) {
                return str;
            }
            // 23349 plus 25 gives 23374, slot 1319's second argument.
            return bll(1318, 23349, 25);
        }

        public static String GetCachedString1319() {
            String str;
            if ((str = cache[1319]) != null) {
                return str;
            }
            // 23374 plus 17 gives 23391, slot 1320's second argument.
            return bll(1319, 23374, 17);
        }

        public static String GetCachedString1320() {
            String str;
            if ((str = cache[1320]) != null) {
                return str;
            }
            // 23391 plus 33 gives 23424, slot 1321's second argument.
            return bll(1320, 23391, 33);
        }

        public static String GetCachedString1321() {
            String str;
            if ((str = cache[1321]) != null) {
                return str;
            }
            // 23424 plus 38 gives 23462, slot 1322's second argument.
            return bll(1321, 23424, 38);
        }

        public static String GetCachedString1322() {
            String str;
            if ((str = cache[1322]) != null) {
                return str;
            }
            // 23462 plus 27 gives 23489, slot 1323's second argument.
            return bll(1322, 23462, 27);
        }

        public static String GetCachedString1323() {
            String str;
            if ((str = cache[1323]) != null) {
                return str;
            }
            // 23489 plus 28 gives 23517, slot 1324's second argument.
            return bll(1323, 23489, 28);
        }

        public static String GetCachedString1324() {
            String str;
            if ((str = cache[1324]) != null) {
                return str;
            }
            // 23517 plus 31 gives 23548, slot 1325's second argument.
            return bll(1324, 23517, 31);
        }

        public static String GetCachedString1325() {
            String str;
            if ((str = cache[1325]) != null) {
                return str;
            }
            // 23548 plus 32 gives 23580, slot 1326's second argument.
            return bll(1325, 23548, 32);
        }

        public static String GetCachedString1326() {
            String str;
            if ((str = cache[1326]) != null) {
                return str;
            }
            // 23580 plus 4 gives 23584, slot 1327's second argument.
            return bll(1326, 23580, 4);
        }

        public static String GetCachedString1327() {
            String str;
            if ((str = cache[1327]) != null) {
                return str;
            }
            // 23584 plus 9 gives 23593, slot 1328's second argument.
            return bll(1327, 23584, 9);
        }

        public static String GetCachedString1328() {
            String str;
            if ((str = cache[1328]) != null) {
                return str;
            }
            // 23593 plus 8 gives 23601, slot 1329's second argument.
            return bll(1328, 23593, 8);
        }

        public static String GetCachedString1329() {
            String str;
            if ((str = cache[1329]) != null) {
                return str;
            }
            // 23601 plus 14 gives 23615, slot 1330's second argument.
            return bll(1329, 23601, 14);
        }

        public static String GetCachedString1330() {
            String str;
            if ((str = cache[1330]) != null) {
                return str;
            }
            // Slot 1330 closes the run: 23615 plus 19 gives 23634. Together, the 428 calls here
            // cover 16074 up to 23634 with no gap or overlap, so a slot added after this one would
            // start its second argument at 23634.
            return bll(1330, 23615, 19);
        }
    }
}
