/*
 * Reads and writes a character's seven appearance slots as ES2 strings. Keys are built from an
 * owner type, an optional product name, an index and the slot name. GetCustomization and Save
 * build the key the same way, so saved slots read back.
 */
using UnityEngine;

public class CustomizationScript : MonoBehaviour
{
    public enum Items
    {
        None,
        Head,
        Hair,
        Hat,
        Glasses,
        Bandana,
        Body,
        Legs,
    }

    public string[] GetCustomization(bool ceo, LotScript lotscript, TransportScript transportscript, int index)
    {
        string[] items = new string[7];

        // The type is "ceo" when ceo is set; otherwise it is "lot" or "transport" with that area's
        // product name, or "preset" when neither script is given. A lot script takes priority over
        // a transport script.
        string type = ceo ? "ceo" : "preset";
        string producttype = string.Empty;

        if (!ceo)
        {
            if (lotscript != null)
            {
                type = "lot";
                producttype = lotscript.AreaScript.Product.ToString();
            }
            else if (transportscript != null)
            {
                type = "transport";
                producttype = transportscript.AreaScript.Product.ToString();
            }
        }

        string ceodata = type + producttype + index.ToString();

        int i = 0;
        while (i < items.Length)
        {
            // i is raised before use, so items[0] holds Head and items[6] holds Legs, skipping
            // None. For example, a Hotdog lot at index 2 reads key lotHotdog2Hair into items[1].
            // Missing keys give empty strings.
            i++;
            items[i - 1] = ES2.Exists(ceodata + ((Items)i).ToString()) ? ES2.Load<string>(ceodata + ((Items)i).ToString()) : string.Empty;
        }

        return items;
    }

    public void Save(bool ceo, LotScript lotscript, TransportScript transportscript, int index, Items item, string itemname)
    {
        string type = ceo ? "ceo" : "preset";
        string producttype = string.Empty;
        if (!ceo)
        {
            if (lotscript != null)
            {
                type = "lot";
                producttype = lotscript.AreaScript.Product.ToString();
            }
            else if (transportscript != null)
            {
                type = "transport";
                producttype = transportscript.AreaScript.Product.ToString();
            }
        }

        string ceodata = type + producttype + index.ToString();

        ES2.Save<string>(itemname, ceodata + item.ToString());
    }
}
