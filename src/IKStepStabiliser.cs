using UnityEngine;

[ExecuteInEditMode]
public class IKStepStabiliser : MonoBehaviour
{
    //Public booleans and varibles
    public Transform IK_FrontLeg; //IK of left foot
    public Transform IK_BackLeg; //IK of right foot.
    private CapsuleCollider2D CapsColl; //The collider of the character

    private float LowestPoint; //The lowest point between the two feet.
    private bool LeanOnFrontLeg = true; //Check which foot we are standing on.
    public float MinBodyToFloorDistance = 2f; //The distance between the floor and the body.
    public float ExtraGravity = 0.1f;
    private Rigidbody2D Rigid; //Rigidbody of the character


    private Animator Anim; //Animator of the character.

    private bool PowerOnFrontLeg = true; //Checks which leg has the power.

    public float HitpointOffset; //Adjust this if the skeleton does not match with the mesh

    private bool RunFloat = false; //Float when fliping over with animation
    private float RunFloatStartTime; //The time the flip started
    public float RunFloatTime = 1f; //How long the character should float during flip
    public bool JumpAllowed = true; //Checks if we are standing on the ground.

    //When ground se smooth the speed we the body are adjusting to the new height.
    public float BodyAdjustSpeed = 0.1f; //Change this value if you want smoother ground adjustment.


    //The position before the script did any transformation.
    private Vector3 BodyPrevPosition = Vector3.zero;

    //The spine that will be adjusted.
    private Transform Spine0;


    //Temp colliders
    //The front leg
    private BoxCollider2D FrontLeg;
    private BoxCollider2D FrontLowerLeg;
    private BoxCollider2D FrontFeet;
    //The back leg
    private BoxCollider2D BackLeg;
    private BoxCollider2D BackLowerLeg;
    private BoxCollider2D BackFeet;

    //Raycasts
    private RaycastHit2D Hit_Body;
    private RaycastHit2D Hit_FrontLeg;
    private RaycastHit2D Hit_BackLeg;

    private int layerMask;

    //The start method the creates most references.
    void Awake()
    {
        CapsColl = GetComponent<CapsuleCollider2D>();

        // The child names and hierarchy depth are fixed, so Awake throws if "Spine0" or either leg
        // chain is renamed or restructured.
        Spine0 = transform.Find("Spine0");

        //Front set up
        FrontLeg = Spine0.Find("upperleg_front").GetComponent<BoxCollider2D>();
        FrontLowerLeg = Spine0.Find("upperleg_front").GetChild(0).GetComponent<BoxCollider2D>();
        FrontFeet = Spine0.Find("upperleg_front").GetChild(0).GetChild(0).GetComponent<BoxCollider2D>();

        //Back Set up
        BackLeg = Spine0.Find("upperleg_back").GetComponent<BoxCollider2D>();
        BackLowerLeg = Spine0.Find("upperleg_back").GetChild(0).GetComponent<BoxCollider2D>();
        BackFeet = Spine0.Find("upperleg_back").GetChild(0).GetChild(0).GetComponent<BoxCollider2D>();
    }

    void Start()
    {
        Rigid = GetComponent<Rigidbody2D>();

        Anim = GetComponent<Animator>();

        // Every layer except 8.
        layerMask = ~(1 << 8);
    }


