/*
 * Holds the settings for one generation run and works out where its output goes. The constructor
 * stores the segments, variables and table, and the caller fills in the public properties
 * afterwards. ResolveOutputDirectory reads Verbose, Culture and Version, so set those before
 * calling it. In Verbose mode its first call caches the package directory it derives. Pending
 * items collect through AddPendingItem into a list that GetPendingItems hands out directly.
 */
using System.Collections.Generic;
using System.IO;
using App.Core;
using Resources2;
using App.Connections;

namespace App.History {
	/// <summary>
	/// Parameters for performing product generation.
	/// </summary>
	internal class BuildContext {
		private readonly string sourceName;
		private readonly string[] segments;
		private string packageDirectory;
		private readonly List<string> pendingItems;
		private readonly TableInfo table;
		private readonly IDictionary<string, string> variables;

		internal BuildContext(string[] segments, IDictionary<string, string> variables, TableInfo table, string sourceName) {
			this.pendingItems   = new List<string>(10);
			this.segments       = segments;
			this.variables      = variables;
			this.table          = table;
			this.sourceName     = sourceName;
		}

		public bool Verbose { get; set; }

		public string ProjectName { get; set; }

		public string OutputName { get; set; }

		public string Extension { get; set; }

		public string Culture { get; set; }

		public string Version { get; set; }

		public string Author { get; set; }

		public int Priority { get; set; }

		public string Title { get; set; }

		public string Description { get; set; }

		public bool Compress { get; set; }

		public bool Overwrite { get; set; }

		internal void AddPendingItem(string h) {
			pendingItems.Add(h);
		}

		private string EnsureDirectory(string h) {
            if (!Directory.Exists(h)) {
				Directory.CreateDirectory(h);
				// The directory is checked again after creation, and a failure is only logged, so
				// the path is returned either way.
				if (!Directory.Exists(h)) {
					Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetDirectoryNotCreatedMessage() + h);
				}
            }

            return h;
		}

		internal string ResolveOutputDirectory() {
			if (!this.Verbose) {
				// Without Verbose the output goes straight into Culture, which is created if
				// missing.
				return this.EnsureDirectory(this.Culture);
			}
			// After the first Verbose call the cached directory is reused, so later changes to
			// Version have no effect and creation is not tried again.
			if (packageDirectory != null) {
				return Path.Combine(this.Culture, packageDirectory);
			}

			if (!string.IsNullOrEmpty(this.Version)) {
				// Dots become path separators, for example Version 1.2.3 gives 1/2/3 under Culture
				// where the separator is '/'.
				packageDirectory = this.Version.Replace('.', Path.DirectorySeparatorChar);
				string combine = Path.Combine(this.Culture, packageDirectory);
				if (!Directory.Exists(combine)) {
					var dir = Directory.CreateDirectory(combine);
					if (!dir.Exists) {
						Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetDirectoryNotCreatedMessage() + combine);
					}
				}
			} else {
				packageDirectory = LazyStringTable.GetDefaultPackageDirectory();
			}

			return Path.Combine(this.Culture, packageDirectory);
		}

		internal string GetSegment(int h) {
			return segments[h];
		}

		internal List<string> GetPendingItems() {
			return pendingItems;
		}

		internal TableInfo GetReporter() {
			return table;
		}

		internal string LookupVariable(string h) {
			if (variables.TryGetValue(h, out var value))
				return value;

			// A missing name gives fallback text instead of an exception.
			return LazyStringTable.GetUnknownVariableText();
		}
	}
}
