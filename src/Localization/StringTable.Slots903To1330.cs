/*
 * Provides lazily filled string slots 903 through 1330 of StringTable, with one public static
 * accessor per slot, 428 in all. Each accessor reads its own index of the shared CachedStrings
 * store and returns that entry when it is non-null. Only when the entry is null does it call
 * DecodeAndCache with the slot number and two integer constants, and it returns whatever that call
 * yields. No accessor calls another, so they can be used in any order and any number of times.
 * Across the whole run, each call's second argument equals the previous call's second argument
 * plus its third, starting at 16147 and ending at 25686 + 17 = 25703.
 */
namespace Localization
{
  internal partial class StringTable
  {
    /// <summary>
    /// Slot 903 starts the numeric chain that every later accessor continues. With 16147 and 22
    /// here, the next accessor has to pass 16147 + 22 = 16169, and 904 does. The slot number is
    /// written twice, once as the CachedStrings index and once as the first DecodeAndCache
    /// argument, and the two agree in every accessor of this file. If they differed, the method
    /// would test one slot while handing a different number to DecodeAndCache.
    /// </summary>
    public static string CachedString903() => StringTable.CachedStrings[903] ?? StringTable.DecodeAndCache(903, 16147, 22);

    /// <summary>
    /// The ?? operator falls through only on null, so an entry holding an empty string still counts
    /// as present and is returned directly. Traced for 904: the first call sees null and returns
    /// DecodeAndCache(904, 16169, 23). If that call leaves a non-null value at index 904, every
    /// later call stops at the lookup. If index 904 is still null afterwards, each call repeats the
    /// full DecodeAndCache call.
    /// </summary>
    public static string CachedString904() => StringTable.CachedStrings[904] ?? StringTable.DecodeAndCache(904, 16169, 23);

    /// <summary>
    /// No lock surrounds the null test and the call after it. Two threads that both read a null
    /// slot 905 before either sees it filled will each call DecodeAndCache(905, 16192, 20), and
    /// each caller gets the value its own call returned. Any exception raised inside DecodeAndCache
    /// reaches the caller unchanged, since nothing here catches it, and the next call repeats the
    /// null test.
    /// </summary>
    public static string CachedString905() => StringTable.CachedStrings[905] ?? StringTable.DecodeAndCache(905, 16192, 20);

    /// <summary>
    /// Each accessor is static and takes no parameters. The slot is therefore fixed by the method a
    /// caller names, not by a run-time index, and no accessor needs any other to have run first.
    /// For 906 the second argument follows from 905's pair: 16192 + 20 = 16212. Then 16212 + 23
    /// gives 16235 for 907.
    /// </summary>
    public static string CachedString906() => StringTable.CachedStrings[906] ?? StringTable.DecodeAndCache(906, 16212, 23);

    public static string CachedString907() => StringTable.CachedStrings[907] ?? StringTable.DecodeAndCache(907, 16235, 28);

    public static string CachedString908() => StringTable.CachedStrings[908] ?? StringTable.DecodeAndCache(908, 16263, 21);

    public static string CachedString909() => StringTable.CachedStrings[909] ?? StringTable.DecodeAndCache(909, 16284, 20);

    /// <summary>
    /// Up to 910 the third arguments stay between 20 and 28, and 910's 24 moves the chain from
    /// 16304 to 16328 for 911. Only CachedStrings index 910 is tested here, so a filled entry at
    /// any other index never spares this slot its first DecodeAndCache call.
    /// </summary>
    public static string CachedString910() => StringTable.CachedStrings[910] ?? StringTable.DecodeAndCache(910, 16304, 24);

    public static string CachedString911() => StringTable.CachedStrings[911] ?? StringTable.DecodeAndCache(911, 16328, 22);

    public static string CachedString912() => StringTable.CachedStrings[912] ?? StringTable.DecodeAndCache(912, 16350, 22);

    public static string CachedString913() => StringTable.CachedStrings[913] ?? StringTable.DecodeAndCache(913, 16372, 18);

    public static string CachedString914() => StringTable.CachedStrings[914] ?? StringTable.DecodeAndCache(914, 16390, 16);

    public static string CachedString915() => StringTable.CachedStrings[915] ?? StringTable.DecodeAndCache(915, 16406, 23);

    public static string CachedString916() => StringTable.CachedStrings[916] ?? StringTable.DecodeAndCache(916, 16429, 24);

    public static string CachedString917() => StringTable.CachedStrings[917] ?? StringTable.DecodeAndCache(917, 16453, 23);

    public static string CachedString918() => StringTable.CachedStrings[918] ?? StringTable.DecodeAndCache(918, 16476, 21);

    public static string CachedString919() => StringTable.CachedStrings[919] ?? StringTable.DecodeAndCache(919, 16497, 17);

    /// <summary>
    /// 920 and 921 both pass 25 as the third argument, so their second arguments step by exactly
    /// 25: 16514, then 16539, then 16539 + 25 = 16564 for 922. Equal third arguments in
    /// neighbouring slots need no special handling, because each accessor computes nothing itself
    /// and only forwards its own three constants.
    /// </summary>
    public static string CachedString920() => StringTable.CachedStrings[920] ?? StringTable.DecodeAndCache(920, 16514, 25);

    public static string CachedString921() => StringTable.CachedStrings[921] ?? StringTable.DecodeAndCache(921, 16539, 25);

    public static string CachedString922() => StringTable.CachedStrings[922] ?? StringTable.DecodeAndCache(922, 16564, 26);

    public static string CachedString923() => StringTable.CachedStrings[923] ?? StringTable.DecodeAndCache(923, 16590, 24);

    public static string CachedString924() => StringTable.CachedStrings[924] ?? StringTable.DecodeAndCache(924, 16614, 17);

    public static string CachedString925() => StringTable.CachedStrings[925] ?? StringTable.DecodeAndCache(925, 16631, 24);

    public static string CachedString926() => StringTable.CachedStrings[926] ?? StringTable.DecodeAndCache(926, 16655, 16);

    public static string CachedString927() => StringTable.CachedStrings[927] ?? StringTable.DecodeAndCache(927, 16671, 22);

    public static string CachedString928() => StringTable.CachedStrings[928] ?? StringTable.DecodeAndCache(928, 16693, 18);

    /// <summary>
    /// 929 passes 13, and so does 932, while 930 and 931 between them pass 16 each. That gives
    /// second arguments 16711, 16724, 16740 and 16756, and then 16769 for 933.
    /// </summary>
    public static string CachedString929() => StringTable.CachedStrings[929] ?? StringTable.DecodeAndCache(929, 16711, 13);

    public static string CachedString930() => StringTable.CachedStrings[930] ?? StringTable.DecodeAndCache(930, 16724, 16);

    public static string CachedString931() => StringTable.CachedStrings[931] ?? StringTable.DecodeAndCache(931, 16740, 16);

    public static string CachedString932() => StringTable.CachedStrings[932] ?? StringTable.DecodeAndCache(932, 16756, 13);

    public static string CachedString933() => StringTable.CachedStrings[933] ?? StringTable.DecodeAndCache(933, 16769, 20);

    public static string CachedString934() => StringTable.CachedStrings[934] ?? StringTable.DecodeAndCache(934, 16789, 18);

    public static string CachedString935() => StringTable.CachedStrings[935] ?? StringTable.DecodeAndCache(935, 16807, 14);

    public static string CachedString936() => StringTable.CachedStrings[936] ?? StringTable.DecodeAndCache(936, 16821, 15);

    /// <summary>
    /// 937 carries a third argument of 9, and 938 begins at 16836 + 9 = 16845. Because the chain is
    /// a running total, changing the third argument of any one slot would leave every later second
    /// argument in the file off by the same difference, unless each one is shifted to match.
    /// </summary>
    public static string CachedString937() => StringTable.CachedStrings[937] ?? StringTable.DecodeAndCache(937, 16836, 9);

    public static string CachedString938() => StringTable.CachedStrings[938] ?? StringTable.DecodeAndCache(938, 16845, 20);

    public static string CachedString939() => StringTable.CachedStrings[939] ?? StringTable.DecodeAndCache(939, 16865, 11);

    public static string CachedString940() => StringTable.CachedStrings[940] ?? StringTable.DecodeAndCache(940, 16876, 11);

    public static string CachedString941() => StringTable.CachedStrings[941] ?? StringTable.DecodeAndCache(941, 16887, 11);

    public static string CachedString942() => StringTable.CachedStrings[942] ?? StringTable.DecodeAndCache(942, 16898, 19);

    public static string CachedString943() => StringTable.CachedStrings[943] ?? StringTable.DecodeAndCache(943, 16917, 19);

    /// <summary>
    /// 944 and 945 pass 10 apiece, so 16936 + 10 = 16946 and 16946 + 10 = 16956. The same pair of
    /// tens recurs at 948 and 949 and again at 954 and 955.
    /// </summary>
    public static string CachedString944() => StringTable.CachedStrings[944] ?? StringTable.DecodeAndCache(944, 16936, 10);

