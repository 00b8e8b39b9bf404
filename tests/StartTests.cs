/*
 * Covers the first start. Play.NewPlayer enters a name on LoginScr, and each test checks whether
 * the game reaches GoMain with a new user id or stays on LoginScr with a message box. A restart on
 * the same folder must go straight to GoMain as the same player.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstStartAsksNameReachesGoMainAndSavesThePlayer()
	{
		string lFolder = Play.NewFolder();
		Engine e = Play.NewPlayer(lFolder, "Rider");
		Assert.Equal("GoMain", e.SceneName);
		Assert.True(Play.Shows(e, "Rider"));
		// A non-zero gUserID marks a registered player; the refused-name tests expect 0 when no
		// player is made.
		Assert.NotEqual(0, PubF.gUserID);
		Assert.Equal(1, PubF.gUserGoLevel);
		long lUserID = PubF.gUserID;

		// Started again with the same folder: straight to GoMain as the same player.
		e = Play.Start(lFolder);
		e.Run("until GoMain 10");
		e.Run("frames 2");
		Assert.Equal("GoMain", e.SceneName);
		Assert.True(Play.Shows(e, "Rider"));
		Assert.Equal(lUserID, PubF.gUserID);
		Assert.Equal(2, PubF.gLang);
	}

	[Fact]
	public void EmptyNameAsksForANameAndStaysOnLoginScr()
	{
		Engine e = Play.NewPlayer(null, "");
		Assert.Equal("LoginScr", e.SceneName);
		Assert.True(MsgBoxF.gShowMsgBox);
		Assert.Equal(TxtF.getMsg("Login_InputUserName"), MsgBoxF.gMessage);
		Assert.Equal(0, PubF.gUserID);
	}

	[Fact]
	public void NameOfTheWrongLengthIsRefused()
	{
		Engine e = Play.NewPlayer(null, "Abc");
		Assert.Equal("LoginScr", e.SceneName);
		Assert.Equal(TxtF.getMsg("Login_UserNameTooLong"), MsgBoxF.gMessage);

		// A Chinese name of two characters is long enough.
		e = Play.NewPlayer(null, "騎師", 1);
		Assert.Equal("GoMain", e.SceneName);
		Assert.Equal("騎師", PubF.gUserName);
	}
}
