/*
 * Plays background music and sound effects and keeps the on/off choice for each in PlayerPrefs,
 * which Awake reads and the setters write. Music uses the AudioSource already on the GameObject.
 * Start adds four more sources: one for one-shot effects, one for per-domino hits, a looping
 * gimmick sound and a domino-placing loop. Update counts down two timers that throttle domino hits
 * and end the placing loop, so the effect methods need Start to have run first.
 */
using UnityEngine;


public class MySound : MonoBehaviour
{
    public bool isPlayBGM;
    public bool isPlaySE;

    public float seDominoWaitTime; //次に鳴らせるまでの待ち秒数

    public AudioClip bgm_Title;
    public AudioClip bgm_Books;
    public AudioClip []bgm_Plays;

    AudioSource seAudioSource;
    AudioSource seDominoAudioSource;
    AudioSource seLoopAudioSource;
    AudioSource seLoop2AudioSource;   //ドミノ倒しゲーム時のドミノ設置中のループ用

    public AudioClip se_common_btn;
    public AudioClip se_btn_zoomin;
    public AudioClip se_btn_zoomout;
    public AudioClip se_domino;
    public AudioClip se_domino2;
    public AudioClip se_goalLogoClip;
    public AudioClip se_createGimmick;
    public AudioClip se_killGimmick;
    public AudioClip se_countDown;
    public AudioClip se_extendLine;
    public AudioClip se_videoreward;

    float seBtnZoomInSoundTime;   //次に鳴れる時間
    float seBtnZoomOutSoundTime;  //次に鳴れる時間

    float playSELoop2Timer;   //ドミノオープン設置SEタイマー

    // Use this for initialization
    void Awake()
    {
        // The object survives scene loads, so these flags and sources stay shared across scenes.
        DontDestroyOnLoad(this);

        //Settingから前回設定を読み込み
        int soundValue = PlayerPrefs.GetInt(Define.prefKeySound, 1);
        // A missing key defaults to 1, so music and effects both start enabled on first launch;
        // any stored value above zero counts as on.
        if (soundValue > 0)
        {
            isPlayBGM = true;
        }
        else
        {
            isPlayBGM = false;
        }
        int seValue = PlayerPrefs.GetInt(Define.prefKeySE, 1);
        if (seValue > 0)
        {
            isPlaySE = true;
        }
        else
        {
            isPlaySE = false;
        }
    }

    void Start()
    {
        initSE();
    }

    // Update is called once per frame
    void Update()
    {
        if (seDominoWaitTime > 0.0f)
        {
            seDominoWaitTime -= Time.deltaTime;
        }

        if (playSELoop2Timer > 0.0f) {
            playSELoop2Timer -= Time.deltaTime;
            if (playSELoop2Timer <= 0.0f) {
                // Clearing loop lets the current pass of the clip finish and then stop, instead of
                // cutting it off.
                seLoop2AudioSource.loop = false;
            }
        }
    }

    public void setIsPlayBGM(bool setValue)
    {
        // Only the flag and the saved value change; music that is already playing keeps playing
        // until stopBGM.
        isPlayBGM = setValue;
        if (isPlayBGM)
        {
            PlayerPrefs.SetInt(Define.prefKeySound, 1);
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetInt(Define.prefKeySound, 0);
            PlayerPrefs.Save();
        }
    }

    public void setIsPlaySE(bool setValue)
    {
        isPlaySE = setValue;
        if (isPlaySE)
        {
            PlayerPrefs.SetInt(Define.prefKeySE, 1);
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetInt(Define.prefKeySE, 0);
            PlayerPrefs.Save();
        }
    }

    public void playBGM(AudioClip audioClip) {
        MyDebug.Log("playBGM");

        if (!isPlayBGM)
        {
            return;
        }

        // Asking for the clip that is already playing returns early, so the track does not restart
        // from the beginning.
        if (GetComponent<AudioSource>().clip == audioClip && GetComponent<AudioSource>().isPlaying)
        {
            return;
        }

        GetComponent<AudioSource>().clip = audioClip;
        GetComponent<AudioSource>().loop = true;
        // BGMの演奏開始を0.5秒後（0.5はあくまで適当な数字で、短かすぎなければいつでもよい）にスケジュールする。
        GetComponent<AudioSource>().PlayScheduled(AudioSettings.dspTime + 0.5);
    }

    public void stopBGM()
    {
        MyDebug.Log("stopBGM");
        GetComponent<AudioSource>().Stop();
    }

