/*
 * A 2D trigger that collects any collider tagged "product" that carries a ProductScript as soon as
 * it enters.
 */
using UnityEngine;

public class BeltProductsScript : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "product" && collision.GetComponent<ProductScript>())
        {
            collision.GetComponent<ProductScript>().Collect();
        }
    }
}
