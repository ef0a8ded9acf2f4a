// The build list: each scene builds the objects that its scripts use and wires their fields, as the
// scene files would. Art and sound are blank placeholders: named sprites and silent clips.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Host calls these builders after it clears the world, so each one builds its scene from nothing.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Registration order sets the build indexes: Login is 0, and so opens when no argument is
        // given, Scene1 is 1, Demo 2, "001" 3 and Loading 4.
        Host.Scenes.Clear();
        Host.Scenes.Add(("Login", Login));
        Host.Scenes.Add(("Scene1", Scene1));
        Host.Scenes.Add(("Demo", Demo));
        // Program looks a name up before it tries a number, so the argument "001" opens this scene
        // and not index 1.
        Host.Scenes.Add(("001", Church));
        Host.Scenes.Add(("Loading", Loading));
    }

    static void Login()
    {
        var login = Add<Login>("Login");
        // MaskGam starts active, while the other panels in these scenes mostly start hidden.
        login.MaskGam = Make("MaskGam", true);
        login.username_input = Add<InputField>("PhoneInput");
        login.Rrrrr = Add<Text>("Rrrrr");
    }

    static void Scene1()
    {
        var shop = Add<pay>("pay");
        shop.ISpay3 = Make("ISpay3", false);
        shop.mlock = Make("mlock", false);
        // Gives five images, CarBtn1 to CarBtn5, showing the sprites car1 to car5.
        shop.CarImgBtn = Enumerable.Range(1, 5).Select(i => Picture("CarBtn" + i, "car" + i)).ToArray();
        shop.interImage = Make("interImage", false);
        shop.maskImage = Make("maskImage", false);
        shop.successful = Make("successful", false);
        shop.Validity = Add<Text>("Validity");
        var menu = Add<UIController>("UIController");
        menu.PayImage = Make("PayImage", false);
        menu.AIPAYHalf_or_One = Make("AIPAYHalf_or_One", false);
        menu.wxPAYHalf_or_One = Make("wxPAYHalf_or_One", false);
        menu.aboutImage = Make("aboutImage", false);
        Add<PayAgreement>("PayAgreement");
    }

    static void Demo()
    {
        // Each narration clip is as long as the car's animation state that it tells of.
        var clips = new[] { Sound("carback", 150), Sound("carback2", 107), Sound("Curve", 53), Sound("carforward", 101), Sound("straight", 68) };
        // Each state is keyed by its clip's name, so a SetTrigger with that name finds it, and its
        // length in seconds matches the clip's.
        var car = Add<Animator>("Tracy1");
        foreach (var clip in clips)
            car.AddState(clip.name, clip.length);
        new GameObject("Pos");

        var voice = Add<testvoice>("testvoice");
        // The audio source sits on testvoice's own object.
        voice.music = voice.gameObject.AddComponent<AudioSource>();
        voice.ani = car;
        voice.mclip = clips;
        voice.txt = Add<Text>("txt");
        // Many names the objects with a counter suffix, here SelfCamera0 and SelfCamera1.
        voice.SelfCamera = Many("SelfCamera", 2, false);
        voice.Handle = Add<Image>("Handle").gameObject;
        voice.slider = Add<Slider>("Slider");
        voice.slider.handleRect = (RectTransform)voice.Handle.transform;
        ((RectTransform)voice.slider.transform).sizeDelta = new Vector2(1000, 20);
        // The button starts on the "play" sprite; start_end holds "pause" at index 0 and "play" at
        // index 1.
        voice.StartandEnd = Picture("StartandEnd", "play");
        voice.start_end = new[] { new Sprite { name = "pause" }, new Sprite { name = "play" } };
        voice.audioTimeText = Add<Text>("audioTimeText");
        voice.Carshadows = Make("Carshadows", true);
        voice.MaskImage = Make("MaskImage", false);
        voice.gam = Many("gam", 3, true);
        voice.interaction = Many("interaction", 4, false);

        var sence = Add<Sence>("Sence");
        sence.ic = Make("ic", true);
        sence.ic.transform.position = new Vector3(2, 0, 5);
        sence.mCamera = Many("mCamera", 3, false);
        sence.sign = Many("sign", 12, false);
        sence.title = Add<Text>("title");
        sence.Rulestxt = Enumerable.Range(0, 3).Select(i => Add<Text>("Rulestxt" + i)).ToArray();
        sence.ChangeWinColor = Many("ChangeWinColor", 2, false);
        // The four button sets go under interaction panels 0 to 3, with 8, 12, 10 and 3 buttons;
        // those panels start inactive, so their buttons stay hidden until both panel and button
        // are active.
        sence.OneBtn = StepButtons("OneBtn", 8, voice.interaction[0]);
        sence.TwoBtn = StepButtons("TwoBtn", 12, voice.interaction[1]);
        sence.ThreeBtn = StepButtons("ThreeBtn", 10, voice.interaction[2]);
        sence.fiveBtn = StepButtons("fiveBtn", 3, voice.interaction[3]);
        // Sprites inital0 to inital6 and rear0 to rear6, seven of each.
        sence.inital = Enumerable.Range(0, 7).Select(i => new Sprite { name = "inital" + i }).ToArray();
        sence.rear = Enumerable.Range(0, 7).Select(i => new Sprite { name = "rear" + i }).ToArray();

        var trigger = Add<mTrigger>("mTrigger");
        // The camera object is named "Main Camera" and is the one element of the array.
        trigger.Main = new[] { Add<Camera>("Main Camera").gameObject };
        trigger.C_sign = Many("C_sign", 5, false);
        trigger.X_sign = Many("X_sign", 4, false);
        trigger.D_sign = Many("D_sign", 4, false);
        trigger.Q_sign = Many("Q_sign", 2, false);
        trigger.Z_sign = Many("Z_sign", 2, false);
    }

    static void Church()
    {
        Add<StatusControl>("ControlObject").Status = StatusControl.ActionStatus.ROMA;
        var church = Make("Church", true);
        var end = Make("EndPosition", true);
        // EndPosition sits at (0, 1.5, -12), turned 10 degrees about x and 30 about y, and is
        // given both to TransformChange and to CameraRotate.
        end.transform.position = new Vector3(0, 1.5f, -12);
        end.transform.rotation = Quaternion.Euler(10, 30, 0);
        var camera = Add<Camera>("Camera").gameObject;
        camera.transform.position = new Vector3(0, 20, -40);
        camera.AddComponent<TransformChange>().EndPosition = end.transform;
        var rotate = camera.AddComponent<CameraRotate>();
        rotate._referenceObj = end;
        rotate._rigibody = camera.AddComponent<Rigidbody>();
        // CameraRotate and FingerControl start disabled: Host gives them Awake but no OnEnable,
        // Start or Update until they are enabled.
        rotate.enabled = false;
        var finger = camera.AddComponent<FingerControl>();
        finger.target = church.transform;
        finger.enabled = false;
        Add<MoveController>("MoveController");
        Add<PathShow>("PathShow").scene = church.transform;
        Add<CreateWall>("CreateWall");
        Add<ReadFile>("ReadFile");
    }

    static void Loading()
    {
        Add<Loading>("Loading");
        Add<PluginManager>("PluginManager");
    }

    /// <summary>
    /// Each component gets its own new object, named as given.
    /// </summary>
    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// Host only awakens scripts on objects that are active in the hierarchy, so an inactive
    /// object's scripts wait until it is shown.
    /// </summary>
    static GameObject Make(string name, bool active)
    {
        var made = new GameObject(name);
        made.SetActive(active);
        return made;
    }

    /// <summary>
    /// Suffixes run from 0 to count - 1, e.g. Many("gam", 3, true) gives gam0, gam1 and gam2.
    /// </summary>
    static GameObject[] Many(string name, int count, bool active) => Enumerable.Range(0, count).Select(i => Make(name + i, active)).ToArray();

    static Image Picture(string name, string sprite)
    {
        var image = Add<Image>(name);
        image.sprite = new Sprite { name = sprite };
        return image;
    }

    /// <summary>
    /// The clip is mono at 44100 Hz with seconds * 44100 samples, so its length comes out at
    /// exactly that many seconds, e.g. 150 gives 6,615,000 samples and 150 s.
    /// </summary>
    static AudioClip Sound(string name, int seconds) => AudioClip.Create(name, seconds * 44100, 1, 44100, false);

    /// <summary>Hidden buttons in their panel, each with a "BTNScale" pulse and a disabled Methodes that plays it.</summary>
    static GameObject[] StepButtons(string name, int count, GameObject panel) => Enumerable.Range(0, count).Select(i =>
    {
        var button = Make(name + i, false);
        button.transform.SetParent(panel.transform);
        button.AddComponent<Image>();
        button.AddComponent<Button>();
        var pulse = button.AddComponent<Animation>();
        // A one-second clip, so one pulse lasts 30 frames of Player's step before Animation stops
        // it.
        pulse.clip = new AnimationClip { name = "BTNScale", length = 1 };
        var methodes = button.AddComponent<Methodes>();
        methodes.anim = pulse;
        // Disabled, so until it is enabled the button's Methodes gets Awake only and no Start or
        // Update.
        methodes.enabled = false;
        return button;
    }).ToArray();
}
