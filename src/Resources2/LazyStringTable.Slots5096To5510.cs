/*
 * Provides string-table slots 5096 through 5510, one public static accessor per slot, 415 in all.
 * Each accessor reads its own index in the class's cache array and returns that entry when it is
 * non-null; otherwise it returns whatever DecodeString gives for the same index and two further
 * numbers. In every accessor here, the second number equals the previous accessor's second number
 * plus its third. So the pairs tile one unbroken range from 101130 up to 113207, 12077 units long,
 * which is also the sum of all 415 third arguments. No accessor calls another, so they can run in
 * any order.
 */
namespace Resources2
{
    using System.Resources;
    using System.Runtime.CompilerServices;

    internal partial class LazyStringTable
    {
        /// <summary>
        /// First slot of this run. The cache index and DecodeString's first argument are both 5096,
        /// and the two must stay equal; if they drifted apart, the accessor would test one slot and
        /// decode for another. Its pair 101130 and 29 opens the range: 101130 + 29 = 101159, which
        /// is exactly where aXa starts.
        /// </summary>
        public static string aXA()
        {
            // cache[5096] is read first, and DecodeString runs only when that entry is null. A
            // non-null entry is returned as it is, without being checked against 101130 or 29, so
            // once the slot holds a value these arguments no longer affect the result. If cache
            // has fewer than 5097 elements, the index throws IndexOutOfRangeException before
            // DecodeString is reached.
            return cache[5096] ?? DecodeString(5096, 101130, 29);
        }

        /// <summary>
        /// Continues the chain: 101159 + 35 = 101194, the start passed by aXB. Changing a third
        /// argument anywhere without shifting every later second argument by the same amount would
        /// make neighbouring accessors overlap or leave a gap in the range.
        /// </summary>
        public static string aXa()
        {
            return cache[5097] ?? DecodeString(5097, 101159, 35);
        }

        /// <summary>
        /// Length 90 is the largest among the first dozen slots. Its start, 101194, plus 90 gives
        /// 101284, the start of aXb at slot 5099, so even a long entry advances the chain by
        /// exactly its own length.
        /// </summary>
        public static string aXB()
        {
            return cache[5098] ?? DecodeString(5098, 101194, 90);
        }

        public static string aXb()
        {
            return cache[5099] ?? DecodeString(5099, 101284, 31);
        }

        public static string aXC()
        {
            return cache[5100] ?? DecodeString(5100, 101315, 4);
        }

        public static string aXc()
        {
            return cache[5101] ?? DecodeString(5101, 101319, 11);
        }

        public static string aXD()
        {
            return cache[5102] ?? DecodeString(5102, 101330, 12);
        }

        public static string aXd()
        {
            return cache[5103] ?? DecodeString(5103, 101342, 15);
        }

        public static string aXE()
        {
            return cache[5104] ?? DecodeString(5104, 101357, 16);
        }

        public static string aXe()
        {
            return cache[5105] ?? DecodeString(5105, 101373, 12);
        }

        /// <summary>
        /// Slot 5106 passes the short length 4: 101385 + 4 = 101389, which aXf uses next. Short and
        /// long entries follow the same rule, and the chain of starts depends only on the third
        /// arguments.
        /// </summary>
        public static string aXF()
        {
            return cache[5106] ?? DecodeString(5106, 101385, 4);
        }

        public static string aXf()
        {
            return cache[5107] ?? DecodeString(5107, 101389, 13);
        }

        public static string aXG()
        {
            return cache[5108] ?? DecodeString(5108, 101402, 14);
        }

        public static string aXg()
        {
            return cache[5109] ?? DecodeString(5109, 101416, 20);
        }

        public static string aXH()
        {
            return cache[5110] ?? DecodeString(5110, 101436, 34);
        }

        public static string aXh()
        {
            return cache[5111] ?? DecodeString(5111, 101470, 37);
        }

        public static string aXI()
        {
            return cache[5112] ?? DecodeString(5112, 101507, 7);
        }

        public static string aXi()
        {
            return cache[5113] ?? DecodeString(5113, 101514, 5);
        }

        public static string aXJ()
        {
            return cache[5114] ?? DecodeString(5114, 101519, 39);
        }

        public static string aXj()
        {
            return cache[5115] ?? DecodeString(5115, 101558, 16);
        }

        /// <summary>
        /// Slot 5116 starts at 101574 and passes 18, so aXk at slot 5117 starts at 101592. The slot
        /// numbers rise by one per accessor while the starts rise by the lengths, so the two
        /// sequences are tied together only through this chain.
        /// </summary>
        public static string aXK()
        {
            return cache[5116] ?? DecodeString(5116, 101574, 18);
        }

        public static string aXk()
        {
            return cache[5117] ?? DecodeString(5117, 101592, 14);
        }

        public static string aXL()
        {
            return cache[5118] ?? DecodeString(5118, 101606, 60);
        }

        /// <summary>
        /// Slot 5119 passes 66 from 101666, and 101666 + 66 = 101732 is the start for aXM at slot
        /// 5120. Slot 5118, just above, passes 60; two long entries in a row still leave no gap.
        /// </summary>
        public static string aXl()
        {
            return cache[5119] ?? DecodeString(5119, 101666, 66);
        }

        public static string aXM()
        {
            return cache[5120] ?? DecodeString(5120, 101732, 10);
        }

        public static string aXm()
        {
            return cache[5121] ?? DecodeString(5121, 101742, 7);
        }

        public static string aXN()
        {
            return cache[5122] ?? DecodeString(5122, 101749, 7);
        }

        public static string aXn()
        {
            return cache[5123] ?? DecodeString(5123, 101756, 37);
        }

        public static string aXO()
        {
            return cache[5124] ?? DecodeString(5124, 101793, 34);
        }

        public static string aXo()
        {
            return cache[5125] ?? DecodeString(5125, 101827, 26);
        }

        /// <summary>
        /// Slot 5126 passes 4 from 101853, reaching 101857 for aXp. Small lengths like this one
        /// keep the starts close together, so an error of even one unit here would shift every
        /// later start.
        /// </summary>
        public static string aXP()
        {
            return cache[5126] ?? DecodeString(5126, 101853, 4);
        }

        public static string aXp()
        {
            return cache[5127] ?? DecodeString(5127, 101857, 8);
        }

        public static string aXQ()
        {
            return cache[5128] ?? DecodeString(5128, 101865, 13);
        }

        public static string aXq()
        {
            return cache[5129] ?? DecodeString(5129, 101878, 14);
        }

        public static string aXR()
        {
            return cache[5130] ?? DecodeString(5130, 101892, 6);
        }

        public static string aXr()
        {
            return cache[5131] ?? DecodeString(5131, 101898, 12);
        }

        public static string aXS()
        {
            return cache[5132] ?? DecodeString(5132, 101910, 10);
        }

        public static string aXs()
        {
            return cache[5133] ?? DecodeString(5133, 101920, 37);
        }

        public static string aXT()
        {
            return cache[5134] ?? DecodeString(5134, 101957, 17);
        }

        public static string aXt()
        {
            return cache[5135] ?? DecodeString(5135, 101974, 47);
        }

