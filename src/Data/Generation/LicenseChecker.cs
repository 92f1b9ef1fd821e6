using System;
using System.Collections.Generic;
using System.IO;
using App.DataBagWizard;
using App.Core;
using Controls;
using System.Windows.Forms;

namespace Data.Generation {
	/// <summary>
	/// Puts a limit on the amount of time a user can use WinSQL.
	/// </summary>
	
	class LicenseChecker {
		private readonly List<ProductVersion> versions;
		private const string DefaultVersion = "21.0";
		
		internal LicenseChecker() {
			versions = new List<ProductVersion> {
				new ProductVersion(26, "21.0"),
				new ProductVersion(25, "20.0"),
				new ProductVersion(24, "19.0"),
				new ProductVersion(23, "18.0"),
				new ProductVersion(22, "17.0"),
				new ProductVersion(21, "16.0"),
				new ProductVersion(20, "15.0"),
				new ProductVersion(19, "14.0"),
				new ProductVersion(18, "13.0"),
				new ProductVersion(17, "12.0"),
				new ProductVersion(16, "11.0"),
				new ProductVersion(15, "10.0"),
				new ProductVersion(14, "9.0"),
				new ProductVersion(13, "8.0"),
				new ProductVersion(12, "7.0"),
				new ProductVersion(11, "6.0"),
				new ProductVersion(10, "5.0"),
				new ProductVersion(9, "4.0"),
				new ProductVersion(8, "3.0"),
				new ProductVersion(7, "2.0"),
				new ProductVersion(6, "1.9"),
				new ProductVersion(5, "1.8"),
				new ProductVersion(4, "1.7"),
				new ProductVersion(3, "1.6"),
				new ProductVersion(2, "1.5"),
				new ProductVersion(1, "1.3"),
			};
		}

		private string Transpose(string text) {
			var pairs = new[,] { { '1', 'Z' }, { '2', 'Y' }, { '3', 'X' }, { '4', 'W' }, { '5', 'V' }, { '6', 'U' }, { '7', 'T' }, { '8', 'S' }, { '9', 'R' }, { '0', 'Q' }, { 'A', 'P' }, { 'B', 'O' }, { 'C', 'N' }, { 'D', 'M' }, { 'E', 'L' }, { 'F', 'K' }, { 'G', 'J' }, { 'H', 'I' } };
			char[] chars = text.ToUpper().ToCharArray();

			// Swaps each character with its partner in the pair table; characters not in the table
			// stay as they are.
			for (int index = 0; index < text.Length; index++) {
				for (int pair = 0; pair < 18; pair++) {
					if (chars[index] == pairs[pair, 0]) {
						chars[index] = pairs[pair, 1];
						break;
					}

					if (chars[index] == pairs[pair, 1]) {
						chars[index] = pairs[pair, 0];
						break;
					}
				}
			}

			return new string(chars);
		}

		private int Checksum(string text) {
			char[] chars = text.ToCharArray();
			int sum = 0;

			for (int index = 0; index < text.Length; index++) {
				// Characters at or above 128 count as negative, with 256 subtracted.
				sum += chars[index] < 128 ? chars[index] : chars[index] - 256;
			}

			return sum;
		}

