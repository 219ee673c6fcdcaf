/*
 * Keeps a pool of inactive copies of its first child under this transform. CreatePool fills the
 * pool, and GetObjectFromThisPool activates the first inactive child. When no child is free it
 * clones the template, so the pool grows on demand.
 */
using UnityEngine;

public class ObjectPoolCreator : MonoBehaviour
{
    public int AmountOfObject;
    public bool SetBones = false;

    public bool LeaveOneObject = false;

	// Use this for initialization
	void Start ()
    {
        if (transform.childCount > 0)
            CreatePool();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void CreatePool()
    {
        // Runs AmountOfObject - 1 times because the template counts as one, so 10 adds 9 clones
        // next to the template.
        for(int i = 0; i < AmountOfObject - 1; i++)
        {

            GameObject GO = Instantiate(transform.GetChild(0).gameObject, transform);
            GO.SetActive(false);
        }

        // The template is hidden too, so it can be handed out unless LeaveOneObject skips it.
        transform.GetChild(0).gameObject.SetActive(false);
    }

    public void DisableAllObjects()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    public GameObject GetObjectFromThisPool()
    {
        GameObject pooledObject = null;

        int index = 0;
        // Starting at 1 skips the template, which then stays inactive as the clone source.
        if (LeaveOneObject)
            index = 1;

        for (int i = index; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).gameObject.activeSelf == false)
            {
                pooledObject = transform.GetChild(i).gameObject;
                pooledObject.SetActive(true);
                break;
            }
        }


        if (pooledObject == null)
        {
            pooledObject = Instantiate(transform.GetChild(0).gameObject, transform);
            pooledObject.SetActive(true);
        }

        return pooledObject;
    }

}
