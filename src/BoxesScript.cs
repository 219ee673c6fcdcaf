/*
 * Shows the first N child objects and widens a shadow rect to suit: SetBoxes activates children
 * whose index is below the count and picks a shadow width of 0, 25 or 50, while AddBox and
 * RemoveBox step the count by one within zero and the child count.
 */
using UnityEngine;

public class BoxesScript : MonoBehaviour
{
    TransportScript TransportScript;
    public RectTransform BoxesShadow;

    int AmountOfBoxes;

    private void Awake()
    {
        // Starts with a zero-width shadow, matching the empty state, since AmountOfBoxes begins at
        // 0.
        BoxesShadow.sizeDelta = new Vector2(0, BoxesShadow.sizeDelta.y);
    }

    public void SetBoxes(int amount)
    {
        AmountOfBoxes = amount;
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(i < AmountOfBoxes);
        }

        // Width steps with the count: 0 boxes give 0, 1 or 2 give 25, 3 or more give 50.
        if (AmountOfBoxes == 0)
        {
            BoxesShadow.sizeDelta = new Vector2(0, BoxesShadow.sizeDelta.y);
        }
        else if (AmountOfBoxes < 3)
        {
            BoxesShadow.sizeDelta = new Vector2(25,BoxesShadow.sizeDelta.y);
        }
        else
        {
            BoxesShadow.sizeDelta = new Vector2(50,BoxesShadow.sizeDelta.y);
        }
    }

    public void AddBox()
    {
        if (AmountOfBoxes < transform.childCount)
        {
            SetBoxes(AmountOfBoxes + 1);
        }
    }

    public void RemoveBox()
    {
        if (AmountOfBoxes > 0)
        {
            SetBoxes(AmountOfBoxes - 1);
        }
    }
}
