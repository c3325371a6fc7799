/*
 * Checks the growth and stop bottles in the magic item bar: their counts, icon colours and taps,
 * and how they follow the current main room. Save lines seed the possession count and state of
 * each room. Room reads the private infoList, so growth and stop changes appear in the objects the
 * game holds. Scene objects are found by name, and only active ones are found.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MagicItemTests
{
    private static Button Button(string icon)
    {
        return GameObject.Find(icon).GetComponent<Button>();
    }

    private static Color IconColor(string icon)
    {
        return GameObject.Find(icon).GetComponent<Image>().color;
    }

    private static string Count()
    {
        return GameObject.Find("GrowthBottleCount").GetComponent<Text>().text;
    }

    private static CharacterInfoData Room(int roomNo)
    {
        return App.Static<List<CharacterInfoData>>(typeof(CharacterInfoManager), "infoList")[roomNo];
    }

    [Fact]
    public void BottlesGrowAndStopTheCurrentRoom()
    {
        // Room 0 holds a character at growth 0.25, with three bottles and possession state 1,
        // which makes both icons usable and white.
        App.Start("StayCharacter0=0", "GrowthValue0=0.25", "MagicItemPossessionCount0=3", "MagicItemPossessionState0=1");
        Assert.Equal("3", Count());
        Assert.True(Button("GrowthBottle").interactable);
        Assert.True(Button("StopBottle").enabled);
        Assert.Equal(Color.white, IconColor("StopBottle"));

        // A tap highlights the icon, shows the item name on UpScreen, and spends and saves one
        // bottle. It also adds 0.5 growth: 0.25 becomes 0.75, and a second tap stops at 1 rather
        // than 1.25.
        App.Tap("GrowthBottle");
        Assert.True(GameObject.Find("GrowthBottleHighlight").GetComponent<Image>().enabled);
        Assert.Equal("成长促进之瓶", GameObject.Find("UpScreen").GetComponent<Text>().text);
        Assert.Equal(("2", 2), (Count(), SaveData.LoadMagicItemPossessionCount(0)));
        Assert.Equal(0.75f, Room(0).GrowthValue.Value);
        App.Tap("GrowthBottle");
        Assert.Equal(1f, Room(0).GrowthValue.Value);

        // The stop bottle sets and saves the stop flag; after that, both icons turn gray and
        // neither takes input.
        App.Tap("StopBottle");
        Assert.Equal("成长停止之瓶", GameObject.Find("UpScreen").GetComponent<Text>().text);
        Assert.True(Room(0).IsStopGrowth);
        Assert.True(SaveData.LoadStopGrowthState(0));
        Assert.False(Button("GrowthBottle").interactable);
        Assert.False(Button("StopBottle").enabled);
        Assert.Equal((Color.gray, Color.gray), (IconColor("GrowthBottle"), IconColor("StopBottle")));
    }

    [Fact]
    public void GrayIconTakesNoTap()
    {
        // With no count or state saved, both icons start gray, taps change nothing and UpScreen
        // never appears.
        App.Start("StayCharacter0=0");
        Assert.Equal((Color.gray, Color.gray), (IconColor("GrowthBottle"), IconColor("StopBottle")));

        App.Tap("GrowthBottle");
        App.Tap("StopBottle");
        Assert.False(GameObject.Find("GrowthBottleHighlight").GetComponent<Image>().enabled);
        Assert.Null(GameObject.Find("UpScreen"));
        Assert.Equal("0", Count());
        Assert.Equal(0f, Room(0).GrowthValue.Value);
        Assert.False(Room(0).IsStopGrowth);
    }

    [Fact]
    public void RoomChangeMovesTheIconsToTheNewRoom()
    {
        // Room 0 has 2 bottles and no state, while room 1 has 5 and state 1, so the stop icon
        // follows whichever room is shown.
        App.Start("MagicItemPossessionCount0=2", "MagicItemPossessionCount1=5", "MagicItemPossessionState1=1");
        Assert.False(Button("StopBottle").enabled);

        MainRoom.ChangeMainRoomNo(1);
        Assert.Equal("5", Count());
        Assert.True(Button("StopBottle").enabled);

        // Spending from room 0 leaves room 1's shown count alone; spending 9 of 5 takes both the
        // count and the save to 0.
        ItemInfoManager.DicreaseMagicitemPossessionCount(0, 1);
        Assert.Equal("5", Count());
        ItemInfoManager.DicreaseMagicitemPossessionCount(1, 9);
        Assert.Equal("0", Count());
        Assert.Equal(0, SaveData.LoadMagicItemPossessionCount(1));
    }
}