        public static string aXU()
        {
            return cache[5136] ?? DecodeString(5136, 102021, 20);
        }

        public static string aXu()
        {
            return cache[5137] ?? DecodeString(5137, 102041, 23);
        }

        public static string aXV()
        {
            return cache[5138] ?? DecodeString(5138, 102064, 31);
        }

        public static string aXv()
        {
            return cache[5139] ?? DecodeString(5139, 102095, 24);
        }

        /// <summary>
        /// Slot 5140 passes length 2 from 102119, and 102119 + 2 = 102121 starts aXw. Slot 5155
        /// (axd) also passes 2, from 102352 to 102354, so length 2 is not unique to any one place
        /// in the table.
        /// </summary>
        public static string aXW()
        {
            return cache[5140] ?? DecodeString(5140, 102119, 2);
        }

        public static string aXw()
        {
            return cache[5141] ?? DecodeString(5141, 102121, 42);
        }

        public static string aXX()
        {
            return cache[5142] ?? DecodeString(5142, 102163, 25);
        }

        public static string aXx()
        {
            return cache[5143] ?? DecodeString(5143, 102188, 22);
        }

        public static string aXY()
        {
            return cache[5144] ?? DecodeString(5144, 102210, 15);
        }

        public static string aXy()
        {
            return cache[5145] ?? DecodeString(5145, 102225, 9);
        }

        public static string aXZ()
        {
            return cache[5146] ?? DecodeString(5146, 102234, 13);
        }

        public static string aXz()
        {
            return cache[5147] ?? DecodeString(5147, 102247, 15);
        }

        /// <summary>
        /// The accessor prefix changes at this point, but the numbers carry straight on. Slot 5148
        /// follows 5147, and 102262 = 102247 + 15, the previous start plus aXz's length. Passing 16
        /// here moves the next start to 102278.
        /// </summary>
        public static string axA()
        {
            return cache[5148] ?? DecodeString(5148, 102262, 16);
        }

        public static string axa()
        {
            return cache[5149] ?? DecodeString(5149, 102278, 14);
        }

        public static string axB()
        {
            return cache[5150] ?? DecodeString(5150, 102292, 17);
        }

        public static string axb()
        {
            return cache[5151] ?? DecodeString(5151, 102309, 18);
        }

        public static string axC()
        {
            return cache[5152] ?? DecodeString(5152, 102327, 10);
        }

        public static string axc()
        {
            return cache[5153] ?? DecodeString(5153, 102337, 8);
        }

        public static string axD()
        {
            return cache[5154] ?? DecodeString(5154, 102345, 7);
        }

        /// <summary>
        /// Slot 5155, a two-unit entry: 102352 + 2 = 102354, which axE takes as its start. axd and
        /// aXW share only their length and have different starts, so they are not interchangeable.
        /// </summary>
        public static string axd()
        {
            return cache[5155] ?? DecodeString(5155, 102352, 2);
        }

        public static string axE()
        {
            return cache[5156] ?? DecodeString(5156, 102354, 13);
        }

        public static string axe()
        {
            return cache[5157] ?? DecodeString(5157, 102367, 15);
        }

        public static string axF()
        {
            return cache[5158] ?? DecodeString(5158, 102382, 8);
        }

        public static string axf()
        {
            return cache[5159] ?? DecodeString(5159, 102390, 7);
        }

        public static string axG()
        {
            return cache[5160] ?? DecodeString(5160, 102397, 5);
        }

        public static string axg()
        {
            return cache[5161] ?? DecodeString(5161, 102402, 4);
        }

        public static string axH()
        {
            return cache[5162] ?? DecodeString(5162, 102406, 9);
        }

        public static string axh()
        {
            return cache[5163] ?? DecodeString(5163, 102415, 13);
        }

        public static string axI()
        {
            return cache[5164] ?? DecodeString(5164, 102428, 5);
        }

        public static string axi()
        {
            return cache[5165] ?? DecodeString(5165, 102433, 11);
        }

        public static string axJ()
        {
            return cache[5166] ?? DecodeString(5166, 102444, 10);
        }

        public static string axj()
        {
            return cache[5167] ?? DecodeString(5167, 102454, 11);
        }

        public static string axK()
        {
            return cache[5168] ?? DecodeString(5168, 102465, 11);
        }

        public static string axk()
        {
            return cache[5169] ?? DecodeString(5169, 102476, 8);
        }

        public static string axL()
        {
            return cache[5170] ?? DecodeString(5170, 102484, 9);
        }

        public static string axl()
        {
            return cache[5171] ?? DecodeString(5171, 102493, 10);
        }

        public static string axM()
        {
            return cache[5172] ?? DecodeString(5172, 102503, 12);
        }

        public static string axm()
        {
            return cache[5173] ?? DecodeString(5173, 102515, 11);
        }

        public static string axN()
        {
            return cache[5174] ?? DecodeString(5174, 102526, 6);
        }

        public static string axn()
        {
            return cache[5175] ?? DecodeString(5175, 102532, 8);
        }

        public static string axO()
        {
            return cache[5176] ?? DecodeString(5176, 102540, 9);
        }

        /// <summary>
        /// Slot 5177 passes 64 from 102549 and reaches 102613. Slot 5179 (axp) passes 64 too, from
        /// 102622 to 102686, so equal lengths appear two slots apart with different starts.
        /// </summary>
        public static string axo()
        {
            return cache[5177] ?? DecodeString(5177, 102549, 64);
        }

        public static string axP()
        {
            return cache[5178] ?? DecodeString(5178, 102613, 9);
        }

        public static string axp()
        {
            return cache[5179] ?? DecodeString(5179, 102622, 64);
        }

        public static string axQ()
        {
            return cache[5180] ?? DecodeString(5180, 102686, 5);
        }

        public static string axq()
        {
            return cache[5181] ?? DecodeString(5181, 102691, 13);
        }

        public static string axR()
        {
            return cache[5182] ?? DecodeString(5182, 102704, 6);
        }

        public static string axr()
        {
            return cache[5183] ?? DecodeString(5183, 102710, 7);
        }

        public static string axS()
        {
            return cache[5184] ?? DecodeString(5184, 102717, 15);
        }

        public static string axs()
        {
            return cache[5185] ?? DecodeString(5185, 102732, 3);
        }

        public static string axT()
        {
            return cache[5186] ?? DecodeString(5186, 102735, 20);
        }

        public static string axt()
        {
            return cache[5187] ?? DecodeString(5187, 102755, 44);
        }

        /// <summary>
        /// Slot 5188 passes 17 from 102799, and 102799 + 17 = 102816 is where axu begins. That
        /// follows axt at slot 5187, which passes 44 from 102755, and 102755 + 44 = 102799 confirms
        /// this start.
        /// </summary>
        public static string axU()
        {
            return cache[5188] ?? DecodeString(5188, 102799, 17);
        }

        public static string axu()
        {
            return cache[5189] ?? DecodeString(5189, 102816, 7);
        }

        public static string axV()
        {
            return cache[5190] ?? DecodeString(5190, 102823, 39);
        }

        public static string axv()
        {
            return cache[5191] ?? DecodeString(5191, 102862, 8);
        }

