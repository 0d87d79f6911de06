/*
 * Drives the input layer by hand. A test sets UnityEngine's Input fields, then calls
 * InputPoolUpdate.MyUpdate to copy them into the static InputPool, then MySwipeRecognizer.MyUpdate
 * to turn movement into a swipe direction. InputPool is shared static state that GameTest clears
 * before each test, and each of its Clear methods resets a different subset. The last tests check
 * the fight data's timers and overtime lists, plus a regulator whose period runs out as frames
 * pass.
 */
using UnityEngine;
using Xunit;

public class InputTests : GameTest
{
    /// <summary>
    /// Replaces the touch list with a single touch, then runs the pool update before the swipe
    /// update so the recognizer reads this frame's touch state.
    /// </summary>
    static void Touch(float x, float y, TouchPhase phase)
    {
        Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
        InputPoolUpdate.MyUpdate();
        MySwipeRecognizer.MyUpdate();
    }

    [Fact]
    public void TouchesAndTheMouseFillThePoolAndSwipesFollowTheMovement()
    {
        // The recognizer gets a 5-pixel minimum and one frame to start. A touch begins at 100,100,
        // and a 20-pixel move still gives no swipe.
        MySwipeRecognizer.MinDistance = 5;
        Add<MySwipeRecognizer>("Swipe");
        Frames(1);
        Touch(100, 100, TouchPhase.Began);
        Assert.True(InputPool.FingerTouchDown);
        Assert.Equal(100f, InputPool.FingerTouchStartPos.x);
        Touch(120, 100, TouchPhase.Moved);
        Assert.False(InputPool.HasSwipeDirection);
        // Each move is measured from the start at 100,100. 60 pixels along one axis gives a
        // straight direction and 50 on both axes a diagonal, with y growing upward.
        var moves = new (float, float, FingerGestures.SwipeDirection)[]
        {
            (160, 100, FingerGestures.SwipeDirection.Right), (40, 100, FingerGestures.SwipeDirection.Left),
            (100, 160, FingerGestures.SwipeDirection.Up), (100, 40, FingerGestures.SwipeDirection.Down),
            (150, 150, FingerGestures.SwipeDirection.UpperRightDiagonal), (50, 150, FingerGestures.SwipeDirection.UpperLeftDiagonal),
            (150, 50, FingerGestures.SwipeDirection.LowerRightDiagonal), (50, 50, FingerGestures.SwipeDirection.LowerLeftDiagonal),
        };
        foreach (var (x, y, direction) in moves)
        {
            Touch(x, y, TouchPhase.Moved);
            Assert.True(InputPool.HasSwipeDirection);
            Assert.Equal(direction, InputPool.SwipeDirection);
        }
        Touch(50, 50, TouchPhase.Ended);
        Assert.True(InputPool.FingerTouchUp);

        // The mouse follows the same path. A button-down frame records the start at 10,10, and a
        // held frame at 10,80 gives Up from the 70-pixel rise. A button-up frame then sets
        // FingerTouchUp.
        InputPool.ClearPool();
        Input.touches = new Touch[0];
        Input.mouseButtonsDown[0] = true;
        Input.mousePosition = new Vector3(10, 10, 0);
        InputPoolUpdate.MyUpdate();
        Input.mouseButtonsDown[0] = false;
        Input.mouseButtons[0] = true;
        Input.mousePosition = new Vector3(10, 80, 0);
        InputPoolUpdate.MyUpdate();
        MySwipeRecognizer.MyUpdate();
        Assert.Equal((true, 10f, FingerGestures.SwipeDirection.Up), (InputPool.FingerTouchDown, InputPool.FingerTouchStartPos.y, InputPool.SwipeDirection));
        Input.mouseButtons[0] = false;
        Input.mouseButtonsUp[0] = true;
        InputPoolUpdate.MyUpdate();
        Assert.True(InputPool.FingerTouchUp);

        InputPool.ClearPool();
        // With input disabled, a new touch no longer reaches the pool.
        InputPoolUpdate.SetInputEnable(false);
        Touch(100, 100, TouchPhase.Began);
        Assert.False(InputPool.FingerTouchDown);

        // TapTutorial takes an OnMySwipe message and writes its direction into the pool.
        // FingerGestureManager.GetInstance returns the component just added.
        TapTutorial tap = Add<TapTutorial>("Tap");
        tap.gameObject.SendMessage("OnMySwipe", FingerGestures.SwipeDirection.Left);
        Assert.Equal((true, FingerGestures.SwipeDirection.Left), (InputPool.HasSwipeDirection, InputPool.SwipeDirection));
        FingerGestureManager manager = Add<FingerGestureManager>("Fingers");
        Assert.Same(manager, FingerGestureManager.GetInstance());
    }

