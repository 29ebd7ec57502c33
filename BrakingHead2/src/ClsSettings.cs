/*
 * Saves a gPuzzle's board size, colours and flags, plus several ClsSetting values, to an XML file
 * next to the executable, and loads them back. SaveSettings builds the whole document and writes
 * it to disk. LoadSettings reads the file into the shared _xdoc, and GetSetting queries that
 * cached document, so GetSetting only works after a load or save has set it. If loading fails at
 * any point, defaults are used, and both paths end by copying the size and grid flag into
 * ClsSetting.
 */
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System;
using solnetec;

namespace BrakingHead2
{
	static class ClsSettings
	{
		private const string SettingFileName = "settings.xml";
		private static XDocument _xdoc;

		public static string Path
		{
			get
			{
				string settingsPath = Assembly.GetExecutingAssembly().GetName().CodeBase;
				if (settingsPath == "")
				{
					settingsPath = SettingFileName;
				}
				else
				{
					// CodeBase is a file URI. The file sits in the folder of its local path, beside the
					// assembly. An empty CodeBase falls back to the bare file name.
					settingsPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(new Uri(settingsPath).LocalPath), SettingFileName);
				}

				return settingsPath;
			}
		}

		public static void SaveSettings(gPuzzle gPzl)
		{
			XElement settingsXML = null;

			// Colours are stored as ARGB integers. MaxOpenLevel has no attribute of its own: it is
			// added to the highlight colour's ARGB value and stored as HighLightColor2, e.g. ARGB
			// -16776961 with level 3 is written as -16776958.
			settingsXML = new XElement("Settings", new object[] {new XElement("Game", new object[] {new XAttribute("PHeight", gPzl.PHeight), new XAttribute("PWidth", gPzl.PWidth)}), new XElement("Application", new object[] {new XAttribute("BackColor", gPzl.BackColor.ToArgb()), new XAttribute("GridColor", gPzl.GridColor.ToArgb()), new XAttribute("HighLightColor", gPzl.HighLightColor.ToArgb()), new XAttribute("HighLightSlice", gPzl.HighLightSlice), new XAttribute("HighLightColor2", gPzl.HighLightColor.ToArgb() + ClsSetting.MaxOpenLevel), new XAttribute("ShowGrid", gPzl.ShowGrid), new XAttribute("GameType", (int)ClsSetting.GameType), new XAttribute("DiffLevel", (int)ClsSetting.DiffLevel)})});
			_xdoc = new XDocument(settingsXML);
			_xdoc.Save(Path);
		}

		public static string LoadSettings(gPuzzle gPzl)
		{
			try
			{
				_xdoc = XDocument.Load(Path);
				gPzl.PHeight = Convert.ToInt32(GetSetting("Game", "PHeight"));
				gPzl.PWidth = Convert.ToInt32(GetSetting("Game", "PWidth"));
				gPzl.BackColor = Color.FromArgb(Convert.ToInt32(GetSetting("Application", "BackColor")));
				gPzl.GridColor = Color.FromArgb(Convert.ToInt32(GetSetting("Application", "GridColor")));
				gPzl.HighLightColor = Color.FromArgb(Convert.ToInt32(GetSetting("Application", "HighLightColor")));
				// Subtracting the two stored values gives the level back: -16776958 - (-16776961)
				// = 3.
				ClsSetting.MaxOpenLevel = Convert.ToInt32(GetSetting("Application", "HighLightColor2")) - Convert.ToInt32(GetSetting("Application", "HighLightColor"));
				gPzl.HighLightSlice = Convert.ToBoolean(GetSetting("Application", "HighLightSlice"));
				gPzl.ShowGrid = Convert.ToBoolean(GetSetting("Application", "ShowGrid"));
				ClsSetting.DiffLevel = (ClsSetting.Difficult)Convert.ToInt32(GetSetting("Application", "DiffLevel"));
				ClsSetting.GameType = (ClsSetting.GType)Convert.ToInt32(GetSetting("Application", "GameType"));
			}
			catch
			{
				// A missing file or attribute ends up here, because GetSetting then returns "" and
				// Convert rejects it. Values assigned before the failing one keep what was loaded.
				ClsSetting.DiffLevel = ClsSetting.Difficult.Normal;
				ClsSetting.GameType = ClsSetting.GType.OnClicks;
				ClsSetting.MaxOpenLevel = 1;
				gPzl.SetOptionalPuzzleSize();
			}

			// This runs after both success and fallback, so ClsSetting always matches the puzzle's
			// size and grid flag.
			ClsSetting.PWidth = gPzl.PWidth;
			ClsSetting.PHeight = gPzl.PHeight;
			ClsSetting.ShowGrid = gPzl.ShowGrid;

			return "";
		}

		/// <summary>
		/// Returns the first matching attribute's value from any element with this name, or "" when
		/// none matches. It throws if _xdoc is still null.
		/// </summary>
		public static string GetSetting(string section, string name)
		{
			var attributes = from x in _xdoc.Descendants(section).Attributes(name)
			select new {
				Name = x.Name,
				Value = x.Value
			};

			foreach (var attribute in attributes)
				return attribute.Value;
			return "";
		}
	}
}
