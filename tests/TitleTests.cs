using UnityEngine;
using Xunit;

namespace Tests
{
	public class TitleTests
	{
		[Fact]
		public void FirstLaunchChoosesEnglishAndOpensTheTitle()
		{
			var p = new Play();
			Assert.True(p.Shows("日本語"));
			p.Do("click English", "wait 1", "click YES", "wait 2");
			Assert.Equal("Title_Scene", Application.loadedLevelName);
			Assert.Equal(100, PlayerPrefs.GetInt("LangSet_1"));
			Assert.Equal(1, Play.Get<n_Language_Controll>("Player_Manage").lang_Set_No);
			Assert.Equal(1, PlayerPrefs.GetInt("System_Language"));
		}
	}
}
