using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pairs a source with its target volume so both can pass through the single argument of a
/// string-named StartCoroutine call.
/// </summary>
public class FadeInfo
{
    public readonly AudioSource CurrSource;
    public readonly float Volume;

    public FadeInfo(AudioSource currSource, float volume)
    {
        CurrSource = currSource;
        Volume = volume;
    }
}

public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// Used as the Lerp fraction per second; at 60 fps each frame closes about 2/60, or 3.3%, of
    /// the remaining gap.
    /// </summary>
    private const float FadeSpeed = 2f;
    private const float MusicSwitchDelay = 1f;
    private const string MusicKey = "music";
    private const string SoundKey = "sound";

    #region sounds
    public AudioSource CageBreak;
    public AudioSource ChocolateBreak;
    public AudioSource Click;
    public AudioSource CupcakeBreak;
    public AudioSource Dm3Explosion;
    public AudioSource Fish;
    public AudioSource FrozenBear;
    public AudioSource IceBreak;
    public AudioSource Loss;
    public AudioSource Match4;
    public AudioSource OnSodaCrush;
    public AudioSource Shuffle;
    public AudioSource SimpleMatch;
    public AudioSource SodaBear;
    public AudioSource SodaCrushBonus;
    public AudioSource SodaRise;
    public AudioSource SuperMatch;
    public AudioSource Switch;
    public AudioSource Win;
    public AudioSource ChocolateSpawn;
    public AudioSource Match5Effect;
    public AudioSource HoneyDestroy;
    public AudioSource GumSpawn;

    public AudioSource GameTheme;
    public AudioSource MenuTheme;
    #endregion

    public static SoundManager I;

    /// <summary>
    /// Keyed by instance ID and filled only with the two themes, so GetVolume on any other source
    /// logs an error and yields 0.
    /// </summary>
    private Dictionary<int, float> _initVolumes = new Dictionary<int, float>();
    private bool _isFaiding;
    private AudioSource _fadeOutSource;
    private AudioSource _fadeInSource;

    private int _currMainTrackIndex;
    private bool _musicEnabled;
    private bool _soundEnabled;

    private void Awake()
    {
        I = this;
        // Add throws if MenuTheme and GameTheme are the same AudioSource, because both entries
        // would share one key.
        _initVolumes.Add(MenuTheme.GetInstanceID(), MenuTheme.volume);
        _initVolumes.Add(GameTheme.GetInstanceID(), GameTheme.volume);
    }

    public static void Init()
    {
        // Setting MusicEnabled here also runs the track setter, so with the default index 0 the
        // menu theme starts fading in.
        I.MusicEnabled = PPManager.GetBool(MusicKey, true);
        I.SoundEnabled = PPManager.GetBool(SoundKey, true);
    }

    #region props
    public int CurrMainTrackIndex
    {
        get
        {
            return _currMainTrackIndex;
        }
        set
        {
            // The index is stored even while music is off, so turning music back on starts the
            // right theme.
            _currMainTrackIndex = value;
            if (MusicEnabled == false)
            {
                return;
            }
            AudioSource prTrack = null, nxTrack = null;
            // Index 0 selects the menu theme and any other value selects the game theme. prTrack
            // stays null when the other theme is silent, which makes FadeOutFadeIn skip the
            // fade-out.
            if (_currMainTrackIndex == 0)
            {
                nxTrack = MenuTheme;
                if (GameTheme.isPlaying)
                {
                    prTrack = GameTheme;
                }
            }
            else
            {
                nxTrack = GameTheme;
                if (MenuTheme.isPlaying)
                {
                    prTrack = MenuTheme;
                }
            }
            StartFadeOutFadeIn(new AudioSource[] { prTrack, nxTrack });
        }
    }

    public bool MusicEnabled
    {
        get { return _musicEnabled; }
        set
        {
            _musicEnabled = value;
            if (_musicEnabled)
            {
                // Self-assignment reruns the CurrMainTrackIndex setter to start the current theme.
                CurrMainTrackIndex = CurrMainTrackIndex;
            }
            else
            {
                StopTracks();
            }
            PPManager.SetBool(MusicKey, _musicEnabled);
        }
    }

    public bool SoundEnabled
    {
        get { return _soundEnabled; }
        set
        {
            _soundEnabled = value;
            PPManager.SetBool(SoundKey, _soundEnabled);
        }
    }
    #endregion

    #region public methods
    public void PlayCupcakeBreak()
    {
        PlaySound(CupcakeBreak);
    }

    public void PlayDm3Explosion()
    {
        PlaySound(Dm3Explosion, false);
    }

    public void StartPlayingFish()
    {
        PlaySound(Fish, false);
    }

    public void StopPlayingFish()
    {
        if (SoundEnabled && Fish.isPlaying)
        {
            Fish.Stop();
        }
    }

    public void PlayFrozenBear()
    {
        PlaySound(FrozenBear, false);
    }

    public void PlayIceBreak()
    {
        PlaySound(IceBreak);
    }

    public void PlayLoss()
    {
        PlaySound(Loss, false);
    }

    public void PlayMatch4()
    {
        PlaySound(Match4);
    }

    public void PlaySimpleMatch()
    {
        PlaySound(SimpleMatch);
    }

    public void PlaySodaBear()
    {
        PlaySound(SodaBear, false);
    }

    public void PlaySodaCrushBonus()
    {
        PlaySound(SodaCrushBonus, false);
    }

    public void PlaySodaRise()
    {
        PlaySound(SodaRise);
    }

    public void PlaySuperMatch()
    {
        PlaySound(SuperMatch);
    }

    public void PlaySwitch()
    {
        PlaySound(Switch);
    }

    public void PlayWin()
    {
        PlaySound(Win, false);
    }

    //additional sounds
    public void PlayChocolateSpawn()
    {
        PlaySound(ChocolateSpawn);
    }

    public void PlayMatch5Effect()
    {
        PlaySound(Match5Effect);
    }

    public void PlayChocolateBreak()
    {
        PlaySound(ChocolateBreak);
    }

    public void PlayCageBreak()
    {
        PlaySound(CageBreak);
    }

    public void PlayOnSodaCrush()
    {
        PlaySound(OnSodaCrush);
    }

    public void PlayClick()
    {
        PlaySound(Click, false);
    }

    public void PlayHoneyDestroy()
    {
        PlaySound(HoneyDestroy);
    }

    public void PlayGum()
    {
        PlaySound(GumSpawn);
    }

    public void PlayShuffle()
    {
        PlaySound(Shuffle, false);
    }

    #endregion

    private void StopTracks()
    {
        MenuTheme.Stop();
        GameTheme.Stop();
    }

    /// <summary>
    /// With solo true, a source that is already playing is left alone, so rapid repeats collapse
    /// into one sound. With solo false, Play restarts it from the beginning.
    /// </summary>
    private void PlaySound(AudioSource sound, bool solo = true)
    {
        if (SoundEnabled)
        {
            if (sound.isPlaying && solo)
            {
                return;
            }
            sound.Play();
        }
    }

    #region fade out & fade in
    private float GetVolume(AudioSource sound)
    {
        float result;
        // On a miss TryGetValue leaves result at 0, which is what gets returned.
        if (!_initVolumes.TryGetValue(sound.GetInstanceID(), out result))
        {
            Debug.LogError("no such sound found: " + sound.name + " ;" + sound.GetInstanceID());
        }
        return result;
    }

    private void StartFadeOutFadeIn(AudioSource[] sources)
    {
        // Stopping first snaps an interrupted switch to its end state: outgoing source silent,
        // incoming one at full recorded volume.
        StopFadeOutFadeIn();
        // Started by name so StopCoroutine with the same string can end it.
        StartCoroutine("FadeOutFadeIn", sources);
    }

    private void StopFadeOutFadeIn()
    {
        StopCoroutine("FadeOutFadeIn");
        StopFadeTo();
        if (_fadeOutSource != null)
        {
            _fadeOutSource.volume = 0;
        }
        if (_fadeInSource != null)
        {
            _fadeInSource.volume = GetVolume(_fadeInSource);
        }
    }

    private IEnumerator FadeOutFadeIn(AudioSource[] sources)
    {
        // Slot 0 is the outgoing track and may be null; slot 1 is the incoming track.
        _fadeOutSource = sources[0];
        _fadeInSource = sources[1];

        if (_fadeOutSource)
        {
            StartFadeTo(new FadeInfo(_fadeOutSource, 0));

            // FadeTo clears _isFaiding once the volume reaches its target, which releases this
            // wait.
            while (_isFaiding)
            {
                yield return null;
            }
            _fadeOutSource.Pause();
            yield return new WaitForSeconds(MusicSwitchDelay);
            // The incoming theme starts from silence only after a fade-out. Without one, it fades
            // up from whatever volume it already has.
            _fadeInSource.volume = 0;
        }
        if (_fadeInSource.isPlaying == false)
        {
            _fadeInSource.Play();
        }

        // Not awaited, so the coroutine ends here while FadeTo finishes the fade-in on its own.
        StartFadeTo(new FadeInfo(_fadeInSource, GetVolume(_fadeInSource)));
    }

    private void StartFadeTo(FadeInfo fadeInfo)
    {
        if (fadeInfo.CurrSource == null)
        {
            return;
        }
        // Set before starting so FadeOutFadeIn's wait loop sees it on its next frame.
        _isFaiding = true;
        StartCoroutine("FadeTo", fadeInfo);
    }

    private void StopFadeTo()
    {
        StopCoroutine("FadeTo");
        _isFaiding = false;
    }

    private IEnumerator FadeTo(FadeInfo fadeInfo)
    {
        AudioSource applyTo = fadeInfo.CurrSource;
        float volume = fadeInfo.Volume;

        while (true)
        {
            // Each step moves a fixed fraction of the remaining distance. From 1 toward 0 at 60
            // fps the volume shrinks by about 3.3% per frame and drops below 0.05 after roughly 89
            // frames, about 1.5 seconds.
            applyTo.volume = Mathf.Lerp(applyTo.volume, volume, Time.deltaTime * FadeSpeed);
            // Lerp approaches but never lands exactly, so within 0.05 the volume is snapped to the
            // target and the loop ends.
            if (Mathf.Abs(applyTo.volume - volume) < 0.05f)
            {
                applyTo.volume = volume;
                break;
            }
            yield return null;
        }
        _isFaiding = false;
    }
    #endregion
}
