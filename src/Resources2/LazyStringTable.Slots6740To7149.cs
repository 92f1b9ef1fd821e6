/*
 * Returns text by slot number, with one public static accessor for each slot from 6740 through
 * 7149, all backed by the shared cache member of LazyStringTable. Each accessor reads its own
 * cache slot and returns that value when it is non-null. When the slot is null, it calls
 * DecodeString with the slot number and two more integers and returns that result. The integers
 * chain from one accessor to the next: each call's second argument equals the previous call's
 * second plus third argument. As a result, the 410 calls cover one unbroken run from 140193 to
 * 151843, with no gaps or overlaps.
 */
namespace Resources2
{
	internal partial class LazyStringTable	{
		public static string StringEntry6740()
		{
			// A non-null cache[6740] is returned as it stands and DecodeString is never reached. A
			// null slot sends 6740, 140193 and 4 instead. 140193 + 4 = 140197, which is exactly
			// the start that StringEntry6741 passes, so the two ranges abut.
			return cache[6740] ?? DecodeString(6740, 140193, 4);
		}

		public static string StringEntry6741()
		{
			// Slot 6741 runs 140197 + 12 = 140209, and 140209 is the start given to slot 6742. The
			// whole chain rests on this rule: every start equals the previous start plus the
			// previous length.
			return cache[6741] ?? DecodeString(6741, 140197, 12);
		}

		public static string StringEntry6742()
		{
			return cache[6742] ?? DecodeString(6742, 140209, 3);
		}

		public static string StringEntry6743()
		{
			// A length of 2 is the smallest used in this file, shared with slots 6839, 6971, 6972,
			// 7045 and 7047. Here 140212 + 2 = 140214, which is slot 6744's start.
			return cache[6743] ?? DecodeString(6743, 140212, 2);
		}

		public static string StringEntry6744()
		{
			return cache[6744] ?? DecodeString(6744, 140214, 3);
		}

		public static string StringEntry6745()
		{
			// Slot 6745 starts at 140217, which is slot 6744's 140214 plus its length 3. Adding 17
			// gives 140234, the start slot 6746 must use.
			return cache[6745] ?? DecodeString(6745, 140217, 17);
		}

		public static string StringEntry6746()
		{
			return cache[6746] ?? DecodeString(6746, 140234, 18);
		}

		public static string StringEntry6747()
		{
			// No accessor here ever assigns to cache. Whether a later call skips DecodeString
			// therefore depends only on whether cache[6747] has become non-null by then. Slot 6747
			// covers 140252 to 140273.
			return cache[6747] ?? DecodeString(6747, 140252, 21);
		}

		public static string StringEntry6748()
		{
			return cache[6748] ?? DecodeString(6748, 140273, 14);
		}

		public static string StringEntry6749()
		{
			return cache[6749] ?? DecodeString(6749, 140287, 15);
		}

		public static string StringEntry6750()
		{
			// Slot 6750 ends at 140302 + 22 = 140324. Slots 6751, 6752 and 6753 each take 17, so
			// their starts step through 140324, 140341 and 140358, ending at 140375.
			return cache[6750] ?? DecodeString(6750, 140302, 22);
		}

		public static string StringEntry6751()
		{
			return cache[6751] ?? DecodeString(6751, 140324, 17);
		}

		public static string StringEntry6752()
		{
			return cache[6752] ?? DecodeString(6752, 140341, 17);
		}

		public static string StringEntry6753()
		{
			// In every accessor here, the first argument to DecodeString is the same number as the
			// cache index read just before it. DecodeString therefore receives the slot number
			// together with its range, here 6753, 140358 and 17.
			return cache[6753] ?? DecodeString(6753, 140358, 17);
		}

		public static string StringEntry6754()
		{
			return cache[6754] ?? DecodeString(6754, 140375, 18);
		}

		public static string StringEntry6755()
		{
			return cache[6755] ?? DecodeString(6755, 140393, 16);
		}

		public static string StringEntry6756()
		{
			// Changing a length, such as 17 here, without shifting every later start by the same
			// amount would make ranges overlap or leave a gap. 140409 + 17 = 140426 must stay slot
			// 6757's start.
			return cache[6756] ?? DecodeString(6756, 140409, 17);
		}

		public static string StringEntry6757()
		{
			return cache[6757] ?? DecodeString(6757, 140426, 16);
		}

		public static string StringEntry6758()
		{
			return cache[6758] ?? DecodeString(6758, 140442, 14);
		}

		public static string StringEntry6759()
		{
			// Slots 6758 and 6759 both use length 14. From 140442 that gives two equal steps, to
			// 140456 and then 140470.
			return cache[6759] ?? DecodeString(6759, 140456, 14);
		}

		public static string StringEntry6760()
		{
			return cache[6760] ?? DecodeString(6760, 140470, 21);
		}

		public static string StringEntry6761()
		{
			return cache[6761] ?? DecodeString(6761, 140491, 18);
		}

		public static string StringEntry6762()
		{
			// Slot 6762 starts at 140509, which is slot 6761's 140491 plus 18. Adding its own 16
			// ends the range at 140525.
			return cache[6762] ?? DecodeString(6762, 140509, 16);
		}

		public static string StringEntry6763()
		{
			return cache[6763] ?? DecodeString(6763, 140525, 19);
		}

		public static string StringEntry6764()
		{
			return cache[6764] ?? DecodeString(6764, 140544, 23);
		}

		public static string StringEntry6765()
		{
			// A length of 45 sits between neighbours of 23 and 17. Lengths vary freely from slot
			// to slot; only the start chain is fixed. 140567 + 45 = 140612 is where slot 6766
			// begins.
			return cache[6765] ?? DecodeString(6765, 140567, 45);
		}

		public static string StringEntry6766()
		{
			return cache[6766] ?? DecodeString(6766, 140612, 17);
		}

		public static string StringEntry6767()
		{
			return cache[6767] ?? DecodeString(6767, 140629, 18);
		}

		public static string StringEntry6768()
		{
			// If two threads call this accessor while cache[6768] is null, nothing in the accessor
			// keeps both from reaching DecodeString. Each caller gets the value from its own call.
			return cache[6768] ?? DecodeString(6768, 140647, 14);
		}

		public static string StringEntry6769()
		{
			return cache[6769] ?? DecodeString(6769, 140661, 14);
		}

		public static string StringEntry6770()
		{
			return cache[6770] ?? DecodeString(6770, 140675, 16);
		}

		public static string StringEntry6771()
		{
			// Slot 6771 runs 140691 + 15 = 140706, the start handed over to slot 6772.
			return cache[6771] ?? DecodeString(6771, 140691, 15);
		}

		public static string StringEntry6772()
		{
			return cache[6772] ?? DecodeString(6772, 140706, 18);
		}

		public static string StringEntry6773()
		{
			return cache[6773] ?? DecodeString(6773, 140724, 17);
		}

		public static string StringEntry6774()
		{
			// Slot 6774 spans 140741 + 14 = 140755. Slot 6775 picks up at 140755 with length 18.
			return cache[6774] ?? DecodeString(6774, 140741, 14);
		}

