/*
 * Checks that loading animation data fills AnimationManager's static tables, that attacks are
 * bucketed by kind and difficulty, and that AnimationCtrl plays clips and reports their progress.
 * The tables are static and shared between tests, so each test that reads them first loads them
 * again or replaces them. The playback expectations are counted in calls to Frames and fit a step
 * of 1/48 second per frame at clip speed 1.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class AnimationTests : GameTest
{
    /// <summary>
    /// Lists the animation types stored for one kind and difficulty, in stored order. A kind or
    /// difficulty with no entry throws KeyNotFoundException from the dictionary indexer.
    /// </summary>
    static List<animation_type> Filed(string kind, int difficulty)
    {
        return AnimationManager.anmaitionKindsList[kind][difficulty].Select(a => a.aniType).ToList();
    }

    [Fact]
    public void LoadAllAnimationFillsTheManagerAndSortsAttacksByKindAndDifficulty()
    {
        AnimationInfoLoad.LoadAllAnimation();
        AnimationParaNormalAttack attack = (AnimationParaNormalAttack)AnimationManager.animationList["Attack_UpperLeft"];
        Assert.Equal((AttackType.head, AvoidDir.Right, FingerGestures.SwipeDirection.UpperLeftDiagonal, 16, 4, 12),
            (attack.attackType, attack.avoidDir, attack.swordDir, attack.BeHurtFrame, attack.LeftDefendStartFrame, attack.LeftDefendEndFrame));
        Assert.Equal(4, ((AnimationParaBlock)AnimationManager.animationList["Block_Left"]).defendFrame);
        AnimationParaSpecialAttack special = (AnimationParaSpecialAttack)AnimationManager.animationList["Special_Five"];
        Assert.Equal(new[] { FingerGestures.SwipeDirection.Left, FingerGestures.SwipeDirection.Right, FingerGestures.SwipeDirection.Middle },
            special.attackList.Select(p => p.attackDir));
        Assert.Equal(new[] { FingerGestures.SwipeDirection.UpperLeftDiagonal, FingerGestures.SwipeDirection.LowerRightDiagonal, FingerGestures.SwipeDirection.Middle },
            AnimationManager.outburstListCtrl[1].outburstList);

        // Only the three attack kinds are expected as keys. Both sides are ordered so the check
        // does not depend on dictionary order.
        Assert.Equal(new[] { AnimationManager.normalAtt, AnimationManager.specialAtt, AnimationManager.combineAtt }.OrderBy(k => k),
            AnimationManager.anmaitionKindsList.Keys.OrderBy(k => k));
        Assert.Equal(new[] { animation_type.Attack_Left, animation_type.Attack_Right }, Filed(AnimationManager.normalAtt, 1));
        Assert.Equal(new[] { animation_type.Attack_UpperLeft }, Filed(AnimationManager.normalAtt, 3));
        // No normal attack is expected under difficulty 12, in line with the cut-off above nine
        // that the assorting test checks.
        Assert.DoesNotContain(12, AnimationManager.anmaitionKindsList[AnimationManager.normalAtt].Keys);
        Assert.Equal(new[] { animation_type.Special_Five }, Filed(AnimationManager.specialAtt, 2));
        Assert.Equal(2, ((AnimationParaCombineAttack)AnimationManager.anmaitionKindsList[AnimationManager.combineAtt][2][0]).ID);

        string log = Logged(AnimationManager.DebugAnimationsList);
        // The dump is expected to name a plain normal attack and a three-part combination, and to
        // leave out Attack_LowerRight entirely.
        Assert.Contains("animationKind:NormalAttack  type:Attack_Left", log);
        Assert.Contains("animationKind:CombineAttack sum:3 Attack_Left Attack_Right Attack_Up", log);
        Assert.DoesNotContain("Attack_LowerRight", log);
    }

    [Fact]
    public void SpeedsFollowThePerformanceTier()
    {
        // The tier is set before each reload, and each reload is expected to give Walk_02 a new
        // speed: 0.8 at low, 1 at low_middle and 1.2 at High.
        GameSystemSetting.systemPerformance = SystemPerformance.low;
        AnimationInfoLoad.LoadAllAnimation();
        Assert.Equal(0.8f, AnimationManager.animationList["Walk_02"].animationSpeed);
        GameSystemSetting.systemPerformance = SystemPerformance.low_middle;
        AnimationInfoLoad.LoadAllAnimation();
        Assert.Equal(1f, AnimationManager.animationList["Walk_02"].animationSpeed);
        GameSystemSetting.systemPerformance = SystemPerformance.High;
        AnimationInfoLoad.LoadAllAnimation();
        Assert.Equal(1.2f, AnimationManager.animationList["Walk_02"].animationSpeed);
    }

    [Fact]
    public void AssortingSkipsOtherKindsAndDifficultiesAboveNine()
    {
        // Starts from an empty table, so only the four animations below can end up in it.
        AnimationManager.anmaitionKindsList = new Dictionary<string, Dictionary<int, List<AnimationParaBase>>>();
        // A Normal-kind animation and a NormalAttack with difficulty 10 are both expected to be
        // dropped, which leaves the table empty.
        AnimationManager.AssortSingleAnimations(new AnimationParaNormal { animationKind = AnimationKind.Normal });
        AnimationManager.AssortSingleAnimations(new AnimationParaNormalAttack { animationKind = AnimationKind.NormalAttack, difficulty = 10 });
        Assert.Empty(AnimationManager.anmaitionKindsList);
        AnimationManager.AssortSingleAnimations(new AnimationParaNormalAttack { animationKind = AnimationKind.NormalAttack, difficulty = 9 });
        AnimationManager.AssortSingleAnimations(new AnimationParaNormalAttack { animationKind = AnimationKind.NormalAttack, difficulty = -1 });
        // The test expects the keys in the order they were added, 9 then -1. Difficulty 9 is kept,
        // and a negative difficulty is kept as well.
        Assert.Equal(new[] { 9, -1 }, AnimationManager.anmaitionKindsList[AnimationManager.normalAtt].Keys);
    }

    static AnimationCtrl Character()
    {
        // Gives the holder an Animation with a one-second clip for every animation_type name, so
        // any type the controller asks for exists. The controller is a separate object that only
        // points at the holder.
        GameObject holder = new GameObject("Character");
        Animation animation = holder.AddComponent<Animation>();
        foreach (string clip in System.Enum.GetNames(typeof(animation_type)))
        {
            animation.AddClip(new AnimationClip { name = clip, length = 1 }, clip);
        }
        AnimationCtrl ctrl = Add<AnimationCtrl>("Ctrl");
        ctrl.charactorHolder = holder;
        return ctrl;
    }

    [Fact]
    public void AnimationCtrlPlaysClipsByTypeAndReportsTheirProgress()
    {
        AnimationInfoLoad.LoadAllAnimation();
        AnimationCtrl ctrl = Character();
        Animation animation = ctrl.charactorHolder.animation;

        // At speed 2, the one-second clip is expected to end between frame 23 and frame 24. At
        // speed 1 below it takes 48 frames, so both counts fit 1/48 second per frame.
        ctrl.PlayAnimation(2f, animation_type.Attack_Left);
        Assert.Equal("Attack_Left", ctrl.currentAnimationStr);
        Assert.True(animation["Attack_Left"].enabled);
        Assert.True(ctrl.IsPlayAttackAnimation());
        Assert.Equal(animation_type.Attack_Left, ctrl.GetCurrentAnimationPara().aniType);
        Assert.False(ctrl.IsCurrentAttackAnimationFinish());
        Frames(23);
        Assert.False(ctrl.IsAnimationFinish());
        Frames(1);
        Assert.True(ctrl.IsCurrentAttackAnimationFinish());
        Assert.True(ctrl.IsAnimationFinish());
        // IsAnimationFinish(Win) is expected to be true even though Win has not been played yet.
        Assert.True(ctrl.IsAnimationFinish(animation_type.Win));

        ctrl.PlayAnimation(1f, animation_type.Attack_Right);
        Frames(10);
        // Playing Block_Up in between makes the second Attack_Right start over. Its normalized
        // time is back to 0, and it again needs the full 48 frames.
        ctrl.PlayAnimation(1f, animation_type.Block_Up);
        ctrl.PlayAnimation(1f, animation_type.Attack_Right);
        Assert.Equal(0f, animation["Attack_Right"].normalizedTime);
        Frames(47);
        Assert.False(ctrl.IsCurrentAttackAnimationFinish());
        Frames(1);
        Assert.True(ctrl.IsCurrentAttackAnimationFinish());

        // A negative speed is expected to start Win at normalized time 1. Attack_Left, which was
        // enabled earlier, is switched off, and with Win current the attack-finished check gives
        // true.
        ctrl.PlayAnimationEnforce(-1f, animation_type.Win);
        Assert.False(animation["Attack_Left"].enabled);
        Assert.Equal(1f, ctrl.GetCurrentAnimationNormalizedTime());
        Assert.False(ctrl.IsPlayAttackAnimation());
        Assert.True(ctrl.IsCurrentAttackAnimationFinish());
        Frames(10);
        // Running backwards at 1/48 second per frame, normalized time is about 0.79 after 10
        // frames, 0.58 after 20 and 0.375 after 30, so it passes 0.5 between the two checks.
        Assert.False(ctrl.IsAnimationFinishBack(animation_type.Win, 0.5f));
        Frames(20);
        Assert.True(ctrl.IsAnimationFinishBack(animation_type.Win, 0.5f));

        ctrl.walkSpeed = 2;
        // Walk_02 is removed from the table first, so PlayRun has to work without its entry. The
        // expected speed 1.5 equals run speed 3 over walkSpeed 2.
        AnimationManager.animationList.Remove("Walk_02");
        ctrl.PlayRun(3);
        Assert.Equal((animation_type.Walk_02, 1.5f), (ctrl.GetCurrentAnimationType(), ctrl.GetCurrentAnimationSpeed()));
        Assert.False(ctrl.IsPlayAttackAnimation());
        Assert.Equal("Walk_02", ctrl.GetAnimationClip(animation_type.Walk_02).name);
    }
}
