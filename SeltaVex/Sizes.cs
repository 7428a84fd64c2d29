/*
 * Central store of sizes. CalculatedRaw holds screen measurements assigned at runtime, and Dp
 * holds fixed layout constants such as row, icon and margin sizes.
 */
namespace SeltaVex {
	public static class Sizes {
		public static class CalculatedRaw {
			public static float StatusBarHeight { get; set; }

			public static float ActionBarHeight { get; set; }

			public static double ScreenWidth { get; set; }

			public static double DefaultLanguageWidth {
				get {
					// 17% of the screen width. For example, a width of 360 gives 61.2.
					return ScreenWidth * 0.17;//17%
				}
			}
		}

		public static class Dp {
			//total 72
			const int listContentRawMargin = 72;

			public const int ListHorizontalMargin = 16;
			public const int ListIconSize = 24;

			/// <summary>
			/// Row height of the drawer menu, which MasterPage also multiplies to size the list.
			/// </summary>
			public const int ListCellHeight = 48;
			public const int ParticipantListHeight = 70;

			public const int TrackChildrenHeight = 50;
			public const double TrackChildrenPadding = 1;

			public const int ParticipantProfileHeight = 200;
		}
	}
}