        public static string axW()
        {
            return cache[5192] ?? DecodeString(5192, 102870, 66);
        }

        public static string axw()
        {
            return cache[5193] ?? DecodeString(5193, 102936, 18);
        }

        public static string axX()
        {
            return cache[5194] ?? DecodeString(5194, 102954, 6);
        }

        public static string axx()
        {
            return cache[5195] ?? DecodeString(5195, 102960, 34);
        }

        public static string axY()
        {
            return cache[5196] ?? DecodeString(5196, 102994, 59);
        }

        public static string axy()
        {
            return cache[5197] ?? DecodeString(5197, 103053, 13);
        }

        public static string axZ()
        {
            return cache[5198] ?? DecodeString(5198, 103066, 9);
        }

        public static string axz()
        {
            return cache[5199] ?? DecodeString(5199, 103075, 13);
        }

        /// <summary>
        /// Another prefix change with unbroken numbering. Slot 5200 starts at 103088, which is
        /// 103075 + 13 from axz at slot 5199. Passing 12 here moves the next start to 103100.
        /// </summary>
        public static string aYA()
        {
            return cache[5200] ?? DecodeString(5200, 103088, 12);
        }

        public static string aYa()
        {
            return cache[5201] ?? DecodeString(5201, 103100, 13);
        }

        /// <summary>
        /// Opens a run of 34 consecutive slots, 5202 through 5235, each passing length 2. Within
        /// the run, the start of slot n is 103113 + 2 × (n − 5202). The run as a whole covers 34 ×
        /// 2 = 68 units, so it ends at 103181.
        /// </summary>
        public static string aYB()
        {
            return cache[5202] ?? DecodeString(5202, 103113, 2);
        }

        public static string aYb()
        {
            return cache[5203] ?? DecodeString(5203, 103115, 2);
        }

        public static string aYC()
        {
            return cache[5204] ?? DecodeString(5204, 103117, 2);
        }

        public static string aYc()
        {
            return cache[5205] ?? DecodeString(5205, 103119, 2);
        }

        public static string aYD()
        {
            return cache[5206] ?? DecodeString(5206, 103121, 2);
        }

        public static string aYd()
        {
            return cache[5207] ?? DecodeString(5207, 103123, 2);
        }

        public static string aYE()
        {
            return cache[5208] ?? DecodeString(5208, 103125, 2);
        }

        /// <summary>
        /// Inside the length-2 run: 103113 + 2 × (5209 − 5202) = 103127, which matches the start
        /// passed here. Any change to a length earlier in the run would shift this value.
        /// </summary>
        public static string aYe()
        {
            return cache[5209] ?? DecodeString(5209, 103127, 2);
        }

        public static string aYF()
        {
            return cache[5210] ?? DecodeString(5210, 103129, 2);
        }

        public static string aYf()
        {
            return cache[5211] ?? DecodeString(5211, 103131, 2);
        }

        public static string aYG()
        {
            return cache[5212] ?? DecodeString(5212, 103133, 2);
        }

        /// <summary>
        /// For slot 5213 the run formula gives 103113 + 2 × 11 = 103135, the value passed here, and
        /// 103135 + 2 = 103137 for aYH.
        /// </summary>
        public static string aYg()
        {
            return cache[5213] ?? DecodeString(5213, 103135, 2);
        }

        public static string aYH()
        {
            return cache[5214] ?? DecodeString(5214, 103137, 2);
        }

        public static string aYh()
        {
            return cache[5215] ?? DecodeString(5215, 103139, 2);
        }

        public static string aYI()
        {
            return cache[5216] ?? DecodeString(5216, 103141, 2);
        }

        public static string aYi()
        {
            return cache[5217] ?? DecodeString(5217, 103143, 2);
        }

        public static string aYJ()
        {
            return cache[5218] ?? DecodeString(5218, 103145, 2);
        }

        /// <summary>
        /// Slot 5219 in the length-2 run: 103113 + 2 × 17 = 103147, matching this start. The
        /// formula holds only as long as every slot from 5202 up to this one keeps length 2.
        /// </summary>
        public static string aYj()
        {
            return cache[5219] ?? DecodeString(5219, 103147, 2);
        }

        public static string aYK()
        {
            return cache[5220] ?? DecodeString(5220, 103149, 2);
        }

        public static string aYk()
        {
            return cache[5221] ?? DecodeString(5221, 103151, 2);
        }

        public static string aYL()
        {
            return cache[5222] ?? DecodeString(5222, 103153, 2);
        }

        public static string aYl()
        {
            return cache[5223] ?? DecodeString(5223, 103155, 2);
        }

        public static string aYM()
        {
            return cache[5224] ?? DecodeString(5224, 103157, 2);
        }

        public static string aYm()
        {
            return cache[5225] ?? DecodeString(5225, 103159, 2);
        }

        public static string aYN()
        {
            return cache[5226] ?? DecodeString(5226, 103161, 2);
        }

        public static string aYn()
        {
            return cache[5227] ?? DecodeString(5227, 103163, 2);
        }

        public static string aYO()
        {
            return cache[5228] ?? DecodeString(5228, 103165, 2);
        }

        public static string aYo()
        {
            return cache[5229] ?? DecodeString(5229, 103167, 2);
        }

        public static string aYP()
        {
            return cache[5230] ?? DecodeString(5230, 103169, 2);
        }

        public static string aYp()
        {
            return cache[5231] ?? DecodeString(5231, 103171, 2);
        }

        public static string aYQ()
        {
            return cache[5232] ?? DecodeString(5232, 103173, 2);
        }

        public static string aYq()
        {
            return cache[5233] ?? DecodeString(5233, 103175, 2);
        }

        public static string aYR()
        {
            return cache[5234] ?? DecodeString(5234, 103177, 2);
        }

        /// <summary>
        /// Last slot of the length-2 run: 103179 + 2 = 103181. That value equals 103113 + 68 and is
        /// the start that aYS passes next.
        /// </summary>
        public static string aYr()
        {
            return cache[5235] ?? DecodeString(5235, 103179, 2);
        }

        /// <summary>
        /// First slot after the length-2 run, starting at 103181 with length 10. aYs at slot 5237
        /// also passes 10, from 103191, so two ten-unit entries follow the run back to back.
        /// </summary>
        public static string aYS()
        {
            return cache[5236] ?? DecodeString(5236, 103181, 10);
        }

        public static string aYs()
        {
            return cache[5237] ?? DecodeString(5237, 103191, 10);
        }

        public static string aYT()
        {
            return cache[5238] ?? DecodeString(5238, 103201, 6);
        }

        public static string aYt()
        {
            return cache[5239] ?? DecodeString(5239, 103207, 6);
        }

        public static string aYU()
        {
            return cache[5240] ?? DecodeString(5240, 103213, 13);
        }

        /// <summary>
        /// Slot 5241 passes 47 from 103226, and 103226 + 47 = 103273 starts aYV. Just before it,
        /// aYU passes 13 from 103213, and 103213 + 13 = 103226 confirms this start.
        /// </summary>
        public static string aYu()
        {
            return cache[5241] ?? DecodeString(5241, 103226, 47);
        }

