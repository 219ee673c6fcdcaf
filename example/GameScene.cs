/*
 * Builds a game-object hierarchy by slash paths and fills in the fields that the game's scripts
 * read. Node finds or creates each path segment, Add puts one component on a path, and Parts adds
 * several components, finding each type by its simple name. Boot must run first: it builds the
 * boot scene, sets every script's LINK field by reflection, then calls the builder methods. Area,
 * HireList and WorkerTemplate then rely on what Boot built, by object name and path. HireList
 * builds its screens only on the first call, so later Area calls share one hire list and one
 * manager screen.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in the stand-in engine what the game's scene holds: the objects the scripts look up, by
/// the names and child indexes they use, with the Inspector fields set. Build in edit mode, run the
/// editor-time builders, then EngineHost.Play().
/// </summary>
public static class GameScene
{
    /// <summary>
    /// The assemblies Parts searches for type names: the engine's and the one holding LINK. First
    /// takes the first match, so a name in both resolves to the engine's type, and a name in
    /// neither throws InvalidOperationException.
    /// </summary>
    static readonly Assembly[] assemblies = { typeof(GameObject).Assembly, typeof(LINK).Assembly };

    /// <summary>Finds or makes the object at a slash path under parent.</summary>
    public static GameObject Node(Transform parent, string path)
    {
        Transform t = parent;
        // RemoveEmptyEntries drops empty segments, so an empty path returns parent itself and
        // "a//b/" is read as "a/b". Boot uses Add with "" to stack many scripts on one object.
        foreach (string part in path.Split('/', StringSplitOptions.RemoveEmptyEntries))
        {
            // Each segment is looked up only among t's direct children. If none matches, a new
            // child is created, so an existing branch is reused and a missing branch is grown one
            // level at a time.
            Transform next = t.Find(part);
            if (next == null)
            {
                next = new GameObject(part).transform;
                // With false, the new child keeps its local position, so it is not shifted to keep
                // its world position.
                next.SetParent(t, false);
            }
            t = next;
        }
        return t.gameObject;
    }

    /// <summary>The component of type T at a path, added if missing.</summary>
    public static T Add<T>(Transform parent, string path) where T : Component
    {
        GameObject go = Node(parent, path);
        // Reuses a component of the same type already on the object. Asking again with the same
        // path and type returns the same instance, while a different type on the same path joins
        // the same object, as with Text and Outline on "upgrade/amount".
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    /// <summary>Makes the objects of lines "path:Type,Type" under parent.</summary>
    public static void Parts(Transform parent, params string[] specs)
    {
        foreach (string spec in specs)
        {
            // pair[0] is the path and pair[1] is a comma list of type names. ":Type" has an empty
            // path and so targets parent itself, and a spec with no colon only creates the object.
            string[] pair = spec.Split(':');
            GameObject go = Node(parent, pair[0]);
            // Unlike Add, this always calls AddComponent, so repeating a spec with a type puts a
            // second component of that type on the object.
            if (pair.Length > 1)
                foreach (string typeName in pair[1].Split(','))
                    go.AddComponent(assemblies.SelectMany(a => a.GetTypes()).First(t => t.Name == typeName));
        }
    }

    /// <summary>The worker figure that lots, transports and display slots copy.</summary>
    public static GameObject WorkerPrefab(Transform parent)
    {
        GameObject worker = Node(parent, "Worker");
        // The two arm chains, with front and back being body/Arm_Front/upper/lower/hand and
        // body/Arm_Back/upper/lower/hand. The tools hang under the front hand, and only samba
        // hangs under the back hand.
        string front = "body/Arm_Front/upper/lower/hand", back = "body/Arm_Back/upper/lower/hand";
        // The leading ":" spec puts WorkerScript, Animator, Button, Image and SortingGroup on the
        // worker root itself.
        Parts(worker.transform, ":WorkerScript,Animator,Button,Image,SortingGroup",
            "SoilEffect:ParticleSystem", "Money", "UI", "TextBubble/Text:Text", "Boost", "Arrow", "Balloon",
            "body:SpriteRenderer", "body/Leg_Front:SpriteMeshInstance", "body/Leg_Back:SpriteMeshInstance",
            "body/Arm_Front:SpriteMeshInstance", "body/Arm_Back:SpriteMeshInstance",
            front + ":SpriteRenderer", back + ":SpriteRenderer", back + "/samba",
            front + "/rake", front + "/hookspear", front + "/wateringpot", front + "/hedgecutter",
            front + "/trumpet/cash:ParticleSystem", front + "/basket", front + "/trolley/boxes", front + "/Knife",
            front + "/baseballbat", front + "/axe", front + "/staff", front + "/samba",
            "body/head:SpriteRenderer", "body/head/hair:SpriteRenderer", "body/head/hat:SpriteRenderer",
            "body/head/PupilLeftSlot/pupil:SpriteRenderer", "body/head/PupilRightSlot/pupil:SpriteRenderer",
            "body/head/LeftEyelid:SpriteRenderer", "body/head/RightEyelid:SpriteRenderer", "body/head/sunglasses:SpriteRenderer",
            "body/coat/front:SpriteRenderer", "body/coat/back0:SpriteRenderer", "body/coat/back1:SpriteRenderer", "body/coat/back2:SpriteRenderer",
            "body/extra/PupilLeftSlot/pupil:SpriteRenderer", "body/extra/PupilRightSlot/pupil:SpriteRenderer",
            "body/Skirt:SpriteRenderer", "body/bag:SpriteRenderer");
        WorkerScript script = worker.GetComponent<WorkerScript>();
        script.TextBubble = worker.transform.Find("TextBubble");
        // TextBubble's first child is its only child, "Text", made by the spec
        // "TextBubble/Text:Text".
        script.TextInTextBubble = script.TextBubble.GetChild(0).GetComponent<Text>();
        script.Boost = worker.transform.Find("Boost").gameObject;
        script.Arrow = worker.transform.Find("Arrow").gameObject;
        script.Balloon = worker.transform.Find("Balloon").gameObject;
        // Fruit, xpbar and GlowObject are added after all the body parts, so they come after them
        // in the worker's child order.
        Parts(worker.transform, "Fruit:ParticleSystem,ParticleSystemRenderer", "xpbar", "GlowObject:WorkerGlowScript");
        script.WorkerGlowScript = worker.transform.Find("GlowObject").GetComponent<WorkerGlowScript>();
        // The glow script's GlowObject is its own object, which is then switched off.
        script.WorkerGlowScript.GlowObject = script.WorkerGlowScript.gameObject;
        script.WorkerGlowScript.gameObject.SetActive(false);
        script.FruitParticleSystem = worker.transform.Find("Fruit").GetComponent<ParticleSystem>();
        // Runs last, once every body path and field above exists.
        script.SetBodyParts();
        return worker;
    }

    /// <summary>Every Text field of the script that its FindAllTextObjects wires by name, made under parent.</summary>
    public static void LanguageTexts(Transform parent)
    {
        // GetFields() returns only public fields, and the Where keeps those typed Text. Each one
        // gets a child of parent named exactly after the field, holding a Text component.
        foreach (FieldInfo field in typeof(LanguageScript).GetFields().Where(f => f.FieldType == typeof(Text)))
            Add<Text>(parent, field.Name);
    }

    /// <summary>An upgrade screen: the five spec rows and the buttons that LotScreenScript.SetAwake reads.</summary>
    public static LotScreenScript LotScreen(Transform parent, CreditScript credit)
    {
        // The screen object is named "screen_lot"; Area later finds the lot screen under Layer1 by
        // this name.
        LotScreenScript screen = Add<LotScreenScript>(parent, "screen_lot");
        screen.CreditScript = credit;
        screen.Specs = Node(screen.transform, "Specs").transform;
        // Makes spec0 to spec4 under Specs, each with a title and two amount texts, one under
        // AmountHolderNow and one under AmountHolderNew.
        for (int i = 0; i < 5; i++)
            Parts(screen.Specs, "spec" + i + "/title:Text", "spec" + i + "/AmountHolder/AmountHolderNow/amount:Text", "spec" + i + "/AmountHolder/AmountHolderNew/amount:Text");
        screen.Buttons = Node(screen.transform, "Buttons");
        screen.TitleText = Add<Text>(screen.transform, "Title");
        screen.GradeText = Add<Text>(screen.transform, "Grade");
        screen.ProductImage = Add<Image>(screen.transform, "Image");
        screen.UpgradeButton = Add<Button>(screen.Buttons.transform, "upgrade");
        screen.UpgradeAmountText = Add<Text>(screen.Buttons.transform, "upgrade/amount");
        // The same object as UpgradeAmountText, now with an Outline as well.
        screen.UpgradeAmountTextOutline = Add<Outline>(screen.Buttons.transform, "upgrade/amount");
        screen.RedArrow = Node(screen.Buttons.transform, "upgrade/arrow");
        // The four multiplier choices, x1, x10, x50 and max, each with an "on" child, plus the
        // upgrade cost text.
        Parts(screen.Buttons.transform, "upgradecost/MoneyAmountText:Text", "UpgradeSelection/x1/on", "UpgradeSelection/x10/on",
            "UpgradeSelection/x50/on", "UpgradeSelection/max/on");
        return screen;
    }

    /// <summary>
    /// The boot scene: the game manager, the loading screen, the map with its island buttons, the top
    /// bar, the screens' layers, the CEO list and its settings slot; the other scripts that LINK finds
    /// stay on hidden objects. Built in edit mode; the editor-time builders have run on return.
    /// </summary>
    public static LINK Boot()
    {
        // Set before any object is created, as the summary above requires.
        EngineHost.EditMode = true;
        Transform scene = new GameObject("Scene").transform;
        Transform game = Node(scene, "GameCanvas").transform, ui = Node(scene, "UICanvas").transform;
        Transform hidden = Node(scene, "Hidden").transform;
        // Everything under Hidden is inactive in the hierarchy. That is why later lookups under it
        // pass true to GetComponentsInChildren.
        hidden.gameObject.SetActive(false);

        GameObject managers = Node(scene, "GAMEMANAGER");
        // With an empty path, each of these Add calls puts its script on the GAMEMANAGER object
        // itself.
        GAMEMANAGER gm = Add<GAMEMANAGER>(managers.transform, "");
        Add<ManagersScript>(managers.transform, "");
        LINK link = Add<LINK>(managers.transform, "");
        IdleCashScript idle = Add<IdleCashScript>(managers.transform, "");
        CreditScript credit = Add<CreditScript>(managers.transform, "");
        LanguageScript language = Add<LanguageScript>(managers.transform, "");
        InstantWorker instantworker = Add<InstantWorker>(managers.transform, "");
        Add<InAppPurchaseScript>(managers.transform, "");
        Add<AdvertisementScript>(managers.transform, "");
        BoostScript boost = Add<BoostScript>(managers.transform, "");
        GameObject workerpool = Node(scene, "workerpool");
        // The worker becomes workerpool's first child; WorkerTemplate later reads it back as child
        // 0.
        instantworker.Worker = WorkerPrefab(workerpool.transform);
        instantworker.Worker.SetActive(false);

        // The area view content. The map, the idle cash script and every Area call find or use
        // this same transform.
        Transform areacontent = Node(game, "AreaView/Viewport/Content").transform;
        MapScript map = Add<MapScript>(game, "MapView/Scroll/Holder/Map");
        map.GameContent = areacontent;
        map.Products = Node(map.transform, "MapProducts").transform;
        map.posses = new System.Collections.Generic.List<Vector3>();
        // The map gets a single island button, "Watermelon", which Program later lists when its
        // object is active.
        AreaButtonScript button = Add<AreaButtonScript>(map.Products, "Watermelon");
        button.CreditScript = credit;
        button.IdleCashScript = idle;
        // Costs carries both Text and Outline, and the Find calls below read back objects that
        // this Parts call made.
        Parts(button.transform, "fruit:SpriteRenderer", "Costs:Text,Outline", "Costs/icon:Image", "GoTo/Text:Text",
            "IdleCash/Amount:Text", "Fruit", "QuestionMark", "Coins");
        button.Costs = button.transform.Find("Costs").GetComponent<Text>();
        button.GoToButton = button.transform.Find("GoTo").gameObject;
        button.IdleCashAmountText = button.transform.Find("IdleCash/Amount").GetComponent<Text>();
        button.Fruit = button.transform.Find("Fruit").gameObject;
        button.QuestionMark = button.transform.Find("QuestionMark").gameObject;
        button.Coins = button.transform.Find("Coins").gameObject;

        LOADINGSCREEN loading = Add<LOADINGSCREEN>(ui, "LOADINGSCREEN");
        Parts(loading.transform, "loadingbar:Slider", "image");
        gm.GameCanvas = game;
        gm.UICanvas = ui;
        gm.LoadingScreen = loading.gameObject;
        gm.MapButton = Add<Button>(ui, "MapButton");

        // The tag is set on the Camera's object after Add creates it under "Main Camera".
        Add<Camera>(scene, "Main Camera").tag = "MainCamera";
        CashPopScript cashpop = Add<CashPopScript>(ui, "CashPopScript");
        // The particle system and its renderer share the CashPopScript object.
        cashpop.ParticleSystem = Add<ParticleSystem>(cashpop.transform, "");
        cashpop.ParticleSystemRenderer = Add<ParticleSystemRenderer>(cashpop.transform, "");
        credit.CashPopScript = cashpop;
        credit.MoneyAmountText = Add<Text>(ui, "TopBar/MoneyAmount");
        credit.MoneyNameText = Add<Text>(ui, "TopBar/MoneyName");
        credit.MoneyIcon = Add<Image>(ui, "TopBar/MoneyIcon");
        credit.UnicashAmountText = Add<Text>(ui, "TopBar/UnicashAmount");
        credit.UnicashNameText = Add<Text>(ui, "TopBar/UnicashName");

        UISCREENS screens = Add<UISCREENS>(ui, "UISCREENS");
        screens.Layer0 = Node(screens.transform, "Layer0").transform;
        screens.Layer1 = Node(screens.transform, "Layer1").transform;
        screens.Layer2 = Node(screens.transform, "Layer2").transform;
        screens.CloseButton = Add<Button>(screens.transform, "CloseButton");
        screens.IMAGE = Add<Image>(screens.transform, "IMAGE");
        // The lot screen is made on Layer1 and then switched off.
        LotScreen(screens.Layer1, credit).gameObject.SetActive(false);
        // The boost gauge sits on Layer2. Its boost script and its advertisement script are the
        // ones on GAMEMANAGER.
        BoostScreenScript gauge = Add<BoostScreenScript>(screens.Layer2, "screen_globalboost");
        gauge.BoostScript = boost;
        gauge.AdvertisementScript = managers.GetComponent<AdvertisementScript>();
        gauge.BoostActiveText = Add<Text>(gauge.transform, "Active");
        gauge.BoostSlider = Add<Slider>(gauge.transform, "Slider");
        gauge.Needle = Node(gauge.transform, "Needle").transform;
        gauge.gameObject.SetActive(false);
        boost.BoostScreenScript = gauge;

        WOFButtonScript wofbutton = Add<WOFButtonScript>(ui, "WOFButton");
        wofbutton.Animator = Add<Animator>(wofbutton.transform, "");
        wofbutton.BackImage = Node(wofbutton.transform, "Back").transform;

        // Sound: the effects, their pool of sources and the music source.
        SoundEffectScript sound = Add<SoundEffectScript>(scene, "Audio");
        AudioScript audio = Add<AudioScript>(sound.transform, "");
        audio.MusicSource = Add<AudioSource>(sound.transform, "Music");
        sound.AudioPool = Add<ObjectPoolCreator>(sound.transform, "Pool");
        // The audio pool is given three objects, and one child "Source" carries an AudioSource.
        sound.AudioPool.AmountOfObject = 3;
        Add<AudioSource>(sound.AudioPool.transform, "Source");
        // These clips are new objects that carry only a name.
        sound.ClickClip = new AudioClip { name = "click" };
        sound.MoneyPopClip = new AudioClip { name = "moneypop" };
        sound.ClockClip = new AudioClip { name = "clock" };

        // The CEO list sits under UICanvas/Settings/CEOList, with one CEOButton child.
        CEOManagerList ceolist = Add<CEOManagerList>(ui, "Settings/CEOList");
        CEOButtonScript ceo = Add<CEOButtonScript>(ceolist.transform, "CEOButton");
        ceo.HeadImage = Add<Image>(ceo.transform, "Head");
        ceo.LevelText = Add<Text>(ceo.transform, "Level");
        ceo.NameText = Add<Text>(ceo.transform, "Name");
        ceo.BackgroundImage = Add<Image>(ceo.transform, "Background");
        ceo.Slider = Add<Slider>(ceo.transform, "Xp");
        ceolist.SelectedBackground = new Sprite { name = "selected" };
        ceolist.UnselectedBackground = new Sprite { name = "unselected" };
        SettingsButtonScript settings = Add<SettingsButtonScript>(ui, "SettingsButton");
        // PersonSlot is empty here. Program reads a WorkerScript from its first child after play
        // has run.
        settings.PersonSlot = Node(settings.transform, "PersonSlot").transform;
        ceolist.SettingsButtonScript = settings;

        // The scripts LINK finds that the boot job does not start.
        language.Noteworthy = new Font { name = "Noteworthy" };
        language.PennyScript = new Font { name = "PennyScript" };
        // The language labels are made under Hidden/Labels, one Text per public Text field of
        // LanguageScript.
        LanguageTexts(Node(hidden, "Labels").transform);
        language.BoostInventoryInfo = new[] { Add<Text>(hidden, "BoostInfo0"), Add<Text>(hidden, "BoostInfo1"), Add<Text>(hidden, "BoostInfo2") };
        // Each name becomes an object of that name under Hidden, holding the component of the same
        // name, resolved through Parts. Each loop name yields exactly one object, so the [0]
        // lookups below find that one object.
        foreach (string type in new[] { "ValueScript", "JetSetClubInventory",
            "InstantMultiplierButtonScript", "JetSetClubButtonScript", "EventManager", "ManagerScreenScript", "TeddyScript",
            "TeddyScreenScript", "MiningScript", "ConvertScreenScript", "NeonsButtonScript", "JetsButtonScript", "BoostsScript",
            "ClipManagerScript", "BoostSpecialsScript", "CustomizationScript", "ClothesContent", "SpecialPackScreen",
            "LoginScript", "JetSetClubScreenScript" })
            Parts(hidden, type + ":" + type);
        // The wheel sits under Hidden, but its spin counter is a Text at UICanvas/WOFButton/Spins,
        // which shares the WOFButton object made above.
        WheelOfFortuneScript wheel = Add<WheelOfFortuneScript>(hidden, "WheelOfFortune");
        wheel.Prizes = Node(wheel.transform, "Prizes").transform;
        credit.WheelOfFortuneScript = wheel;
        credit.WOFSpinAmountText = Add<Text>(ui, "WOFButton/Spins");
        JetSetClubScreenScript club = hidden.GetComponentsInChildren<JetSetClubScreenScript>(true)[0];
        club.MileageText = Add<Text>(club.transform, "Mileage");
        club.CashOutButton = Add<Button>(club.transform, "CashOut");
        // BoostsScript gets an empty slot array.
        hidden.GetComponentsInChildren<BoostsScript>(true)[0].BoostSlots = new BoostSlot[0];
        screens.InstantMultiplierButtonScript = hidden.GetComponentsInChildren<InstantMultiplierButtonScript>(true)[0];

        idle.CreditScript = credit;
        idle.MapScript = map;
        idle.AreaContent = areacontent;
        idle.BoostScript = boost;
        idle.EventManager = hidden.GetComponentsInChildren<EventManager>(true)[0];

        // Runs after every script in the boot scene exists, including inactive ones. Scripts added
        // later by Area or HireList get their link from those methods' own Wire calls.
        Wire(scene, link);

        // What the editor did.
        link.FindAllTextObjects();
        language.FindAllTextObjects();
        map.SetAreaButtons();
        ceolist.SetupManagers();
        return link;
    }

    /// <summary>Every script's LINK field under root points at the hub, as in the scene.</summary>
    static void Wire(Transform root, LINK link)
    {
        // GetField finds only a public instance field named LINK. Scripts without one get null and
        // are skipped by ?., and true includes scripts under inactive objects such as Hidden.
        foreach (MonoBehaviour script in root.GetComponentsInChildren<MonoBehaviour>(true))
            script.GetType().GetField("LINK")?.SetValue(script, link);
    }

    /// <summary>The boot scene's worker pool: GameObject.Find("workerpool") gives the worker template as child 0.</summary>
    public static GameObject WorkerTemplate()
    {
        // GameObject.Find matches by name, and workerpool stays active, so it is found. Its child
        // 0 is the inactive worker made by Boot. Before Boot runs, Find returns null and this line
        // throws.
        return GameObject.Find("workerpool").transform.GetChild(0).gameObject;
    }

    /// <summary>Text of the TextMeshProUGUI at a path, made with its two parents that the scripts toggle.</summary>
    static TMPro.TextMeshProUGUI Label(Transform parent, string path)
    {
        // Label(silo, "amount") creates amount/panel/text and returns the TextMeshProUGUI on
        // "text".
        return Add<TMPro.TextMeshProUGUI>(parent, path + "/panel/text");
    }

    /// <summary>
    /// An island as the scene holds it under the area view: the lot template and the buy-lot row,
    /// the belt and its products, the silo, the bag and box stations and the forklift. The hire list
    /// and the manager screen are added to the screens' layers once.
    /// </summary>
    public static AreaScript Area(LINK link, AreaScript.Products product)
    {
        // The same content path that Boot created, reached through the GAMEMANAGER's GameCanvas.
        Transform content = link.GAMEMANAGER.GameCanvas.Find("AreaView/Viewport/Content");
        // Called first, so the hire list exists before the lot and transport fields point at it.
        ManagerOptions options = HireList(link);
        GameObject worker = WorkerTemplate();
        // The area object is named after the enum value, e.g. product Watermelon gives
        // Content/Watermelon.
        AreaScript area = Add<AreaScript>(content, product.ToString());
        area.Product = product;
        area.CreditScript = link.CreditScript;
        area.MapScript = link.MapScript;
        area.GAMEMANAGER = link.GAMEMANAGER;
        area.BoostScript = link.BoostScript;
        area.IdleCashScript = link.IdleCashScript;
        area.MoneyImages = new Image[0];
        area.LotExtraHeight = 1;
        Transform lots = Node(area.transform, "Lots").transform;

        SortingMachineScript silo = Add<SortingMachineScript>(area.transform, "Silo");
        silo.AreaScript = area;
        silo.PS_Silo = Add<ParticleSystem>(silo.transform, "ps");
        silo.PSR_Silo = Add<ParticleSystemRenderer>(silo.transform, "ps");
        silo.PS_Pipe = Add<ParticleSystem>(silo.transform, "pipe");
        silo.PSR_Pipe = Add<ParticleSystemRenderer>(silo.transform, "pipe");
        silo.PipeAnimator = Add<Animator>(silo.transform, "pipe");
        // The stock image is the plain "stock" child's transform, cast to RectTransform.
        silo.SiloStockImage = (RectTransform)Node(silo.transform, "stock").transform;
        silo.StockAmountText = Label(silo.transform, "amount");
        silo.BoxPool = Add<ObjectPoolCreator>(silo.transform, "BoxPool");
        silo.BoxPool.AmountOfObject = 3;
        OrderBoxScript box = Add<OrderBoxScript>(silo.BoxPool.transform, "box");
        box.Animator = Add<Animator>(box.transform, "");

        // BeltScript and MeshRenderer share the "Belt" object.
        Add<BeltScript>(area.transform, "Belt").BeltSpeed = 141;
        Add<MeshRenderer>(area.transform, "Belt");
        Transform beltproducts = Node(area.transform, "BeltProducts").transform;
        // An empty path, so this pool component sits on BeltProducts itself, next to the two
        // product groups and the "pool" child.
        Add<ObjectPoolCreator>(beltproducts, "");
        // products0 and products1 each feed the silo and start switched off.
        foreach (string group in new[] { "products0", "products1" })
        {
            BeltProductScript products = Add<BeltProductScript>(beltproducts, group);
            products.SortingMachineScript = silo;
            products.gameObject.SetActive(false);
        }
        ObjectPoolCreator pool = Add<ObjectPoolCreator>(beltproducts, "pool");
        // Five objects for the pool, which holds one "product" child with a ProductScript and a
        // fruit sprite.
        pool.AmountOfObject = 5;
        Parts(pool.transform, "product:ProductScript", "product/fruit:SpriteRenderer");

        LotScript lot = Add<LotScript>(lots, "Lot");
        Add<Image>(lot.transform, "");
        lot.ManagersScript = link.GAMEMANAGER.GetComponent<ManagersScript>();
        // Every lot points at the one template under workerpool, not at a copy.
        lot.Worker = worker;
        lot.AreaScript = area;
        lot.ManagerOptions = options;
        // The lot screen that Boot made on Layer1, found by name.
        lot.LotScreenScript = link.UISCREENS.Layer1.Find("screen_lot").GetComponent<LotScreenScript>();
        lot.SortingMachineScript = silo;
        lot.BeltProducts = beltproducts;
        lot.Basket = Node(lot.transform, "Basket").transform;
        Parts(lot.Basket, "holder/basket:_2dxFX_Shiny_Reflect", "holder/basket/image/ps:ParticleSystem,ParticleSystemRenderer", "Slider:Slider");
        lot.BasketSlider = lot.Basket.Find("Slider").GetComponent<Slider>();
        lot.BasketAmountText = Label(lot.transform, "BasketAmount");
        lot.BasketBar = Add<Image>(lot.transform, "BasketBar");
        lot.LevelText = Add<Text>(lot.transform, "Level");
        lot.ParticleSystem = Add<ParticleSystem>(lot.transform, "ps");
        Add<ParticleSystemRenderer>(lot.transform, "ps");
        lot.UpgradeArrow = Node(lot.transform, "UpgradeArrow");
        lot.GroundExtras = Node(lot.transform, "GroundExtras").transform;
        // The background gets "Standard" plus a child named after the product, next to three
        // harvester slots, the manager button and the hire button.
        Parts(lot.transform, "Harvesters/basic/slot0", "Harvesters/basic/slot1", "Harvesters/basic/slot2", "Manager/button",
            "Background/Standard", "Background/" + product, "HireWorkerButton");

        BuyLotScript buylot = Add<BuyLotScript>(lots, "BuyLot");
        buylot.AreaScript = area;
        buylot.CreditScript = link.CreditScript;
        buylot.MoneyIcon = Add<Image>(buylot.transform, "BuyButtonCash/Cost/icon");
        Add<TMPro.TextMeshProUGUI>(buylot.transform, "BuyButtonCash/Cost/amount");
        buylot.UnicashAmountText = Add<TMPro.TextMeshProUGUI>(buylot.transform, "BuyButtonUnicash/amount");

        // One TransportScript is shared by the area, the silo and the box template.
        TransportScript transport = Add<TransportScript>(area.transform, "Transport");
        area.TransportScript = transport;
        silo.TransportScript = transport;
        box.TransportScript = transport;
        transport.AreaScript = area;
        transport.Lots = lots;
        transport.ManagerOptions = options;
        transport.LotScreenScript = lot.LotScreenScript;
        transport.BagsAmountText = Label(transport.transform, "BagsAmount");
        transport.BoxesAmountText = Label(transport.transform, "BoxesAmount");
        transport.BoxesMoney = Node(transport.transform, "BoxesMoney");
        transport.TrolleyLevelText = Add<Text>(transport.transform, "TrolleyLevel");
        transport.ForkliftLevelText = Add<Text>(transport.transform, "ForkliftLevel");
        transport.UpgradeArrowTrolley = Node(transport.transform, "UpgradeArrowTrolley");
        transport.UpgradeArrowForklift = Node(transport.transform, "UpgradeArrowForklift");
        transport.BoxesScript = Add<BoxesScript>(transport.transform, "Boxes");
        transport.BoxesScript.BoxesShadow = (RectTransform)Node(transport.transform, "BoxesShadow").transform;
        Parts(transport.transform, "Lifters", "BagManager/button", "ScissorLift/BoxManager/button", "Crates/" + product,
            "ForkliftHolder/forklift:ForkliftScript,Animator", "ForkliftHolder/forklift/Forklift/driver", "ForkliftHolder/forklift/Truck",
            "ForkliftHolder/forklift/Forklift/lift/box:BoxScript,Image");
        // Instantiate copies the template's inactive state, so the driver copy is switched on
        // after its role is set.
        WorkerScript driver = UnityEngine.Object.Instantiate(worker, transport.transform.Find("ForkliftHolder/forklift/Forklift/driver")).GetComponent<WorkerScript>();
        driver.Worker = WorkerScript.Workers.Transporter;
        driver.gameObject.SetActive(true);
        // BoxesScript gets children box0, box1 and box2.
        for (int i = 0; i < 3; i++) Node(transport.BoxesScript.transform, "box" + i);
        // Boot's Wire ran before this area existed, so the area's own scripts get LINK here.
        Wire(area.transform, link);
        // The area is returned switched off.
        area.gameObject.SetActive(false);
        return area;
    }

    /// <summary>The hire list (screen > panel > scroll > list, its template row) and the manager screen on layer 1, made once.</summary>
    public static ManagerOptions HireList(LINK link)
    {
        Transform layer = link.UISCREENS.Layer1;
        // On a later call the existing list is returned. The search passes true because
        // screen_hire was switched off.
        if (layer.Find("screen_hire") != null)
            return layer.Find("screen_hire").GetComponentsInChildren<ManagerOptions>(true)[0];
        // Creates screen_hire, panel, scroll and list in one call, with ManagerOptions on "list".
        ManagerOptions options = Add<ManagerOptions>(layer, "screen_hire/panel/scroll/list");
        options.GAMEMANAGER = link.GAMEMANAGER;
        options.AreaContent = link.GAMEMANAGER.GameCanvas.Find("AreaView/Viewport/Content");
        // The map and every Area call share this one ManagerOptions.
        link.MapScript.ManagerOptions = options;
        // The row template's Cost, Level, Head and Lock children are set as fields. HireButton,
        // Name and the cost icon are only created.
        ManagerOption row = Add<ManagerOption>(options.transform, "row");
        Add<Image>(row.transform, "");
        row.CreditScript = link.CreditScript;
        row.CostText = Add<Text>(row.transform, "Cost");
        row.LevelText = Add<Text>(row.transform, "Level");
        row.HeadImage = Add<Image>(row.transform, "Head");
        row.LockScreen = Node(row.transform, "Lock");
        Parts(row.transform, "HireButton:Button", "Name:Text", "Cost/icon:Image");
        // The hire screen is switched off once the list and row exist.
        layer.Find("screen_hire").gameObject.SetActive(false);

        ManagerScreenScript screen = Add<ManagerScreenScript>(layer, "screen_manager");
        screen.ManagerOptions = options;
        screen.CreditScript = link.CreditScript;
        screen.AdvertisementScript = link.AdvertisementScript;
        screen.SoundEffectScript = link.SoundEffectScript;
        Add<Text>(screen.transform, "title/name");
        screen.Content = Node(screen.transform, "Content").transform;
        Parts(screen.Content, "FireQuestion:FireQuestionScript", "FireQuestion/Panel/box/managername:Text");
        // The Panel field points at FireQuestion's own child "Panel", made with managername by the
        // Parts call above.
        screen.Content.Find("FireQuestion").GetComponent<FireQuestionScript>().Panel = screen.Content.Find("FireQuestion/Panel");
        screen.XpBar = Add<Slider>(screen.Content, "Xp");
        screen.LevelText = Add<Text>(screen.Content, "Level");
        screen.HeadImage = Add<Image>(screen.Content, "Head");
        screen.NextPromotionBonusText = Add<Text>(screen.Content, "NextBonus");
        screen.PromoteButton = Add<Button>(screen.Content, "Promote");
        Node(screen.PromoteButton.transform, "arrow");
        // The same Promote object as PromoteButton, now with a PromoteButtonScript, and the two
        // texts below are its children.
        screen.PromoteButtonScript = Add<PromoteButtonScript>(screen.Content, "Promote");
        screen.PromoteButtonText = Add<Text>(screen.Content, "Promote/text");
        screen.PromoteButtonText2 = Add<Text>(screen.Content, "Promote/text2");
        screen.BoostUnicashButton = Add<Button>(screen.Content, "BoostUnicash");
        screen.WatchBoostAdButton = Add<Button>(screen.Content, "BoostAd");
        screen.BoostsButtonsParent = Node(screen.Content, "Boosts");
        // Covers all of Layer1, so the lot screen made by Boot is also set again to the same link.
        Wire(layer, link);
        screen.gameObject.SetActive(false);
        // ManagersScript and LINK both get this manager screen; since creation happens only once,
        // they never see a second one.
        link.GAMEMANAGER.GetComponent<ManagersScript>().ManagerScreenScript = screen;
        link.ManagerScreenScript = screen;
        return options;
    }
}