		internal bool CheckTrial(System.Windows.Forms.Control owner, out int daysLeft, App.History.ConnectionInfo info) {
			bool licensed = VerifyKey(info.UserName, info.ServerAddress);

			const string valueName = "WXRx23TVd88Fk";
			daysLeft = 0;
			string message = FileHelper.Localize("Failed to record authentication data. Access denied.");
			const string keyPath = @"SOFTWARE\TorreRa World Source\WinSQL";

			try {
				Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
				if (key == null) {
					key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyPath, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
					if (key == null) {
						Logger.Log(Logger.LogLevel.Error2, message);
						return false;
					}
				}

				var stored = key.GetValue(valueName) as byte[];

				// On first run the current day number is saved as ASCII digits and the check
				// passes, whatever the license state.
				if (stored == null) {
					double today = FileHelper.GetDayNumber(DateTime.Now);
					string dayText = ((int)today).ToString() ?? "";
				
					stored = new byte[dayText.Length];

					for (int index = 0; index < dayText.Length; index++) {
						stored[index] = (byte)dayText[index];
					}

					key.SetValue(valueName, stored, Microsoft.Win32.RegistryValueKind.Binary);
				
					if (licensed) {
						var edition = GetKeyType(info.ServerAddress);
						if (edition == LicenseEdition.Professional || edition == LicenseEdition.ProfessionalSite) {
							Logger.LicenseState = CheckState2.ProfessionalLicensed;
							daysLeft = 0;
						}

						if (edition == LicenseEdition.Standard || edition == LicenseEdition.StandardSite) {
							Logger.LicenseState = CheckState2.StandardLicensed;
						}
					}

					return true;
				}
				var builder = new System.Text.StringBuilder();

				foreach (byte value in stored) {
					builder.Append((char)value);
				}

				int firstDay;

				// A stored value that cannot be parsed falls back to a fixed day number.
				if (!int.TryParse(builder.ToString(), out firstDay)) {
					firstDay = 25000;
				}

				// Days are counted from the first recorded day in either direction, so a clock set
				// before that day also uses up trial days.
				daysLeft = 30 - Math.Abs(firstDay - (int)FileHelper.GetDayNumber(DateTime.Now));
				
				if (licensed) {
					var edition = GetKeyType(info.ServerAddress);
					if (edition == LicenseEdition.Professional || edition == LicenseEdition.ProfessionalSite) {
						Logger.LicenseState = CheckState2.ProfessionalLicensed;
						daysLeft = 0;
						return true;
					}
					
					if (edition == LicenseEdition.Standard || edition == LicenseEdition.StandardSite) {
						Logger.LicenseState = CheckState2.StandardLicensed;
						return true;
					}
					
					// A valid key of any other edition still passes, and only the license state
					// shows the trial status.
					Logger.LicenseState = daysLeft <= 0 ? CheckState2.TrialExpired : CheckState2.TrialActive;
					
					return true;
				}
				// Without a license, the result depends only on the days left in the trial.
				return daysLeft > 0;
			}catch(System.Security.SecurityException ex) {
				Logger.Log(owner, message);
				Logger.Log(Logger.LogLevel.Error2, ex.Message);
				return false;
			} catch (Exception ex) {
				Logger.Log(Logger.LogLevel.Error2, ex.Message);
				return false;
			}
		}

		internal bool IsValidKey(string key) {
			// Layout: 7-digit start day, the "6i" marker, 4-digit length, 7-digit end day. A parse
			// failure counts as invalid.
			if(string.IsNullOrEmpty(key) || key.Length != 20) return false;
			
			string startText = key.Substring(0, 7);
			string marker = key.Substring(7, 2);
			string lengthText = key.Substring(9, 4);
			string endText = key.Substring(13, 7);

			if(marker != "6i") return false;
			
			try {
				int start = int.Parse(startText);
				int length = int.Parse(lengthText);
				int end = int.Parse(endText);

				if(length > 60) return false;
				
				// For example, start 0045000 plus length 0030 must give end 0045030, and the key
				// is accepted only while today is on or after the start day and before the end
				// day.
				if(start + length != end) return false;
				
				if(start > FileHelper.GetDayNumber(DateTime.Now)) {
					return false;
				}

				if(end > FileHelper.GetDayNumber(DateTime.Now)) {
					return true;
				}
			}catch{}
			
			return false;
		}

		private string GenerateTimedKey(LicenseKey license, int days = 30) {
			double today = FileHelper.GetDayNumber(DateTime.Now);
			int start = (int)today;
			// Moves the start back by quantity and extends the length by the same amount, so the
			// end day is today plus days, and the key still fits the rule start + length == end.
			start = start - license.quantity;
			int end = start + days + license.quantity;

			return FileHelper.PadLeft(start.ToString() ?? "", 7, '0') + "6i" + FileHelper.PadLeft((days + license.quantity).ToString() ?? "", 4, '0') + FileHelper.PadLeft(end.ToString() ?? "", 7, '0');
		}

		internal bool VerifyKey(string name, string key) {
			if (IsValidKey(key)) return true;

			LicenseEdition edition = GetKeyType(key);

			if(edition == LicenseEdition.Invalid) return false;

			// The last three characters hold the quantity, written with zero padding in
			// ComputeKey.
			string quantityText = key.Substring(17);

			int quantity;
			if (!int.TryParse(quantityText, out quantity)) return false;

			var license = new LicenseKey(name, quantity, edition);

			// The key is checked by building it again from the name and quantity and comparing it
			// exactly.
			return GenerateKey(license, "21.0").Equals(key, StringComparison.Ordinal);
		}

