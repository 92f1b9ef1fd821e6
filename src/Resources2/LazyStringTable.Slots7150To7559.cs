namespace Resources2 {
    internal partial class LazyStringTable {

        public static string LoadString7150()
        {
            return cache[7150] ?? DecodeString(7150, 151843, 11);
        }

        public static string LoadString7151()
        {
            return cache[7151] ?? DecodeString(7151, 151854, 15);
        }

        public static string LoadString7152()
        {
            return cache[7152] ?? DecodeString(7152, 151869, 13);
        }

        public static string LoadString7153()
        {
            return cache[7153] ?? DecodeString(7153, 151882, 15);
        }

        public static string LoadString7154()
        {
            return cache[7154] ?? DecodeString(7154, 151897, 14);
        }

        public static string LoadString7155()
        {
            return cache[7155] ?? DecodeString(7155, 151911, 21);
        }

        public static string LoadString7156()
        {
            return cache[7156] ?? DecodeString(7156, 151932, 21);
        }

        public static string LoadString7157()
        {
            return cache[7157] ?? DecodeString(7157, 151953, 43);
        }

        public static string LoadString7158()
        {
            return cache[7158] ?? DecodeString(7158, 151996, 32);
        }

        public static string LoadString7159()
        {
            return cache[7159] ?? DecodeString(7159, 152028, 47);
        }

        public static string LoadString7160()
        {
            return cache[7160] ?? DecodeString(7160, 152075, 35);
        }

        public static string LoadString7161()
        {
            return cache[7161] ?? DecodeString(7161, 152110, 24);
        }

        public static string LoadString7162()
        {
            return cache[7162] ?? DecodeString(7162, 152134, 9);
        }

        public static string LoadString7163()
        {
            return cache[7163] ?? DecodeString(7163, 152143, 44);
        }

        public static string LoadString7164()
        {
            return cache[7164] ?? DecodeString(7164, 152187, 49);
        }

        public static string LoadString7165()
        {
            return cache[7165] ?? DecodeString(7165, 152236, 31);
        }

        public static string LoadString7166()
        {
            return cache[7166] ?? DecodeString(7166, 152267, 28);
        }

        public static string LoadString7167()
        {
            return cache[7167] ?? DecodeString(7167, 152295, 33);
        }

        public static string LoadString7168()
        {
            return cache[7168] ?? DecodeString(7168, 152328, 47);
        }

        public static string LoadString7169()
        {
            return cache[7169] ?? DecodeString(7169, 152375, 26);
        }

        public static string LoadString7170()
        {
            return cache[7170] ?? DecodeString(7170, 152401, 78);
        }

        public static string LoadString7171()
        {
            return cache[7171] ?? DecodeString(7171, 152479, 76);
        }

        public static string LoadString7172()
        {
            return cache[7172] ?? DecodeString(7172, 152555, 39);
        }

        public static string LoadString7173()
        {
            return cache[7173] ?? DecodeString(7173, 152594, 44);
        }

        public static string LoadString7174()
        {
            return cache[7174] ?? DecodeString(7174, 152638, 45);
        }

        public static string LoadString7175()
        {
            return cache[7175] ?? DecodeString(7175, 152683, 45);
        }

        public static string LoadString7176()
        {
            return cache[7176] ?? DecodeString(7176, 152728, 45);
        }

        public static string LoadString7177()
        {
            return cache[7177] ?? DecodeString(7177, 152773, 45);
        }

        public static string LoadString7178()
        {
            return cache[7178] ?? DecodeString(7178, 152818, 45);
        }

        public static string LoadString7179()
        {
            return cache[7179] ?? DecodeString(7179, 152863, 45);
        }

        public static string LoadString7180()
        {
            return cache[7180] ?? DecodeString(7180, 152908, 66);
        }

        public static string LoadString7181()
        {
            return cache[7181] ?? DecodeString(7181, 152974, 49);
        }

        public static string LoadString7182()
        {
            return cache[7182] ?? DecodeString(7182, 153023, 7);
        }

        public static string LoadString7183()
        {
            return cache[7183] ?? DecodeString(7183, 153030, 15);
        }

        public static string LoadString7184()
        {
            return cache[7184] ?? DecodeString(7184, 153045, 28);
        }

        public static string LoadString7185()
        {
            return cache[7185] ?? DecodeString(7185, 153073, 49);
        }

        public static string LoadString7186()
        {
            return cache[7186] ?? DecodeString(7186, 153122, 42);
        }

        public static string LoadString7187()
        {
            return cache[7187] ?? DecodeString(7187, 153164, 61);
        }

        public static string LoadString7188()
        {
            return cache[7188] ?? DecodeString(7188, 153225, 44);
        }

        public static string LoadString7189()
        {
            return cache[7189] ?? DecodeString(7189, 153269, 15);
        }

        public static string LoadString7190()
        {
            return cache[7190] ?? DecodeString(7190, 153284, 23);
        }

        public static string LoadString7191()
        {
            return cache[7191] ?? DecodeString(7191, 153307, 65);
        }

        public static string LoadString7192()
        {
            return cache[7192] ?? DecodeString(7192, 153372, 48);
        }

        public static string LoadString7193()
        {
            return cache[7193] ?? DecodeString(7193, 153420, 50);
        }

        public static string LoadString7194()
        {
            return cache[7194] ?? DecodeString(7194, 153470, 6);
        }

        public static string LoadString7195()
        {
            return cache[7195] ?? DecodeString(7195, 153476, 12);
        }

        public static string LoadString7196()
        {
            return cache[7196] ?? DecodeString(7196, 153488, 9);
        }

        public static string LoadString7197()
        {
            return cache[7197] ?? DecodeString(7197, 153497, 21);
        }

        public static string LoadString7198()
        {
            return cache[7198] ?? DecodeString(7198, 153518, 7);
        }

        public static string LoadString7199()
        {
            return cache[7199] ?? DecodeString(7199, 153525, 22);
        }

        public static string LoadString7200()
        {
            return cache[7200] ?? DecodeString(7200, 153547, 6);
        }

        public static string LoadString7201()
        {
            return cache[7201] ?? DecodeString(7201, 153553, 52);
        }

        public static string LoadString7202()
        {
            return cache[7202] ?? DecodeString(7202, 153605, 42);
        }

        public static string LoadString7203()
        {
            return cache[7203] ?? DecodeString(7203, 153647, 108);
        }

        public static string LoadString7204()
        {
            return cache[7204] ?? DecodeString(7204, 153755, 40);
        }

        public static string LoadString7205()
        {
            return cache[7205] ?? DecodeString(7205, 153795, 12);
        }

        public static string LoadString7206()
        {
            return cache[7206] ?? DecodeString(7206, 153807, 146);
        }

        public static string LoadString7207()
        {
            return cache[7207] ?? DecodeString(7207, 153953, 9);
        }

        public static string LoadString7208()
        {
            return cache[7208] ?? DecodeString(7208, 153962, 33);
        }

        public static string LoadString7209()
        {
            return cache[7209] ?? DecodeString(7209, 153995, 31);
        }

        public static string LoadString7210()
        {
            return cache[7210] ?? DecodeString(7210, 154026, 53);
        }

        public static string LoadString7211()
        {
            return cache[7211] ?? DecodeString(7211, 154079, 32);
        }

        public static string LoadString7212()
        {
            return cache[7212] ?? DecodeString(7212, 154111, 9);
        }

        public static string LoadString7213()
        {
            return cache[7213] ?? DecodeString(7213, 154120, 24);
        }

        public static string LoadString7214()
        {
            return cache[7214] ?? DecodeString(7214, 154144, 50);
        }

        public static string LoadString7215()
        {
            return cache[7215] ?? DecodeString(7215, 154194, 52);
        }

        public static string LoadString7216()
        {
            return cache[7216] ?? DecodeString(7216, 154246, 49);
        }

        public static string LoadString7217()
        {
            return cache[7217] ?? DecodeString(7217, 154295, 50);
        }

        public static string LoadString7218()
        {
            return cache[7218] ?? DecodeString(7218, 154345, 1);
        }

        public static string LoadString7219()
        {
            return cache[7219] ?? DecodeString(7219, 154346, 60);
        }

        public static string LoadString7220()
        {
            return cache[7220] ?? DecodeString(7220, 154406, 60);
        }

        public static string LoadString7221()
        {
            return cache[7221] ?? DecodeString(7221, 154466, 56);
        }

        public static string LoadString7222()
        {
            return cache[7222] ?? DecodeString(7222, 154522, 57);
        }

        public static string LoadString7223()
        {
            return cache[7223] ?? DecodeString(7223, 154579, 63);
        }

        public static string LoadString7224()
        {
            return cache[7224] ?? DecodeString(7224, 154642, 53);
        }

        public static string LoadString7225()
        {
            return cache[7225] ?? DecodeString(7225, 154695, 59);
        }

        public static string LoadString7226()
        {
            return cache[7226] ?? DecodeString(7226, 154754, 47);
        }

        public static string LoadString7227()
        {
            return cache[7227] ?? DecodeString(7227, 154801, 46);
        }

        public static string LoadString7228()
        {
            return cache[7228] ?? DecodeString(7228, 154847, 49);
        }

        public static string LoadString7229()
        {
            return cache[7229] ?? DecodeString(7229, 154896, 16);
        }

        public static string LoadString7230()
        {
            return cache[7230] ?? DecodeString(7230, 154912, 46);
        }

        public static string LoadString7231()
        {
            return cache[7231] ?? DecodeString(7231, 154958, 44);
        }

        public static string LoadString7232()
        {
            return cache[7232] ?? DecodeString(7232, 155002, 51);
        }

        public static string LoadString7233()
        {
            return cache[7233] ?? DecodeString(7233, 155053, 53);
        }

        public static string LoadString7234()
        {
            return cache[7234] ?? DecodeString(7234, 155106, 48);
        }

        public static string LoadString7235()
        {
            return cache[7235] ?? DecodeString(7235, 155154, 45);
        }

        public static string LoadString7236()
        {
            return cache[7236] ?? DecodeString(7236, 155199, 76);
        }

        public static string LoadString7237()
        {
            return cache[7237] ?? DecodeString(7237, 155275, 24);
        }

        public static string LoadString7238()
        {
            return cache[7238] ?? DecodeString(7238, 155299, 11);
        }

        public static string LoadString7239()
        {
            return cache[7239] ?? DecodeString(7239, 155310, 9);
        }

        public static string LoadString7240()
        {
            return cache[7240] ?? DecodeString(7240, 155319, 17);
        }

        public static string LoadString7241()
        {
            return cache[7241] ?? DecodeString(7241, 155336, 5);
        }

        public static string LoadString7242()
        {
            return cache[7242] ?? DecodeString(7242, 155341, 20);
        }

        public static string LoadString7243()
        {
            return cache[7243] ?? DecodeString(7243, 155361, 20);
        }

        public static string LoadString7244()
        {
            return cache[7244] ?? DecodeString(7244, 155381, 124);
        }

        public static string LoadString7245()
        {
            return cache[7245] ?? DecodeString(7245, 155505, 7);
        }

        public static string LoadString7246()
        {
            return cache[7246] ?? DecodeString(7246, 155512, 12);
        }

        public static string LoadString7247()
        {
            return cache[7247] ?? DecodeString(7247, 155524, 51);
        }

        public static string LoadString7248()
        {
            return cache[7248] ?? DecodeString(7248, 155575, 7);
        }

        public static string LoadString7249()
        {
            return cache[7249] ?? DecodeString(7249, 155582, 33);
        }

        public static string LoadString7250()
        {
            return cache[7250] ?? DecodeString(7250, 155615, 39);
        }

        public static string LoadString7251()
        {
            return cache[7251] ?? DecodeString(7251, 155654, 41);
        }

        public static string LoadString7252()
        {
            return cache[7252] ?? DecodeString(7252, 155695, 23);
        }

        public static string LoadString7253()
        {
            return cache[7253] ?? DecodeString(7253, 155718, 36);
        }

        public static string LoadString7254()
        {
            return cache[7254] ?? DecodeString(7254, 155754, 53);
        }

        public static string LoadString7255()
        {
            return cache[7255] ?? DecodeString(7255, 155807, 9);
        }

        public static string LoadString7256()
        {
            return cache[7256] ?? DecodeString(7256, 155816, 5);
        }

        public static string LoadString7257()
        {
            return cache[7257] ?? DecodeString(7257, 155821, 12);
        }

        public static string LoadString7258()
        {
            return cache[7258] ?? DecodeString(7258, 155833, 14);
        }

        public static string LoadString7259()
        {
            return cache[7259] ?? DecodeString(7259, 155847, 37);
        }

        public static string LoadString7260()
        {
            return cache[7260] ?? DecodeString(7260, 155884, 11);
        }

        public static string LoadString7261()
        {
            return cache[7261] ?? DecodeString(7261, 155895, 31);
        }

        public static string LoadString7262()
        {
            return cache[7262] ?? DecodeString(7262, 155926, 13);
        }

        public static string LoadString7263()
        {
            return cache[7263] ?? DecodeString(7263, 155939, 26);
        }

        public static string LoadString7264()
        {
            return cache[7264] ?? DecodeString(7264, 155965, 28);
        }

        public static string LoadString7265()
        {
            return cache[7265] ?? DecodeString(7265, 155993, 24);
        }

        public static string LoadString7266()
        {
            return cache[7266] ?? DecodeString(7266, 156017, 22);
        }

        public static string LoadString7267()
        {
            return cache[7267] ?? DecodeString(7267, 156039, 3);
        }

        public static string LoadString7268()
        {
            return cache[7268] ?? DecodeString(7268, 156042, 30);
        }

        public static string LoadString7269()
        {
            return cache[7269] ?? DecodeString(7269, 156072, 32);
        }

        public static string LoadString7270()
        {
            return cache[7270] ?? DecodeString(7270, 156104, 93);
        }

        public static string LoadString7271()
        {
            return cache[7271] ?? DecodeString(7271, 156197, 59);
        }

        public static string LoadString7272()
        {
            return cache[7272] ?? DecodeString(7272, 156256, 62);
        }

        public static string LoadString7273()
        {
            return cache[7273] ?? DecodeString(7273, 156318, 29);
        }

        public static string LoadString7274()
        {
            return cache[7274] ?? DecodeString(7274, 156347, 15);
        }

        public static string LoadString7275()
        {
            return cache[7275] ?? DecodeString(7275, 156362, 16);
        }

        public static string LoadString7276()
        {
            return cache[7276] ?? DecodeString(7276, 156378, 16);
        }

        public static string LoadString7277()
        {
            return cache[7277] ?? DecodeString(7277, 156394, 18);
        }

        public static string LoadString7278()
        {
            return cache[7278] ?? DecodeString(7278, 156412, 1);
        }

        public static string LoadString7279()
        {
            return cache[7279] ?? DecodeString(7279, 156413, 28);
        }

        public static string LoadString7280()
        {
            return cache[7280] ?? DecodeString(7280, 156441, 6);
        }

        public static string LoadString7281()
        {
            return cache[7281] ?? DecodeString(7281, 156447, 15);
        }

        public static string LoadString7282()
        {
            return cache[7282] ?? DecodeString(7282, 156462, 13);
        }

        public static string LoadString7283()
        {
            return cache[7283] ?? DecodeString(7283, 156475, 13);
        }

        public static string LoadString7284()
        {
            return cache[7284] ?? DecodeString(7284, 156488, 11);
        }

        public static string LoadString7285()
        {
            return cache[7285] ?? DecodeString(7285, 156499, 14);
        }

        public static string LoadString7286()
        {
            return cache[7286] ?? DecodeString(7286, 156513, 12);
        }

        public static string LoadString7287()
        {
            return cache[7287] ?? DecodeString(7287, 156525, 27);
        }

        public static string LoadString7288()
        {
            return cache[7288] ?? DecodeString(7288, 156552, 26);
        }

        public static string LoadString7289()
        {
            return cache[7289] ?? DecodeString(7289, 156578, 25);
        }

        public static string LoadString7290()
        {
            return cache[7290] ?? DecodeString(7290, 156603, 17);
        }

        public static string LoadString7291()
        {
            return cache[7291] ?? DecodeString(7291, 156620, 15);
        }

        public static string LoadString7292()
        {
            return cache[7292] ?? DecodeString(7292, 156635, 16);
        }

        public static string LoadString7293()
        {
            return cache[7293] ?? DecodeString(7293, 156651, 14);
        }

        public static string LoadString7294()
        {
            return cache[7294] ?? DecodeString(7294, 156665, 27);
        }

        public static string LoadString7295()
        {
            return cache[7295] ?? DecodeString(7295, 156692, 30);
        }

        public static string LoadString7296()
        {
            return cache[7296] ?? DecodeString(7296, 156722, 21);
        }

        public static string LoadString7297()
        {
            return cache[7297] ?? DecodeString(7297, 156743, 14);
        }

        public static string LoadString7298()
        {
            return cache[7298] ?? DecodeString(7298, 156757, 70);
        }

        public static string LoadString7299()
        {
            return cache[7299] ?? DecodeString(7299, 156827, 53);
        }

        public static string LoadString7300()
        {
            return cache[7300] ?? DecodeString(7300, 156880, 27);
        }

        public static string LoadString7301()
        {
            return cache[7301] ?? DecodeString(7301, 156907, 8);
        }

        public static string LoadString7302()
        {
            return cache[7302] ?? DecodeString(7302, 156915, 5);
        }

        public static string LoadString7303()
        {
            return cache[7303] ?? DecodeString(7303, 156920, 31);
        }

        public static string LoadString7304()
        {
            return cache[7304] ?? DecodeString(7304, 156951, 14);
        }

        public static string LoadString7305()
        {
            return cache[7305] ?? DecodeString(7305, 156965, 39);
        }

        public static string LoadString7306()
        {
            return cache[7306] ?? DecodeString(7306, 157004, 16);
        }

        public static string LoadString7307()
        {
            return cache[7307] ?? DecodeString(7307, 157020, 33);
        }

        public static string LoadString7308()
        {
            return cache[7308] ?? DecodeString(7308, 157053, 53);
        }

        public static string LoadString7309()
        {
            return cache[7309] ?? DecodeString(7309, 157106, 7);
        }

        public static string LoadString7310()
        {
            return cache[7310] ?? DecodeString(7310, 157113, 11);
        }

        public static string LoadString7311()
        {
            return cache[7311] ?? DecodeString(7311, 157124, 20);
        }

        public static string LoadString7312()
        {
            return cache[7312] ?? DecodeString(7312, 157144, 8);
        }

        public static string LoadString7313()
        {
            return cache[7313] ?? DecodeString(7313, 157152, 5);
        }

        public static string LoadString7314()
        {
            return cache[7314] ?? DecodeString(7314, 157157, 6);
        }

        public static string LoadString7315()
        {
            return cache[7315] ?? DecodeString(7315, 157163, 11);
        }

        public static string LoadString7316()
        {
            return cache[7316] ?? DecodeString(7316, 157174, 34);
        }

        public static string LoadString7317()
        {
            return cache[7317] ?? DecodeString(7317, 157208, 80);
        }

        public static string LoadString7318()
        {
            return cache[7318] ?? DecodeString(7318, 157288, 10);
        }

        public static string LoadString7319()
        {
            return cache[7319] ?? DecodeString(7319, 157298, 6);
        }

        public static string LoadString7320()
        {
            return cache[7320] ?? DecodeString(7320, 157304, 7);
        }

        public static string LoadString7321()
        {
            return cache[7321] ?? DecodeString(7321, 157311, 16);
        }

        public static string LoadString7322()
        {
            return cache[7322] ?? DecodeString(7322, 157327, 17);
        }

        public static string LoadString7323()
        {
            return cache[7323] ?? DecodeString(7323, 157344, 54);
        }

        public static string LoadString7324()
        {
            return cache[7324] ?? DecodeString(7324, 157398, 4);
        }

        public static string LoadString7325()
        {
            return cache[7325] ?? DecodeString(7325, 157402, 14);
        }

        public static string LoadString7326()
        {
            return cache[7326] ?? DecodeString(7326, 157416, 41);
        }

        public static string LoadString7327()
        {
            return cache[7327] ?? DecodeString(7327, 157457, 31);
        }

        public static string LoadString7328()
        {
            return cache[7328] ?? DecodeString(7328, 157488, 17);
        }

        public static string LoadString7329()
        {
            return cache[7329] ?? DecodeString(7329, 157505, 12);
        }

        public static string LoadString7330()
        {
            return cache[7330] ?? DecodeString(7330, 157517, 11);
        }

        public static string LoadString7331()
        {
            return cache[7331] ?? DecodeString(7331, 157528, 4);
        }

        public static string LoadString7332()
        {
            return cache[7332] ?? DecodeString(7332, 157532, 18);
        }

        public static string LoadString7333()
        {
            return cache[7333] ?? DecodeString(7333, 157550, 1);
        }

        public static string LoadString7334()
        {
            return cache[7334] ?? DecodeString(7334, 157551, 1);
        }

        public static string LoadString7335()
        {
            return cache[7335] ?? DecodeString(7335, 157552, 5);
        }

        public static string LoadString7336()
        {
            return cache[7336] ?? DecodeString(7336, 157557, 14);
        }

        public static string LoadString7337()
        {
            return cache[7337] ?? DecodeString(7337, 157571, 34);
        }

        public static string LoadString7338()
        {
            return cache[7338] ?? DecodeString(7338, 157605, 33);
        }

        public static string LoadString7339()
        {
            return cache[7339] ?? DecodeString(7339, 157638, 5);
        }

        public static string LoadString7340()
        {
            return cache[7340] ?? DecodeString(7340, 157643, 13);
        }

        public static string LoadString7341()
        {
            return cache[7341] ?? DecodeString(7341, 157656, 13);
        }

        public static string LoadString7342()
        {
            return cache[7342] ?? DecodeString(7342, 157669, 8);
        }

        public static string LoadString7343()
        {
            return cache[7343] ?? DecodeString(7343, 157677, 16);
        }

        public static string LoadString7344()
        {
            return cache[7344] ?? DecodeString(7344, 157693, 9);
        }

        public static string LoadString7345()
        {
            return cache[7345] ?? DecodeString(7345, 157702, 34);
        }

        public static string LoadString7346()
        {
            return cache[7346] ?? DecodeString(7346, 157736, 8);
        }

        public static string LoadString7347()
        {
            return cache[7347] ?? DecodeString(7347, 157744, 14);
        }

        public static string LoadString7348()
        {
            return cache[7348] ?? DecodeString(7348, 157758, 12);
        }

        public static string LoadString7349()
        {
            return cache[7349] ?? DecodeString(7349, 157770, 31);
        }

        public static string LoadString7350()
        {
            return cache[7350] ?? DecodeString(7350, 157801, 23);
        }

        public static string LoadString7351()
        {
            return cache[7351] ?? DecodeString(7351, 157824, 13);
        }

        public static string LoadString7352()
        {
            return cache[7352] ?? DecodeString(7352, 157837, 13);
        }

        public static string LoadString7353()
        {
            return cache[7353] ?? DecodeString(7353, 157850, 13);
        }

        public static string LoadString7354()
        {
            return cache[7354] ?? DecodeString(7354, 157863, 13);
        }

        public static string LoadString7355()
        {
            return cache[7355] ?? DecodeString(7355, 157876, 17);
        }

        public static string LoadString7356()
        {
            return cache[7356] ?? DecodeString(7356, 157893, 12);
        }

        public static string LoadString7357()
        {
            return cache[7357] ?? DecodeString(7357, 157905, 13);
        }

        public static string LoadString7358()
        {
            return cache[7358] ?? DecodeString(7358, 157918, 9);
        }

        public static string LoadString7359()
        {
            return cache[7359] ?? DecodeString(7359, 157927, 12);
        }

        public static string LoadString7360()
        {
            return cache[7360] ?? DecodeString(7360, 157939, 1);
        }

        public static string LoadString7361()
        {
            return cache[7361] ?? DecodeString(7361, 157940, 46);
        }

        public static string LoadString7362()
        {
            return cache[7362] ?? DecodeString(7362, 157986, 24);
        }

        public static string LoadString7363()
        {
            return cache[7363] ?? DecodeString(7363, 158010, 91);
        }

        public static string LoadString7364()
        {
            return cache[7364] ?? DecodeString(7364, 158101, 45);
        }

        public static string LoadString7365()
        {
            return cache[7365] ?? DecodeString(7365, 158146, 19);
        }

        public static string LoadString7366()
        {
            return cache[7366] ?? DecodeString(7366, 158165, 11);
        }

        public static string LoadString7367()
        {
            return cache[7367] ?? DecodeString(7367, 158176, 18);
        }

        public static string LoadString7368()
        {
            return cache[7368] ?? DecodeString(7368, 158194, 25);
        }

        public static string LoadString7369()
        {
            return cache[7369] ?? DecodeString(7369, 158219, 24);
        }

        public static string LoadString7370()
        {
            return cache[7370] ?? DecodeString(7370, 158243, 13);
        }

        public static string LoadString7371()
        {
            return cache[7371] ?? DecodeString(7371, 158256, 6);
        }

        public static string LoadString7372()
        {
            return cache[7372] ?? DecodeString(7372, 158262, 16);
        }

        public static string LoadString7373()
        {
            return cache[7373] ?? DecodeString(7373, 158278, 11);
        }

        public static string LoadString7374()
        {
            return cache[7374] ?? DecodeString(7374, 158289, 7);
        }

        public static string LoadString7375()
        {
            return cache[7375] ?? DecodeString(7375, 158296, 5);
        }

        public static string LoadString7376()
        {
            return cache[7376] ?? DecodeString(7376, 158301, 20);
        }

        public static string LoadString7377()
        {
            return cache[7377] ?? DecodeString(7377, 158321, 58);
        }

        public static string LoadString7378()
        {
            return cache[7378] ?? DecodeString(7378, 158379, 11);
        }

        public static string LoadString7379()
        {
            return cache[7379] ?? DecodeString(7379, 158390, 45);
        }

        public static string LoadString7380()
        {
            return cache[7380] ?? DecodeString(7380, 158435, 48);
        }

        public static string LoadString7381()
        {
            return cache[7381] ?? DecodeString(7381, 158483, 60);
        }

        public static string LoadString7382()
        {
            return cache[7382] ?? DecodeString(7382, 158543, 51);
        }

        public static string LoadString7383()
        {
            return cache[7383] ?? DecodeString(7383, 158594, 49);
        }

        public static string LoadString7384()
        {
            return cache[7384] ?? DecodeString(7384, 158643, 17);
        }

        public static string LoadString7385()
        {
            return cache[7385] ?? DecodeString(7385, 158660, 31);
        }

        public static string LoadString7386()
        {
            return cache[7386] ?? DecodeString(7386, 158691, 2);
        }

        public static string LoadString7387()
        {
            return cache[7387] ?? DecodeString(7387, 158693, 9);
        }

        public static string LoadString7388()
        {
            return cache[7388] ?? DecodeString(7388, 158702, 13);
        }

        public static string LoadString7389()
        {
            return cache[7389] ?? DecodeString(7389, 158715, 15);
        }

        public static string LoadString7390()
        {
            return cache[7390] ?? DecodeString(7390, 158730, 13);
        }

        public static string LoadString7391()
        {
            return cache[7391] ?? DecodeString(7391, 158743, 10);
        }

        public static string LoadString7392()
        {
            return cache[7392] ?? DecodeString(7392, 158753, 13);
        }

        public static string LoadString7393()
        {
            return cache[7393] ?? DecodeString(7393, 158766, 13);
        }

        public static string LoadString7394()
        {
            return cache[7394] ?? DecodeString(7394, 158779, 11);
        }

        public static string LoadString7395()
        {
            return cache[7395] ?? DecodeString(7395, 158790, 14);
        }

        public static string LoadString7396()
        {
            return cache[7396] ?? DecodeString(7396, 158804, 16);
        }

        public static string LoadString7397()
        {
            return cache[7397] ?? DecodeString(7397, 158820, 12);
        }

        public static string LoadString7398()
        {
            return cache[7398] ?? DecodeString(7398, 158832, 8);
        }

        public static string LoadString7399()
        {
            return cache[7399] ?? DecodeString(7399, 158840, 12);
        }

        public static string LoadString7400()
        {
            return cache[7400] ?? DecodeString(7400, 158852, 17);
        }

        public static string LoadString7401()
        {
            return cache[7401] ?? DecodeString(7401, 158869, 11);
        }

        public static string LoadString7402()
        {
            return cache[7402] ?? DecodeString(7402, 158880, 19);
        }

        public static string LoadString7403()
        {
            return cache[7403] ?? DecodeString(7403, 158899, 16);
        }

        public static string LoadString7404()
        {
            return cache[7404] ?? DecodeString(7404, 158915, 23);
        }

        public static string LoadString7405()
        {
            return cache[7405] ?? DecodeString(7405, 158938, 12);
        }

        public static string LoadString7406()
        {
            return cache[7406] ?? DecodeString(7406, 158950, 12);
        }

        public static string LoadString7407()
        {
            return cache[7407] ?? DecodeString(7407, 158962, 2);
        }

        public static string LoadString7408()
        {
            return cache[7408] ?? DecodeString(7408, 158964, 2);
        }

        public static string LoadString7409()
        {
            return cache[7409] ?? DecodeString(7409, 158966, 2);
        }

        public static string LoadString7410()
        {
            return cache[7410] ?? DecodeString(7410, 158968, 26);
        }

        public static string LoadString7411()
        {
            return cache[7411] ?? DecodeString(7411, 158994, 30);
        }

        public static string LoadString7412()
        {
            return cache[7412] ?? DecodeString(7412, 159024, 18);
        }

        public static string LoadString7413()
        {
            return cache[7413] ?? DecodeString(7413, 159042, 21);
        }

        public static string LoadString7414()
        {
            return cache[7414] ?? DecodeString(7414, 159063, 20);
        }

        public static string LoadString7415()
        {
            return cache[7415] ?? DecodeString(7415, 159083, 23);
        }

        public static string LoadString7416()
        {
            return cache[7416] ?? DecodeString(7416, 159106, 22);
        }

        public static string LoadString7417()
        {
            return cache[7417] ?? DecodeString(7417, 159128, 22);
        }

        public static string LoadString7418()
        {
            return cache[7418] ?? DecodeString(7418, 159150, 8);
        }

        public static string LoadString7419()
        {
            return cache[7419] ?? DecodeString(7419, 159158, 21);
        }

        public static string LoadString7420()
        {
            return cache[7420] ?? DecodeString(7420, 159179, 48);
        }

        public static string LoadString7421()
        {
            return cache[7421] ?? DecodeString(7421, 159227, 65);
        }

        public static string LoadString7422()
        {
            return cache[7422] ?? DecodeString(7422, 159292, 18);
        }

        public static string LoadString7423()
        {
            return cache[7423] ?? DecodeString(7423, 159310, 88);
        }

        public static string LoadString7424()
        {
            return cache[7424] ?? DecodeString(7424, 159398, 16);
        }

        public static string LoadString7425()
        {
            return cache[7425] ?? DecodeString(7425, 159414, 3);
        }

        public static string LoadString7426()
        {
            return cache[7426] ?? DecodeString(7426, 159417, 4);
        }

        public static string LoadString7427()
        {
            return cache[7427] ?? DecodeString(7427, 159421, 5);
        }

        public static string LoadString7428()
        {
            return cache[7428] ?? DecodeString(7428, 159426, 23);
        }

        public static string LoadString7429()
        {
            return cache[7429] ?? DecodeString(7429, 159449, 17);
        }

        public static string LoadString7430()
        {
            return cache[7430] ?? DecodeString(7430, 159466, 32);
        }

        public static string LoadString7431()
        {
            return cache[7431] ?? DecodeString(7431, 159498, 3);
        }

        public static string LoadString7432()
        {
            return cache[7432] ?? DecodeString(7432, 159501, 23);
        }

        public static string LoadString7433()
        {
            return cache[7433] ?? DecodeString(7433, 159524, 2);
        }

        public static string LoadString7434()
        {
            return cache[7434] ?? DecodeString(7434, 159526, 27);
        }

        public static string LoadString7435()
        {
            return cache[7435] ?? DecodeString(7435, 159553, 18);
        }

        public static string LoadString7436()
        {
            return cache[7436] ?? DecodeString(7436, 159571, 9);
        }

        public static string LoadString7437()
        {
            return cache[7437] ?? DecodeString(7437, 159580, 30);
        }

        public static string LoadString7438()
        {
            return cache[7438] ?? DecodeString(7438, 159610, 6);
        }

        public static string LoadString7439()
        {
            return cache[7439] ?? DecodeString(7439, 159616, 6);
        }

        public static string LoadString7440()
        {
            return cache[7440] ?? DecodeString(7440, 159622, 5);
        }

        public static string LoadString7441()
        {
            return cache[7441] ?? DecodeString(7441, 159627, 5);
        }

        public static string LoadString7442()
        {
            return cache[7442] ?? DecodeString(7442, 159632, 3);
        }

        public static string LoadString7443()
        {
            return cache[7443] ?? DecodeString(7443, 159635, 4);
        }

        public static string LoadString7444()
        {
            return cache[7444] ?? DecodeString(7444, 159639, 6);
        }

        public static string LoadString7445()
        {
            return cache[7445] ?? DecodeString(7445, 159645, 5);
        }

        public static string LoadString7446()
        {
            return cache[7446] ?? DecodeString(7446, 159650, 5);
        }

        public static string LoadString7447()
        {
            return cache[7447] ?? DecodeString(7447, 159655, 44);
        }

        public static string LoadString7448()
        {
            return cache[7448] ?? DecodeString(7448, 159699, 4);
        }

        public static string LoadString7449()
        {
            return cache[7449] ?? DecodeString(7449, 159703, 5);
        }

        public static string LoadString7450()
        {
            return cache[7450] ?? DecodeString(7450, 159708, 4);
        }

        public static string LoadString7451()
        {
            return cache[7451] ?? DecodeString(7451, 159712, 5);
        }

        public static string LoadString7452()
        {
            return cache[7452] ?? DecodeString(7452, 159717, 4);
        }

        public static string LoadString7453()
        {
            return cache[7453] ?? DecodeString(7453, 159721, 5);
        }

        public static string LoadString7454()
        {
            return cache[7454] ?? DecodeString(7454, 159726, 6);
        }

        public static string LoadString7455()
        {
            return cache[7455] ?? DecodeString(7455, 159732, 7);
        }

        public static string LoadString7456()
        {
            return cache[7456] ?? DecodeString(7456, 159739, 4);
        }

        public static string LoadString7457()
        {
            return cache[7457] ?? DecodeString(7457, 159743, 5);
        }

        public static string LoadString7458()
        {
            return cache[7458] ?? DecodeString(7458, 159748, 2);
        }

        public static string LoadString7459()
        {
            return cache[7459] ?? DecodeString(7459, 159750, 2);
        }

        public static string LoadString7460()
        {
            return cache[7460] ?? DecodeString(7460, 159752, 2);
        }

        public static string LoadString7461()
        {
            return cache[7461] ?? DecodeString(7461, 159754, 4);
        }

        public static string LoadString7462()
        {
            return cache[7462] ?? DecodeString(7462, 159758, 7);
        }

        public static string LoadString7463()
        {
            return cache[7463] ?? DecodeString(7463, 159765, 2);
        }

        public static string LoadString7464()
        {
            return cache[7464] ?? DecodeString(7464, 159767, 9);
        }

        public static string LoadString7465()
        {
            return cache[7465] ?? DecodeString(7465, 159776, 1);
        }

        public static string LoadString7466()
        {
            return cache[7466] ?? DecodeString(7466, 159777, 30);
        }

        public static string LoadString7467()
        {
            return cache[7467] ?? DecodeString(7467, 159807, 23);
        }

        public static string LoadString7468()
        {
            return cache[7468] ?? DecodeString(7468, 159830, 9);
        }

        public static string LoadString7469()
        {
            return cache[7469] ?? DecodeString(7469, 159839, 21);
        }

        public static string LoadString7470()
        {
            return cache[7470] ?? DecodeString(7470, 159860, 38);
        }

        public static string LoadString7471()
        {
            return cache[7471] ?? DecodeString(7471, 159898, 49);
        }

        public static string LoadString7472()
        {
            return cache[7472] ?? DecodeString(7472, 159947, 71);
        }

        public static string LoadString7473()
        {
            return cache[7473] ?? DecodeString(7473, 160018, 12);
        }

        public static string LoadString7474()
        {
            return cache[7474] ?? DecodeString(7474, 160030, 38);
        }

        public static string LoadString7475()
        {
            return cache[7475] ?? DecodeString(7475, 160068, 19);
        }

        public static string LoadString7476()
        {
            return cache[7476] ?? DecodeString(7476, 160087, 48);
        }

        public static string LoadString7477()
        {
            return cache[7477] ?? DecodeString(7477, 160135, 12);
        }

        public static string LoadString7478()
        {
            return cache[7478] ?? DecodeString(7478, 160147, 39);
        }

        public static string LoadString7479()
        {
            return cache[7479] ?? DecodeString(7479, 160186, 23);
        }

        public static string LoadString7480()
        {
            return cache[7480] ?? DecodeString(7480, 160209, 52);
        }

        public static string LoadString7481()
        {
            return cache[7481] ?? DecodeString(7481, 160261, 6);
        }

        public static string LoadString7482()
        {
            return cache[7482] ?? DecodeString(7482, 160267, 11);
        }

        public static string LoadString7483()
        {
            return cache[7483] ?? DecodeString(7483, 160278, 11);
        }

        public static string LoadString7484()
        {
            return cache[7484] ?? DecodeString(7484, 160289, 36);
        }

        public static string LoadString7485()
        {
            return cache[7485] ?? DecodeString(7485, 160325, 18);
        }

        public static string LoadString7486()
        {
            return cache[7486] ?? DecodeString(7486, 160343, 12);
        }

        public static string LoadString7487()
        {
            return cache[7487] ?? DecodeString(7487, 160355, 13);
        }

        public static string LoadString7488()
        {
            return cache[7488] ?? DecodeString(7488, 160368, 35);
        }

        public static string LoadString7489()
        {
            return cache[7489] ?? DecodeString(7489, 160403, 34);
        }

        public static string LoadString7490()
        {
            return cache[7490] ?? DecodeString(7490, 160437, 12);
        }

        public static string LoadString7491()
        {
            return cache[7491] ?? DecodeString(7491, 160449, 63);
        }

        public static string LoadString7492()
        {
            return cache[7492] ?? DecodeString(7492, 160512, 42);
        }

        public static string LoadString7493()
        {
            return cache[7493] ?? DecodeString(7493, 160554, 31);
        }

        public static string LoadString7494()
        {
            return cache[7494] ?? DecodeString(7494, 160585, 35);
        }

        public static string LoadString7495()
        {
            return cache[7495] ?? DecodeString(7495, 160620, 12);
        }

        public static string LoadString7496()
        {
            return cache[7496] ?? DecodeString(7496, 160632, 5);
        }

        public static string LoadString7497()
        {
            return cache[7497] ?? DecodeString(7497, 160637, 6);
        }

        public static string LoadString7498()
        {
            return cache[7498] ?? DecodeString(7498, 160643, 36);
        }

        public static string LoadString7499()
        {
            return cache[7499] ?? DecodeString(7499, 160679, 62);
        }

        public static string LoadString7500()
        {
            return cache[7500] ?? DecodeString(7500, 160741, 20);
        }

        public static string LoadString7501()
        {
            return cache[7501] ?? DecodeString(7501, 160761, 38);
        }

        public static string LoadString7502()
        {
            return cache[7502] ?? DecodeString(7502, 160799, 13);
        }

        public static string LoadString7503()
        {
            return cache[7503] ?? DecodeString(7503, 160812, 24);
        }

        public static string LoadString7504()
        {
            return cache[7504] ?? DecodeString(7504, 160836, 23);
        }

        public static string LoadString7505()
        {
            return cache[7505] ?? DecodeString(7505, 160859, 46);
        }

        public static string LoadString7506()
        {
            return cache[7506] ?? DecodeString(7506, 160905, 43);
        }

        public static string LoadString7507()
        {
            return cache[7507] ?? DecodeString(7507, 160948, 24);
        }

        public static string LoadString7508()
        {
            return cache[7508] ?? DecodeString(7508, 160972, 27);
        }

        public static string LoadString7509()
        {
            return cache[7509] ?? DecodeString(7509, 160999, 52);
        }

        public static string LoadString7510()
        {
            return cache[7510] ?? DecodeString(7510, 161051, 22);
        }

        public static string LoadString7511()
        {
            return cache[7511] ?? DecodeString(7511, 161073, 23);
        }

        public static string LoadString7512()
        {
            return cache[7512] ?? DecodeString(7512, 161096, 21);
        }

        public static string LoadString7513()
        {
            return cache[7513] ?? DecodeString(7513, 161117, 15);
        }

        public static string LoadString7514()
        {
            return cache[7514] ?? DecodeString(7514, 161132, 12);
        }

        public static string LoadString7515()
        {
            return cache[7515] ?? DecodeString(7515, 161144, 8);
        }

        public static string LoadString7516()
        {
            return cache[7516] ?? DecodeString(7516, 161152, 14);
        }

        public static string LoadString7517()
        {
            return cache[7517] ?? DecodeString(7517, 161166, 3);
        }

        public static string LoadString7518()
        {
            return cache[7518] ?? DecodeString(7518, 161169, 4);
        }

        public static string LoadString7519()
        {
            return cache[7519] ?? DecodeString(7519, 161173, 3);
        }

        public static string LoadString7520()
        {
            return cache[7520] ?? DecodeString(7520, 161176, 4);
        }

        public static string LoadString7521()
        {
            return cache[7521] ?? DecodeString(7521, 161180, 6);
        }

        public static string LoadString7522()
        {
            return cache[7522] ?? DecodeString(7522, 161186, 7);
        }

        public static string LoadString7523()
        {
            return cache[7523] ?? DecodeString(7523, 161193, 9);
        }

        public static string LoadString7524()
        {
            return cache[7524] ?? DecodeString(7524, 161202, 4);
        }

        public static string LoadString7525()
        {
            return cache[7525] ?? DecodeString(7525, 161206, 48);
        }

        public static string LoadString7526()
        {
            return cache[7526] ?? DecodeString(7526, 161254, 48);
        }

        public static string LoadString7527()
        {
            return cache[7527] ?? DecodeString(7527, 161302, 28);
        }

        public static string LoadString7528()
        {
            return cache[7528] ?? DecodeString(7528, 161330, 56);
        }

        public static string LoadString7529()
        {
            return cache[7529] ?? DecodeString(7529, 161386, 14);
        }

        public static string LoadString7530()
        {
            return cache[7530] ?? DecodeString(7530, 161400, 2);
        }

        public static string LoadString7531()
        {
            return cache[7531] ?? DecodeString(7531, 161402, 4);
        }

        public static string LoadString7532()
        {
            return cache[7532] ?? DecodeString(7532, 161406, 8);
        }

        public static string LoadString7533()
        {
            return cache[7533] ?? DecodeString(7533, 161414, 4);
        }

        public static string LoadString7534()
        {
            return cache[7534] ?? DecodeString(7534, 161418, 21);
        }

        public static string LoadString7535()
        {
            return cache[7535] ?? DecodeString(7535, 161439, 26);
        }

        public static string LoadString7536()
        {
            return cache[7536] ?? DecodeString(7536, 161465, 10);
        }

        public static string LoadString7537()
        {
            return cache[7537] ?? DecodeString(7537, 161475, 4);
        }

        public static string LoadString7538()
        {
            return cache[7538] ?? DecodeString(7538, 161479, 13);
        }

        public static string LoadString7539()
        {
            return cache[7539] ?? DecodeString(7539, 161492, 11);
        }

        public static string LoadString7540()
        {
            return cache[7540] ?? DecodeString(7540, 161503, 11);
        }

        public static string LoadString7541()
        {
            return cache[7541] ?? DecodeString(7541, 161514, 32);
        }

        public static string LoadString7542()
        {
            return cache[7542] ?? DecodeString(7542, 161546, 20);
        }

        public static string LoadString7543()
        {
            return cache[7543] ?? DecodeString(7543, 161566, 17);
        }

        public static string LoadString7544()
        {
            return cache[7544] ?? DecodeString(7544, 161583, 18);
        }

        public static string LoadString7545()
        {
            return cache[7545] ?? DecodeString(7545, 161601, 23);
        }

        public static string LoadString7546()
        {
            return cache[7546] ?? DecodeString(7546, 161624, 29);
        }

        public static string LoadString7547()
        {
            return cache[7547] ?? DecodeString(7547, 161653, 16);
        }

        public static string LoadString7548()
        {
            return cache[7548] ?? DecodeString(7548, 161669, 16);
        }

        public static string LoadString7549()
        {
            return cache[7549] ?? DecodeString(7549, 161685, 25);
        }

        public static string LoadString7550()
        {
            return cache[7550] ?? DecodeString(7550, 161710, 22);
        }

        public static string LoadString7551()
        {
            return cache[7551] ?? DecodeString(7551, 161732, 14);
        }

        public static string LoadString7552()
        {
            return cache[7552] ?? DecodeString(7552, 161746, 24);
        }

        public static string LoadString7553()
        {
            return cache[7553] ?? DecodeString(7553, 161770, 26);
        }

        public static string LoadString7554()
        {
            return cache[7554] ?? DecodeString(7554, 161796, 8);
        }

        public static string LoadString7555()
        {
            return cache[7555] ?? DecodeString(7555, 161804, 22);
        }

        public static string LoadString7556()
        {
            return cache[7556] ?? DecodeString(7556, 161826, 27);
        }

        public static string LoadString7557()
        {
            return cache[7557] ?? DecodeString(7557, 161853, 11);
        }

        public static string LoadString7558()
        {
            return cache[7558] ?? DecodeString(7558, 161864, 20);
        }

        public static string LoadString7559()
        {
            return cache[7559] ?? DecodeString(7559, 161884, 2);
        }
    }
}
