using System.Net;
using System.Net.Http;
using com.kc.namecard;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AccountTests
{
    /// <summary>
    /// Reads the Image tint of the button named CarBtn plus the number; for example, Tint(1) reads
    /// CarBtn1. The tests compare only its red channel: 100/255 marks a locked car and 1 an
    /// unlocked one.
    /// </summary>
    static Color Tint(int car) => App.Get<Image>("CarBtn" + car).color;

    [Fact]
    public void LoginSavesTheTokenAndOpensTheMenu()
    {
        App.LogIn(App.Unpaid);
        Assert.Equal("Scene1", Host.Scene);
        string token = PlayerPrefs.GetString("Logintoken");
        Assert.Equal(Login.LoginStant.LoginReturntxt, token);
        // The saved token decrypts to JSON that starts with the phone number, and its ExpiryDate
        // is null because the unpaid account has no payment on record.
        Assert.StartsWith("{\"PhoneNumber\":\"" + App.Unpaid + "\",\"ExpiryDate\":null,", pay.AESDecrypt(token, "YOUR_AES_KEY"));
    }

    [Fact]
    public void FailedLoginStaysOnTheLoginScreen()
    {
        App.Open("Login");
        // No phone number was typed, so the login is refused: the scene stays on Login and no
        // token is written.
        App.Run("send Login MloginStart", "wait 1");
        Assert.Equal("Login", Host.Scene);
        Assert.False(PlayerPrefs.HasKey("Logintoken"));
        var proxy = HttpClient.DefaultProxy;
        // Port 1 on the loopback address refuses connections, so the login request fails at the
        // transport level. It must fail without any exception being logged.
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:1/");
        try
        {
            Assert.DoesNotContain("Exception", App.LogIn(App.Unpaid));
            Assert.Equal("Login", Host.Scene);
        }
        finally
        {
            HttpClient.DefaultProxy = proxy;
        }
    }

    [Fact]
    public void UnpaidAccountIsShownLocked()
    {
        App.LogIn(App.Unpaid);
        // The padding between the two fields differs between the unpaid and paid texts, so the
        // spaces count in these exact comparisons.
        Assert.Equal("用户名:13800138000       有效期:无", App.Get<Text>("Validity").text);
        Assert.True(App.Shown("mlock"));
        Assert.Equal(100f / 255f, Tint(1).r);
    }

    [Fact]
    public void PaidAccountIsShownWithItsExpiryAndUnlocked()
    {
        App.LogIn(App.Paid);
        Assert.Equal("用户名:13900139000    有效期:2030-01-01", App.Get<Text>("Validity").text);
        Assert.False(App.Shown("mlock"));
        Assert.Equal(1f, Tint(5).r);
    }

    [Fact]
    public void UnpaidManoeuvreOpensThePayPanel()
    {
        App.LogIn(App.Unpaid);
        App.Run("send pay ClickOne", "wait 0.1");
        Assert.Equal("Scene1", Host.Scene);
        Assert.True(App.Shown("PayImage"));
        Assert.True(App.Shown("ISpay3"));
        App.Run("send pay ClickThree", "wait 0.1");
        Assert.Equal("Demo", Host.Scene);
        // The step that was clicked stays recorded in pay.m_pay.state after the Demo scene loads.
        Assert.Equal(pay.SenceNumber.ThreeStep, pay.m_pay.state);
    }

    [Fact]
    public void PaidManoeuvreOpensTheDemo()
    {
        App.LogIn(App.Paid);
        App.Run("send pay Clickfive", "wait 0.1");
        Assert.Equal("Demo", Host.Scene);
        Assert.Equal(pay.SenceNumber.fiveStep, pay.m_pay.state);
        Assert.Equal("直角转弯驾考规则", App.Get<Text>("title").text);
    }

    [Fact]
    public void PaymentsReachThePlugInAndComeBackUnpaid()
    {
        App.LogIn(App.Unpaid);
        string log = App.Run("send pay ARhoutai 2", "wait 0.5");
        Assert.StartsWith("out_trade_no=", pay.m_pay.appid2);
        // The order string carries the product number that was sent, here 2, with a fixed quantity
        // of 1. The log check below shows that the same string reached the plug-in's aliPay.
        Assert.EndsWith("&product_id=2&quantity=1", pay.m_pay.appid2);
        Assert.Contains("PayForAndroid.aliPay: " + pay.m_pay.appid2, log);
        log = App.Run("send pay wxPay 3", "wait 0.5");
        Assert.StartsWith("{\"prepayid\":", pay.m_pay.wxSrc);
        Assert.EndsWith("\"productid\":\"3\",\"quantity\":\"1\"}", pay.m_pay.wxSrc);
        Assert.Contains("PayForAndroid.wxPay: " + pay.m_pay.wxSrc, log);
        Assert.False(App.Shown("successful"));
        // The plug-in answers "0" by default, so neither payment unlocks anything.
        Assert.True(App.Shown("mlock"));
    }

    [Fact]
    public void OfflinePaymentShowsTheNetworkNotice()
    {
        App.LogIn(App.Unpaid);
        // With the network reported off, neither payment call reaches the plug-in, and the notice
        // opens in its place.
        string log = App.Run("net off", "send pay ARhoutai 1", "send pay wxPay 1", "wait 0.5");
        Assert.True(App.Shown("interImage"));
        Assert.DoesNotContain("PayForAndroid", log);
        App.Run("send pay offinterImage");
        Assert.False(App.Shown("interImage"));
    }

    [Fact]
    public void PaidAnswerUnlocksTheCarsAndShowsSuccess()
    {
        App.LogIn("13700137000");
        App.Run("send pay ClickOne", "wait 0.1");
        Assert.True(App.Shown("ISpay3"));
        // The service records the payment that the plug-in answers with "1".
        App.Server.SetExpiry("13700137000", new System.DateTime(2031, 6, 1));
        PayForAndroid.ResultCode = "1";
        try
        {
            App.Run("send pay ARhoutai 1", "wait 0.5");
        }
        finally
        {
            // ResultCode is static, so it is put back to "0" even if the run throws; otherwise
            // later payment tests would see a success.
            PayForAndroid.ResultCode = "0";
        }
        Assert.True(App.Shown("successful"));
        Assert.False(App.Shown("ISpay3"));
        Assert.False(App.Shown("mlock"));
        Assert.Equal(1f, Tint(3).r);
        Assert.EndsWith("有效期:2031-06-01", App.Get<Text>("Validity").text);
        App.Run("send pay offsuccessful");
        Assert.False(App.Shown("successful"));
    }

    [Fact]
    public void ExitLogsOutAndQuits()
    {
        App.LogIn(App.Unpaid);
        App.Run("send pay mExit");
        Assert.True(Host.QuitRequested);
        Assert.Equal("false", PlayerPrefs.GetString("ISLogin"));
    }
}