    void LateUpdate()
    {

        //Standing on which leg?
        //Raytracing from the feets and find wich leg is closest to the floor.
        Hit_FrontLeg = Physics2D.Raycast(new Vector2(IK_FrontLeg.position.x, Spine0.position.y), Vector2.down, 100, layerMask);
        Hit_BackLeg = Physics2D.Raycast(new Vector2(IK_BackLeg.position.x, Spine0.position.y), Vector2.down, 100, layerMask);
        if (Hit_FrontLeg.collider != null && Hit_BackLeg.collider != null)
        {
            //Determine which leg should take charge of the bodys height.
            if (Hit_FrontLeg.point.y < Hit_BackLeg.point.y)
            {
                LowestPoint = Hit_FrontLeg.point.y;
                LeanOnFrontLeg = true;
            }
            else
            {
                LeanOnFrontLeg = false;
                LowestPoint = Hit_BackLeg.point.y;
            }
        }
        else if (Hit_FrontLeg.collider != null)
        {
            LeanOnFrontLeg = true;
        }
        else if (Hit_BackLeg.collider != null)
        {
            LeanOnFrontLeg = false;
        }


        //Checks if we should be floating during a flip
        if (RunFloat)
        {
            if (Hit_Body.collider != null) //If the raycast didn't reach anything, don't adjust
            {
                // Hit_Body is cast once in StartRunFloat, so during the float the body is held at
                // MinBodyToFloorDistance above that stored hit point, not against fresh ground.
                transform.position = new Vector3(transform.position.x, Hit_Body.point.y + MinBodyToFloorDistance + HitpointOffset, transform.position.z);
            }

            if (Time.time > RunFloatStartTime + RunFloatTime) //When we reach the Run Float Time, do not run the method any longer
            {
                RunFloat = false;
            }
        }

        //Set if the legs is outside the ground

        //Checks if we should be able to jump
        bool FrontOut = false;
        bool BackOut = false;

        if (Hit_FrontLeg.collider != null)
        {
            // A foot at or below the ground is lifted onto it, plus HitpointOffset to match the
            // skeleton to the mesh.
            if (IK_FrontLeg.position.y <= Hit_FrontLeg.point.y)
            {
                IK_FrontLeg.position = new Vector3(IK_FrontLeg.position.x, Hit_FrontLeg.point.y + HitpointOffset, IK_FrontLeg.position.z);
            }

            // A foot within 0.2 units above its hit point counts as touching the ground, and one
            // touching foot is enough to allow a jump.
            if (IK_FrontLeg.position.y < Hit_FrontLeg.point.y + .2f)
            {
                FrontOut = true;
            }
        }

        if (Hit_BackLeg.collider != null)
        {
            if (IK_BackLeg.position.y <= Hit_BackLeg.point.y)
            {
                IK_BackLeg.position = new Vector3(IK_BackLeg.position.x, Hit_BackLeg.point.y + HitpointOffset, IK_BackLeg.position.z);
            }

            if (IK_BackLeg.position.y < Hit_BackLeg.point.y + .2f)
            {
                BackOut = true;
            }
        }


        if (FrontOut || BackOut)
        {
            JumpAllowed = true;
        }
        else
        {
            JumpAllowed = false;
        }
    }


    //This method is called from the animation.
    //It tells the Stabiliser that it should be floating thrue the flip animation to 
    //avoid the feet stucks to the ground.
    public void StartRunFloat()
    {
        RunFloatStartTime = Time.time; //Time set

        Hit_Body = Physics2D.Raycast(transform.position, Vector2.down, 100, layerMask);

        //if only 1 leg is out of the ground. then float
        if (IK_BackLeg.position.y - Hit_BackLeg.point.y < HitpointOffset || IK_FrontLeg.position.y - Hit_FrontLeg.point.y < HitpointOffset)
        {
            RunFloat = true;
        }
    }


    /// <summary>
    /// A leg set as trigger stops colliding, so only the leg with power pushes against the ground.
    /// </summary>
    public void PutPowerOnFrontLeg()
    {
        SetFrontLegToTrigger(false);

        SetBackLegToTrigger(true);
    }

    public void PutPowerOnBackLeg()
    {
        SetFrontLegToTrigger(true);

        SetBackLegToTrigger(false);
    }



    public void RemovePowerOnLegs()
    {
        SetFrontLegToTrigger(true);

        SetBackLegToTrigger(true);
    }

    void SetFrontLegToTrigger(bool trigger)
    {
        FrontLeg.isTrigger = trigger;
        FrontLowerLeg.isTrigger = trigger;
        FrontFeet.isTrigger = trigger;
    }

    void SetBackLegToTrigger(bool trigger)
    {
        BackLeg.isTrigger = trigger;
        BackLowerLeg.isTrigger = trigger;
        BackFeet.isTrigger = trigger;
    }
}