		internal LicenseEdition GetKeyType(string key) {
			if(string.IsNullOrEmpty(key) || key.Length != 20) {
				return LicenseEdition.Invalid;
			}

			// Position 8 is where ComputeKey puts the edition id, after the 8-character first
			// part.
			char type = key[8];
			
			if(type == '1') return LicenseEdition.Classic;
			if(type == '4') return LicenseEdition.Professional;
			if(type == '8') return LicenseEdition.ProfessionalSite;
			if(type == '6') return LicenseEdition.Standard;
			if(type == '7') return LicenseEdition.StandardSite;
			
			return LicenseEdition.Invalid;
		}

		internal string GenerateKey(LicenseKey license, string version = DefaultVersion) {
			
			if (license.edition == LicenseEdition.Classic) {
				// Classic keys are always built with the "1.7" entry, whatever version is asked
				// for.
				version = "1.7";
			}
			
			if (license.edition == LicenseEdition.Timed) {
				return GenerateTimedKey(license, 30);
			}
			
			foreach (ProductVersion candidate in versions) {
				if (candidate.Label.Equals(version, StringComparison.OrdinalIgnoreCase)) {
					return ComputeKey(license, candidate.Code);
				}
			}
			
			// An unknown version label returns this message text instead of a key, and that text
			// never equals a valid key.
			return "Function triggered with invalid inputs";
		}

		private string ComputeKey(LicenseKey license, int versionCode) {
			int quantity = license.quantity;

			string keyString = license.GetKeyString();

			int first = Checksum(keyString);

			int second = Checksum(Transpose(keyString));

			first *= versionCode * quantity;
			second *= versionCode * quantity;
			var position = 3;
			
			// Keeps multiplying by key-string characters until the value leaves the range
			// 1..29999998; overflow to a negative value or zero also ends the loop.
			while (first < 29999999 && first > 0) {
				// Position wraps to 0 before the last five characters, so the zero-padded quantity
				// and the final name characters are never used here.
				if (position >= keyString.Length - 5) {
					position = 0;
				}

				char[] chars = keyString.ToCharArray();

				first *= chars[position] < 128 ? chars[position] : chars[position] - 256;

				position++;
			}
			if (first < 0) first *= -1;
			string firstText = FileHelper.PadLeft(first.ToString() ?? "", 8, '0');
			string secondText = FileHelper.PadLeft(second.ToString() ?? "", 8, '0');
			
			// Values longer than 8 digits keep only their leading 8, so each part is always
			// exactly 8 characters.
			if(firstText.Length > 8) firstText = firstText.Substring(0, 8);
			if (secondText.Length > 8) secondText = secondText.Substring(0, 8);

			// Result is 8 + 1 + 8 + 3 = 20 characters when quantity has at most 3 digits, which
			// matches the length checked by GetKeyType.
			string result = firstText + license.GetEditionId().ToString() + secondText + FileHelper.PadLeft(license.quantity.ToString() ?? "", 3, '0');

			return result;
		}
	}

	class LicenseKey {
		internal string productName;
		internal int quantity;
		internal LicenseEdition edition;
		
		internal LicenseKey(string name, int count, LicenseEdition licenseEdition) {
			productName = name?.Trim() ?? "";
			quantity = count;
			edition = licenseEdition;
		}

		internal string GetDisplayName() {
			if (edition == LicenseEdition.Standard) {
				return "zuU_dU12za" + productName;
			}

			if (edition == LicenseEdition.StandardSite) {
				return "ewQ_sh12al" + productName;
			}

			if (edition == LicenseEdition.Professional) {
				return "sYa_ni2km1" + productName;
			}

			if (edition == LicenseEdition.ProfessionalSite) {
				return "njJ_bo10fo" + productName;
			}

			return "dissalified" + productName;
		}

		internal string GetKeyString() {
			return GetDisplayName() + FileHelper.PadLeft(quantity.ToString()??"", 3, '0');
		}

		internal int GetEditionId() {
			if (edition == LicenseEdition.Professional) {
				return 4;
			}

			if (edition == LicenseEdition.ProfessionalSite) {
				return 8;
			}

			if (edition == LicenseEdition.Standard) {
				return 6;
			}

			if (edition == LicenseEdition.StandardSite) {
				return 7;
			}

			return 1;
		}
	}
}
