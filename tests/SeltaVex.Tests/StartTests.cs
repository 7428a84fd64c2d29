using System.IO;
using Xunit;

namespace SeltaVex.Tests
{
	// The jobs that need no server, run from the start with --platform iOS.
	public class StartTests
	{
		[Fact]
		public void LandingPageThenLanguageKeptAfterRestart ()
		{
			var settings = PhoneSession.NewSettingsFile ();
			using (var phone = new PhoneSession (settings, "iOS"))
			{
				Assert.Contains ("image SeltaVex.Images.Events.seltavex_logo.png\n", phone.Screen);
				Assert.Contains ("button \"LOGI SISSE\"", phone.Screen);
				Assert.Contains ("button **EST**", phone.Screen);
				phone.Tap ("\"ENG\"");
				Assert.Contains ("button \"LOG IN\"", phone.Screen);
				Assert.Contains ("button \"CONTINUE\"", phone.Screen);
				Assert.Contains ("button **ENG**", phone.Screen);
			}
			using (var phone = new PhoneSession (settings, "iOS"))
				Assert.Contains ("button **ENG**", phone.Screen);
			File.Delete (settings);
		}
	}
}