        public static string aYV()
        {
            return cache[5242] ?? DecodeString(5242, 103273, 9);
        }

        public static string aYv()
        {
            return cache[5243] ?? DecodeString(5243, 103282, 19);
        }

        public static string aYW()
        {
            return cache[5244] ?? DecodeString(5244, 103301, 30);
        }

        public static string aYw()
        {
            return cache[5245] ?? DecodeString(5245, 103331, 9);
        }

        public static string aYX()
        {
            return cache[5246] ?? DecodeString(5246, 103340, 19);
        }

        public static string aYx()
        {
            return cache[5247] ?? DecodeString(5247, 103359, 30);
        }

        /// <summary>
        /// Slot 5248 passes 36 from 103389, reaching 103425 for aYy. The 103389 itself comes from
        /// aYx: 103359 + 30.
        /// </summary>
        public static string aYY()
        {
            return cache[5248] ?? DecodeString(5248, 103389, 36);
        }

        public static string aYy()
        {
            return cache[5249] ?? DecodeString(5249, 103425, 11);
        }

        public static string aYZ()
        {
            return cache[5250] ?? DecodeString(5250, 103436, 14);
        }

        public static string aYz()
        {
            return cache[5251] ?? DecodeString(5251, 103450, 41);
        }

        public static string ayA()
        {
            return cache[5252] ?? DecodeString(5252, 103491, 17);
        }

        public static string aya()
        {
            return cache[5253] ?? DecodeString(5253, 103508, 55);
        }

        public static string ayB()
        {
            return cache[5254] ?? DecodeString(5254, 103563, 35);
        }

        public static string ayb()
        {
            return cache[5255] ?? DecodeString(5255, 103598, 17);
        }

        public static string ayC()
        {
            return cache[5256] ?? DecodeString(5256, 103615, 23);
        }

        public static string ayc()
        {
            return cache[5257] ?? DecodeString(5257, 103638, 10);
        }

        public static string ayD()
        {
            return cache[5258] ?? DecodeString(5258, 103648, 43);
        }

        public static string ayd()
        {
            return cache[5259] ?? DecodeString(5259, 103691, 39);
        }

        public static string ayE()
        {
            return cache[5260] ?? DecodeString(5260, 103730, 29);
        }

        public static string aye()
        {
            return cache[5261] ?? DecodeString(5261, 103759, 24);
        }

        /// <summary>
        /// Slot 5262 passes 4 from 103783, so 103787 starts ayf. Before it, aye passes 24 from
        /// 103759, and 103759 + 24 = 103783.
        /// </summary>
        public static string ayF()
        {
            return cache[5262] ?? DecodeString(5262, 103783, 4);
        }

        public static string ayf()
        {
            return cache[5263] ?? DecodeString(5263, 103787, 24);
        }

        public static string ayG()
        {
            return cache[5264] ?? DecodeString(5264, 103811, 53);
        }

        public static string ayg()
        {
            return cache[5265] ?? DecodeString(5265, 103864, 19);
        }

        public static string ayH()
        {
            return cache[5266] ?? DecodeString(5266, 103883, 5);
        }

        public static string ayh()
        {
            return cache[5267] ?? DecodeString(5267, 103888, 12);
        }

        public static string ayI()
        {
            return cache[5268] ?? DecodeString(5268, 103900, 6);
        }

        public static string ayi()
        {
            return cache[5269] ?? DecodeString(5269, 103906, 12);
        }

        public static string ayJ()
        {
            return cache[5270] ?? DecodeString(5270, 103918, 19);
        }

        public static string ayj()
        {
            return cache[5271] ?? DecodeString(5271, 103937, 13);
        }

        /// <summary>
        /// Slot 5272 passes 22 from 103950, and 103950 + 22 = 103972 is the start for ayk, which
        /// then passes 53.
        /// </summary>
        public static string ayK()
        {
            return cache[5272] ?? DecodeString(5272, 103950, 22);
        }

        public static string ayk()
        {
            return cache[5273] ?? DecodeString(5273, 103972, 53);
        }

        public static string ayL()
        {
            return cache[5274] ?? DecodeString(5274, 104025, 40);
        }

        public static string ayl()
        {
            return cache[5275] ?? DecodeString(5275, 104065, 14);
        }

        public static string ayM()
        {
            return cache[5276] ?? DecodeString(5276, 104079, 46);
        }

        public static string aym()
        {
            return cache[5277] ?? DecodeString(5277, 104125, 60);
        }

        public static string ayN()
        {
            return cache[5278] ?? DecodeString(5278, 104185, 10);
        }

        public static string ayn()
        {
            return cache[5279] ?? DecodeString(5279, 104195, 20);
        }

        public static string ayO()
        {
            return cache[5280] ?? DecodeString(5280, 104215, 28);
        }

        public static string ayo()
        {
            return cache[5281] ?? DecodeString(5281, 104243, 48);
        }

        public static string ayP()
        {
            return cache[5282] ?? DecodeString(5282, 104291, 30);
        }

        public static string ayp()
        {
            return cache[5283] ?? DecodeString(5283, 104321, 53);
        }

        public static string ayQ()
        {
            return cache[5284] ?? DecodeString(5284, 104374, 39);
        }

        /// <summary>
        /// Slot 5285 passes 80 from 104413, reaching 104493 for ayR. Slot 5303 (ayz) also passes
        /// 80, so this length occurs twice in the file.
        /// </summary>
        public static string ayq()
        {
            return cache[5285] ?? DecodeString(5285, 104413, 80);
        }

        public static string ayR()
        {
            return cache[5286] ?? DecodeString(5286, 104493, 12);
        }

        public static string ayr()
        {
            return cache[5287] ?? DecodeString(5287, 104505, 8);
        }

        public static string ayS()
        {
            return cache[5288] ?? DecodeString(5288, 104513, 7);
        }

        public static string ays()
        {
            return cache[5289] ?? DecodeString(5289, 104520, 4);
        }

        /// <summary>
        /// Slot 5290 passes 3 from 104524, reaching 104527. It sits among lengths 4, 3, 5, 4 and 4
        /// for slots 5289 to 5293, which together run from 104520 to 104540.
        /// </summary>
        public static string ayT()
        {
            return cache[5290] ?? DecodeString(5290, 104524, 3);
        }

        public static string ayt()
        {
            return cache[5291] ?? DecodeString(5291, 104527, 5);
        }

        public static string ayU()
        {
            return cache[5292] ?? DecodeString(5292, 104532, 4);
        }

        public static string ayu()
        {
            return cache[5293] ?? DecodeString(5293, 104536, 4);
        }

        /// <summary>
        /// Slot 5294 passes 72 from 104540, and 104540 + 72 = 104612 starts ayv. Slots 5382 (azN)
        /// and 5449 (BAu) pass 72 as well.
        /// </summary>
        public static string ayV()
        {
            return cache[5294] ?? DecodeString(5294, 104540, 72);
        }

        public static string ayv()
        {
            return cache[5295] ?? DecodeString(5295, 104612, 23);
        }

        public static string ayW()
        {
            return cache[5296] ?? DecodeString(5296, 104635, 26);
        }

        public static string ayw()
        {
            return cache[5297] ?? DecodeString(5297, 104661, 43);
        }

