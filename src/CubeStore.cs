/*
 * Applies Order to this object's MeshRenderer sortingOrder only when SetOrder is called.
 */
using UnityEngine;

public class CubeStore : MonoBehaviour
{

    public int Order = 0;

    public void SetOrder()
    {
        this.GetComponent<MeshRenderer>().sortingOrder = Order;
    }

}