    public void initSE()
    {
        // The SE fields stay null until this runs from Start, so effect methods called earlier
        // would hit null sources.
        seAudioSource = this.gameObject.AddComponent<AudioSource>();
        seAudioSource.spatialBlend = 0.0f;

        seDominoAudioSource = this.gameObject.AddComponent<AudioSource>();
        seDominoAudioSource.spatialBlend = 0.0f;

        seLoopAudioSource = this.gameObject.AddComponent<AudioSource>();
        seLoopAudioSource.spatialBlend = 0.0f;
        seLoopAudioSource.clip = se_createGimmick;
        seLoopAudioSource.loop = false;

        seLoop2AudioSource = this.gameObject.AddComponent<AudioSource>();
        seLoop2AudioSource.spatialBlend = 0.0f;
        seLoop2AudioSource.clip = se_domino2;
        seLoop2AudioSource.loop = false;
    }

    public void playSE(AudioClip clip)
    {
        if (!isPlaySE)
        {
            return;
        }

        seAudioSource.PlayOneShot(clip);
    }

    public void playSEDomino(float pitch)
    {
        if (!isPlaySE)
        {
            return;
        }

        // Pitches within 0.02 of 1.0 go to the shared placing loop, and others play one hit each.
        // For example, 1.5 plays se_domino at pitch 1.5 and blocks further hits for 0.1 seconds,
        // while -1 falls outside the window and is played at 1.0.
        if (pitch >= 0.98f && pitch <= 1.02f)
        {
            //順番に倒れるSE再生
            playSELoopDomino();
        }
        else
        {
            //個別で再生モード
            if (seDominoWaitTime > 0.0f)
            {
                return;
            }

            if (pitch <= 0.0f)
            {
                pitch = 1.0f;
            }
            seDominoWaitTime = 0.1f;
            seDominoAudioSource.pitch = pitch;
            seDominoAudioSource.PlayOneShot(se_domino);
        }
    }

    public void playGoalLogo()
    {
        if (!isPlayBGM)
        {
            return;
        }

        seAudioSource.PlayOneShot(se_goalLogoClip);
    }

    public void playSEBtnZoomIn() {
        if (!isPlaySE) {
            return;
        }

        // The countdown advances only when this is called. Called every frame while held, it
        // replays the clip once per clip length, and the first call plays at once because the time
        // starts at zero.
        seBtnZoomInSoundTime -= Time.deltaTime;
        if (seBtnZoomInSoundTime <= 0.0f) {
            seAudioSource.PlayOneShot(se_btn_zoomin);
            seBtnZoomInSoundTime = se_btn_zoomin.length;
        }
    }

    public void playSEBtnZoomOut() {
        if (!isPlaySE) {
            return;
        }

        seBtnZoomOutSoundTime -= Time.deltaTime;
        if (seBtnZoomOutSoundTime <= 0.0f) {
            seAudioSource.PlayOneShot(se_btn_zoomout);
            seBtnZoomOutSoundTime = se_btn_zoomout.length;
        }
    }

    public void playSELoopCreateGimmick()
    {
        if (!isPlaySE)
        {
            return;
        }

        // Play restarts se_createGimmick from its start; stopSELoopCreateGimmick only clears loop,
        // so the sound ends after its current pass.
        seLoopAudioSource.loop = true;
        seLoopAudioSource.Play();
    }

    public void stopSELoopCreateGimmick()
    {
        if (seLoopAudioSource != null)
        {
            seLoopAudioSource.loop = false;
        }
    }

    public void playSELoopDomino()
    {
        if (!isPlaySE)
        {
            return;
        }

        // While the clip plays, each call keeps it looping and resets the timer to one clip
        // length, so Update ends the loop only after calls stop for that long; when idle, the call
        // plays a single pass.
        if (seLoop2AudioSource.isPlaying)
        {
            seLoop2AudioSource.loop = true;
            playSELoop2Timer = seLoop2AudioSource.clip.length * 1.0f;
        }
        else
        {
            seLoop2AudioSource.Play();
        }
    }

    public void changePicth(float val)
    {
        // Sets one pitch on all five sources; playSEDomino later overrides the domino source's
        // pitch for each hit.
        GetComponent<AudioSource>().pitch = val;    //for BGM

        seAudioSource.pitch = val;
        seDominoAudioSource.pitch = val;
        seLoopAudioSource.pitch = val;
        seLoop2AudioSource.pitch = val;
    }
}
