/*
 * Each accessor returns its slot of cache when that slot is non-null, and otherwise returns what
 * bll gives for the slot number plus two integers. In every call the first argument matches both
 * the cache index and the number in the method name. The second argument of each call equals the
 * previous call's second plus third, so the pairs run end to end from 161886 up to 165058 with no
 * gap or overlap. Nothing here writes to cache, so whether a later call still reaches bll depends
 * only on what bll does with the slot.
 */
using System.IO.Compression;
using System.IO.IsolatedStorage;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Security.Principal;
using System.Security.Policy;
using System.Security.Permissions;
using Newtonsoft.Json;
using Microsoft.SqlServer.TransactSql.ScriptDom;


namespace Resources2 {
	internal partial class LazyStringTable {
		/// <summary>
		/// Start of the chain: a null slot 7560 sends bll 161886 and 35, and 161886 + 35 = 161921
		/// is exactly the second argument of 7561.
		/// </summary>
		public static string CachedString7560() {
			return cache[7560] ?? bll(7560, 161886, 35);
		}

		/// <summary>
		/// 161921 + 22 = 161943 feeds 7562, so changing this 22 would leave the chain broken unless
		/// every later second argument shifts by the same amount.
		/// </summary>
		public static string CachedString7561() {
			return cache[7561] ?? bll(7561, 161921, 22);
		}

		public static string CachedString7562() {
			return cache[7562] ?? bll(7562, 161943, 13);
		}

		/// <summary>
		/// The third argument here is only 2, so this pair covers 161956 and 161957 before 7564
		/// starts at 161958.
		/// </summary>
		public static string CachedString7563() {
			return cache[7563] ?? bll(7563, 161956, 2);
		}

		/// <summary>
		/// Nothing here locks, so two callers that both find slot 7564 null each make their own bll
		/// call with 161958 and 44.
		/// </summary>
		public static string CachedString7564() {
			return cache[7564] ?? bll(7564, 161958, 44);
		}

		public static string CachedString7565() {
			return cache[7565] ?? bll(7565, 162002, 37);
		}

		/// <summary>
		/// The slot index, the first bll argument and the method suffix are all 7566, so
		/// renumbering one without the others would pair a slot with another slot's arguments.
		/// </summary>
		public static string CachedString7566() {
			return cache[7566] ?? bll(7566, 162039, 22);
		}

		public static string CachedString7567() {
			return cache[7567] ?? bll(7567, 162061, 11);
		}

		/// <summary>
		/// 162072 + 22 = 162094, which is where 7569 picks up after the 11-wide call of 7567.
		/// </summary>
		public static string CachedString7568() {
			return cache[7568] ?? bll(7568, 162072, 22);
		}

		public static string CachedString7569() {
			return cache[7569] ?? bll(7569, 162094, 26);
		}

		public static string CachedString7570() {
			return cache[7570] ?? bll(7570, 162120, 12);
		}

		public static string CachedString7571() {
			return cache[7571] ?? bll(7571, 162132, 22);
		}

		/// <summary>
		/// 162154 + 17 = 162171 for 7573, which adds 23 to reach 162194.
		/// </summary>
		public static string CachedString7572() {
			return cache[7572] ?? bll(7572, 162154, 17);
		}

		public static string CachedString7573() {
			return cache[7573] ?? bll(7573, 162171, 23);
		}

		/// <summary>
		/// A 3-wide pair: 162194 + 3 = 162197, the second argument of 7575.
		/// </summary>
		public static string CachedString7574() {
			return cache[7574] ?? bll(7574, 162194, 3);
		}

		public static string CachedString7575() {
			return cache[7575] ?? bll(7575, 162197, 20);
		}

		public static string CachedString7576() {
			return cache[7576] ?? bll(7576, 162217, 24);
		}

		public static string CachedString7577() {
			return cache[7577] ?? bll(7577, 162241, 16);
		}

		/// <summary>
		/// With 51 this is one of the widest calls in the first hundred slots, and its pair ends at
		/// 162257 + 51 = 162308, where 7579 starts.
		/// </summary>
		public static string CachedString7578() {
			return cache[7578] ?? bll(7578, 162257, 51);
		}