        public static string ayX()
        {
            return cache[5298] ?? DecodeString(5298, 104704, 41);
        }

        public static string ayx()
        {
            return cache[5299] ?? DecodeString(5299, 104745, 8);
        }

        public static string ayY()
        {
            return cache[5300] ?? DecodeString(5300, 104753, 39);
        }

        public static string ayy()
        {
            return cache[5301] ?? DecodeString(5301, 104792, 37);
        }

        public static string ayZ()
        {
            return cache[5302] ?? DecodeString(5302, 104829, 15);
        }

        /// <summary>
        /// Slot 5303 passes 80 from 104844, and 104844 + 80 = 104924 is the start for aZA. Its
        /// start follows from ayZ: 104829 + 15.
        /// </summary>
        public static string ayz()
        {
            return cache[5303] ?? DecodeString(5303, 104844, 80);
        }

        public static string aZA()
        {
            return cache[5304] ?? DecodeString(5304, 104924, 35);
        }

        public static string aZa()
        {
            return cache[5305] ?? DecodeString(5305, 104959, 64);
        }

        public static string aZB()
        {
            return cache[5306] ?? DecodeString(5306, 105023, 16);
        }

        public static string aZb()
        {
            return cache[5307] ?? DecodeString(5307, 105039, 31);
        }

        /// <summary>
        /// Slot 5308 has the largest length in the file, 2399. It runs from 105070 to 105070 + 2399
        /// = 107469, which is why aZc at slot 5309 jumps to 107469.
        /// </summary>
        public static string aZC()
        {
            // The length 2399 is more than six times the next largest in this file, the 362 passed
            // by BaD. As elsewhere, the start 105070 comes straight from aZb: 105039 + 31.
            return cache[5308] ?? DecodeString(5308, 105070, 2399);
        }

        /// <summary>
        /// Slot 5309 starts at 107469, right where aZC's 2399-unit span ends. Passing 15 moves the
        /// next start to 107484.
        /// </summary>
        public static string aZc()
        {
            return cache[5309] ?? DecodeString(5309, 107469, 15);
        }

        public static string aZD()
        {
            return cache[5310] ?? DecodeString(5310, 107484, 29);
        }

        public static string aZd()
        {
            return cache[5311] ?? DecodeString(5311, 107513, 18);
        }

        public static string aZE()
        {
            return cache[5312] ?? DecodeString(5312, 107531, 5);
        }

        public static string aZe()
        {
            return cache[5313] ?? DecodeString(5313, 107536, 39);
        }

        public static string aZF()
        {
            return cache[5314] ?? DecodeString(5314, 107575, 33);
        }

        public static string aZf()
        {
            return cache[5315] ?? DecodeString(5315, 107608, 28);
        }

        public static string aZG()
        {
            return cache[5316] ?? DecodeString(5316, 107636, 28);
        }

        public static string aZg()
        {
            return cache[5317] ?? DecodeString(5317, 107664, 46);
        }

        public static string aZH()
        {
            return cache[5318] ?? DecodeString(5318, 107710, 39);
        }

        public static string aZh()
        {
            return cache[5319] ?? DecodeString(5319, 107749, 10);
        }

        public static string aZI()
        {
            return cache[5320] ?? DecodeString(5320, 107759, 28);
        }

        public static string aZi()
        {
            return cache[5321] ?? DecodeString(5321, 107787, 20);
        }

        public static string aZJ()
        {
            return cache[5322] ?? DecodeString(5322, 107807, 17);
        }

        public static string aZj()
        {
            return cache[5323] ?? DecodeString(5323, 107824, 17);
        }

        public static string aZK()
        {
            return cache[5324] ?? DecodeString(5324, 107841, 22);
        }

        public static string aZk()
        {
            return cache[5325] ?? DecodeString(5325, 107863, 30);
        }

        public static string aZL()
        {
            return cache[5326] ?? DecodeString(5326, 107893, 21);
        }

        public static string aZl()
        {
            return cache[5327] ?? DecodeString(5327, 107914, 51);
        }

        /// <summary>
        /// Slot 5328 passes 17 from 107965, reaching 107982 for aZm. Its start follows from aZl's
        /// 107914 + 51.
        /// </summary>
        public static string aZM()
        {
            return cache[5328] ?? DecodeString(5328, 107965, 17);
        }

        public static string aZm()
        {
            return cache[5329] ?? DecodeString(5329, 107982, 21);
        }

        public static string aZN()
        {
            return cache[5330] ?? DecodeString(5330, 108003, 21);
        }

        public static string aZn()
        {
            return cache[5331] ?? DecodeString(5331, 108024, 20);
        }

        public static string aZO()
        {
            return cache[5332] ?? DecodeString(5332, 108044, 34);
        }

        public static string aZo()
        {
            return cache[5333] ?? DecodeString(5333, 108078, 17);
        }

        public static string aZP()
        {
            return cache[5334] ?? DecodeString(5334, 108095, 22);
        }

        public static string aZp()
        {
            return cache[5335] ?? DecodeString(5335, 108117, 8);
        }

        public static string aZQ()
        {
            return cache[5336] ?? DecodeString(5336, 108125, 4);
        }

        public static string aZq()
        {
            return cache[5337] ?? DecodeString(5337, 108129, 32);
        }

        public static string aZR()
        {
            return cache[5338] ?? DecodeString(5338, 108161, 57);
        }

        public static string aZr()
        {
            return cache[5339] ?? DecodeString(5339, 108218, 76);
        }

        /// <summary>
        /// Slot 5340 passes 9 from 108294, and 108294 + 9 = 108303 starts aZs. The start comes from
        /// aZr, which passes 76 from 108218.
        /// </summary>
        public static string aZS()
        {
            return cache[5340] ?? DecodeString(5340, 108294, 9);
        }

        public static string aZs()
        {
            return cache[5341] ?? DecodeString(5341, 108303, 14);
        }

        public static string aZT()
        {
            return cache[5342] ?? DecodeString(5342, 108317, 17);
        }

        public static string aZt()
        {
            return cache[5343] ?? DecodeString(5343, 108334, 11);
        }

        public static string aZU()
        {
            return cache[5344] ?? DecodeString(5344, 108345, 19);
        }

        public static string aZu()
        {
            return cache[5345] ?? DecodeString(5345, 108364, 9);
        }

        public static string aZV()
        {
            return cache[5346] ?? DecodeString(5346, 108373, 32);
        }

        public static string aZv()
        {
            return cache[5347] ?? DecodeString(5347, 108405, 23);
        }

        public static string aZW()
        {
            return cache[5348] ?? DecodeString(5348, 108428, 13);
        }

        /// <summary>
        /// Slot 5349 passes length 1, the smallest here: 108441 + 1 = 108442, which is aZX's start.
        /// Slot 5388 (azQ) is the only other length-1 entry.
        /// </summary>
        public static string aZw()
        {
            return cache[5349] ?? DecodeString(5349, 108441, 1);
        }

        /// <summary>
        /// Slot 5350 passes 54 from 108442, reaching 108496. Its start is just one unit past aZw's,
        /// because aZw's length is 1.
        /// </summary>
        public static string aZX()
        {
            return cache[5350] ?? DecodeString(5350, 108442, 54);
        }

