/*
 * Loads and saves code-generation settings for each DSN. CodeGenConfig reads an XML file named
 * after the DSN in its constructor and keeps the values in a CodeGenConfigHolder. It exposes them
 * through getters, lets SetValues replace them in memory and writes them back with SaveConfig.
 */
using System;
using System.IO;
using Resources2;

namespace WinSQL.CodeGen
{
	/// <summary>
	/// Field initializers give the prefix, suffix, header and company fields their defaults, so
	/// every newly built holder, including the fallback ones, already carries them.
	/// </summary>
	[Serializable]
	public class CodeGenConfigHolder
	{
        [System.Xml.Serialization.XmlElement]
		public string OutputDir;
        [System.Xml.Serialization.XmlElement]
		public int TemplatePk;
        [System.Xml.Serialization.XmlElement]
		public string PkgName;
        [System.Xml.Serialization.XmlElement]
		public string ExPrefix = LazyStringTable.awb();
        [System.Xml.Serialization.XmlElement]
		public string VoPrefix = LazyStringTable.awC();
        [System.Xml.Serialization.XmlElement]
		public string CollectionSuffix = LazyStringTable.awc();
        [System.Xml.Serialization.XmlElement]
		public string DaoPrefix = LazyStringTable.awD();
        [System.Xml.Serialization.XmlElement]
		public string HeaderComments = LazyStringTable.awd();
        [System.Xml.Serialization.XmlElement]
        public string CompanyName = LazyStringTable.awE();
	}

	public class CodeGenConfig
	{
		private readonly string _dsnName;
		private CodeGenConfigHolder _holder = new CodeGenConfigHolder();

		public CodeGenConfig(string dsnName)
		{
			_dsnName = dsnName;
			ReadConfig();
		}

		public string GetCollectionPrefix()
		{
			return _holder.CollectionSuffix;
		}

		public string GetDaoPrefix()
		{
			return _holder.DaoPrefix;
		}

		public string GetExPrefix()
		{
			return _holder.ExPrefix;
		}

		private string GetFile()
		{
			// The DSN name plus a fixed suffix, under the FileHelper.C directory, gives each DSN
			// its own file.
			var path = Path.Combine(App.Core.FileHelper.C(), _dsnName + LazyStringTable.awe());
			return path;
		}

		public string GetOutputDir()
		{
			return _holder.OutputDir;
		}

		public string GetPkgName()
		{
			return _holder.PkgName;
		}

		public int GetTemplatePk()
		{
			return _holder.TemplatePk;
		}

		public string GetVoPrefix()
		{
			return _holder.VoPrefix;
		}

		private void ReadConfig()
		{
			var file = GetFile();
			// With no file yet, the initializer defaults stay and the code fills in the package
			// name, an output folder under the same base directory and template key 0.
			if (!File.Exists(file))
			{
				_holder.PkgName = LazyStringTable.E();
				_holder.OutputDir = Path.Combine(App.Core.FileHelper.C(), LazyStringTable.awF());
				_holder.TemplatePk = 0;
			}
			else
			{
				_holder = (CodeGenConfigHolder)App.Core.FileHelper.A(file, _holder.GetType(), out string xmlParseErrMsg);

				// A failed parse yields null. The error is then logged with the path and the
				// parser message, and the settings fall back to the same defaults as a missing
				// file.
				if(_holder == null)
				{
					App.Core.Logger.A(App.Core.Logger.LogLevel.Error2, LazyStringTable.Pw() + file + LazyStringTable.SV() + xmlParseErrMsg);
					_holder = new CodeGenConfigHolder
					{
						PkgName = LazyStringTable.E(),
						OutputDir = Path.Combine(App.Core.FileHelper.C(), LazyStringTable.awF()),
						TemplatePk = 0,
					};
				}
			}
		}

		public void SaveConfig()
		{
			var file = GetFile();
			App.Core.FileHelper.a(_holder, file);
		}

		/// <summary>
		/// Only the in-memory holder changes; nothing reaches disk until SaveConfig is called.
		/// </summary>
		public void SetValues(string pkgName, string outputDir,  int templatePk, string daoPrefix,
			string exPrefix, string voPrefix, string collectionSuffix, string companyName, string headerComments)
		{
			_holder.PkgName = pkgName;
			_holder.OutputDir = outputDir;
			_holder.TemplatePk = templatePk;
			_holder.DaoPrefix = daoPrefix;
			_holder.ExPrefix = exPrefix;
			_holder.VoPrefix = voPrefix;
			_holder.CollectionSuffix =  collectionSuffix;
			_holder.CompanyName = companyName;
			_holder.HeaderComments = headerComments;
		}

		public string GetCompanyName() => _holder.CompanyName;
		public string GetHeaderComments() => _holder.HeaderComments;
	}
}