		public static string CachedString7579() {
			return cache[7579] ?? bll(7579, 162308, 11);
		}

		/// <summary>
		/// Third argument 2, covering 162319 and 162320; it is one of four calls here that pass 2,
		/// along with 7563, 7658 and 7682.
		/// </summary>
		public static string CachedString7580() {
			return cache[7580] ?? bll(7580, 162319, 2);
		}

		public static string CachedString7581() {
			return cache[7581] ?? bll(7581, 162321, 6);
		}

		public static string CachedString7582() {
			return cache[7582] ?? bll(7582, 162327, 13);
		}

		public static string CachedString7583() {
			return cache[7583] ?? bll(7583, 162340, 12);
		}

		public static string CachedString7584() {
			return cache[7584] ?? bll(7584, 162352, 13);
		}

		public static string CachedString7585() {
			return cache[7585] ?? bll(7585, 162365, 10);
		}

		/// <summary>
		/// 7586, 7587 and 7588 all pass 11, so their second arguments step by 11: 162375, 162386,
		/// 162397, then 162408 for 7589.
		/// </summary>
		public static string CachedString7586() {
			return cache[7586] ?? bll(7586, 162375, 11);
		}

		public static string CachedString7587() {
			return cache[7587] ?? bll(7587, 162386, 11);
		}

		public static string CachedString7588() {
			return cache[7588] ?? bll(7588, 162397, 11);
		}

		public static string CachedString7589() {
			return cache[7589] ?? bll(7589, 162408, 14);
		}

		public static string CachedString7590() {
			return cache[7590] ?? bll(7590, 162422, 15);
		}

		public static string CachedString7591() {
			return cache[7591] ?? bll(7591, 162437, 12);
		}

		public static string CachedString7592() {
			return cache[7592] ?? bll(7592, 162449, 13);
		}

		public static string CachedString7593() {
			return cache[7593] ?? bll(7593, 162462, 13);
		}

		/// <summary>
		/// 7594 and 7595 both pass 5, so 162475 + 5 = 162480 and 162480 + 5 = 162485 for 7596.
		/// </summary>
		public static string CachedString7594() {
			return cache[7594] ?? bll(7594, 162475, 5);
		}

		public static string CachedString7595() {
			return cache[7595] ?? bll(7595, 162480, 5);
		}

		public static string CachedString7596() {
			return cache[7596] ?? bll(7596, 162485, 17);
		}

		public static string CachedString7597() {
			return cache[7597] ?? bll(7597, 162502, 15);
		}

		public static string CachedString7598() {
			return cache[7598] ?? bll(7598, 162517, 13);
		}

		/// <summary>
		/// 162530 + 28 = 162558, the second argument of 7600.
		/// </summary>
		public static string CachedString7599() {
			return cache[7599] ?? bll(7599, 162530, 28);
		}

		public static string CachedString7600() {
			return cache[7600] ?? bll(7600, 162558, 7);
		}

		/// <summary>
		/// 7601 and 7602 pass 32 and 31 back to back: 162565 + 32 = 162597, then 162597 + 31 =
		/// 162628.
		/// </summary>
		public static string CachedString7601() {
			return cache[7601] ?? bll(7601, 162565, 32);
		}

		public static string CachedString7602() {
			return cache[7602] ?? bll(7602, 162597, 31);
		}

		public static string CachedString7603() {
			return cache[7603] ?? bll(7603, 162628, 13);
		}

		public static string CachedString7604() {
			return cache[7604] ?? bll(7604, 162641, 3);
		}

		public static string CachedString7605() {
			return cache[7605] ?? bll(7605, 162644, 11);
		}

		public static string CachedString7606() {
			return cache[7606] ?? bll(7606, 162655, 13);
		}

		/// <summary>
		/// 162668 + 33 = 162701 for 7608, which adds only 3.
		/// </summary>
		public static string CachedString7607() {
			return cache[7607] ?? bll(7607, 162668, 33);
		}

		public static string CachedString7608() {
			return cache[7608] ?? bll(7608, 162701, 3);
		}