		public static string StringEntry6775()
		{
			return cache[6775] ?? DecodeString(6775, 140755, 18);
		}

		public static string StringEntry6776()
		{
			return cache[6776] ?? DecodeString(6776, 140773, 16);
		}

		public static string StringEntry6777()
		{
			// Slot 6777 covers 140789 to 140806 (length 17). That boundary is the start passed by
			// slot 6778.
			return cache[6777] ?? DecodeString(6777, 140789, 17);
		}

		public static string StringEntry6778()
		{
			return cache[6778] ?? DecodeString(6778, 140806, 15);
		}

		public static string StringEntry6779()
		{
			return cache[6779] ?? DecodeString(6779, 140821, 14);
		}

		public static string StringEntry6780()
		{
			// Slot 6780 ends at 140835 + 18 = 140853. Slot 6781 then adds 13 to reach 140866.
			return cache[6780] ?? DecodeString(6780, 140835, 18);
		}

		public static string StringEntry6781()
		{
			return cache[6781] ?? DecodeString(6781, 140853, 13);
		}

		public static string StringEntry6782()
		{
			return cache[6782] ?? DecodeString(6782, 140866, 16);
		}

		public static string StringEntry6783()
		{
			// The ?? operator yields the cache value when it is non-null and the DecodeString
			// result otherwise. Both must be usable as the method's string return. For slot 6783,
			// 140882 + 19 = 140901.
			return cache[6783] ?? DecodeString(6783, 140882, 19);
		}

		public static string StringEntry6784()
		{
			return cache[6784] ?? DecodeString(6784, 140901, 15);
		}

		public static string StringEntry6785()
		{
			return cache[6785] ?? DecodeString(6785, 140916, 14);
		}

		public static string StringEntry6786()
		{
			// Slot 6786 runs 140930 + 16 = 140946. Slot 6787 must pass exactly that start.
			return cache[6786] ?? DecodeString(6786, 140930, 16);
		}

		public static string StringEntry6787()
		{
			return cache[6787] ?? DecodeString(6787, 140946, 17);
		}

		public static string StringEntry6788()
		{
			return cache[6788] ?? DecodeString(6788, 140963, 13);
		}

		public static string StringEntry6789()
		{
			// Slot 6789 covers 140976 to 140990 (length 14).
			return cache[6789] ?? DecodeString(6789, 140976, 14);
		}

		public static string StringEntry6790()
		{
			return cache[6790] ?? DecodeString(6790, 140990, 16);
		}

		public static string StringEntry6791()
		{
			return cache[6791] ?? DecodeString(6791, 141006, 16);
		}

		public static string StringEntry6792()
		{
			// Slot 6792 starts at 141022, which is slot 6791's 141006 plus 16. Adding 12 ends it
			// at 141034.
			return cache[6792] ?? DecodeString(6792, 141022, 12);
		}

		public static string StringEntry6793()
		{
			return cache[6793] ?? DecodeString(6793, 141034, 17);
		}

		public static string StringEntry6794()
		{
			return cache[6794] ?? DecodeString(6794, 141051, 15);
		}

		public static string StringEntry6795()
		{
			// Slot 6795 spans 141066 + 16 = 141082, the next accessor's start.
			return cache[6795] ?? DecodeString(6795, 141066, 16);
		}

		public static string StringEntry6796()
		{
			return cache[6796] ?? DecodeString(6796, 141082, 13);
		}

		public static string StringEntry6797()
		{
			return cache[6797] ?? DecodeString(6797, 141095, 15);
		}

		public static string StringEntry6798()
		{
			// Slot 6798 runs 141110 + 17 = 141127. Slot 6799 then adds 13 to reach 141140.
			return cache[6798] ?? DecodeString(6798, 141110, 17);
		}

		public static string StringEntry6799()
		{
			return cache[6799] ?? DecodeString(6799, 141127, 13);
		}

		public static string StringEntry6800()
		{
			return cache[6800] ?? DecodeString(6800, 141140, 12);
		}

		public static string StringEntry6801()
		{
			// Slot 6800 covered 141140 to 141152 with length 12. Slot 6801 continues from 141152
			// for 15, ending at 141167.
			return cache[6801] ?? DecodeString(6801, 141152, 15);
		}

		public static string StringEntry6802()
		{
			return cache[6802] ?? DecodeString(6802, 141167, 18);
		}

		public static string StringEntry6803()
		{
			return cache[6803] ?? DecodeString(6803, 141185, 13);
		}

		public static string StringEntry6804()
		{
			return cache[6804] ?? DecodeString(6804, 141198, 14);
		}

		public static string StringEntry6805()
		{
			return cache[6805] ?? DecodeString(6805, 141212, 17);
		}

		public static string StringEntry6806()
		{
			// Slots 6806 and 6807 use lengths 10 and 11, running 141229 to 141239 and then to
			// 141250.
			return cache[6806] ?? DecodeString(6806, 141229, 10);
		}

		public static string StringEntry6807()
		{
			return cache[6807] ?? DecodeString(6807, 141239, 11);
		}

		public static string StringEntry6808()
		{
			return cache[6808] ?? DecodeString(6808, 141250, 18);
		}

		public static string StringEntry6809()
		{
			return cache[6809] ?? DecodeString(6809, 141268, 13);
		}

		public static string StringEntry6810()
		{
			// Slots 6809, 6810 and 6811 each use 13. The starts step from 141268 through 141281
			// and 141294, ending at 141307.
			return cache[6810] ?? DecodeString(6810, 141281, 13);
		}

		public static string StringEntry6811()
		{
			return cache[6811] ?? DecodeString(6811, 141294, 13);
		}

		public static string StringEntry6812()
		{
			return cache[6812] ?? DecodeString(6812, 141307, 14);
		}

		public static string StringEntry6813()
		{
			return cache[6813] ?? DecodeString(6813, 141321, 12);
		}

		public static string StringEntry6814()
		{
			return cache[6814] ?? DecodeString(6814, 141333, 13);
		}

		public static string StringEntry6815()
		{
			return cache[6815] ?? DecodeString(6815, 141346, 11);
		}

		public static string StringEntry6816()
		{
			// Slot 6816 takes 10, so 141357 + 10 = 141367 is the start for slot 6817.
			return cache[6816] ?? DecodeString(6816, 141357, 10);
		}

		public static string StringEntry6817()
		{
			return cache[6817] ?? DecodeString(6817, 141367, 12);
		}

		public static string StringEntry6818()
		{
			return cache[6818] ?? DecodeString(6818, 141379, 10);
		}

		public static string StringEntry6819()
		{
			return cache[6819] ?? DecodeString(6819, 141389, 10);
		}

		public static string StringEntry6820()
		{
			return cache[6820] ?? DecodeString(6820, 141399, 15);
		}

		public static string StringEntry6821()
		{
			// Slot 6821 uses length 9: 141414 + 9 = 141423.
			return cache[6821] ?? DecodeString(6821, 141414, 9);
		}

		public static string StringEntry6822()
		{
			return cache[6822] ?? DecodeString(6822, 141423, 12);
		}