        public static string aZx()
        {
            return cache[5351] ?? DecodeString(5351, 108496, 30);
        }

        public static string aZY()
        {
            return cache[5352] ?? DecodeString(5352, 108526, 47);
        }

        public static string aZy()
        {
            return cache[5353] ?? DecodeString(5353, 108573, 37);
        }

        public static string aZZ()
        {
            return cache[5354] ?? DecodeString(5354, 108610, 17);
        }

        public static string aZz()
        {
            return cache[5355] ?? DecodeString(5355, 108627, 38);
        }

        /// <summary>
        /// Another prefix change with unbroken numbering. Slot 5356 starts at 108665, which is
        /// 108627 + 38 from aZz. Passing 23 moves the next start to 108688.
        /// </summary>
        public static string azA()
        {
            return cache[5356] ?? DecodeString(5356, 108665, 23);
        }

        public static string aza()
        {
            return cache[5357] ?? DecodeString(5357, 108688, 7);
        }

        public static string azB()
        {
            return cache[5358] ?? DecodeString(5358, 108695, 24);
        }

        public static string azb()
        {
            return cache[5359] ?? DecodeString(5359, 108719, 32);
        }

        public static string azC()
        {
            return cache[5360] ?? DecodeString(5360, 108751, 44);
        }

        public static string azc()
        {
            return cache[5361] ?? DecodeString(5361, 108795, 10);
        }

        public static string azD()
        {
            return cache[5362] ?? DecodeString(5362, 108805, 56);
        }

        public static string azd()
        {
            return cache[5363] ?? DecodeString(5363, 108861, 22);
        }

        public static string azE()
        {
            return cache[5364] ?? DecodeString(5364, 108883, 43);
        }

        public static string aze()
        {
            return cache[5365] ?? DecodeString(5365, 108926, 12);
        }

        public static string azF()
        {
            return cache[5366] ?? DecodeString(5366, 108938, 40);
        }

        public static string azf()
        {
            return cache[5367] ?? DecodeString(5367, 108978, 34);
        }

        public static string azG()
        {
            return cache[5368] ?? DecodeString(5368, 109012, 52);
        }

        public static string azg()
        {
            return cache[5369] ?? DecodeString(5369, 109064, 34);
        }

        /// <summary>
        /// Slot 5370 passes 41 from 109098, and 109098 + 41 = 109139 starts azh. Its start comes
        /// from azg: 109064 + 34.
        /// </summary>
        public static string azH()
        {
            return cache[5370] ?? DecodeString(5370, 109098, 41);
        }

        public static string azh()
        {
            return cache[5371] ?? DecodeString(5371, 109139, 37);
        }

        public static string azI()
        {
            return cache[5372] ?? DecodeString(5372, 109176, 3);
        }

        public static string azi()
        {
            return cache[5373] ?? DecodeString(5373, 109179, 11);
        }

        public static string azJ()
        {
            return cache[5374] ?? DecodeString(5374, 109190, 33);
        }

        public static string azj()
        {
            return cache[5375] ?? DecodeString(5375, 109223, 17);
        }

        /// <summary>
        /// Slot 5376 passes 6 from 109240, and 109240 + 6 = 109246 is where azk begins. Its start
        /// follows from azj: 109223 + 17.
        /// </summary>
        public static string azK()
        {
            return cache[5376] ?? DecodeString(5376, 109240, 6);
        }

        public static string azk()
        {
            return cache[5377] ?? DecodeString(5377, 109246, 31);
        }

        public static string azL()
        {
            return cache[5378] ?? DecodeString(5378, 109277, 58);
        }

        public static string azl()
        {
            return cache[5379] ?? DecodeString(5379, 109335, 29);
        }

        public static string azM()
        {
            return cache[5380] ?? DecodeString(5380, 109364, 10);
        }

        public static string azm()
        {
            return cache[5381] ?? DecodeString(5381, 109374, 60);
        }

        public static string azN()
        {
            return cache[5382] ?? DecodeString(5382, 109434, 72);
        }

        public static string azn()
        {
            return cache[5383] ?? DecodeString(5383, 109506, 15);
        }

        /// <summary>
        /// Slot 5384 is one of four slots in a row, 5383 through 5386, that each pass 15. Their
        /// starts step 109506, 109521, 109536, 109551, and 109506 + 4 × 15 = 109566 is the start
        /// for azp.
        /// </summary>
        public static string azO()
        {
            return cache[5384] ?? DecodeString(5384, 109521, 15);
        }

        public static string azo()
        {
            return cache[5385] ?? DecodeString(5385, 109536, 15);
        }

        public static string azP()
        {
            return cache[5386] ?? DecodeString(5386, 109551, 15);
        }

        public static string azp()
        {
            return cache[5387] ?? DecodeString(5387, 109566, 18);
        }

        /// <summary>
        /// Slot 5388 passes length 1: 109584 + 1 = 109585, the start for azq. Its start comes from
        /// azp: 109566 + 18.
        /// </summary>
        public static string azQ()
        {
            return cache[5388] ?? DecodeString(5388, 109584, 1);
        }

        public static string azq()
        {
            return cache[5389] ?? DecodeString(5389, 109585, 4);
        }

        public static string azR()
        {
            return cache[5390] ?? DecodeString(5390, 109589, 5);
        }

        public static string azr()
        {
            return cache[5391] ?? DecodeString(5391, 109594, 5);
        }

        /// <summary>
        /// Slot 5392 opens four long entries with lengths 81, 81, 78 and 82. Together they cover
        /// 322 units, so the run goes from 109599 to 109599 + 322 = 109921, the start for azU.
        /// </summary>
        public static string azS()
        {
            return cache[5392] ?? DecodeString(5392, 109599, 81);
        }

        public static string azs()
        {
            return cache[5393] ?? DecodeString(5393, 109680, 81);
        }

        public static string azT()
        {
            return cache[5394] ?? DecodeString(5394, 109761, 78);
        }

        public static string azt()
        {
            return cache[5395] ?? DecodeString(5395, 109839, 82);
        }

        /// <summary>
        /// Slots 5396 to 5398 each pass 5, with starts 109921, 109926 and 109931. That is 15 units
        /// in all, so azv starts at 109936.
        /// </summary>
        public static string azU()
        {
            return cache[5396] ?? DecodeString(5396, 109921, 5);
        }

        public static string azu()
        {
            return cache[5397] ?? DecodeString(5397, 109926, 5);
        }

        public static string azV()
        {
            return cache[5398] ?? DecodeString(5398, 109931, 5);
        }

        public static string azv()
        {
            return cache[5399] ?? DecodeString(5399, 109936, 21);
        }

        public static string azW()
        {
            return cache[5400] ?? DecodeString(5400, 109957, 48);
        }

        public static string azw()
        {
            return cache[5401] ?? DecodeString(5401, 110005, 29);
        }

        public static string azX()
        {
            return cache[5402] ?? DecodeString(5402, 110034, 3);
        }