		public static string CachedString7609() {
			return cache[7609] ?? bll(7609, 162704, 15);
		}

		/// <summary>
		/// 7608, 7610 and 7613 each pass 3, so short pairs alternate with longer ones from 162701
		/// to 162739.
		/// </summary>
		public static string CachedString7610() {
			return cache[7610] ?? bll(7610, 162719, 3);
		}

		public static string CachedString7611() {
			return cache[7611] ?? bll(7611, 162722, 5);
		}

		public static string CachedString7612() {
			return cache[7612] ?? bll(7612, 162727, 9);
		}

		public static string CachedString7613() {
			return cache[7613] ?? bll(7613, 162736, 3);
		}

		public static string CachedString7614() {
			return cache[7614] ?? bll(7614, 162739, 14);
		}

		public static string CachedString7615() {
			return cache[7615] ?? bll(7615, 162753, 6);
		}

		/// <summary>
		/// 162759 + 29 = 162788 for 7617.
		/// </summary>
		public static string CachedString7616() {
			return cache[7616] ?? bll(7616, 162759, 29);
		}

		public static string CachedString7617() {
			return cache[7617] ?? bll(7617, 162788, 22);
		}

		public static string CachedString7618() {
			return cache[7618] ?? bll(7618, 162810, 20);
		}

		public static string CachedString7619() {
			return cache[7619] ?? bll(7619, 162830, 5);
		}

		public static string CachedString7620() {
			return cache[7620] ?? bll(7620, 162835, 10);
		}

		public static string CachedString7621() {
			return cache[7621] ?? bll(7621, 162845, 11);
		}

		public static string CachedString7622() {
			return cache[7622] ?? bll(7622, 162856, 22);
		}

		public static string CachedString7623() {
			return cache[7623] ?? bll(7623, 162878, 23);
		}

		public static string CachedString7624() {
			return cache[7624] ?? bll(7624, 162901, 12);
		}

		public static string CachedString7625() {
			return cache[7625] ?? bll(7625, 162913, 7);
		}

		public static string CachedString7626() {
			return cache[7626] ?? bll(7626, 162920, 3);
		}

		public static string CachedString7627() {
			return cache[7627] ?? bll(7627, 162923, 20);
		}

		/// <summary>
		/// 7628, 7631 and 7634 each pass 4, and the 3-wide calls of 7630 and 7632 sit between them.
		/// </summary>
		public static string CachedString7628() {
			return cache[7628] ?? bll(7628, 162943, 4);
		}

		public static string CachedString7629() {
			return cache[7629] ?? bll(7629, 162947, 23);
		}

		public static string CachedString7630() {
			return cache[7630] ?? bll(7630, 162970, 3);
		}

		public static string CachedString7631() {
			return cache[7631] ?? bll(7631, 162973, 4);
		}

		public static string CachedString7632() {
			return cache[7632] ?? bll(7632, 162977, 3);
		}

		public static string CachedString7633() {
			return cache[7633] ?? bll(7633, 162980, 6);
		}

		public static string CachedString7634() {
			return cache[7634] ?? bll(7634, 162986, 4);
		}

		/// <summary>
		/// 162990 + 22 = 163012, where 7636 starts.
		/// </summary>
		public static string CachedString7635() {
			return cache[7635] ?? bll(7635, 162990, 22);
		}

		public static string CachedString7636() {
			return cache[7636] ?? bll(7636, 163012, 14);
		}

		public static string CachedString7637() {
			return cache[7637] ?? bll(7637, 163026, 19);
		}

		public static string CachedString7638() {
			return cache[7638] ?? bll(7638, 163045, 11);
		}

		public static string CachedString7639() {
			return cache[7639] ?? bll(7639, 163056, 22);
		}

		public static string CachedString7640() {
			return cache[7640] ?? bll(7640, 163078, 14);
		}

		public static string CachedString7641() {
			return cache[7641] ?? bll(7641, 163092, 20);
		}

		public static string CachedString7642() {
			return cache[7642] ?? bll(7642, 163112, 16);
		}

		public static string CachedString7643() {
			return cache[7643] ?? bll(7643, 163128, 26);
		}