		public static string StringEntry6823()
		{
			return cache[6823] ?? DecodeString(6823, 141435, 15);
		}

		public static string StringEntry6824()
		{
			return cache[6824] ?? DecodeString(6824, 141450, 19);
		}

		public static string StringEntry6825()
		{
			return cache[6825] ?? DecodeString(6825, 141469, 20);
		}

		public static string StringEntry6826()
		{
			return cache[6826] ?? DecodeString(6826, 141489, 12);
		}

		public static string StringEntry6827()
		{
			// Slot 6827 uses length 7, running 141501 to 141508. That keeps slot 6828's start at
			// 141508.
			return cache[6827] ?? DecodeString(6827, 141501, 7);
		}

		public static string StringEntry6828()
		{
			return cache[6828] ?? DecodeString(6828, 141508, 13);
		}

		public static string StringEntry6829()
		{
			return cache[6829] ?? DecodeString(6829, 141521, 14);
		}

		public static string StringEntry6830()
		{
			return cache[6830] ?? DecodeString(6830, 141535, 16);
		}

		public static string StringEntry6831()
		{
			return cache[6831] ?? DecodeString(6831, 141551, 7);
		}

		public static string StringEntry6832()
		{
			return cache[6832] ?? DecodeString(6832, 141558, 7);
		}

		public static string StringEntry6833()
		{
			// After two length-7 slots (6831 and 6832), slot 6833 jumps to 83. 141565 + 83 =
			// 141648, and slot 6834 begins there.
			return cache[6833] ?? DecodeString(6833, 141565, 83);
		}

		public static string StringEntry6834()
		{
			return cache[6834] ?? DecodeString(6834, 141648, 8);
		}

		public static string StringEntry6835()
		{
			return cache[6835] ?? DecodeString(6835, 141656, 9);
		}

		public static string StringEntry6836()
		{
			// Slot 6836 covers only 4, from 141665 to 141669. Slot 6837 then takes 28, up to
			// 141697.
			return cache[6836] ?? DecodeString(6836, 141665, 4);
		}

		public static string StringEntry6837()
		{
			return cache[6837] ?? DecodeString(6837, 141669, 28);
		}

		public static string StringEntry6838()
		{
			return cache[6838] ?? DecodeString(6838, 141697, 6);
		}

		public static string StringEntry6839()
		{
			// Slot 6839 uses length 2: 141703 + 2 = 141705.
			return cache[6839] ?? DecodeString(6839, 141703, 2);
		}

		public static string StringEntry6840()
		{
			return cache[6840] ?? DecodeString(6840, 141705, 5);
		}

		public static string StringEntry6841()
		{
			return cache[6841] ?? DecodeString(6841, 141710, 5);
		}

		public static string StringEntry6842()
		{
			return cache[6842] ?? DecodeString(6842, 141715, 13);
		}

		public static string StringEntry6843()
		{
			return cache[6843] ?? DecodeString(6843, 141728, 6);
		}

		public static string StringEntry6844()
		{
			// Slot 6844's length of 62 moves the chain from 141734 to 141796.
			return cache[6844] ?? DecodeString(6844, 141734, 62);
		}

		public static string StringEntry6845()
		{
			return cache[6845] ?? DecodeString(6845, 141796, 10);
		}

		public static string StringEntry6846()
		{
			return cache[6846] ?? DecodeString(6846, 141806, 21);
		}

		public static string StringEntry6847()
		{
			return cache[6847] ?? DecodeString(6847, 141827, 6);
		}

		public static string StringEntry6848()
		{
			// Slot 6848 spans 141833 + 64 = 141897, the start for slot 6849.
			return cache[6848] ?? DecodeString(6848, 141833, 64);
		}

		public static string StringEntry6849()
		{
			return cache[6849] ?? DecodeString(6849, 141897, 18);
		}

		public static string StringEntry6850()
		{
			return cache[6850] ?? DecodeString(6850, 141915, 27);
		}

		public static string StringEntry6851()
		{
			return cache[6851] ?? DecodeString(6851, 141942, 6);
		}

		public static string StringEntry6852()
		{
			return cache[6852] ?? DecodeString(6852, 141948, 11);
		}

		public static string StringEntry6853()
		{
			return cache[6853] ?? DecodeString(6853, 141959, 20);
		}

		public static string StringEntry6854()
		{
			return cache[6854] ?? DecodeString(6854, 141979, 19);
		}

		public static string StringEntry6855()
		{
			return cache[6855] ?? DecodeString(6855, 141998, 21);
		}

		public static string StringEntry6856()
		{
			// Slots 6856, 6857 and 6858 take 49, 48 and 46. The starts run 142019, 142068 and
			// 142116, ending at 142162.
			return cache[6856] ?? DecodeString(6856, 142019, 49);
		}

		public static string StringEntry6857()
		{
			return cache[6857] ?? DecodeString(6857, 142068, 48);
		}

		public static string StringEntry6858()
		{
			return cache[6858] ?? DecodeString(6858, 142116, 46);
		}

		public static string StringEntry6859()
		{
			return cache[6859] ?? DecodeString(6859, 142162, 13);
		}

		public static string StringEntry6860()
		{
			return cache[6860] ?? DecodeString(6860, 142175, 4);
		}

		public static string StringEntry6861()
		{
			return cache[6861] ?? DecodeString(6861, 142179, 16);
		}

		public static string StringEntry6862()
		{
			return cache[6862] ?? DecodeString(6862, 142195, 10);
		}

		public static string StringEntry6863()
		{
			return cache[6863] ?? DecodeString(6863, 142205, 13);
		}

		public static string StringEntry6864()
		{
			return cache[6864] ?? DecodeString(6864, 142218, 7);
		}

		public static string StringEntry6865()
		{
			return cache[6865] ?? DecodeString(6865, 142225, 20);
		}

		public static string StringEntry6866()
		{
			return cache[6866] ?? DecodeString(6866, 142245, 10);
		}

		public static string StringEntry6867()
		{
			// Slot 6867 runs 142255 + 66 = 142321, where slot 6868 starts.
			return cache[6867] ?? DecodeString(6867, 142255, 66);
		}

		public static string StringEntry6868()
		{
			return cache[6868] ?? DecodeString(6868, 142321, 52);
		}

		public static string StringEntry6869()
		{
			return cache[6869] ?? DecodeString(6869, 142373, 44);
		}

		public static string StringEntry6870()
		{
			return cache[6870] ?? DecodeString(6870, 142417, 43);
		}

		public static string StringEntry6871()
		{
			return cache[6871] ?? DecodeString(6871, 142460, 41);
		}

		public static string StringEntry6872()
		{
			return cache[6872] ?? DecodeString(6872, 142501, 25);
		}

		public static string StringEntry6873()
		{
			return cache[6873] ?? DecodeString(6873, 142526, 51);
		}

		public static string StringEntry6874()
		{
			return cache[6874] ?? DecodeString(6874, 142577, 39);
		}

		public static string StringEntry6875()
		{
			// Slot 6875 covers 142616 to 142692 (length 76).
			return cache[6875] ?? DecodeString(6875, 142616, 76);
		}

