/*
 * Plays background music and sound effects through one persistent audio object. The instance
 * getter finds or creates the object. Awake keeps only the first copy, loads both volumes from
 * PlayerPrefs, builds a looping child source for music and sets up the object's own source for
 * effects. The volume setters save the value and raise static events, and the music source listens
 * to its own event. Music can come from a clip or from an .ogg file under the working directory,
 * with an optional half-second fade out and in. Effects share a set of names that Start's
 * coroutine empties about 0.1 s after it fills, so a repeat inside that window is dropped.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(AudioListener))]
public class LcAudio : MonoBehaviour
{
    public const	float	DEFALUT_VOLUME_BGM	= 1.0f;
    public const	float	DEFALUT_VOLUME_FX	= 0.6f;

    private	static	LcAudio s_this = null;

    /// <summary>
    /// Returns the live instance, searching the scene first and otherwise creating a new object;
    /// AddComponent runs Awake at once, and Awake assigns s_this before the getter returns.
    /// </summary>
    public static LcAudio instance
    {
        get
        {
            if ( null == s_this )
            {
                s_this = GameObject.FindObjectOfType(typeof(LcAudio)) as LcAudio;
            }

            if ( null == s_this )
            {
                GameObject go = new GameObject(typeof(LcAudio).ToString());
                go.AddComponent<LcAudio>();
            }

            return s_this;
        }
    }

    /// <summary>
    /// BGM볼륨에 변경이 있으면 호출되는 event
    /// </summary>
    public static event System.Action<float> _EventVolumeBGMChanged;
    
    /// <summary>
    /// FX볼륨에 변경이 있으면 호출되는 event
    /// </summary>
    public static event System.Action<float> _EventVolumeFXChanged;

    protected static float m_fVolumeBGM;
    /// <summary>
    /// Setting stores the value under VOLUME_BGM, then notifies listeners; the instance's own
    /// handler stops the music at zero or applies the new volume.
    /// </summary>
    public static float _VolumeBGM
    {
        get
        {
            return m_fVolumeBGM;
        }
        
        set
        {
            PlayerPrefs.SetFloat( "VOLUME_BGM", value );
            m_fVolumeBGM = value;

            if ( null != _EventVolumeBGMChanged )
                _EventVolumeBGMChanged.Invoke( value );
        }
    }

    protected static float m_fVolumeFX;
    /// <summary>
    /// Setting stores the value under VOLUME_FX and notifies listeners; effects read this value
    /// each time they play, so a change applies to the next effect started.
    /// </summary>
    public static float _VolumeFX
    {
        get
        {
            return m_fVolumeFX;
        }

        set
        {
            PlayerPrefs.SetFloat( "VOLUME_FX", value );
            m_fVolumeFX = value;

            if ( null != _EventVolumeFXChanged )
                _EventVolumeFXChanged.Invoke( value );
        }
    }

    AudioSource m_BGM = null;

    /// <summary>
    /// Names of clips or paths played recently; a name already in the set suppresses a second play
    /// until IEClearBuffer empties it.
    /// </summary>
    HashSet<string> m_SoundBuffer = new HashSet<string>();
    public IEnumerator ClearBuffer()
    {
        yield return new WaitForSeconds(BUFFER_CLEAR_TIME);

        m_SoundBuffer.Clear();

        StartCoroutine( ClearBuffer() );
    }

    void Awake()
    {
        // A second copy destroys itself, so only the first instance and its BGM child remain.
        if ( s_this )
        {
            Destroy( this );
            Destroy( gameObject );

            return;
        }

        s_this = this;

        DontDestroyOnLoad( this );

        // load volume
        m_fVolumeBGM = PlayerPrefs.GetFloat("VOLUME_BGM", DEFALUT_VOLUME_BGM);
        // Both volumes must be loaded before CreateBGM runs, so that the music source starts at
        // the saved level.
        m_fVolumeFX = PlayerPrefs.GetFloat("VOLUME_FX", DEFALUT_VOLUME_FX);

        // FXSound
        CreateBGM();
        GetComponent<AudioSource>().volume = m_fVolumeFX;
        GetComponent<AudioSource>().playOnAwake = false;
        GetComponent<AudioSource>().spatialBlend = 0;
    }

    void CreateBGM()
    {
        // BGM ---------------
        GameObject bgmObj = new GameObject("BGM");
        bgmObj.transform.parent = transform;

        m_BGM = bgmObj.AddComponent<AudioSource>();
        m_BGM.playOnAwake = false;
        m_BGM.volume = m_fVolumeBGM;
        m_BGM.spatialBlend = 0;
        m_BGM.loop = true;
    }

    void OnEnable()
    {
        _EventVolumeBGMChanged += EventVolumeBGMChanged;
    }

    void OnDisable()
    {
        _EventVolumeBGMChanged -= EventVolumeBGMChanged;
    }

    void EventVolumeBGMChanged(float vol)
    {
        // A volume of exactly zero stops the music rather than playing it silently; any other
        // value applies the new volume and restarts a stopped track.
        if ( 0.0f == vol )
        {
            StopBGM();
        }
        else if ( m_BGM )
        {
            m_BGM.GetComponent<AudioSource>().volume = vol;
            if ( !m_BGM.GetComponent<AudioSource>().isPlaying )
            {
                m_BGM.GetComponent<AudioSource>().Play();
            }
        }
    }

    void Start()
    {
        StartCoroutine( IEClearBuffer() );
    }

    public void PlayAtClipBGM( AudioClip clip, bool loop, bool fade )
    {
        StartCoroutine( IEPlayAtClipBGM( clip, loop, fade ) );
    }

    //	Resource Load Play
    IEnumerator IEPlayAtClipBGM( AudioClip clip, bool loop, bool fade )
    {
        if ( null == clip )
            yield break;

        // The fade lowers the volume linearly, and t grows by twice the frame time; at 60 frames
        // per second t reaches 1 after about 30 frames, roughly half a second.
        if ( fade )
        {
            float t = 0.0f;
            while ( t < 1.0f )
            {
                m_BGM.GetComponent<AudioSource>().volume = _VolumeBGM * (1.0f - t);
                t += Time.deltaTime * 2.0f;
                yield return null;
            }
            m_BGM.GetComponent<AudioSource>().volume = 0.0f;
        }

        
        m_BGM.GetComponent<AudioSource>().clip = clip;
        m_BGM.GetComponent<AudioSource>().loop = loop;

        // Play waits until the clip's audio data has finished loading.
        while ( m_BGM.GetComponent<AudioSource>().clip.loadState != AudioDataLoadState.Loaded )
            yield return null;

        m_BGM.GetComponent<AudioSource>().Play();
        

        if ( fade )
        {
            float t = 0.0f;
            while ( t < 1.0f )
            {
                m_BGM.GetComponent<AudioSource>().volume = _VolumeBGM * t;
                t += Time.deltaTime * 2.0f;
                yield return null;
            }
        }

        // Sets the exact saved volume, because the fade loop stops at the last frame's fraction;
        // this line also sets the volume when there is no fade.
        m_BGM.GetComponent<AudioSource>().volume = _VolumeBGM;
    }

    //	Resource Load Play
    public void PlayAtClipFX( AudioClip clip )
    {
        if ( null == clip )
            return;

        StartCoroutine( IEPlayFX( clip ) );
    }

    public IEnumerator IEPlayFX( AudioClip clip )
    {
        // A clip whose name is already in the current clear window is skipped; for example, two
        // calls in one frame give one sound.
        if ( m_SoundBuffer.Contains( clip.name ) )
            yield break;

        m_SoundBuffer.Add( clip.name );

        //	Resource Load Play
        AudioSource.PlayClipAtPoint( clip, Vector3.zero, _VolumeFX );
    }

    public void PlayFXAtPath( string path )
    {
        StartCoroutine( IEPlayFX( path ) );
    }

    public IEnumerator IEPlayFX( string path )
    {
        if ( m_SoundBuffer.Contains( path ) )
            yield break;

        //	Resource Load
        string fullpath = "file:///" + System.Environment.CurrentDirectory + "/" + path + ".ogg";
        // The path is built from the working directory, the given path and .ogg; for the path
        // sfx/click it ends in /sfx/click.ogg.
        Debug.Log(fullpath);
        using( WWW w = new WWW(fullpath) )
        {
            yield return w;

            // A failed load, or a clip that cannot be read, ends quietly without playing anything
            // or recording the path.
            if ( null != w.error )
                yield break;

            AudioClip clip = w.GetAudioClip( false, false, AudioType.OGGVORBIS );

            if ( null == clip )
                yield break;

            // The path is recorded only after a successful load, so the check at the top sees only
            // paths that have already played.
            m_SoundBuffer.Add( path );

            //	Resource Load Play
            AudioSource.PlayClipAtPoint( clip, Vector3.zero, _VolumeFX );
        }
    }

    /// <summary>
    /// Loads the path plus .ogg from the working directory, then runs the same fade-and-play steps
    /// as PlayAtClipBGM.
    /// </summary>
    public void PlayBGMAtPath( string path, bool loop, bool fade )
    {
        StartCoroutine( IEPlayBGM( path, loop, fade ) );
    }

    //	Resource Load Play
    IEnumerator IEPlayBGM( string path, bool loop, bool fade )
    {
        //	Resource Load
        string fullpath = "file:///" + System.Environment.CurrentDirectory + "/" + path + ".ogg";
        Debug.Log(fullpath);
        using( WWW w = new WWW(fullpath) )
        {
            yield return w;

            if ( null != w.error )
                yield break;

            AudioClip clip = w.GetAudioClip( false, false, AudioType.OGGVORBIS );

            if ( null == clip )
                yield break;

            if ( fade )
            {
                float t = 0.0f;
                while ( t < 1.0f )
                {
                    m_BGM.GetComponent<AudioSource>().volume = _VolumeBGM * (1.0f - t);
                    t += Time.deltaTime * 2.0f;
                    yield return null;
                }
                m_BGM.GetComponent<AudioSource>().volume = 0.0f;
            }

            
            m_BGM.GetComponent<AudioSource>().clip = clip;
            m_BGM.GetComponent<AudioSource>().loop = loop;

            while ( m_BGM.GetComponent<AudioSource>().clip.loadState != AudioDataLoadState.Loaded )
                yield return null;

            m_BGM.GetComponent<AudioSource>().Play();
            
		
            if ( fade )
            {
                float t = 0.0f;
                while ( t < 1.0f )
                {
                    m_BGM.GetComponent<AudioSource>().volume = _VolumeBGM * t;
                    t += Time.deltaTime * 2.0f;
                    yield return null;
                }
            }

            m_BGM.GetComponent<AudioSource>().volume = _VolumeBGM;
        }
    }

    /// <summary>
    /// stop bgm
    /// </summary>
    public void StopBGM()
    {
        // Does nothing until the music source has been created.
        if ( !m_BGM )
            return;

        m_BGM.GetComponent<AudioSource>().Stop();
    }

    public const	float	BUFFER_CLEAR_TIME	= 0.1f;
    /// <summary>
    /// Waits until a name is recorded, then empties the set 0.1 s later and starts a fresh copy of
    /// itself, so each window begins at the first play after a clear.
    /// </summary>
    IEnumerator IEClearBuffer()
    {
        while ( 0 == m_SoundBuffer.Count )
            yield return null;

        yield return new WaitForSeconds(BUFFER_CLEAR_TIME);

        m_SoundBuffer.Clear();

        StartCoroutine( IEClearBuffer() );
    }
}