    public static string CachedString945() => StringTable.CachedStrings[945] ?? StringTable.DecodeAndCache(945, 16946, 10);

    public static string CachedString946() => StringTable.CachedStrings[946] ?? StringTable.DecodeAndCache(946, 16956, 11);

    public static string CachedString947() => StringTable.CachedStrings[947] ?? StringTable.DecodeAndCache(947, 16967, 13);

    public static string CachedString948() => StringTable.CachedStrings[948] ?? StringTable.DecodeAndCache(948, 16980, 10);

    public static string CachedString949() => StringTable.CachedStrings[949] ?? StringTable.DecodeAndCache(949, 16990, 10);

    public static string CachedString950() => StringTable.CachedStrings[950] ?? StringTable.DecodeAndCache(950, 17000, 12);

    public static string CachedString951() => StringTable.CachedStrings[951] ?? StringTable.DecodeAndCache(951, 17012, 12);

    public static string CachedString952() => StringTable.CachedStrings[952] ?? StringTable.DecodeAndCache(952, 17024, 13);

    public static string CachedString953() => StringTable.CachedStrings[953] ?? StringTable.DecodeAndCache(953, 17037, 13);

    public static string CachedString954() => StringTable.CachedStrings[954] ?? StringTable.DecodeAndCache(954, 17050, 10);

    public static string CachedString955() => StringTable.CachedStrings[955] ?? StringTable.DecodeAndCache(955, 17060, 10);

    public static string CachedString956() => StringTable.CachedStrings[956] ?? StringTable.DecodeAndCache(956, 17070, 11);

    /// <summary>
    /// From 944 to 963 the third arguments stay between 7 and 13. 957 has the lowest value of that
    /// stretch, 7, so 958 starts at 17081 + 7 = 17088. The null test does not depend on these
    /// numbers: once its entry is filled, a slot with a small third argument costs the same single
    /// lookup as any other.
    /// </summary>
    public static string CachedString957() => StringTable.CachedStrings[957] ?? StringTable.DecodeAndCache(957, 17081, 7);

    public static string CachedString958() => StringTable.CachedStrings[958] ?? StringTable.DecodeAndCache(958, 17088, 9);

    public static string CachedString959() => StringTable.CachedStrings[959] ?? StringTable.DecodeAndCache(959, 17097, 8);

    public static string CachedString960() => StringTable.CachedStrings[960] ?? StringTable.DecodeAndCache(960, 17105, 13);

    public static string CachedString961() => StringTable.CachedStrings[961] ?? StringTable.DecodeAndCache(961, 17118, 11);

    public static string CachedString962() => StringTable.CachedStrings[962] ?? StringTable.DecodeAndCache(962, 17129, 11);

    public static string CachedString963() => StringTable.CachedStrings[963] ?? StringTable.DecodeAndCache(963, 17140, 13);

    public static string CachedString964() => StringTable.CachedStrings[964] ?? StringTable.DecodeAndCache(964, 17153, 14);

    /// <summary>
    /// 965 passes 17 and 966 passes 20, moving the chain from 17167 to 17184 to 17204. The cached
    /// entry is read before anything else, so after a non-null entry is present, repeated calls
    /// never reach these constants again.
    /// </summary>
    public static string CachedString965() => StringTable.CachedStrings[965] ?? StringTable.DecodeAndCache(965, 17167, 17);

    public static string CachedString966() => StringTable.CachedStrings[966] ?? StringTable.DecodeAndCache(966, 17184, 20);

    public static string CachedString967() => StringTable.CachedStrings[967] ?? StringTable.DecodeAndCache(967, 17204, 14);

    public static string CachedString968() => StringTable.CachedStrings[968] ?? StringTable.DecodeAndCache(968, 17218, 15);

    public static string CachedString969() => StringTable.CachedStrings[969] ?? StringTable.DecodeAndCache(969, 17233, 14);

    public static string CachedString970() => StringTable.CachedStrings[970] ?? StringTable.DecodeAndCache(970, 17247, 13);

    public static string CachedString971() => StringTable.CachedStrings[971] ?? StringTable.DecodeAndCache(971, 17260, 15);

    public static string CachedString972() => StringTable.CachedStrings[972] ?? StringTable.DecodeAndCache(972, 17275, 10);

    public static string CachedString973() => StringTable.CachedStrings[973] ?? StringTable.DecodeAndCache(973, 17285, 24);

    public static string CachedString974() => StringTable.CachedStrings[974] ?? StringTable.DecodeAndCache(974, 17309, 12);

    /// <summary>
    /// 975 passes 5, while its neighbours pass 12 and 24. 17309 + 12 = 17321 gives this slot's
    /// second argument, and 17321 + 5 = 17326 gives 976's. Checking the sums on both sides like
    /// this confirms that an edited slot still lines up with its neighbours.
    /// </summary>
    public static string CachedString975() => StringTable.CachedStrings[975] ?? StringTable.DecodeAndCache(975, 17321, 5);

    public static string CachedString976() => StringTable.CachedStrings[976] ?? StringTable.DecodeAndCache(976, 17326, 24);

    public static string CachedString977() => StringTable.CachedStrings[977] ?? StringTable.DecodeAndCache(977, 17350, 10);

    public static string CachedString978() => StringTable.CachedStrings[978] ?? StringTable.DecodeAndCache(978, 17360, 16);

    public static string CachedString979() => StringTable.CachedStrings[979] ?? StringTable.DecodeAndCache(979, 17376, 10);

    public static string CachedString980() => StringTable.CachedStrings[980] ?? StringTable.DecodeAndCache(980, 17386, 12);

    public static string CachedString981() => StringTable.CachedStrings[981] ?? StringTable.DecodeAndCache(981, 17398, 6);

    /// <summary>
    /// 982 passes 59, the first third argument above 30 in the file, so the chain jumps from 17404
    /// to 17404 + 59 = 17463 for 983. A larger third argument does not change the accessor's own
    /// work, which is still one lookup and, on null, one forwarded call.
    /// </summary>
    public static string CachedString982() => StringTable.CachedStrings[982] ?? StringTable.DecodeAndCache(982, 17404, 59);

    public static string CachedString983() => StringTable.CachedStrings[983] ?? StringTable.DecodeAndCache(983, 17463, 12);

    public static string CachedString984() => StringTable.CachedStrings[984] ?? StringTable.DecodeAndCache(984, 17475, 5);

    public static string CachedString985() => StringTable.CachedStrings[985] ?? StringTable.DecodeAndCache(985, 17480, 4);

    /// <summary>
    /// 986 and 987 both pass 3, giving second arguments 17484 and 17487, and 988 then starts at
    /// 17487 + 3 = 17490. Slots this close together still have separate CachedStrings indices, so
    /// filling one never satisfies the null test of its neighbour.
    /// </summary>
    public static string CachedString986() => StringTable.CachedStrings[986] ?? StringTable.DecodeAndCache(986, 17484, 3);

    public static string CachedString987() => StringTable.CachedStrings[987] ?? StringTable.DecodeAndCache(987, 17487, 3);

    public static string CachedString988() => StringTable.CachedStrings[988] ?? StringTable.DecodeAndCache(988, 17490, 30);

    /// <summary>
    /// 989 passes a third argument of 1, the smallest in the file. Exactly seven accessors share
    /// that value: 989, 1019, 1039, 1119, 1163, 1164 and 1168. Each of them moves the chain forward
    /// by one, and here 17520 + 1 = 17521 is what 990 passes.
    /// </summary>
    public static string CachedString989() => StringTable.CachedStrings[989] ?? StringTable.DecodeAndCache(989, 17520, 1);

    public static string CachedString990() => StringTable.CachedStrings[990] ?? StringTable.DecodeAndCache(990, 17521, 7);

    public static string CachedString991() => StringTable.CachedStrings[991] ?? StringTable.DecodeAndCache(991, 17528, 4);

    public static string CachedString992() => StringTable.CachedStrings[992] ?? StringTable.DecodeAndCache(992, 17532, 4);

    public static string CachedString993() => StringTable.CachedStrings[993] ?? StringTable.DecodeAndCache(993, 17536, 5);

    public static string CachedString994() => StringTable.CachedStrings[994] ?? StringTable.DecodeAndCache(994, 17541, 5);

    public static string CachedString995() => StringTable.CachedStrings[995] ?? StringTable.DecodeAndCache(995, 17546, 4);

    public static string CachedString996() => StringTable.CachedStrings[996] ?? StringTable.DecodeAndCache(996, 17550, 5);

    public static string CachedString997() => StringTable.CachedStrings[997] ?? StringTable.DecodeAndCache(997, 17555, 8);