		public static string StringEntry6876()
		{
			return cache[6876] ?? DecodeString(6876, 142692, 43);
		}

		public static string StringEntry6877()
		{
			return cache[6877] ?? DecodeString(6877, 142735, 5);
		}

		public static string StringEntry6878()
		{
			return cache[6878] ?? DecodeString(6878, 142740, 31);
		}

		public static string StringEntry6879()
		{
			return cache[6879] ?? DecodeString(6879, 142771, 46);
		}

		public static string StringEntry6880()
		{
			return cache[6880] ?? DecodeString(6880, 142817, 5);
		}

		public static string StringEntry6881()
		{
			return cache[6881] ?? DecodeString(6881, 142822, 15);
		}

		public static string StringEntry6882()
		{
			return cache[6882] ?? DecodeString(6882, 142837, 14);
		}

		public static string StringEntry6883()
		{
			// Slot 6883 spans 142851 + 16 = 142867.
			return cache[6883] ?? DecodeString(6883, 142851, 16);
		}

		public static string StringEntry6884()
		{
			return cache[6884] ?? DecodeString(6884, 142867, 7);
		}

		public static string StringEntry6885()
		{
			return cache[6885] ?? DecodeString(6885, 142874, 24);
		}

		public static string StringEntry6886()
		{
			return cache[6886] ?? DecodeString(6886, 142898, 5);
		}

		public static string StringEntry6887()
		{
			return cache[6887] ?? DecodeString(6887, 142903, 22);
		}

		public static string StringEntry6888()
		{
			return cache[6888] ?? DecodeString(6888, 142925, 45);
		}

		public static string StringEntry6889()
		{
			return cache[6889] ?? DecodeString(6889, 142970, 54);
		}

		public static string StringEntry6890()
		{
			return cache[6890] ?? DecodeString(6890, 143024, 14);
		}

		public static string StringEntry6891()
		{
			// Slot 6891 runs 143038 + 21 = 143059. Slot 6892 must pass that start.
			return cache[6891] ?? DecodeString(6891, 143038, 21);
		}

		public static string StringEntry6892()
		{
			return cache[6892] ?? DecodeString(6892, 143059, 50);
		}

		public static string StringEntry6893()
		{
			return cache[6893] ?? DecodeString(6893, 143109, 51);
		}

		public static string StringEntry6894()
		{
			return cache[6894] ?? DecodeString(6894, 143160, 60);
		}

		public static string StringEntry6895()
		{
			return cache[6895] ?? DecodeString(6895, 143220, 15);
		}

		public static string StringEntry6896()
		{
			return cache[6896] ?? DecodeString(6896, 143235, 7);
		}

		public static string StringEntry6897()
		{
			return cache[6897] ?? DecodeString(6897, 143242, 27);
		}

		public static string StringEntry6898()
		{
			return cache[6898] ?? DecodeString(6898, 143269, 13);
		}

		public static string StringEntry6899()
		{
			return cache[6899] ?? DecodeString(6899, 143282, 28);
		}

		public static string StringEntry6900()
		{
			return cache[6900] ?? DecodeString(6900, 143310, 33);
		}

		public static string StringEntry6901()
		{
			return cache[6901] ?? DecodeString(6901, 143343, 66);
		}

		public static string StringEntry6902()
		{
			// Slot 6902 uses length 82, from 143409 to 143491.
			return cache[6902] ?? DecodeString(6902, 143409, 82);
		}

		public static string StringEntry6903()
		{
			return cache[6903] ?? DecodeString(6903, 143491, 43);
		}

		public static string StringEntry6904()
		{
			return cache[6904] ?? DecodeString(6904, 143534, 56);
		}

		public static string StringEntry6905()
		{
			return cache[6905] ?? DecodeString(6905, 143590, 16);
		}

		public static string StringEntry6906()
		{
			return cache[6906] ?? DecodeString(6906, 143606, 16);
		}

		public static string StringEntry6907()
		{
			return cache[6907] ?? DecodeString(6907, 143622, 42);
		}

		public static string StringEntry6908()
		{
			return cache[6908] ?? DecodeString(6908, 143664, 40);
		}

		public static string StringEntry6909()
		{
			// Slot 6909 takes 3, from 143704 to 143707.
			return cache[6909] ?? DecodeString(6909, 143704, 3);
		}

		public static string StringEntry6910()
		{
			return cache[6910] ?? DecodeString(6910, 143707, 36);
		}

		public static string StringEntry6911()
		{
			return cache[6911] ?? DecodeString(6911, 143743, 39);
		}

		public static string StringEntry6912()
		{
			return cache[6912] ?? DecodeString(6912, 143782, 35);
		}

		public static string StringEntry6913()
		{
			return cache[6913] ?? DecodeString(6913, 143817, 33);
		}

		public static string StringEntry6914()
		{
			// Slot 6914 spans 143850 + 70 = 143920.
			return cache[6914] ?? DecodeString(6914, 143850, 70);
		}

		public static string StringEntry6915()
		{
			return cache[6915] ?? DecodeString(6915, 143920, 22);
		}

		public static string StringEntry6916()
		{
			return cache[6916] ?? DecodeString(6916, 143942, 38);
		}

		public static string StringEntry6917()
		{
			return cache[6917] ?? DecodeString(6917, 143980, 5);
		}

		public static string StringEntry6918()
		{
			return cache[6918] ?? DecodeString(6918, 143985, 12);
		}

		public static string StringEntry6919()
		{
			return cache[6919] ?? DecodeString(6919, 143997, 29);
		}

		public static string StringEntry6920()
		{
			return cache[6920] ?? DecodeString(6920, 144026, 13);
		}

		public static string StringEntry6921()
		{
			return cache[6921] ?? DecodeString(6921, 144039, 25);
		}

		public static string StringEntry6922()
		{
			// Length 95 is the largest in this file, also used by slots 7058 and 7100. 144064 + 95
			// = 144159 is slot 6923's start.
			return cache[6922] ?? DecodeString(6922, 144064, 95);
		}

		public static string StringEntry6923()
		{
			return cache[6923] ?? DecodeString(6923, 144159, 12);
		}

		public static string StringEntry6924()
		{
			return cache[6924] ?? DecodeString(6924, 144171, 27);
		}

		public static string StringEntry6925()
		{
			return cache[6925] ?? DecodeString(6925, 144198, 9);
		}

		public static string StringEntry6926()
		{
			return cache[6926] ?? DecodeString(6926, 144207, 12);
		}

		public static string StringEntry6927()
		{
			return cache[6927] ?? DecodeString(6927, 144219, 12);
		}

		public static string StringEntry6928()
		{
			return cache[6928] ?? DecodeString(6928, 144231, 29);
		}

		public static string StringEntry6929()
		{
			return cache[6929] ?? DecodeString(6929, 144260, 17);
		}

		public static string StringEntry6930()
		{
			return cache[6930] ?? DecodeString(6930, 144277, 11);
		}

