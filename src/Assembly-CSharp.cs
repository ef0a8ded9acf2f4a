/*
 * Loads a house floor-plan description from JSON into serializable data classes, and runs a
 * phone-number login and paid-access flow for the app's scenes. Login builds a JSON request,
 * AES-CBC encrypts and base64-encodes it, posts it, and stores the returned Data string under the
 * PlayerPrefs key Logintoken. pay reads that token in Awake, posts it again in Start, decrypts the
 * reply with the same key and IV scheme, and cuts fields such as ExpiryDate and PhoneNumber out of
 * the plain text at fixed character offsets. Those fields decide whether the buttons are locked
 * and whether scene 2 may load. Purchases fetch a signed string from the server and hand it to an
 * Android plugin, whose result reaches pay through onPayResultCallBack and is acted on in Update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// Unity serializers read and write every [Serializable] class here by field name, so renaming a
/// public field breaks matching JSON or saved Inspector data.
/// </summary>
[Serializable]
public class GameStatus
{
	public string gameName;
	public string version;
	public bool isStereo;
	public bool isUseHardWare;
	public refences[] statusList;
}
[Serializable]
public class refences
{
	public string name;
	public int id;
}
/// <summary>
/// Top-level object that JsonRead.LoadJsonFormFile builds from data.json; JsonUtility fills it by
/// matching field names to JSON keys and ignores keys with no matching field.
/// </summary>
[Serializable]
public class KHouse
{
	public string kHouseID;
	public KPoint KHouseRefefence;
	/// <summary>
	/// houseWalls and each KGround.groundWalls are separate lists, and JsonUtility keeps no object
	/// references, so a wall listed in both becomes two distinct copies after loading.
	/// </summary>
	public List<KWall> houseWalls;
	public List<KGround> houseGrounds;
}
[Serializable]
public class KGround
{
	public string groundName;
	public string groundID;
	/// <summary>
	/// Area and perimeter are taken as given from the JSON; nothing here derives them from the
	/// walls.
	/// </summary>
	public float groundArea;
	public float groundPerimeter;
	public float roomHeight;
	public List<KWall> groundWalls;
	public List<KFurnitureObj> groundKFurnitureObjs;
	public List<KBeam> groundKBeams;
	public List<KPillar> groundKillars;
	public List<KGroundSign> groundSigns;
	public List<KTriangle> triangleGroundlist;
}
[Serializable]
public class KTriangle
{
	public List<KPoint> anglepoints;
}
[Serializable]
public class KWall
{
	/// <summary>
	/// Centre-line, inner-face and outer-face endpoints are stored independently; nothing here
	/// keeps them in step with each other or with KWallThickness.
	/// </summary>
	public KPoint KWallCenterStartPoint;
	public KPoint KWallCenterEndPoint;
	public KPoint KWallInnerStartPoint;
	public KPoint KWallInnerEndPoint;
	public KPoint KWallOutStartPoint;
	public KPoint KWallOutEndPoint;
	public float KWallLength;
	public float KWallOri;
	public string KWallID;
	public float KWallThickness;
	public float KWallHeight;
	public List<KDoor> wallKDoors;
	public List<KWindow> wallKWindows;
	public List<KWallSign> mKWallSigns;
	public List<KPhoto> wallKPhotos;
}
[Serializable]
public class KPhoto
{
	public string identifying;
	public string name;
	public string SourcephotoUrl;
	public string EndphotoUrl;
	/// <summary>
	/// These links to a wall or room are plain strings, matched only by value, as are
	/// KDoor.mWallIndex and KFurnitureObj.roomIndex.
	/// </summary>
	public string wallIndex;
	public string roomId;
	public bool selected;
}
[Serializable]
public class KDoor
{
	public string mKDoorType;
	public KPoint mKDoorStartPoint;
	public KPoint mKDoorEndPoint;
	public float mKDoorWidth;
	public float mKDoorHeight;
	public string mWallIndex;
	/// <summary>
	/// kDoorCenter is a string while KWindow.kWindowCenter is a KPoint, so the JSON for the two
	/// centres has a different shape.
	/// </summary>
	public string kDoorCenter;
	public string doorOri;
}
[Serializable]
public class KWindow
{
	public string mKWindowType;
	public KPoint mKWindowStartPoint;
	public KPoint mKWindowoEndPoint;
	public float mKWindowWidth;
	public float mKWindowHeight;
	public string mWallIndex;
	public KPoint kWindowCenter;
	public float mKWindowGroundHeight;
	public float mKWindowsOutLength;
	public bool isInner;
}
[Serializable]
public class KFurnitureObj
{
	public string objID;
	public string objName;
	public KPoint objCenterPoint;
	public float objLength;
	public float objWidth;
	public float objHeight;
	public string objPrice;
	public string objDescripe;
	public string roomIndex;
}
[Serializable]
public class KBeam
{
	public float mKBeamOri;
	public string mKBeamID;
	public string mKBeamName;
	public KPoint mKBeamStartPoint;
	public KPoint mKBeamEndPoint;
	public float mKBeamLength;
	public float mKBeamWidth;
	public float mKBeamHeightFromGround;
	public KPoint mKBeamCenter;
}
[Serializable]
public class KPillar
{
	public string mKPillarID;
	public string mKPillarName;
	public float mKPillarHeight;
	public string mKPillarType;
	public float mKPillarWidth;
	public float mKPillarLength;
	public KPoint mKPillarCenter;
	public float mKPillarSignOri;
}
[Serializable]
public class KWallSign
{
	public string mKWallSignID;
	public string mKWallSignName;
	public float mKWallSignMargin1;
	public float mKWallSignMargin2;
	public float mKWallSignLength;
	public float mKWallSignWidth;
	public float mKWallSignSelfHeight;
	public float mKWallSignHeightFromGround;
	public float mKWallSignArea;
	public KPoint mKWallSignCenter;
	public float mKWallSignOri;
}
[Serializable]
public class KGroundSign
{
	public string mKGroundSignID;
	public string mKGroundSignName;
	public float mKGroundSignLength;
	public float mKGroundSignWidth;
	public string mKGroundSignType;
	public float mKGroundSignSelfHeight;
	public float mKGroundSignOri;
	public KPoint mKGroundSignCenter;
}
/// <summary>
/// Serves as every position in the model; a field whose key is absent from the JSON keeps its
/// default of 0.
/// </summary>
[Serializable]
public class KPoint
{
	public float bulge;
	public float x;
	public float y;
	public float z;
}
public class JsonRead : MonoBehaviour
{
	/// <summary>
	/// Returns null when the file is missing or empty, so callers must null-check. filepath is
	/// appended to persistentDataPath with no separator added, so it must begin with one, as
	/// "/data.json" does.
	/// </summary>
	public static KHouse LoadJsonFormFile(string filepath)
	{
		if (!File.Exists(Application.persistentDataPath + filepath))
		{
			return null;
		}
		StreamReader streamReader = new StreamReader(Application.persistentDataPath + filepath);
		if (streamReader == null)
		{
			return null;
		}
		string text = streamReader.ReadToEnd();
		streamReader.Close();
		if (text.Length > 0)
		{
			// Malformed JSON makes JsonUtility throw rather than return null.
			return JsonUtility.FromJson<KHouse>(text);
		}
		return null;
	}
}
public class ReadFile : MonoBehaviour
{
	/// <summary>
	/// Null until Start runs, and stays null when data.json is missing or empty.
	/// </summary>
	[HideInInspector]
	public KHouse HouseData;

	private void Start()
	{
		// Adds one "test" line per launch, because CreateFile appends when the file already
		// exists.
		CreateFile(Application.persistentDataPath, "FileName.txt", "test");
		HouseData = JsonRead.LoadJsonFormFile("/data.json");
	}

	private void Update()
	{
	}

	private void CreateFile(string path, string name, string info)
	{
		FileInfo fileInfo = new FileInfo(path + "//" + name);
		// Append mode for an existing file, creation otherwise, so earlier lines are never
		// overwritten.
		StreamWriter streamWriter = fileInfo.Exists ? fileInfo.AppendText() : fileInfo.CreateText();
		streamWriter.WriteLine(info);
		streamWriter.Close();
		streamWriter.Dispose();
	}
}
public class Loading : MonoBehaviour
{
	private string ISLoginTrue;

	private string IS = "false";

	/// <summary>
	/// On the first run (marker key absent) ISLogin is written as "false". Scene1 then loads only
	/// when ISLogin reads exactly "true"; the fallback "aaa" or any other value keeps the current
	/// scene.
	/// </summary>
	private void Start()
	{
		if (PlayerPrefs.HasKey("是否第一次登陆"))
		{
			Debug.Log("已经登陆过");
		}
		else
		{
			PlayerPrefs.SetString("ISLogin", IS);
			Debug.Log("第一次登录，请输入账号和验证码");
		}
		ISLoginTrue = PlayerPrefs.GetString("ISLogin", "aaa");
		Debug.Log(ISLoginTrue);
		if (ISLoginTrue == "true")
		{
			Application.LoadLevel("Scene1");
		}
		else
		{
			Debug.Log("没");
		}
	}

	private void Update()
	{
		// Any left click loads Scene1 whatever the login state.
		if (Input.GetMouseButtonDown(0))
		{
			Application.LoadLevel("Scene1");
		}
	}
}
public class Login : MonoBehaviour
{
	public GameObject MaskGam;

	/// <summary>
	/// Assigned in Start, so other scripts see null until this object's Start has run.
	/// </summary>
	public static Login LoginStant;

	/// <summary>
	/// Used by AESEncrypt and AESDecrypt when no iv is passed; its UTF-8 bytes must be 16 long for
	/// the 128-bit block, otherwise cipher setup throws and those methods return an empty string.
	/// </summary>
	private const string IV = "YOUR_AES_IV_HERE";

	public InputField username_input;

	private string loginJson;

	public string txttest;

	public string LoginReturntxt;

	/// <summary>
	/// Sent as AppVersion; stays null on platforms other than iPhone and Android.
	/// </summary>
	private string ANDorIOS;

	public string str;

	private AndroidJavaObject pluginObject;

	private string ISLoginTrue;

	public Text Rrrrr;

	public string appid2;

	public string rstring;

	public string lstring;

	private string mkey = "YOUR_AES_KEY";

	public string className = "com.kc.namecard.PayForAndroid";

	private string IS = "false";

	/// <summary>
	/// With the marker key present the mask is shown and build index 1 loads at once; otherwise
	/// ISLogin is reset to "false" and the login form stays usable.
	/// </summary>
	private void Start()
	{
		LoginStant = this;
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			ANDorIOS = "苹果";
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
			ANDorIOS = "安卓";
		}
		if (PlayerPrefs.HasKey("是否第一次登陆"))
		{
			Debug.Log("已经登陆过");
			MaskGam.gameObject.SetActive(true);
			Application.LoadLevel(1);
		}
		else
		{
			PlayerPrefs.SetString("ISLogin", IS);
			Debug.Log("第一次登录，请输入账号和验证码");
			MaskGam.gameObject.SetActive(false);
		}
		ISLoginTrue = PlayerPrefs.GetString("ISLogin");
	}

	private void Awake()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Builds {PhoneNumber, AppVersion, IMEI} with LitJson and encrypts it into txttest; this must
	/// run before MloginStart, whose request posts txttest as Params.
	/// </summary>
	public void jtos()
	{
		JsonData jsonData = new JsonData();
		jsonData["PhoneNumber"] = username_input.text;
		jsonData["AppVersion"] = ANDorIOS;
		jsonData["IMEI"] = SystemInfo.deviceUniqueIdentifier;
		loginJson = jsonData.ToJson();
		print(loginJson);
		OnBtnEncryption();
	}

	public void MloginStart()
	{
		StartCoroutine(Upload2());
	}

	/// <summary>
	/// AES with a 128-bit block, CBC mode and PKCS7 padding, returned as base64; FeedbackSize has
	/// no effect in CBC. Any exception is swallowed, so an empty string is the only failure signal.
	/// </summary>
	public static string AESEncrypt(string toEncrypt, string key = "", string iv = "")
	{
		if (string.IsNullOrEmpty(iv))
		{
			iv = IV;
		}
		try
		{
			// The key is stretched by GetKey and then UTF-8 encoded; non-ASCII characters take
			// several bytes and can move the length off the valid 16, 24 or 32.
			byte[] keyBytes = Encoding.UTF8.GetBytes(GetKey(key));
			byte[] ivBytes = Encoding.UTF8.GetBytes(iv);
			byte[] plainBytes = Encoding.UTF8.GetBytes(toEncrypt);
			RijndaelManaged rijndaelManaged = new RijndaelManaged();
			rijndaelManaged.BlockSize = 128;
			rijndaelManaged.KeySize = 256;
			rijndaelManaged.FeedbackSize = 128;
			rijndaelManaged.Padding = PaddingMode.PKCS7;
			rijndaelManaged.Key = keyBytes;
			rijndaelManaged.IV = ivBytes;
			rijndaelManaged.Mode = CipherMode.CBC;
			ICryptoTransform cryptoTransform = rijndaelManaged.CreateEncryptor();
			byte[] cipherBytes = cryptoTransform.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
			return Convert.ToBase64String(cipherBytes, 0, cipherBytes.Length);
		}
		catch
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Invalid base64, a wrong key or bad padding all end in the catch and give an empty string.
	/// </summary>
	public static string AESDecrypt(string toDecrypt, string key = "", string iv = "")
	{
		if (string.IsNullOrEmpty(iv))
		{
			iv = IV;
		}
		try
		{
			byte[] keyBytes = Encoding.UTF8.GetBytes(GetKey(key));
			byte[] ivBytes = Encoding.UTF8.GetBytes(iv);
			byte[] cipherBytes = Convert.FromBase64String(toDecrypt);
			RijndaelManaged rijndaelManaged = new RijndaelManaged();
			rijndaelManaged.BlockSize = 128;
			rijndaelManaged.KeySize = 256;
			rijndaelManaged.FeedbackSize = 128;
			rijndaelManaged.Padding = PaddingMode.PKCS7;
			rijndaelManaged.Key = keyBytes;
			rijndaelManaged.IV = ivBytes;
			rijndaelManaged.Mode = CipherMode.CBC;
			ICryptoTransform cryptoTransform = rijndaelManaged.CreateDecryptor();
			byte[] plainBytes = cryptoTransform.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);
			return Encoding.UTF8.GetString(plainBytes);
		}
		catch (Exception)
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// A key shorter than 16 characters is doubled until it reaches 16 and then cut to 16: "abc"
	/// becomes 6, 12, then 24 characters, cut to "abcabcabcabcabca". Longer keys pass unchanged, so
	/// 32 ASCII characters give AES-256 and 20 make the Key assignment throw.
	/// </summary>
	private static string GetKey(string key)
	{
		while (true)
		{
			if (key.Length < 16)
			{
				key = $"{key}{key}";
				if (key.Length >= 16)
				{
					key = key.Substring(0, 16);
				}
				continue;
			}
			break;
		}
		return key;
	}

	public void OnBtnEncryption()
	{
		str = AESEncrypt(loginJson, mkey, IV);
		txttest = str;
	}

	/// <summary>
	/// Posts txttest with a fixed IMEI; on a network error the body is only logged and parsing
	/// still runs on whatever text arrived.
	/// </summary>
	private IEnumerator Upload2()
	{
		WWWForm form = new WWWForm();
		form.AddField("Params", txttest);
		form.AddField("IMEI", "1234567");
		WWW www = new WWW("http://api.example/Api/Users/Login", form);
		yield return www;
		if (www.error != null)
		{
			Debug.Log(www.text);
		}
		string text = www.text;
		// For a reply containing "Data":"XYZ","BackUrl", Data sits at 1 so dataStart is 8, BackUrl
		// at 14 so dataEnd is 9, and Substring(8, 3) gives XYZ. A missing Data makes IndexOf
		// return -1 and dataStart 6, which the guard treats as no token.
		int dataStart = text.IndexOf("Data") + 7;
		int dataEnd = text.IndexOf("BackUrl") - 5;
		LoginReturntxt = (dataStart < 7 || dataEnd < dataStart - 2) ? string.Empty : text.Substring(dataStart, dataEnd - dataStart + 2);
		Rrrrr.text = "pp" + www.text;
		// The saved token is what pay.Awake reads later; StartCoroutine with a string needs
		// NextScene to keep its name.
		if (LoginReturntxt != string.Empty)
		{
			PlayerPrefs.SetString("Logintoken", LoginReturntxt);
			StartCoroutine("NextScene");
		}
	}

	private IEnumerator NextScene()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(1);
	}
}
public class Methodes : MonoBehaviour
{
	public Animation anim;

	private void Start()
	{
	}

	/// <summary>
	/// Once BTNScale passes 90% of its normalized time the scale is pinned to 1.2 and the animation
	/// stopped, so its last frames never play.
	/// </summary>
	private void Update()
	{
		if (anim.IsPlaying("BTNScale") && anim["BTNScale"].normalizedTime >= 0.9f)
		{
			transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			anim.Stop();
		}
	}
}
public class mTrigger : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start; null for other scripts before that.
	/// </summary>
	public static mTrigger instance;

	public GameObject[] Main;

	public GameObject[] C_sign;

	public GameObject[] X_sign;

	public GameObject[] Q_sign;

	public GameObject[] D_sign;

	public GameObject[] Z_sign;

	private void Start()
	{
		instance = this;
	}

	private void Update()
	{
	}

	public void mquit()
	{
		Application.LoadLevel(1);
	}
}
public class pay : MonoBehaviour
{
	/// <summary>
	/// Recorded in state by the Click methods.
	/// </summary>
	public enum SenceNumber
	{
		Default,
		OneStep,
		TwoStep,
		ThreeStep,
		FourStep,
		fiveStep
	}

	public string ISLogin;

	public SenceNumber state;

	public static pay m_pay;

	private string resultText;

	private AndroidJavaObject pluginObject;

	public string appid2;

	public GameObject ISpay3;

	private const string IV = "YOUR_AES_IV_HERE";

	public string userinformation;

	private string Str_ExpiryDate;

	private string begintime;

	private string endtime;

	public GameObject mlock;

	public Image[] CarImgBtn;

	private string Logintoken;

	public GameObject interImage;

	public GameObject maskImage;

	public GameObject successful;

	public Text Validity;

	private string jiemi_Str;

	public string wxSrc;

	public string className = "com.kc.namecard.PayForAndroid";

	private string mkey = "YOUR_AES_KEY";

	/// <summary>
	/// __Internal binds to functions linked into the native player, as on iOS.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void WechatPay(string data);

	[DllImport("__Internal")]
	private static extern void Alipay(string data);

	/// <summary>
	/// Waits one frame per check until build index 2 has loaded; Unity's progress stops at 0.9
	/// before activation, which the division maps to 1.
	/// </summary>
	private IEnumerator loadAsync()
	{
		AsyncOperation operation = SceneManager.LoadSceneAsync(2);
		while (!operation.isDone)
		{
			float progress2 = Mathf.Clamp01(operation.progress / 0.9f);
			yield return null;
		}
	}

	/// <summary>
	/// Awake runs before Start, so Logintoken is already read when startUpload posts it.
	/// </summary>
	private void Start()
	{
		m_pay = this;
		StartCoroutine(startUpload());
	}

	private void Awake()
	{
		Logintoken = PlayerPrefs.GetString("Logintoken");
	}

	/// <summary>
	/// resultText is set by onPayResultCallBack; overwriting it with another value makes this block
	/// run once per success before getnewdate refreshes the validity text.
	/// </summary>
	private void Update()
	{
		if (resultText == "1")
		{
			ISpay3.gameObject.SetActive(value: false);
			mlock.gameObject.SetActive(value: false);
			for (int i = 0; i < CarImgBtn.Length; i++)
			{
				CarImgBtn[i].color = new Color(1f, 1f, 1f, 1f);
			}
			resultText = "无";
			getnewdate();
			successful.gameObject.SetActive(value: true);
		}
	}

	public void offsuccessful()
	{
		successful.gameObject.SetActive(value: false);
	}

	public void getnewdate()
	{
		StartCoroutine(startUpload());
	}

	/// <summary>
	/// No network shows interImage; LAN and carrier data both start ARHT with the product id.
	/// </summary>
	public void ARhoutai(int id)
	{
		switch (Application.internetReachability)
		{
		case NetworkReachability.NotReachable:
			interImage.gameObject.SetActive(value: true);
			break;
		case NetworkReachability.ReachableViaLocalAreaNetwork:
			StartCoroutine(ARHT(id));
			break;
		case NetworkReachability.ReachableViaCarrierDataNetwork:
			StartCoroutine(ARHT(id));
			break;
		}
	}

	public void wxPay(int id)
	{
		switch (Application.internetReachability)
		{
		case NetworkReachability.NotReachable:
			interImage.gameObject.SetActive(value: true);
			break;
		case NetworkReachability.ReachableViaLocalAreaNetwork:
			StartCoroutine(WX_ARHT(id));
			break;
		case NetworkReachability.ReachableViaCarrierDataNetwork:
			StartCoroutine(WX_ARHT(id));
			break;
		}
	}

	public void offinterImage()
	{
		interImage.gameObject.SetActive(value: false);
	}

	public void onPayResultCallBack(string code)
	{
		resultText = code;
	}

	/// <summary>
	/// Posts product id, quantity 1 and the saved token, then cuts Data with the same offsets as
	/// Login.Upload2 but without a guard, so a reply lacking either marker throws in Substring and
	/// ends the coroutine before any payment call.
	/// </summary>
	private IEnumerator ARHT(int ID)
	{
		string mtoken = Logintoken;
		WWWForm form = new WWWForm();
		form.AddField("Id", ID);
		form.AddField("ProductNum", "1");
		form.AddField("Token", mtoken);
		form.AddField("IMEI", "1234567");
		form.AddField("OrderId", string.Empty);
		WWW www = new WWW("http://api.example/api/AliPay/AliPaySignString", form);
		yield return www;
		if (www.error != null)
		{
			Debug.Log(www.error);
		}
		else
		{
			Debug.Log(www.text);
		}
		string text = www.text;
		int num = text.IndexOf("Data") + 7;
		int num2 = text.IndexOf("BackUrl") - 5;
		appid2 = text.Substring(num, num2 - num + 2);
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// Invoke finds the method by name after 0.1 s, so IOSAlipay and Btn_pay2 must keep
			// these names.
			Invoke("IOSAlipay", 0.1f);
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
			Invoke("Btn_pay2", 0.1f);
		}
	}

	/// <summary>
	/// Posts the saved token to the login endpoint again and passes index to Onbtnjiemi.
	/// </summary>
	private IEnumerator Upload2(int index)
	{
		WWWForm form = new WWWForm();
		form.AddField("Params", Logintoken);
		form.AddField("IMEI", "1234567");
		WWW www = new WWW("http://api.example/Api/Users/Login", form);
		yield return www;
		if (www.error != null)
		{
			Debug.Log(www.text);
		}
		string text = www.text;
		int num = text.IndexOf("Data") + 7;
		int num2 = text.IndexOf("BackUrl") - 5;
		userinformation = text.Substring(num, num2 - num + 2);
		if (userinformation != null)
		{
			Onbtnjiemi(index);
		}
	}

	/// <summary>
	/// Gets the plugin instance from its static GetInstance, passing this object's name, then calls
	/// SayHello and aliPay with the signed string in appid2.
	/// </summary>
	public void Btn_pay2()
	{
		pluginObject = new AndroidJavaClass(className).CallStatic<AndroidJavaObject>("GetInstance", base.gameObject.name);
		pluginObject.Call("SayHello");
		pluginObject.Call("aliPay", appid2);
	}

	/// <summary>
	/// Empty on any failure; Onbtnjiemi and StartOnbtnjiemi then search that empty text.
	/// </summary>
	public static string AESDecrypt(string toDecrypt, string key = "", string iv = "")
	{
		if (string.IsNullOrEmpty(key))
		{
		}
		if (string.IsNullOrEmpty(iv))
		{
			iv = IV;
		}
		string @string = string.Empty;
		try
		{
			byte[] bytes = Encoding.UTF8.GetBytes(GetKey(key));
			byte[] bytes2 = Encoding.UTF8.GetBytes(iv);
			byte[] inputBuffer = Convert.FromBase64String(toDecrypt);
			RijndaelManaged rijndaelManaged = new RijndaelManaged();
			rijndaelManaged.BlockSize = 128;
			rijndaelManaged.KeySize = 256;
			rijndaelManaged.FeedbackSize = 128;
			rijndaelManaged.Padding = PaddingMode.PKCS7;
			rijndaelManaged.Key = bytes;
			rijndaelManaged.IV = bytes2;
			rijndaelManaged.Mode = CipherMode.CBC;
			ICryptoTransform cryptoTransform = rijndaelManaged.CreateDecryptor();
			byte[] bytes3 = cryptoTransform.TransformFinalBlock(inputBuffer, 0, inputBuffer.Length);
			return Encoding.UTF8.GetString(bytes3);
		}
		catch (Exception)
		{
			return string.Empty;
		}
	}

	private static string GetKey(string key)
	{
		while (true)
		{
			if (key.Length < 16)
			{
				key = $"{key}{key}";
				if (key.Length >= 16)
				{
					key = key.Substring(0, 16);
				}
				continue;
			}
			break;
		}
		return key;
	}

	/// <summary>
	/// "ExpiryDate" has 10 characters, so Substring from 11 past its start with length 6 covers
	/// ":null," when the key is followed by ":null,". That case shows the pay UI and stops.
	/// </summary>
	public void Onbtnjiemi(int sceneIndex)
	{
		jiemi_Str = AESDecrypt(userinformation, mkey, IV);
		int num = jiemi_Str.IndexOf("ExpiryDate") + 11;
		int num2 = jiemi_Str.IndexOf("ExpiryDate") + 15;
		string text = jiemi_Str.Substring(num, num2 - num + 2);
		if (text == ":null,")
		{
			ISpay3.SetActive(value: true);
			UIController.m_UIController.PayImage.gameObject.SetActive(value: true);
			UIController.m_UIController.a = 2;
			return;
		}
		UIController.m_UIController.PayImage.gameObject.SetActive(value: false);
		ISpay3.SetActive(value: false);
		UIController.m_UIController.a = 1;
		// A 13-character value starting 20 past "ExpiryDate", parsed by ConvertTime as
		// milliseconds; LastLoginTime below uses 23, also 10 past the end of its 13-character key.
		int num3 = jiemi_Str.IndexOf("ExpiryDate") + 20;
		int num4 = jiemi_Str.IndexOf("ExpiryDate") + 33;
		string text2 = jiemi_Str.Substring(num3, num4 - num3);
		int num5 = jiemi_Str.IndexOf("LastLoginTime") + 23;
		int num6 = jiemi_Str.IndexOf("LastLoginTime") + 34;
		string text3 = jiemi_Str.Substring(num5, num6 - num5 + 2);
		// Both times go through ToString() and back through DateTime.Parse, a round trip in the
		// current culture's format.
		endtime = ConvertTime(text2).ToString();
		begintime = ConvertTime(text3).ToString();
		// Scene 2 loads only when the last login precedes expiry; equal or later times do nothing.
		if (DateTime.Parse(begintime) < DateTime.Parse(endtime))
		{
			StartCoroutine(loadAsync());
			maskImage.gameObject.SetActive(value: true);
		}
		else if (DateTime.Parse(begintime) > DateTime.Parse(endtime))
		{
		}
	}

	/// <summary>
	/// ClickOne, Two, Four and Five check access through Upload2(2); ClickThree loads scene 2 with
	/// no check.
	/// </summary>
	public void ClickOne()
	{
		state = SenceNumber.OneStep;
		StartCoroutine(Upload2(2));
	}

	public void ClickTwo()
	{
		state = SenceNumber.TwoStep;
		StartCoroutine(Upload2(2));
	}

	public void ClickThree()
	{
		state = SenceNumber.ThreeStep;
		maskImage.gameObject.SetActive(value: true);
		StartCoroutine(loadAsync());
	}

	public void Clickfour()
	{
		state = SenceNumber.FourStep;
		StartCoroutine(Upload2(2));
	}

	public void Clickfive()
	{
		state = SenceNumber.fiveStep;
		StartCoroutine(Upload2(2));
	}

	/// <summary>
	/// One millisecond is 10,000 ticks, so "86400000" gives exactly one day past midnight of
	/// 1970-01-01; the result has no time zone, and long.Parse throws on non-digits.
	/// </summary>
	public DateTime ConvertTime(string milliTime)
	{
		long ticks = new DateTime(1970, 1, 1).Ticks + long.Parse(milliTime) * 10000;
		return new DateTime(ticks);
	}

	/// <summary>
	/// Offsets are +6 and -4 here: for "Data":"XYZ","BackUrl" start is 7 and end 10, so
	/// Substring(7, 5) keeps the quotes and yields "XYZ" with them.
	/// </summary>
	private IEnumerator WX_ARHT(int ID)
	{
		string mtoken = Logintoken;
		WWWForm form = new WWWForm();
		form.AddField("Id", ID);
		form.AddField("ProductNum", "1");
		form.AddField("Token", mtoken);
		form.AddField("IMEI", "1234567");
		form.AddField("OrderId", string.Empty);
		WWW www = new WWW("http://api.example/api/weixinpay/WeixinPaySignString", form);
		yield return www;
		if (www.error != null)
		{
			Debug.Log(www.error);
		}
		else
		{
			Debug.Log(www.text);
		}
		string text = www.text;
		int num = text.IndexOf("Data") + 6;
		int num2 = text.IndexOf("BackUrl") - 4;
		wxSrc = text.Substring(num, num2 - num + 2);
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Invoke("Ioswxpay", 0.1f);
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
			Invoke("WxPay", 0.1f);
		}
	}

	public void WxPay()
	{
		pluginObject = new AndroidJavaClass(className).CallStatic<AndroidJavaObject>("GetInstance", base.gameObject.name);
		pluginObject.Call("wxPay", wxSrc);
	}

	public void Ioswxpay()
	{
	}

	public void IOSAlipay()
	{
	}

	/// <summary>
	/// Writing "false" keeps Loading from jumping to Scene1 on the next launch.
	/// </summary>
	public void mExit()
	{
		PlayerPrefs.SetString("ISLogin", "false");
		Application.Quit();
	}

	/// <summary>
	/// Same request as Upload2, but the reply goes to StartOnbtnjiemi for display instead of access
	/// checks.
	/// </summary>
	private IEnumerator startUpload()
	{
		WWWForm form = new WWWForm();
		form.AddField("Params", Logintoken);
		form.AddField("IMEI", "1234567");
		WWW www = new WWW("http://api.example/Api/Users/Login", form);
		yield return www;
		if (www.error != null)
		{
			Debug.Log(www.text);
		}
		string text = www.text;
		int num = text.IndexOf("Data") + 7;
		int num2 = text.IndexOf("BackUrl") - 5;
		userinformation = text.Substring(num, num2 - num + 2);
		if (userinformation != null)
		{
			StartOnbtnjiemi();
		}
	}

	public void StartOnbtnjiemi()
	{
		jiemi_Str = AESDecrypt(userinformation, mkey, IV);
		int num = jiemi_Str.IndexOf("ExpiryDate") + 11;
		int num2 = jiemi_Str.IndexOf("ExpiryDate") + 15;
		string text = jiemi_Str.Substring(num, num2 - num + 2);
		// The phone number is 11 characters starting 14 past "PhoneNumber", which is the
		// 11-character key plus 3.
		int num3 = jiemi_Str.IndexOf("PhoneNumber") + 14;
		int num4 = jiemi_Str.IndexOf("PhoneNumber") + 23;
		string text2 = jiemi_Str.Substring(num3, num4 - num3 + 2);
		if (text == ":null,")
		{
			Validity.text = "用户名:" + text2 + "       有效期:无";
			mlock.gameObject.SetActive(value: true);
			if (Validity.text == null)
			{
				getnewdate();
			}
			for (int i = 0; i < CarImgBtn.Length; i++)
			{
				// 100/255 grey marks the buttons as locked; the paid branch and Update restore
				// full white.
				CarImgBtn[i].color = new Color(100f / 255f, 100f / 255f, 100f / 255f, 1f);
			}
		}
		else
		{
			int num5 = jiemi_Str.IndexOf("ExpiryDate") + 20;
			int num6 = jiemi_Str.IndexOf("ExpiryDate") + 33;
			string milliTime = jiemi_Str.Substring(num5, num6 - num5);
			// Formatted as yyyy-MM-dd only for display in Validity.
			endtime = ConvertTime(milliTime).ToString("yyyy-MM-dd");
			mlock.gameObject.SetActive(value: false);
			ISpay3.gameObject.SetActive(value: false);
			Validity.text = "用户名:" + text2 + "    有效期:" + endtime;
			for (int j = 0; j < CarImgBtn.Length; j++)
			{
				CarImgBtn[j].color = new Color(1f, 1f, 1f, 1f);
			}
		}
	}
}
