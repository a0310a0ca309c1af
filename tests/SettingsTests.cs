/*
 * Checks the settings window through taps and drags: tab switching, the graphics and fog boxes,
 * the camera sensitivity and draw distance sliders, and the music toggle. Each value is read back
 * from PlayerPrefs or ClientMemory, from the live scene, and again after a restart on the same
 * prefs file.
 */
using UnityEngine;
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// A box counts as ticked when its Tick child's GUITexture is enabled.
    /// </summary>
    static bool Ticked(string box)
    {
        return GameObject.Find(box).transform.Find("Tick").GetComponent<GUITexture>().enabled;
    }

    [Fact]
    public void InTheWorldTheSettingsTabsSwitchAndHighGraphicsAndFogAreTickedStoredAndApplied()
    {
        var game = TestGame.Start();
        game.Do("tap StartGame");
        game.Do("tap SettingsButton");
        Assert.Equal("Settings", GameObject.Find("_Manager").GetComponent<MainMenuManager>().WindowString);
        // A new prefs file starts on low graphics and fog off.
        Assert.True(Ticked("GraphicsLow"));
        Assert.True(Ticked("FogOff"));

        game.Do("tap ControlsTab");
        // Each tab removes the other tab's controls from the scene, so Find returns null for them.
        Assert.Null(GameObject.Find("GraphicsHigh"));
        Assert.NotNull(GameObject.Find("Slider_CameraSensitivity"));
        game.Do("tap GraphicsTab");
        Assert.Null(GameObject.Find("Slider_CameraSensitivity"));

        game.Do("tap GraphicsHigh");
        game.Do("tap FogOn");
        Assert.True(Ticked("GraphicsHigh") && Ticked("FogOn"));
        Assert.False(Ticked("GraphicsLow") || Ticked("FogOff"));
        Assert.Equal("High", ClientMemory.GetString("GraphicsSetting"));
        Assert.Equal("On", ClientMemory.GetString("FogSetting"));
        Assert.True(RenderSettings.fog);

        // The stored fog is applied again once the settings open after a restart.
        game = GameHost.Boot(PlayerPrefs.FilePath);
        Assert.False(RenderSettings.fog);
        game.Do("tap StartGame");
        game.Do("tap SettingsButton");
        Assert.True(RenderSettings.fog);

        // The stored 0.8 draws to 820; a drag past the track's left end gives 0 and 100.
        Assert.Equal(820f, Camera.main.farClipPlane, 1);
        game.Do("drag Slider_DrawDistance -600");
        Assert.Equal(0f, PlayerPrefs.GetFloat("DrawDistance"));
        // Both pairs fit 100 + 900 × the stored value.
        Assert.Equal(100f, Camera.main.farClipPlane, 1);
    }

    [Fact]
    public void TheCameraSensitivitySliderStoresItsNewPlaceAndTheWorldCameraTurnsAtIt()
    {
        var game = TestGame.Start();
        // Settings open from the title too; StartGame is tapped only at the end.
        game.Do("tap SettingsButton");
        game.Do("tap ControlsTab");
        // The knob's x is Lerp(0.34, 0.7, value); the default 0.2 puts it at 0.412.
        Assert.Equal(Mathf.Lerp(.34f, .7f, .2f), GameObject.Find("Slider_CameraSensitivity").transform.position.x, 3);
        game.Do("drag Slider_CameraSensitivity 128");
        float stored = PlayerPrefs.GetFloat("AimSensitivity");
        Assert.InRange(stored, .4f, .6f);
        // Only AimSensitivity moves; AimingSensitivity keeps 0.3.
        Assert.Equal(.3f, PlayerPrefs.GetFloat("AimingSensitivity"));

        game.Do("tap CloseSettings");
        game.Do("wait 1");
        game.Do("tap SettingsButton");
        game.Do("tap ControlsTab");
        Assert.Equal(Mathf.Lerp(.34f, .7f, stored), GameObject.Find("Slider_CameraSensitivity").transform.position.x, 3);

        game.Do("tap StartGame");
        // The world camera takes 5 + 100 × the stored value, so 0.5 would give 55.
        Assert.Equal(5f + 100f * stored, Camera.main.GetComponent<OrbitCamera>().MOUSE_SENSITIVITY, 2);
    }

    [Fact]
    public void TheSpeakerMutesAndUnmutesTheThemeMusicAndTheTitleStartsAsStored()
    {
        var game = TestGame.Start();
        var music = GameObject.Find("ThemeMusic").GetComponent<AudioSource>();
        Assert.Equal(.3f, music.volume);
        game.Do("tap MusicToggle");
        // Muted is stored as -1 and unmuted as 0, with 0.3 as the playing volume.
        Assert.Equal(-1, PlayerPrefs.GetInt("MusicVolume"));
        Assert.Equal(0f, music.volume);

        game = GameHost.Boot(PlayerPrefs.FilePath);
        music = GameObject.Find("ThemeMusic").GetComponent<AudioSource>();
        // The title reads the stored -1 and starts silent.
        Assert.Equal(0f, music.volume);
        game.Do("tap MusicToggle");
        Assert.Equal(0, PlayerPrefs.GetInt("MusicVolume"));
        Assert.Equal(.3f, music.volume);
    }
}
