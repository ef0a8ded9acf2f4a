/*
 * Pulls the Data value out of a fixed response string when the component starts and prints it. A
 * separate coroutine posts a form with a token and device id, then logs the reply text when the
 * request reports an error.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System;
public class PayAgreement : MonoBehaviour
{
    public bool ispay;
    public GameObject Btn_One;
    public GameObject gamtest;
    public Text txtCard;

    private string paramJson;
    string returndata = "\"State\":1,\"Msg\":\"登录成功。\",\"Data\":\"IfGFz7Em/aeHpX2H4QatuXKL41UjkS4qhB333SxrtHRWjbPjT80HNG/4plmXdUP0FDUWepkmS+cJwvNn6ztoSKoZEL35gDNayHy43IxTIQ3GRHMaKGuAyNgfj62gpLp6bD6xqyzgdwQJoZU7WWqXWCAXb9lFAAqFqr2WRqtTxxPsrTM3JGU/A7eNIXGGsLYG2gDNj1JEU3fYwly8h2u52xDR7jAxb7ASUAdkPZw08l0UAkeGDRQjwICE9FgIx9q3AnnOFaD9EieI/e/16UJsuEVJGOhVukcuBtsIWfwQzraW5ehc0R/pXp1XpLz7HgMvI6x9eU9KbLyoNv/m8oetmSR+9i/H9XuQDtGDkT6JSjeJRtAQhgokNxPPoRbsALW7G6E/DhveQWPKoYLJ7uoPdcja7HH74KQxPvYMNUaNGZkeNkC2KIEWGFXSuumCc1NhFcK+ZOirSASTpw1ve5jI6I5mTuSAtRjSx4a5yxjm6mx2qzS0LYkUZbnKxzKsAaAfCvch9XGqu+zgvbmyWIcOVMKQKxRXv8eib+VivQl/xO+mdPVpGhYdDRe2FuL4AHFhMMVqWQo88ruH/FXWN2qZxw==\",\"BackUrl\":\"\",\"IsActivation\":false";
    // Use this for initialization
    void Start()
    {
       
        // The +7 skips the four letters of Data plus the three quote, colon and quote characters,
        // landing on the value's first character.
        int index1 = returndata.IndexOf("Data") + 7;
        // Stepping back 5 from BackUrl passes its quote, the comma and the closing quote; the +2
        // below restores the value's last character.
        int index2 = returndata.IndexOf("BackUrl") - 5;

        paramJson = returndata.Substring(index1, index2-index1+2);

        print(paramJson);
    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator startUpload()
    {
        WWWForm form = new WWWForm();
        form.AddField("Token","YOUR_TOKEN");
        form.AddField("IMEI", "1234567");
        WWW www = new WWW("http://shop.example/api/Products/GetProducts", form);
        // Suspends until the request completes.
        yield return www;


        if (www.error != null)
        {
            Debug.Log(www.text);
        }
    }

   
}