		public static string StringEntry6931()
		{
			return cache[6931] ?? DecodeString(6931, 144288, 28);
		}

		public static string StringEntry6932()
		{
			// Slot 6932 runs 144316 + 17 = 144333.
			return cache[6932] ?? DecodeString(6932, 144316, 17);
		}

		public static string StringEntry6933()
		{
			return cache[6933] ?? DecodeString(6933, 144333, 40);
		}

		public static string StringEntry6934()
		{
			return cache[6934] ?? DecodeString(6934, 144373, 44);
		}

		public static string StringEntry6935()
		{
			return cache[6935] ?? DecodeString(6935, 144417, 8);
		}

		public static string StringEntry6936()
		{
			return cache[6936] ?? DecodeString(6936, 144425, 8);
		}

		public static string StringEntry6937()
		{
			return cache[6937] ?? DecodeString(6937, 144433, 9);
		}

		public static string StringEntry6938()
		{
			return cache[6938] ?? DecodeString(6938, 144442, 7);
		}

		public static string StringEntry6939()
		{
			return cache[6939] ?? DecodeString(6939, 144449, 9);
		}

		public static string StringEntry6940()
		{
			// Slot 6940 covers 144458 to 144502 (length 44).
			return cache[6940] ?? DecodeString(6940, 144458, 44);
		}

		public static string StringEntry6941()
		{
			return cache[6941] ?? DecodeString(6941, 144502, 39);
		}

		public static string StringEntry6942()
		{
			return cache[6942] ?? DecodeString(6942, 144541, 48);
		}

		public static string StringEntry6943()
		{
			return cache[6943] ?? DecodeString(6943, 144589, 55);
		}

		public static string StringEntry6944()
		{
			return cache[6944] ?? DecodeString(6944, 144644, 22);
		}

		public static string StringEntry6945()
		{
			return cache[6945] ?? DecodeString(6945, 144666, 43);
		}

		public static string StringEntry6946()
		{
			return cache[6946] ?? DecodeString(6946, 144709, 41);
		}

		public static string StringEntry6947()
		{
			return cache[6947] ?? DecodeString(6947, 144750, 36);
		}

		public static string StringEntry6948()
		{
			return cache[6948] ?? DecodeString(6948, 144786, 8);
		}

		public static string StringEntry6949()
		{
			return cache[6949] ?? DecodeString(6949, 144794, 37);
		}

		public static string StringEntry6950()
		{
			// Slot 6950 spans 144831 + 46 = 144877, the start for slot 6951.
			return cache[6950] ?? DecodeString(6950, 144831, 46);
		}

		public static string StringEntry6951()
		{
			return cache[6951] ?? DecodeString(6951, 144877, 7);
		}

		public static string StringEntry6952()
		{
			return cache[6952] ?? DecodeString(6952, 144884, 36);
		}

		public static string StringEntry6953()
		{
			return cache[6953] ?? DecodeString(6953, 144920, 36);
		}

		public static string StringEntry6954()
		{
			return cache[6954] ?? DecodeString(6954, 144956, 33);
		}

		public static string StringEntry6955()
		{
			return cache[6955] ?? DecodeString(6955, 144989, 34);
		}

		public static string StringEntry6956()
		{
			// Slot 6956 runs 145023 + 64 = 145087.
			return cache[6956] ?? DecodeString(6956, 145023, 64);
		}

		public static string StringEntry6957()
		{
			return cache[6957] ?? DecodeString(6957, 145087, 9);
		}

		public static string StringEntry6958()
		{
			return cache[6958] ?? DecodeString(6958, 145096, 27);
		}

		public static string StringEntry6959()
		{
			return cache[6959] ?? DecodeString(6959, 145123, 23);
		}

		public static string StringEntry6960()
		{
			// Slot 6960 covers 145146 to 145211 (length 65).
			return cache[6960] ?? DecodeString(6960, 145146, 65);
		}

		public static string StringEntry6961()
		{
			return cache[6961] ?? DecodeString(6961, 145211, 49);
		}

		public static string StringEntry6962()
		{
			return cache[6962] ?? DecodeString(6962, 145260, 38);
		}

		public static string StringEntry6963()
		{
			return cache[6963] ?? DecodeString(6963, 145298, 14);
		}

		public static string StringEntry6964()
		{
			return cache[6964] ?? DecodeString(6964, 145312, 42);
		}

		public static string StringEntry6965()
		{
			return cache[6965] ?? DecodeString(6965, 145354, 9);
		}

		public static string StringEntry6966()
		{
			return cache[6966] ?? DecodeString(6966, 145363, 13);
		}

		public static string StringEntry6967()
		{
			return cache[6967] ?? DecodeString(6967, 145376, 12);
		}

		public static string StringEntry6968()
		{
			return cache[6968] ?? DecodeString(6968, 145388, 12);
		}

		public static string StringEntry6969()
		{
			return cache[6969] ?? DecodeString(6969, 145400, 29);
		}

		public static string StringEntry6970()
		{
			return cache[6970] ?? DecodeString(6970, 145429, 5);
		}

		public static string StringEntry6971()
		{
			// Slots 6971 and 6972 each take 2. Together they span 145434 to 145438, and slot 6973
			// starts at 145438.
			return cache[6971] ?? DecodeString(6971, 145434, 2);
		}

		public static string StringEntry6972()
		{
			return cache[6972] ?? DecodeString(6972, 145436, 2);
		}

		public static string StringEntry6973()
		{
			return cache[6973] ?? DecodeString(6973, 145438, 10);
		}

		public static string StringEntry6974()
		{
			return cache[6974] ?? DecodeString(6974, 145448, 9);
		}

		public static string StringEntry6975()
		{
			return cache[6975] ?? DecodeString(6975, 145457, 10);
		}

		public static string StringEntry6976()
		{
			return cache[6976] ?? DecodeString(6976, 145467, 10);
		}

		public static string StringEntry6977()
		{
			return cache[6977] ?? DecodeString(6977, 145477, 6);
		}

		public static string StringEntry6978()
		{
			return cache[6978] ?? DecodeString(6978, 145483, 11);
		}

		public static string StringEntry6979()
		{
			return cache[6979] ?? DecodeString(6979, 145494, 11);
		}

		public static string StringEntry6980()
		{
			return cache[6980] ?? DecodeString(6980, 145505, 13);
		}

		public static string StringEntry6981()
		{
			// Slot 6981 runs 145518 + 48 = 145566.
			return cache[6981] ?? DecodeString(6981, 145518, 48);
		}

		public static string StringEntry6982()
		{
			return cache[6982] ?? DecodeString(6982, 145566, 8);
		}

		public static string StringEntry6983()
		{
			return cache[6983] ?? DecodeString(6983, 145574, 25);
		}

		public static string StringEntry6984()
		{
			return cache[6984] ?? DecodeString(6984, 145599, 31);
		}

		public static string StringEntry6985()
		{
			return cache[6985] ?? DecodeString(6985, 145630, 16);
		}

		public static string StringEntry6986()
		{
			// Slot 6986 spans 145646 + 84 = 145730, the start for slot 6987.
			return cache[6986] ?? DecodeString(6986, 145646, 84);
		}

