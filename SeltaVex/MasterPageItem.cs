/*
 * One menu entry: title, icon name, target page type and action.
 */
using System;

namespace SeltaVex
{
	public struct MasterPageItem
	{
		public string Title { get; set; }

		public string ImageSource { get; set; }

		public Type TargetType { get; set; }

		public Action Action { get; set; }
	}
}
