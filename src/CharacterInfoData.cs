/*
 * Holds one room's creature state and lowers it on each tick. Running is the per-update entry
 * point: it returns early for an empty room or stopped growth, then Decreasing lowers hunger first
 * and lowers love only once hunger reaches 0. After either step it works out the feeling band from
 * love. isDecreasing and IsStopGrowth are separate switches, and either one stops the decay.
 */
using UnityEngine;

public class CharacterInfoData : IUpdatable
{
    public int RoomNo {
        get;
        private set;
    }

    public CharacterID StayCharacter {
        get;
        set;
    }

    private NotificationObject<float> hungryValue = new NotificationObject<float>();
    public NotificationObject<float> HungryValue {
        get {
            return hungryValue;
        }
    }

    private NotificationObject<float> loveryValue = new NotificationObject<float>();
    public NotificationObject<float> LoveryValue {
        get {
            return loveryValue;
        }
    }

    private NotificationObject<float> growthValue = new NotificationObject<float>();
    public NotificationObject<float> GrowthValue {
        get {
            return growthValue;
        }
    }

    private NotificationObject<Growth> growthState = new NotificationObject<Growth>();
    public NotificationObject<Growth> GrowthState {
        get {
            return growthState;
        }
    }

    private NotificationObject<FeelingTpye> feeling = new NotificationObject<FeelingTpye>();
    public NotificationObject<FeelingTpye> Feeling {
        get {
            return feeling;
        }
    }

    public bool IsStopGrowth {
        get;
        private set;
    }

    private bool isDecreasing = true;

    /// <summary>
    /// Feeling is not set here; it keeps its default until the first Decreasing pass reaches
    /// LoveryValueChecker.
    /// </summary>
    public CharacterInfoData(int _roomNo, CharacterID _id, float _hungryValue, float _loveryValue, float _growthValue, Growth _state, bool _stopGrowth)
    {
        RoomNo = _roomNo;
        StayCharacter = _id;
        hungryValue.Value = _hungryValue;
        loveryValue.Value = _loveryValue;
        growthValue.Value = _growthValue;
        growthState.Value = _state;
        IsStopGrowth = _stopGrowth;
    }

    public void Running()
    {
        if (StayCharacter == CharacterID.none) {
            return;
        }

        if (IsStopGrowth) {
            return;
        }

        Decreasing();
    }

    private void Decreasing()
    {
        if (!isDecreasing) {
            return;
        }

        var hungry = hungryValue.Value;
        var lovery = LoveryValue.Value;
        // A fully grown adult, with growth at 0.999 or more, stops decaying entirely, so neither
        // hunger nor love drops.
        bool isAdult = growthState.Value == Growth.adult && growthValue.Value >= 0.999f;
        if(isAdult) {
            return;
        }

        // If hunger is 0.01 and the per-tick decrement is larger, hunger clamps to 0, and from the
        // next tick love falls instead.
        if (hungry > 0) {
            hungry -= GameData.PerDicreasingHungryValue;
            hungry = Mathf.Clamp(hungry, 0f, 1f);
            hungryValue.Value = hungry;
        }else { 
            lovery -= GameData.PerDicreasingLoveryValue;
            lovery = Mathf.Clamp(lovery, 0f, 1f);
            loveryValue.Value = lovery;
        }

        // This runs after either branch, so the feeling follows love even on ticks where only
        // hunger changed.
        LoveryValueChecker();
    }

    private void LoveryValueChecker()
    {
        var value = loveryValue.Value;
        // Love of 0.2 gives cry, 0.5 gives soso and 0.7 gives like; exactly 0.33 counts as cry and
        // exactly 0.66 as like.
        if (value <= 0.33f) {
            ChangeFeeling(FeelingTpye.cry);
        } else if (value >= 0.66f) {
            ChangeFeeling(FeelingTpye.like);
        } else {
            ChangeFeeling(FeelingTpye.soso);
        }
    }

    private void ChangeFeeling(FeelingTpye _tpye)
    {
        // The value is written only when it really changes, so the same feeling is not reassigned
        // on every tick.
        if(feeling.Value == _tpye) {
            return;
        }
        feeling.Value = _tpye;
    }

    public void SetActiveDecreasing(bool _value)
    {
        isDecreasing = _value;
    }

    public void SetStopGrowth(bool _value)
    {
        IsStopGrowth = _value;
    }
}
