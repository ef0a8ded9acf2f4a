// Stand-in for the Android pay plug-in (com.kc.namecard.PayForAndroid). No payment is made: every order
// comes back unpaid through onPayResultCallBack, as the plug-in's message to Unity would; only a test
// may set ResultCode to "1".
using UnityEngine;

namespace com.kc.namecard
{
    public class PayForAndroid
    {
        /// <summary>The code that each order answers with; "1" is paid.</summary>
        public static string ResultCode = "0";

        readonly string gameObjectName;

        PayForAndroid(string gameObjectName)
        {
            this.gameObjectName = gameObjectName;
        }

        public static PayForAndroid GetInstance(string gameObjectName) => new PayForAndroid(gameObjectName);

        public void SayHello() => Debug.Log("PayForAndroid: hello " + gameObjectName);

        public void aliPay(string order) => Answer("aliPay", order);

        public void wxPay(string parameters) => Answer("wxPay", parameters);

        void Answer(string method, string order)
        {
            Debug.Log($"PayForAndroid.{method}: {order}");
            GameObject.Find(gameObjectName).SendMessage("onPayResultCallBack", ResultCode);
        }
    }
}
