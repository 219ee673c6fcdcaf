/*
 * Moves a belt segment full of product objects upward on every physics step, and marks the front
 * product collected once it passes a height set relative to the parent. Awake takes the object
 * pool, the belt's BeltScript and renderer, and the area's product from fixed child names on the
 * parent and grandparent, so the scene hierarchy must match those names. AddProduct takes an
 * object from the pool, sets its worth and sprites, parents it here and slots it among its
 * siblings by height. When this segment is already too high, AddProduct hands the product to the
 * second sibling segment instead. CheckProduct counts checks and hides the segment when the count
 * reaches AmountOfProducts.
 */
using UnityEngine;

public class BeltProductScript : MonoBehaviour
{
    public ObjectPoolCreator pool;

    private BeltScript BeltScript;
    public TransportScript TransportScript;

    // ORDERING
    public Transform Pile;
    private UnityEngine.Rendering.SortingGroup SortGroup;    // order belt - order from the top, aka the lowest item of rank is the most top - which means the first collectable one aswell
    private MeshRenderer BeltRenderer;

    /// <summary>
    /// Divisor for the belt speed on each fixed step: a BeltSpeed of 1410 moves the segment up 1410
    /// / 705 = 2 units per step.
    /// </summary>
    private float speedoffset = 705;
    private float startoffset;
    private float startposy;
    private RectTransform RectTransform;

    public float WiggleAmount = 1;
    public float CollectOffsetY = 1;

    /// <summary>
    /// Set from outside through SetTransportWorth and cleared to zero by CheckProduct when the
    /// segment is finished.
    /// </summary>
    ScottGarland.BigInteger TransportWorth = 0;
    private int CheckedProducts = 0;
    /// <summary>
    /// Private and only ever assigned 1 in this class, so the first CheckProduct call after an
    /// enable already hides the segment.
    /// </summary>
    private int AmountOfProducts = 1;
    private AreaScript.Products product;
    public SortingMachineScript SortingMachineScript;

    private void Awake()
    {
        // Find returns null for a renamed or missing "pool" or "Belt" child, and the GetComponent
        // call on it then throws.
        pool = transform.parent.Find("pool").GetComponent<ObjectPoolCreator>();
        BeltScript = transform.parent.parent.Find("Belt").GetComponent<BeltScript>();
        SortGroup = GetComponent<UnityEngine.Rendering.SortingGroup>();
        BeltRenderer = transform.parent.parent.Find("Belt").GetComponent<MeshRenderer>();
        RectTransform = GetComponent<RectTransform>();

        product = transform.parent.parent.GetComponent<AreaScript>().Product;

        AmountOfProducts = 1;
    }

    public void SetTransportWorth(ScottGarland.BigInteger amount)
    {
        TransportWorth = amount;
    }

    private void OnEnable()
    {
        // Re-enabling a reused segment clears the check count, so earlier checks don't count
        // toward finishing it again.
        CheckedProducts = 0;
    }

    private void FixedUpdate()
    {
        if (transform.childCount > 0)
        {
            // The segment only moves while it holds products. The whole parent transform moves,
            // and its products ride along with it.
            float Offset = BeltScript.BeltSpeed / speedoffset;
            transform.position = new Vector3(transform.position.x, transform.position.y + Offset, transform.position.z);


          

                // AddProduct keeps children sorted highest first, so the scan can stop at the
                // first child below the collect line. The loop breaks right after a Collect, so at
                // most one Collect runs per step.
                for (int i = 0; i < transform.childCount; i++)
                {
                    // The collect line sits CollectOffsetY above the parent's world y, so it moves
                    // if the parent moves.
                    if (transform.GetChild(i).position.y > (transform.parent.position.y + CollectOffsetY) && !transform.GetChild(0).GetComponent<ProductScript>().GetIfCollected())
                    {
                        transform.GetChild(0).GetComponent<ProductScript>().Collect();
                        break;
                    }
                    else if (transform.GetChild(i).position.y < (transform.parent.position.y + CollectOffsetY))
                    {
                        break;
                    }
                }
                
            
        }
        else if(transform.position.y != 0)  // bug fix
        {
            // An emptied segment is put back at y 0 and hidden. The next AddProduct then sees a y
            // under 50, accepts products again and re-enables the segment.
            transform.position = new Vector3(transform.position.x, 0, transform.position.z);
            gameObject.SetActive(false);
        }
    }

    public void AddProduct(int index, ScottGarland.BigInteger transportworth, float positiony, Sprite productsprite)
    {
        // A segment accepts while it is still low, and the second sibling always accepts. Example:
        // if the first segment is at y 60, the product goes to sibling 1 instead.
        if (transform.position.y < 50 || transform.GetSiblingIndex() == 1)  // bug fix
        {
            gameObject.SetActive(true);

            GameObject productObject = pool.GetObjectFromThisPool();

            productObject.GetComponent<ProductScript>().SetProduct(index, transportworth);

            for (int i = 0; i < productObject.transform.childCount; i++)
            {
                // Every child of the pooled product gets the same sprite. Each child must carry a
                // SpriteRenderer, or this line throws.
                productObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = productsprite;
            }

            productObject.transform.SetParent(transform);
            // The new product's world y is set after parenting and the x and z are kept, so it
            // starts at the requested height whatever the segment's current position.
            productObject.transform.position = new Vector3(productObject.transform.position.x, positiony, productObject.transform.position.z);

            // The product is placed before the first sibling that is lower than it, which keeps
            // the order descending by y. Example: with children at y 5 and 3 and a new one at 4,
            // the new one goes to index 1, giving 5, 4, 3. The new object is already the last
            // child, and its own equal y never matches the test.
            for (int i = 0; i < transform.childCount; i++)
            {
                if (positiony > transform.GetChild(i).position.y)
                {
                    productObject.transform.SetSiblingIndex(i);
                    break;
                }
            }

            StartCoroutine(ShowProductOnBelt(index, transportworth, positiony, productsprite));
        }
        else
        {
            if(transform.GetSiblingIndex() == 0)
            {
                transform.parent.GetChild(1).GetComponent<BeltProductScript>().AddProduct(index, transportworth, positiony, productsprite);
            }
        }
        
    }

    private System.Collections.IEnumerator ShowProductOnBelt(int index, ScottGarland.BigInteger transportworth, float positiony, Sprite productsprite)
    {
        yield return new WaitForSeconds(1.5f);
    }

    private void SetOrder()
    {
        // prio = close to pile, far from bottom
        float dist = Vector2.Distance(transform.position, Pile.position);
        SortGroup.sortingOrder = (int)(dist * 10);
    }

    public void CheckProduct()
    {
        // Called once per product that gets checked. Reaching the total also clears TransportWorth
        // before hiding the segment.
        CheckedProducts++;
        if (CheckedProducts >= AmountOfProducts)
        {
            TransportWorth = 0;
            gameObject.SetActive(false);
        }
    }
}
