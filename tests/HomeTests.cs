/*
 * Drives the Home scene through Home.Load, Click and Screen, and checks the printed screen and the
 * PlayerPrefs values. xUnit builds a new instance for each test, so the constructor clears the
 * static PlayerPrefs before every test. Each Load rebuilds the scene, so values set before a Load
 * decide which panel opens and which items show locked.
 */
using UnityEngine;
using Xunit;

public class HomeTests
{
    public HomeTests() => PlayerPrefs.DeleteAll();

    [Fact]
    public void Start()
    {
        PlayerPrefs.SetInt("PanelActivation", 1);
        Home.Load();
        Assert.StartsWith("Home: Levels\n", Home.Screen());
        PlayerPrefs.SetInt("PanelActivation", 2);
        Home.Load();
        // With PanelActivation at 2, no panel is open, so the screen has no level row.
        Assert.Equal("Home:", Home.Screen());
    }

    [Fact]
    public void Menu()
    {
        Home.Load();
        Home.Click("OpenTutorial");
        Home.Click("OpenSetting");
        Home.Click("OpenLevelPanel");
        Assert.StartsWith("Home: Levels Tutorial Setting\n", Home.Screen());
        Home.Click("BackLevelPanel");
        Assert.Equal("Home: Tutorial Setting", Home.Screen());
    }

    [Fact]
    public void LevelPage()
    {
        PlayerPrefs.SetInt("Level5", 1);
        Home.Load();
        Home.Click("OpenLevelPanel");
        Assert.EndsWith("\n1 2# 3# 4# 5# 6 7# 8# 9# 10# >", Home.Screen());
        PlayerPrefs.SetInt("Level", 3);
        Home.Load();
        Home.Click("OpenLevelPanel");
        Assert.EndsWith("\n1 2 3 4# 5# 6 7# 8# 9# 10# >", Home.Screen());
    }

    [Fact]
    public void Arrows()
    {
        var page2 = "\n< 11# 12# 13# 14# 15# 16# 17# 18# 19# 20# >";
        Home.Load();
        Home.Click("OpenLevelPanel");
        Home.Click("PreviosPanel");
        // PreviosPanel on the first page leaves it unchanged, with no left arrow.
        Assert.EndsWith("\n1 2# 3# 4# 5# 6# 7# 8# 9# 10# >", Home.Screen());
        Home.Click("NextPanel");
        Assert.EndsWith(page2, Home.Screen());
        Home.Click("NextPanel");
        Home.Click("NextPanel");
        // After the third page, a further NextPanel still shows items 21 to 30, now without a
        // right arrow.
        Assert.EndsWith("\n< 21# 22# 23# 24# 25# 26# 27# 28# 29# 30#", Home.Screen());
        Home.Click("PreviosPanel");
        Assert.EndsWith(page2, Home.Screen());
    }

    [Fact]
    public void Play()
    {
        PlayerPrefs.SetInt("PanelActivation", 1);
        PlayerPrefs.SetInt("Level12", 1);
        Home.Load();
        Home.Click("NextPanel");
        Home.Click("LoadGame", 2);
        Assert.StartsWith("Home:", Home.Screen());
        Home.Click("LoadGame", 3);
        // Per these asserts, LoadGame 2 stays on Home, while LoadGame 3 leaves for Game, saves
        // Level 13 and resets PanelActivation.
        Assert.StartsWith("Game:", Home.Screen());
        Assert.Equal(13, PlayerPrefs.GetInt("Level"));
        Assert.Equal(0, PlayerPrefs.GetInt("PanelActivation"));
    }
}
