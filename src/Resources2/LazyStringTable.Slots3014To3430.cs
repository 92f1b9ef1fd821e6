/*
 * Provides 417 static accessors, LoadString3014 through LoadString3430, and each returns one
 * string of the table by its slot number. Each accessor reads the shared cache at its own slot and
 * returns that entry if it is not null. Only when the entry is null does it call DecodeString with
 * three values: the slot, a start value and a count. Across this range the start values run back
 * to back, each one equal to the previous start plus the previous count, from 55394 up to 62975.
 */
namespace Resources2
{
    internal partial class LazyStringTable
    {
        /// <summary>
        /// Trace for slot 3014: cache[3014] is read first. If it holds a string, that string is
        /// returned and DecodeString is never called. If it is null, DecodeString(3014, 55394, 7)
        /// supplies the result, and its span ends just before 55401, where the next slot begins.
        /// </summary>
        public static string LoadString3014() => cache[3014] ?? DecodeString(3014, 55394, 7);
        /// <summary>
        /// The start value 55401 is 55394 plus 7, the count on the line above. Every line keeps
        /// this link, so changing one count moves every start value below it in the same way.
        /// </summary>
        public static string LoadString3015() => cache[3015] ?? DecodeString(3015, 55401, 29);
        /// <summary>
        /// On every line the slot number appears three times: in the method name, in the cache
        /// index and as the first argument. A copied line that updates only some of them would read
        /// one slot and decode another.
        /// </summary>
        public static string LoadString3016() => cache[3016] ?? DecodeString(3016, 55430, 14);
        public static string LoadString3017() => cache[3017] ?? DecodeString(3017, 55444, 5);
        public static string LoadString3018() => cache[3018] ?? DecodeString(3018, 55449, 7);
        public static string LoadString3019() => cache[3019] ?? DecodeString(3019, 55456, 14);
        public static string LoadString3020() => cache[3020] ?? DecodeString(3020, 55470, 6);
        /// <summary>
        /// Slot 3021 starts at 55476 (55470 + 6) and takes 27, so slot 3022 starts at 55503.
        /// </summary>
        public static string LoadString3021() => cache[3021] ?? DecodeString(3021, 55476, 27);
        public static string LoadString3022() => cache[3022] ?? DecodeString(3022, 55503, 9);
        public static string LoadString3023() => cache[3023] ?? DecodeString(3023, 55512, 22);
        /// <summary>
        /// Slot 3024 has count 35, so its span runs from 55534 to 55568 and slot 3025 begins at
        /// 55569, as the next line shows.
        /// </summary>
        public static string LoadString3024() => cache[3024] ?? DecodeString(3024, 55534, 35);
        public static string LoadString3025() => cache[3025] ?? DecodeString(3025, 55569, 22);
        public static string LoadString3026() => cache[3026] ?? DecodeString(3026, 55591, 20);
        public static string LoadString3027() => cache[3027] ?? DecodeString(3027, 55611, 21);
        public static string LoadString3028() => cache[3028] ?? DecodeString(3028, 55632, 24);
        public static string LoadString3029() => cache[3029] ?? DecodeString(3029, 55656, 23);
        /// <summary>
        /// Slot 3030 has count 29 and starts at 55679 (55656 + 23 from slot 3029), which puts slot
        /// 3031 at 55708.
        /// </summary>
        public static string LoadString3030() => cache[3030] ?? DecodeString(3030, 55679, 29);
        public static string LoadString3031() => cache[3031] ?? DecodeString(3031, 55708, 20);
        public static string LoadString3032() => cache[3032] ?? DecodeString(3032, 55728, 24);
        public static string LoadString3033() => cache[3033] ?? DecodeString(3033, 55752, 18);
        public static string LoadString3034() => cache[3034] ?? DecodeString(3034, 55770, 16);
        public static string LoadString3035() => cache[3035] ?? DecodeString(3035, 55786, 9);
        public static string LoadString3036() => cache[3036] ?? DecodeString(3036, 55795, 18);
        public static string LoadString3037() => cache[3037] ?? DecodeString(3037, 55813, 27);
        public static string LoadString3038() => cache[3038] ?? DecodeString(3038, 55840, 28);
        public static string LoadString3039() => cache[3039] ?? DecodeString(3039, 55868, 12);
        public static string LoadString3040() => cache[3040] ?? DecodeString(3040, 55880, 16);
        public static string LoadString3041() => cache[3041] ?? DecodeString(3041, 55896, 14);
        public static string LoadString3042() => cache[3042] ?? DecodeString(3042, 55910, 12);
        public static string LoadString3043() => cache[3043] ?? DecodeString(3043, 55922, 11);
        public static string LoadString3044() => cache[3044] ?? DecodeString(3044, 55933, 20);
        public static string LoadString3045() => cache[3045] ?? DecodeString(3045, 55953, 17);
        public static string LoadString3046() => cache[3046] ?? DecodeString(3046, 55970, 7);
        public static string LoadString3047() => cache[3047] ?? DecodeString(3047, 55977, 27);
        public static string LoadString3048() => cache[3048] ?? DecodeString(3048, 56004, 22);
        public static string LoadString3049() => cache[3049] ?? DecodeString(3049, 56026, 7);
        /// <summary>
        /// Slot 3050 starts at 56033, which is 56026 + 7 from slot 3049, and its 26 units end
        /// before 56059.
        /// </summary>
        public static string LoadString3050() => cache[3050] ?? DecodeString(3050, 56033, 26);
        public static string LoadString3051() => cache[3051] ?? DecodeString(3051, 56059, 19);
        public static string LoadString3052() => cache[3052] ?? DecodeString(3052, 56078, 7);
        public static string LoadString3053() => cache[3053] ?? DecodeString(3053, 56085, 23);
        public static string LoadString3054() => cache[3054] ?? DecodeString(3054, 56108, 27);
        public static string LoadString3055() => cache[3055] ?? DecodeString(3055, 56135, 25);
        public static string LoadString3056() => cache[3056] ?? DecodeString(3056, 56160, 22);
        public static string LoadString3057() => cache[3057] ?? DecodeString(3057, 56182, 22);
        public static string LoadString3058() => cache[3058] ?? DecodeString(3058, 56204, 21);
        public static string LoadString3059() => cache[3059] ?? DecodeString(3059, 56225, 17);
        public static string LoadString3060() => cache[3060] ?? DecodeString(3060, 56242, 23);
        /// <summary>
        /// Slot 3061 has count 36, one of the longer spans in this early stretch: 56265 + 36 =
        /// 56301, the start of slot 3062.
        /// </summary>
        public static string LoadString3061() => cache[3061] ?? DecodeString(3061, 56265, 36);
        public static string LoadString3062() => cache[3062] ?? DecodeString(3062, 56301, 21);
        public static string LoadString3063() => cache[3063] ?? DecodeString(3063, 56322, 26);
        public static string LoadString3064() => cache[3064] ?? DecodeString(3064, 56348, 9);
        public static string LoadString3065() => cache[3065] ?? DecodeString(3065, 56357, 12);
        public static string LoadString3066() => cache[3066] ?? DecodeString(3066, 56369, 13);
        public static string LoadString3067() => cache[3067] ?? DecodeString(3067, 56382, 10);
        public static string LoadString3068() => cache[3068] ?? DecodeString(3068, 56392, 20);
        public static string LoadString3069() => cache[3069] ?? DecodeString(3069, 56412, 7);
        public static string LoadString3070() => cache[3070] ?? DecodeString(3070, 56419, 27);
        /// <summary>
        /// Slots 3069, 3071, 3073, 3075 and 3077 each have count 7, and they alternate with longer
        /// slots. Every start value still advances by the count of the line before it, so 56446 + 7
        /// = 56453.
        /// </summary>
        public static string LoadString3071() => cache[3071] ?? DecodeString(3071, 56446, 7);
        public static string LoadString3072() => cache[3072] ?? DecodeString(3072, 56453, 23);
        public static string LoadString3073() => cache[3073] ?? DecodeString(3073, 56476, 7);
        public static string LoadString3074() => cache[3074] ?? DecodeString(3074, 56483, 22);
        public static string LoadString3075() => cache[3075] ?? DecodeString(3075, 56505, 7);
        public static string LoadString3076() => cache[3076] ?? DecodeString(3076, 56512, 16);
        public static string LoadString3077() => cache[3077] ?? DecodeString(3077, 56528, 7);
        public static string LoadString3078() => cache[3078] ?? DecodeString(3078, 56535, 9);
        public static string LoadString3079() => cache[3079] ?? DecodeString(3079, 56544, 20);
        public static string LoadString3080() => cache[3080] ?? DecodeString(3080, 56564, 7);
        public static string LoadString3081() => cache[3081] ?? DecodeString(3081, 56571, 13);
        public static string LoadString3082() => cache[3082] ?? DecodeString(3082, 56584, 16);
        public static string LoadString3083() => cache[3083] ?? DecodeString(3083, 56600, 7);
        public static string LoadString3084() => cache[3084] ?? DecodeString(3084, 56607, 9);
        public static string LoadString3085() => cache[3085] ?? DecodeString(3085, 56616, 16);
        public static string LoadString3086() => cache[3086] ?? DecodeString(3086, 56632, 7);
        public static string LoadString3087() => cache[3087] ?? DecodeString(3087, 56639, 16);
        public static string LoadString3088() => cache[3088] ?? DecodeString(3088, 56655, 9);
        /// <summary>
        /// Slot 3089 has count 5, one of the shortest spans here: 56664 + 5 = 56669, where slot
        /// 3090 begins.
        /// </summary>
        public static string LoadString3089() => cache[3089] ?? DecodeString(3089, 56664, 5);
        public static string LoadString3090() => cache[3090] ?? DecodeString(3090, 56669, 8);
        public static string LoadString3091() => cache[3091] ?? DecodeString(3091, 56677, 23);
        public static string LoadString3092() => cache[3092] ?? DecodeString(3092, 56700, 10);
        public static string LoadString3093() => cache[3093] ?? DecodeString(3093, 56710, 22);
        public static string LoadString3094() => cache[3094] ?? DecodeString(3094, 56732, 25);
        public static string LoadString3095() => cache[3095] ?? DecodeString(3095, 56757, 23);
        /// <summary>
        /// Slot 3096 spans 37 units from 56780, so slot 3097 starts at 56817.
        /// </summary>
        public static string LoadString3096() => cache[3096] ?? DecodeString(3096, 56780, 37);
        public static string LoadString3097() => cache[3097] ?? DecodeString(3097, 56817, 12);
        public static string LoadString3098() => cache[3098] ?? DecodeString(3098, 56829, 9);
        public static string LoadString3099() => cache[3099] ?? DecodeString(3099, 56838, 8);
        public static string LoadString3100() => cache[3100] ?? DecodeString(3100, 56846, 11);
        public static string LoadString3101() => cache[3101] ?? DecodeString(3101, 56857, 8);
        /// <summary>
        /// Slot 3102 has count 141, far above its neighbours, which mostly stay under 30. Its start
        /// is 56857 + 8 = 56865, and 56865 + 141 = 57006 is where slot 3103 begins.
        /// </summary>
        public static string LoadString3102() => cache[3102] ?? DecodeString(3102, 56865, 141);
        /// <summary>
        /// Slot 3103 shows that a long span does not break the chain: its start 57006 follows
        /// directly from the 141 units of slot 3102.
        /// </summary>
        public static string LoadString3103() => cache[3103] ?? DecodeString(3103, 57006, 18);
        public static string LoadString3104() => cache[3104] ?? DecodeString(3104, 57024, 12);
        public static string LoadString3105() => cache[3105] ?? DecodeString(3105, 57036, 9);
        public static string LoadString3106() => cache[3106] ?? DecodeString(3106, 57045, 26);
        public static string LoadString3107() => cache[3107] ?? DecodeString(3107, 57071, 10);
        public static string LoadString3108() => cache[3108] ?? DecodeString(3108, 57081, 7);
        public static string LoadString3109() => cache[3109] ?? DecodeString(3109, 57088, 9);
        public static string LoadString3110() => cache[3110] ?? DecodeString(3110, 57097, 13);
        public static string LoadString3111() => cache[3111] ?? DecodeString(3111, 57110, 21);
        public static string LoadString3112() => cache[3112] ?? DecodeString(3112, 57131, 18);
        public static string LoadString3113() => cache[3113] ?? DecodeString(3113, 57149, 7);
        public static string LoadString3114() => cache[3114] ?? DecodeString(3114, 57156, 6);
        public static string LoadString3115() => cache[3115] ?? DecodeString(3115, 57162, 27);
        public static string LoadString3116() => cache[3116] ?? DecodeString(3116, 57189, 8);
        public static string LoadString3117() => cache[3117] ?? DecodeString(3117, 57197, 19);
        /// <summary>
        /// Slot 3118 has count 38: 57216 + 38 = 57254, the start of slot 3119.
        /// </summary>
        public static string LoadString3118() => cache[3118] ?? DecodeString(3118, 57216, 38);
        public static string LoadString3119() => cache[3119] ?? DecodeString(3119, 57254, 11);
        public static string LoadString3120() => cache[3120] ?? DecodeString(3120, 57265, 7);
        public static string LoadString3121() => cache[3121] ?? DecodeString(3121, 57272, 36);
        public static string LoadString3122() => cache[3122] ?? DecodeString(3122, 57308, 12);
        public static string LoadString3123() => cache[3123] ?? DecodeString(3123, 57320, 22);
        public static string LoadString3124() => cache[3124] ?? DecodeString(3124, 57342, 12);
        public static string LoadString3125() => cache[3125] ?? DecodeString(3125, 57354, 17);
        public static string LoadString3126() => cache[3126] ?? DecodeString(3126, 57371, 8);
        public static string LoadString3127() => cache[3127] ?? DecodeString(3127, 57379, 8);
        public static string LoadString3128() => cache[3128] ?? DecodeString(3128, 57387, 10);
        public static string LoadString3129() => cache[3129] ?? DecodeString(3129, 57397, 9);
        public static string LoadString3130() => cache[3130] ?? DecodeString(3130, 57406, 9);
        public static string LoadString3131() => cache[3131] ?? DecodeString(3131, 57415, 11);
        /// <summary>
        /// Slot 3132 has count 4 and starts at 57426, so slot 3133 begins at 57430.
        /// </summary>
        public static string LoadString3132() => cache[3132] ?? DecodeString(3132, 57426, 4);
        /// <summary>
        /// Slot 3133 has count 57, one of the larger counts here: 57430 + 57 = 57487, the start of
        /// slot 3134.
        /// </summary>
        public static string LoadString3133() => cache[3133] ?? DecodeString(3133, 57430, 57);
        public static string LoadString3134() => cache[3134] ?? DecodeString(3134, 57487, 12);
        /// <summary>
        /// Slot 3135 starts at 57499 (57487 + 12) and takes 48, which ends its span before 57547.
        /// </summary>
        public static string LoadString3135() => cache[3135] ?? DecodeString(3135, 57499, 48);
        public static string LoadString3136() => cache[3136] ?? DecodeString(3136, 57547, 9);
        public static string LoadString3137() => cache[3137] ?? DecodeString(3137, 57556, 7);
        public static string LoadString3138() => cache[3138] ?? DecodeString(3138, 57563, 7);
        public static string LoadString3139() => cache[3139] ?? DecodeString(3139, 57570, 21);
        public static string LoadString3140() => cache[3140] ?? DecodeString(3140, 57591, 26);
        public static string LoadString3141() => cache[3141] ?? DecodeString(3141, 57617, 38);
        public static string LoadString3142() => cache[3142] ?? DecodeString(3142, 57655, 14);
        public static string LoadString3143() => cache[3143] ?? DecodeString(3143, 57669, 22);
        public static string LoadString3144() => cache[3144] ?? DecodeString(3144, 57691, 6);
        public static string LoadString3145() => cache[3145] ?? DecodeString(3145, 57697, 8);
        public static string LoadString3146() => cache[3146] ?? DecodeString(3146, 57705, 13);
        public static string LoadString3147() => cache[3147] ?? DecodeString(3147, 57718, 26);
        public static string LoadString3148() => cache[3148] ?? DecodeString(3148, 57744, 9);
        public static string LoadString3149() => cache[3149] ?? DecodeString(3149, 57753, 7);
        public static string LoadString3150() => cache[3150] ?? DecodeString(3150, 57760, 7);
        /// <summary>
        /// Counts 5, 7 and 5 for slots 3151 to 3153 give starts 57767, 57772 and 57779, each the
        /// previous start plus the previous count.
        /// </summary>
        public static string LoadString3151() => cache[3151] ?? DecodeString(3151, 57767, 5);
        public static string LoadString3152() => cache[3152] ?? DecodeString(3152, 57772, 7);
        public static string LoadString3153() => cache[3153] ?? DecodeString(3153, 57779, 5);
        public static string LoadString3154() => cache[3154] ?? DecodeString(3154, 57784, 6);
        public static string LoadString3155() => cache[3155] ?? DecodeString(3155, 57790, 16);
        public static string LoadString3156() => cache[3156] ?? DecodeString(3156, 57806, 12);
        public static string LoadString3157() => cache[3157] ?? DecodeString(3157, 57818, 22);
        public static string LoadString3158() => cache[3158] ?? DecodeString(3158, 57840, 9);
        public static string LoadString3159() => cache[3159] ?? DecodeString(3159, 57849, 16);
        /// <summary>
        /// Slot 3160 has count 40 starting at 57865, so slot 3161 starts at 57905.
        /// </summary>
        public static string LoadString3160() => cache[3160] ?? DecodeString(3160, 57865, 40);
        public static string LoadString3161() => cache[3161] ?? DecodeString(3161, 57905, 15);
        public static string LoadString3162() => cache[3162] ?? DecodeString(3162, 57920, 11);
        /// <summary>
        /// Slot 3163 also has count 40: 57931 + 40 = 57971, the start of slot 3164.
        /// </summary>
        public static string LoadString3163() => cache[3163] ?? DecodeString(3163, 57931, 40);
        public static string LoadString3164() => cache[3164] ?? DecodeString(3164, 57971, 8);
        public static string LoadString3165() => cache[3165] ?? DecodeString(3165, 57979, 16);
        public static string LoadString3166() => cache[3166] ?? DecodeString(3166, 57995, 6);
        public static string LoadString3167() => cache[3167] ?? DecodeString(3167, 58001, 20);
        public static string LoadString3168() => cache[3168] ?? DecodeString(3168, 58021, 8);
        /// <summary>
        /// Slot 3169 has count 158, the second largest in this file. It starts at 58029 (58021 +
        /// 8), and slot 3170 begins at 58029 + 158 = 58187.
        /// </summary>
        public static string LoadString3169() => cache[3169] ?? DecodeString(3169, 58029, 158);
        public static string LoadString3170() => cache[3170] ?? DecodeString(3170, 58187, 16);
        public static string LoadString3171() => cache[3171] ?? DecodeString(3171, 58203, 16);
        public static string LoadString3172() => cache[3172] ?? DecodeString(3172, 58219, 13);
        public static string LoadString3173() => cache[3173] ?? DecodeString(3173, 58232, 12);
        public static string LoadString3174() => cache[3174] ?? DecodeString(3174, 58244, 20);
        public static string LoadString3175() => cache[3175] ?? DecodeString(3175, 58264, 19);
        public static string LoadString3176() => cache[3176] ?? DecodeString(3176, 58283, 14);
        /// <summary>
        /// Slot 3177 has count 54: 58297 + 54 = 58351, where slot 3178 begins.
        /// </summary>
        public static string LoadString3177() => cache[3177] ?? DecodeString(3177, 58297, 54);
        public static string LoadString3178() => cache[3178] ?? DecodeString(3178, 58351, 9);
        public static string LoadString3179() => cache[3179] ?? DecodeString(3179, 58360, 6);
        public static string LoadString3180() => cache[3180] ?? DecodeString(3180, 58366, 10);
        public static string LoadString3181() => cache[3181] ?? DecodeString(3181, 58376, 7);
        public static string LoadString3182() => cache[3182] ?? DecodeString(3182, 58383, 19);
        public static string LoadString3183() => cache[3183] ?? DecodeString(3183, 58402, 21);
        public static string LoadString3184() => cache[3184] ?? DecodeString(3184, 58423, 14);
        public static string LoadString3185() => cache[3185] ?? DecodeString(3185, 58437, 7);
        /// <summary>
        /// Slot 3186 has count 60, starting at 58444 (58437 + 7) and ending before 58504.
        /// </summary>
        public static string LoadString3186() => cache[3186] ?? DecodeString(3186, 58444, 60);
        public static string LoadString3187() => cache[3187] ?? DecodeString(3187, 58504, 16);
        public static string LoadString3188() => cache[3188] ?? DecodeString(3188, 58520, 22);
        public static string LoadString3189() => cache[3189] ?? DecodeString(3189, 58542, 11);
        public static string LoadString3190() => cache[3190] ?? DecodeString(3190, 58553, 17);
        public static string LoadString3191() => cache[3191] ?? DecodeString(3191, 58570, 11);
        public static string LoadString3192() => cache[3192] ?? DecodeString(3192, 58581, 10);
        public static string LoadString3193() => cache[3193] ?? DecodeString(3193, 58591, 8);
        public static string LoadString3194() => cache[3194] ?? DecodeString(3194, 58599, 9);
        public static string LoadString3195() => cache[3195] ?? DecodeString(3195, 58608, 7);
        public static string LoadString3196() => cache[3196] ?? DecodeString(3196, 58615, 7);
        public static string LoadString3197() => cache[3197] ?? DecodeString(3197, 58622, 9);
        public static string LoadString3198() => cache[3198] ?? DecodeString(3198, 58631, 19);
        /// <summary>
        /// Slot 3199 takes 34 units from 58650, so slot 3200 starts at 58684.
        /// </summary>
        public static string LoadString3199() => cache[3199] ?? DecodeString(3199, 58650, 34);
        /// <summary>
        /// Slots 3200 and 3201 both have count 13, so their starts are 13 apart: 58684 and 58697.
        /// </summary>
        public static string LoadString3200() => cache[3200] ?? DecodeString(3200, 58684, 13);
        public static string LoadString3201() => cache[3201] ?? DecodeString(3201, 58697, 13);
        public static string LoadString3202() => cache[3202] ?? DecodeString(3202, 58710, 12);
        public static string LoadString3203() => cache[3203] ?? DecodeString(3203, 58722, 11);
        public static string LoadString3204() => cache[3204] ?? DecodeString(3204, 58733, 13);
        public static string LoadString3205() => cache[3205] ?? DecodeString(3205, 58746, 15);
        public static string LoadString3206() => cache[3206] ?? DecodeString(3206, 58761, 18);
        public static string LoadString3207() => cache[3207] ?? DecodeString(3207, 58779, 18);
        public static string LoadString3208() => cache[3208] ?? DecodeString(3208, 58797, 11);
        public static string LoadString3209() => cache[3209] ?? DecodeString(3209, 58808, 19);
        public static string LoadString3210() => cache[3210] ?? DecodeString(3210, 58827, 26);
        public static string LoadString3211() => cache[3211] ?? DecodeString(3211, 58853, 14);
        public static string LoadString3212() => cache[3212] ?? DecodeString(3212, 58867, 14);
        public static string LoadString3213() => cache[3213] ?? DecodeString(3213, 58881, 9);
        public static string LoadString3214() => cache[3214] ?? DecodeString(3214, 58890, 12);
        public static string LoadString3215() => cache[3215] ?? DecodeString(3215, 58902, 8);
        public static string LoadString3216() => cache[3216] ?? DecodeString(3216, 58910, 12);
        public static string LoadString3217() => cache[3217] ?? DecodeString(3217, 58922, 17);
        public static string LoadString3218() => cache[3218] ?? DecodeString(3218, 58939, 8);
        public static string LoadString3219() => cache[3219] ?? DecodeString(3219, 58947, 13);
        public static string LoadString3220() => cache[3220] ?? DecodeString(3220, 58960, 14);
        public static string LoadString3221() => cache[3221] ?? DecodeString(3221, 58974, 6);
        /// <summary>
        /// Slot 3222 has count 4: 58980 + 4 = 58984, the start of slot 3223.
        /// </summary>
        public static string LoadString3222() => cache[3222] ?? DecodeString(3222, 58980, 4);
        public static string LoadString3223() => cache[3223] ?? DecodeString(3223, 58984, 10);
        public static string LoadString3224() => cache[3224] ?? DecodeString(3224, 58994, 5);
        public static string LoadString3225() => cache[3225] ?? DecodeString(3225, 58999, 13);
        public static string LoadString3226() => cache[3226] ?? DecodeString(3226, 59012, 9);
        public static string LoadString3227() => cache[3227] ?? DecodeString(3227, 59021, 5);
        public static string LoadString3228() => cache[3228] ?? DecodeString(3228, 59026, 7);
        public static string LoadString3229() => cache[3229] ?? DecodeString(3229, 59033, 6);
        public static string LoadString3230() => cache[3230] ?? DecodeString(3230, 59039, 13);
        public static string LoadString3231() => cache[3231] ?? DecodeString(3231, 59052, 18);
        public static string LoadString3232() => cache[3232] ?? DecodeString(3232, 59070, 28);
        public static string LoadString3233() => cache[3233] ?? DecodeString(3233, 59098, 26);
        /// <summary>
        /// Slot 3234 has count 49: 59124 + 49 = 59173, the start of slot 3235.
        /// </summary>
        public static string LoadString3234() => cache[3234] ?? DecodeString(3234, 59124, 49);
        public static string LoadString3235() => cache[3235] ?? DecodeString(3235, 59173, 26);
        /// <summary>
        /// Slot 3236 has count 39 and starts at 59199 (59173 + 26), so slot 3237 begins at 59238.
        /// </summary>
        public static string LoadString3236() => cache[3236] ?? DecodeString(3236, 59199, 39);
        public static string LoadString3237() => cache[3237] ?? DecodeString(3237, 59238, 12);
        public static string LoadString3238() => cache[3238] ?? DecodeString(3238, 59250, 11);
        public static string LoadString3239() => cache[3239] ?? DecodeString(3239, 59261, 12);
        public static string LoadString3240() => cache[3240] ?? DecodeString(3240, 59273, 12);
        /// <summary>
        /// Slots 3241, 3242 and 3243 each have count 15, so their starts step by 15: 59285, 59300
        /// and 59315. Slot 3244 then begins at 59330.
        /// </summary>
        public static string LoadString3241() => cache[3241] ?? DecodeString(3241, 59285, 15);
        public static string LoadString3242() => cache[3242] ?? DecodeString(3242, 59300, 15);
        public static string LoadString3243() => cache[3243] ?? DecodeString(3243, 59315, 15);
        public static string LoadString3244() => cache[3244] ?? DecodeString(3244, 59330, 24);
        public static string LoadString3245() => cache[3245] ?? DecodeString(3245, 59354, 9);
        public static string LoadString3246() => cache[3246] ?? DecodeString(3246, 59363, 9);
        public static string LoadString3247() => cache[3247] ?? DecodeString(3247, 59372, 12);
        public static string LoadString3248() => cache[3248] ?? DecodeString(3248, 59384, 10);
        public static string LoadString3249() => cache[3249] ?? DecodeString(3249, 59394, 10);
        public static string LoadString3250() => cache[3250] ?? DecodeString(3250, 59404, 13);
        public static string LoadString3251() => cache[3251] ?? DecodeString(3251, 59417, 18);
        public static string LoadString3252() => cache[3252] ?? DecodeString(3252, 59435, 18);
        /// <summary>
        /// Slot 3253 has count 34: 59453 + 34 = 59487, the start of slot 3254.
        /// </summary>
        public static string LoadString3253() => cache[3253] ?? DecodeString(3253, 59453, 34);
        public static string LoadString3254() => cache[3254] ?? DecodeString(3254, 59487, 15);
        /// <summary>
        /// Slot 3255 has count 35, starting at 59502 (59487 + 15) and ending before 59537.
        /// </summary>
        public static string LoadString3255() => cache[3255] ?? DecodeString(3255, 59502, 35);
        public static string LoadString3256() => cache[3256] ?? DecodeString(3256, 59537, 11);
        public static string LoadString3257() => cache[3257] ?? DecodeString(3257, 59548, 17);
        public static string LoadString3258() => cache[3258] ?? DecodeString(3258, 59565, 14);
        public static string LoadString3259() => cache[3259] ?? DecodeString(3259, 59579, 7);
        public static string LoadString3260() => cache[3260] ?? DecodeString(3260, 59586, 8);
        public static string LoadString3261() => cache[3261] ?? DecodeString(3261, 59594, 10);
        public static string LoadString3262() => cache[3262] ?? DecodeString(3262, 59604, 7);
        public static string LoadString3263() => cache[3263] ?? DecodeString(3263, 59611, 11);
        public static string LoadString3264() => cache[3264] ?? DecodeString(3264, 59622, 8);
        public static string LoadString3265() => cache[3265] ?? DecodeString(3265, 59630, 21);
        public static string LoadString3266() => cache[3266] ?? DecodeString(3266, 59651, 17);
        public static string LoadString3267() => cache[3267] ?? DecodeString(3267, 59668, 12);
        public static string LoadString3268() => cache[3268] ?? DecodeString(3268, 59680, 16);
        public static string LoadString3269() => cache[3269] ?? DecodeString(3269, 59696, 9);
        public static string LoadString3270() => cache[3270] ?? DecodeString(3270, 59705, 10);
        public static string LoadString3271() => cache[3271] ?? DecodeString(3271, 59715, 7);
        public static string LoadString3272() => cache[3272] ?? DecodeString(3272, 59722, 7);
        public static string LoadString3273() => cache[3273] ?? DecodeString(3273, 59729, 11);
        public static string LoadString3274() => cache[3274] ?? DecodeString(3274, 59740, 15);
        public static string LoadString3275() => cache[3275] ?? DecodeString(3275, 59755, 12);
        public static string LoadString3276() => cache[3276] ?? DecodeString(3276, 59767, 12);
        /// <summary>
        /// Slot 3277 has count 45: 59779 + 45 = 59824, where slot 3278 starts.
        /// </summary>
        public static string LoadString3277() => cache[3277] ?? DecodeString(3277, 59779, 45);
        public static string LoadString3278() => cache[3278] ?? DecodeString(3278, 59824, 14);
        public static string LoadString3279() => cache[3279] ?? DecodeString(3279, 59838, 16);
        public static string LoadString3280() => cache[3280] ?? DecodeString(3280, 59854, 19);
        public static string LoadString3281() => cache[3281] ?? DecodeString(3281, 59873, 13);
        public static string LoadString3282() => cache[3282] ?? DecodeString(3282, 59886, 10);
        public static string LoadString3283() => cache[3283] ?? DecodeString(3283, 59896, 10);
        public static string LoadString3284() => cache[3284] ?? DecodeString(3284, 59906, 13);
        public static string LoadString3285() => cache[3285] ?? DecodeString(3285, 59919, 13);
        public static string LoadString3286() => cache[3286] ?? DecodeString(3286, 59932, 14);
        public static string LoadString3287() => cache[3287] ?? DecodeString(3287, 59946, 10);
        public static string LoadString3288() => cache[3288] ?? DecodeString(3288, 59956, 14);
        public static string LoadString3289() => cache[3289] ?? DecodeString(3289, 59970, 8);
        public static string LoadString3290() => cache[3290] ?? DecodeString(3290, 59978, 11);
        public static string LoadString3291() => cache[3291] ?? DecodeString(3291, 59989, 10);
        public static string LoadString3292() => cache[3292] ?? DecodeString(3292, 59999, 8);
        public static string LoadString3293() => cache[3293] ?? DecodeString(3293, 60007, 11);
        public static string LoadString3294() => cache[3294] ?? DecodeString(3294, 60018, 22);
        /// <summary>
        /// Slot 3295 has count 52 and starts at 60040 (60018 + 22), so slot 3296 starts at 60092.
        /// </summary>
        public static string LoadString3295() => cache[3295] ?? DecodeString(3295, 60040, 52);
        public static string LoadString3296() => cache[3296] ?? DecodeString(3296, 60092, 14);
        /// <summary>
        /// Slots 3297 to 3300 each have count 20, so their starts are 60106, 60126, 60146 and
        /// 60166, each 20 apart.
        /// </summary>
        public static string LoadString3297() => cache[3297] ?? DecodeString(3297, 60106, 20);
        public static string LoadString3298() => cache[3298] ?? DecodeString(3298, 60126, 20);
        public static string LoadString3299() => cache[3299] ?? DecodeString(3299, 60146, 20);
        public static string LoadString3300() => cache[3300] ?? DecodeString(3300, 60166, 20);
        /// <summary>
        /// Slot 3301 starts at 60166 + 20 = 60186 and has count 40, twice that of the four slots
        /// before it. Slot 3302 therefore begins at 60226.
        /// </summary>
        public static string LoadString3301() => cache[3301] ?? DecodeString(3301, 60186, 40);
        public static string LoadString3302() => cache[3302] ?? DecodeString(3302, 60226, 10);
        /// <summary>
        /// Slots 3303, 3304 and 3305 each have count 16, with starts 60236, 60252 and 60268. Slot
        /// 3306 follows at 60284.
        /// </summary>
        public static string LoadString3303() => cache[3303] ?? DecodeString(3303, 60236, 16);
        public static string LoadString3304() => cache[3304] ?? DecodeString(3304, 60252, 16);
        public static string LoadString3305() => cache[3305] ?? DecodeString(3305, 60268, 16);
        public static string LoadString3306() => cache[3306] ?? DecodeString(3306, 60284, 9);
        public static string LoadString3307() => cache[3307] ?? DecodeString(3307, 60293, 25);
        public static string LoadString3308() => cache[3308] ?? DecodeString(3308, 60318, 19);
        public static string LoadString3309() => cache[3309] ?? DecodeString(3309, 60337, 17);
        public static string LoadString3310() => cache[3310] ?? DecodeString(3310, 60354, 11);
        public static string LoadString3311() => cache[3311] ?? DecodeString(3311, 60365, 11);
        public static string LoadString3312() => cache[3312] ?? DecodeString(3312, 60376, 12);
        public static string LoadString3313() => cache[3313] ?? DecodeString(3313, 60388, 14);
        public static string LoadString3314() => cache[3314] ?? DecodeString(3314, 60402, 10);
        /// <summary>
        /// Slot 3315 has count 136, starting at 60412 (60402 + 10). Slot 3316 begins at 60412 + 136
        /// = 60548.
        /// </summary>
        public static string LoadString3315() => cache[3315] ?? DecodeString(3315, 60412, 136);
        public static string LoadString3316() => cache[3316] ?? DecodeString(3316, 60548, 9);
        public static string LoadString3317() => cache[3317] ?? DecodeString(3317, 60557, 6);
        public static string LoadString3318() => cache[3318] ?? DecodeString(3318, 60563, 30);
        public static string LoadString3319() => cache[3319] ?? DecodeString(3319, 60593, 37);
        /// <summary>
        /// Slot 3320 has count 4: 60630 + 4 = 60634, the start of slot 3321.
        /// </summary>
        public static string LoadString3320() => cache[3320] ?? DecodeString(3320, 60630, 4);
        public static string LoadString3321() => cache[3321] ?? DecodeString(3321, 60634, 12);
        public static string LoadString3322() => cache[3322] ?? DecodeString(3322, 60646, 21);
        public static string LoadString3323() => cache[3323] ?? DecodeString(3323, 60667, 12);
        public static string LoadString3324() => cache[3324] ?? DecodeString(3324, 60679, 14);
        public static string LoadString3325() => cache[3325] ?? DecodeString(3325, 60693, 14);
        /// <summary>
        /// Slots 3326 to 3330 are five lines in a row with count 15, so their starts are 60707,
        /// 60722, 60737, 60752 and 60767. Slot 3331 then begins at 60782.
        /// </summary>
        public static string LoadString3326() => cache[3326] ?? DecodeString(3326, 60707, 15);
        public static string LoadString3327() => cache[3327] ?? DecodeString(3327, 60722, 15);
        public static string LoadString3328() => cache[3328] ?? DecodeString(3328, 60737, 15);
        public static string LoadString3329() => cache[3329] ?? DecodeString(3329, 60752, 15);
        public static string LoadString3330() => cache[3330] ?? DecodeString(3330, 60767, 15);
        public static string LoadString3331() => cache[3331] ?? DecodeString(3331, 60782, 8);
        public static string LoadString3332() => cache[3332] ?? DecodeString(3332, 60790, 12);
        public static string LoadString3333() => cache[3333] ?? DecodeString(3333, 60802, 16);
        /// <summary>
        /// Slots 3334 and 3335 have counts 50 and 42. Their starts are 60818 and 60818 + 50 =
        /// 60868, and 60868 + 42 = 60910 is the start of slot 3336.
        /// </summary>
        public static string LoadString3334() => cache[3334] ?? DecodeString(3334, 60818, 50);
        public static string LoadString3335() => cache[3335] ?? DecodeString(3335, 60868, 42);
        /// <summary>
        /// Slot 3336 has count 3, the smallest in this file, which count 3 at slot 3370 matches. It
        /// starts at 60910, so slot 3337 begins at 60913.
        /// </summary>
        public static string LoadString3336() => cache[3336] ?? DecodeString(3336, 60910, 3);
        public static string LoadString3337() => cache[3337] ?? DecodeString(3337, 60913, 4);
        public static string LoadString3338() => cache[3338] ?? DecodeString(3338, 60917, 24);
        /// <summary>
        /// Slots 3339 to 3343 have counts 46, 33, 45, 39 and 38. Their starts chain as 60941,
        /// 60987, 61020, 61065 and 61104, and slot 3344 begins at 61142.
        /// </summary>
        public static string LoadString3339() => cache[3339] ?? DecodeString(3339, 60941, 46);
        public static string LoadString3340() => cache[3340] ?? DecodeString(3340, 60987, 33);
        public static string LoadString3341() => cache[3341] ?? DecodeString(3341, 61020, 45);
        public static string LoadString3342() => cache[3342] ?? DecodeString(3342, 61065, 39);
        public static string LoadString3343() => cache[3343] ?? DecodeString(3343, 61104, 38);
        public static string LoadString3344() => cache[3344] ?? DecodeString(3344, 61142, 26);
        public static string LoadString3345() => cache[3345] ?? DecodeString(3345, 61168, 14);
        public static string LoadString3346() => cache[3346] ?? DecodeString(3346, 61182, 29);
        public static string LoadString3347() => cache[3347] ?? DecodeString(3347, 61211, 21);
        public static string LoadString3348() => cache[3348] ?? DecodeString(3348, 61232, 19);
        public static string LoadString3349() => cache[3349] ?? DecodeString(3349, 61251, 17);
        /// <summary>
        /// Slot 3350 has count 94: 61268 + 94 = 61362, the start of slot 3351.
        /// </summary>
        public static string LoadString3350() => cache[3350] ?? DecodeString(3350, 61268, 94);
        public static string LoadString3351() => cache[3351] ?? DecodeString(3351, 61362, 24);
        public static string LoadString3352() => cache[3352] ?? DecodeString(3352, 61386, 11);
        public static string LoadString3353() => cache[3353] ?? DecodeString(3353, 61397, 21);
        /// <summary>
        /// Slots 3354 and 3355 have counts 51 and 52. Their starts are 61418 and 61469, and slot
        /// 3356 begins at 61521.
        /// </summary>
        public static string LoadString3354() => cache[3354] ?? DecodeString(3354, 61418, 51);
        public static string LoadString3355() => cache[3355] ?? DecodeString(3355, 61469, 52);
        public static string LoadString3356() => cache[3356] ?? DecodeString(3356, 61521, 9);
        public static string LoadString3357() => cache[3357] ?? DecodeString(3357, 61530, 12);
        public static string LoadString3358() => cache[3358] ?? DecodeString(3358, 61542, 14);
        public static string LoadString3359() => cache[3359] ?? DecodeString(3359, 61556, 10);
        public static string LoadString3360() => cache[3360] ?? DecodeString(3360, 61566, 10);
        public static string LoadString3361() => cache[3361] ?? DecodeString(3361, 61576, 8);
        public static string LoadString3362() => cache[3362] ?? DecodeString(3362, 61584, 28);
        public static string LoadString3363() => cache[3363] ?? DecodeString(3363, 61612, 19);
        public static string LoadString3364() => cache[3364] ?? DecodeString(3364, 61631, 26);
        public static string LoadString3365() => cache[3365] ?? DecodeString(3365, 61657, 20);
        public static string LoadString3366() => cache[3366] ?? DecodeString(3366, 61677, 14);
        public static string LoadString3367() => cache[3367] ?? DecodeString(3367, 61691, 12);
        public static string LoadString3368() => cache[3368] ?? DecodeString(3368, 61703, 17);
        public static string LoadString3369() => cache[3369] ?? DecodeString(3369, 61720, 23);
        /// <summary>
        /// Slot 3370 has count 3, so it starts at 61743 and slot 3371 starts at 61746.
        /// </summary>
        public static string LoadString3370() => cache[3370] ?? DecodeString(3370, 61743, 3);
        public static string LoadString3371() => cache[3371] ?? DecodeString(3371, 61746, 10);
        public static string LoadString3372() => cache[3372] ?? DecodeString(3372, 61756, 7);
        public static string LoadString3373() => cache[3373] ?? DecodeString(3373, 61763, 5);
        /// <summary>
        /// Slot 3374 has count 98, starting at 61768 (61763 + 5). Slot 3375 begins at 61866.
        /// </summary>
        public static string LoadString3374() => cache[3374] ?? DecodeString(3374, 61768, 98);
        public static string LoadString3375() => cache[3375] ?? DecodeString(3375, 61866, 20);
        public static string LoadString3376() => cache[3376] ?? DecodeString(3376, 61886, 17);
        public static string LoadString3377() => cache[3377] ?? DecodeString(3377, 61903, 16);
        public static string LoadString3378() => cache[3378] ?? DecodeString(3378, 61919, 11);
        public static string LoadString3379() => cache[3379] ?? DecodeString(3379, 61930, 17);
        public static string LoadString3380() => cache[3380] ?? DecodeString(3380, 61947, 13);
        public static string LoadString3381() => cache[3381] ?? DecodeString(3381, 61960, 13);
        public static string LoadString3382() => cache[3382] ?? DecodeString(3382, 61973, 7);
        /// <summary>
        /// Slot 3383 has count 44: 61980 + 44 = 62024, the start of slot 3384.
        /// </summary>
        public static string LoadString3383() => cache[3383] ?? DecodeString(3383, 61980, 44);
        public static string LoadString3384() => cache[3384] ?? DecodeString(3384, 62024, 8);
        public static string LoadString3385() => cache[3385] ?? DecodeString(3385, 62032, 8);
        public static string LoadString3386() => cache[3386] ?? DecodeString(3386, 62040, 10);
        public static string LoadString3387() => cache[3387] ?? DecodeString(3387, 62050, 8);
        public static string LoadString3388() => cache[3388] ?? DecodeString(3388, 62058, 15);
        public static string LoadString3389() => cache[3389] ?? DecodeString(3389, 62073, 19);
        /// <summary>
        /// Slot 3390 has count 50: 62092 + 50 = 62142, where slot 3391 starts.
        /// </summary>
        public static string LoadString3390() => cache[3390] ?? DecodeString(3390, 62092, 50);
        public static string LoadString3391() => cache[3391] ?? DecodeString(3391, 62142, 10);
        public static string LoadString3392() => cache[3392] ?? DecodeString(3392, 62152, 28);
        public static string LoadString3393() => cache[3393] ?? DecodeString(3393, 62180, 14);
        public static string LoadString3394() => cache[3394] ?? DecodeString(3394, 62194, 31);
        public static string LoadString3395() => cache[3395] ?? DecodeString(3395, 62225, 10);
        public static string LoadString3396() => cache[3396] ?? DecodeString(3396, 62235, 17);
        /// <summary>
        /// Slot 3397 has count 44, starting at 62252 (62235 + 17) and ending before 62296.
        /// </summary>
        public static string LoadString3397() => cache[3397] ?? DecodeString(3397, 62252, 44);
        public static string LoadString3398() => cache[3398] ?? DecodeString(3398, 62296, 26);
        public static string LoadString3399() => cache[3399] ?? DecodeString(3399, 62322, 10);
        public static string LoadString3400() => cache[3400] ?? DecodeString(3400, 62332, 18);
        public static string LoadString3401() => cache[3401] ?? DecodeString(3401, 62350, 13);
        public static string LoadString3402() => cache[3402] ?? DecodeString(3402, 62363, 10);
        public static string LoadString3403() => cache[3403] ?? DecodeString(3403, 62373, 13);
        /// <summary>
        /// Slot 3404 has count 212, the largest in this file. It starts at 62386 (62373 + 13), and
        /// slot 3405 begins at 62386 + 212 = 62598.
        /// </summary>
        public static string LoadString3404() => cache[3404] ?? DecodeString(3404, 62386, 212);
        public static string LoadString3405() => cache[3405] ?? DecodeString(3405, 62598, 38);
        public static string LoadString3406() => cache[3406] ?? DecodeString(3406, 62636, 19);
        public static string LoadString3407() => cache[3407] ?? DecodeString(3407, 62655, 15);
        /// <summary>
        /// Slots 3408, 3410, 3412, 3416 and 3420 each have count 4 and mostly alternate with slots
        /// of about 25. For example, 62670 + 4 = 62674 for slot 3409, and 62674 + 27 = 62701 for
        /// slot 3410.
        /// </summary>
        public static string LoadString3408() => cache[3408] ?? DecodeString(3408, 62670, 4);
        public static string LoadString3409() => cache[3409] ?? DecodeString(3409, 62674, 27);
        public static string LoadString3410() => cache[3410] ?? DecodeString(3410, 62701, 4);
        public static string LoadString3411() => cache[3411] ?? DecodeString(3411, 62705, 23);
        public static string LoadString3412() => cache[3412] ?? DecodeString(3412, 62728, 4);
        /// <summary>
        /// Slot 3413 starts at 62728 + 4 = 62732 and takes 25, so slot 3414 begins at 62757.
        /// </summary>
        public static string LoadString3413() => cache[3413] ?? DecodeString(3413, 62732, 25);
        public static string LoadString3414() => cache[3414] ?? DecodeString(3414, 62757, 5);
        public static string LoadString3415() => cache[3415] ?? DecodeString(3415, 62762, 16);
        public static string LoadString3416() => cache[3416] ?? DecodeString(3416, 62778, 4);
        public static string LoadString3417() => cache[3417] ?? DecodeString(3417, 62782, 25);
        public static string LoadString3418() => cache[3418] ?? DecodeString(3418, 62807, 19);
        public static string LoadString3419() => cache[3419] ?? DecodeString(3419, 62826, 26);
        public static string LoadString3420() => cache[3420] ?? DecodeString(3420, 62852, 4);
        /// <summary>
        /// Slot 3421 starts at 62852 + 4 = 62856 and has count 25, giving 62881 for slot 3422.
        /// </summary>
        public static string LoadString3421() => cache[3421] ?? DecodeString(3421, 62856, 25);
        public static string LoadString3422() => cache[3422] ?? DecodeString(3422, 62881, 18);
        public static string LoadString3423() => cache[3423] ?? DecodeString(3423, 62899, 16);
        public static string LoadString3424() => cache[3424] ?? DecodeString(3424, 62915, 13);
        public static string LoadString3425() => cache[3425] ?? DecodeString(3425, 62928, 10);
        public static string LoadString3426() => cache[3426] ?? DecodeString(3426, 62938, 10);
        public static string LoadString3427() => cache[3427] ?? DecodeString(3427, 62948, 8);
        public static string LoadString3428() => cache[3428] ?? DecodeString(3428, 62956, 7);
        public static string LoadString3429() => cache[3429] ?? DecodeString(3429, 62963, 4);
        /// <summary>
        /// Slot 3430 is the last in this range: it starts at 62967 (62963 + 4) and its 8 units end
        /// before 62975. The 417 slots here cover 62975 − 55394 = 7581 units, about 18 per slot on
        /// average.
        /// </summary>
        public static string LoadString3430() => cache[3430] ?? DecodeString(3430, 62967, 8);
    }
}