        /// <summary>
        /// Slot 5403 passes 84 from 110037, reaching 110121 for azY. Its start follows from azX's
        /// 110034 + 3.
        /// </summary>
        public static string azx()
        {
            return cache[5403] ?? DecodeString(5403, 110037, 84);
        }

        public static string azY()
        {
            return cache[5404] ?? DecodeString(5404, 110121, 22);
        }

        public static string azy()
        {
            return cache[5405] ?? DecodeString(5405, 110143, 6);
        }

        public static string azZ()
        {
            return cache[5406] ?? DecodeString(5406, 110149, 44);
        }

        public static string azz()
        {
            return cache[5407] ?? DecodeString(5407, 110193, 32);
        }

        /// <summary>
        /// The prefix changes again and the numbers continue. Slot 5408 follows 5407, and 110225 =
        /// 110193 + 32 from azz. Passing 31 moves the next start to 110256.
        /// </summary>
        public static string BAA()
        {
            return cache[5408] ?? DecodeString(5408, 110225, 31);
        }

        public static string BAa()
        {
            return cache[5409] ?? DecodeString(5409, 110256, 17);
        }

        public static string BAB()
        {
            return cache[5410] ?? DecodeString(5410, 110273, 15);
        }

        public static string BAb()
        {
            return cache[5411] ?? DecodeString(5411, 110288, 11);
        }

        public static string BAC()
        {
            return cache[5412] ?? DecodeString(5412, 110299, 12);
        }

        public static string BAc()
        {
            return cache[5413] ?? DecodeString(5413, 110311, 11);
        }

        public static string BAD()
        {
            return cache[5414] ?? DecodeString(5414, 110322, 17);
        }

        public static string BAd()
        {
            return cache[5415] ?? DecodeString(5415, 110339, 8);
        }

        public static string BAE()
        {
            return cache[5416] ?? DecodeString(5416, 110347, 5);
        }

        public static string BAe()
        {
            return cache[5417] ?? DecodeString(5417, 110352, 3);
        }

        public static string BAF()
        {
            return cache[5418] ?? DecodeString(5418, 110355, 9);
        }

        public static string BAf()
        {
            return cache[5419] ?? DecodeString(5419, 110364, 5);
        }

        /// <summary>
        /// Slots 5420 and 5421 each pass 15, starting at 110369 and 110384. That totals 30 units,
        /// so BAH starts at 110399.
        /// </summary>
        public static string BAG()
        {
            return cache[5420] ?? DecodeString(5420, 110369, 15);
        }

        public static string BAg()
        {
            return cache[5421] ?? DecodeString(5421, 110384, 15);
        }

        public static string BAH()
        {
            return cache[5422] ?? DecodeString(5422, 110399, 16);
        }

        public static string BAh()
        {
            return cache[5423] ?? DecodeString(5423, 110415, 53);
        }

        public static string BAI()
        {
            return cache[5424] ?? DecodeString(5424, 110468, 38);
        }

        public static string BAi()
        {
            return cache[5425] ?? DecodeString(5425, 110506, 19);
        }

        public static string BAJ()
        {
            return cache[5426] ?? DecodeString(5426, 110525, 55);
        }

        public static string BAj()
        {
            return cache[5427] ?? DecodeString(5427, 110580, 5);
        }

        public static string BAK()
        {
            return cache[5428] ?? DecodeString(5428, 110585, 48);
        }

        public static string BAk()
        {
            return cache[5429] ?? DecodeString(5429, 110633, 7);
        }

        public static string BAL()
        {
            return cache[5430] ?? DecodeString(5430, 110640, 74);
        }

        public static string BAl()
        {
            return cache[5431] ?? DecodeString(5431, 110714, 15);
        }

        public static string BAM()
        {
            return cache[5432] ?? DecodeString(5432, 110729, 45);
        }

        public static string BAm()
        {
            return cache[5433] ?? DecodeString(5433, 110774, 7);
        }

        /// <summary>
        /// Slots 5434 and 5435 each pass 11, from 110781 and 110792. That is 22 units in all, so
        /// BAO starts at 110803.
        /// </summary>
        public static string BAN()
        {
            return cache[5434] ?? DecodeString(5434, 110781, 11);
        }

        public static string BAn()
        {
            return cache[5435] ?? DecodeString(5435, 110792, 11);
        }

        public static string BAO()
        {
            return cache[5436] ?? DecodeString(5436, 110803, 13);
        }

        public static string BAo()
        {
            return cache[5437] ?? DecodeString(5437, 110816, 18);
        }

        public static string BAP()
        {
            return cache[5438] ?? DecodeString(5438, 110834, 20);
        }

        public static string BAp()
        {
            return cache[5439] ?? DecodeString(5439, 110854, 23);
        }

        public static string BAQ()
        {
            return cache[5440] ?? DecodeString(5440, 110877, 4);
        }

        public static string BAq()
        {
            return cache[5441] ?? DecodeString(5441, 110881, 43);
        }

        public static string BAR()
        {
            return cache[5442] ?? DecodeString(5442, 110924, 46);
        }

        public static string BAr()
        {
            return cache[5443] ?? DecodeString(5443, 110970, 43);
        }

        /// <summary>
        /// Slot 5444 passes 102 from 111013, reaching 111115 for BAs. Together with BAs (85) and
        /// BAT (99), three long entries cover 286 units and end at 111299.
        /// </summary>
        public static string BAS()
        {
            return cache[5444] ?? DecodeString(5444, 111013, 102);
        }

        public static string BAs()
        {
            return cache[5445] ?? DecodeString(5445, 111115, 85);
        }

        public static string BAT()
        {
            return cache[5446] ?? DecodeString(5446, 111200, 99);
        }

        public static string BAt()
        {
            return cache[5447] ?? DecodeString(5447, 111299, 59);
        }

        public static string BAU()
        {
            return cache[5448] ?? DecodeString(5448, 111358, 48);
        }

        public static string BAu()
        {
            return cache[5449] ?? DecodeString(5449, 111406, 72);
        }

        public static string BAV()
        {
            return cache[5450] ?? DecodeString(5450, 111478, 67);
        }

        public static string BAv()
        {
            return cache[5451] ?? DecodeString(5451, 111545, 8);
        }

        public static string BAW()
        {
            return cache[5452] ?? DecodeString(5452, 111553, 13);
        }

        public static string BAw()
        {
            return cache[5453] ?? DecodeString(5453, 111566, 13);
        }

        public static string BAX()
        {
            return cache[5454] ?? DecodeString(5454, 111579, 11);
        }

        public static string BAx()
        {
            return cache[5455] ?? DecodeString(5455, 111590, 21);
        }

        public static string BAY()
        {
            return cache[5456] ?? DecodeString(5456, 111611, 19);
        }

        public static string BAy()
        {
            return cache[5457] ?? DecodeString(5457, 111630, 14);
        }

        public static string BAZ()
        {
            return cache[5458] ?? DecodeString(5458, 111644, 12);
        }

        /// <summary>
        /// Slot 5459 passes 2 from 111656, and 111656 + 2 = 111658 starts BaA. Its start comes from
        /// BAZ: 111644 + 12.
        /// </summary>
        public static string BAz()
        {
            return cache[5459] ?? DecodeString(5459, 111656, 2);
        }

