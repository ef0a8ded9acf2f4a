using UnityEngine;

public class UIController : MonoBehaviour {

    public static UIController m_UIController;

    public GameObject PayImage;
    public GameObject AIPAYHalf_or_One;
    public GameObject wxPAYHalf_or_One;
    public GameObject aboutImage;

    /// <summary>
    /// Each counter is 1 for hidden and 2 for shown; any method that hides a panel must reset its
    /// counter to 1, or the next toggle hides it again and nothing visibly changes.
    /// </summary>
    public int a = 1;//支付界面状态
     int b = 1;//AI支付定金
     int c = 1;//wx支付定金
     int d = 1;//关于我自己

	// Use this for initialization
	void Start () {
        // Stays null until this Start runs.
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
       
        // Opening the pay panel closes the about page; closing it also closes both payment option
        // panels.
        if (a == 1)
        {
            PayImage.gameObject.SetActive(true);
            aboutImage.gameObject.SetActive(false);
            d = 1;
            a = 2;

        }
        else if (a == 2)
        {
            PayImage.gameObject.SetActive(false);
            wxPAYHalf_or_One.gameObject.SetActive(false);
            c = 1;
            AIPAYHalf_or_One.gameObject.SetActive(false);
            b = 1;
            a = 1;

        }
        
    }

    public void OFFPayPanel()
    {
        PayImage.gameObject.SetActive(false);
        a = 1;
        wxPAYHalf_or_One.gameObject.SetActive(false);
        c = 1;
        AIPAYHalf_or_One.gameObject.SetActive(false);
        b = 1;

    }

    /// <summary>
    /// The two payment option panels are exclusive: showing one hides the other and resets its
    /// counter.
    /// </summary>
    public void AIpayHalf_or_OnePanel()
    {
        wxPAYHalf_or_One.gameObject.SetActive(false);
        c = 1;
        if (b == 1)
        {
            AIPAYHalf_or_One.gameObject.SetActive(true);
            b = 2;

        }
        else if (b == 2)
        {
            AIPAYHalf_or_One.gameObject.SetActive(false);
            b = 1;

        }
    }

    public void wxpayHalf_or_OnePanel()
    {
        AIPAYHalf_or_One.gameObject.SetActive(false);
        b = 1;
        if (c == 1)
        {
            wxPAYHalf_or_One.gameObject.SetActive(true);
            c = 2;

        }
        else if (c == 2)
        {
            wxPAYHalf_or_One.gameObject.SetActive(false);
            c = 1;

        }
    }

    public void About_Myself()
    {
        // Opening about hides the pay panel and both option panels and resets a, b and c, so their
        // next toggle opens again.
        if (d == 1)
        {
            aboutImage.gameObject.SetActive(true);
            PayImage.gameObject.SetActive(false);
            wxPAYHalf_or_One.gameObject.SetActive(false);
            AIPAYHalf_or_One.gameObject.SetActive(false);
            b = 1;
            c = 1;
            d = 2;
            a = 1;
        }
        else if (d == 2)
        {
            aboutImage.gameObject.SetActive(false);
            d = 1;
        }
    }

    public void offabout_Myself()
    {
        aboutImage.gameObject.SetActive(false);
        d = 1;
    }
    public void changeScene()
    {
        Application.LoadLevel(1);
    }
}
