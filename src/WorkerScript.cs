/*
 * Drives one on-screen worker character: it builds the character's look from Resources sprites and
 * meshes, chosen by worker type, costume and manager theme, then runs its animations and work
 * cycle. SetBodyParts caches the child renderers and tool objects. SetWorker dresses the character
 * using them, and SetWorkingState switches the Animator, tools and face for each work state.
 * Harvesters loop in a WorkingRoutine coroutine that pops fruit and adds product value to their
 * LotScript basket, while lifters and transporters pass held amounts to TransportScript boxes and
 * credits. Managers and special workers instead run ManagingRoutine and CheckingPromotion, which
 * press idle workers and refresh level and promotion glow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using ScottGarland;
using Anima2D;

public class WorkerScript : MonoBehaviour {
	public LINK LINK;
	public Workers Worker;
	[Space (15)]
	public HarvesterHeads HarvesterHead;
	public HarvesterCostumes HarvesterCostume;
	[Space (15)]
	public ManagersScript.Managers Manager;
	public ClothesContent.Theme ManagerTheme;
	[Space (15)]
	public SpecialWorkers SpecialWorker;
	[HideInInspector] public SpriteRenderer Body;
	[HideInInspector] public SpriteRenderer Head;
	[HideInInspector] public SpriteRenderer Hair;
	[HideInInspector] public SpriteRenderer Hat;
	[HideInInspector] public SpriteRenderer PupilLeft;
	[HideInInspector] public SpriteRenderer PupilRight;
	[HideInInspector] public SpriteRenderer ExtraPupilLeft;
	[HideInInspector] public SpriteRenderer ExtraPupilRight;
	[HideInInspector] public SpriteRenderer EyeLidLeft;
	[HideInInspector] public SpriteRenderer EyeLidRight;
	[HideInInspector] public SpriteRenderer Skirt;
	[HideInInspector] public SpriteRenderer HandFront;
	[HideInInspector] public SpriteRenderer HandBack;
	[HideInInspector] public SpriteRenderer Bag;
	[HideInInspector] public SpriteRenderer Sunglasses;
	[HideInInspector] public SpriteRenderer Coat_Front;
	[HideInInspector] public SpriteRenderer Coat_Back0;
	[HideInInspector] public SpriteRenderer Coat_Back1;
	[HideInInspector] public SpriteRenderer Coat_Back2;
	/// <summary>
	/// Each name here is also a folder name under sprites/workers/harvester/costumes, because
	/// GetWorkerSprite builds its path from ToString(), so renaming a member changes which assets
	/// load.
	/// </summary>
	public enum HarvesterCostumes { Basic, Hotdog, Lifter, Transporter, Coconut, Pineapple, Apple };
	/// <summary>
	/// Head names are folder names under sprites/workers/harvester/heads, used the same way as
	/// costume names.
	/// </summary>
	public enum HarvesterHeads { Blondie, Pineapple };
	[HideInInspector] public SpriteMeshInstance Leg_Front;
	[HideInInspector] public SpriteMeshInstance Leg_Back;
	[HideInInspector] public SpriteMeshInstance Arm_Front;
	[HideInInspector] public SpriteMeshInstance Arm_Back;
	[HideInInspector] public GameObject Rake;
	[HideInInspector] public GameObject WateringPot;
	[HideInInspector] public GameObject HedgeCutter;
	[HideInInspector] public GameObject Basket;
	[HideInInspector] public GameObject Trolley;
	[HideInInspector] public GameObject TrolleyBoxes;
	[HideInInspector] public GameObject Pick;
	[HideInInspector] public GameObject SambaFront;
	[HideInInspector] public GameObject SambaBack;
	[HideInInspector] public GameObject Knife;
	[HideInInspector] public GameObject Axe;
	[HideInInspector] public GameObject Baseballbat;
	[HideInInspector] public GameObject Staff;
	[HideInInspector] public Text TextInTextBubble;
	public Transform UI, TextBubble;
	private Sprite HandNormal;
	private Sprite HandPoint;
	private Sprite HandClap;
	private Sprite HandCocktail;
	private Sprite HandPistol;
	private Sprite FaceNormal;
	private Sprite FaceOpenMouth;
	private LotScript LotScript;
	public TransportScript TransportScript;
	public ManagerOptions.Managers ManagerType;
	/// <summary>
	/// Amount this worker carries between pickup and drop, as a ScottGarland BigInteger so large
	/// product values do not overflow. GrabBox adds to it; DropBox, DroppedBag and DropBagInBasket
	/// hand it on and reset it to 0.
	/// </summary>
	private BigInteger AmountHolding = 0;
	private float WorkingSpeed = 1f;
	private float WorkingSpeedOffset = 0.6f;
	private float BagLiftingDrag = 2f;
	private int Level;
	private Animator Animator;
	private Coroutine WorkRoutine;
	public WorkStates WorkState;
	private GameObject Money;
	private bool emptyhanded = true;
	private bool SentAsIdle = false;
	/// <summary>
	/// True while a harvester waits for Press to start a new work cycle; Press clears it and
	/// WorkingRoutine sets it again when it ends in Idle.
	/// </summary>
	private bool StuckOnIdle = true;
	/// <summary>
	/// When false, StartWorker skips the manager coroutines and plays the trumpet or samba trigger
	/// instead; SetTrumpeteer and SetSambaballer set it false.
	/// </summary>
	private bool HasNormalRoutine = true;
	private int HarvestingMultiplier = 1;
	private float HarvestingSpeed = 1f;
	private float ProductQuality = 1f;
	/// <summary>
	/// Cooldown flag for PointAnimation: cleared when a point animation starts and set again by
	/// AllowPointing five seconds later.
	/// </summary>
	private bool AllowPointAnimation = true;
	/// <summary>
	/// Handles of the two manager coroutines, kept so StartWorker can stop them before starting new
	/// ones and never run duplicates.
	/// </summary>
	private Coroutine ManageRoutine, PromotionRoutine;
	private CreditScript CreditScript;
	private BoxScript BoxScript;
	private Vector3 StartPos;
	/// <summary>
	/// Slot position of this worker among its siblings, used by SetWorker to spread start
	/// positions.
	/// </summary>
	private int index = 0;
	private ParticleSystem SoilPop;
	public Transform RakeParticlePosition;
	public AreaScript.Products Product;
	public GameObject Boost, Arrow;
	public bool BoostActivated = false;
	public bool DestroyOnDisable = false;
	private bool isTrumpeteer = false, isSambaballer = false;
	public GameObject Trumpet;
	public bool CheckerTest = false;
	/// <summary>
	/// Set before WorkingRoutine starts and cleared when it ends or the object is disabled. It
	/// stops SetWorkingState from starting a second routine while the first one runs.
	/// </summary>
	private bool RoutineStarted = false;
	public ParticleSystem FruitParticleSystem;
	public ParticleSystem WaterEffect;
	public Transform WateringPotDropTransform;
	private Coroutine WateringRoutine;
	public XpBarScript XpBarScript;
	/// <summary>
	/// Reset by OnDisable together with the basket slider; EmptyingBasket sets it for its whole
	/// run, including the three-second wait at the end.
	/// </summary>
	private bool isEmptyingBasket = false;
	public WorkerGlowScript WorkerGlowScript;
	private Slider BasketSlider;
	private Coroutine SoilRoutine;
	private enum Sauces { Ketchup, Mustard }
	public ParticleSystem SeasoningEffect;
	public GameObject SauceBottle;
	public ParticleSystem SauceEffect;
	/// <summary>
	/// Checked on every pass of SoilPopping; WorkingRoutine clears it when a harvester goes idle,
	/// so a running burst stops early.
	/// </summary>
	private bool AllowSoilPopping = false;
	public Vector3 BoostCashPopOffset;
	/// <summary>
	/// Remaining pops in the current boost burst; StartBoostCashPop resets it to 20 and
	/// BoostCashPop counts it down.
	/// </summary>
	private int BoostCashPops = 20;
	public ParticleSystem StaffPS;
	public GameObject Balloon;

	public enum SpecialWorkStates { None, Trumpet, WelcomingBack, Samba }
	public enum SpecialWorkers { None, TuxedoJoe, RedDressy, Hotdogger, MrShowOff }
	/// <summary>
	/// SaveWorkState stores these states as their int value, so reordering or inserting members
	/// changes what saved numbers mean.
	/// </summary>
	public enum WorkStates {
		Idle,
		Raking,
		Watering,
		Harvesting,
		LiftingBag,
		EmptyingBasket,
		ReturningToLot,
		WalkingToBags,
		GrabbingBag,
		LiftingToBoxes,
		DroppingBag,
		WalkingToIdle,
		Resting,
		Lifting,
		Transporting,
		PickingTree,
		Seasoning,
		SaucingKetchup,
		SaucingMustard,
		CuttingPineapple,
		PickingApple
	}
	/// <summary>
	/// Worker.ToString() becomes the GameObject name and part of the transport save key, so member
	/// names matter beyond the code.
	/// </summary>
	public enum Workers { Harvester, Lifter, Transporter, Manager, CEO, Special, None }

	/// <summary>
	/// Shows or hides the Boost object and records the state. AddHarvestToBasket reads
	/// BoostActivated on the lot's manager to multiply harvests.
	/// </summary>
	public void SetBoostAnimation(bool on) {
		Boost.SetActive(on);
		BoostActivated = on;
	}

	/// <summary>
	/// Caches the components every worker type needs; the body part references come later from
	/// SetBodyParts.
	/// </summary>
	void Awake() {
		SoilPop = transform.Find("SoilEffect").GetComponent<ParticleSystem>();
		CreditScript = FindObjectOfType<CreditScript>();
		Animator = GetComponent<Animator>();
		Money = transform.Find("Money").gameObject;
		if (FruitParticleSystem != null) {
			var fpsmain = FruitParticleSystem.main;
			// The cast to float makes this a float division, so the particle size grows with the
			// aspect ratio: a base size of 1 on a 1920x1080 screen gives about 1.78.
			fpsmain.startSize = LINK.ValueScript.FruitParticleBaseSize * ((float)Screen.width/Screen.height);
		}
	}

	/// <summary>
	/// Must run before any SetWorker overload, which dereferences Hair, Hat, Skirt, the pupils and
	/// the other renderers cached here. Every lookup is by child name or child index, so renaming
	/// or reordering the prefab hierarchy breaks it.
	/// </summary>
	public void SetBodyParts() {
		Body = transform.Find("body").GetComponent<SpriteRenderer>();

		Leg_Front = Body.transform.Find("Leg_Front").GetComponent<SpriteMeshInstance>();
		Leg_Back = Body.transform.Find("Leg_Back").GetComponent<SpriteMeshInstance>();
		Arm_Front = Body.transform.Find("Arm_Front").GetComponent<SpriteMeshInstance>();
		Arm_Back = Body.transform.Find("Arm_Back").GetComponent<SpriteMeshInstance>();
		// The hand renderer sits three levels below each arm mesh; DisableAllTools later relies on
		// the tools being children of these hands.
		HandFront = Arm_Front.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<SpriteRenderer>();
		HandBack = Arm_Back.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<SpriteRenderer>();
		Head = Body.transform.Find("head").GetComponent<SpriteRenderer>();
		Hair = Head.transform.Find("hair").GetComponent<SpriteRenderer>();
		Hat = Head.transform.Find("hat").GetComponent<SpriteRenderer>();
		Transform Coat = Body.transform.Find("coat");
		// Coat parts are read by child index, so the front piece must be child 0 and the three
		// back pieces children 1 to 3.
		Coat_Front = Coat.GetChild(0).GetComponent<SpriteRenderer>();
		Coat_Back0 = Coat.GetChild(1).GetComponent<SpriteRenderer>();
		Coat_Back1 = Coat.GetChild(2).GetComponent<SpriteRenderer>();
		Coat_Back2 = Coat.GetChild(3).GetComponent<SpriteRenderer>();
		PupilLeft = Head.transform.Find("PupilLeftSlot").GetChild(0).GetComponent<SpriteRenderer>();
		PupilRight = Head.transform.Find("PupilRightSlot").GetChild(0).GetComponent<SpriteRenderer>();
		EyeLidLeft = Head.transform.Find("LeftEyelid").GetComponent<SpriteRenderer>();
		EyeLidRight = Head.transform.Find("RightEyelid").GetComponent<SpriteRenderer>();
		Sunglasses = Head.transform.Find("sunglasses").GetComponent<SpriteRenderer>();
		Transform Extra = Body.transform.Find("extra");
		ExtraPupilLeft = Extra.Find("PupilLeftSlot").GetChild(0).GetComponent<SpriteRenderer>();
		ExtraPupilRight = Extra.Find("PupilRightSlot").GetChild(0).GetComponent<SpriteRenderer>();
		Skirt = Body.transform.Find("Skirt").GetComponent<SpriteRenderer>();
		Bag = Body.transform.Find("bag").GetComponent<SpriteRenderer>();

		// The same hand transforms as HandFront and HandBack, reached by name, hold every tool
		// object, which are found here by name.
		Transform FrontHand = Body.transform.Find("Arm_Front").GetChild(0).GetChild(0).GetChild(0);
		Transform BackHand = Body.transform.Find("Arm_Back").GetChild(0).GetChild(0).GetChild(0);
		Rake = FrontHand.Find("rake").gameObject;
		Pick = FrontHand.Find("hookspear").gameObject;
		WateringPot = FrontHand.Find("wateringpot").gameObject;
		HedgeCutter = FrontHand.Find("hedgecutter").gameObject;
		Trumpet = FrontHand.Find("trumpet").gameObject;
		Basket = FrontHand.Find("basket").gameObject;
		Trolley = FrontHand.Find("trolley").gameObject;
		TrolleyBoxes = Trolley.transform.GetChild (0).gameObject;
		Knife = FrontHand.Find("Knife").gameObject;
		Baseballbat = FrontHand.Find("baseballbat").gameObject;
		Axe = FrontHand.Find("axe").gameObject;
		Staff = FrontHand.Find ("staff").gameObject;
		SambaFront = FrontHand.Find("samba").gameObject;
		SambaBack = BackHand.Find("samba").gameObject;

		UI = transform.Find("UI");
	}

	/// <summary>
	/// Re-applies the current Worker, Manager and LotScript; it passes no TransportScript, so a
	/// transporter keeps its stored one and every other worker type clears it.
	/// </summary>
	public void SetWorker() {
		SetWorker(Worker, Manager, LotScript);
	}

	/// <summary>
	/// Overloads without a manager type default it to LotManager; only the full overload lets a
	/// caller choose BoxManager.
	/// </summary>
	public void SetWorker(Workers worker, ManagersScript.Managers manager) {
		SetWorker(worker, manager, null, null, ManagerOptions.Managers.LotManager);
	}

	public void SetWorker(Workers worker, ManagersScript.Managers manager, LotScript lotscript) {
		SetWorker(worker, manager, lotscript, null, ManagerOptions.Managers.LotManager);
	}

	public void SetWorker(Workers worker, ManagersScript.Managers manager, TransportScript transportscript) {
		SetWorker(worker, manager, null, transportscript, ManagerOptions.Managers.LotManager);
	}

	/// <summary>
	/// Every SetWorker overload ends here. It first hides all optional parts, then turns on only
	/// what the chosen costume provides. A transporter keeps its bag and coat, and its
	/// TransportScript when none is passed in.
	/// </summary>
	public void SetWorker(Workers worker, ManagersScript.Managers manager, LotScript lotscript, TransportScript transportscript, ManagerOptions.Managers managertype) {
		// The balloon is hidden first, and only the themed manager case below turns it on again.
		if (Balloon != null) {
			Balloon.SetActive(false);
		}
		ManagerType = managertype;
		Worker = worker;
		Manager = manager;
		gameObject.name = Worker.ToString ();
		LotScript = lotscript;
		// BasketSlider and Product are only refreshed when a lot is given; without one the
		// previous Product stays and drives costume and work state choices.
		if (LotScript != null) {
			BasketSlider = LotScript.transform.Find("Basket").Find("Slider").GetComponent<Slider>();
			// The product comes from the AreaScript found from the lot's parent upward, so a lot
			// must sit below an area object.
			Product = lotscript.transform.parent.GetComponentInParent<AreaScript>().Product;
		}
		// A transporter keeps its existing TransportScript when none is passed in; StartWorker
		// passes in its vehicle's on every enable.
		if (worker != Workers.Transporter || transportscript != null) {
			TransportScript = transportscript;
		}
		// A transporter's Animator lives on its vehicle two levels up, not on the worker itself.
		if (Worker == Workers.Transporter) {
			Animator = transform.parent.parent.GetComponentInParent<Animator>();
		} else {
			Animator = GetComponent<Animator>();
		}
		Money = transform.Find("Money").gameObject;
		Hair.gameObject.SetActive (false);
		Hat.gameObject.SetActive (false);
		Skirt.gameObject.SetActive (false);
		// Transporters keep their bag and coat visible, so only other worker types start with them
		// hidden.
		if (Worker != Workers.Transporter) {
			Bag.gameObject.SetActive (false);
		}
		EyeLidLeft.gameObject.SetActive (false);
		EyeLidRight.gameObject.SetActive (false);
		PupilLeft.gameObject.SetActive (true);
		PupilRight.gameObject.SetActive (true);
		if (Worker != Workers.Transporter) {
			Coat_Front.gameObject.SetActive (false);
			Coat_Back0.gameObject.SetActive(false);
			Coat_Back1.gameObject.SetActive(false);
			Coat_Back2.gameObject.SetActive(false);
		}
		if (Sunglasses != null) {
			Sunglasses.gameObject.SetActive (false);
		}
		ExtraPupilLeft.gameObject.SetActive(false);
		ExtraPupilRight.gameObject.SetActive(false);
		EyeLidLeft.gameObject.SetActive(false);
		EyeLidRight.gameObject.SetActive(false);
		// Resets the front leg's sort order to a fixed layer each time the worker is set up.
		Leg_Front.sortingOrder = 51;
		// The Button and Image on the worker are turned off here for every type.
		GetComponent<Button>().enabled = false;
		GetComponent<Image>().enabled = false;
		// Eye slots are placed from HeadScript first; harvester-type workers below then overwrite
		// the pupil slot positions with fixed values.
		SetEyes();
		// Every tool starts hidden, so only tools turned on later in this method or by
		// SetWorkingState are shown.
		DisableAllTools();

		if (Worker == Workers.Harvester || Worker == Workers.Lifter || Worker == Workers.Transporter) {
			// Costume and head are only chosen at runtime; outside play mode the values set in the
			// inspector stay, so the editor can preview any costume.
			if (Application.isPlaying) {
				HarvesterCostume = HarvesterCostumes.Basic;
				HarvesterHead = HarvesterHeads.Blondie;
				// Harvesters wear a product costume: Hotdog, Coconut, Pineapple (which also gets
				// the Pineapple head) or Apple; any other product keeps Basic.
				if (Worker == Workers.Harvester) {
					if (Product == AreaScript.Products.Hotdog) {
						HarvesterCostume = HarvesterCostumes.Hotdog;
					} else if (Product == AreaScript.Products.Coconut) {
						HarvesterCostume = HarvesterCostumes.Coconut;
					} else if (Product == AreaScript.Products.Pineapple) {
						HarvesterCostume = HarvesterCostumes.Pineapple;
						HarvesterHead = HarvesterHeads.Pineapple;
					} else if (Product == AreaScript.Products.Apple) {
						HarvesterCostume = HarvesterCostumes.Apple;
					}
				} else if (Worker == Workers.Lifter) {
					HarvesterCostume = HarvesterCostumes.Lifter;
					if (Product == AreaScript.Products.Hotdog) {
						HarvesterCostume = HarvesterCostumes.Hotdog;
					} else if (Product == AreaScript.Products.Coconut) {
						HarvesterCostume = HarvesterCostumes.Lifter;
					}
				} else if (Worker == Workers.Transporter) {
					HarvesterCostume = HarvesterCostumes.Transporter;
				}
			}
			// Fallback folders: the Basic costume and Blondie head, used below whenever the chosen
			// costume or head has no asset of that name.
			string harvester_body_path = "sprites/workers/harvester/costumes/basic/";
			string harvester_head_path = "sprites/workers/harvester/heads/" + HarvesterHeads.Blondie.ToString() + "/";
			Body.sprite = GetWorkerSprite(HarvesterCostume, "body");
			Leg_Front.spriteMesh = GetWorkerSpriteMesh(HarvesterCostume, "leg");
			Leg_Back.spriteMesh = GetWorkerSpriteMesh(HarvesterCostume, "leg");
			Arm_Front.spriteMesh = GetWorkerSpriteMesh(HarvesterCostume, "arm");
			// Both arms share one mesh object.
			Arm_Back.spriteMesh = Arm_Front.spriteMesh;
			Hat.sprite = GetWorkerSprite(HarvesterCostume, "hat");
			HandNormal = GetWorkerSprite(HarvesterCostume, "hand_normal");
			Skirt.sprite = GetWorkerSprite(HarvesterCostume, "skirt");
			if (Worker == Workers.Harvester) {
				Bag.sprite = GetWorkerSprite(HarvesterCostume, "bag");
			}

			Head.sprite = GetWorkerSprite(HarvesterHead, "head0");
			Hair.sprite = GetWorkerSprite(HarvesterHead, "hair");
			FaceNormal = GetWorkerSprite(HarvesterHead, "head0");
			FaceOpenMouth = GetWorkerSprite(HarvesterHead, "head1");
			Hair.gameObject.SetActive (true);
			PupilLeft.sprite = GetWorkerSprite(HarvesterHead, "pupil");
			PupilRight.sprite = GetWorkerSprite(HarvesterHead, "pupil");

				// Resources.Load returns null for a missing asset, so every part the chosen
				// costume lacks is loaded from the Basic folder instead.
				if (Body.sprite == null) {
					Body.sprite = Resources.Load<Sprite>(harvester_body_path + "body");
				}
				if (Leg_Front.spriteMesh == null) {
					Leg_Front.spriteMesh = Resources.Load<SpriteMesh>(harvester_body_path + "leg");
				}
				if (Leg_Back.spriteMesh == null) {
					Leg_Back.spriteMesh = Resources.Load<SpriteMesh>(harvester_body_path + "leg");
				}
				if (Arm_Front.spriteMesh == null) {
					Arm_Front.spriteMesh = Resources.Load<SpriteMesh>(harvester_body_path + "arm");
				}
				if (Arm_Back.spriteMesh == null) {
					Arm_Back.spriteMesh = Resources.Load<SpriteMesh>(harvester_body_path + "arm");
				}
				if (Hat.sprite == null) {
					Hat.sprite = Resources.Load<Sprite>(harvester_body_path + "hat");
				}
				if (HandNormal == null) {
					HandNormal = Resources.Load<Sprite>(harvester_body_path + "hand_normal");
				}
				if (Skirt.sprite == null) {
					Skirt.sprite = Resources.Load<Sprite>(harvester_body_path + "skirt");
				}

				// Hat and skirt show only when some sprite was found, so a costume without them
				// hides them.
				Hat.gameObject.SetActive(Hat.sprite != null);
				Skirt.gameObject.SetActive(Skirt.sprite != null);
				if (Worker == Workers.Harvester) {
					Bag.gameObject.SetActive(Bag.sprite != null);
				}

				if (Head.sprite == null) {
					Head.sprite = Resources.Load<Sprite>(harvester_head_path + "head0");
				}
				if (Hair.sprite == null) {
					Hair.sprite = Resources.Load<Sprite>(harvester_head_path + "hair");
				}
				if (FaceNormal == null) {
					FaceNormal = Resources.Load<Sprite>(harvester_head_path + "head0");
				}
				if (FaceOpenMouth == null) {
					FaceOpenMouth = Resources.Load<Sprite>(harvester_head_path + "head1");
				}
				if (PupilLeft.sprite == null) {
					PupilLeft.sprite = Resources.Load<Sprite>(harvester_head_path + "pupil");
				}
				if (PupilRight.sprite == null) {
					PupilRight.sprite = Resources.Load<Sprite>(harvester_head_path + "pupil");
				}

			// The harvester start position comes from the parent slot's index: index 2 gives
			// (-1.5, 40, 3).
			if (Worker == Workers.Harvester) {
				Animator.SetBool("Harvester", true);
				index = transform.parent.GetSiblingIndex();
				StartPos = new Vector3(-2.5f + (0.5f * index), 0 + (20 * index), index + 1);
				if (lotscript != null) {
					// The fruit particle material is picked by product and by the lot's sibling
					// index minus 2, the same offset AddHarvestToBasket uses for the product
					// value.
					FruitParticleSystem.GetComponent<ParticleSystemRenderer>().material = Products.Product.GetProductMaterial(Product, lotscript.transform.GetSiblingIndex() - 2);
				}
			} else if (Worker == Workers.Lifter) {
				Animator.SetBool("Lifter", true);
				GetComponent<SortingGroup>().sortingOrder = 40;
				index = transform.GetSiblingIndex();
				// A lifter's index comes from its own sibling position: index 1 gives a start
				// position of (20, 20, 2).
				StartPos = new Vector3((20 * index), 0 + (20 * index), index + 1);
			} else if (Worker == Workers.Transporter) {
				// The box display is found under the vehicle's lift child; in play mode it starts
				// empty.
				BoxScript = transform.parent.parent.Find ("lift").GetChild (0).GetComponent<BoxScript> ();
				if (Application.isPlaying) {
					SetBoxesHolding(0);
				}
			}
			// Fixed pupil slot positions for harvester-type heads, replacing what SetEyes placed
			// above.
			PupilRight.transform.parent.localPosition = new Vector3(-7.99f, 22.12f, 0f);
			PupilLeft.transform.parent.localPosition = new Vector3(14.77f, 24.61f);
			SetHandNormal();
		} else if (Worker == Workers.Special) {
			Body.sprite = GetSpecialWorkerSprite(SpecialWorker, "body");
			Leg_Front.spriteMesh = GetSpecialWorkerSpriteMesh(SpecialWorker, "leg");
			Leg_Back.spriteMesh = GetSpecialWorkerSpriteMesh(SpecialWorker, "leg");
			Arm_Front.spriteMesh = GetSpecialWorkerSpriteMesh(SpecialWorker, "arm");
			Arm_Back.spriteMesh = GetSpecialWorkerSpriteMesh(SpecialWorker, "arm");
			Head.sprite = GetSpecialWorkerSprite(SpecialWorker, "head");
			Hat.sprite = GetSpecialWorkerSprite(SpecialWorker, "hat");
			Skirt.sprite = GetSpecialWorkerSprite(SpecialWorker, "skirt");
			PupilLeft.sprite = GetSpecialWorkerSprite(SpecialWorker, "pupil");
			PupilRight.sprite = GetSpecialWorkerSprite(SpecialWorker, "pupil");
			EyeLidLeft.sprite = GetSpecialWorkerSprite(SpecialWorker, "eyelid");
			EyeLidRight.sprite = GetSpecialWorkerSprite(SpecialWorker, "eyelid");
			HandNormal = GetSpecialWorkerSprite(SpecialWorker, "hand_normal");
			HandPoint = GetSpecialWorkerSprite(SpecialWorker, "hand_point");
			HandClap = GetSpecialWorkerSprite(SpecialWorker, "hand_clap");
			HandCocktail = GetSpecialWorkerSprite(SpecialWorker, "hand_cocktail");
			SetHandNormal();
			Hair.sprite = GetSpecialWorkerSprite(SpecialWorker, "hair");
			Hair.gameObject.SetActive (Hair.sprite != null);
			if (SpecialWorker == SpecialWorkers.RedDressy) {
			} else if (SpecialWorker == SpecialWorkers.Hotdogger) {
				Head.sprite = ManagersScript.GetManagerSprite(ManagersScript.Managers.NoriYunioshi, "head", ManagerTheme);
				Arm_Front.spriteMesh = GetWorkerSpriteMesh(HarvesterCostumes.Hotdog, "arm");
				Arm_Back.spriteMesh = Arm_Front.spriteMesh;
				PupilLeft.sprite = ManagersScript.GetManagerSprite(ManagersScript.Managers.NoriYunioshi, "pupil", ManagerTheme);
				PupilRight.sprite = PupilLeft.sprite;
				Hat.transform.localPosition = new Vector3(-5.6f, 66.7f);
			} else if (SpecialWorker == SpecialWorkers.TuxedoJoe) {
				Head.sprite = ManagersScript.GetManagerSprite(ManagersScript.Managers.NoriYunioshi, "head", ManagerTheme);
			} else if (SpecialWorker == SpecialWorkers.MrShowOff) {
				// This special worker is drawn fully with one manager's parts, holds a cocktail
				// hand and wears sunglasses.
				Manager = ManagersScript.Managers.NoriYunioshi;
				Head.sprite = ManagersScript.GetManagerSprite(Manager, "head", ManagerTheme);
				Body.sprite = ManagersScript.GetManagerSprite(Manager, "body", ManagerTheme);
				Leg_Front.spriteMesh = ManagersScript.GetManagerSpriteMesh(Manager, "leg", ManagerTheme);
				Leg_Back.spriteMesh = ManagersScript.GetManagerSpriteMesh(Manager, "leg", ManagerTheme);
				Arm_Front.spriteMesh = ManagersScript.GetManagerSpriteMesh(Manager, "arm", ManagerTheme);
				Arm_Back.spriteMesh = ManagersScript.GetManagerSpriteMesh(Manager, "arm", ManagerTheme);
				Head.sprite = ManagersScript.GetManagerSprite(Manager, "head", ManagerTheme);
				Skirt.sprite = ManagersScript.GetManagerSprite(Manager, "skirt", ManagerTheme);
				PupilLeft.sprite = ManagersScript.GetManagerSprite(Manager, "pupil", ManagerTheme);
				PupilRight.sprite = ManagersScript.GetManagerSprite(Manager, "pupil", ManagerTheme);
				ExtraPupilLeft.sprite = ManagersScript.GetManagerSprite(Manager, "pupil", ManagerTheme);
				ExtraPupilRight.sprite = ManagersScript.GetManagerSprite(Manager, "pupil", ManagerTheme);
				EyeLidLeft.sprite = ManagersScript.GetManagerSprite(Manager, "eyelid", ManagerTheme);
				EyeLidRight.sprite = ManagersScript.GetManagerSprite(Manager, "eyelid", ManagerTheme);
				HandNormal = ManagersScript.GetManagerSprite(Manager, "hand_normal", ManagerTheme);
				HandPoint = ManagersScript.GetManagerSprite(Manager, "hand_point", ManagerTheme);
				// SetHandNormal ran earlier in this method; this call then puts the cocktail
				// sprite in the front hand only.
				SetHandCocktail();
				Sunglasses.gameObject.SetActive(true);
			}
				// Fallbacks taken from the Basic harvester costume when the special worker has no
				// own hand or pupil sprite.
				if (HandNormal == null) {
					HandNormal = GetWorkerSprite (HarvesterCostumes.Basic, "hand_normal");
				}
				if (PupilLeft.sprite == null) {
					PupilLeft.sprite = GetWorkerSprite (HarvesterCostumes.Basic, "pupil");
					PupilRight.sprite = PupilLeft.sprite;
				}
			Hat.gameObject.SetActive (Hat.sprite != null);
		} else if (Worker == Workers.Manager) {
			// Managers load their parts through ManagersScript using ManagerTheme; at runtime the
			// theme comes from the saved custom setting, so an unsaved manager gets Theme.None.
			GetComponent<Image>().enabled = false;
			if (Application.isPlaying) {
				ManagerTheme = GetManagerTheme (Manager);
			}
			Body.sprite = ManagersScript.GetManagerSprite(Manager, "body", ManagerTheme);
			Leg_Front.spriteMesh = ManagersScript.GetManagerSpriteMesh(Manager, "leg", ManagerTheme);
			Leg_Back.spriteMesh = ManagersScript.GetManagerSpriteMesh(Manager, "leg", ManagerTheme);
			Arm_Front.spriteMesh = ManagersScript.GetManagerSpriteMesh(Manager, "arm", ManagerTheme);
			Arm_Back.spriteMesh = ManagersScript.GetManagerSpriteMesh(Manager, "arm", ManagerTheme);
			Head.sprite = ManagersScript.GetManagerSprite(Manager, "head", ManagerTheme);
			Skirt.sprite = ManagersScript.GetManagerSprite(Manager, "skirt", ManagerTheme);
			PupilLeft.sprite = ManagersScript.GetManagerSprite(Manager, "pupil", ManagerTheme);
			PupilRight.sprite = ManagersScript.GetManagerSprite(Manager, "pupil", ManagerTheme);
			ExtraPupilLeft.sprite = ManagersScript.GetManagerSprite(Manager, "pupil", ManagerTheme);
			ExtraPupilRight.sprite = ManagersScript.GetManagerSprite(Manager, "pupil", ManagerTheme);
			EyeLidLeft.sprite = ManagersScript.GetManagerSprite(Manager, "eyelid", ManagerTheme);
			EyeLidRight.sprite = ManagersScript.GetManagerSprite(Manager, "eyelid", ManagerTheme);
			HandNormal = ManagersScript.GetManagerSprite(Manager, "hand_normal", ManagerTheme);
			HandPoint = ManagersScript.GetManagerSprite(Manager, "hand_point", ManagerTheme);
			HandPistol = ManagersScript.GetManagerSprite(Manager, "hand_pistol", ManagerTheme);
			Coat_Front.sprite = ManagersScript.GetManagerSprite(Manager, "coat_front", ManagerTheme);
			Coat_Back0.sprite = ManagersScript.GetManagerSprite(Manager, "coat_back0", ManagerTheme);
			Coat_Back1.sprite = ManagersScript.GetManagerSprite(Manager, "coat_back1", ManagerTheme);
			Coat_Back2.sprite = ManagersScript.GetManagerSprite(Manager, "coat_back2", ManagerTheme);
			// Each coat piece shows only when the theme has a sprite for it.
			Coat_Front.gameObject.SetActive(Coat_Front.sprite != null); 
			Coat_Back0.gameObject.SetActive(Coat_Back0.sprite != null); 
			Coat_Back1.gameObject.SetActive(Coat_Back1.sprite != null); 
			Coat_Back2.gameObject.SetActive(Coat_Back2.sprite != null); 
			SetHandNormal();

			// Some managers need extra parts or other placement: these two get visible eyelids at
			// fixed positions, and the first of them also shows a skirt.
			if (manager == ManagersScript.Managers.NatsyMeanraz) {
				EyeLidLeft.gameObject.SetActive(true);
				EyeLidRight.gameObject.SetActive(true);
				Skirt.gameObject.SetActive(true);
				EyeLidLeft.transform.localPosition = new Vector3(16.2f, 27.82f);
				EyeLidRight.transform.localPosition = new Vector3(-4f, 26.8f);
			}

			if (manager == ManagersScript.Managers.JudyTherma) {
				EyeLidLeft.gameObject.SetActive(true);
				EyeLidRight.gameObject.SetActive(true);
				EyeLidLeft.transform.localPosition = new Vector3(21.5f, 21.05f);
				EyeLidRight.transform.localPosition = new Vector3(-0.66f, 20.39f);
			}
				
			if (manager == ManagersScript.Managers.GirlBoss) {
				Skirt.gameObject.SetActive(true);
			} else if (manager == ManagersScript.Managers.HolyTriangle || manager == ManagersScript.Managers.MrDaddy || manager == ManagersScript.Managers.ArnoldWaltszeneger) {
				PupilLeft.gameObject.SetActive(false);
				PupilRight.gameObject.SetActive(false);
			}

			if (ManagerTheme == ClothesContent.Theme.Halloween2018 && manager == ManagersScript.Managers.GreenConspiracist) {
				Balloon.SetActive(true);
			}

			// In the Halloween2018 theme some managers hold a themed tool. Any other theme hides
			// the axe and the balloon; the staff and bat stay hidden from DisableAllTools.
			if (ManagerTheme == ClothesContent.Theme.Halloween2018) {
				if (manager == ManagersScript.Managers.MrChai) {
					Axe.SetActive(true);
				} else if (manager == ManagersScript.Managers.NatsyMeanraz) {
					Staff.SetActive(true);
				} else if (manager == ManagersScript.Managers.GirlBoss) {
					Baseballbat.SetActive(true);
				}
			} else {
				Axe.SetActive(false);
				Balloon.SetActive(false);
			}
			// The level is read once here and then refreshed every five seconds by
			// CheckingPromotion.
			SetLevel(ManagersScript.GetManagerLevel(manager));
		} else if (Worker == Workers.CEO) {
		}
		// Sorting order and animation speed are applied last because both depend on the worker
		// type, lot and TransportScript set above.
		SetOrder();
		SetWorkingSpeed();
	}



	/// <summary>
	/// Builds a path from the enum name and part name and returns null when no such asset exists;
	/// SetWorker relies on that null to pick fallbacks.
	/// </summary>
	public static Sprite GetSpecialWorkerSprite(SpecialWorkers worker, string name) {
		string path = "sprites/workers/special/" + worker.ToString() + "/" + name;
		return Resources.Load<Sprite>(path);
	}

	public static SpriteMesh GetSpecialWorkerSpriteMesh(SpecialWorkers worker, string name) {
		string path = "sprites/workers/special/" + worker.ToString() + "/" + name;
		return Resources.Load<SpriteMesh>(path);
	}

	public static Sprite GetWorkerSprite(HarvesterCostumes worker, string name) {
		string path = "sprites/workers/harvester/costumes/" + worker.ToString() + "/" + name;
		return Resources.Load<Sprite>(path);
	}

	public static SpriteMesh GetWorkerSpriteMesh(HarvesterCostumes worker, string name) {
		string path = "sprites/workers/harvester/costumes/" + worker.ToString() + "/" + name;
		return Resources.Load<SpriteMesh>(path);
	}

	public static Sprite GetWorkerSprite(HarvesterHeads worker, string name) {
		string path = "sprites/workers/harvester/heads/" + worker.ToString() + "/" + name;
		return Resources.Load<Sprite>(path);
	}

	public static SpriteMesh GetWorkerSpriteMesh(HarvesterHeads worker, string name) {
		string path = "sprites/workers/harvester/heads/" + worker.ToString() + "/" + name;
		return Resources.Load<SpriteMesh>(path);
	}

	/// <summary>
	/// Clears the glow, hides and resets the basket slider, and forgets the work routine, so the
	/// next SetWorkingState on an active object can start a fresh WorkingRoutine.
	/// </summary>
	void OnDisable() {
		if (WorkerGlowScript != null) {
			WorkerGlowScript.SetGlow(false);
		}
		if (BasketSlider != null) {
			isEmptyingBasket = false;
			BasketSlider.value = 0;
			BasketSlider.gameObject.SetActive(false);
		}
		RoutineStarted = false;
		WorkRoutine = null;
		// Objects marked DestroyOnDisable are destroyed the first time they are disabled.
		if (DestroyOnDisable) {
			Destroy (gameObject);
		}
	}

	void OnApplicationQuit() {
	}

	/// <summary>
	/// Stores state, x position and held amount under a key from GetSavedString; lot workers take
	/// priority over transport workers when both scripts are set.
	/// </summary>
	private void SaveWorkState() {
		if (LotScript != null) {
			string savedstringpath = GetSavedString(true);
			ES2.Save((int)WorkState, savedstringpath);
			ES2.Save(transform.position.x, savedstringpath + "pos");
			// BigInteger is saved as its decimal string.
			ES2.Save(AmountHolding.ToString(), savedstringpath + "amountholding");
		} else if (TransportScript != null) {
			string savedstringpath = GetSavedString(false);
			ES2.Save((int)WorkState, savedstringpath);
			ES2.Save(transform.position.x, savedstringpath + "pos");
			ES2.Save(AmountHolding.ToString(), savedstringpath + "amountholding");
		}
	}

	/// <summary>
	/// Lot keys are product name, lot sibling index minus 1, a space and the slot index, such as
	/// "Apple2 1". Transport keys are product name plus worker name, such as "AppleTransporter".
	/// </summary>
	private string GetSavedString(bool Lot) {
		print (LotScript);
		if (Lot) {
			return LotScript.transform.parent.GetComponentInParent<AreaScript>().Product.ToString() + (LotScript.transform.GetSiblingIndex() - 1).ToString() + " " + transform.parent.GetSiblingIndex();
		} else {
			return TransportScript.transform.GetComponentInParent<AreaScript>().Product.ToString() + Worker.ToString();
		}
	}

	public void SetHandNormal() {
		HandFront.sprite = HandNormal;
		HandBack.sprite = HandNormal;
	}
	/// <summary>
	/// Only the front hand holds the cocktail; the back hand stays normal.
	/// </summary>
	public void SetHandCocktail() {
		HandFront.sprite = HandCocktail;
		HandBack.sprite = HandNormal;
	}
	public void SetHandPoint() {
		HandFront.sprite = HandPoint;
		HandBack.sprite = HandPoint;
	}
	public void SetTextBubble(bool on) {
		SetTextBubble (on, string.Empty);
	}
	public void SetTextBubble(string text) {
		SetTextBubble (true, text);
	}
	/// <summary>
	/// An empty string leaves the bubble's previous text in place and only toggles visibility.
	/// </summary>
	public void SetTextBubble(bool on, string text) {
		TextBubble.gameObject.SetActive (on);
		if (text != string.Empty) {
			TextInTextBubble.text = text;
		}
	}
	public void SetNormalRoutine(bool normal_routine) {
		HasNormalRoutine = normal_routine;
	}
	/// <summary>
	/// Makes this manager play the trumpet instead of managing; StartWorker then fires the
	/// TrumpetCash trigger on each enable.
	/// </summary>
	public void SetTrumpeteer() {
		isTrumpeteer = true;
		SetTrumpet();
		SetNormalRoutine(false);
	}
	public void SetSambaballer() {
		isSambaballer = true;
		SetSamba();
		SetNormalRoutine(false);
	}
	public void WelcomeBack() {
	}

	/// <summary>
	/// HeadScript gives the right slot at index 0 and the left at index 1; when both are zero the
	/// current slot positions are kept.
	/// </summary>
	private void SetEyes() {
		Vector3[] eyeslotpositions = HeadScript.GetEyeSlotPositions(this);
		if (eyeslotpositions[0] != Vector3.zero || eyeslotpositions[1] != Vector3.zero) {
			PupilRight.transform.parent.localPosition = eyeslotpositions[0];
			PupilLeft.transform.parent.localPosition = eyeslotpositions[1];			
		}
	}

	/// <summary>
	/// StartWorker runs first, so for a transporter it calls SetWorker, and SetEyes afterwards can
	/// override the fixed pupil positions set there.
	/// </summary>
	void OnEnable () {
		StartWorker();
		SetEyes();
	}

	/// <summary>
	/// StartWorker may start coroutines, which Unity only allows on an active object, so an
	/// inactive one is skipped.
	/// </summary>
	private void SambaRedo() {
		if (gameObject.activeSelf) {
			StartWorker();
		}
	}

	/// <summary>
	/// Managers and special workers restart their coroutines; the old ones are stopped first so
	/// each runs only once. Harvesters and lifters only set their animator flag. Transporters are
	/// set up again with the TransportScript above their vehicle.
	/// </summary>
	public void StartWorker() {
		if (Worker == Workers.Manager || Worker == Workers.Special) {
			if (ManageRoutine != null) {
				StopCoroutine (ManageRoutine);
			}
			if (PromotionRoutine != null) {
				StopCoroutine(PromotionRoutine);
			}
			if (HasNormalRoutine) {
				ManageRoutine = StartCoroutine (ManagingRoutine ());
				PromotionRoutine = StartCoroutine(CheckingPromotion());
			} else if (isTrumpeteer) {
				Animator.SetTrigger("TrumpetCash");
			} else if (isSambaballer) {
				Animator.SetTrigger("Sambaballing");
			}
		} else if (Worker == Workers.Harvester) {
			Animator.SetBool("Harvester", true);
		} else if (Worker == Workers.Lifter) {
			Animator.SetBool("Lifter", true);
		} else if (Worker == Workers.Transporter) {
			// The TransportScript is found above the driver's vehicle, three levels up.
			SetWorker(Workers.Transporter, ManagersScript.Managers.None, null, transform.parent.parent.parent.GetComponentInParent<TransportScript>(), ManagerOptions.Managers.LotManager);
		}
		// The arrow hint shows on lot workers while their lot has no manager, and on transporters
		// while boxes wait and no box manager is assigned.
		if (LotScript != null) {
			if (LotScript.AssignedManager == ManagersScript.Managers.None) {
				SetArrow(true);
			}
		} else if (TransportScript != null) {
			if (Worker == Workers.Transporter && TransportScript.AssignedBoxManager == ManagersScript.Managers.None && TransportScript.BoxesAmount > 0) {
				SetArrow(true);
			}
		}
	}

	public void SetOrder() {
		if (Worker == Workers.Transporter) {
			// The transporter's parent sorting group is raised to 1600 to draw above the rest of
			// the scene.
			GetComponentInParent<SortingGroup>().sortingOrder = 1600;
		}
	}

	public void SetRake(bool active) {
		Rake.SetActive(active);
	}
	public void SetKnife(bool active) {
		Knife.SetActive(active);
	}
	public void SetPick(bool active) {
		Pick.SetActive(active);
	}
	public void SetWateringPot(bool active) {
		WateringPot.SetActive(active);
	}
	public void SetHedgeCutter(bool active) {
		HedgeCutter.SetActive(active);
	}
	public void SetBasket(bool active) {
		Basket.SetActive(active);
	}
	public void SetTrumpet(bool active) {
		Trumpet.SetActive(active);
	}
	private void SetTrolley() {
		Trolley.SetActive(true);
	}
	private void SetTrolleyDisabled() {
		Trolley.SetActive(false);
	}
	private void SetTrolleyBoxes() {
		TrolleyBoxes.SetActive(true);
	}
	private void SetTrolleyBoxesDisabled() {
		TrolleyBoxes.SetActive(false);
	}
	private void SetRake() {
		Rake.SetActive(true);
	}
	private void SetKnife() {
		Knife.SetActive(true);
	}
	private void SetPick() {
		Pick.SetActive(true);
	}
	private void SetWateringPot() {
		WateringPot.SetActive(true);
	}
	private void SetHedgeCutter() {
		HedgeCutter.SetActive(true);
	}
	private void SetTrumpet() {
		Trumpet.SetActive(true);
	}
	private void SetBasket() {
		Basket.SetActive(true);
	}
	private void SetSamba() {
		SambaFront.SetActive(true);
		SambaBack.SetActive(true);
	}
	public void SetLevel(int level) {
		Level = level;
	}
	/// <summary>
	/// Harvesters respond only when idle and waiting for a press. Setting Idle again lets
	/// SetWorkingState start a new WorkingRoutine, which then picks the work state. A transporter
	/// only starts transporting when boxes are waiting.
	/// </summary>
	public void Press() {
		if (Worker == Workers.Harvester && StuckOnIdle) {
			if (WorkState == WorkStates.Idle) {
				SetWorkingState (WorkStates.Idle);
				StuckOnIdle = false;
			}
		} else if (Worker == Workers.Transporter) {
			if (WorkState == WorkStates.Idle) {
				if (TransportScript.BoxesAmount > 0) {
					SetWorkingState(WorkStates.Transporting);
				}
			}
		}
	}

	public void TrumpetCashPop() {
		Trumpet.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
	}

	/// <summary>
	/// Speed comes from the lot for lot workers, or from the TransportScript for lifters and
	/// transporters, and is passed to the animator's WorkingSpeed parameter. WorkingRoutine also
	/// reads it through GetHarvestingSpeed to time work cycles.
	/// </summary>
	public void SetWorkingSpeed() {
		if (LotScript != null) {
			WorkingSpeed = LotScript.GetHarvestingSpeed();
			GetComponent<Animator>().SetFloat("WorkingSpeed", WorkingSpeed);
		} else if (TransportScript != null) {
			if (Worker == Workers.Lifter) {
				WorkingSpeed = TransportScript.GetBagLiftingSpeed();
				Animator.SetFloat("WorkingSpeed", WorkingSpeed);
			} else if (Worker == Workers.Transporter) {
				WorkingSpeed = TransportScript.GetTransportingSpeed();
				Animator.SetFloat("WorkingSpeed", WorkingSpeed);
			}
		}
	}

	/// <summary>
	/// Turns off every child of both hands, so any object placed under a hand is hidden along with
	/// the tools.
	/// </summary>
	public void DisableAllTools() {
		for (int i = 0; i < HandFront.transform.childCount; i++) {
			HandFront.transform.GetChild(i).gameObject.SetActive(false);
		}
		for (int i = 0; i < HandBack.transform.childCount; i++) {
			HandBack.transform.GetChild(i).gameObject.SetActive(false);
		}
	}

	public void DisableAllAnimations() {
	}

	public void SetWorkingState(WorkStates workstate) {
		SetWorkingState(workstate, false);
	}

	/// <summary>
	/// Picks a work state for the product. For products with three choices, the loop rolls at least
	/// once and rolls again while the pick equals the current WorkState, so the state always
	/// changes. The Idle start value cannot cause an extra roll, because none of the choices is
	/// Idle.
	/// </summary>
	private void SetRandomWorkingState() {
		WorkStates newworkstate = WorkStates.Idle;
		if (Product == AreaScript.Products.Hotdog) {
			bool notdone = true;
			while (notdone || newworkstate == WorkState) {
				notdone = false;
				int seed = UnityEngine.Random.Range(0,3);
				if (seed == 0) {
					newworkstate = WorkStates.Seasoning;
				} else if (seed == 1) {
					newworkstate = WorkStates.SaucingKetchup;
				} else if (seed == 2) {
					newworkstate = WorkStates.SaucingMustard;
				}
			}
		} else if (Product == AreaScript.Products.Passionfruit) {
			bool notdone = true;
			while (notdone || newworkstate == WorkState) {
				notdone = false;
				int seed = UnityEngine.Random.Range(0,3);
				if (seed == 0) {
					newworkstate = WorkStates.Raking;
				} else if (seed == 1) {
					newworkstate = WorkStates.Watering;
				} else if (seed == 2) {
					newworkstate = WorkStates.Harvesting;
				}
			}
		} else if (Product == AreaScript.Products.Coconut) {
			// Integer Random.Range excludes its upper bound, so Range(0,1) is always 0 and coconut
			// harvesters always pick trees.
			int seed = UnityEngine.Random.Range(0,1);
			if (seed == 0) {
				newworkstate = WorkStates.PickingTree;
			}
		} else if (Product == AreaScript.Products.Apple) {
			bool notdone = true;
			while (notdone || newworkstate == WorkState) {
				notdone = false;
				int seed = UnityEngine.Random.Range(0,3);
				if (seed == 0) {
					newworkstate = WorkStates.Raking;
				} else if (seed == 1) {
					newworkstate = WorkStates.Watering;
				} else if (seed == 2) {
					newworkstate = WorkStates.PickingApple;
				}
			}
		} else if (Product == AreaScript.Products.Pineapple) {
			bool notdone = true;
			while (notdone || newworkstate == WorkState) {
				notdone = false;
				int seed = UnityEngine.Random.Range(0,3);
				if (seed == 0) {
					newworkstate = WorkStates.Raking;
				} else if (seed == 1) {
					newworkstate = WorkStates.Watering;
				} else if (seed == 2) {
					newworkstate = WorkStates.CuttingPineapple;
				}
			}
		} else {
			// Products without their own case always harvest, by the same Range(0,1) rule.
			int seed = UnityEngine.Random.Range(0,1);
			if (seed == 0) {
				newworkstate = WorkStates.Harvesting;
			}
		}
		// Skips SetWorkingState when the pick equals the current state, which only happens in the
		// single-choice cases.
		if (WorkState != newworkstate) {
			SetWorkingState(newworkstate);
		}
	}

	public void DisableIdleAnimBool() {
		Animator.SetBool("IDLE", false);
	}

	/// <summary>
	/// Updates the arrow, speed and animator for the new state and shows the right tools and face;
	/// the first work state on an active object also starts WorkingRoutine. The first flag only
	/// matters for Watering, where it pops dirt from the harvest slot.
	/// </summary>
	public void SetWorkingState(WorkStates workstate, bool first) {
		
		if (Worker == Workers.Harvester || Worker == Workers.Lifter || Worker == Workers.Transporter) {
			SetArrow(workstate == WorkStates.Idle);
		}

		if (Worker == Workers.Transporter) {
			Animator = transform.parent.parent.GetComponentInParent<Animator>();
		}
		SetWorkingSpeed();

		// Harvesters leaving a non-idle state get the Idle trigger first, so the animator passes
		// through idle before the next work trigger.
		if (Worker == Workers.Harvester && WorkState != WorkStates.Idle) {
			Animator.SetTrigger("Idle");
		}
		WorkState = workstate;
		AllowSoilPopping = true;
		// On an inactive object only WorkState and the flags change; animations and the routine
		// wait until it is active.
		if (gameObject.activeSelf) {
			if (Worker != Workers.Harvester) {
				ResetTriggers (Worker);
			}
			if (Worker == Workers.Harvester) {
				DisableAllTools ();
				Animator.SetBool("Harvester", true);

				if (workstate == WorkStates.Raking) {
					AllowSoilPopping = true;
				}

				// Hotdog harvesters switch between seasoning and the sauce bottle instead of using
				// garden tools.
				if (Product == AreaScript.Products.Hotdog) {
					if (workstate == WorkStates.Idle) {
						Animator.SetBool("IDLE", true);
						SetGirlFaceNormal ();
						SetDirectionRight ();
					} else if (workstate == WorkStates.Seasoning) {
						ActivateSeasoning(true);
						Animator.SetTrigger("Seasoning");
						SetGirlRandomFace ();
					} else if (workstate == WorkStates.SaucingKetchup) {
						ActivateSeasoning(false);
						ActivateSauceBottle(true);
						SetSauceBottle(Sauces.Ketchup);
						Animator.SetTrigger("Saucing");
						SetGirlRandomFace ();
					} else if (workstate == WorkStates.SaucingMustard) {
						ActivateSeasoning(false);
						ActivateSauceBottle(true);
						SetSauceBottle(Sauces.Mustard);
						Animator.SetTrigger("Saucing");
						SetGirlRandomFace ();
					} else if (workstate == WorkStates.LiftingBag) {
						ActivateSauceBottle(false);
						Animator.SetTrigger("LiftingBag");
						SetGirlRandomFace ();
					} else if (workstate == WorkStates.ReturningToLot) {
						SetGirlFaceNormal ();
						SetDirectionLeft ();
						Animator.SetBool ("Walking", true);
					}
				
				} else {
					if (workstate == WorkStates.Idle) {
						SetDirectionRight ();
						Animator.SetBool("IDLE", true);
						SetGirlFaceNormal ();
						SetHedgeCutter (false);
					} else if (workstate == WorkStates.Raking) {
						SetGirlRandomFace ();
						SetHedgeCutter (false);
						Animator.SetTrigger("Rake");
						SetRake ();
					} else if (workstate == WorkStates.PickingTree) {
						SetGirlRandomFace ();
						Animator.SetTrigger("Pick");
						SetPick ();
					} else if (workstate == WorkStates.Watering) {
						SetGirlRandomFace ();
						if (first) {
							transform.parent.GetComponent<HarvestSlotScript>().PopUpDirt();
						}
						SetRake (false);
						Animator.SetTrigger("Water");
						// The watering pot appears 0.2 seconds after the Water trigger through
						// Invoke.
						Invoke ("SetWateringPot", 0.2f);
					} else if (workstate == WorkStates.Harvesting) {
						SetGirlRandomFace ();
						SetWateringPot (false);
						if (Product == AreaScript.Products.Passionfruit) {
							Animator.SetTrigger("HighCut");
						} else {
							Animator.SetTrigger("GroundCut");
						}
						SetHedgeCutter ();
					} else if (workstate == WorkStates.LiftingBag) {
						SetGirlRandomFace ();
						SetHedgeCutter (false);
						SetPick (false);
						Animator.SetTrigger("LiftingBag");
					} else if (workstate == WorkStates.ReturningToLot) {
						SetGirlFaceNormal ();
						SetDirectionLeft ();
						Animator.SetBool ("Walking", true);
					} else if (workstate == WorkStates.CuttingPineapple) {
						SetGirlRandomFace ();
						Animator.SetTrigger ("CuttingPineapple");
						SetKnife ();
					} else if (workstate == WorkStates.PickingApple) {
						SetGirlRandomFace ();
						Animator.SetTrigger ("PickingApple");
					}
				}
			} else if (Worker == Workers.Lifter) {
				Animator.SetBool("Lifter", true);
				if (workstate == WorkStates.Idle) {
					SetGirlFaceNormal ();
					// An idle lifter records where it stands as its new start position.
					StartPos = transform.localPosition;
					SetTrolleyDisabled ();
					SetDirectionRight ();
					Animator.SetBool ("Walking", false);
					Animator.SetTrigger ("Idle");
				} else if (workstate == WorkStates.WalkingToBags) {
					SetTrolleyBoxesDisabled ();
					SetTrolley ();
					Animator.SetBool ("Walking", true);
				} else if (workstate == WorkStates.GrabbingBag) {
					SetGirlRandomFace ();
					Animator.SetBool ("Walking", false);
					Animator.SetTrigger ("GrabBag");
					// GrabbedBag immediately switches to LiftingToBoxes, so GrabbingBag lasts only
					// for this call.
					GrabbedBag ();
				} else if (workstate == WorkStates.LiftingToBoxes) {
					SetGirlRandomFace ();
					SetTrolleyBoxes ();
					SetDirectionLeft ();
					Animator.SetTrigger ("LiftBag");
				} else if (workstate == WorkStates.DroppingBag) {
					SetGirlRandomFace ();
					// DroppedBag hands the held amount to the boxes and switches to WalkingToIdle
					// within this call.
					DroppedBag ();
					SetTrolleyBoxesDisabled ();
					Animator.SetTrigger ("DropBag");
				} else if (workstate == WorkStates.WalkingToIdle) {
					SetGirlFaceNormal ();
					if (!emptyhanded) {
						SetDirectionRight ();
					}
					Animator.SetBool ("Walking", true);
				}
			} else if (Worker == Workers.Transporter) {
				if (workstate == WorkStates.Idle) {
					SetGirlFaceNormal ();
					Animator.SetTrigger("Idle");
				} else if (workstate == WorkStates.Transporting) {
					SetGirlRandomFace ();
					Animator.SetTrigger("Transport");
				}
			}
			// Only the outermost call starts the routine: WorkingRoutine calls SetWorkingState
			// before its first yield, and RoutineStarted is already true by then, so no second
			// routine starts. Transporters never get one.
			if (!RoutineStarted && WorkRoutine == null) {
				if (Worker != Workers.Transporter) {
					RoutineStarted = true;
					WorkRoutine = StartCoroutine(WorkingRoutine());
				}
			}
		}
	}

	/// <summary>
	/// Clears pending triggers so an earlier trigger cannot fire after the state has changed; only
	/// harvester and special worker triggers are listed.
	/// </summary>
	private void ResetTriggers(Workers worker) {
		if (worker == Workers.Harvester) {
			Animator.ResetTrigger("Idle");
			Animator.ResetTrigger("Rake");
			Animator.ResetTrigger("Water");
			Animator.ResetTrigger("GroundCut");
			Animator.ResetTrigger("HighCut");
			Animator.ResetTrigger("LiftingBag");
		} else if (worker == Workers.Special) {
			Animator.ResetTrigger ("BreakArms");
			Animator.ResetTrigger ("Clapping");
		}
	}

	private void SetArrow (bool show) {
		if (Arrow != null) {
			Arrow.SetActive(show);
		}
	}

	/// <summary>
	/// Fruit particles play at once, and the harvest value reaches the basket one second later.
	/// </summary>
	private void PopFruit() {
		StartCoroutine (FruitPopping ());
		Invoke ("AddHarvestToBasket", 1);
	}

	private IEnumerator FruitPopping() {
		FruitParticleSystem.Play ();
		yield return new WaitForSecondsRealtime(0.02f);
	}

	/// <summary>
	/// A harvester works for HarvestTimePeriod divided by its speed, four times longer when the lot
	/// has a manager: a period of 2 at speed 1 gives 2 seconds, or 8 with a manager. Without a
	/// manager it pops fruit once, goes idle and ends. With one it loops forever, and every third
	/// pop it picks a new random state.
	/// </summary>
	private IEnumerator WorkingRoutine() {
		if (Worker == Workers.Harvester) {
			HarvestSlotScript harvestSlotScript = transform.parent.GetComponent<HarvestSlotScript>();
			float starttime = Time.time;
			float worktime = LINK.ValueScript.HarvestTimePeriod / GetHarvestingSpeed();
			if (LotScript.AssignedManager != ManagersScript.Managers.None) {
				worktime = LINK.ValueScript.HarvestTimePeriod * 4 / GetHarvestingSpeed();
			}
			float stoptime = starttime + worktime;
			float randomindex = 0;
			if (Product == AreaScript.Products.Hotdog) {
				SetWorkingState(WorkStates.Seasoning);
			} else if (Product == AreaScript.Products.Passionfruit) {
				SetWorkingState(WorkStates.Raking);
			} else if (Product == AreaScript.Products.Pineapple) {
				SetWorkingState(WorkStates.CuttingPineapple);
			} else if (Product == AreaScript.Products.Apple) {
				SetWorkingState(WorkStates.PickingApple);
			} else {
				SetRandomWorkingState ();
			}
			while(true) {
				if (Time.time >= stoptime) {
					PopFruit();
					if (LotScript.AssignedManager == ManagersScript.Managers.None) {
						SetWorkingState(WorkStates.Idle);
						AllowSoilPopping = false;
						if (SoilRoutine != null) {
							StopCoroutine(SoilRoutine);
						}
						break;
					} else {
						// randomindex counts 1, 2, 0, so the first state change comes on the third
						// pop and then every third pop after it.
						randomindex++;
						if (randomindex > 2) {
							randomindex = 0;
						}
						if (randomindex == 0) {
							SetRandomWorkingState();
						}
						starttime = Time.time;
						// Each managed cycle jitters the period by up to 0.05 seconds before the
						// fourfold length is applied.
						worktime = (LINK.ValueScript.HarvestTimePeriod + UnityEngine.Random.Range(-0.05f, 0.05f)) * 4 / GetHarvestingSpeed();
						stoptime = starttime + worktime;
					}
				}
				yield return new WaitForFixedUpdate ();
			}
			WorkRoutine = null;
			// Ending in idle lets Press start the next cycle.
			StuckOnIdle = true;
		}
		WorkRoutine = null;
		RoutineStarted = false;
	}

	/// <summary>
	/// Emits one water drop at the pot's spout every 0.1 seconds of real time until it is stopped.
	/// </summary>
	private IEnumerator Watering() {
		while(true) {
			ParticleSystem.EmitParams emitParams = new ParticleSystem.EmitParams();
			emitParams.position = WateringPotDropTransform.position;
			WaterEffect.Emit (emitParams, 1);
			yield return new WaitForSecondsRealtime(0.1f);
		}
	}

	/// <summary>
	/// The value is taken from the lot at its sibling index minus 2. It is multiplied by 4 with a
	/// manager and, while that manager's boost is on, by 2 or 3 and again by 3 when the speedy boat
	/// is owned. A value of 10 with a manager and both boost bonuses gives 10 x 4 x 3 x 3 = 360.
	/// </summary>
	private void AddHarvestToBasket() {
		BigInteger harvest = LotScript.GetProductValue (LotScript.transform.GetSiblingIndex () - 2);
		if (LotScript.AssignedManager != ManagersScript.Managers.None) {
			harvest *= 4;
		}
		if (LotScript.Manager != null) {
			if (LotScript.Manager.BoostActivated) {
				harvest *= (LINK.AdvertisementScript.VideoGeekSpecial ? 3 : 2) * (SaveScript.LoadSpeedyBoat() ? 3 : 1);
			}
		}
		LotScript.AddToBasket (harvest);
	}

	public void DropBagInBasket() {
		LotScript.AddToBasket(AmountHolding);
		AmountHolding = 0;
		SetWorkingState(WorkStates.WalkingToIdle);
	}

	public void GrabbedBag() {
		SetWorkingState (WorkStates.LiftingToBoxes);
		SetTrolleyBoxes ();
	}

	public void SetToIdle() {
		SetWorkingState(WorkStates.Idle);
	}

	public void DroppedBag() {
		SetTrolleyBoxesDisabled ();
		TransportScript.AddToBoxes(AmountHolding);
		AmountHolding = 0;
		SetWorkingState(WorkStates.WalkingToIdle);
	}

	/// <summary>
	/// Takes boxes until one costs less than the box before it. That cheaper box is still added and
	/// counted, and the count is what the lift shows. Costs 5, 5, 3 give a held amount of 13 and
	/// three boxes.
	/// </summary>
	public void GrabBox() {
		int boxamount = 0;
		BigInteger previouscost = 0;
		for (int i = 0; i < TransportScript.GetAmountOfBoxes(); i++) {
			BigInteger cost = TransportScript.GetBox();
			AmountHolding += cost;
			boxamount++;
			if (cost < previouscost) {
				break;
			}
			previouscost = cost;
		}
		SetBoxesHolding(boxamount);
	}

	/// <summary>
	/// The held amount is scaled by 100, or 200 with the area's double boost. Credits get the
	/// amount divided back by 100 and manager experience gets the full amount: 13 held with double
	/// boost gives 2600, so 26 credits and 2600 experience.
	/// </summary>
	public void DropBox() {
		BigInteger addition = 1;
		if (TransportScript.GetComponentInParent<AreaScript>().GetDoubleBoost()) {
			addition *= 2;
		}
		addition *= 100;
		BigInteger amount = addition * AmountHolding;
		print("AmountHolding: " + AmountHolding.ToString());
		print("amount: " + amount.ToString());

		// The product is parsed from the name of the sixth ancestor, so that object must be named
		// exactly after a Products member.
		CreditScript.AddMoney((AreaScript.Products)Enum.Parse(typeof(AreaScript.Products), transform.parent.parent.parent.parent.parent.parent.gameObject.name), amount / 100);
		TransportScript.AddManagerExp (amount, ManagerOptions.Managers.BoxManager);
		AmountHolding = 0;
		SetBoxesHolding(0);
	}

	/// <summary>
	/// Fills the bar with element 3 divided by element 2 of the array: 30 of 120 gives 0.25. The
	/// array needs at least four elements.
	/// </summary>
	public void ShowXpBar(long amount, long[] xpbarpercentage) {
		double currentamount = xpbarpercentage[3];
		double target = xpbarpercentage[2];
		float newvalue = (float)(currentamount / target);
		XpBarScript.SetXpBar(amount, newvalue);
	}

	private void SetBoxesHolding(int amount) {
		BoxScript.SetBox(amount);
	}

	private void SetDirectionLeft() {
		// Facing comes from the sign of the worker's x scale, with the size copied from its first
		// child.
		transform.localScale = new Vector3(-Mathf.Abs(transform.GetChild(0).localScale.x), transform.GetChild(0).localScale.y, transform.GetChild(0).localScale.z);
	}

	private void SetDirectionRight() {
		transform.localScale = new Vector3(Mathf.Abs(transform.GetChild(0).localScale.x), transform.GetChild(0).localScale.y, transform.GetChild(0).localScale.z);
	}

	public int GetLevel() {
		return Level;
	}

	public int GetHarvestingMultiplier() {
		return HarvestingMultiplier;
	}

	public float GetHarvestingSpeed() {
		return WorkingSpeed;
	}

	public float GetProductQuality() {
		return ProductQuality;
	}

	/// <summary>
	/// Lot managers wake every 2 seconds: they press idle harvesters, point with a one-in-three
	/// chance or else randomly look to the front, and start emptying the basket when it holds
	/// something. Box managers wake every second and press an idle forklift while boxes wait.
	/// </summary>
	private IEnumerator ManagingRoutine() {
		if (ManagerType == ManagerOptions.Managers.LotManager) {
			while(true) {
				yield return new WaitForSecondsRealtime(2);
				CheckIfHarvestersAreIdle();

				if (UnityEngine.Random.Range(0, 3) == 0) {
					PointAnimation();
				} else {
					Animator.SetBool("LookToFront", UnityEngine.Random.Range(0, 2) == 0);
				}

				if (!LotScript.isEmptyingBasket && LotScript.BasketAmount > 0) {
					LotScript.StartEmptyingBasketRoutine();
				}
			}
		} else if (ManagerType == ManagerOptions.Managers.BoxManager) {
			while(true) {
				yield return new WaitForSecondsRealtime(1);
				if (TransportScript.GetBoxesAmount() > 0) {
					CheckIfForkliftIsIdle();
				}
			}
		}
	}

	/// <summary>
	/// Every five seconds it reloads the level and updates the promotion glow.
	/// </summary>
	private IEnumerator CheckingPromotion() {
		while(true) {
			yield return new WaitForSecondsRealtime(5);
			SetLevel(ManagersScript.GetManagerLevel(Manager));
			CheckIfPromotable();
		}
	}

	/// <summary>
	/// Changes the glow only when it differs from the promotable state, and raises the
	/// promotion-ready flag only when the glow turns on.
	/// </summary>
	private void CheckIfPromotable() {
		bool promotable = ManagersScript.GetIfAwaitingPromotion(Manager);
		if (promotable && !WorkerGlowScript.Glow) {
			LINK.ClipManagerScript.ManagerPromotionReady = true;
			WorkerGlowScript.SetGlow(true);
		} else if (!promotable && WorkerGlowScript.Glow) {
			WorkerGlowScript.SetGlow(false);
		}
	}

	/// <summary>
	/// Fills the slider over ten seconds, stopping early once the basket is empty, then empties the
	/// basket. It waits three more seconds before allowing another run. At four seconds in, the
	/// slider reads 0.4.
	/// </summary>
	private IEnumerator EmptyingBasket() {
		isEmptyingBasket = true;
		BasketSlider.value = 0f;
		BasketSlider.gameObject.SetActive(true);
		float time = Time.time + 10;
		while (true) {
			if (LotScript.BasketAmount == 0 || Time.time >= time) {
				break;
			}
			BasketSlider.value = (Time.time - (time - 10))/10;
			yield return new WaitForSecondsRealtime(0.1f);
		}
		BasketSlider.gameObject.SetActive(false);
		LotScript.EmptyBasket ();
		yield return new WaitForSecondsRealtime(3);
		isEmptyingBasket = false;
	}

	/// <summary>
	/// The forklift is the first child of the TransportScript's Driver.
	/// </summary>
	private void CheckIfForkliftIsIdle() {
		WorkerScript forklift = TransportScript.Driver.GetChild(0).GetComponent<WorkerScript>();
		if (forklift.gameObject.activeSelf && forklift.WorkState == WorkStates.Idle) {
			PointAnimation();
			forklift.Press();
		}
	}

	/// <summary>
	/// Presses only the first idle lifter among the first three, then stops.
	/// </summary>
	private void CheckIfLiftersAreIdle() {
		for (int i = 0; i < 3; i++) {
			WorkerScript lifter = TransportScript.Lifters.GetChild(i).GetComponent<WorkerScript>();
			if (lifter.gameObject.activeSelf && lifter.WorkState == WorkStates.Idle) {
				PointAnimation();
				lifter.Press();
				break;
			}
		}
	}

	/// <summary>
	/// Presses every idle harvester among the first three, so the lot needs at least three entries.
	/// PointAnimation's cooldown lets only the first press animate.
	/// </summary>
	private void CheckIfHarvestersAreIdle() {
		for (int i = 0; i < 3; i++) {
			WorkerScript harvester = LotScript.LotHarvesters[i];
			if (harvester.gameObject.activeSelf && harvester.WorkState == WorkStates.Idle) {
				PointAnimation();
				harvester.Press();
			}
		}
	}

	/// <summary>
	/// Halloween2018 managers play their own trigger, and any manager without a case falls back to
	/// plain "Pointing". Other themes pick "Pointing0" to "Pointing2" and switch the front hand to
	/// pointing. Afterwards pointing is blocked for five seconds.
	/// </summary>
	private void PointAnimation() {
		if (AllowPointAnimation) {
			string currentpointanimation = "Pointing";
			if (ManagerTheme == ClothesContent.Theme.Halloween2018) {
				switch (Manager) {
					case ManagersScript.Managers.ArnoldWaltszeneger:
						currentpointanimation = "ZombieWalk";
						break;
					case ManagersScript.Managers.BillyOnaire:
						currentpointanimation = "WipLashing";
						break;
					case ManagersScript.Managers.GirlBoss:
						currentpointanimation = (UnityEngine.Random.Range(0, 2) == 0) ? "GirlCrazyBaseballing" : "GirlCrazyBaseballing2";
						break;
					case ManagersScript.Managers.GreenConspiracist:
						currentpointanimation = (UnityEngine.Random.Range(0, 2) == 0) ? "ScaryClown" : "ScaryClown2";
						break;
					case ManagersScript.Managers.HolyTriangle:
						currentpointanimation = "HolyHalloween";
						break;
					case ManagersScript.Managers.JudyTherma:
						currentpointanimation = "ScaryNon";
						break;
					case ManagersScript.Managers.MrChai:
						currentpointanimation = "Axing";
						break;
					case ManagersScript.Managers.MrDaddy:
						currentpointanimation = "MJDance";
						break;
					case ManagersScript.Managers.MrPickle:
						currentpointanimation = "ComboyAction";
						break;
					case ManagersScript.Managers.MrRSilver:
						currentpointanimation = "VampireScare";
						break;
					case ManagersScript.Managers.NatsyMeanraz:
						currentpointanimation = "StaffShoot";
						break;
					case ManagersScript.Managers.NoriYunioshi:
						currentpointanimation = "SailorDance";
						break;
					case ManagersScript.Managers.WillieWanky:
						currentpointanimation = "ZombieHeadWalk";
						break;
				}
				Animator.SetTrigger(currentpointanimation);
			} else {
				Animator.SetTrigger (currentpointanimation + UnityEngine.Random.Range(0, 3));
				HandFront.sprite = HandPoint;
			}
			
			AllowPointAnimation = false;
			Invoke("AllowPointing", 5);
			Animator.SetBool("LookToFront", true);
		}
	}

	public void SetHandsPistols() {
		HandFront.sprite = HandPistol;
		HandBack.sprite = HandPistol;
	}

	private void AllowPointing() {
		AllowPointAnimation = true;
	}

	/// <summary>
	/// Returns the front hand to normal after pointing; the back hand is left unchanged.
	/// </summary>
	public void EndPointingAnimation() {
		HandFront.sprite = HandNormal;
	}

	/// <summary>
	/// Uses the normal hand when no clap sprite exists, and clears pending special triggers before
	/// clapping.
	/// </summary>
	public void ClappingAnimation() {
		Sprite hand = HandClap;
		if (hand == null) {
			hand = HandNormal;
		}
		HandFront.sprite = hand;
		HandBack.sprite = hand;
		ResetTriggers(Workers.Special);
		Animator.SetTrigger("Clapping");
	}

	public void StopClapping() {
		Animator.SetTrigger("BreakArms");
	}

	/// <summary>
	/// The mouth opens only when the face is currently normal and a coin flip succeeds; otherwise
	/// the face goes normal. So two calls in a row never both show an open mouth.
	/// </summary>
	private void SetGirlRandomFace() {
		int rnd = UnityEngine.Random.Range(0, 2);
		if (rnd > 0 && Head.sprite == FaceNormal) {
			SetGirlFaceOpenMouth ();
		} else {
			SetGirlFaceNormal ();
		}
	}

	private void SetGirlFaceOpenMouth() {
		Head.sprite = FaceOpenMouth;
	}

	private void SetGirlFaceNormal() {
		Head.sprite = FaceNormal;
	}

	/// <summary>
	/// Restarts the burst, so only one soil routine runs at a time.
	/// </summary>
	public void StartSoilPopping() {
		if (SoilRoutine != null) {
			StopCoroutine(SoilRoutine);
		}
		SoilRoutine = StartCoroutine (SoilPopping ());
	}

	/// <summary>
	/// Emits up to 10 soil particles, with a delay of 1/(lot speed x 143) seconds between them,
	/// about 0.007 seconds at speed 1. It stops early when soil popping is turned off.
	/// </summary>
	private IEnumerator SoilPopping() {
		for (int i = 0; i < 10; i++) {
			if (AllowSoilPopping == false) {
				break;
			}
			SoilPop.Emit (1);
			yield return new WaitForSecondsRealtime(1 / (LotScript.GetHarvestingSpeed() * 1.43f * 100));
		}
		SoilRoutine = null;
	}

	public void ActivateSeasoning(bool activate) {
		SeasoningEffect.gameObject.SetActive(activate);
	}

	public void SprinkleSeasoning() {
		SeasoningEffect.Play();
	}

	public void ActivateSauceBottle(bool activate) {
		SauceBottle.SetActive(activate);
	}

	/// <summary>
	/// Ketchup is red and mustard yellow, applied to both the bottle tint and the sauce particles.
	/// </summary>
	private void SetSauceBottle(Sauces sauce) {
		Color color = Color.red;
		if (sauce == Sauces.Mustard) {
			color = Color.yellow;
		}
		SauceBottle.GetComponent<SpriteRenderer>().color = color;
		ParticleSystem.MainModule main = SauceEffect.main;
		main.startColor = color;

	}
	public void StartSaucing() {
		SauceEffect.Play();
	}

	public void StopSaucing() {
		SauceEffect.Stop();
	}

	public void StartBoostCashPop() {
		BoostCashPops = 20;
		StartCoroutine(BoostCashPop());
	}

	/// <summary>
	/// Every 0.8 seconds of scaled time it pops one cash effect with a sound, but only while the
	/// manager screen is hidden. Time spent with the screen open does not use up the 20 pops.
	/// </summary>
	private IEnumerator BoostCashPop() {
		while(true) {
			yield return new WaitForSeconds(0.8f);
			if (!LINK.ManagerScreenScript.gameObject.activeSelf) {
				LINK.CashPopScript.SpawnNew(LINK.CreditScript.CreditTypeUsed, transform.position + BoostCashPopOffset, 1, 100);
				LINK.SoundEffectScript.PlayAudioClip(SoundEffectScript.AudioClips.MoneyPop);
				BoostCashPops--;
				if (BoostCashPops <= 0) {
					break;
				}
			}
		}
	}

	/// <summary>
	/// Reads the theme saved under the manager's name plus "Custom" and parses it as a theme name;
	/// when nothing is saved it returns Theme.None.
	/// </summary>
	public static ClothesContent.Theme GetManagerTheme(ManagersScript.Managers manager) {
		ClothesContent.Theme theme = ClothesContent.Theme.None;
		string key = manager.ToString() + "Custom";
		if (ES2.Exists(key)) {
			theme = (ClothesContent.Theme)Enum.Parse(typeof(ClothesContent.Theme), ES2.Load<string>(key));
		}
		return theme;
	}

	public void ShootStaff() {
		StaffPS.Play();
	}
}
