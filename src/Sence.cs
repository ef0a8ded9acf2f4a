/*
 * Drives a staged tap sequence over four groups of UI buttons (OneBtn, TwoBtn, ThreeBtn, fiveBtn)
 * and keeps it in step with the shared testvoice.mtestvoice instance. Each reveal method (the
 * ...Step... names) runs only while the transmit gate is open. It shows one or more buttons with
 * an inital sprite, animates and enables the first, clears isplay and closes the gate. The click
 * handlers (the ...Method... names) swap in a rear sprite, disable the tapped button, enable its
 * Methodes component and advance the shared Step counter; some taps also start delayMaskImage. The
 * delay coroutine later sets isplay back to true and hides the group, after which Anim_transmit
 * copies isplay into transmit so the next reveal can run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Every reveal, click and interaction method here reads or writes testvoice.mtestvoice, so that
/// static must already point at a live instance before any of them is called, or the access throws.
/// </summary>
public class Sence : MonoBehaviour
{
    /// <summary>
    /// Set in Start, not Awake. Scripts that read it in their own Awake, or before this object's
    /// first frame, see null or whatever instance was stored earlier, since a static survives scene
    /// loads.
    /// </summary>
    public static Sence msence;
    /// <summary>
    /// The scene object named Pos, looked up and reparented by FindPBJ; null until that runs.
    /// </summary>
    GameObject end;
    /// <summary>
    /// Parent that FindPBJ attaches the Pos object to.
    /// </summary>
    public GameObject ic;
    public GameObject[] mCamera;
    public GameObject[] sign;
    FingerControl MfingerControl;

    public Text title;
    public Text[] Rulestxt;
    public GameObject[] ChangeWinColor;
    /// <summary>
    /// Button groups. Every element needs Image, Animation, Button and Methodes components, because
    /// the methods below fetch each one with GetComponent and use the result directly.
    /// </summary>
    public GameObject[] OneBtn;
    public GameObject[] TwoBtn;
    public GameObject[] fiveBtn;
    public GameObject[] ThreeBtn;
    /// <summary>
    /// Sprites a button shows once it has been tapped. The handlers index it directly with values
    /// from 0 to 6, so it needs at least seven entries.
    /// </summary>
    public Sprite[] rear;
    /// <summary>
    /// Sprites a button shows when a reveal method makes it appear; it is also indexed from 0 to 6,
    /// so it needs at least seven entries.
    /// </summary>
    public Sprite[] inital;
    /// <summary>
    /// Progress inside a multi-tap chain: handlers read it to decide which button a tap belongs to,
    /// then raise it. Chains expect it to be 0 at their start; a handler whose branches don't match
    /// the current value does nothing, e.g. OneMethod2 with Step 2.
    /// </summary>
    public int Step;
    /// <summary>
    /// Gate for the reveal methods. It starts open so the first reveal runs, each reveal closes it,
    /// and within this class only Anim_transmit opens it again, and only when isplay is true.
    /// </summary>
    public bool transmit = true;

    void Start()
    {
        // Calls FindPBJ by name 0.1 s later, so end stays null for that time, and renaming FindPBJ
        // would break this string without a compile error.
        Invoke("FindPBJ", 0.1f);
        msence = this;

    }
    void Update()
    {
        // Writes the current Step to the console every frame.
        print(Step);
    }
    public void FindPBJ()
    {
        // GameObject.Find returns only active objects; if no active object named Pos exists, end
        // is null and the next line throws.
        end = GameObject.Find("Pos");
        end.transform.SetParent(ic.transform);
        // Zeroing the local position after reparenting places Pos exactly at ic's origin.
        end.transform.localPosition = Vector3.zero;
    }
    /// <summary>
    /// 跳转场景
    /// </summary>
    public void tiaozhuan()
    {
        // Loads by name, so a scene called 001 must be in the build settings. The load replaces
        // the current scene, and this object and its running coroutines go with it.
        SceneManager.LoadScene("001");
    }
    #region 第一个
    /// <summary>
    /// Reveal for OneBtn[0], handled by OneMethod1. While transmit is false the call is ignored, so
    /// a second reveal cannot run until Anim_transmit reopens the gate.
    /// </summary>
    public void OneStep1()
    {
        if (transmit)
        {
            OneBtn[0].GetComponent<Image>().sprite = inital[0];
            OneBtn[0].gameObject.SetActive(true);
            OneBtn[0].GetComponent<Animation>().Play();
            OneBtn[0].GetComponent<Button>().enabled = true;
            // With isplay false, Anim_transmit keeps the gate shut until a delay coroutine sets
            // isplay true again.
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Reveals OneBtn[1], which OneMethod2 handles at Step 0.
    /// </summary>
    public void OneStep2()
    {
        if (transmit)
        {
            OneBtn[1].GetComponent<Image>().sprite = inital[0];
            OneBtn[1].gameObject.SetActive(true);
            OneBtn[1].GetComponent<Animation>().Play();
            OneBtn[1].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Reveals OneBtn[2], which OneMethod2 handles at Step 1.
    /// </summary>
    public void OneStep22()
    {
        if (transmit)
        {
            OneBtn[2].GetComponent<Image>().sprite = inital[6];
            OneBtn[2].gameObject.SetActive(true);
            OneBtn[2].GetComponent<Animation>().Play();
            OneBtn[2].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Reveals OneBtn[3], handled by OneMethod4.
    /// </summary>
    public void OneStep4()
    {
        if (transmit)
        {
            OneBtn[3].GetComponent<Image>().sprite = inital[6];
            OneBtn[3].gameObject.SetActive(true);
            OneBtn[3].GetComponent<Animation>().Play();
            OneBtn[3].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Reveals OneBtn[4], which OneNextMethod1 handles at Step 0.
    /// </summary>
    public void OneNextstep1()
    {
        if (transmit)
        {
            OneBtn[4].GetComponent<Image>().sprite = inital[0];
            OneBtn[4].gameObject.SetActive(true);
            OneBtn[4].GetComponent<Animation>().Play();
            OneBtn[4].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Reveals OneBtn[5], which OneNextMethod1 handles at Step 1.
    /// </summary>
    public void OneNextstep11()
    {
        if (transmit)
        {
            OneBtn[5].GetComponent<Image>().sprite = inital[6];
            OneBtn[5].gameObject.SetActive(true);
            OneBtn[5].GetComponent<Animation>().Play();
            OneBtn[5].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Reveals OneBtn[6], handled by OneNextMethod2.
    /// </summary>
    public void OneNextstep2()
    {
        if (transmit)
        {
            OneBtn[6].GetComponent<Image>().sprite = inital[0];
            OneBtn[6].gameObject.SetActive(true);
            OneBtn[6].GetComponent<Animation>().Play();
            OneBtn[6].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Reveals OneBtn[7], handled by OneNextMethod3.
    /// </summary>
    public void OneNextstep3()
    {
        if (transmit)
        {
            OneBtn[7].GetComponent<Image>().sprite = inital[6];
            OneBtn[7].gameObject.SetActive(true);
            OneBtn[7].GetComponent<Animation>().Play();
            OneBtn[7].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    #endregion
    #region 第二个
    /// <summary>
    /// Reveals TwoBtn[0], handled by TwoMethod1.
    /// </summary>
    public void TwoStep1()
    {
        if (transmit)
        {
            TwoBtn[0].GetComponent<Image>().sprite = inital[0];
            TwoBtn[0].gameObject.SetActive(true);
            TwoBtn[0].GetComponent<Animation>().Play();
            TwoBtn[0].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Reveals TwoBtn[1], which TwoMethod2 handles at Step 0.
    /// </summary>
    public void TwoStep2()
    {
        if (transmit)
        {
            TwoBtn[1].GetComponent<Image>().sprite = inital[0];
            TwoBtn[1].gameObject.SetActive(true);
            TwoBtn[1].GetComponent<Animation>().Play();
            TwoBtn[1].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Reveals TwoBtn[2], which TwoMethod2 handles at Step 1.
    /// </summary>
    public void TwoStep22()
    {
        if (transmit)
        {
            TwoBtn[2].GetComponent<Image>().sprite = inital[6];
            TwoBtn[2].gameObject.SetActive(true);
            TwoBtn[2].GetComponent<Animation>().Play();
            TwoBtn[2].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Reveals TwoBtn[3], which TwoMethod3 handles at Step 0.
    /// </summary>
    public void TwoStep3()
    {
        if (transmit)
        {
            TwoBtn[3].GetComponent<Image>().sprite = inital[6];
            TwoBtn[3].gameObject.SetActive(true);
            TwoBtn[3].GetComponent<Animation>().Play();
            TwoBtn[3].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Reveals TwoBtn[4], which TwoMethod3 handles at Step 1.
    /// </summary>
    public void TwoStep33()
    {
        if (transmit)
        {
            TwoBtn[4].GetComponent<Image>().sprite = inital[6];
            TwoBtn[4].gameObject.SetActive(true);
            TwoBtn[4].GetComponent<Animation>().Play();
            TwoBtn[4].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Shows TwoBtn[5] to [7] at once, but only [5] is animated and clickable. TwoMethod4 then
    /// unlocks [6] and [7] one tap at a time, so the taps must come in index order.
    /// </summary>
    public void TwoStep4()
    {
        if (transmit)
        {
            TwoBtn[5].GetComponent<Image>().sprite = inital[5];
            TwoBtn[6].GetComponent<Image>().sprite = inital[3];
            TwoBtn[7].GetComponent<Image>().sprite = inital[0];
            TwoBtn[5].gameObject.SetActive(true);
            TwoBtn[6].gameObject.SetActive(true);
            TwoBtn[7].gameObject.SetActive(true);
            TwoBtn[5].GetComponent<Animation>().Play();
            TwoBtn[5].GetComponent<Button>().enabled = true;
            TwoBtn[6].GetComponent<Button>().enabled = false;
            TwoBtn[7].GetComponent<Button>().enabled = false;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Shows TwoBtn[8] and [9] together, animating and enabling only [8]. The Button on [9] is not
    /// touched here; TwoMethod5 enables it once [8] has been tapped.
    /// </summary>
    public void TwoStep5()
    {
        if (transmit)
        {
            TwoBtn[8].GetComponent<Image>().sprite = inital[0];
            TwoBtn[9].GetComponent<Image>().sprite = inital[1];
            TwoBtn[8].gameObject.SetActive(true);
            TwoBtn[9].gameObject.SetActive(true);
            TwoBtn[8].GetComponent<Animation>().Play();
            TwoBtn[8].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Reveals TwoBtn[10], which TwoMethod5 handles at Step 2, so [8] and [9] must have been tapped
    /// first.
    /// </summary>
    public void TwoStep55()
    {
        if (transmit)
        {
            TwoBtn[10].GetComponent<Image>().sprite = inital[6];
            TwoBtn[10].gameObject.SetActive(true);
            TwoBtn[10].GetComponent<Animation>().Play();
            TwoBtn[10].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
            // Logs a fixed marker string to the console whenever this reveal runs.
            print("jinlai");
        }
    }
    /// <summary>
    /// Reveals TwoBtn[11], which TwoMethod5 handles at Step 3, the last tap of that chain.
    /// </summary>
    public void TwoStep555()
    {
        if (transmit)
        {
            TwoBtn[11].GetComponent<Image>().sprite = inital[6];
            TwoBtn[11].gameObject.SetActive(true);
            TwoBtn[11].GetComponent<Animation>().Play();
            TwoBtn[11].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    #endregion
    #region 第三个
    /// <summary>
    /// Shows ThreeBtn[0] to [2] together with only [0] clickable; ThreeMethod unlocks [1] and then
    /// [2], one per tap.
    /// </summary>
    public void ThreeStep1()
    {
        if (transmit)
        {
            ThreeBtn[0].GetComponent<Image>().sprite = inital[0];
            ThreeBtn[1].GetComponent<Image>().sprite = inital[3];
            ThreeBtn[2].GetComponent<Image>().sprite = inital[1];
            ThreeBtn[0].gameObject.SetActive(true);
            ThreeBtn[1].gameObject.SetActive(true);
            ThreeBtn[2].gameObject.SetActive(true);
            ThreeBtn[0].GetComponent<Animation>().Play();
            ThreeBtn[0].GetComponent<Button>().enabled = true;
            ThreeBtn[1].GetComponent<Button>().enabled = false;
            ThreeBtn[2].GetComponent<Button>().enabled = false;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }


    }
    /// <summary>
    /// Shows ThreeBtn[3] to [6] together with only [3] animated and clickable. ThreeMethod2 unlocks
    /// [4], [5] and [6] in that order; the lines above touch the buttons out of index order, but
    /// they all run in the same call.
    /// </summary>
    public void ThreeStep2()
    {
        if (transmit)
        {
            ThreeBtn[4].GetComponent<Image>().sprite = inital[5];
            ThreeBtn[3].GetComponent<Image>().sprite = inital[4];
            ThreeBtn[6].GetComponent<Image>().sprite = inital[3];
            ThreeBtn[5].GetComponent<Image>().sprite = inital[0];

            ThreeBtn[4].gameObject.SetActive(true);
            ThreeBtn[3].gameObject.SetActive(true);
            ThreeBtn[6].gameObject.SetActive(true);
            ThreeBtn[5].gameObject.SetActive(true);
            ThreeBtn[3].GetComponent<Animation>().Play();
            ThreeBtn[3].GetComponent<Button>().enabled = true;
            ThreeBtn[4].GetComponent<Button>().enabled = false;
            ThreeBtn[5].GetComponent<Button>().enabled = false;
            ThreeBtn[6].GetComponent<Button>().enabled = false;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Shows ThreeBtn[7] to [9] with only [7] clickable; ThreeMethod3 unlocks [8] and then [9].
    /// </summary>
    public void ThreeStep3()
    {
        if (transmit)
        {
            ThreeBtn[7].GetComponent<Image>().sprite = inital[1];
            ThreeBtn[8].GetComponent<Image>().sprite = inital[0];
            ThreeBtn[9].GetComponent<Image>().sprite = inital[3];

            ThreeBtn[7].gameObject.SetActive(true);
            ThreeBtn[8].gameObject.SetActive(true);
            ThreeBtn[9].gameObject.SetActive(true);
            ThreeBtn[7].GetComponent<Animation>().Play();
            ThreeBtn[8].GetComponent<Button>().enabled = false;
            ThreeBtn[7].GetComponent<Button>().enabled = true;
            ThreeBtn[9].GetComponent<Button>().enabled = false;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    #endregion
    #region 第五个
    /// <summary>
    /// Reveals fiveBtn[0], which FiveMethod1 handles at Step 0.
    /// </summary>
    public void FiveStep()
    {
        if (transmit)
        {
            fiveBtn[0].GetComponent<Image>().sprite = inital[0];
            fiveBtn[0].gameObject.SetActive(true);
            fiveBtn[0].GetComponent<Animation>().Play();
            fiveBtn[0].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }
    }
    /// <summary>
    /// Reveals fiveBtn[1], which FiveMethod1 handles at Step 1.
    /// </summary>
    public void FiveStep2()
    {
        if (transmit)
        {
            fiveBtn[1].GetComponent<Image>().sprite = inital[1];
            fiveBtn[1].gameObject.SetActive(true);
            fiveBtn[1].GetComponent<Animation>().Play();
            fiveBtn[1].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }

    }
    /// <summary>
    /// Reveals fiveBtn[2], which FiveMethod2 handles at Step 0.
    /// </summary>
    public void FiveStep3()
    {
        if (transmit)
        {
            fiveBtn[2].GetComponent<Image>().sprite = inital[6];
            fiveBtn[2].gameObject.SetActive(true);
            fiveBtn[2].GetComponent<Animation>().Play();
            fiveBtn[2].GetComponent<Button>().enabled = true;
            testvoice.mtestvoice.isplay = false;
            transmit = false;
        }

    }
    #endregion 
    #region 第一个分解
    /// <summary>
    /// Single-tap handler for OneBtn[0] that sets Step to 1 whatever it held. delay(1) and
    /// delayMaskImage both start here and both wait 1.5 s, so the OneBtn group hides and the mask
    /// clears at about the same moment.
    /// </summary>
    public void OneMethod1()
    {
        OneBtn[0].GetComponent<Image>().sprite = rear[0];
        OneBtn[0].GetComponent<Button>().enabled = false;
        // Methodes stays on for the tapped button until delay(1) hides the group and turns it off
        // again.
        OneBtn[0].GetComponent<Methodes>().enabled = true;
        Step = 1;
        StartCoroutine(delay(1));
        StartCoroutine(delayMaskImage());
    }
    /// <summary>
    /// Two-tap chain. With Step 0, a tap on OneBtn[1] sets Step to 1, and delay(1) hides the whole
    /// group 1.5 s later. OneStep22 then reveals OneBtn[2]; its tap at Step 1 sets Step to 2 and
    /// also clears the mask.
    /// </summary>
    public void OneMethod2()
    {
        if (Step == 0)
        {
            OneBtn[1].GetComponent<Image>().sprite = rear[0];
            OneBtn[1].GetComponent<Button>().enabled = false;
            OneBtn[1].GetComponent<Methodes>().enabled = true;
            Step = 1;
            StartCoroutine(delay(1));
        }
        else if (Step == 1)
        {
            OneBtn[2].GetComponent<Image>().sprite = rear[6];
            OneBtn[2].GetComponent<Button>().enabled = false;
            OneBtn[2].GetComponent<Methodes>().enabled = true;
            Step = 2;
            StartCoroutine(delay(1));
            // Started by its name string, so renaming delayMaskImage breaks this call without a
            // compile error.
            StartCoroutine("delayMaskImage");
        }


    }
    /// <summary>
    /// Single tap for OneBtn[3]; like OneMethod1, it sets Step to 1 without checking it and clears
    /// the mask.
    /// </summary>
    public void OneMethod4()
    {
        OneBtn[3].GetComponent<Image>().sprite = rear[6];
        OneBtn[3].GetComponent<Button>().enabled = false;
        OneBtn[3].GetComponent<Methodes>().enabled = true;
        Step = 1;
        StartCoroutine(delay(1));
        StartCoroutine("delayMaskImage");
    }
    /// <summary>
    /// Same two-tap pattern as OneMethod2, using OneBtn[4] at Step 0 and OneBtn[5] at Step 1; only
    /// the second tap clears the mask.
    /// </summary>
    public void OneNextMethod1()
    {
        if (Step == 0)
        {
            OneBtn[4].GetComponent<Image>().sprite = rear[0];
            OneBtn[4].GetComponent<Button>().enabled = false;
            OneBtn[4].GetComponent<Methodes>().enabled = true;
            Step = 1;
            StartCoroutine(delay(1));
        }
        else if (Step == 1)
        {
            OneBtn[5].GetComponent<Image>().sprite = rear[6];
            OneBtn[5].GetComponent<Button>().enabled = false;
            OneBtn[5].GetComponent<Methodes>().enabled = true;
            Step = 2;
            StartCoroutine(delay(1));
            StartCoroutine("delayMaskImage");
        }


    }
    /// <summary>
    /// Single tap for OneBtn[6] that sets Step to 1 unconditionally, hides the group and clears the
    /// mask.
    /// </summary>
    public void OneNextMethod2()
    {
        OneBtn[6].GetComponent<Image>().sprite = rear[0];
        OneBtn[6].GetComponent<Button>().enabled = false;
        OneBtn[6].GetComponent<Methodes>().enabled = true;
        Step = 1;
        StartCoroutine(delay(1));
        StartCoroutine("delayMaskImage");
    }
    /// <summary>
    /// Single tap for OneBtn[7], with the same effects as OneNextMethod2.
    /// </summary>
    public void OneNextMethod3()
    {
        OneBtn[7].GetComponent<Image>().sprite = rear[6];
        OneBtn[7].GetComponent<Button>().enabled = false;
        OneBtn[7].GetComponent<Methodes>().enabled = true;
        Step = 1;
        StartCoroutine(delay(1));
        StartCoroutine("delayMaskImage");
    }
    #endregion
    #region 第二个分解
    /// <summary>
    /// Single tap for TwoBtn[0]. delay(2) hides every TwoBtn and turns off their Methodes, while
    /// delayMaskImage clears the mask.
    /// </summary>
    public void TwoMethod1()
    {
        TwoBtn[0].GetComponent<Image>().sprite = rear[0];
        TwoBtn[0].GetComponent<Button>().enabled = false;
        TwoBtn[0].GetComponent<Methodes>().enabled = true;
        Step = 1;
        StartCoroutine(delay(2));
        StartCoroutine("delayMaskImage");
    }
    /// <summary>
    /// Two taps: TwoBtn[1] at Step 0, then TwoBtn[2] at Step 1. Each tap hides the group after 1.5
    /// s, so a reveal must run between the taps.
    /// </summary>
    public void TwoMethod2()
    {
        if (Step == 0)
        {
            TwoBtn[1].GetComponent<Image>().sprite = rear[0];
            TwoBtn[1].GetComponent<Button>().enabled = false;
            TwoBtn[1].GetComponent<Methodes>().enabled = true;
            Step = 1;
            StartCoroutine(delay(2));
        }
        else if (Step == 1)
        {
            TwoBtn[2].GetComponent<Image>().sprite = rear[0];
            TwoBtn[2].GetComponent<Button>().enabled = false;
            TwoBtn[2].GetComponent<Methodes>().enabled = true;
            Step = 2;
            StartCoroutine(delay(2));
            StartCoroutine("delayMaskImage");
        }
    }
    /// <summary>
    /// Two taps: TwoBtn[3] at Step 0, then TwoBtn[4] at Step 1, with the same hide-between pattern
    /// as TwoMethod2.
    /// </summary>
    public void TwoMethod3()
    {
        if (Step == 0)
        {
            TwoBtn[3].GetComponent<Image>().sprite = rear[6];
            TwoBtn[3].GetComponent<Button>().enabled = false;
            TwoBtn[3].GetComponent<Methodes>().enabled = true;
            Step = 1;
            StartCoroutine(delay(2));
        }
        else if (Step == 1)
        {
            TwoBtn[4].GetComponent<Image>().sprite = rear[6];
            TwoBtn[4].GetComponent<Button>().enabled = false;
            TwoBtn[4].GetComponent<Methodes>().enabled = true;
            Step = 2;
            StartCoroutine(delay(2));
            StartCoroutine("delayMaskImage");
        }
    }
    /// <summary>
    /// Three taps on buttons already shown by TwoStep4. Steps 0 and 1 start no coroutine, so the
    /// group stays visible and isplay stays false: tapping [5] sets Step to 1 and unlocks [6],
    /// tapping [6] sets Step to 2 and unlocks [7], and tapping [7] sets Step to 3 and starts
    /// delay(2) and the mask coroutine.
    /// </summary>
    public void TwoMethod4()
    {
        if (Step == 0)
        {
            TwoBtn[5].GetComponent<Image>().sprite = rear[5];
            TwoBtn[5].GetComponent<Button>().enabled = false;
            TwoBtn[5].GetComponent<Methodes>().enabled = true;
            TwoBtn[6].GetComponent<Button>().enabled = true;
            TwoBtn[6].GetComponent<Animation>().Play();
            Step = 1;
        }
        else if (Step == 1)
        {
            TwoBtn[6].GetComponent<Image>().sprite = rear[3];
            TwoBtn[6].GetComponent<Button>().enabled = false;
            TwoBtn[6].GetComponent<Methodes>().enabled = true;
            TwoBtn[7].GetComponent<Button>().enabled = true;
            TwoBtn[7].GetComponent<Animation>().Play();
            Step = 2;
        }
        else if (Step == 2)
        {
            TwoBtn[7].GetComponent<Image>().sprite = rear[2];
            TwoBtn[7].GetComponent<Button>().enabled = false;
            TwoBtn[7].GetComponent<Methodes>().enabled = true;
            Step = 3;
            StartCoroutine(delay(2));
            StartCoroutine("delayMaskImage");
        }
    }
    /// <summary>
    /// Four taps across two reveals. [8] at Step 0 unlocks [9]. [9] at Step 1 starts delay(2),
    /// which after 1.5 s hides every TwoBtn, [10] and [11] included. TwoStep55 and TwoStep555 then
    /// show [10] and [11] for Steps 2 and 3, and only the last tap clears the mask.
    /// </summary>
    public void TwoMethod5()
    {
        if (Step == 0)
        {
            TwoBtn[8].GetComponent<Image>().sprite = rear[0];
            TwoBtn[8].GetComponent<Button>().enabled = false;
            TwoBtn[8].GetComponent<Methodes>().enabled = true;
            TwoBtn[9].GetComponent<Button>().enabled = true;
            TwoBtn[9].GetComponent<Animation>().Play();
            Step = 1;
        }
        else if (Step == 1)
        {
            TwoBtn[9].GetComponent<Image>().sprite = rear[1];
            TwoBtn[9].GetComponent<Button>().enabled = false;
            TwoBtn[9].GetComponent<Methodes>().enabled = true;
            // Starting delay before raising Step doesn't matter here, because the coroutine yields
            // on its 1.5 s wait before doing anything.
            StartCoroutine(delay(2));
            Step = 2;
        }
        else if (Step == 2)
        {
            TwoBtn[10].GetComponent<Image>().sprite = rear[2];
            TwoBtn[10].GetComponent<Button>().enabled = false;
            TwoBtn[10].GetComponent<Methodes>().enabled = true;
            Step = 3;
            StartCoroutine(delay(2));
        }
        else if (Step == 3)
        {
            TwoBtn[11].GetComponent<Image>().sprite = rear[2];
            TwoBtn[11].GetComponent<Button>().enabled = false;
            TwoBtn[11].GetComponent<Methodes>().enabled = true;
            Step = 4;
            StartCoroutine(delay(2));
            StartCoroutine("delayMaskImage");
        }
    }
    #endregion
    #region 第三个分解
    /// <summary>
    /// Three taps on buttons shown by ThreeStep1. Starting at Step 0, tapping [0] sets Step to 1
    /// and unlocks [1], tapping [1] sets Step to 2 and unlocks [2], and tapping [2] sets Step to 3.
    /// That last tap starts delay(3), which hides all ThreeBtn, and the mask coroutine.
    /// </summary>
    public void ThreeMethod()
    {
        if (Step == 0)
        {
            ThreeBtn[0].GetComponent<Image>().sprite = rear[0];
            ThreeBtn[0].GetComponent<Button>().enabled = false;
            ThreeBtn[1].GetComponent<Button>().enabled = true;
            ThreeBtn[1].GetComponent<Animation>().Play();
            // Each tapped button keeps Methodes enabled until delay(3) turns it off for the whole
            // group.
            ThreeBtn[0].GetComponent<Methodes>().enabled = true;
            Step = 1;

        }
        else if (Step == 1)
        {
            ThreeBtn[1].GetComponent<Image>().sprite = rear[3];
            ThreeBtn[1].GetComponent<Button>().enabled = false;
            ThreeBtn[2].GetComponent<Button>().enabled = true;
            ThreeBtn[2].GetComponent<Animation>().Play();
            ThreeBtn[1].GetComponent<Methodes>().enabled = true;
            Step = 2;

        }
        else if (Step == 2)
        {
            ThreeBtn[2].GetComponent<Image>().sprite = rear[1];
            ThreeBtn[2].GetComponent<Button>().enabled = false;
            ThreeBtn[2].GetComponent<Methodes>().enabled = true;
            Step = 3;
            StartCoroutine(delay(3));
            StartCoroutine("delayMaskImage");
        }


    }
    /// <summary>
    /// Four taps on buttons shown by ThreeStep2: [3], [4], [5], [6]. Each of the first three
    /// unlocks and animates the next one. Step ends at 4, and only the tap on [6] starts delay(3)
    /// and the mask coroutine.
    /// </summary>
    public void ThreeMethod2()
    {
        if (Step == 0)
        {
            ThreeBtn[3].GetComponent<Image>().sprite = rear[4];
            ThreeBtn[3].GetComponent<Button>().enabled = false;
            ThreeBtn[3].GetComponent<Methodes>().enabled = true;
            ThreeBtn[4].GetComponent<Animation>().Play();
            ThreeBtn[4].GetComponent<Button>().enabled = true;
            Step = 1;
        }
        else if (Step == 1)
        {
            ThreeBtn[4].GetComponent<Image>().sprite = rear[5];
            ThreeBtn[4].GetComponent<Button>().enabled = false;
            ThreeBtn[4].GetComponent<Methodes>().enabled = true;
            ThreeBtn[5].GetComponent<Animation>().Play();
            ThreeBtn[5].GetComponent<Button>().enabled = true;
            Step = 2;
        }
        else if (Step == 2)
        {
            ThreeBtn[5].GetComponent<Image>().sprite = rear[0];
            ThreeBtn[5].GetComponent<Button>().enabled = false;
            ThreeBtn[5].GetComponent<Methodes>().enabled = true;
            ThreeBtn[6].GetComponent<Animation>().Play();
            ThreeBtn[6].GetComponent<Button>().enabled = true;
            Step = 3;
        }
        else if (Step == 3)
        {
            ThreeBtn[6].GetComponent<Image>().sprite = rear[3];
            ThreeBtn[6].GetComponent<Button>().enabled = false;
            ThreeBtn[6].GetComponent<Methodes>().enabled = true;
            Step = 4;
            StartCoroutine(delay(3));
            StartCoroutine("delayMaskImage");
        }

    }
    /// <summary>
    /// Three taps on buttons shown by ThreeStep3: [7] unlocks [8], and [8] unlocks [9]. The tap on
    /// [9] at Step 2 sets Step to 3 and starts the hide and mask coroutines.
    /// </summary>
    public void ThreeMethod3()
    {
        if (Step == 0)
        {
            ThreeBtn[7].GetComponent<Image>().sprite = rear[1];
            ThreeBtn[7].GetComponent<Button>().enabled = false;
            ThreeBtn[7].GetComponent<Methodes>().enabled = true;
            ThreeBtn[8].GetComponent<Animation>().Play();
            ThreeBtn[8].GetComponent<Button>().enabled = true;
            Step = 1;
        }
        else if (Step == 1)
        {
            ThreeBtn[8].GetComponent<Image>().sprite = rear[0];
            ThreeBtn[8].GetComponent<Button>().enabled = false;
            ThreeBtn[8].GetComponent<Methodes>().enabled = true;
            ThreeBtn[9].GetComponent<Animation>().Play();
            ThreeBtn[9].GetComponent<Button>().enabled = true;
            Step = 2;
        }
        else if (Step == 2)
        {
            ThreeBtn[9].GetComponent<Image>().sprite = rear[3];
            ThreeBtn[9].GetComponent<Button>().enabled = false;
            ThreeBtn[9].GetComponent<Methodes>().enabled = true;
            Step = 3;
            StartCoroutine(delay(3));
            StartCoroutine("delayMaskImage");
        }
    }
    #endregion
    #region 第五个分解
    /// <summary>
    /// Two taps with a reveal between them: fiveBtn[0] at Step 0, then fiveBtn[1] at Step 1. Each
    /// tap starts delay(5), so the group is hidden 1.5 s after each one, and only the second tap
    /// clears the mask.
    /// </summary>
    public void FiveMethod1()
    {
        if (Step == 0)
        {
            fiveBtn[0].GetComponent<Image>().sprite = rear[0];
            fiveBtn[0].GetComponent<Button>().enabled = false;
            fiveBtn[0].GetComponent<Methodes>().enabled = true;
            Step = 1;
            StartCoroutine(delay(5));
        }
        else if (Step == 1)
        {
            fiveBtn[1].GetComponent<Image>().sprite = rear[1];
            fiveBtn[1].GetComponent<Button>().enabled = false;
            fiveBtn[1].GetComponent<Methodes>().enabled = true;
            Step = 2;
            StartCoroutine(delay(5));
            StartCoroutine("delayMaskImage");
        }
    }
    /// <summary>
    /// Only a Step of 0 is handled, as a single tap on fiveBtn[2]; any other Step makes the call do
    /// nothing.
    /// </summary>
    public void FiveMethod2()
    {
        if (Step == 0)
        {
            fiveBtn[2].GetComponent<Image>().sprite = rear[6];
            fiveBtn[2].GetComponent<Button>().enabled = false;
            fiveBtn[2].GetComponent<Methodes>().enabled = true;
            Step = 1;
            StartCoroutine(delay(5));
            StartCoroutine("delayMaskImage");
        }
    }
    #endregion  
    #region 交互
    /// <summary>
    /// 动画交互
    /// </summary>
    public void Anim_transmit()
    {
        // Copies isplay into transmit. The gate opens only after a delay coroutine has set isplay
        // to true, which is 1.5 s after a tap that started one; calling this while isplay is false
        // closes the gate.
        if (!testvoice.mtestvoice.isplay)
        {
            transmit = false;
        }
        else
        {
            transmit = true;
        }
    }

    /// <summary>
    /// Waits 1.5 s, then hides testvoice's MaskImage and sets its Handle image to white. It runs
    /// alongside delay, which waits the same length of time.
    /// </summary>
    IEnumerator delayMaskImage()
    {
        yield return new WaitForSeconds(1.5f);
        testvoice.mtestvoice.MaskImage.gameObject.SetActive(false);
        // Handle must carry an Image component, or this line throws.
        testvoice.mtestvoice.Handle.GetComponent<Image>().color = Color.white;
    }
    /// <summary>
    /// After 1.5 s, sets isplay to true and _time2 to 500, then hides the group chosen by code and
    /// turns off its Methodes. Codes 1, 2, 3 and 5 select OneBtn, TwoBtn, ThreeBtn and fiveBtn; any
    /// other code does only the first two steps. An element without Methodes makes the loop throw
    /// there, leaving the later elements visible.
    /// </summary>
    IEnumerator delay(int code)
    {
        yield return new WaitForSeconds(1.5f);
        testvoice.mtestvoice.isplay = true;
        testvoice.mtestvoice._time2 = 500;
        if (code == 1)
        {
            for (int a = 0; a < OneBtn.Length; a++)
            {
                OneBtn[a].gameObject.SetActive(false);
                OneBtn[a].GetComponent<Methodes>().enabled = false;
            }
        }
        if (code == 2)
        {
            for (int a = 0; a < TwoBtn.Length; a++)
            {
                TwoBtn[a].gameObject.SetActive(false);
                TwoBtn[11].gameObject.SetActive(false);
                TwoBtn[a].GetComponent<Methodes>().enabled = false;
            }
        }
        if (code == 3)
        {
            for (int a = 0; a < ThreeBtn.Length; a++)
            {
                ThreeBtn[a].gameObject.SetActive(false);
                ThreeBtn[a].GetComponent<Methodes>().enabled = false;
            }
        }
        if (code == 5)
        {
            for (int a = 0; a < fiveBtn.Length; a++)
            {
                fiveBtn[a].gameObject.SetActive(false);
                fiveBtn[a].GetComponent<Methodes>().enabled = false;
            }
        }

    }
    /// <summary>
    /// 交互开始启动
    /// </summary>
    public void startInteraction()
    {
        // Mirrors isplay into testvoice's ISFiveInteraction, the same way Anim_transmit mirrors it
        // into transmit.
        if (!testvoice.mtestvoice.isplay)
        {
            testvoice.mtestvoice.ISFiveInteraction = false;
          
        }
        else
        {
            testvoice.mtestvoice.ISFiveInteraction = true;
        }
    }
}
#endregion