		public static string StringEntry6987()
		{
			return cache[6987] ?? DecodeString(6987, 145730, 66);
		}

		public static string StringEntry6988()
		{
			return cache[6988] ?? DecodeString(6988, 145796, 32);
		}

		public static string StringEntry6989()
		{
			return cache[6989] ?? DecodeString(6989, 145828, 41);
		}

		public static string StringEntry6990()
		{
			return cache[6990] ?? DecodeString(6990, 145869, 40);
		}

		public static string StringEntry6991()
		{
			return cache[6991] ?? DecodeString(6991, 145909, 38);
		}

		public static string StringEntry6992()
		{
			return cache[6992] ?? DecodeString(6992, 145947, 58);
		}

		public static string StringEntry6993()
		{
			return cache[6993] ?? DecodeString(6993, 146005, 45);
		}

		public static string StringEntry6994()
		{
			return cache[6994] ?? DecodeString(6994, 146050, 35);
		}

		public static string StringEntry6995()
		{
			return cache[6995] ?? DecodeString(6995, 146085, 33);
		}

		public static string StringEntry6996()
		{
			// Slot 6996 takes 3, from 146118 to 146121.
			return cache[6996] ?? DecodeString(6996, 146118, 3);
		}

		public static string StringEntry6997()
		{
			return cache[6997] ?? DecodeString(6997, 146121, 31);
		}

		public static string StringEntry6998()
		{
			return cache[6998] ?? DecodeString(6998, 146152, 68);
		}

		public static string StringEntry6999()
		{
			return cache[6999] ?? DecodeString(6999, 146220, 23);
		}

		public static string StringEntry7000()
		{
			// Slot 7000 covers 146243 to 146275 (length 32). This midpoint start shows the chain
			// unbroken from 140193.
			return cache[7000] ?? DecodeString(7000, 146243, 32);
		}

		public static string StringEntry7001()
		{
			return cache[7001] ?? DecodeString(7001, 146275, 71);
		}

		public static string StringEntry7002()
		{
			return cache[7002] ?? DecodeString(7002, 146346, 45);
		}

		public static string StringEntry7003()
		{
			return cache[7003] ?? DecodeString(7003, 146391, 19);
		}

		public static string StringEntry7004()
		{
			return cache[7004] ?? DecodeString(7004, 146410, 25);
		}

		public static string StringEntry7005()
		{
			return cache[7005] ?? DecodeString(7005, 146435, 40);
		}

		public static string StringEntry7006()
		{
			return cache[7006] ?? DecodeString(7006, 146475, 48);
		}

		public static string StringEntry7007()
		{
			return cache[7007] ?? DecodeString(7007, 146523, 36);
		}

		public static string StringEntry7008()
		{
			return cache[7008] ?? DecodeString(7008, 146559, 64);
		}

		public static string StringEntry7009()
		{
			return cache[7009] ?? DecodeString(7009, 146623, 7);
		}

		public static string StringEntry7010()
		{
			return cache[7010] ?? DecodeString(7010, 146630, 13);
		}

		public static string StringEntry7011()
		{
			return cache[7011] ?? DecodeString(7011, 146643, 31);
		}

		public static string StringEntry7012()
		{
			return cache[7012] ?? DecodeString(7012, 146674, 11);
		}

		public static string StringEntry7013()
		{
			return cache[7013] ?? DecodeString(7013, 146685, 14);
		}

		public static string StringEntry7014()
		{
			return cache[7014] ?? DecodeString(7014, 146699, 7);
		}

		public static string StringEntry7015()
		{
			// Slot 7015 takes 3: 146706 + 3 = 146709.
			return cache[7015] ?? DecodeString(7015, 146706, 3);
		}

		public static string StringEntry7016()
		{
			return cache[7016] ?? DecodeString(7016, 146709, 32);
		}

		public static string StringEntry7017()
		{
			return cache[7017] ?? DecodeString(7017, 146741, 31);
		}

		public static string StringEntry7018()
		{
			return cache[7018] ?? DecodeString(7018, 146772, 21);
		}

		public static string StringEntry7019()
		{
			return cache[7019] ?? DecodeString(7019, 146793, 4);
		}

		public static string StringEntry7020()
		{
			return cache[7020] ?? DecodeString(7020, 146797, 44);
		}

		public static string StringEntry7021()
		{
			return cache[7021] ?? DecodeString(7021, 146841, 23);
		}

		public static string StringEntry7022()
		{
			return cache[7022] ?? DecodeString(7022, 146864, 32);
		}

		public static string StringEntry7023()
		{
			return cache[7023] ?? DecodeString(7023, 146896, 7);
		}

		public static string StringEntry7024()
		{
			return cache[7024] ?? DecodeString(7024, 146903, 7);
		}

		public static string StringEntry7025()
		{
			// Slots 7023 and 7024 each take 7 and slot 7025 takes 3. The starts step 146896,
			// 146903 and 146910, ending at 146913.
			return cache[7025] ?? DecodeString(7025, 146910, 3);
		}

		public static string StringEntry7026()
		{
			return cache[7026] ?? DecodeString(7026, 146913, 31);
		}

		public static string StringEntry7027()
		{
			return cache[7027] ?? DecodeString(7027, 146944, 4);
		}

		public static string StringEntry7028()
		{
			return cache[7028] ?? DecodeString(7028, 146948, 31);
		}

		public static string StringEntry7029()
		{
			// Lengths alternate here: slot 7026 takes 31, slot 7027 takes 4, slot 7028 takes 31
			// and slot 7029 takes 4. The boundaries run 146913, 146944, 146948 and 146979, ending
			// at 146983.
			return cache[7029] ?? DecodeString(7029, 146979, 4);
		}

		public static string StringEntry7030()
		{
			return cache[7030] ?? DecodeString(7030, 146983, 5);
		}

		public static string StringEntry7031()
		{
			return cache[7031] ?? DecodeString(7031, 146988, 11);
		}

		public static string StringEntry7032()
		{
			return cache[7032] ?? DecodeString(7032, 146999, 12);
		}

		public static string StringEntry7033()
		{
			return cache[7033] ?? DecodeString(7033, 147011, 39);
		}

		public static string StringEntry7034()
		{
			return cache[7034] ?? DecodeString(7034, 147050, 21);
		}

		public static string StringEntry7035()
		{
			return cache[7035] ?? DecodeString(7035, 147071, 31);
		}

		public static string StringEntry7036()
		{
			return cache[7036] ?? DecodeString(7036, 147102, 13);
		}

		public static string StringEntry7037()
		{
			return cache[7037] ?? DecodeString(7037, 147115, 15);
		}

		public static string StringEntry7038()
		{
			return cache[7038] ?? DecodeString(7038, 147130, 42);
		}

		public static string StringEntry7039()
		{
			return cache[7039] ?? DecodeString(7039, 147172, 68);
		}

		public static string StringEntry7040()
		{
			return cache[7040] ?? DecodeString(7040, 147240, 42);
		}

		public static string StringEntry7041()
		{
			return cache[7041] ?? DecodeString(7041, 147282, 61);
		}

