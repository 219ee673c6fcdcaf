/*
 * Plays a burst of currency particles. The PopCash overloads pick the particle material for a
 * product or credit type, then funnel into PopCash(position, size, order). That overload moves the
 * object, sets particle size and sorting order, and emits ten particles. SpawnNew clones this
 * object under the same parent, pops the clone and schedules it for destruction after two seconds,
 * so several bursts can overlap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.Profiling;
using UnityEngine.UI;

public class CashPopScript : MonoBehaviour
{
    public ParticleSystem ParticleSystem;
    public ParticleSystemRenderer ParticleSystemRenderer;
    public LINK LINK;

    private void Awake()
    {
        
    }

    public void PopCash(AreaScript.Products product)
    {
        SetParticles(product);
        PopCash();
    }
    public void PopCash(CreditScript.CreditTypes credittype, Vector2 position)
    {
        SetParticles(credittype);
        // Size 0 selects the default size computed below; 32767 is the highest 16-bit sorting
        // order, drawing above other renderers.
        PopCash(position, 0, 32767);
    }
    public void PopCash(CreditScript.CreditTypes credittype, Vector2 position, float size, int order)
    {
        SetParticles(credittype);
        PopCash(position, size, order);
    }

    public void PopCash(CreditScript.CreditTypes credittype)
    {
        SetParticles(credittype);
        PopCash();
    }
    public void PopCash()
    {
        // Without a position, the burst appears at the mouse pointer converted to world space.
        PopCash(Camera.main.ScreenToWorldPoint(Input.mousePosition), 0, 32767);
    }
    public void PopCash(Vector2 position, float size, int order)
    {
        transform.position = position;
        var main = ParticleSystem.main;
        if (size == 0)
        {
            // The default size scales with the aspect ratio, e.g. base 1 on a 1080x1920 portrait
            // screen gives 0.5625.
            size = LINK.ValueScript.PopCashBaseSize * ((float)Screen.width / Screen.height);
        }
        main.startSize = size;
        ParticleSystem.GetComponent<ParticleSystemRenderer>().sortingOrder = order;
        ParticleSystem.Emit(10);
    }
    
    void SetParticles(AreaScript.Products product)
    {
        SetParticles(CreditScript.GetCreditType(product));
    }
    void SetParticles(CreditScript.CreditTypes credittype)
    {
        ParticleSystemRenderer.material = CreditScript.GetMoneyMaterial(credittype);
    }

    public CashPopScript SpawnNew(CreditScript.CreditTypes credittype)
    {
        return SpawnNew(credittype, Camera.main.ScreenToWorldPoint(Input.mousePosition));
    }
    public CashPopScript SpawnNew(CreditScript.CreditTypes credittype, Vector2 position)
    {
        return SpawnNew(credittype, position, 0, 32767);
    }
    public CashPopScript SpawnNew(CreditScript.CreditTypes credittype, Vector2 position, float size, int order)
    {
        CashPopScript newpop = Instantiate(gameObject, transform.parent).GetComponent<CashPopScript>();
        newpop.PopCash(credittype, position, size, order);
        // Only the clone made here is scheduled for destruction.
        newpop.StartDestroy();
        return newpop;
    }

    public void StartDestroy()
    {
        StartCoroutine(DestroyAfterUsed());
    }

    IEnumerator DestroyAfterUsed()
    {
        // The object is destroyed two seconds after spawning, whether or not particles are still
        // alive.
        yield return new WaitForSeconds(2);
        Destroy(gameObject);
    }
}
