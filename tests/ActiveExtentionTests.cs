/*
 * Checks the helpers that switch a game object's renderer and colliders on and off, tint a sprite
 * gray or white, and read or set enabled flags through any of its components. Each test begins
 * with App.Start. The helpers are called from a GameObject, a Transform or a single component, and
 * the assertions read all sibling components back, so they show that each helper acts on the whole
 * object. Calls on an object that lacks those components are expected to return without throwing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ActiveExtentionTests
{
    /// <summary>
    /// An empty script component, used to call the collider helpers from a MonoBehaviour and to
    /// fill the list handed to InVailBtnCollider.
    /// </summary>
    private class Touchable : MonoBehaviour
    {
    }

    /// <summary>
    /// Builds one object holding a SpriteRenderer, a Collider and a Collider2D, all enabled at the
    /// start; the new object is active, so AddComponent runs Reset and then Awake.
    /// </summary>
    private static (SpriteRenderer, Collider, Collider2D) Sprite(string name)
    {
        var gameObject = new GameObject(name);
        return (gameObject.AddComponent<SpriteRenderer>(), gameObject.AddComponent<Collider>(), gameObject.AddComponent<Collider2D>());
    }

    [Fact]
    public void ShowHideAndEnableDisableChangeWhatIsThereAndSkipTheRest()
    {
        App.Start();
        var (renderer, collider, collider2D) = Sprite("Sprite");
        var bare = new GameObject("Bare");

        // Disable and Enable are reached from the object, its Transform and the renderer, and each
        // call flips all three components together.
        renderer.gameObject.Disable();
        Assert.Equal((false, false, false), (renderer.enabled, collider.enabled, collider2D.enabled));
        renderer.transform.Enable();
        Assert.Equal((true, true, true), (renderer.enabled, collider.enabled, collider2D.enabled));
        renderer.Disable();
        Assert.Equal((false, false, false), (renderer.enabled, collider.enabled, collider2D.enabled));

        // isRenderer reads true after Show, and Hide called through the collider still makes the
        // sibling renderer's IsShow false.
        renderer.transform.Show();
        Assert.True(renderer.gameObject.isRenderer());
        collider.Hide();
        Assert.False(renderer.IsShow());
        Assert.False(collider.enabled);
        // This object has only a Transform, so there is nothing to switch: every helper must
        // return without throwing, and isRenderer reads false.
        bare.Show();
        bare.Disable();
        bare.transform.Hide();
        bare.ColliderOff();
        Assert.False(bare.isRenderer());
    }

    [Fact]
    public void ColliderHelpersAndValidityColours()
    {
        App.Start();
        var (renderer, collider, collider2D) = Sprite("Sprite");
        var touchable = renderer.gameObject.AddComponent<Touchable>();

        // InVailCollider turns off only the colliders and leaves the renderer shown. VailCollider,
        // called from the script component, turns both colliders back on. The list form turns them
        // off for each listed object.
        renderer.gameObject.InVailCollider();
        Assert.Equal((true, false, false), (renderer.enabled, collider.enabled, collider2D.enabled));
        touchable.VailCollider();
        Assert.Equal((true, true), (collider.enabled, collider2D.enabled));
        new List<Touchable> { touchable }.InVailBtnCollider();
        Assert.Equal((false, false), (collider.enabled, collider2D.enabled));
        renderer.ColliderOn();
        Assert.Equal((true, true), (collider.enabled, collider2D.enabled));
        ((Collider2D)null).Disable();

        // Invaild tints the sprite Color.gray and turns off both colliders; Vaild restores
        // Color.white and both colliders, so colour and touchability change together.
        renderer.Invaild();
        Assert.Equal((Color.gray, false, false), (renderer.color, collider.enabled, collider2D.enabled));
        renderer.Vaild();
        Assert.Equal((Color.white, true, true), (renderer.color, collider.enabled, collider2D.enabled));
    }

    [Fact]
    public void EnabledByReflectionAnimatorButtonAndActive()
    {
        App.Start();
        var gameObject = new GameObject("Animated");
        var animator = gameObject.AddComponent<Animator>();
        var button = gameObject.AddComponent<Button>();

        // The animator has just been disabled, yet PlayAnime leaves it enabled and playing the
        // named state, which shows that PlayAnime enables it again.
        animator.SetEnable(false);
        Assert.False(animator.IsEnable());
        animator.PlayAnime("Walk");
        Assert.Equal((true, "Walk"), (animator.enabled, animator.stateName));

        // A Transform has no enabled flag, and null is left alone: both read as enabled.
        gameObject.transform.SetEnable(false);
        ((Component)null).SetEnable(false);
        Assert.True(gameObject.transform.IsEnable());
        Assert.True(((Component)null).IsEnable());

        // ButtonOff and ButtonOn are checked through the Button's enabled flag.
        button.ButtonOff();
        Assert.False(button.enabled);
        button.ButtonOn();
        Assert.True(button.enabled);

        // SetActive and ActiveSelf reach the GameObject through its Transform.
        gameObject.transform.SetActive(false);
        Assert.False(gameObject.transform.ActiveSelf());
        gameObject.transform.SetActive(true);
        Assert.True(gameObject.transform.ActiveSelf());
    }
}
