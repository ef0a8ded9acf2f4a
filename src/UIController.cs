/*
 * Toggles the pay, pay-option and about panels with int flags, where 1 means hidden and the next
 * toggle opens. The pay panel and the about panel close each other, and so do the two option
 * panels. Exit loads scene 0 and changeScene loads scene 1 through Application.LoadLevel.
 */
using UnityEngine;

public class UIController : MonoBehaviour {

    /// <summary>
    /// Assigned in Start, so it is null until Start runs, and with several instances the last Start
    /// wins.
    /// </summary>
    public static UIController m_UIController;

    public GameObject PayImage;
    public GameObject AIPAYHalf_or_One;
    public GameObject wxPAYHalf_or_One;
    public GameObject aboutImage;

    /// <summary>
    /// 1 means the next PayPanel call opens the pay panel, and 2 means it closes it.
    /// </summary>
    public int a = 1;//支付界面状态
     int aliPayState = 1;//AI支付定金
     int wxPayState = 1;//wx支付定金
     int aboutState = 1;//关于我自己

	// Use this for initialization
	void Start () {
        m_UIController = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Exit()
    {
        Application.LoadLevel(0);
    }

    public void PayPanel()//支付总界面
    {
       
        if (a == 1)
        {
            // Opening pay hides about and resets aboutState, so the next About_Myself call opens
            // about.
            PayImage.gameObject.SetActive(true);
            aboutImage.gameObject.SetActive(false);
            aboutState = 1;
            a = 2;

        }
        else if (a == 2)
        {
            // Closing pay also closes both option panels and resets their flags.
            PayImage.gameObject.SetActive(false);
            wxPAYHalf_or_One.gameObject.SetActive(false);
            wxPayState = 1;
            AIPAYHalf_or_One.gameObject.SetActive(false);
            aliPayState = 1;
            a = 1;

        }
        
    }

    /// <summary>
    /// Forces the closed state whatever a holds.
    /// </summary>
    public void OFFPayPanel()
    {
        PayImage.gameObject.SetActive(false);
        a = 1;
        wxPAYHalf_or_One.gameObject.SetActive(false);
        wxPayState = 1;
        AIPAYHalf_or_One.gameObject.SetActive(false);
        aliPayState = 1;

    }

    public void AIpayHalf_or_OnePanel()
    {
        // The wx option closes first, so at most one option panel is visible.
        wxPAYHalf_or_One.gameObject.SetActive(false);
        wxPayState = 1;
        if (aliPayState == 1)
        {
            AIPAYHalf_or_One.gameObject.SetActive(true);
            aliPayState = 2;

        }
        else if (aliPayState == 2)
        {
            AIPAYHalf_or_One.gameObject.SetActive(false);
            aliPayState = 1;

        }
    }

    public void wxpayHalf_or_OnePanel()
    {
        // Mirrors AIpayHalf_or_OnePanel: the AI option closes before wx toggles.
        AIPAYHalf_or_One.gameObject.SetActive(false);
        aliPayState = 1;
        if (wxPayState == 1)
        {
            wxPAYHalf_or_One.gameObject.SetActive(true);
            wxPayState = 2;

        }
        else if (wxPayState == 2)
        {
            wxPAYHalf_or_One.gameObject.SetActive(false);
            wxPayState = 1;

        }
    }

    public void About_Myself()
    {
        // Opening about hides the pay panel and both option panels and resets a, aliPayState and
        // wxPayState, so their next toggle opens again.
        if (aboutState == 1)
        {
            aboutImage.gameObject.SetActive(true);
            PayImage.gameObject.SetActive(false);
            wxPAYHalf_or_One.gameObject.SetActive(false);
            AIPAYHalf_or_One.gameObject.SetActive(false);
            aliPayState = 1;
            wxPayState = 1;
            aboutState = 2;
            a = 1;
        }
        else if (aboutState == 2)
        {
            aboutImage.gameObject.SetActive(false);
            aboutState = 1;
        }
    }

    /// <summary>
    /// Forces about closed and resets its flag whatever aboutState holds.
    /// </summary>
    public void offabout_Myself()
    {
        aboutImage.gameObject.SetActive(false);
        aboutState = 1;
    }
    public void changeScene()
    {
        Application.LoadLevel(1);
    }
}