    /// <summary>
    /// 998 passes 84, and the next two accessors pass 65 each. The second arguments therefore run
    /// 17563, 17647, 17712, and then 17777 for 1001. 84 is the third-largest third argument in the
    /// file, behind 1698 at 1312 and 221 at 1011.
    /// </summary>
    public static string CachedString998() => StringTable.CachedStrings[998] ?? StringTable.DecodeAndCache(998, 17563, 84);

    public static string CachedString999() => StringTable.CachedStrings[999] ?? StringTable.DecodeAndCache(999, 17647, 65);

    public static string CachedString1000() => StringTable.CachedStrings[1000] ?? StringTable.DecodeAndCache(1000, 17712, 65);

    public static string CachedString1001() => StringTable.CachedStrings[1001] ?? StringTable.DecodeAndCache(1001, 17777, 3);

    public static string CachedString1002() => StringTable.CachedStrings[1002] ?? StringTable.DecodeAndCache(1002, 17780, 3);

    public static string CachedString1003() => StringTable.CachedStrings[1003] ?? StringTable.DecodeAndCache(1003, 17783, 46);

    public static string CachedString1004() => StringTable.CachedStrings[1004] ?? StringTable.DecodeAndCache(1004, 17829, 7);

    public static string CachedString1005() => StringTable.CachedStrings[1005] ?? StringTable.DecodeAndCache(1005, 17836, 4);

    public static string CachedString1006() => StringTable.CachedStrings[1006] ?? StringTable.DecodeAndCache(1006, 17840, 9);

    /// <summary>
    /// 1007 passes 38, and 1009 passes 46, with 1008's 15 between them. The chain runs 17849 + 38 =
    /// 17887, then 17887 + 15 = 17902, then 17902 + 46 = 17948. The value 46 also appears at 1003,
    /// 1250 and 1288.
    /// </summary>
    public static string CachedString1007() => StringTable.CachedStrings[1007] ?? StringTable.DecodeAndCache(1007, 17849, 38);

    public static string CachedString1008() => StringTable.CachedStrings[1008] ?? StringTable.DecodeAndCache(1008, 17887, 15);

    public static string CachedString1009() => StringTable.CachedStrings[1009] ?? StringTable.DecodeAndCache(1009, 17902, 46);

    public static string CachedString1010() => StringTable.CachedStrings[1010] ?? StringTable.DecodeAndCache(1010, 17948, 12);

    /// <summary>
    /// 1011 passes 221, the second-largest third argument in the file, so 1012 starts at 17960 +
    /// 221 = 18181. The accessor treats this slot no differently from a one-unit slot. Once a
    /// non-null entry is in place, returning it is a single index read however large the third
    /// argument is.
    /// </summary>
    public static string CachedString1011() => StringTable.CachedStrings[1011] ?? StringTable.DecodeAndCache(1011, 17960, 221);

    public static string CachedString1012() => StringTable.CachedStrings[1012] ?? StringTable.DecodeAndCache(1012, 18181, 74);

    public static string CachedString1013() => StringTable.CachedStrings[1013] ?? StringTable.DecodeAndCache(1013, 18255, 25);

    public static string CachedString1014() => StringTable.CachedStrings[1014] ?? StringTable.DecodeAndCache(1014, 18280, 17);

    public static string CachedString1015() => StringTable.CachedStrings[1015] ?? StringTable.DecodeAndCache(1015, 18297, 8);

    public static string CachedString1016() => StringTable.CachedStrings[1016] ?? StringTable.DecodeAndCache(1016, 18305, 62);

    public static string CachedString1017() => StringTable.CachedStrings[1017] ?? StringTable.DecodeAndCache(1017, 18367, 6);

    public static string CachedString1018() => StringTable.CachedStrings[1018] ?? StringTable.DecodeAndCache(1018, 18373, 12);

    /// <summary>
    /// 1019 is the second of the seven accessors whose third argument is 1, and 18385 + 1 = 18386
    /// is the second argument of 1020. If this slot's entry is an empty string it is returned as
    /// is, since ?? reacts only to null.
    /// </summary>
    public static string CachedString1019() => StringTable.CachedStrings[1019] ?? StringTable.DecodeAndCache(1019, 18385, 1);

    public static string CachedString1020() => StringTable.CachedStrings[1020] ?? StringTable.DecodeAndCache(1020, 18386, 14);

    public static string CachedString1021() => StringTable.CachedStrings[1021] ?? StringTable.DecodeAndCache(1021, 18400, 21);

    public static string CachedString1022() => StringTable.CachedStrings[1022] ?? StringTable.DecodeAndCache(1022, 18421, 5);

    public static string CachedString1023() => StringTable.CachedStrings[1023] ?? StringTable.DecodeAndCache(1023, 18426, 14);

    public static string CachedString1024() => StringTable.CachedStrings[1024] ?? StringTable.DecodeAndCache(1024, 18440, 3);

    /// <summary>
    /// 1025 passes 32 after 1024's 3. So 18440 + 3 = 18443 is this slot's second argument, and
    /// 18443 + 32 = 18475 is 1026's.
    /// </summary>
    public static string CachedString1025() => StringTable.CachedStrings[1025] ?? StringTable.DecodeAndCache(1025, 18443, 32);

    public static string CachedString1026() => StringTable.CachedStrings[1026] ?? StringTable.DecodeAndCache(1026, 18475, 7);

    public static string CachedString1027() => StringTable.CachedStrings[1027] ?? StringTable.DecodeAndCache(1027, 18482, 6);

    public static string CachedString1028() => StringTable.CachedStrings[1028] ?? StringTable.DecodeAndCache(1028, 18488, 11);

    public static string CachedString1029() => StringTable.CachedStrings[1029] ?? StringTable.DecodeAndCache(1029, 18499, 13);

    public static string CachedString1030() => StringTable.CachedStrings[1030] ?? StringTable.DecodeAndCache(1030, 18512, 10);

    public static string CachedString1031() => StringTable.CachedStrings[1031] ?? StringTable.DecodeAndCache(1031, 18522, 8);

    public static string CachedString1032() => StringTable.CachedStrings[1032] ?? StringTable.DecodeAndCache(1032, 18530, 11);

    public static string CachedString1033() => StringTable.CachedStrings[1033] ?? StringTable.DecodeAndCache(1033, 18541, 9);

    public static string CachedString1034() => StringTable.CachedStrings[1034] ?? StringTable.DecodeAndCache(1034, 18550, 11);

    public static string CachedString1035() => StringTable.CachedStrings[1035] ?? StringTable.DecodeAndCache(1035, 18561, 6);

    public static string CachedString1036() => StringTable.CachedStrings[1036] ?? StringTable.DecodeAndCache(1036, 18567, 9);

    public static string CachedString1037() => StringTable.CachedStrings[1037] ?? StringTable.DecodeAndCache(1037, 18576, 10);

    public static string CachedString1038() => StringTable.CachedStrings[1038] ?? StringTable.DecodeAndCache(1038, 18586, 12);

    /// <summary>
    /// 1039 has a third argument of 1 and sits between 1038, which leads to 18586 + 12 = 18598, and
    /// 1040, which starts at 18598 + 1 = 18599. Checking both sums when touching a slot catches a
    /// mismatch on either side.
    /// </summary>
    public static string CachedString1039() => StringTable.CachedStrings[1039] ?? StringTable.DecodeAndCache(1039, 18598, 1);

    public static string CachedString1040() => StringTable.CachedStrings[1040] ?? StringTable.DecodeAndCache(1040, 18599, 8);

    public static string CachedString1041() => StringTable.CachedStrings[1041] ?? StringTable.DecodeAndCache(1041, 18607, 17);

    public static string CachedString1042() => StringTable.CachedStrings[1042] ?? StringTable.DecodeAndCache(1042, 18624, 29);

    public static string CachedString1043() => StringTable.CachedStrings[1043] ?? StringTable.DecodeAndCache(1043, 18653, 17);

    public static string CachedString1044() => StringTable.CachedStrings[1044] ?? StringTable.DecodeAndCache(1044, 18670, 15);

    public static string CachedString1045() => StringTable.CachedStrings[1045] ?? StringTable.DecodeAndCache(1045, 18685, 13);

    public static string CachedString1046() => StringTable.CachedStrings[1046] ?? StringTable.DecodeAndCache(1046, 18698, 11);

    public static string CachedString1047() => StringTable.CachedStrings[1047] ?? StringTable.DecodeAndCache(1047, 18709, 7);

    public static string CachedString1048() => StringTable.CachedStrings[1048] ?? StringTable.DecodeAndCache(1048, 18716, 11);

    public static string CachedString1049() => StringTable.CachedStrings[1049] ?? StringTable.DecodeAndCache(1049, 18727, 8);

    public static string CachedString1050() => StringTable.CachedStrings[1050] ?? StringTable.DecodeAndCache(1050, 18735, 17);

    public static string CachedString1051() => StringTable.CachedStrings[1051] ?? StringTable.DecodeAndCache(1051, 18752, 17);

