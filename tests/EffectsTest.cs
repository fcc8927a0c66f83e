/*
 * Tests the visual effect scripts by stepping Host frames of known length and reading back
 * renderers, image alpha, light values, positions and text. Most expected numbers are elapsed
 * seconds multiplied by a rate.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectsTest : GameTest
{
    /// <summary>
    /// The method is generic so that one check covers both outfitter and controller pairs. The
    /// controller is dynamic so that WeaponState can be set on either type.
    /// </summary>
    static void ShowsOnlyTheHeldWeapon<TOutfitter, TController>() where TOutfitter : Component where TController : Component
    {
        List<WeaponSlot> slots = Enumerable.Range(0, 3).Select(i => new WeaponSlot { models = new List<Renderer> { new GameObject("m").AddComponent<Renderer>(), new GameObject("m").AddComponent<Renderer>() } }).ToList();
        TOutfitter outfitter = Place<TOutfitter>(new { weapons = slots });
        dynamic controller = Place<TController>(new { WeaponState = 1 });
        ((Component)controller).transform.SetParent(outfitter.transform);
        string Enabled() => string.Concat(slots.SelectMany(s => s.models).Select(m => m.enabled ? "1" : "0"));
        Host.Step(0.1f);
        // Each slot gives two digits in slot order. WeaponState 1 lights only the second slot, so
        // slots count from 0, and 2 then moves the lit pair to the third slot.
        Assert.Equal("001100", Enabled());
        controller.WeaponState = 2;
        Host.Step(0.1f);
        Assert.Equal("000011", Enabled());
    }

    [Fact]
    public void OutfittersShowOnlyTheHeldWeaponsModels()
    {
        ShowsOnlyTheHeldWeapon<Outfitter, CharacterDemoController>();
        ShowsOnlyTheHeldWeapon<PhysicsCharacterOutfitter, PhysicsCharacterController>();
    }

    [Fact]
    public void FaderFadesOutAfterItsDelayThenInAndHides()
    {
        UIFader fader = Place<UIFader>();
        fader.img.enabled = false;
        // With a 0.5 s delay, the image stays off at 0.25 s. It is on at half alpha at 1 s and
        // fully opaque at 1.75 s.
        fader.Fade(UIFader.FADE.FadeOut, 1, 0.5f);
        Host.Step(0.25f);
        Assert.False(fader.img.enabled);
        Host.Step(0.25f, 3);
        Assert.Equal((true, 0.5f), (fader.img.enabled, fader.img.color.a));
        Host.Step(0.25f, 3);
        Assert.Equal((true, 1f), (fader.img.enabled, fader.img.color.a));
        // Fading in brings alpha to 0.5 after 0.5 s and to 0 after 1 s, when the image is switched
        // off again.
        fader.Fade(UIFader.FADE.FadeIn, 0.5f);
        Host.Step(0.25f, 2);
        Assert.Equal((true, 0.5f), (fader.img.enabled, fader.img.color.a));
        Host.Step(0.25f, 2);
        Assert.Equal((false, 0f), (fader.img.enabled, fader.img.color.a));
        // A fader with no image must take a Fade call without throwing.
        Place<UIFader>(new { img = (Image)null }).Fade(UIFader.FADE.FadeOut, 1);
    }

    [Fact]
    public void LightFadesOffOnceItsTimeHasPassedAndIsDestroyed()
    {
        // Intensity drops by fadeSpeed × 0.25 s = 0.5 per frame from the frame at 0.5 s: 1, then
        // 0.5, then 0. At 0 the object is also destroyed by the end of that frame.
        lightAutoOff light = Place<lightAutoOff>(new { fadeLimit = 0.5f, fadeSpeed = 2f });
        Light lamp = light.gameObject.AddComponent<Light>();
        Host.Step(0.25f);
        Assert.Equal(1f, lamp.intensity);
        Host.Step(0.25f);
        Assert.Equal(0.5f, lamp.intensity);
        Host.Step(0.25f);
        Assert.Equal(0f, lamp.intensity);
        Assert.False(light.gameObject);
    }

    [Fact]
    public void LightColourChangesAtRandomIntervalsOrEveryFrame()
    {
        Color red = new Color(1, 0, 0, 1), blue = new Color(0, 0, 1, 1);
        lightColorChange change = Place<lightColorChange>(new { colors = new[] { red }, minTime = 0.2f, maxTime = 0.3f });
        Light lamp = change.gameObject.AddComponent<Light>();
        // The first frame sets the only colour and draws a wait between minTime and maxTime. The
        // next frame must leave the blue set by hand alone.
        Host.Step(0.1f);
        Assert.Equal(red, lamp.color);
        Assert.InRange(change.curTime, 0.2f, 0.3f);
        lamp.color = blue;
        Host.Step(0.1f);
        Assert.Equal(blue, lamp.color);
        change.everyFrame = true;
        Host.Step(0.01f);
        Assert.Equal(red, lamp.color);
        // An empty colour list must leave the light unchanged rather than fail.
        change.colors = new Color[0];
        lamp.color = blue;
        Host.Step(0.5f);
        Assert.Equal(blue, lamp.color);
    }

    [Fact]
    public void LightsAndParticlesMoveAndGrowPerSecond()
    {
        GameObject parent = new GameObject("parent");
        parent.transform.localScale = new Vector3(2, 2, 2);
        lightTravelOverTime travel = Place<lightTravelOverTime>(new { travelDirection = new Vector3(1, 0, 0), speed = 2f, delay = 0.5f });
        lightTravelOverTime travelLocal = Place<lightTravelOverTime>(new { travelDirection = new Vector3(1, 0, 0), speed = 2f, local = true });
        particleMoveOverTime move = Place<particleMoveOverTime>(new { movement = new Vector3(0, 1, 0) });
        particleMoveOverTime moveWorld = Place<particleMoveOverTime>(new { movement = new Vector3(0, 1, 0), local = false });
        particleGrowOverTime grow = Place<particleGrowOverTime>(new { growth = new Vector3(1, 0, -1) });
        // Under the parent's scale of 2, a local move counts double in world space.
        foreach (Component c in new Component[] { travel, travelLocal, move, moveWorld })
            c.transform.SetParent(parent.transform);
        Host.Step(0.25f, 4);
        // travel waits 0.5 s, then moves 2 × 0.5 = 1 world unit. travelLocal moves 2 local units,
        // which is 4 in world space. move is local by default (1 × 2 = 2), while moveWorld moves 1
        // world unit. The unparented grow adds (1, 0, −1) to a scale of 1.
        Assert.Equal((1f, 4f), (travel.transform.position.x, travelLocal.transform.position.x));
        Assert.Equal((2f, 1f), (move.transform.position.y, moveWorld.transform.position.y));
        Assert.Equal((2f, 1f, 0f), (grow.transform.localScale.x, grow.transform.localScale.y, grow.transform.localScale.z));
    }

    [Fact]
    public void TypewriterRetypesItsTextOnEachEnable()
    {
        GameObject go = new GameObject("story");
        // The object starts inactive so that the first letter appears at SetActive(true), before
        // any frame is stepped.
        go.SetActive(false);
        Text text = go.AddComponent<Text>();
        text.text = "Hit!";
        typewriter writer = go.AddComponent<typewriter>();
        go.SetActive(true);
        Assert.Equal("H", text.text);
        Host.Step(0.1f, 2);
        Assert.Equal("Hit", text.text);
        go.SetActive(false);
        go.SetActive(true);
        Assert.Equal("H", text.text);
        Host.Step(0.1f);
        // Disabling and enabling the component restarts the typing, just as reactivating the
        // object does. Five more frames then finish "Hit!".
        writer.enabled = false;
        writer.enabled = true;
        Host.Step(0.1f, 5);
        Assert.Equal("Hit!", text.text);
    }

    [Fact]
    public void EasingRunsFromStartToEndAlongItsOwnCurve()
    {
        var curves = new (System.Func<float, float, float, float> ease, float quarter)[] { (MathUtilities.Sinerp, 0.38268343f), (MathUtilities.Coserp, 0.07612047f), (MathUtilities.CoSinLerp, 0.15625f) };
        foreach (var (ease, quarter) in curves)
        {
            // Each curve must reach 2 and 12 at its ends and its own value at 0.25, checked to
            // four decimal places.
            Assert.Equal(2f, ease(2, 12, 0), 4);
            Assert.Equal(12f, ease(2, 12, 1), 4);
            Assert.Equal(2 + 10 * quarter, ease(2, 12, 0.25f), 4);
        }
    }
}
