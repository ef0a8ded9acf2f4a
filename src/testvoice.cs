/*
 * Runs a guided driving-exam demonstration driven by a car animation, a narration clip and a
 * timeline slider. Start defers setup to Delay, which reads pay.m_pay.state to choose the scene.
 * Delay then fires the matching animator trigger, fills the rule texts on Sence.msence, and starts
 * that scene's clip. From then on, Update reads the animator's normalized time each frame to
 * decide the active camera, the visible sign objects and the step instruction. It also keeps the
 * slider and the animation in step in one direction or the other, depending on isplay. A second
 * block in Update stops at scene-specific points for user interaction, and the public handlers
 * animatorstop, eventtest and eventtest2 switch between playing and paused through the shared
 * flags isplay, ISFiveInteraction and _time2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class testvoice : MonoBehaviour
{

    /// <summary>
    /// While true, the animation drives the slider. While false, Update calls OnSliderValueChange
    /// every frame so the slider drives the animation, and it keeps the AudioSource component
    /// disabled. animatorstop, eventtest and eventtest2 are the only methods here that change it.
    /// </summary>
    public bool isplay = true;
    /// <summary>
    /// Arms the guidance pauses in Update. Each pause clears it, so after one pause fires no other
    /// window can fire until eventtest2 sets it back to true. eventtest also clears it.
    /// </summary>
    public bool ISFiveInteraction = true;
    enum InteractionStep { Btn_One, Btn_Two, Btn_Three }

    InteractionStep InteractionState;
    /// <summary>
    /// Static handle to the instance, set in Start. If several instances run Start, the last one
    /// assigned is the one stored.
    /// </summary>
    public static testvoice mtestvoice;
    public Text txt2;
    /// <summary>
    /// In every place in this file, entries 0 and 1 are switched on and off together with
    /// Sence.msence.mCamera at the same index.
    /// </summary>
    public GameObject[] SelfCamera;
    /// <summary>
    /// Receives the per-step instruction text, written with rich-text color and size tags, or
    /// string.Empty before a scene's first step.
    /// </summary>
    public Text txt;
    /// <summary>
    /// Overwritten in Delay with the Animator on the object named Tracy1. Every timing window in
    /// Update reads layer 0 of this animator.
    /// </summary>
    public Animator ani;
    /// <summary>
    /// Timeline control whose 0–1 value is compared with and copied from the animator's normalized
    /// time. It is also passed to Animator.Play when scrubbing.
    /// </summary>
    public Slider slider;
    /// <summary>
    /// Overwritten in Delay with this object's own AudioSource. Its clip and play position feed
    /// ShowAudioTime and OnSliderValueChange.
    /// </summary>
    public AudioSource music;
    /// <summary>
    /// Refreshed on every updating frame. OnSliderValueChange replays its fullPathHash, so
    /// scrubbing restarts whichever state was current at the last refresh.
    /// </summary>
    AnimatorStateInfo stateInfo;
    AnimatorClipInfo[] clipInfo;
    /// <summary>
    /// Indexed by scene as follows: OneStep uses 0, TwoStep uses 1, FourStep uses 2, ThreeStep uses
    /// 3 and fiveStep uses 4. All five scenes therefore need at least five entries.
    /// </summary>
    public AudioClip[] mclip;
    /// <summary>
    /// Seconds since the slider was last synced to the animation. Because the threshold is 0.005 s
    /// and a 60 fps frame lasts about 0.0167 s, the sync happens on nearly every playing frame.
    /// </summary>
    float _time = 0;
    /// <summary>
    /// Once this reaches 500 on a playing frame, the slider listener is added and the counter is
    /// reset. animatorstop sets it to 500 and eventtest2 sets it to 501, so the listener is added
    /// on the first playing frame after either call.
    /// </summary>
    public float _time2;
    /// <summary>
    /// Both flags become true only at the end of Delay. isupdate gates the whole per-frame timeline
    /// block, and isDelay gates the slider sync inside it.
    /// </summary>
    bool isDelay = false;
    bool isupdate = false;
    FingerControl F_Control;

    public Image StartandEnd;
    GameObject Tracy;

    /// <summary>
    /// Current playback position split into hours, minutes and seconds by ShowAudioTime.
    /// </summary>
    int currentHour;
    int currentMinute;
    int currentSecond;

    /// <summary>
    /// Length of the current clip split the same way by musiccliplength. It must be recomputed
    /// whenever music.clip changes.
    /// </summary>
    int clipHour;
    int clipMinute;
    int clipSecond;
    public Text audioTimeText;
    /// <summary>
    /// Entry 0 is shown on StartandEnd while paused and entry 1 while playing.
    /// </summary>
    public Sprite[] start_end;
    /// <summary>
    /// Hidden only by the ThreeStep branch of Delay.
    /// </summary>
    public GameObject Carshadows;
    /// <summary>
    /// Shown by every guidance pause in Update. Nothing in this file hides it again.
    /// </summary>
    public GameObject MaskImage;
    public Button[] SixBtn;
    /// <summary>
    /// Slider handle. shengcheng copies its position to the markers, and the guidance pauses dim
    /// its Image to half alpha.
    /// </summary>
    public GameObject Handle;
    /// <summary>
    /// Used by shengcheng: entries 0 and 1 are the two markers and entry 2 is the bar stretched
    /// between them.
    /// </summary>
    public GameObject[] gam;
    /// <summary>
    /// One object per scene that is switched on in Delay: OneStep uses 0, TwoStep 1, ThreeStep 2
    /// and fiveStep 3. FourStep activates none.
    /// </summary>
    public GameObject[] interaction;
    public GameObject[] BTNtest;

    /// <summary>
    /// Resets _time2 so the listener is not added early, then defers the scene setup to Delay by
    /// 0.01 s. Until Delay has run, isupdate stays false and Update skips its timeline block.
    /// </summary>
    void Start()
    {


        _time2 = 0;
        Invoke("Delay", 0.01f);
        // Assigned after the Invoke is scheduled, but still before Delay can run.
        mtestvoice = this;


    }


    /// <summary>
    /// Places two markers at the handle's positions for slider values 0.385 and 0.685, then draws a
    /// bar between them. For example, markers at x = 100 and x = 400 give a bar centred at x = 250
    /// and y = -505. Its width is the world-space distance between the two markers and its height
    /// is 10.
    /// </summary>
    public void shengcheng()
    {

        // The first call sets the slider to 0.385 and places the first marker, then moves the
        // slider to 0.685; the next call, with the slider still there, places the second marker.
        if (slider.value != 0.685f)
            slider.value = 0.385f;

        // Exact float comparison. This works only because the same literals were just assigned to
        // slider.value, so the stored value compares equal to them.
        if (slider.value == 0.385f)
        {
            gam[0].GetComponent<RectTransform>().anchoredPosition = Handle.GetComponent<RectTransform>().anchoredPosition;
            // Leaves the slider at 0.685. The next call therefore skips the reset above and takes
            // the second branch.
            slider.value = 0.685f;
        }
        else if (slider.value == 0.685f)
        {
            gam[1].GetComponent<RectTransform>().anchoredPosition = Handle.GetComponent<RectTransform>().anchoredPosition;


            // Uses world positions for the width and anchored positions for the centre, so the
            // bar's length follows the markers' on-screen separation.
            float dis = Vector3.Distance(gam[0].transform.position, gam[1].transform.position);
            float secondX = gam[1].GetComponent<RectTransform>().anchoredPosition.x;

            float firstX = gam[0].GetComponent<RectTransform>().anchoredPosition.x;

            gam[2].GetComponent<RectTransform>().anchoredPosition = new Vector3((firstX + secondX) / 2, -505, 0);
            // Width is the marker distance and height is a fixed 10.
            gam[2].GetComponent<RectTransform>().sizeDelta = new Vector2(dis, 10);
        }









    }






    /// <summary>
    /// Splits music.clip.length into whole hours, minutes and seconds. The float is cast to int
    /// before each integer division. For example, 754.6 s gives 0 hours, (int)754.6 / 60 = 12
    /// minutes, and (int)(754.6 − 720) = 34 seconds.
    /// </summary>
    void musiccliplength()
    {
        clipHour = (int)music.clip.length / 3600;
        // The cast covers the subtraction, so the remainder is truncated before dividing by 60.
        clipMinute = (int)(music.clip.length - clipHour * 3600) / 60;
        clipSecond = (int)(music.clip.length - clipHour * 3600 - clipMinute * 60);
    }

    /// <summary>
    /// Runs once, scheduled by Start. It binds the animator and audio source, then uses
    /// pay.m_pay.state to fire that scene's animator trigger, write its title and rule lines into
    /// Sence.msence, and start its narration clip. Setting isDelay and isupdate at the end hands
    /// control to Update.
    /// </summary>
    void Delay()
    {



        // GameObject.Find only returns active objects, so Tracy1 must exist and be active when
        // this runs.
        ani = GameObject.Find("Tracy1").GetComponent<Animator>();
        music = GetComponent<AudioSource>();

        // Each branch sets the clip before calling musiccliplength, because that method reads
        // music.clip.length. It then calls Play. Only the Rulestxt entries written by a branch
        // change; others keep what they held. OneStep writes entries 0–1, FourStep only entry 0,
        // and the rest write 0–2.
        if (pay.m_pay.state == pay.SenceNumber.OneStep)
        {
            interaction[0].gameObject.SetActive(true);
            Tracy = GameObject.Find("Tracy1");
            // Each scene uses its own trigger name on the same animator. Update's windows assume
            // the animation state that trigger leads to.
            Tracy.GetComponent<Animator>().SetTrigger("carback");
            Sence.msence.title.text = "倒车入库驾考规则";
            Sence.msence.Rulestxt[0].text = "1.考试过程中，车辆进退途中不得停车。项目完成时间不得超过210秒，否则成绩不合格。";
            Sence.msence.Rulestxt[1].text = "2.考生考试途中不得停车，每次停车扣5分。";
            music.clip = mclip[0];
            musiccliplength();
            music.Play();

        }
        else if (pay.m_pay.state == pay.SenceNumber.TwoStep)
        {
            interaction[1].gameObject.SetActive(true);
            Tracy = GameObject.Find("Tracy1");
            Tracy.GetComponent<Animator>().SetTrigger("carback2");
            Sence.msence.title.text = "侧方停车驾考规则";
            Sence.msence.Rulestxt[0].text = "1.项目完成时间不得超过90秒，否则不合格。";
            Sence.msence.Rulestxt[1].text = "2.考生考试途中不得停车，每次停车扣5分。";
            Sence.msence.Rulestxt[2].text = "3.行驶中车身触碰库位边线，每次扣10分。";
            music.clip = mclip[1];
            musiccliplength();
            music.Play();
        }
        else if (pay.m_pay.state == pay.SenceNumber.ThreeStep)
        {
            interaction[2].gameObject.SetActive(true);
            Tracy = GameObject.Find("Tracy1");
            Tracy.GetComponent<Animator>().SetTrigger("carforward");
            // Only this scene hides the car shadow object.
            Carshadows.gameObject.SetActive(false);
            Sence.msence.title.text = "坡道定点停车和起步驾考规则";
            Sence.msence.Rulestxt[0].text = "1.车辆不得后溜，停车时需拉手刹，起步时间不得超过30秒，车辆停止后，车身距离路边缘线应在30厘米以内。";
            Sence.msence.Rulestxt[1].text = "2.超过30厘米，未超过50厘米，扣10分；超出50厘米以上，成绩不合格。";
            Sence.msence.Rulestxt[2].text = "3.要求停车后，未拉紧驻车制动器，扣10分。";
            // ThreeStep takes clip 3 and FourStep clip 2, so the clip index does not follow the
            // order of the branches.
            music.clip = mclip[3];
            musiccliplength();
            music.Play();

        }
        else if (pay.m_pay.state == pay.SenceNumber.FourStep)
        {
            Tracy = GameObject.Find("Tracy1");
            Tracy.GetComponent<Animator>().SetTrigger("Curve");
            Sence.msence.title.text = "曲线行驶驾考规则";
            Sence.msence.Rulestxt[0].text = "1.要求行驶时，档位未挂在二挡以上，扣5分。";
            music.clip = mclip[2];
            musiccliplength();
            music.Play();

        }
        else if (pay.m_pay.state == pay.SenceNumber.fiveStep)
        {
            interaction[3].gameObject.SetActive(true);
            Tracy = GameObject.Find("Tracy1");
            Tracy.GetComponent<Animator>().SetTrigger("straight");
            Sence.msence.title.text = "直角转弯驾考规则";
            Sence.msence.Rulestxt[0].text = "1.考生考试途中不得停车，每次停车扣5分。";
            Sence.msence.Rulestxt[1].text = "2.直角转弯前应开启转向灯，完成转完后不关闭转向灯，扣10分。";
            Sence.msence.Rulestxt[2].text = "3.开转向灯少于3秒即转向，扣100分，成绩不合格。";
            music.clip = mclip[4];
            musiccliplength();
            music.Play();
        }
        // Set whatever branch ran, including when the state matched none. In that case Update
        // starts with no new clip or trigger.
        isDelay = true;
        isupdate = true;
    }


    /// <summary>
    /// Two independent parts. The first runs only after Delay: it maps the animator's normalized
    /// time to cameras, signs and text, then syncs the slider. The second, outside the isupdate
    /// check, detects guidance points and stops for interaction. Windows use strict bounds, so a
    /// time exactly on a boundary, or in a gap between windows, matches nothing and objects keep
    /// their previous state.
    /// </summary>
    void Update()
    {
        if (isupdate)
        {
            // Cached for OnSliderValueChange, which replays this state's hash.
            stateInfo = ani.GetCurrentAnimatorStateInfo(0);
            _time += Time.deltaTime;
            _time2 += Time.deltaTime;










            // Keeps the pair of ChangeWinColor objects matching whether the main camera component
            // is enabled. Object 1 shows while it is on and object 0 while it is off.
            if (mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled)
            {
                Sence.msence.ChangeWinColor[0].SetActive(false);
                Sence.msence.ChangeWinColor[1].SetActive(true);
            }
            else
            {
                Sence.msence.ChangeWinColor[0].SetActive(true);
                Sence.msence.ChangeWinColor[1].SetActive(false);
            }


            // Updates the position readout every frame, whatever the scene.
            ShowAudioTime();

            // OneStep timeline. Before 0.1455 everything is hidden and the text is cleared. Each
            // later window then enables one camera view, flashes its sign objects in a narrower
            // sub-window, and shows one step instruction.
            if (pay.m_pay.state == pay.SenceNumber.OneStep)
            {
                if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.1455f)
                {
                    txt.text = string.Empty;
                    SelfCamera[0].gameObject.SetActive(false);
                    Sence.msence.mCamera[0].gameObject.SetActive(false);
                    SelfCamera[1].gameObject.SetActive(false);
                    Sence.msence.mCamera[1].gameObject.SetActive(false);
                    Sence.msence.sign[8].gameObject.SetActive(false);

                    mTrigger.instance.D_sign[0].gameObject.SetActive(false);
                    mTrigger.instance.D_sign[2].gameObject.SetActive(false);
                    mTrigger.instance.D_sign[3].gameObject.SetActive(false);
                }
                else
                {
                    // 0.1455–0.2531: the main camera is on and the side views and overhead camera
                    // are off. sign[8] appears only for the last part, 0.2151–0.2531.
                    if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.1455f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.2531f)
                    {
                        Sence.msence.mCamera[2].gameObject.SetActive(false);
                        mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = true;

                        mTrigger.instance.D_sign[0].gameObject.SetActive(false);
                        mTrigger.instance.D_sign[2].gameObject.SetActive(false);
                        mTrigger.instance.D_sign[3].gameObject.SetActive(false);
                        SelfCamera[1].gameObject.SetActive(false);
                        Sence.msence.mCamera[1].gameObject.SetActive(false);
                        SelfCamera[0].gameObject.SetActive(false);
                        Sence.msence.mCamera[0].gameObject.SetActive(false);

                        if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.2151f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.2531f)
                        {
                            Sence.msence.sign[8].gameObject.SetActive(true);
                        }
                        else
                            Sence.msence.sign[8].gameObject.SetActive(false);

                        // A highlighted keyword is red (#FF0000FF) while Sence.msence.Step has not
                        // passed it and green (#00C700FF) once it has. For example, Step 0 shows
                        // the keyword red and Step 1 green. A Step with no matching case leaves
                        // the text from the previous frame.
                        if (Sence.msence.Step == 0)
                            txt.text = "步骤一：<color=#FF0000FF><size=45>挂一档</size></color>，低速进入考试区，至考试起始点，当肩线与黄色虚线重合时，停车。车身距七米线1.2-1.5米。";
                        else if (Sence.msence.Step == 1)
                            txt.text = "步骤一：<color=#00C700FF><size=45>挂一档</size></color>，低速进入考试区，至考试起始点，当肩线与黄色虚线重合时，停车。车身距七米线1.2-1.5米。";

                    }
                    else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.2578f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.328f)
                    {
                        // 0.2578–0.328 switches to mCamera[2] and disables the Main[0] camera
                        // component. Times between 0.2531 and 0.2578 match no window and keep the
                        // prior view.
                        Sence.msence.mCamera[2].gameObject.SetActive(true);
                        mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = false;

                        Sence.msence.sign[8].gameObject.SetActive(false);
                        // D_sign 2 and 3 show only during the last 0.0107 of this window,
                        // 0.3173–0.328.
                        if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.3173f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.328f)
                        {
                            mTrigger.instance.D_sign[2].gameObject.SetActive(true);
                            mTrigger.instance.D_sign[3].gameObject.SetActive(true);
                        }
                        else
                        {
                            mTrigger.instance.D_sign[2].gameObject.SetActive(false);
                            mTrigger.instance.D_sign[3].gameObject.SetActive(false);
                        }
                        // Two keywords are tracked: Step 0 shows both red, Step 1 colours the
                        // first green, and Step 2 colours both green.
                        if (Sence.msence.Step == 0)
                            txt.text = "步骤二：<color=#FF0000FF><size=45>挂倒档</size></color>，当左后视镜刚好盖过黄色虚线时，<color=#FF0000FF><size=45>方向盘</size></color>迅速向右打满。";

                        else if (Sence.msence.Step == 1)
                            txt.text = "步骤二：<color=#00C700FF><size=45>挂倒档</size></color>，当左后视镜刚好盖过黄色虚线时，<color=#FF0000FF><size=45>方向盘</size></color>迅速向右打满。";

                        else if (Sence.msence.Step == 2)
                            txt.text = "步骤二：<color=#00C700FF><size=45>挂倒档</size></color>，当左后视镜刚好盖过黄色虚线时，<color=#00C700FF><size=45>方向盘</size></color>迅速向右打满。";




                    }
                    else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.328f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.443f)
                    {
                        // This window's text does not depend on Step. It switches from the
                        // approach hint to the distance-correction hint at 0.37543.
                        if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.328f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.37543f)
                            txt.text = "步骤三：看右后视镜中，车身与库区右前角线距离，做调整轮入库。";
                        else
                            txt.text = "当大于30厘米时，向右打轮，小于30厘米时，向左打轮。";

                        mTrigger.instance.D_sign[0].gameObject.SetActive(false);
                        mTrigger.instance.D_sign[2].gameObject.SetActive(false);
                        mTrigger.instance.D_sign[3].gameObject.SetActive(false);
                        Sence.msence.mCamera[2].gameObject.SetActive(false);
                        mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = true;


                        // The side view at index 1 is shown here and index 0 is hidden.
                        SelfCamera[1].gameObject.SetActive(true);
                        Sence.msence.mCamera[1].gameObject.SetActive(true);
                        SelfCamera[0].gameObject.SetActive(false);
                        Sence.msence.mCamera[0].gameObject.SetActive(false);
                        Sence.msence.sign[8].gameObject.SetActive(false);
                    }

                    else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.443f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.5696f)
                    {
                        // 0.443–0.5696. sign[11] shows in 0.4683–0.5063. After 0.5063 the view
                        // moves to mCamera[2] and the side view is hidden.
                        mTrigger.instance.D_sign[1].gameObject.SetActive(false);
                        Sence.msence.sign[8].gameObject.SetActive(false);
                        mTrigger.instance.D_sign[0].gameObject.SetActive(false);
                        if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.4683f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.5063f)
                        {
                            Sence.msence.sign[11].gameObject.SetActive(true);
                        }
                        else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5063f)
                        {
                            Sence.msence.mCamera[2].gameObject.SetActive(true);
                            mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = false;
                            SelfCamera[1].gameObject.SetActive(false);
                            Sence.msence.mCamera[1].gameObject.SetActive(false);
                            Sence.msence.sign[11].gameObject.SetActive(false);

                        }
                        else
                            Sence.msence.sign[11].gameObject.SetActive(false);

                        // D_sign 2 and 3 appear from 0.5506 until the window ends at 0.5696.
                        if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5506f)
                        {
                            mTrigger.instance.D_sign[2].gameObject.SetActive(true);
                            mTrigger.instance.D_sign[3].gameObject.SetActive(true);
                        }
                        else
                        {
                            mTrigger.instance.D_sign[2].gameObject.SetActive(false);
                            mTrigger.instance.D_sign[3].gameObject.SetActive(false);
                        }



                        if (Sence.msence.Step == 0)
                            txt.text = "步骤四：当车身与库区线平行时，迅速将<color=#FF0000FF><size=45>方向盘</size></color>向左回正，看左后视镜刚好盖过库区左前方横线，停车。";
                        else if (Sence.msence.Step == 1)
                            txt.text = "步骤四：当车身与库区线平行时，迅速将<color=#00C700FF><size=45>方向盘</size></color>向左回正，看左后视镜刚好盖过库区左前方横线，停车。";


                    }
                    else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5881f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.6645f)
                    {
                        // 0.5881–0.6645. D_sign[1] flashes only in 0.63–0.6345, after which the
                        // main camera returns.
                        Sence.msence.sign[8].gameObject.SetActive(false);
                        mTrigger.instance.D_sign[0].gameObject.SetActive(false);
                        mTrigger.instance.D_sign[2].gameObject.SetActive(false);
                        mTrigger.instance.D_sign[3].gameObject.SetActive(false);
                        if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.63f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.6345f)
                        {
                            mTrigger.instance.D_sign[1].gameObject.SetActive(true);
                        }
                        else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.6345f)
                        {
                            Sence.msence.mCamera[2].gameObject.SetActive(false);
                            mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = true;
                            mTrigger.instance.D_sign[1].gameObject.SetActive(false);

                        }
                        else
                            mTrigger.instance.D_sign[1].gameObject.SetActive(false);

                        // Checked after the branch above, so within 0.6012–0.6329 the overhead
                        // camera is enabled. Between 0.6329 and 0.6345 neither check touches the
                        // cameras.
                        if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.6012f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.6329)
                        {
                            Sence.msence.mCamera[2].gameObject.SetActive(true);
                            mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = false;
                        }




                        // Two keywords coloured by Step 0, 1 and 2, as in the earlier steps.
                        if (Sence.msence.Step == 0)
                            txt.text = "步骤一：<color=#FF0000FF><size=45>挂一档</size></color>出库，车头与七米线重合时，<color=#FF0000FF><size=45>向左打满</size></color>，至考试起始点，车头盖过七米线，停车。";
                        else if (Sence.msence.Step == 1)
                            txt.text = "步骤一：<color=#00C700FF><size=45>挂一档</size></color>出库，车头与七米线重合时，<color=#FF0000FF><size=45>向左打满</size></color>，至考试起始点，车头盖过七米线，停车。";
                        else if (Sence.msence.Step == 2)
                            txt.text = "步骤一：<color=#00C700FF><size=45>挂一档</size></color>出库，车头与七米线重合时，<color=#00C700FF><size=45>向左打满</size></color>，至考试起始点，车头盖过七米线，停车。";


                    }

                    else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.675f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.805f)
                    {
                        // 0.675–0.805 hides the side view at index 1 and shows index 0.
                        mTrigger.instance.D_sign[0].gameObject.SetActive(false);
                        mTrigger.instance.D_sign[2].gameObject.SetActive(false);
                        mTrigger.instance.D_sign[3].gameObject.SetActive(false);
                        SelfCamera[1].gameObject.SetActive(false);
                        Sence.msence.mCamera[1].gameObject.SetActive(false);
                        Sence.msence.sign[8].gameObject.SetActive(false);
                        SelfCamera[0].gameObject.SetActive(true);
                        Sence.msence.mCamera[0].gameObject.SetActive(true);
                        mTrigger.instance.D_sign[1].gameObject.SetActive(false);
                        // Before 0.7395 the coloured instruction depends on Step 0 or 1. From
                        // 0.7395 to 0.805 the correction hint is shown whatever Step is.
                        if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.675f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.7395f && Sence.msence.Step == 0)
                            txt.text = "步骤二：<color=#FF0000FF><size=45>挂倒档</size></color>，低速行驶，看左后视镜中，车身与库区左前角距离，做调整轮入库。";
                        else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.675f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.7395f && Sence.msence.Step == 1)
                        {
                            txt.text = "步骤二：<color=#00C700FF><size=45>挂倒档</size></color>，低速行驶，看左后视镜中，车身与库区左前角距离，做调整轮入库。";
                            // Writes to the Unity console on every frame this case holds.
                            print("进了");
                        }
                        else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.7395f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.805f)
                            txt.text = "当大于30厘米时，向左打轮，小于30厘米时，向右打轮。";

                    }
                    else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.805f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.9356f)
                    {
                        // 0.805–0.9356. After 0.8712 the view switches to mCamera[2] and the
                        // index-0 side view is hidden.
                        mTrigger.instance.D_sign[0].gameObject.SetActive(false);
                        mTrigger.instance.D_sign[1].gameObject.SetActive(false);
                        SelfCamera[1].gameObject.SetActive(false);
                        Sence.msence.mCamera[1].gameObject.SetActive(false);
                        Sence.msence.sign[8].gameObject.SetActive(false);
                        if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.8712f)
                        {
                            Sence.msence.mCamera[2].gameObject.SetActive(true);
                            mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = false;
                            SelfCamera[0].gameObject.SetActive(false);
                            Sence.msence.mCamera[0].gameObject.SetActive(false);
                        }
                        if (Sence.msence.Step == 0)
                            txt.text = "步骤三：当车身与库曲线平行时，迅速将<color=#FF0000FF><size=45>方向盘</size></color>向右回正，看左后视镜刚好盖过库区左前方横线，停车。";
                        else if (Sence.msence.Step == 1)
                            txt.text = "步骤三：当车身与库曲线平行时，迅速将<color=#00C700FF><size=45>方向盘</size></color>向右回正，看左后视镜刚好盖过库区左前方横线，停车。";

                    }
                    else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9356f)
                    {
                        // Open-ended final window. The closing instruction stays from 0.9356 on,
                        // with all side views hidden.
                        txt.text = "步骤四：右出库，参考左出库方式，驶出考试区域，倒车入库项目完成。";
                        Sence.msence.sign[8].gameObject.SetActive(false);
                        mTrigger.instance.D_sign[0].gameObject.SetActive(false);
                        mTrigger.instance.D_sign[1].gameObject.SetActive(false);
                        SelfCamera[1].gameObject.SetActive(false);
                        Sence.msence.mCamera[1].gameObject.SetActive(false);
                        SelfCamera[0].gameObject.SetActive(false);
                        Sence.msence.mCamera[0].gameObject.SetActive(false);

                    }


                }
            }

            else if (pay.m_pay.state == pay.SenceNumber.TwoStep)
            {
                // TwoStep timeline. Before 0.2056 all its sign objects, side views and C_sign
                // entries are hidden and the text is cleared.
                if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.2056f)
                {
                    txt.text = string.Empty;

                    Sence.msence.sign[0].gameObject.SetActive(false);
                    Sence.msence.sign[1].gameObject.SetActive(false);
                    Sence.msence.sign[4].gameObject.SetActive(false);
                    Sence.msence.sign[10].gameObject.SetActive(false);
                    Sence.msence.mCamera[1].gameObject.SetActive(false);
                    SelfCamera[1].gameObject.SetActive(false);
                    Sence.msence.mCamera[0].gameObject.SetActive(false);
                    SelfCamera[0].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[1].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[2].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[3].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[4].gameObject.SetActive(false);

                }
                else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.2056f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.3458f)
                {
                    // 0.2056–0.3458 uses the main camera. sign 0 and 1 flash in 0.3177–0.3458.
                    Sence.msence.mCamera[1].gameObject.SetActive(false);
                    SelfCamera[1].gameObject.SetActive(false);
                    Sence.msence.mCamera[2].gameObject.SetActive(false);
                    mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = true;
                    mTrigger.instance.C_sign[0].gameObject.SetActive(false);
                    Sence.msence.sign[2].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[1].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[2].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[3].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[4].gameObject.SetActive(false);


                    if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.3177f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.3458f)
                    {
                        Sence.msence.sign[0].gameObject.SetActive(true);
                        Sence.msence.sign[1].gameObject.SetActive(true);
                    }
                    else
                    {
                        Sence.msence.sign[0].gameObject.SetActive(false);
                        Sence.msence.sign[1].gameObject.SetActive(false);
                    }
                    if (Sence.msence.Step == 0)
                        txt.text = "步骤一：<color=#FF0000FF><size=45>挂一档</size></color>，低速进入考试区域，右侧距离边缘线30-50厘米，当车尾与库区左前角1-1.5m时停车。";

                    else if (Sence.msence.Step == 1)
                        txt.text = "步骤一：<color=#00C700FF><size=45>挂一档</size></color>，低速进入考试区域，右侧距离边缘线30-50厘米，当车尾与库区左前角1-1.5m时停车。";

                }
                else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.3458f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.458f)
                {

                    // 0.3458–0.458 shows the index-1 side view and C_sign[0], and hides every
                    // other sign used in this scene.
                    Sence.msence.mCamera[1].gameObject.SetActive(true);
                    SelfCamera[1].gameObject.SetActive(true);
                    mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = true;
                    Sence.msence.mCamera[0].gameObject.SetActive(false);
                    SelfCamera[0].gameObject.SetActive(false);
                    Sence.msence.mCamera[2].gameObject.SetActive(false);
                    Sence.msence.sign[0].gameObject.SetActive(false);
                    Sence.msence.sign[1].gameObject.SetActive(false);
                    Sence.msence.sign[2].gameObject.SetActive(false);
                    Sence.msence.sign[4].gameObject.SetActive(false);
                    Sence.msence.sign[10].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[1].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[2].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[3].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[4].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[0].gameObject.SetActive(true);
                    if (Sence.msence.Step == 0)
                        txt.text = "步骤二：<color=#FF0000FF><size=45>挂倒档</size></color>，看右后视镜，当库区左前角线消失时，<color=#FF0000FF><size=45>方向盘</size></color>向右打满。";

                    else if (Sence.msence.Step == 1)
                        txt.text = "步骤二：<color=#00C700FF><size=45>挂倒档</size></color>，看右后视镜，当库区左前角线消失时，<color=#FF0000FF><size=45>方向盘</size></color>向右打满。";
                    else if (Sence.msence.Step == 2)
                        txt.text = "步骤二：<color=#00C700FF><size=45>挂倒档</size></color>，看右后视镜，当库区左前角线消失时，<color=#00C700FF><size=45>方向盘</size></color>向右打满。";

                }
                else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.458f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.6168f)
                {
                    // 0.458–0.6168 switches to the index-0 side view. sign 4 and 10 flash only in
                    // the narrow 0.514–0.5233 window.
                    Sence.msence.mCamera[0].gameObject.SetActive(true);
                    SelfCamera[0].gameObject.SetActive(true);
                    Sence.msence.mCamera[1].gameObject.SetActive(false);
                    SelfCamera[1].gameObject.SetActive(false);
                    Sence.msence.mCamera[2].gameObject.SetActive(false);
                    mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = true;
                    mTrigger.instance.C_sign[0].gameObject.SetActive(false);
                    Sence.msence.sign[0].gameObject.SetActive(false);
                    Sence.msence.sign[1].gameObject.SetActive(false);
                    Sence.msence.sign[2].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[1].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[2].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[3].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[4].gameObject.SetActive(false);
                    if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.514f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.5233f)
                    {
                        Sence.msence.sign[4].gameObject.SetActive(true);
                        Sence.msence.sign[10].gameObject.SetActive(true);
                    }
                    else
                    {
                        Sence.msence.sign[4].gameObject.SetActive(false);
                        Sence.msence.sign[10].gameObject.SetActive(false);
                    }


                    // Two keywords coloured by Step 0, 1 and 2.
                    if (Sence.msence.Step == 0)
                        txt.text = "步骤三：看左后视镜，当车边条刚接触黄色虚线时，向<color=#FF0000FF><size=45>左回轮</size></color>1.5圈，即回正车轮，当轮胎接触黄色虚线，<color=#FF0000FF><size=45>方向盘</size></color>向左打满。";

                    else if (Sence.msence.Step == 1)
                        txt.text = "步骤三：看左后视镜，当车边条刚接触黄色虚线时，向<color=#00C700FF><size=45>左回轮</size></color>1.5圈，即回正车轮，当轮胎接触黄色虚线，<color=#FF0000FF><size=45>方向盘</size></color>向左打满。";
                    else if (Sence.msence.Step == 2)
                        txt.text = "步骤三：看左后视镜，当车边条刚接触黄色虚线时，向<color=#00C700FF><size=45>左回轮</size></color>1.5圈，即回正车轮，当轮胎接触黄色虚线，<color=#00C700FF><size=45>方向盘</size></color>向左打满。";


                }
                else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.6168f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.785f)
                {
                    // 0.6168–0.785 keeps the index-0 side view. sign[2] shows in 0.6729–0.729.
                    Sence.msence.mCamera[0].gameObject.SetActive(true);
                    SelfCamera[0].gameObject.SetActive(true);
                    Sence.msence.mCamera[1].gameObject.SetActive(false);
                    SelfCamera[1].gameObject.SetActive(false);
                    Sence.msence.mCamera[2].gameObject.SetActive(false);
                    mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = true;
                    mTrigger.instance.C_sign[0].gameObject.SetActive(false);
                    Sence.msence.sign[0].gameObject.SetActive(false);
                    Sence.msence.sign[1].gameObject.SetActive(false);
                    Sence.msence.sign[2].gameObject.SetActive(false);
                    Sence.msence.sign[4].gameObject.SetActive(false);
                    Sence.msence.sign[10].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[1].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[2].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[3].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[4].gameObject.SetActive(false);
                    if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.6729f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.729f)
                    {
                        Sence.msence.sign[2].gameObject.SetActive(true);
                    }
                    else
                    {
                        Sence.msence.sign[2].gameObject.SetActive(false);
                    }

                    // Three keywords: each higher Step, from 0 to 3, turns one more keyword green.
                    if (Sence.msence.Step == 0)
                        txt.text = "步骤四：看左后视镜车边条与黄线平行，车正<color=#FF0000FF><size=45>停车</size></color>，<color=#FF0000FF><size=45>拉手刹</size></color>，<color=#FF0000FF><size=45>回空档</size></color>，此时车身已完全入库。";

                    else if (Sence.msence.Step == 1)
                        txt.text = "步骤四：看左后视镜车边条与黄线平行，车正<color=#00C700FF><size=45>停车</size></color>，<color=#FF0000FF><size=45>拉手刹</size></color>，<color=#FF0000FF><size=45>回空档</size></color>，此时车身已完全入库。";
                    else if (Sence.msence.Step == 2)
                        txt.text = "步骤四：看左后视镜车边条与黄线平行，车正<color=#00C700FF><size=45>停车</size></color>，<color=#00C700FF><size=45>拉手刹</size></color>，<color=#FF0000FF><size=45>回空档</size></color>，此时车身已完全入库。";
                    else if (Sence.msence.Step == 3)
                        txt.text = "步骤四：看左后视镜车边条与黄线平行，车正<color=#00C700FF><size=45>停车</size></color>，<color=#00C700FF><size=45>拉手刹</size></color>，<color=#00C700FF><size=45>回空档</size></color>，此时车身已完全入库。";

                }
                else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.729f)
                {
                    // Because this is an else-if after the 0.6168–0.785 branch, it only takes
                    // effect from 0.785 on, even though its test starts at 0.729.
                    Sence.msence.mCamera[0].gameObject.SetActive(false);
                    SelfCamera[0].gameObject.SetActive(false);
                    Sence.msence.mCamera[1].gameObject.SetActive(false);
                    SelfCamera[1].gameObject.SetActive(false);
                    mTrigger.instance.C_sign[0].gameObject.SetActive(false);
                    Sence.msence.sign[0].gameObject.SetActive(false);
                    Sence.msence.sign[1].gameObject.SetActive(false);
                    Sence.msence.sign[2].gameObject.SetActive(false);
                    Sence.msence.sign[4].gameObject.SetActive(false);
                    Sence.msence.sign[10].gameObject.SetActive(false);
                    // From 0.84 the overhead camera replaces the main one.
                    if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.84f)
                    {
                        Sence.msence.mCamera[2].gameObject.SetActive(true);
                        mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = false;


                    }


                    // C_sign 1 and 2 flash in 0.8691–0.8878, and 3 and 4 in 0.93–0.9486. Outside
                    // both windows all four are hidden. Inside the first window, entries 3 and 4
                    // are left as they were.
                    if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.8691 && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.8878)
                    {
                        mTrigger.instance.C_sign[1].gameObject.SetActive(true);
                        mTrigger.instance.C_sign[2].gameObject.SetActive(true);
                    }
                    else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.93f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.9486f)
                    {
                        mTrigger.instance.C_sign[3].gameObject.SetActive(true);
                        mTrigger.instance.C_sign[4].gameObject.SetActive(true);
                    }

                    else
                    {
                        mTrigger.instance.C_sign[1].gameObject.SetActive(false);
                        mTrigger.instance.C_sign[2].gameObject.SetActive(false);
                        mTrigger.instance.C_sign[3].gameObject.SetActive(false);
                        mTrigger.instance.C_sign[4].gameObject.SetActive(false);
                    }

                    // From 0.8832 the closing line shows, coloured by Step 3 (red) or 4 (green).
                    // Before that, step five shows with three keywords tracked by Step 0–3.
                    if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.8832f)
                    {
                        if (Sence.msence.Step == 3)
                            txt.text = "当前方引擎盖中心点，与路边缘线呈交叉型，回正<color=#FF0000FF><size=45>方向盘</size></color>，侧方停车项目完成。";
                        else if (Sence.msence.Step == 4)
                            txt.text = "当前方引擎盖中心点，与路边缘线呈交叉型，回正<color=#00C700FF><size=45>方向盘</size></color>，侧方停车项目完成。";
                    }
                    else
                    {
                        if (Sence.msence.Step == 0)
                            txt.text = "步骤五：出库，<color=#FF0000FF><size=45>挂一档</size></color>，打开<color=#FF0000FF><size=45>左转向灯</size></color>，看前方引擎盖接触路边缘线，<color=#FF0000FF><size=45>方向盘</size></color>向右回半圈。";
                        else if (Sence.msence.Step == 1)
                            txt.text = "步骤五：出库，<color=#00C700FF><size=45>挂一档</size></color>，打开<color=#FF0000FF><size=45>左转向灯</size></color>，看前方引擎盖接触路边缘线，<color=#FF0000FF><size=45>方向盘</size></color>向右回半圈。";
                        else if (Sence.msence.Step == 2)
                            txt.text = "步骤五：出库，<color=#00C700FF><size=45>挂一档</size></color>，打开<color=#00C700FF><size=45>左转向灯</size></color>，看前方引擎盖接触路边缘线，<color=#FF0000FF><size=45>方向盘</size></color>向右回半圈。";
                        else if (Sence.msence.Step == 3)
                            txt.text = "步骤五：出库，<color=#00C700FF><size=45>挂一档</size></color>，打开<color=#00C700FF><size=45>左转向灯</size></color>，看前方引擎盖接触路边缘线，<color=#00C700FF><size=45>方向盘</size></color>向右回半圈。";
                    }



                }
            }
            else if (pay.m_pay.state == pay.SenceNumber.ThreeStep)
            {
                // ThreeStep timeline. Before 0.3465 the X_sign entries are hidden and the text is
                // cleared. 0.3465–0.35 matches no window.
                if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.3465f)
                {
                    txt.text = string.Empty;
                    mTrigger.instance.X_sign[0].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[3].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[1].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[2].gameObject.SetActive(false);
                }

                else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.35f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.4257f)
                {
                    mTrigger.instance.X_sign[0].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[3].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[1].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[2].gameObject.SetActive(false);
                    Sence.msence.sign[5].gameObject.SetActive(false);

                    // Three keywords, coloured by Step 0 through 3.
                    if (Sence.msence.Step == 0)
                        txt.text = "步骤一：<color=#FF0000FF><size=45>挂一档</size></color>，<color=#FF0000FF><size=45>松手刹</size></color>，打开<color=#FF0000FF><size=45>左转向灯</size></color>，低速驶入考区。";
                    else if (Sence.msence.Step == 1)
                        txt.text = "步骤一：<color=#00C700FF><size=45>挂一档</size></color>，<color=#FF0000FF><size=45>松手刹</size></color>，打开<color=#FF0000FF><size=45>左转向灯</size></color>，低速驶入考区。";
                    else if (Sence.msence.Step == 2)
                        txt.text = "步骤一：<color=#00C700FF><size=45>挂一档</size></color>，<color=#00C700FF><size=45>松手刹</size></color>，打开<color=#FF0000FF><size=45>左转向灯</size></color>，低速驶入考区。";
                    else if (Sence.msence.Step == 3)
                        txt.text = "步骤一：<color=#00C700FF><size=45>挂一档</size></color>，<color=#00C700FF><size=45>松手刹</size></color>，打开<color=#00C700FF><size=45>左转向灯</size></color>，低速驶入考区。";



                }
                else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.4257f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.495f)
                {
                    txt.text = "步骤二：双脚备离合，备刹车，准备停车。";
                    mTrigger.instance.X_sign[0].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[3].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[1].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[2].gameObject.SetActive(false);
                    Sence.msence.mCamera[2].gameObject.SetActive(false);
                    Sence.msence.sign[5].gameObject.SetActive(false);
                    mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = true;
                }
                else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.495f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.6336f)
                {
                    // 0.495–0.6336 uses the overhead camera with X_sign 1 and 2. From 0.5445 the
                    // main camera returns and sign[5] shows.
                    txt.text = "步骤三：方向盘对准路中心线，调整与边线内侧距离，10厘米到30厘米，找正直行。";
                    mTrigger.instance.X_sign[0].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[3].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[1].gameObject.SetActive(true);
                    mTrigger.instance.X_sign[2].gameObject.SetActive(true);
                    Sence.msence.mCamera[2].gameObject.SetActive(true);
                    mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = false;
                    mTrigger.instance.X_sign[0].gameObject.SetActive(false);
                    if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5445f)
                    {
                        Sence.msence.mCamera[2].gameObject.SetActive(false);
                        Sence.msence.sign[5].gameObject.SetActive(true);
                        mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = true;
                    }


                }
                else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.6305f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.792f)
                {
                    Sence.msence.sign[5].gameObject.SetActive(false);
                    Sence.msence.mCamera[2].gameObject.SetActive(true);
                    mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = false;
                    mTrigger.instance.X_sign[1].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[2].gameObject.SetActive(false);
                    // X_sign 0 and 3 flash in 0.6732–0.7326.
                    if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.6732f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.7326f)
                    {

                        mTrigger.instance.X_sign[0].gameObject.SetActive(true);
                        mTrigger.instance.X_sign[3].gameObject.SetActive(true);
                    }
                    else
                    {
                        mTrigger.instance.X_sign[0].gameObject.SetActive(false);
                        mTrigger.instance.X_sign[3].gameObject.SetActive(false);
                    }
                    // Four keywords: Step 0 shows all red and Step 4 all green.
                    if (Sence.msence.Step == 0)
                        txt.text = "步骤四：当后视镜刚好接触第二条库区标线时，<color=#FF0000FF><size=45>踩离合</size></color>，<color=#FF0000FF><size=45>踩刹车</size></color>，<color=#FF0000FF><size=45>回空档</size></color>，<color=#FF0000FF><size=45>拉手刹</size></color>。";
                    else if (Sence.msence.Step == 1)
                        txt.text = "步骤四：当后视镜刚好接触第二条库区标线时，<color=#00C700FF><size=45>踩离合</size></color>，<color=#FF0000FF><size=45>踩刹车</size></color>，<color=#FF0000FF><size=45>回空档</size></color>，<color=#FF0000FF><size=45>拉手刹</size></color>。";
                    else if (Sence.msence.Step == 2)
                        txt.text = "步骤四：当后视镜刚好接触第二条库区标线时，<color=#00C700FF><size=45>踩离合</size></color>，<color=#00C700FF><size=45>踩刹车</size></color>，<color=#FF0000FF><size=45>回空档</size></color>，<color=#FF0000FF><size=45>拉手刹</size></color>。";
                    else if (Sence.msence.Step == 3)
                        txt.text = "步骤四：当后视镜刚好接触第二条库区标线时，<color=#00C700FF><size=45>踩离合</size></color>，<color=#00C700FF><size=45>踩刹车</size></color>，<color=#00C700FF><size=45>回空档</size></color>，<color=#FF0000FF><size=45>拉手刹</size></color>。";
                    else if (Sence.msence.Step == 4)
                        txt.text = "步骤四：当后视镜刚好接触第二条库区标线时，<color=#00C700FF><size=45>踩离合</size></color>，<color=#00C700FF><size=45>踩刹车</size></color>，<color=#00C700FF><size=45>回空档</size></color>，<color=#00C700FF><size=45>拉手刹</size></color>。";

                }
                else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.8218f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.8712f)
                {
                    // 0.8218–0.8712, the restart part, uses the main camera with all X_sign
                    // hidden. Three keywords are coloured by Step 0–3.
                    Sence.msence.mCamera[2].gameObject.SetActive(false);
                    mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = true;
                    mTrigger.instance.X_sign[0].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[3].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[1].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[2].gameObject.SetActive(false);
                    if (Sence.msence.Step == 0)
                        txt.text = "步骤一：打开<color=#FF0000FF><size=45>左转向灯</size></color>，<color=#FF0000FF><size=45>挂一档</size></color>，<color=#FF0000FF><size=45>放手刹</size></color>。";

                    else if (Sence.msence.Step == 1)
                        txt.text = "步骤一：打开<color=#00C700FF><size=45>左转向灯</size></color>，<color=#FF0000FF><size=45>挂一档</size></color>，<color=#FF0000FF><size=45>放手刹</size></color>。";
                    else if (Sence.msence.Step == 2)
                        txt.text = "步骤一：打开<color=#00C700FF><size=45>左转向灯</size></color>，<color=#00C700FF><size=45>挂一档</size></color>，<color=#FF0000FF><size=45>放手刹</size></color>。";
                    else if (Sence.msence.Step == 3)
                        txt.text = "步骤一：打开<color=#00C700FF><size=45>左转向灯</size></color>，<color=#00C700FF><size=45>挂一档</size></color>，<color=#00C700FF><size=45>放手刹</size></color>。";


                }
                else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.8712f)
                {
                    // Open-ended final window of this scene.
                    txt.text = "步骤二：慢慢松离合，当车身明显抖动或车头明显上翘时，刹车全部松完，坡道定点起步完成。";
                    Sence.msence.mCamera[2].gameObject.SetActive(false);
                    mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = true;
                    mTrigger.instance.X_sign[0].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[3].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[1].gameObject.SetActive(false);
                    mTrigger.instance.X_sign[2].gameObject.SetActive(false);

                }
            }
            else if (pay.m_pay.state == pay.SenceNumber.FourStep)
            {
                // FourStep timeline, with no Step-dependent colouring. Before 0.151 the text is
                // cleared, and 0.151–0.208 matches no window.
                if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.151f)
                {
                    txt.text = string.Empty;
                }
                else
                {
                    if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.208f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.283f)
                    {
                        txt.text = "步骤一：低速驶入考试区域。";
                        mTrigger.instance.Q_sign[0].gameObject.SetActive(false);
                        mTrigger.instance.Q_sign[1].gameObject.SetActive(false);
                    }
                    else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.283f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.51f)
                    {
                        txt.text = "步骤二：通过车边条控制与左边缘线距离，使车边条保持在黄线内侧行驶。";
                        mTrigger.instance.Q_sign[0].gameObject.SetActive(false);
                        mTrigger.instance.Q_sign[1].gameObject.SetActive(false);
                    }
                    else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.51f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.66f)
                    {
                        txt.text = "步骤三：使左前角对路中心线行驶。";
                        mTrigger.instance.Q_sign[1].gameObject.SetActive(false);
                        // Q_sign[0] flashes in 0.566–0.632 while Q_sign[1] is kept hidden.
                        if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.566f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.632f)
                        {
                            mTrigger.instance.Q_sign[0].gameObject.SetActive(true);

                        }
                        else
                        {
                            mTrigger.instance.Q_sign[0].gameObject.SetActive(false);
                        }
                    }
                    else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.66f)
                    {
                        txt.text = "步骤四：右转时，车辆向左靠。使右前角对路中心线行驶，控制行驶和打轮速度。";
                        mTrigger.instance.Q_sign[0].gameObject.SetActive(false);
                        // Q_sign[1] flashes in 0.7924–0.8301 while Q_sign[0] is kept hidden.
                        if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.7924f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.8301f)
                        {
                            mTrigger.instance.Q_sign[1].gameObject.SetActive(true);

                        }
                        else
                        {
                            mTrigger.instance.Q_sign[1].gameObject.SetActive(false);
                        }
                    }
                }


            }
            else if (pay.m_pay.state == pay.SenceNumber.fiveStep)
            {
                // fiveStep timeline. Before 0.353 the main camera is on, the Z_sign entries are
                // hidden and the text is cleared. Gaps at 0.353–0.375, 0.676–0.6911 and
                // 0.839–0.868 match nothing.
                if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.353f)
                {
                    txt.text = string.Empty;
                    Sence.msence.mCamera[2].gameObject.SetActive(false);
                    mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = true;
                    mTrigger.instance.Z_sign[1].gameObject.SetActive(false);
                    mTrigger.instance.Z_sign[0].gameObject.SetActive(false);
                }
                else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.375f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.559f)
                {
                    Sence.msence.mCamera[2].gameObject.SetActive(false);
                    mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = true;
                    mTrigger.instance.Z_sign[1].gameObject.SetActive(false);
                    mTrigger.instance.Z_sign[0].gameObject.SetActive(false);
                    // Two keywords coloured by Step 0, 1 and 2.
                    if (Sence.msence.Step == 0)
                        txt.text = "步骤一：<color=#FF0000FF><size=45>挂一档</size></color>，低速进入考试区，打开<color=#FF0000FF><size=45>左转向灯</size></color>，超过3秒，控制车辆与右边缘线距离30厘米。";

                    else if (Sence.msence.Step == 1)
                        txt.text = "步骤一：<color=#00C700FF><size=45>挂一档</size></color>，低速进入考试区，打开<color=#FF0000FF><size=45>左转向灯</size></color>，超过3秒，控制车辆与右边缘线距离30厘米。";


                    else if (Sence.msence.Step == 2)
                        txt.text = "步骤一：<color=#00C700FF><size=45>挂一档</size></color>，低速进入考试区，打开<color=#00C700FF><size=45>左转向灯</size></color>，超过3秒，控制车辆与右边缘线距离30厘米。";
                }

                else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.559f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.676f)
                {
                    txt.text = "步骤二：当前机盖与前方内黄线重合时，<color=#FF0000FF><size=45>方向盘</size></color>向左打满。";
                    // 0.559–0.676 uses the overhead camera. Both Z_sign entries show from 0.647.
                    Sence.msence.mCamera[2].gameObject.SetActive(true);
                    mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = false;
                    mTrigger.instance.Z_sign[0].gameObject.SetActive(false);
                    if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.647f)
                    {

                        mTrigger.instance.Z_sign[0].gameObject.SetActive(true);
                        mTrigger.instance.Z_sign[1].gameObject.SetActive(true);
                    }
                    else
                    {
                        mTrigger.instance.Z_sign[1].gameObject.SetActive(false);
                    }
                }
                else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.6911f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.839f)
                {
                    txt.text = "车轮与直角线距离20厘米为宜。";
                    mTrigger.instance.Z_sign[0].gameObject.SetActive(false);
                    mTrigger.instance.Z_sign[1].gameObject.SetActive(false);
                    Sence.msence.mCamera[2].gameObject.SetActive(false);
                    mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = true;
                }
                else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.868f)
                {
                    txt.text = "步骤三：车正后，回轮，驶出考试区域，直角转弯考试项目完成。";
                    Sence.msence.mCamera[2].gameObject.SetActive(false);
                    mTrigger.instance.Main[0].gameObject.GetComponent<Camera>().enabled = true;
                    mTrigger.instance.Z_sign[0].gameObject.SetActive(false);
                    mTrigger.instance.Z_sign[1].gameObject.SetActive(false);
                }



            }





            // Syncs in one of two directions. While paused, the slider position is pushed into the
            // animation and audio every frame. While playing, the animation's normalized time is
            // copied into the slider.
            if (isDelay)
            {
                if (!isplay)
                {
                    // Animator.Play is called every frame at the slider's value, which keeps the
                    // animation pinned near that point. Disabling the AudioSource component
                    // afterwards silences the Play call made inside OnSliderValueChange.
                    OnSliderValueChange(slider.value);
                    GetComponent<AudioSource>().enabled = false;
                }
                else
                {
                    if (_time >= 0.005f)
                    {
                        GetComponent<AudioSource>().enabled = true;
                        // While no listener is attached, this assignment only moves the slider.
                        // Once one is attached, the change triggers OnSliderValueChange.
                        slider.value = ani.GetCurrentAnimatorStateInfo(0).normalizedTime;

                        _time = 0;
                    }

                    // The listener added here fires the next time the assignment above changes
                    // slider.value. OnSliderValueChange then removes it, so the audio is re-seeked
                    // once to the animation's position. After animatorstop or eventtest2 this
                    // happens on the first frames of playback. Otherwise _time2 reaches 500 after
                    // 500 s of running.
                    if (_time2 >= 500)
                    {
                        slider.onValueChanged.AddListener(OnSliderValueChange);
                        _time2 = 0;


                    }



                }
            }


        }


        //引导效果

        if (pay.m_pay.state == pay.SenceNumber.OneStep)
        {
            // Runs every frame even before Delay, because it is outside the isupdate check. When
            // the animation enters one of OneStep's guidance windows while ISFiveInteraction is
            // set, it resets Step, snaps the slider to the window start, shows the mask, sets
            // Sence.msence.transmit and dims the handle to alpha 128/255. For example, at time
            // 0.150 the first window matches and the slider jumps to 0.147.
            if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.147f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.1576f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                // Cleared here so that only one window fires. Until eventtest2 re-arms it, every
                // later window in every scene is skipped.
                ISFiveInteraction = false;
                // Nothing in this block sets isplay to false. While playing, the next sync
                // replaces this value with the animator's normalized time. It persists only if
                // animatorstop or eventtest pauses first.
                slider.value = 0.147f;
                MaskImage.gameObject.SetActive(true);
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }
            else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.2578f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.326f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                ISFiveInteraction = false;
                slider.value = 0.2578f;
                MaskImage.gameObject.SetActive(true);
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }
            else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.445f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.4975f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                ISFiveInteraction = false;
                slider.value = 0.445f;
                MaskImage.gameObject.SetActive(true);
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }
            else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5881f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.634f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                ISFiveInteraction = false;
                slider.value = 0.5881f;
                MaskImage.gameObject.SetActive(true);
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }
            else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.675f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.6938f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                ISFiveInteraction = false;
                slider.value = 0.675f;
                MaskImage.gameObject.SetActive(true);
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }
            else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.805f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.858f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                ISFiveInteraction = false;
                slider.value = 0.805f;
                MaskImage.gameObject.SetActive(true);
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }


        }

        else if (pay.m_pay.state == pay.SenceNumber.TwoStep)
        {
            // TwoStep guidance windows. Each one snaps the slider to the window's lower bound.
            if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.2056f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.243f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                ISFiveInteraction = false;
                slider.value = 0.2056f;
                MaskImage.gameObject.SetActive(true);
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }
            else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.3458f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.4579f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                slider.value = 0.3458f;
                ISFiveInteraction = false;
                MaskImage.gameObject.SetActive(true);
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }
            else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.4673f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.6075f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                slider.value = 0.4673f;
                ISFiveInteraction = false;
                MaskImage.gameObject.SetActive(true);
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }
            else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.6168f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.7009f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                slider.value = 0.6168f;
                ISFiveInteraction = false;
                MaskImage.gameObject.SetActive(true);
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }
            else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.785f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.9439f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                slider.value = 0.785f;
                ISFiveInteraction = false;
                MaskImage.gameObject.SetActive(true);
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }



        }

        else if (pay.m_pay.state == pay.SenceNumber.ThreeStep)
        {
            // ThreeStep guidance windows. The second and third snap to 0.6306 and 0.8219, just
            // above their lower bounds of 0.6305 and 0.8218.
            if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.3497f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.4039f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                ISFiveInteraction = false;
                slider.value = 0.3497f;
                MaskImage.gameObject.SetActive(true);
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }
            else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.6305f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.7422f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                slider.value = 0.6306f;
                ISFiveInteraction = false;
                MaskImage.gameObject.SetActive(true);
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }
            else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.8218f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.867f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                slider.value = 0.8219f;
                ISFiveInteraction = false;
                MaskImage.gameObject.SetActive(true);
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }




        }

        else if (pay.m_pay.state == pay.SenceNumber.fiveStep)
        {
            // fiveStep guidance windows. FourStep has none, so it plays through without stopping.
            if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.375f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.4974f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                slider.value = 0.375f;
                MaskImage.gameObject.SetActive(true);
                ISFiveInteraction = false;
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }
            else if (ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5735f && ani.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.6765f && ISFiveInteraction)
            {
                Sence.msence.Step = 0;
                slider.value = 0.5735f;
                MaskImage.gameObject.SetActive(true);
                ISFiveInteraction = false;
                Sence.msence.transmit = true;
                Handle.GetComponent<Image>().color = new Color(1, 1, 1, 0.5019608f);
            }

        }



    }


    /// <summary>
    /// Splits music.time the same way musiccliplength splits the length. It prints zero-padded
    /// minutes and seconds of both. For example, a position of 75.3 s in a 754.6 s clip reads
    /// 01:15/12:34. The hour fields are computed but not printed.
    /// </summary>
    void ShowAudioTime()
    {
        currentHour = (int)music.time / 3600;
        currentMinute = (int)(music.time - currentHour * 3600) / 60;
        currentSecond = (int)(music.time - currentHour * 3600 - currentMinute * 60);
        audioTimeText.text = string.Format("{0:D2}:{1:D2}/{2:D2}:{3:D2}", currentMinute, currentSecond, clipMinute, clipSecond);

    }

    /// <summary>
    /// Scrubs to a slider position by replaying the cached animator state at that normalized time
    /// on layer 0, then seeking the audio proportionally. Removing all listeners first means each
    /// AddListener in Update produces at most one call. For example, a value of 0.5 on a 120 s clip
    /// seeks to 60 s.
    /// </summary>
    public void OnSliderValueChange(float value)
    {
        slider.onValueChanged.RemoveAllListeners();
        ani.Play(stateInfo.fullPathHash, 0, value);
        float length = music.clip.length;
        // Reads slider.value rather than the parameter. The two are equal when the call comes from
        // the slider event or from Update's paused branch.
        music.time = slider.value * length;

        // Play is called only when the position just assigned lies within [0, length).
        if (music.time >= 0 && music.time < length)
        {
            music.Play();
        }
    }
    /// <summary>
    /// Toggles between playing and paused and swaps the button sprite. Pausing sets _time2 to 500,
    /// so the first playing frame after resuming attaches the slider listener and re-syncs the
    /// audio.
    /// </summary>
    public void animatorstop()
    {
        if (isplay)
        {
            isplay = false;
           
            _time2 = 500;
            StartandEnd.sprite = start_end[0];
        }
        else if (!isplay)
        {
            isplay = true;
          
            StartandEnd.sprite = start_end[1];
        }
    }
    /// <summary>
    /// Pauses playback at a guidance point. It resets Step to 0 and clears ISFiveInteraction and
    /// transmit, so no further pause can fire and transmit stays false until eventtest2.
    /// </summary>
    public void eventtest()
    {
        Sence.msence.Step = 0;
        StartandEnd.sprite = start_end[0];
        isplay = false;
        ISFiveInteraction = false;
        Sence.msence.transmit = false;
    }
    /// <summary>
    /// Sets transmit back to true 0.25 s after eventtest2 starts it, measured in scaled time.
    /// </summary>
    IEnumerator delay02()
    {
        yield return new WaitForSeconds(0.25f);

        Sence.msence.transmit = true;
    }
    /// <summary>
    /// Resumes after a guidance pause. It shows the playing sprite, sets _time2 above 500 so the
    /// listener is attached on the next playing frame, re-arms ISFiveInteraction, and starts
    /// delay02. StartCoroutine with a string needs the coroutine's name to match exactly.
    /// </summary>
    public void eventtest2()
    {
        StartandEnd.sprite = start_end[1];
        _time2 = 501;
        isplay = true;
        ISFiveInteraction = true;
        StartCoroutine("delay02");

    }
}