    public static string CachedString1052() => StringTable.CachedStrings[1052] ?? StringTable.DecodeAndCache(1052, 18769, 6);

    public static string CachedString1053() => StringTable.CachedStrings[1053] ?? StringTable.DecodeAndCache(1053, 18775, 16);

    public static string CachedString1054() => StringTable.CachedStrings[1054] ?? StringTable.DecodeAndCache(1054, 18791, 19);

    public static string CachedString1055() => StringTable.CachedStrings[1055] ?? StringTable.DecodeAndCache(1055, 18810, 14);

    public static string CachedString1056() => StringTable.CachedStrings[1056] ?? StringTable.DecodeAndCache(1056, 18824, 13);

    /// <summary>
    /// 1057 passes 66 and 1058 passes 40, moving the chain from 18837 to 18903 and then to 18943.
    /// 66 recurs as the third argument of 1187 and 1273. The repeated value does not tie those
    /// slots together: each reads, and on null forwards, only its own numbers.
    /// </summary>
    public static string CachedString1057() => StringTable.CachedStrings[1057] ?? StringTable.DecodeAndCache(1057, 18837, 66);

    public static string CachedString1058() => StringTable.CachedStrings[1058] ?? StringTable.DecodeAndCache(1058, 18903, 40);

    public static string CachedString1059() => StringTable.CachedStrings[1059] ?? StringTable.DecodeAndCache(1059, 18943, 17);

    public static string CachedString1060() => StringTable.CachedStrings[1060] ?? StringTable.DecodeAndCache(1060, 18960, 6);

    public static string CachedString1061() => StringTable.CachedStrings[1061] ?? StringTable.DecodeAndCache(1061, 18966, 33);

    public static string CachedString1062() => StringTable.CachedStrings[1062] ?? StringTable.DecodeAndCache(1062, 18999, 6);

    public static string CachedString1063() => StringTable.CachedStrings[1063] ?? StringTable.DecodeAndCache(1063, 19005, 16);

    public static string CachedString1064() => StringTable.CachedStrings[1064] ?? StringTable.DecodeAndCache(1064, 19021, 7);

    public static string CachedString1065() => StringTable.CachedStrings[1065] ?? StringTable.DecodeAndCache(1065, 19028, 5);

    public static string CachedString1066() => StringTable.CachedStrings[1066] ?? StringTable.DecodeAndCache(1066, 19033, 28);

    public static string CachedString1067() => StringTable.CachedStrings[1067] ?? StringTable.DecodeAndCache(1067, 19061, 27);

    public static string CachedString1068() => StringTable.CachedStrings[1068] ?? StringTable.DecodeAndCache(1068, 19088, 17);

    public static string CachedString1069() => StringTable.CachedStrings[1069] ?? StringTable.DecodeAndCache(1069, 19105, 14);

    public static string CachedString1070() => StringTable.CachedStrings[1070] ?? StringTable.DecodeAndCache(1070, 19119, 36);

    public static string CachedString1071() => StringTable.CachedStrings[1071] ?? StringTable.DecodeAndCache(1071, 19155, 47);

    /// <summary>
    /// 1072 passes 60, the same value as 1289, and here 19202 + 60 = 19262 feeds 1073. The
    /// accessors forward their constants without checking them, so the chain holds only because
    /// each constant is written to match its predecessor.
    /// </summary>
    public static string CachedString1072() => StringTable.CachedStrings[1072] ?? StringTable.DecodeAndCache(1072, 19202, 60);

    public static string CachedString1073() => StringTable.CachedStrings[1073] ?? StringTable.DecodeAndCache(1073, 19262, 9);

    public static string CachedString1074() => StringTable.CachedStrings[1074] ?? StringTable.DecodeAndCache(1074, 19271, 12);

    public static string CachedString1075() => StringTable.CachedStrings[1075] ?? StringTable.DecodeAndCache(1075, 19283, 16);

    public static string CachedString1076() => StringTable.CachedStrings[1076] ?? StringTable.DecodeAndCache(1076, 19299, 36);

    public static string CachedString1077() => StringTable.CachedStrings[1077] ?? StringTable.DecodeAndCache(1077, 19335, 53);

    public static string CachedString1078() => StringTable.CachedStrings[1078] ?? StringTable.DecodeAndCache(1078, 19388, 19);

    public static string CachedString1079() => StringTable.CachedStrings[1079] ?? StringTable.DecodeAndCache(1079, 19407, 34);

    public static string CachedString1080() => StringTable.CachedStrings[1080] ?? StringTable.DecodeAndCache(1080, 19441, 19);

    public static string CachedString1081() => StringTable.CachedStrings[1081] ?? StringTable.DecodeAndCache(1081, 19460, 35);

    public static string CachedString1082() => StringTable.CachedStrings[1082] ?? StringTable.DecodeAndCache(1082, 19495, 32);

    public static string CachedString1083() => StringTable.CachedStrings[1083] ?? StringTable.DecodeAndCache(1083, 19527, 28);

    public static string CachedString1084() => StringTable.CachedStrings[1084] ?? StringTable.DecodeAndCache(1084, 19555, 8);

    public static string CachedString1085() => StringTable.CachedStrings[1085] ?? StringTable.DecodeAndCache(1085, 19563, 19);

    public static string CachedString1086() => StringTable.CachedStrings[1086] ?? StringTable.DecodeAndCache(1086, 19582, 18);

    public static string CachedString1087() => StringTable.CachedStrings[1087] ?? StringTable.DecodeAndCache(1087, 19600, 19);

    public static string CachedString1088() => StringTable.CachedStrings[1088] ?? StringTable.DecodeAndCache(1088, 19619, 13);

    public static string CachedString1089() => StringTable.CachedStrings[1089] ?? StringTable.DecodeAndCache(1089, 19632, 16);

    public static string CachedString1090() => StringTable.CachedStrings[1090] ?? StringTable.DecodeAndCache(1090, 19648, 12);

    public static string CachedString1091() => StringTable.CachedStrings[1091] ?? StringTable.DecodeAndCache(1091, 19660, 8);

    public static string CachedString1092() => StringTable.CachedStrings[1092] ?? StringTable.DecodeAndCache(1092, 19668, 11);

    public static string CachedString1093() => StringTable.CachedStrings[1093] ?? StringTable.DecodeAndCache(1093, 19679, 11);

    public static string CachedString1094() => StringTable.CachedStrings[1094] ?? StringTable.DecodeAndCache(1094, 19690, 16);

    public static string CachedString1095() => StringTable.CachedStrings[1095] ?? StringTable.DecodeAndCache(1095, 19706, 17);

    public static string CachedString1096() => StringTable.CachedStrings[1096] ?? StringTable.DecodeAndCache(1096, 19723, 20);

    public static string CachedString1097() => StringTable.CachedStrings[1097] ?? StringTable.DecodeAndCache(1097, 19743, 16);

    public static string CachedString1098() => StringTable.CachedStrings[1098] ?? StringTable.DecodeAndCache(1098, 19759, 11);

    public static string CachedString1099() => StringTable.CachedStrings[1099] ?? StringTable.DecodeAndCache(1099, 19770, 23);

    /// <summary>
    /// 1100 passes 31, a value also passed by 1183, 1236, 1254 and 1311. Here 19793 + 31 = 19824
    /// becomes the second argument of 1101.
    /// </summary>
    public static string CachedString1100() => StringTable.CachedStrings[1100] ?? StringTable.DecodeAndCache(1100, 19793, 31);

    public static string CachedString1101() => StringTable.CachedStrings[1101] ?? StringTable.DecodeAndCache(1101, 19824, 15);

    public static string CachedString1102() => StringTable.CachedStrings[1102] ?? StringTable.DecodeAndCache(1102, 19839, 20);

    public static string CachedString1103() => StringTable.CachedStrings[1103] ?? StringTable.DecodeAndCache(1103, 19859, 24);

    public static string CachedString1104() => StringTable.CachedStrings[1104] ?? StringTable.DecodeAndCache(1104, 19883, 18);

    public static string CachedString1105() => StringTable.CachedStrings[1105] ?? StringTable.DecodeAndCache(1105, 19901, 13);

    public static string CachedString1106() => StringTable.CachedStrings[1106] ?? StringTable.DecodeAndCache(1106, 19914, 24);

    public static string CachedString1107() => StringTable.CachedStrings[1107] ?? StringTable.DecodeAndCache(1107, 19938, 20);

    public static string CachedString1108() => StringTable.CachedStrings[1108] ?? StringTable.DecodeAndCache(1108, 19958, 17);

    public static string CachedString1109() => StringTable.CachedStrings[1109] ?? StringTable.DecodeAndCache(1109, 19975, 27);

    public static string CachedString1110() => StringTable.CachedStrings[1110] ?? StringTable.DecodeAndCache(1110, 20002, 23);