		/// <summary>
		/// 163154 + 28 = 163182 for 7645.
		/// </summary>
		public static string CachedString7644() {
			return cache[7644] ?? bll(7644, 163154, 28);
		}

		public static string CachedString7645() {
			return cache[7645] ?? bll(7645, 163182, 20);
		}

		public static string CachedString7646() {
			return cache[7646] ?? bll(7646, 163202, 22);
		}

		public static string CachedString7647() {
			return cache[7647] ?? bll(7647, 163224, 13);
		}

		public static string CachedString7648() {
			return cache[7648] ?? bll(7648, 163237, 17);
		}

		public static string CachedString7649() {
			return cache[7649] ?? bll(7649, 163254, 18);
		}

		public static string CachedString7650() {
			return cache[7650] ?? bll(7650, 163272, 13);
		}

		public static string CachedString7651() {
			return cache[7651] ?? bll(7651, 163285, 3);
		}

		public static string CachedString7652() {
			return cache[7652] ?? bll(7652, 163288, 15);
		}

		public static string CachedString7653() {
			return cache[7653] ?? bll(7653, 163303, 3);
		}

		/// <summary>
		/// 163306 + 19 = 163325 for 7655, which passes 3.
		/// </summary>
		public static string CachedString7654() {
			return cache[7654] ?? bll(7654, 163306, 19);
		}

		public static string CachedString7655() {
			return cache[7655] ?? bll(7655, 163325, 3);
		}

		public static string CachedString7656() {
			return cache[7656] ?? bll(7656, 163328, 29);
		}

		public static string CachedString7657() {
			return cache[7657] ?? bll(7657, 163357, 10);
		}

		/// <summary>
		/// 7658 passes 2, ending the pair at 163369, the second argument of 7659.
		/// </summary>
		public static string CachedString7658() {
			return cache[7658] ?? bll(7658, 163367, 2);
		}

		public static string CachedString7659() {
			return cache[7659] ?? bll(7659, 163369, 15);
		}

		public static string CachedString7660() {
			return cache[7660] ?? bll(7660, 163384, 24);
		}

		/// <summary>
		/// 7661 and 7662 both pass 16: 163408, 163424, then 163440 for 7663.
		/// </summary>
		public static string CachedString7661() {
			return cache[7661] ?? bll(7661, 163408, 16);
		}

		public static string CachedString7662() {
			return cache[7662] ?? bll(7662, 163424, 16);
		}

		public static string CachedString7663() {
			return cache[7663] ?? bll(7663, 163440, 24);
		}

		public static string CachedString7664() {
			return cache[7664] ?? bll(7664, 163464, 7);
		}

		public static string CachedString7665() {
			return cache[7665] ?? bll(7665, 163471, 4);
		}

		public static string CachedString7666() {
			return cache[7666] ?? bll(7666, 163475, 5);
		}

		public static string CachedString7667() {
			return cache[7667] ?? bll(7667, 163480, 7);
		}

		public static string CachedString7668() {
			return cache[7668] ?? bll(7668, 163487, 3);
		}

		public static string CachedString7669() {
			return cache[7669] ?? bll(7669, 163490, 8);
		}

		public static string CachedString7670() {
			return cache[7670] ?? bll(7670, 163498, 11);
		}

		public static string CachedString7671() {
			return cache[7671] ?? bll(7671, 163509, 12);
		}

		public static string CachedString7672() {
			return cache[7672] ?? bll(7672, 163521, 10);
		}

		/// <summary>
		/// Largest third argument in the file, 89, so this pair reaches 163531 + 89 = 163620, where
		/// 7674 begins.
		/// </summary>
		public static string CachedString7673() {
			return cache[7673] ?? bll(7673, 163531, 89);
		}

		public static string CachedString7674() {
			return cache[7674] ?? bll(7674, 163620, 19);
		}

		public static string CachedString7675() {
			return cache[7675] ?? bll(7675, 163639, 15);
		}

		public static string CachedString7676() {
			return cache[7676] ?? bll(7676, 163654, 8);
		}