		public static string StringEntry7042()
		{
			return cache[7042] ?? DecodeString(7042, 147343, 34);
		}

		public static string StringEntry7043()
		{
			return cache[7043] ?? DecodeString(7043, 147377, 36);
		}

		public static string StringEntry7044()
		{
			return cache[7044] ?? DecodeString(7044, 147413, 51);
		}

		public static string StringEntry7045()
		{
			// Slot 7045 takes 2, from 147464 to 147466. Slot 7047 also takes 2, starting at
			// 147512.
			return cache[7045] ?? DecodeString(7045, 147464, 2);
		}

		public static string StringEntry7046()
		{
			return cache[7046] ?? DecodeString(7046, 147466, 46);
		}

		public static string StringEntry7047()
		{
			return cache[7047] ?? DecodeString(7047, 147512, 2);
		}

		public static string StringEntry7048()
		{
			return cache[7048] ?? DecodeString(7048, 147514, 48);
		}

		public static string StringEntry7049()
		{
			// Slot 7049 spans 147562 + 78 = 147640.
			return cache[7049] ?? DecodeString(7049, 147562, 78);
		}

		public static string StringEntry7050()
		{
			return cache[7050] ?? DecodeString(7050, 147640, 4);
		}

		public static string StringEntry7051()
		{
			return cache[7051] ?? DecodeString(7051, 147644, 49);
		}

		public static string StringEntry7052()
		{
			return cache[7052] ?? DecodeString(7052, 147693, 58);
		}

		public static string StringEntry7053()
		{
			return cache[7053] ?? DecodeString(7053, 147751, 64);
		}

		public static string StringEntry7054()
		{
			return cache[7054] ?? DecodeString(7054, 147815, 59);
		}

		public static string StringEntry7055()
		{
			return cache[7055] ?? DecodeString(7055, 147874, 69);
		}

		public static string StringEntry7056()
		{
			return cache[7056] ?? DecodeString(7056, 147943, 35);
		}

		public static string StringEntry7057()
		{
			return cache[7057] ?? DecodeString(7057, 147978, 65);
		}

		public static string StringEntry7058()
		{
			// Slot 7058 uses length 95, from 148043 to 148138.
			return cache[7058] ?? DecodeString(7058, 148043, 95);
		}

		public static string StringEntry7059()
		{
			return cache[7059] ?? DecodeString(7059, 148138, 42);
		}

		public static string StringEntry7060()
		{
			return cache[7060] ?? DecodeString(7060, 148180, 11);
		}

		public static string StringEntry7061()
		{
			return cache[7061] ?? DecodeString(7061, 148191, 14);
		}

		public static string StringEntry7062()
		{
			return cache[7062] ?? DecodeString(7062, 148205, 46);
		}

		public static string StringEntry7063()
		{
			return cache[7063] ?? DecodeString(7063, 148251, 56);
		}

		public static string StringEntry7064()
		{
			return cache[7064] ?? DecodeString(7064, 148307, 65);
		}

		public static string StringEntry7065()
		{
			return cache[7065] ?? DecodeString(7065, 148372, 71);
		}

		public static string StringEntry7066()
		{
			// Slot 7066 runs 148443 + 91 = 148534. Slot 7069 also uses 91, from 148691 to 148782.
			return cache[7066] ?? DecodeString(7066, 148443, 91);
		}

		public static string StringEntry7067()
		{
			return cache[7067] ?? DecodeString(7067, 148534, 69);
		}

		public static string StringEntry7068()
		{
			return cache[7068] ?? DecodeString(7068, 148603, 88);
		}

		public static string StringEntry7069()
		{
			return cache[7069] ?? DecodeString(7069, 148691, 91);
		}

		public static string StringEntry7070()
		{
			return cache[7070] ?? DecodeString(7070, 148782, 67);
		}

		public static string StringEntry7071()
		{
			return cache[7071] ?? DecodeString(7071, 148849, 73);
		}

		public static string StringEntry7072()
		{
			return cache[7072] ?? DecodeString(7072, 148922, 49);
		}

		public static string StringEntry7073()
		{
			return cache[7073] ?? DecodeString(7073, 148971, 58);
		}

		public static string StringEntry7074()
		{
			return cache[7074] ?? DecodeString(7074, 149029, 64);
		}

		public static string StringEntry7075()
		{
			// Slot 7075 covers 149093 to 149177 (length 84).
			return cache[7075] ?? DecodeString(7075, 149093, 84);
		}

		public static string StringEntry7076()
		{
			return cache[7076] ?? DecodeString(7076, 149177, 66);
		}

		public static string StringEntry7077()
		{
			return cache[7077] ?? DecodeString(7077, 149243, 50);
		}

		public static string StringEntry7078()
		{
			return cache[7078] ?? DecodeString(7078, 149293, 45);
		}

		public static string StringEntry7079()
		{
			return cache[7079] ?? DecodeString(7079, 149338, 54);
		}

		public static string StringEntry7080()
		{
			return cache[7080] ?? DecodeString(7080, 149392, 60);
		}

		public static string StringEntry7081()
		{
			return cache[7081] ?? DecodeString(7081, 149452, 80);
		}

		public static string StringEntry7082()
		{
			return cache[7082] ?? DecodeString(7082, 149532, 65);
		}

		public static string StringEntry7083()
		{
			return cache[7083] ?? DecodeString(7083, 149597, 70);
		}

		public static string StringEntry7084()
		{
			// Slot 7084 takes 3: 149667 + 3 = 149670.
			return cache[7084] ?? DecodeString(7084, 149667, 3);
		}

		public static string StringEntry7085()
		{
			return cache[7085] ?? DecodeString(7085, 149670, 53);
		}

		public static string StringEntry7086()
		{
			return cache[7086] ?? DecodeString(7086, 149723, 69);
		}

		public static string StringEntry7087()
		{
			return cache[7087] ?? DecodeString(7087, 149792, 8);
		}

		public static string StringEntry7088()
		{
			return cache[7088] ?? DecodeString(7088, 149800, 63);
		}

		public static string StringEntry7089()
		{
			return cache[7089] ?? DecodeString(7089, 149863, 36);
		}

		public static string StringEntry7090()
		{
			return cache[7090] ?? DecodeString(7090, 149899, 21);
		}

		public static string StringEntry7091()
		{
			return cache[7091] ?? DecodeString(7091, 149920, 30);
		}

		public static string StringEntry7092()
		{
			return cache[7092] ?? DecodeString(7092, 149950, 14);
		}

		public static string StringEntry7093()
		{
			return cache[7093] ?? DecodeString(7093, 149964, 6);
		}

		public static string StringEntry7094()
		{
			return cache[7094] ?? DecodeString(7094, 149970, 58);
		}

		public static string StringEntry7095()
		{
			return cache[7095] ?? DecodeString(7095, 150028, 53);
		}

		public static string StringEntry7096()
		{
			return cache[7096] ?? DecodeString(7096, 150081, 26);
		}

		public static string StringEntry7097()
		{
			return cache[7097] ?? DecodeString(7097, 150107, 50);
		}