    public static string CachedString1111() => StringTable.CachedStrings[1111] ?? StringTable.DecodeAndCache(1111, 20025, 12);

    public static string CachedString1112() => StringTable.CachedStrings[1112] ?? StringTable.DecodeAndCache(1112, 20037, 18);

    public static string CachedString1113() => StringTable.CachedStrings[1113] ?? StringTable.DecodeAndCache(1113, 20055, 9);

    /// <summary>
    /// 1114 and 1117 pass 2, and 1119 passes 1, so three short steps fall within six slots: 20064 +
    /// 2 = 20066, 20094 + 2 = 20096, and 20106 + 1 = 20107. The short values leave the accessor
    /// logic unchanged.
    /// </summary>
    public static string CachedString1114() => StringTable.CachedStrings[1114] ?? StringTable.DecodeAndCache(1114, 20064, 2);

    public static string CachedString1115() => StringTable.CachedStrings[1115] ?? StringTable.DecodeAndCache(1115, 20066, 13);

    public static string CachedString1116() => StringTable.CachedStrings[1116] ?? StringTable.DecodeAndCache(1116, 20079, 15);

    public static string CachedString1117() => StringTable.CachedStrings[1117] ?? StringTable.DecodeAndCache(1117, 20094, 2);

    public static string CachedString1118() => StringTable.CachedStrings[1118] ?? StringTable.DecodeAndCache(1118, 20096, 10);

    public static string CachedString1119() => StringTable.CachedStrings[1119] ?? StringTable.DecodeAndCache(1119, 20106, 1);

    public static string CachedString1120() => StringTable.CachedStrings[1120] ?? StringTable.DecodeAndCache(1120, 20107, 16);

    public static string CachedString1121() => StringTable.CachedStrings[1121] ?? StringTable.DecodeAndCache(1121, 20123, 18);

    public static string CachedString1122() => StringTable.CachedStrings[1122] ?? StringTable.DecodeAndCache(1122, 20141, 16);

    public static string CachedString1123() => StringTable.CachedStrings[1123] ?? StringTable.DecodeAndCache(1123, 20157, 22);

    public static string CachedString1124() => StringTable.CachedStrings[1124] ?? StringTable.DecodeAndCache(1124, 20179, 14);

    /// <summary>
    /// 1125, 1126 and 1127 each pass 17, so their second arguments rise in equal steps: 20193,
    /// 20210, 20227, and then 20244 for 1128. In a run like this a change to one middle value is
    /// easy to miss, yet every later second argument must move with it.
    /// </summary>
    public static string CachedString1125() => StringTable.CachedStrings[1125] ?? StringTable.DecodeAndCache(1125, 20193, 17);

    public static string CachedString1126() => StringTable.CachedStrings[1126] ?? StringTable.DecodeAndCache(1126, 20210, 17);

    public static string CachedString1127() => StringTable.CachedStrings[1127] ?? StringTable.DecodeAndCache(1127, 20227, 17);

    public static string CachedString1128() => StringTable.CachedStrings[1128] ?? StringTable.DecodeAndCache(1128, 20244, 14);

    public static string CachedString1129() => StringTable.CachedStrings[1129] ?? StringTable.DecodeAndCache(1129, 20258, 15);

    public static string CachedString1130() => StringTable.CachedStrings[1130] ?? StringTable.DecodeAndCache(1130, 20273, 15);

    public static string CachedString1131() => StringTable.CachedStrings[1131] ?? StringTable.DecodeAndCache(1131, 20288, 12);

    public static string CachedString1132() => StringTable.CachedStrings[1132] ?? StringTable.DecodeAndCache(1132, 20300, 8);

    public static string CachedString1133() => StringTable.CachedStrings[1133] ?? StringTable.DecodeAndCache(1133, 20308, 12);

    public static string CachedString1134() => StringTable.CachedStrings[1134] ?? StringTable.DecodeAndCache(1134, 20320, 8);

    public static string CachedString1135() => StringTable.CachedStrings[1135] ?? StringTable.DecodeAndCache(1135, 20328, 13);

    public static string CachedString1136() => StringTable.CachedStrings[1136] ?? StringTable.DecodeAndCache(1136, 20341, 15);

    public static string CachedString1137() => StringTable.CachedStrings[1137] ?? StringTable.DecodeAndCache(1137, 20356, 14);

    public static string CachedString1138() => StringTable.CachedStrings[1138] ?? StringTable.DecodeAndCache(1138, 20370, 10);

    public static string CachedString1139() => StringTable.CachedStrings[1139] ?? StringTable.DecodeAndCache(1139, 20380, 18);

    public static string CachedString1140() => StringTable.CachedStrings[1140] ?? StringTable.DecodeAndCache(1140, 20398, 19);

    public static string CachedString1141() => StringTable.CachedStrings[1141] ?? StringTable.DecodeAndCache(1141, 20417, 13);

    public static string CachedString1142() => StringTable.CachedStrings[1142] ?? StringTable.DecodeAndCache(1142, 20430, 20);

    public static string CachedString1143() => StringTable.CachedStrings[1143] ?? StringTable.DecodeAndCache(1143, 20450, 14);

    public static string CachedString1144() => StringTable.CachedStrings[1144] ?? StringTable.DecodeAndCache(1144, 20464, 8);

    public static string CachedString1145() => StringTable.CachedStrings[1145] ?? StringTable.DecodeAndCache(1145, 20472, 16);

    public static string CachedString1146() => StringTable.CachedStrings[1146] ?? StringTable.DecodeAndCache(1146, 20488, 12);

    /// <summary>
    /// 1147 passes 3, so 1148 begins at 20500 + 3 = 20503. The ?? operator returns its right-hand
    /// operand unchanged, so whatever DecodeAndCache returns, null included, is what the caller of
    /// this accessor receives.
    /// </summary>
    public static string CachedString1147() => StringTable.CachedStrings[1147] ?? StringTable.DecodeAndCache(1147, 20500, 3);

    public static string CachedString1148() => StringTable.CachedStrings[1148] ?? StringTable.DecodeAndCache(1148, 20503, 10);

    public static string CachedString1149() => StringTable.CachedStrings[1149] ?? StringTable.DecodeAndCache(1149, 20513, 8);

    public static string CachedString1150() => StringTable.CachedStrings[1150] ?? StringTable.DecodeAndCache(1150, 20521, 6);

    public static string CachedString1151() => StringTable.CachedStrings[1151] ?? StringTable.DecodeAndCache(1151, 20527, 11);

    public static string CachedString1152() => StringTable.CachedStrings[1152] ?? StringTable.DecodeAndCache(1152, 20538, 16);

    public static string CachedString1153() => StringTable.CachedStrings[1153] ?? StringTable.DecodeAndCache(1153, 20554, 10);

    public static string CachedString1154() => StringTable.CachedStrings[1154] ?? StringTable.DecodeAndCache(1154, 20564, 14);

    public static string CachedString1155() => StringTable.CachedStrings[1155] ?? StringTable.DecodeAndCache(1155, 20578, 12);

    public static string CachedString1156() => StringTable.CachedStrings[1156] ?? StringTable.DecodeAndCache(1156, 20590, 10);

    public static string CachedString1157() => StringTable.CachedStrings[1157] ?? StringTable.DecodeAndCache(1157, 20600, 9);

    public static string CachedString1158() => StringTable.CachedStrings[1158] ?? StringTable.DecodeAndCache(1158, 20609, 8);

    public static string CachedString1159() => StringTable.CachedStrings[1159] ?? StringTable.DecodeAndCache(1159, 20617, 7);

    public static string CachedString1160() => StringTable.CachedStrings[1160] ?? StringTable.DecodeAndCache(1160, 20624, 7);

    public static string CachedString1161() => StringTable.CachedStrings[1161] ?? StringTable.DecodeAndCache(1161, 20631, 20);

    public static string CachedString1162() => StringTable.CachedStrings[1162] ?? StringTable.DecodeAndCache(1162, 20651, 14);

    /// <summary>
    /// 1163 and 1164 are the only neighbouring accessors that both pass 1: 20665 + 1 = 20666, then
    /// 20666 + 1 = 20667 for 1165. 1168, four slots later, is the last of the seven one-unit slots,
    /// stepping from 20696 to 20697.
    /// </summary>
    public static string CachedString1163() => StringTable.CachedStrings[1163] ?? StringTable.DecodeAndCache(1163, 20665, 1);

    public static string CachedString1164() => StringTable.CachedStrings[1164] ?? StringTable.DecodeAndCache(1164, 20666, 1);

    public static string CachedString1165() => StringTable.CachedStrings[1165] ?? StringTable.DecodeAndCache(1165, 20667, 9);

    public static string CachedString1166() => StringTable.CachedStrings[1166] ?? StringTable.DecodeAndCache(1166, 20676, 8);