		public static string CachedString7677() {
			return cache[7677] ?? bll(7677, 163662, 9);
		}

		public static string CachedString7678() {
			return cache[7678] ?? bll(7678, 163671, 4);
		}

		public static string CachedString7679() {
			return cache[7679] ?? bll(7679, 163675, 15);
		}

		public static string CachedString7680() {
			return cache[7680] ?? bll(7680, 163690, 15);
		}

		public static string CachedString7681() {
			return cache[7681] ?? bll(7681, 163705, 14);
		}

		/// <summary>
		/// Last call passing 2: 163719 + 2 = 163721 for 7683.
		/// </summary>
		public static string CachedString7682() {
			return cache[7682] ?? bll(7682, 163719, 2);
		}

		public static string CachedString7683() {
			return cache[7683] ?? bll(7683, 163721, 19);
		}

		public static string CachedString7684() {
			return cache[7684] ?? bll(7684, 163740, 9);
		}

		public static string CachedString7685() {
			return cache[7685] ?? bll(7685, 163749, 8);
		}

		public static string CachedString7686() {
			return cache[7686] ?? bll(7686, 163757, 10);
		}

		public static string CachedString7687() {
			return cache[7687] ?? bll(7687, 163767, 22);
		}

		public static string CachedString7688() {
			return cache[7688] ?? bll(7688, 163789, 23);
		}

		public static string CachedString7689() {
			return cache[7689] ?? bll(7689, 163812, 17);
		}

		/// <summary>
		/// 163829 + 27 = 163856 for 7691.
		/// </summary>
		public static string CachedString7690() {
			return cache[7690] ?? bll(7690, 163829, 27);
		}

		public static string CachedString7691() {
			return cache[7691] ?? bll(7691, 163856, 10);
		}

		public static string CachedString7692() {
			return cache[7692] ?? bll(7692, 163866, 7);
		}

		public static string CachedString7693() {
			return cache[7693] ?? bll(7693, 163873, 12);
		}

		public static string CachedString7694() {
			return cache[7694] ?? bll(7694, 163885, 12);
		}

		public static string CachedString7695() {
			return cache[7695] ?? bll(7695, 163897, 22);
		}

		/// <summary>
		/// 71 here and 66 in 7697 make two wide pairs in a row: 163919 + 71 = 163990, and 163990 +
		/// 66 = 164056 for 7698.
		/// </summary>
		public static string CachedString7696() {
			return cache[7696] ?? bll(7696, 163919, 71);
		}

		public static string CachedString7697() {
			return cache[7697] ?? bll(7697, 163990, 66);
		}

		public static string CachedString7698() {
			return cache[7698] ?? bll(7698, 164056, 17);
		}

		public static string CachedString7699() {
			return cache[7699] ?? bll(7699, 164073, 20);
		}

		public static string CachedString7700() {
			return cache[7700] ?? bll(7700, 164093, 10);
		}

		/// <summary>
		/// Second largest at 86: 164103 + 86 = 164189 for 7702, which adds 63 to reach 164252.
		/// </summary>
		public static string CachedString7701() {
			return cache[7701] ?? bll(7701, 164103, 86);
		}

		public static string CachedString7702() {
			return cache[7702] ?? bll(7702, 164189, 63);
		}

		public static string CachedString7703() {
			return cache[7703] ?? bll(7703, 164252, 25);
		}

		public static string CachedString7704() {
			return cache[7704] ?? bll(7704, 164277, 31);
		}

		/// <summary>
		/// 164308 + 48 = 164356 for 7706.
		/// </summary>
		public static string CachedString7705() {
			return cache[7705] ?? bll(7705, 164308, 48);
		}

		public static string CachedString7706() {
			return cache[7706] ?? bll(7706, 164356, 38);
		}

		/// <summary>
		/// 164394 + 41 = 164435 for 7708.
		/// </summary>
		public static string CachedString7707() {
			return cache[7707] ?? bll(7707, 164394, 41);
		}

		public static string CachedString7708() {
			return cache[7708] ?? bll(7708, 164435, 23);
		}

		public static string CachedString7709() {
			return cache[7709] ?? bll(7709, 164458, 31);
		}

