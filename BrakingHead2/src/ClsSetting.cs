/*
 * Holds the game's options as process-wide static state: puzzle dimensions, grid visibility,
 * difficulty, game mode, icon size and the highest opened level. The properties are plain get/set
 * pairs with no validation. frmMain reads them when it builds and times a round. It writes
 * MaxOpenLevel as the player advances and clears NewGameNeeded after applying changed dimensions.
 */
using System;
using System.Drawing;
using System.Reflection;
 
namespace BrakingHead2
{
	public static class ClsSetting
	{
		private static int _puzzleWidth;
		private static int _puzzleHeight;
		private static int _maxOpenLevel;
		private static bool _showGrid;
		private static Difficult _diffLevel;
		private static GType _gameType;
		/// <summary>
		/// Read by frmMain after the options dialog closes with OK. When set, the puzzle dimensions
		/// are reapplied, the game ends and the flag is cleared.
		/// </summary>
		private static bool _newGameNeeded;
		private static Size _iconsSize;


		/// <summary>
		/// The numeric values feed frmMain's time, click and shuffle formulas. Keeping Hard at 3
		/// keeps the divisor 4 - DiffLevel above zero.
		/// </summary>
		public enum Difficult{Easy = 1, Normal = 2, Hard = 3}
		public enum GType{OnClicks = 1, OnTime = 2}

		public static string VInfo
		{
			get
			{
				// Builds "Name vMajor.Minor.Build" from the executing assembly's version; the
				// revision part is left out.
				return Assembly.GetExecutingAssembly().GetName().Name + " v" +
					   Assembly.GetExecutingAssembly().GetName().Version.Major + "." +
					   Assembly.GetExecutingAssembly().GetName().Version.Minor + "." +
					   Assembly.GetExecutingAssembly().GetName().Version.Build;
			}
		}

		public static int PWidth
		{
			get { return _puzzleWidth; }
			set {  _puzzleWidth = value; }
		}

		public static int PHeight
		{
			get { return _puzzleHeight; }
			set {  _puzzleHeight = value; }
		}

		public static int MaxOpenLevel
		{
			get { return _maxOpenLevel; }
			set { _maxOpenLevel = value; }
		}

		public static bool ShowGrid
		{
			get { return _showGrid; }
			set { _showGrid = value; }
		}

		public static Difficult DiffLevel
		{
			get { return _diffLevel; }
			set { _diffLevel = value; }
		}

		public static GType GameType
		{
			get { return _gameType; }
			set { _gameType = value; }
		}

		public static bool NewGameNeeded
		{
			get { return _newGameNeeded; }
			set { _newGameNeeded = value; }
		}

		public static Size IconsSize
		{
			get { return _iconsSize; }
			set { _iconsSize = value; }
		}
	}
}