    public static string CachedString1167() => StringTable.CachedStrings[1167] ?? StringTable.DecodeAndCache(1167, 20684, 12);

    public static string CachedString1168() => StringTable.CachedStrings[1168] ?? StringTable.DecodeAndCache(1168, 20696, 1);

    public static string CachedString1169() => StringTable.CachedStrings[1169] ?? StringTable.DecodeAndCache(1169, 20697, 11);

    public static string CachedString1170() => StringTable.CachedStrings[1170] ?? StringTable.DecodeAndCache(1170, 20708, 16);

    public static string CachedString1171() => StringTable.CachedStrings[1171] ?? StringTable.DecodeAndCache(1171, 20724, 33);

    public static string CachedString1172() => StringTable.CachedStrings[1172] ?? StringTable.DecodeAndCache(1172, 20757, 10);

    public static string CachedString1173() => StringTable.CachedStrings[1173] ?? StringTable.DecodeAndCache(1173, 20767, 17);

    public static string CachedString1174() => StringTable.CachedStrings[1174] ?? StringTable.DecodeAndCache(1174, 20784, 13);

    public static string CachedString1175() => StringTable.CachedStrings[1175] ?? StringTable.DecodeAndCache(1175, 20797, 15);

    public static string CachedString1176() => StringTable.CachedStrings[1176] ?? StringTable.DecodeAndCache(1176, 20812, 18);

    public static string CachedString1177() => StringTable.CachedStrings[1177] ?? StringTable.DecodeAndCache(1177, 20830, 16);

    public static string CachedString1178() => StringTable.CachedStrings[1178] ?? StringTable.DecodeAndCache(1178, 20846, 27);

    public static string CachedString1179() => StringTable.CachedStrings[1179] ?? StringTable.DecodeAndCache(1179, 20873, 4);

    public static string CachedString1180() => StringTable.CachedStrings[1180] ?? StringTable.DecodeAndCache(1180, 20877, 13);

    public static string CachedString1181() => StringTable.CachedStrings[1181] ?? StringTable.DecodeAndCache(1181, 20890, 35);

    /// <summary>
    /// 1182 passes 39, a value it shares with 1191, 1271, 1292 and 1313. Here 20925 + 39 = 20964
    /// becomes 1183's second argument, and 1183 adds 31 to reach 20995.
    /// </summary>
    public static string CachedString1182() => StringTable.CachedStrings[1182] ?? StringTable.DecodeAndCache(1182, 20925, 39);

    public static string CachedString1183() => StringTable.CachedStrings[1183] ?? StringTable.DecodeAndCache(1183, 20964, 31);

    public static string CachedString1184() => StringTable.CachedStrings[1184] ?? StringTable.DecodeAndCache(1184, 20995, 4);

    public static string CachedString1185() => StringTable.CachedStrings[1185] ?? StringTable.DecodeAndCache(1185, 20999, 33);

    public static string CachedString1186() => StringTable.CachedStrings[1186] ?? StringTable.DecodeAndCache(1186, 21032, 24);

    /// <summary>
    /// 1187 passes 66, lifting the chain from 21056 to 21122 for 1188. 1188 and 1189 then add 27
    /// and 28 to reach 21177. The slot number 1187 still matches the CachedStrings index, as it
    /// does in every accessor here.
    /// </summary>
    public static string CachedString1187() => StringTable.CachedStrings[1187] ?? StringTable.DecodeAndCache(1187, 21056, 66);

    public static string CachedString1188() => StringTable.CachedStrings[1188] ?? StringTable.DecodeAndCache(1188, 21122, 27);

    public static string CachedString1189() => StringTable.CachedStrings[1189] ?? StringTable.DecodeAndCache(1189, 21149, 28);

    public static string CachedString1190() => StringTable.CachedStrings[1190] ?? StringTable.DecodeAndCache(1190, 21177, 21);

    public static string CachedString1191() => StringTable.CachedStrings[1191] ?? StringTable.DecodeAndCache(1191, 21198, 39);

    public static string CachedString1192() => StringTable.CachedStrings[1192] ?? StringTable.DecodeAndCache(1192, 21237, 21);

    public static string CachedString1193() => StringTable.CachedStrings[1193] ?? StringTable.DecodeAndCache(1193, 21258, 8);

    /// <summary>
    /// 1194 passes 51, as does 1324, and 21266 + 51 = 21317 for 1195. After that the chain moves in
    /// steps of 12, 11 and 12.
    /// </summary>
    public static string CachedString1194() => StringTable.CachedStrings[1194] ?? StringTable.DecodeAndCache(1194, 21266, 51);

    public static string CachedString1195() => StringTable.CachedStrings[1195] ?? StringTable.DecodeAndCache(1195, 21317, 12);

    public static string CachedString1196() => StringTable.CachedStrings[1196] ?? StringTable.DecodeAndCache(1196, 21329, 11);

    public static string CachedString1197() => StringTable.CachedStrings[1197] ?? StringTable.DecodeAndCache(1197, 21340, 12);

    public static string CachedString1198() => StringTable.CachedStrings[1198] ?? StringTable.DecodeAndCache(1198, 21352, 8);

    /// <summary>
    /// 1199 through 1203 form the longest run of equal third arguments in the file: five slots of
    /// 15 each. Their second arguments are 21360, 21375, 21390, 21405 and 21420, and 1204 starts at
    /// 21420 + 15 = 21435.
    /// </summary>
    public static string CachedString1199() => StringTable.CachedStrings[1199] ?? StringTable.DecodeAndCache(1199, 21360, 15);

    public static string CachedString1200() => StringTable.CachedStrings[1200] ?? StringTable.DecodeAndCache(1200, 21375, 15);

    public static string CachedString1201() => StringTable.CachedStrings[1201] ?? StringTable.DecodeAndCache(1201, 21390, 15);

    public static string CachedString1202() => StringTable.CachedStrings[1202] ?? StringTable.DecodeAndCache(1202, 21405, 15);

    public static string CachedString1203() => StringTable.CachedStrings[1203] ?? StringTable.DecodeAndCache(1203, 21420, 15);

    public static string CachedString1204() => StringTable.CachedStrings[1204] ?? StringTable.DecodeAndCache(1204, 21435, 19);

    public static string CachedString1205() => StringTable.CachedStrings[1205] ?? StringTable.DecodeAndCache(1205, 21454, 22);

    public static string CachedString1206() => StringTable.CachedStrings[1206] ?? StringTable.DecodeAndCache(1206, 21476, 8);

    public static string CachedString1207() => StringTable.CachedStrings[1207] ?? StringTable.DecodeAndCache(1207, 21484, 8);

    public static string CachedString1208() => StringTable.CachedStrings[1208] ?? StringTable.DecodeAndCache(1208, 21492, 12);

    public static string CachedString1209() => StringTable.CachedStrings[1209] ?? StringTable.DecodeAndCache(1209, 21504, 8);

    public static string CachedString1210() => StringTable.CachedStrings[1210] ?? StringTable.DecodeAndCache(1210, 21512, 13);

    public static string CachedString1211() => StringTable.CachedStrings[1211] ?? StringTable.DecodeAndCache(1211, 21525, 14);

    public static string CachedString1212() => StringTable.CachedStrings[1212] ?? StringTable.DecodeAndCache(1212, 21539, 17);

    public static string CachedString1213() => StringTable.CachedStrings[1213] ?? StringTable.DecodeAndCache(1213, 21556, 18);

    public static string CachedString1214() => StringTable.CachedStrings[1214] ?? StringTable.DecodeAndCache(1214, 21574, 8);

    public static string CachedString1215() => StringTable.CachedStrings[1215] ?? StringTable.DecodeAndCache(1215, 21582, 5);

    public static string CachedString1216() => StringTable.CachedStrings[1216] ?? StringTable.DecodeAndCache(1216, 21587, 8);

    public static string CachedString1217() => StringTable.CachedStrings[1217] ?? StringTable.DecodeAndCache(1217, 21595, 4);

    public static string CachedString1218() => StringTable.CachedStrings[1218] ?? StringTable.DecodeAndCache(1218, 21599, 8);

    public static string CachedString1219() => StringTable.CachedStrings[1219] ?? StringTable.DecodeAndCache(1219, 21607, 10);

    public static string CachedString1220() => StringTable.CachedStrings[1220] ?? StringTable.DecodeAndCache(1220, 21617, 21);

    public static string CachedString1221() => StringTable.CachedStrings[1221] ?? StringTable.DecodeAndCache(1221, 21638, 4);

    public static string CachedString1222() => StringTable.CachedStrings[1222] ?? StringTable.DecodeAndCache(1222, 21642, 22);

    public static string CachedString1223() => StringTable.CachedStrings[1223] ?? StringTable.DecodeAndCache(1223, 21664, 29);

    public static string CachedString1224() => StringTable.CachedStrings[1224] ?? StringTable.DecodeAndCache(1224, 21693, 16);