		public static string CachedString7710() {
			return cache[7710] ?? bll(7710, 164489, 28);
		}

		public static string CachedString7711() {
			return cache[7711] ?? bll(7711, 164517, 24);
		}

		public static string CachedString7712() {
			return cache[7712] ?? bll(7712, 164541, 28);
		}

		public static string CachedString7713() {
			return cache[7713] ?? bll(7713, 164569, 17);
		}

		public static string CachedString7714() {
			return cache[7714] ?? bll(7714, 164586, 26);
		}

		/// <summary>
		/// 7715 and 7716 pass 51 and 52 back to back: 164612, then 164663, then 164715 for 7717.
		/// </summary>
		public static string CachedString7715() {
			return cache[7715] ?? bll(7715, 164612, 51);
		}

		public static string CachedString7716() {
			return cache[7716] ?? bll(7716, 164663, 52);
		}

		public static string CachedString7717() {
			return cache[7717] ?? bll(7717, 164715, 38);
		}

		public static string CachedString7718() {
			return cache[7718] ?? bll(7718, 164753, 37);
		}

		/// <summary>
		/// A 4-wide pair between two 38-wide ones: 164790 + 4 = 164794 for 7720.
		/// </summary>
		public static string CachedString7719() {
			return cache[7719] ?? bll(7719, 164790, 4);
		}

		public static string CachedString7720() {
			return cache[7720] ?? bll(7720, 164794, 38);
		}

		/// <summary>
		/// Start of a run of five 4-wide calls, 7721 through 7725, whose second arguments go
		/// 164832, 164836, 164840, 164844 and 164848.
		/// </summary>
		public static string CachedString7721() {
			return cache[7721] ?? bll(7721, 164832, 4);
		}

		public static string CachedString7722() {
			return cache[7722] ?? bll(7722, 164836, 4);
		}

		public static string CachedString7723() {
			return cache[7723] ?? bll(7723, 164840, 4);
		}

		public static string CachedString7724() {
			return cache[7724] ?? bll(7724, 164844, 4);
		}

		public static string CachedString7725() {
			return cache[7725] ?? bll(7725, 164848, 4);
		}

		/// <summary>
		/// 7726 breaks that run with 5, so 7727 starts at 164857 rather than 164856.
		/// </summary>
		public static string CachedString7726() {
			return cache[7726] ?? bll(7726, 164852, 5);
		}

		public static string CachedString7727() {
			return cache[7727] ?? bll(7727, 164857, 4);
		}

		public static string CachedString7728() {
			return cache[7728] ?? bll(7728, 164861, 29);
		}

		/// <summary>
		/// 164890 + 34 = 164924 for 7730.
		/// </summary>
		public static string CachedString7729() {
			return cache[7729] ?? bll(7729, 164890, 34);
		}

		public static string CachedString7730() {
			return cache[7730] ?? bll(7730, 164924, 13);
		}

		public static string CachedString7731() {
			return cache[7731] ?? bll(7731, 164937, 15);
		}

		public static string CachedString7732() {
			return cache[7732] ?? bll(7732, 164952, 12);
		}

		public static string CachedString7733() {
			return cache[7733] ?? bll(7733, 164964, 15);
		}

		public static string CachedString7734() {
			return cache[7734] ?? bll(7734, 164979, 17);
		}

		public static string CachedString7735() {
			return cache[7735] ?? bll(7735, 164996, 13);
		}

		public static string CachedString7736() {
			return cache[7736] ?? bll(7736, 165009, 10);
		}

		public static string CachedString7737() {
			return cache[7737] ?? bll(7737, 165019, 13);
		}

		/// <summary>
		/// 165032 + 21 = 165053 for 7739.
		/// </summary>
		public static string CachedString7738() {
			return cache[7738] ?? bll(7738, 165032, 21);
		}

		/// <summary>
		/// Last link: 165053 + 5 = 165058, so the 180 calls here together span 165058 - 161886 =
		/// 3172.
		/// </summary>
		public static string CachedString7739() {
			return cache[7739] ?? bll(7739, 165053, 5);
		}
	}
}