        /// <summary>
        /// Slot 5460 passes 13 from 111658, reaching 111671 for Baa. The prefix differs from BAz
        /// before it, but the slot number and start continue without a break.
        /// </summary>
        public static string BaA()
        {
            return cache[5460] ?? DecodeString(5460, 111658, 13);
        }

        public static string Baa()
        {
            return cache[5461] ?? DecodeString(5461, 111671, 21);
        }

        public static string BaB()
        {
            return cache[5462] ?? DecodeString(5462, 111692, 22);
        }

        public static string Bab()
        {
            return cache[5463] ?? DecodeString(5463, 111714, 24);
        }

        /// <summary>
        /// Slot 5464 opens three long entries with lengths 176, 193 and 362. They add up to 731, so
        /// the three span from 111738 to 111738 + 731 = 112469.
        /// </summary>
        public static string BaC()
        {
            return cache[5464] ?? DecodeString(5464, 111738, 176);
        }

        public static string Bac()
        {
            return cache[5465] ?? DecodeString(5465, 111914, 193);
        }

        /// <summary>
        /// Slot 5466 passes 362, the largest length after aZC's 2399. It runs from 112107, which is
        /// 111914 + 193 from Bac, to 112469.
        /// </summary>
        public static string BaD()
        {
            return cache[5466] ?? DecodeString(5466, 112107, 362);
        }

        /// <summary>
        /// Slot 5467 starts at 112469, right where BaD's 362-unit span ends. Passing 11 moves the
        /// next start to 112480.
        /// </summary>
        public static string Bad()
        {
            return cache[5467] ?? DecodeString(5467, 112469, 11);
        }

        public static string BaE()
        {
            return cache[5468] ?? DecodeString(5468, 112480, 12);
        }

        public static string Bae()
        {
            return cache[5469] ?? DecodeString(5469, 112492, 8);
        }

        public static string BaF()
        {
            return cache[5470] ?? DecodeString(5470, 112500, 16);
        }

        public static string Baf()
        {
            return cache[5471] ?? DecodeString(5471, 112516, 75);
        }

        public static string BaG()
        {
            return cache[5472] ?? DecodeString(5472, 112591, 10);
        }

        public static string Bag()
        {
            return cache[5473] ?? DecodeString(5473, 112601, 8);
        }

        public static string BaH()
        {
            return cache[5474] ?? DecodeString(5474, 112609, 17);
        }

        public static string Bah()
        {
            return cache[5475] ?? DecodeString(5475, 112626, 14);
        }

        public static string BaI()
        {
            return cache[5476] ?? DecodeString(5476, 112640, 11);
        }

        public static string Bai()
        {
            return cache[5477] ?? DecodeString(5477, 112651, 12);
        }

        public static string BaJ()
        {
            return cache[5478] ?? DecodeString(5478, 112663, 18);
        }

        public static string Baj()
        {
            return cache[5479] ?? DecodeString(5479, 112681, 11);
        }

        public static string BaK()
        {
            return cache[5480] ?? DecodeString(5480, 112692, 15);
        }

        public static string Bak()
        {
            return cache[5481] ?? DecodeString(5481, 112707, 3);
        }

        public static string BaL()
        {
            return cache[5482] ?? DecodeString(5482, 112710, 12);
        }

        public static string Bal()
        {
            return cache[5483] ?? DecodeString(5483, 112722, 10);
        }

        public static string BaM()
        {
            return cache[5484] ?? DecodeString(5484, 112732, 19);
        }

        /// <summary>
        /// Slot 5485 passes 16 from 112751, and 112751 + 16 = 112767 starts BaN. Its start follows
        /// from BaM: 112732 + 19.
        /// </summary>
        public static string Bam()
        {
            return cache[5485] ?? DecodeString(5485, 112751, 16);
        }

        public static string BaN()
        {
            return cache[5486] ?? DecodeString(5486, 112767, 13);
        }

        public static string Ban()
        {
            return cache[5487] ?? DecodeString(5487, 112780, 14);
        }

        public static string BaO()
        {
            return cache[5488] ?? DecodeString(5488, 112794, 20);
        }

        public static string Bao()
        {
            return cache[5489] ?? DecodeString(5489, 112814, 11);
        }

        public static string BaP()
        {
            return cache[5490] ?? DecodeString(5490, 112825, 17);
        }

        public static string Bap()
        {
            return cache[5491] ?? DecodeString(5491, 112842, 10);
        }

        public static string BaQ()
        {
            return cache[5492] ?? DecodeString(5492, 112852, 20);
        }

        public static string Baq()
        {
            return cache[5493] ?? DecodeString(5493, 112872, 17);
        }

        public static string BaR()
        {
            return cache[5494] ?? DecodeString(5494, 112889, 14);
        }

        public static string Bar()
        {
            return cache[5495] ?? DecodeString(5495, 112903, 11);
        }

        public static string BaS()
        {
            return cache[5496] ?? DecodeString(5496, 112914, 17);
        }

        public static string Bas()
        {
            return cache[5497] ?? DecodeString(5497, 112931, 17);
        }

        public static string BaT()
        {
            return cache[5498] ?? DecodeString(5498, 112948, 12);
        }

        public static string Bat()
        {
            return cache[5499] ?? DecodeString(5499, 112960, 9);
        }

        /// <summary>
        /// Slot 5500 passes 11 from 112969, reaching 112980 for Bau, which then passes 30. Its
        /// start comes from Bat: 112960 + 9.
        /// </summary>
        public static string BaU()
        {
            return cache[5500] ?? DecodeString(5500, 112969, 11);
        }

        public static string Bau()
        {
            return cache[5501] ?? DecodeString(5501, 112980, 30);
        }

        public static string BaV()
        {
            return cache[5502] ?? DecodeString(5502, 113010, 12);
        }

        public static string Bav()
        {
            return cache[5503] ?? DecodeString(5503, 113022, 29);
        }

        public static string BaW()
        {
            return cache[5504] ?? DecodeString(5504, 113051, 23);
        }

        public static string Baw()
        {
            return cache[5505] ?? DecodeString(5505, 113074, 13);
        }

        /// <summary>
        /// Slot 5506 passes 54 from 113087, and 113087 + 54 = 113141 starts Bax. Its start follows
        /// from Baw: 113074 + 13.
        /// </summary>
        public static string BaX()
        {
            return cache[5506] ?? DecodeString(5506, 113087, 54);
        }

        public static string Bax()
        {
            return cache[5507] ?? DecodeString(5507, 113141, 29);
        }

        public static string BaY()
        {
            return cache[5508] ?? DecodeString(5508, 113170, 9);
        }

        public static string Bay()
        {
            return cache[5509] ?? DecodeString(5509, 113179, 11);
        }

        /// <summary>
        /// Last slot of this run, 5510, starting at 113190. That start comes from Bay: 113179 + 11.
        /// </summary>
        public static string BaZ()
        {
            // Length 17 closes the range at 113190 + 17 = 113207. A slot added after this one
            // keeps the tiling only if it starts at 113207 and uses cache index 5511 for both the
            // lookup and DecodeString's first argument.
            return cache[5510] ?? DecodeString(5510, 113190, 17);
        }
    }
}