    public static string CachedString1225() => StringTable.CachedStrings[1225] ?? StringTable.DecodeAndCache(1225, 21709, 18);

    public static string CachedString1226() => StringTable.CachedStrings[1226] ?? StringTable.DecodeAndCache(1226, 21727, 21);

    public static string CachedString1227() => StringTable.CachedStrings[1227] ?? StringTable.DecodeAndCache(1227, 21748, 21);

    /// <summary>
    /// 1228 passes 4 between two slots that pass 21, so 21748 + 21 = 21769 here and 21769 + 4 =
    /// 21773 for 1229. The third arguments follow no fixed pattern, so each pair has to be checked
    /// by addition rather than inferred from its neighbours.
    /// </summary>
    public static string CachedString1228() => StringTable.CachedStrings[1228] ?? StringTable.DecodeAndCache(1228, 21769, 4);

    public static string CachedString1229() => StringTable.CachedStrings[1229] ?? StringTable.DecodeAndCache(1229, 21773, 21);

    public static string CachedString1230() => StringTable.CachedStrings[1230] ?? StringTable.DecodeAndCache(1230, 21794, 29);

    public static string CachedString1231() => StringTable.CachedStrings[1231] ?? StringTable.DecodeAndCache(1231, 21823, 13);

    public static string CachedString1232() => StringTable.CachedStrings[1232] ?? StringTable.DecodeAndCache(1232, 21836, 30);

    public static string CachedString1233() => StringTable.CachedStrings[1233] ?? StringTable.DecodeAndCache(1233, 21866, 15);

    public static string CachedString1234() => StringTable.CachedStrings[1234] ?? StringTable.DecodeAndCache(1234, 21881, 33);

    public static string CachedString1235() => StringTable.CachedStrings[1235] ?? StringTable.DecodeAndCache(1235, 21914, 18);

    public static string CachedString1236() => StringTable.CachedStrings[1236] ?? StringTable.DecodeAndCache(1236, 21932, 31);

    public static string CachedString1237() => StringTable.CachedStrings[1237] ?? StringTable.DecodeAndCache(1237, 21963, 16);

    public static string CachedString1238() => StringTable.CachedStrings[1238] ?? StringTable.DecodeAndCache(1238, 21979, 18);

    public static string CachedString1239() => StringTable.CachedStrings[1239] ?? StringTable.DecodeAndCache(1239, 21997, 23);

    public static string CachedString1240() => StringTable.CachedStrings[1240] ?? StringTable.DecodeAndCache(1240, 22020, 18);

    public static string CachedString1241() => StringTable.CachedStrings[1241] ?? StringTable.DecodeAndCache(1241, 22038, 24);

    public static string CachedString1242() => StringTable.CachedStrings[1242] ?? StringTable.DecodeAndCache(1242, 22062, 7);

    public static string CachedString1243() => StringTable.CachedStrings[1243] ?? StringTable.DecodeAndCache(1243, 22069, 32);

    public static string CachedString1244() => StringTable.CachedStrings[1244] ?? StringTable.DecodeAndCache(1244, 22101, 21);

    public static string CachedString1245() => StringTable.CachedStrings[1245] ?? StringTable.DecodeAndCache(1245, 22122, 9);

    public static string CachedString1246() => StringTable.CachedStrings[1246] ?? StringTable.DecodeAndCache(1246, 22131, 6);

    public static string CachedString1247() => StringTable.CachedStrings[1247] ?? StringTable.DecodeAndCache(1247, 22137, 12);

    public static string CachedString1248() => StringTable.CachedStrings[1248] ?? StringTable.DecodeAndCache(1248, 22149, 20);

    public static string CachedString1249() => StringTable.CachedStrings[1249] ?? StringTable.DecodeAndCache(1249, 22169, 17);

    /// <summary>
    /// 1250's 46 takes the chain from 22186 to 22232. 1251 and 1252 then add 20 and 18 to reach
    /// 22270.
    /// </summary>
    public static string CachedString1250() => StringTable.CachedStrings[1250] ?? StringTable.DecodeAndCache(1250, 22186, 46);

    public static string CachedString1251() => StringTable.CachedStrings[1251] ?? StringTable.DecodeAndCache(1251, 22232, 20);

    public static string CachedString1252() => StringTable.CachedStrings[1252] ?? StringTable.DecodeAndCache(1252, 22252, 18);

    public static string CachedString1253() => StringTable.CachedStrings[1253] ?? StringTable.DecodeAndCache(1253, 22270, 23);

    public static string CachedString1254() => StringTable.CachedStrings[1254] ?? StringTable.DecodeAndCache(1254, 22293, 31);

    public static string CachedString1255() => StringTable.CachedStrings[1255] ?? StringTable.DecodeAndCache(1255, 22324, 24);

    /// <summary>
    /// 1256 passes 2, the third and last slot with that value after 1114 and 1117. 22348 + 2 =
    /// 22350 feeds 1257, which then adds 42 to reach 22392.
    /// </summary>
    public static string CachedString1256() => StringTable.CachedStrings[1256] ?? StringTable.DecodeAndCache(1256, 22348, 2);

    public static string CachedString1257() => StringTable.CachedStrings[1257] ?? StringTable.DecodeAndCache(1257, 22350, 42);

    public static string CachedString1258() => StringTable.CachedStrings[1258] ?? StringTable.DecodeAndCache(1258, 22392, 25);

    public static string CachedString1259() => StringTable.CachedStrings[1259] ?? StringTable.DecodeAndCache(1259, 22417, 22);

    public static string CachedString1260() => StringTable.CachedStrings[1260] ?? StringTable.DecodeAndCache(1260, 22439, 15);

    public static string CachedString1261() => StringTable.CachedStrings[1261] ?? StringTable.DecodeAndCache(1261, 22454, 5);

    public static string CachedString1262() => StringTable.CachedStrings[1262] ?? StringTable.DecodeAndCache(1262, 22459, 13);

    public static string CachedString1263() => StringTable.CachedStrings[1263] ?? StringTable.DecodeAndCache(1263, 22472, 6);

    public static string CachedString1264() => StringTable.CachedStrings[1264] ?? StringTable.DecodeAndCache(1264, 22478, 7);

    public static string CachedString1265() => StringTable.CachedStrings[1265] ?? StringTable.DecodeAndCache(1265, 22485, 15);

    public static string CachedString1266() => StringTable.CachedStrings[1266] ?? StringTable.DecodeAndCache(1266, 22500, 3);

    public static string CachedString1267() => StringTable.CachedStrings[1267] ?? StringTable.DecodeAndCache(1267, 22503, 20);

    /// <summary>
    /// 1268 passes 44, between 1267's 20 and 1269's 17. 22503 + 20 = 22523 gives this slot's second
    /// argument, and 22523 + 44 = 22567 gives 1269's.
    /// </summary>
    public static string CachedString1268() => StringTable.CachedStrings[1268] ?? StringTable.DecodeAndCache(1268, 22523, 44);

    public static string CachedString1269() => StringTable.CachedStrings[1269] ?? StringTable.DecodeAndCache(1269, 22567, 17);

    public static string CachedString1270() => StringTable.CachedStrings[1270] ?? StringTable.DecodeAndCache(1270, 22584, 7);

    public static string CachedString1271() => StringTable.CachedStrings[1271] ?? StringTable.DecodeAndCache(1271, 22591, 39);

    public static string CachedString1272() => StringTable.CachedStrings[1272] ?? StringTable.DecodeAndCache(1272, 22630, 8);

    /// <summary>
    /// 1273 passes 66, the last of the three slots with that value, taking the chain from 22638 to
    /// 22704. As with every slot, only the null test guards the call, so this accessor reaches
    /// DecodeAndCache only while its CachedStrings entry is null.
    /// </summary>
    public static string CachedString1273() => StringTable.CachedStrings[1273] ?? StringTable.DecodeAndCache(1273, 22638, 66);

    public static string CachedString1274() => StringTable.CachedStrings[1274] ?? StringTable.DecodeAndCache(1274, 22704, 18);

    public static string CachedString1275() => StringTable.CachedStrings[1275] ?? StringTable.DecodeAndCache(1275, 22722, 6);

    public static string CachedString1276() => StringTable.CachedStrings[1276] ?? StringTable.DecodeAndCache(1276, 22728, 34);

    public static string CachedString1277() => StringTable.CachedStrings[1277] ?? StringTable.DecodeAndCache(1277, 22762, 19);

    public static string CachedString1278() => StringTable.CachedStrings[1278] ?? StringTable.DecodeAndCache(1278, 22781, 5);

    public static string CachedString1279() => StringTable.CachedStrings[1279] ?? StringTable.DecodeAndCache(1279, 22786, 12);

    public static string CachedString1280() => StringTable.CachedStrings[1280] ?? StringTable.DecodeAndCache(1280, 22798, 6);

