/*
 * Draws a profile picture that fills the avatar, with a country flag in its top-right corner, for
 * either the country in the settings or a given participant. Both children are created once, and
 * LayoutChildren places them again on every layout pass.
 */
using Xamarin.Forms;

namespace SeltaVex
{
	public class Avatar : AbsoluteLayout
	{
		private readonly Participant participant;
		private readonly SvgImage profilePicture;
		private readonly SvgImage flag;

		public Avatar ()
		{
			this.profilePicture = new SvgImage { 
				SvgSource = "ic_avatar",
			};
			this.flag = new SvgImage {
				SvgSource = ValueUtils.GetFlag (SettingsManager.Country)
			};

			this.Children.Add (this.profilePicture);
			this.Children.Add (this.flag);
		}

		public Avatar (Participant participant)
		{
			this.participant = participant;
			this.profilePicture = new SvgImage {
				SvgSource = "ic_avatar"
			};
			this.flag = new SvgImage {
				SvgSource = ValueUtils.GetFlag(participant.Country)
			};

			this.Children.Add (this.profilePicture);
			this.Children.Add (this.flag);
		}

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			base.LayoutChildren (x, y, width, height);

			AbsoluteLayout.SetLayoutBounds (this.profilePicture, new Rectangle (0, 0, width, height));

			double flagWidth = width * 0.25;
			// The flag is a quarter of the avatar's width, and its height is that width times a
			// fixed ratio; for example, width 100 gives a flag 25 wide and about 14.6 high.
			double flagHeight = flagWidth * 0.5833333333333334;

			AbsoluteLayout.SetLayoutBounds (this.flag, new Rectangle (width - flagWidth, 0, flagWidth, flagHeight));
		}

		public void Update()
		{
			// Only the parameterless constructor leaves participant null, so only that avatar
			// follows later changes to the country in the settings.
			if(this.participant == null) {
				this.flag.SvgSource = ValueUtils.GetFlag(SettingsManager.Country);
			}
		}
	}
}
