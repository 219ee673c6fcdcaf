/*
 * Shows one theme button's icon and background, and on press either selects that theme or opens
 * the special pack offer named like it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClothesContentButtonScript : MonoBehaviour
{
    public LINK LINK;
    bool Locked = false;

    public Image Icon;
    public Image Background;

    public void Setup(Sprite icon, Sprite bg)
    {
        SetIcon(icon, bg);
    }

    public void SetIcon(Sprite icon, Sprite bg)
    {
        Icon.sprite = icon;
        // A null icon is drawn fully transparent rather than showing an empty white image.
        Icon.color = icon == null ? Color.clear : Color.white;
        Icon.SetNativeSize();
        Background.sprite = bg;
        Background.SetNativeSize();
    }

    public void Press()
    {
        string name = gameObject.name;
        // The button's object name decides the result: "None" or a theme saved as true selects it,
        // a name matching a SpecialPackages value opens that pack, and any other name does
        // nothing.
        if (name == "None" || (ES2.Exists(name) && ES2.Load<bool>(name)))
        {
            GetComponentInParent<ClothesContent>().Select(transform.GetSiblingIndex());
        }
        else if (System.Enum.IsDefined(typeof(SpecialPack.SpecialPackages), name))
        {
            LINK.SpecialPackScreen.Setup((SpecialPack.SpecialPackages)System.Enum.Parse(typeof(SpecialPack.SpecialPackages), name));
        }
    }
}
