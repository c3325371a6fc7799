/*
 * Checks the character data: enum display names, the room list that CharacterInfoManager builds
 * from the save and decays each frame, how affection picks the feeling, which rooms hold still,
 * and the expressions, serif and info of DrawCharacter. It also checks LibraryInfoManager's found
 * flags. Scene tests begin with App.Start, whose save lines seed the rooms. The CharacterInfoData
 * tests build rooms directly and call Running themselves. The private infoList is read through
 * App.Static, so the assertions see the same objects the game changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CharacterTests
{
    [Fact]
    public void EveryIdGivesItsDisplayNameInListOrder()
    {
        App.Start();

        // The members of these enums are their display names.
        Assert.All(Enum.GetValues<CharacterID>(), id => Assert.Equal(id.ToString(), id.EnumToString()));
        Assert.All(Enum.GetValues<Growth>(), growth => Assert.Equal(growth.ToString(), growth.EnumToString()));
        Assert.All(Enum.GetValues<FoodID>(), id => Assert.Equal(id.ToString(), id.EnumToStrin()));
        Assert.All(Enum.GetValues<ToyID>(), id => Assert.Equal(id.ToString(), id.EnumToString()));
        Assert.All(Enum.GetValues<MagicItemId>(), id => Assert.Equal(id.ToString(), id.EnumToString()));
        // FeelingTpye's display names are not its member names, so its three values are compared
        // in value order against the expected strings.
        Assert.Equal(new[] { "最喜欢", "普通", "棘手" }, Enum.GetValues<FeelingTpye>().Select(f => f.EnumToString()));
        Assert.Equal("真奈美", CharacterID.真奈美.EnumToString());
        Assert.Equal("none", CharacterID.none.EnumToString());
    }

    [Fact]
    public void ManagerMakesRoomsFromTheSaveAndDecaysThemEachFrame()
    {
        // The first frame of the start takes hunger to 0; from then on affection falls.
        App.Start("StayCharacter0=0", "HungryValue0=0.0001", "LoveryValue0=0.5");
        // infoList holds one entry for each main room, GameData.MainRoomCount in all, and room 0
        // is seeded from the save lines.
        var rooms = App.Static<List<CharacterInfoData>>(typeof(CharacterInfoManager), "infoList");
        Assert.Equal(GameData.MainRoomCount, rooms.Count);
        // Affection 0.5 lies in the soso band.
        Assert.Equal((0f, 0.5f, FeelingTpye.soso), (rooms[0].HungryValue.Value, rooms[0].LoveryValue.Value, rooms[0].Feeling.Value));

        Host.Frame();
        // A single frame lowers affection by exactly GameData.PerDicreasingLoveryValue. Room 1 has
        // no save lines, so it holds none, with full hunger and affection, no growth and the baby
        // stage.
        Assert.Equal(0.5f - GameData.PerDicreasingLoveryValue, rooms[0].LoveryValue.Value);
        Assert.Equal((CharacterID.none, 1f, 1f, 0f, Growth.baby), (rooms[1].StayCharacter, rooms[1].HungryValue.Value, rooms[1].LoveryValue.Value, rooms[1].GrowthValue.Value, rooms[1].GrowthState.Value));
    }

    [Fact]
    public void FeelingFollowsAffectionAndListenersHearOnlyChanges()
    {
        // The fourth argument, 0.66, is the affection that gives the starting feeling like.
        var data = new CharacterInfoData(0, CharacterID.巡, 1f, 0.66f, 0f, Growth.baby, false);
        var heard = new List<FeelingTpye>();
        data.Feeling.action += heard.Add;

        // Traced: 0.66 stays like; 0.65 moves to soso and is heard; 0.34 is still soso; 0.33 moves
        // to cry; the repeated 0.33 is not heard again. So like holds at 0.66, and soso spans 0.34
        // to 0.65.
        foreach (var lovery in new[] { 0.66f, 0.65f, 0.34f, 0.33f, 0.33f }) {
            data.LoveryValue.Value = lovery;
            data.Running();
        }
        // like is the starting feeling, so 0.66 changes nothing.
        Assert.Equal(new[] { FeelingTpye.soso, FeelingTpye.cry }, heard);
    }

    [Fact]
    public void EmptyStoppedFullGrownOrPausedRoomsKeepTheirValues()
    {
        // Only growing, at growth 0.99 with no stop or pause, loses hunger in one Running. An
        // empty room, the stop flag, growth 0.999 at adult, and SetActiveDecreasing(false) each
        // keep hunger at 0.5.
        var empty = new CharacterInfoData(0, CharacterID.none, 0.5f, 0.5f, 0f, Growth.baby, false);
        var stopped = new CharacterInfoData(1, CharacterID.巡, 0.5f, 0.5f, 0f, Growth.baby, true);
        var adult = new CharacterInfoData(2, CharacterID.巡, 0.5f, 0.5f, 0.999f, Growth.adult, false);
        var paused = new CharacterInfoData(3, CharacterID.巡, 0.5f, 0.5f, 0f, Growth.baby, false);
        paused.SetActiveDecreasing(false);
        var growing = new CharacterInfoData(4, CharacterID.巡, 0.5f, 0.5f, 0.99f, Growth.adult, false);

        foreach (var data in new[] { empty, stopped, adult, paused, growing }) {
            data.Running();
        }
        Assert.All(new[] { empty, stopped, adult, paused }, data => Assert.Equal(0.5f, data.HungryValue.Value));
        Assert.Equal(0.5f - GameData.PerDicreasingHungryValue, growing.HungryValue.Value);
    }

    [Fact]
    public void CharacterChangesExpressionSaysItsBornLineAndOpensItsInfo()
    {
        App.Start();
        // Room 0's character at the start is 真奈美, as the born serif and the info text below both
        // show.
        var character = GameObject.Find("Character").GetComponent<DrawCharacter>();
        var faces = new[] { "Nomal", "Smile", "Cry" };

        // Each expression shows exactly one face object; the expression's value indexes faces to
        // name the one expected.
        foreach (var expression in new[] { Expression.nomal, Expression.smile, Expression.cry }) {
            character.ChangeExpression(expression);
            Assert.Equal(new[] { faces[(int)expression] }, faces.Where(face => GameObject.Find(face) != null));
        }

        // FirstSay writes the born line to SerifArea and leaves only the Smile face showing.
        character.FirstSay();
        Assert.Equal(SerifData.GetBornSerif(CharacterID.真奈美), GameObject.Find("SerifArea").GetComponent<Text>().text);
        Assert.Contains("真奈美", SerifData.GetBornSerif(CharacterID.真奈美));
        Assert.Equal(new[] { "Smile" }, faces.Where(face => GameObject.Find(face) != null));

        // Tapping the character fills CharacterInfo with its name and stage.
        App.Tap("Character");
        Assert.Equal("真奈美 baby", GameObject.Find("CharacterInfo").GetComponent<Text>().text);
    }

    /// <summary>
    /// Records every value passed to OnChange, so the test can check that the listener hears one
    /// call per change.
    /// </summary>
    private class Listener : INotify<bool>
    {
        public List<bool> heard = new List<bool>();

        public void OnChange(bool _notified)
        {
            heard.Add(_notified);
        }
    }

    [Fact]
    public void LibraryKeepsFoundFlagsAndTellsListeners()
    {
        // The save line marks 理奈's child stage as found, which the first GetState reads back.
        App.Start("GetCharacterState3_child=1");
        var listener = new Listener();
        LibraryInfoManager.AddOnChangeGetState(CharacterID.萌, Growth.adult, listener);

        Assert.True(LibraryInfoManager.GetState(CharacterID.理奈, Growth.child));
        Assert.False(LibraryInfoManager.GetState(CharacterID.萌, Growth.adult));
        // Setting 萌 adult tells the listener registered for that pair once, with true, and leaves
        // 萌's child flag unset.
        LibraryInfoManager.SetState(CharacterID.萌, Growth.adult, true);

        Assert.True(LibraryInfoManager.GetState(CharacterID.萌, Growth.adult));
        Assert.False(LibraryInfoManager.GetState(CharacterID.萌, Growth.child));
        Assert.Equal(new[] { true }, listener.heard);
    }

    [Fact]
    public void LibraryFlagSavedIsReadBackByTheNextStart()
    {
        // SetState is written to the save at once: Restart resets every static from the same
        // folder, and only the baby flag is found set.
        App.Start();
        LibraryInfoManager.SetState(CharacterID.咪, Growth.baby, true);

        App.Restart();
        Assert.True(LibraryInfoManager.GetState(CharacterID.咪, Growth.baby));
        Assert.False(LibraryInfoManager.GetState(CharacterID.咪, Growth.child));
    }
}