    public static string CachedString1281() => StringTable.CachedStrings[1281] ?? StringTable.DecodeAndCache(1281, 22804, 6);

    public static string CachedString1282() => StringTable.CachedStrings[1282] ?? StringTable.DecodeAndCache(1282, 22810, 12);

    public static string CachedString1283() => StringTable.CachedStrings[1283] ?? StringTable.DecodeAndCache(1283, 22822, 19);

    public static string CachedString1284() => StringTable.CachedStrings[1284] ?? StringTable.DecodeAndCache(1284, 22841, 13);

    public static string CachedString1285() => StringTable.CachedStrings[1285] ?? StringTable.DecodeAndCache(1285, 22854, 22);

    /// <summary>
    /// 1286 passes 40, like 1058, and 22876 + 40 = 22916 feeds 1287. 1287 then adds 14 to reach
    /// 22930 for 1288.
    /// </summary>
    public static string CachedString1286() => StringTable.CachedStrings[1286] ?? StringTable.DecodeAndCache(1286, 22876, 40);

    public static string CachedString1287() => StringTable.CachedStrings[1287] ?? StringTable.DecodeAndCache(1287, 22916, 14);

    public static string CachedString1288() => StringTable.CachedStrings[1288] ?? StringTable.DecodeAndCache(1288, 22930, 46);

    /// <summary>
    /// 1289 passes 60 and 1291 passes 53, with 1290's 10 between them. The chain runs 22976 + 60 =
    /// 23036, then 23036 + 10 = 23046, then 23046 + 53 = 23099.
    /// </summary>
    public static string CachedString1289() => StringTable.CachedStrings[1289] ?? StringTable.DecodeAndCache(1289, 22976, 60);

    public static string CachedString1290() => StringTable.CachedStrings[1290] ?? StringTable.DecodeAndCache(1290, 23036, 10);

    public static string CachedString1291() => StringTable.CachedStrings[1291] ?? StringTable.DecodeAndCache(1291, 23046, 53);

    public static string CachedString1292() => StringTable.CachedStrings[1292] ?? StringTable.DecodeAndCache(1292, 23099, 39);

    public static string CachedString1293() => StringTable.CachedStrings[1293] ?? StringTable.DecodeAndCache(1293, 23138, 8);

    public static string CachedString1294() => StringTable.CachedStrings[1294] ?? StringTable.DecodeAndCache(1294, 23146, 7);

    public static string CachedString1295() => StringTable.CachedStrings[1295] ?? StringTable.DecodeAndCache(1295, 23153, 4);

    public static string CachedString1296() => StringTable.CachedStrings[1296] ?? StringTable.DecodeAndCache(1296, 23157, 3);

    public static string CachedString1297() => StringTable.CachedStrings[1297] ?? StringTable.DecodeAndCache(1297, 23160, 5);

    public static string CachedString1298() => StringTable.CachedStrings[1298] ?? StringTable.DecodeAndCache(1298, 23165, 4);

    public static string CachedString1299() => StringTable.CachedStrings[1299] ?? StringTable.DecodeAndCache(1299, 23169, 4);

    /// <summary>
    /// 1300 passes 72 after a run of five slots passing 3 to 5. Those slots, 1295 to 1299, add 4,
    /// 3, 5, 4 and 4, which is how 23153 grows to 23173. Then 23173 + 72 = 23245 is 1301's second
    /// argument.
    /// </summary>
    public static string CachedString1300() => StringTable.CachedStrings[1300] ?? StringTable.DecodeAndCache(1300, 23173, 72);

    public static string CachedString1301() => StringTable.CachedStrings[1301] ?? StringTable.DecodeAndCache(1301, 23245, 23);

    public static string CachedString1302() => StringTable.CachedStrings[1302] ?? StringTable.DecodeAndCache(1302, 23268, 26);

    public static string CachedString1303() => StringTable.CachedStrings[1303] ?? StringTable.DecodeAndCache(1303, 23294, 15);

    public static string CachedString1304() => StringTable.CachedStrings[1304] ?? StringTable.DecodeAndCache(1304, 23309, 10);

    public static string CachedString1305() => StringTable.CachedStrings[1305] ?? StringTable.DecodeAndCache(1305, 23319, 37);

    public static string CachedString1306() => StringTable.CachedStrings[1306] ?? StringTable.DecodeAndCache(1306, 23356, 15);

    /// <summary>
    /// 1307 passes 80, the fourth-largest third argument, and 1309 passes 64. The chain runs 23371
    /// + 80 = 23451 for 1308, then 23451 + 35 = 23486 for 1309, then 23486 + 64 = 23550 for 1310.
    /// </summary>
    public static string CachedString1307() => StringTable.CachedStrings[1307] ?? StringTable.DecodeAndCache(1307, 23371, 80);

    public static string CachedString1308() => StringTable.CachedStrings[1308] ?? StringTable.DecodeAndCache(1308, 23451, 35);

    public static string CachedString1309() => StringTable.CachedStrings[1309] ?? StringTable.DecodeAndCache(1309, 23486, 64);

    public static string CachedString1310() => StringTable.CachedStrings[1310] ?? StringTable.DecodeAndCache(1310, 23550, 16);

    public static string CachedString1311() => StringTable.CachedStrings[1311] ?? StringTable.DecodeAndCache(1311, 23566, 31);

    /// <summary>
    /// 1312 passes 1698, by far the largest third argument, and 23597 + 1698 = 25295 for 1313. This
    /// one slot accounts for 1698 of the 9556 between the first second argument, 16147, and the
    /// chain's end at 25703, close to 18 percent. Its accessor has the same shape as the others,
    /// and once its entry is non-null the size plays no further part.
    /// </summary>
    public static string CachedString1312() => StringTable.CachedStrings[1312] ?? StringTable.DecodeAndCache(1312, 23597, 1698);

    /// <summary>
    /// 1313 picks the chain up at 25295 and passes 39, so 1314 starts at 25334. Any change to
    /// 1312's third argument would have to shift this second argument and the seventeen after it.
    /// </summary>
    public static string CachedString1313() => StringTable.CachedStrings[1313] ?? StringTable.DecodeAndCache(1313, 25295, 39);

    public static string CachedString1314() => StringTable.CachedStrings[1314] ?? StringTable.DecodeAndCache(1314, 25334, 10);

    public static string CachedString1315() => StringTable.CachedStrings[1315] ?? StringTable.DecodeAndCache(1315, 25344, 23);

    public static string CachedString1316() => StringTable.CachedStrings[1316] ?? StringTable.DecodeAndCache(1316, 25367, 14);

    public static string CachedString1317() => StringTable.CachedStrings[1317] ?? StringTable.DecodeAndCache(1317, 25381, 28);

    public static string CachedString1318() => StringTable.CachedStrings[1318] ?? StringTable.DecodeAndCache(1318, 25409, 20);

    public static string CachedString1319() => StringTable.CachedStrings[1319] ?? StringTable.DecodeAndCache(1319, 25429, 17);

    public static string CachedString1320() => StringTable.CachedStrings[1320] ?? StringTable.DecodeAndCache(1320, 25446, 20);

    public static string CachedString1321() => StringTable.CachedStrings[1321] ?? StringTable.DecodeAndCache(1321, 25466, 22);

    public static string CachedString1322() => StringTable.CachedStrings[1322] ?? StringTable.DecodeAndCache(1322, 25488, 30);

    public static string CachedString1323() => StringTable.CachedStrings[1323] ?? StringTable.DecodeAndCache(1323, 25518, 21);

    /// <summary>
    /// 1324 passes 51, the largest value in the closing stretch after 1312, and 25539 + 51 = 25590
    /// feeds 1325.
    /// </summary>
    public static string CachedString1324() => StringTable.CachedStrings[1324] ?? StringTable.DecodeAndCache(1324, 25539, 51);

    public static string CachedString1325() => StringTable.CachedStrings[1325] ?? StringTable.DecodeAndCache(1325, 25590, 17);

    public static string CachedString1326() => StringTable.CachedStrings[1326] ?? StringTable.DecodeAndCache(1326, 25607, 21);

    public static string CachedString1327() => StringTable.CachedStrings[1327] ?? StringTable.DecodeAndCache(1327, 25628, 21);

    public static string CachedString1328() => StringTable.CachedStrings[1328] ?? StringTable.DecodeAndCache(1328, 25649, 20);

    public static string CachedString1329() => StringTable.CachedStrings[1329] ?? StringTable.DecodeAndCache(1329, 25669, 17);

    /// <summary>
    /// 1330 closes the file with second argument 25686 and third argument 17, so the chain ends at
    /// 25686 + 17 = 25703. CachedStrings has to accept index 1330 for this accessor to run, just as
    /// it must accept every index from 903 up to here.
    /// </summary>
    public static string CachedString1330() => StringTable.CachedStrings[1330] ?? StringTable.DecodeAndCache(1330, 25686, 17);
  }
}