    /// <summary>
    /// Sets every flag the Clear methods touch, so each call shows what it resets and what it
    /// leaves.
    /// </summary>
    static void SetAll()
    {
        InputPool.HasGenaricGesture = true;
        InputPool.FingerTouchDown = true;
        InputPool.HasSwipeDirection = true;
        InputPool.SwipeDirection = FingerGestures.SwipeDirection.Down;
        InputPool.buttonShieldIsPressed = true;
        InputPool.buttonShieldIsTouching = true;
        InputPool.buttonMustKill = true;
    }

    [Fact]
    public void EachClearKeepsWhatItSays()
    {
        // ClearShield resets only the two shield flags. ClearExceptShield resets swipe and
        // must-kill but leaves HasGenaricGesture. ClearExceptShieldAndSwipe keeps the swipe as
        // well. ClearPool resets swipe and shield yet still keeps HasGenaricGesture.
        SetAll();
        InputPool.ClearShield();
        Assert.Equal((false, false, true, true), (InputPool.buttonShieldIsPressed, InputPool.buttonShieldIsTouching, InputPool.FingerTouchDown, InputPool.buttonMustKill));
        SetAll();
        InputPool.ClearExceptShield();
        Assert.Equal((true, true, false, false, true), (InputPool.buttonShieldIsPressed, InputPool.buttonShieldIsTouching, InputPool.HasSwipeDirection, InputPool.buttonMustKill, InputPool.HasGenaricGesture));
        SetAll();
        InputPool.ClearExceptShieldAndSwipe();
        Assert.Equal((true, true, FingerGestures.SwipeDirection.Down, false), (InputPool.buttonShieldIsPressed, InputPool.HasSwipeDirection, InputPool.SwipeDirection, InputPool.FingerTouchDown));
        SetAll();
        InputPool.ClearPool();
        Assert.Equal((false, FingerGestures.SwipeDirection.None, false, true), (InputPool.HasSwipeDirection, InputPool.SwipeDirection, InputPool.buttonShieldIsPressed, InputPool.HasGenaricGesture));
    }

    [Fact]
    public void FightDataStartsWithItsTimersAndOvertimeListsClearInPairs()
    {
        // A new MyControlePlayerData already has its timers built and the slow-attack timer not
        // ended. Its attack speed is ParamLoader.AttackSlowAniSpeed.
        MyControlePlayerData data = new MyControlePlayerData();
        Assert.NotNull(data.m_TimeRegualor1);
        Assert.NotNull(data.m_TimeWaitingTime);
        Assert.False(data.m_TimeSlowAttack.IsTimeEnd());
        Assert.Equal(ParamLoader.AttackSlowAniSpeed, data.CurrentAttackAniSpeed);

        // Each AddOneAttack records into both the overtime direction lists and the five-attack
        // lists with its time. ClearOvertimePara empties the first pair and resets the flag and
        // hurt, but keeps the five-attack lists and ContinueAttackForCombo. ClearFiveAttackPara
        // does the reverse, and the combo count needs its own clear.
        OvertimePara para = data.m_dOvertimePara;
        para.AddOneAttack(FingerGestures.SwipeDirection.Left, 0.5f);
        para.AddOneAttack(FingerGestures.SwipeDirection.Up, 0.7f);
        Assert.Equal(new[] { 0.5f, 0.7f }, para.listFiveAttackTimes);
        para.isOvertimeAttack = true;
        para.OvertimeAttackHurt = 9;
        para.ContinueAttackForCombo = 2;
        para.ClearOvertimePara();
        Assert.Empty(para.listDirections);
        Assert.Empty(para.listDirectionTimes);
        Assert.Equal((false, 0, 2), (para.isOvertimeAttack, para.OvertimeAttackHurt, para.ContinueAttackForCombo));
        Assert.Equal(new[] { FingerGestures.SwipeDirection.Left, FingerGestures.SwipeDirection.Up }, para.listFiveAttackLists);
        para.AddOneAttack(FingerGestures.SwipeDirection.Down, 0.9f);
        para.ClearFiveAttackPara();
        Assert.Empty(para.listFiveAttackLists);
        Assert.Equal(new[] { FingerGestures.SwipeDirection.Down }, para.listDirections);
        para.ClearContinueAttackFroCombo();
        Assert.Equal(0, para.ContinueAttackForCombo);
    }

    [Fact]
    public void RealTimeRegulatorEndsAfterItsPeriodUnlessDisabled()
    {
        // With a 0.1 period the regulator has not ended after 4 frames but has after 6.
        // DisableRegulator makes IsTimeEnd false again.
        FlexibleRealTimeRegulator regulator = new FlexibleRealTimeRegulator();
        regulator.ResetPeriodTime(0.1f);
        Frames(4);
        Assert.False(regulator.IsTimeEnd());
        Frames(2);
        Assert.True(regulator.IsTimeEnd());
        regulator.DisableRegulator();
        Assert.False(regulator.IsTimeEnd());
    }
}