		public static string StringEntry7098()
		{
			// Slot 7098 spans 150157 + 90 = 150247.
			return cache[7098] ?? DecodeString(7098, 150157, 90);
		}

		public static string StringEntry7099()
		{
			return cache[7099] ?? DecodeString(7099, 150247, 9);
		}

		public static string StringEntry7100()
		{
			// Slot 7100 uses length 95, from 150256 to 150351.
			return cache[7100] ?? DecodeString(7100, 150256, 95);
		}

		public static string StringEntry7101()
		{
			// Slot 7101 starts exactly where slot 7100 ended and adds 94: 150351 + 94 = 150445.
			return cache[7101] ?? DecodeString(7101, 150351, 94);
		}

		public static string StringEntry7102()
		{
			return cache[7102] ?? DecodeString(7102, 150445, 7);
		}

		public static string StringEntry7103()
		{
			return cache[7103] ?? DecodeString(7103, 150452, 53);
		}

		public static string StringEntry7104()
		{
			return cache[7104] ?? DecodeString(7104, 150505, 71);
		}

		public static string StringEntry7105()
		{
			return cache[7105] ?? DecodeString(7105, 150576, 70);
		}

		public static string StringEntry7106()
		{
			return cache[7106] ?? DecodeString(7106, 150646, 59);
		}

		public static string StringEntry7107()
		{
			return cache[7107] ?? DecodeString(7107, 150705, 57);
		}

		public static string StringEntry7108()
		{
			return cache[7108] ?? DecodeString(7108, 150762, 67);
		}

		public static string StringEntry7109()
		{
			return cache[7109] ?? DecodeString(7109, 150829, 25);
		}

		public static string StringEntry7110()
		{
			return cache[7110] ?? DecodeString(7110, 150854, 84);
		}

		public static string StringEntry7111()
		{
			// Slot 7111 takes 4, from 150938 to 150942.
			return cache[7111] ?? DecodeString(7111, 150938, 4);
		}

		public static string StringEntry7112()
		{
			return cache[7112] ?? DecodeString(7112, 150942, 18);
		}

		public static string StringEntry7113()
		{
			return cache[7113] ?? DecodeString(7113, 150960, 11);
		}

		public static string StringEntry7114()
		{
			return cache[7114] ?? DecodeString(7114, 150971, 51);
		}

		public static string StringEntry7115()
		{
			return cache[7115] ?? DecodeString(7115, 151022, 65);
		}

		public static string StringEntry7116()
		{
			return cache[7116] ?? DecodeString(7116, 151087, 3);
		}

		public static string StringEntry7117()
		{
			return cache[7117] ?? DecodeString(7117, 151090, 8);
		}

		public static string StringEntry7118()
		{
			return cache[7118] ?? DecodeString(7118, 151098, 6);
		}

		public static string StringEntry7119()
		{
			// Slot 7119 runs 151104 + 61 = 151165.
			return cache[7119] ?? DecodeString(7119, 151104, 61);
		}

		public static string StringEntry7120()
		{
			return cache[7120] ?? DecodeString(7120, 151165, 47);
		}

		public static string StringEntry7121()
		{
			return cache[7121] ?? DecodeString(7121, 151212, 57);
		}

		public static string StringEntry7122()
		{
			return cache[7122] ?? DecodeString(7122, 151269, 34);
		}

		public static string StringEntry7123()
		{
			return cache[7123] ?? DecodeString(7123, 151303, 25);
		}

		public static string StringEntry7124()
		{
			return cache[7124] ?? DecodeString(7124, 151328, 25);
		}

		public static string StringEntry7125()
		{
			// Slots 7123 and 7124 each took 25, reaching 151353. Slot 7125 then adds 63, ending at
			// 151416.
			return cache[7125] ?? DecodeString(7125, 151353, 63);
		}

		public static string StringEntry7126()
		{
			return cache[7126] ?? DecodeString(7126, 151416, 30);
		}

		public static string StringEntry7127()
		{
			return cache[7127] ?? DecodeString(7127, 151446, 41);
		}

		public static string StringEntry7128()
		{
			return cache[7128] ?? DecodeString(7128, 151487, 15);
		}

		public static string StringEntry7129()
		{
			return cache[7129] ?? DecodeString(7129, 151502, 45);
		}

		public static string StringEntry7130()
		{
			return cache[7130] ?? DecodeString(7130, 151547, 48);
		}

		public static string StringEntry7131()
		{
			return cache[7131] ?? DecodeString(7131, 151595, 9);
		}

		public static string StringEntry7132()
		{
			return cache[7132] ?? DecodeString(7132, 151604, 7);
		}

		public static string StringEntry7133()
		{
			// Slot 7133 covers 151611 to 151621 (length 10).
			return cache[7133] ?? DecodeString(7133, 151611, 10);
		}

		public static string StringEntry7134()
		{
			return cache[7134] ?? DecodeString(7134, 151621, 13);
		}

		public static string StringEntry7135()
		{
			return cache[7135] ?? DecodeString(7135, 151634, 13);
		}

		public static string StringEntry7136()
		{
			return cache[7136] ?? DecodeString(7136, 151647, 16);
		}

		public static string StringEntry7137()
		{
			return cache[7137] ?? DecodeString(7137, 151663, 10);
		}

		public static string StringEntry7138()
		{
			return cache[7138] ?? DecodeString(7138, 151673, 19);
		}

		public static string StringEntry7139()
		{
			return cache[7139] ?? DecodeString(7139, 151692, 15);
		}

		public static string StringEntry7140()
		{
			return cache[7140] ?? DecodeString(7140, 151707, 21);
		}

		public static string StringEntry7141()
		{
			return cache[7141] ?? DecodeString(7141, 151728, 12);
		}

		public static string StringEntry7142()
		{
			// Slots 7141, 7142 and 7143 each take 12. The starts step 151728, 151740 and 151752,
			// ending at 151764.
			return cache[7142] ?? DecodeString(7142, 151740, 12);
		}

		public static string StringEntry7143()
		{
			return cache[7143] ?? DecodeString(7143, 151752, 12);
		}

		public static string StringEntry7144()
		{
			return cache[7144] ?? DecodeString(7144, 151764, 27);
		}

		public static string StringEntry7145()
		{
			return cache[7145] ?? DecodeString(7145, 151791, 12);
		}

		public static string StringEntry7146()
		{
			return cache[7146] ?? DecodeString(7146, 151803, 10);
		}

		public static string StringEntry7147()
		{
			return cache[7147] ?? DecodeString(7147, 151813, 12);
		}

		public static string StringEntry7148()
		{
			// Slot 7148 spans 151825 + 12 = 151837, which is the start passed by slot 7149.
			return cache[7148] ?? DecodeString(7148, 151825, 12);
		}

		public static string StringEntry7149()
		{
			// The last slot ends the chain at 151837 + 6 = 151843. Across all 410 slots the ranges
			// add up to 151843 − 140193 = 11650.
			return cache[7149] ?? DecodeString(7149, 151837, 6);
		}
	}
}
