/*
 * Draws an ellipse with a LineRenderer sized from this object's RectTransform. CreateCircle takes
 * width and height minus SizeOffset as radii and gives the line segments + 1 points in local
 * space. CreatePoints then places those points around the ellipse.
 */
using UnityEngine;

public class CircleRenderer : MonoBehaviour
{
    public int segments;
    public float SizeOffset;

    private float xradius;
    private float yradius;
    private LineRenderer line;

    public void CreateCircle()
    {
        xradius = GetComponent<RectTransform>().rect.width - SizeOffset;
        yradius = GetComponent<RectTransform>().rect.height - SizeOffset;
        line = gameObject.GetComponent<LineRenderer>();
        // One extra point repeats the start, so the outline closes.
        line.positionCount = segments + 1;
        line.useWorldSpace = false;
        CreatePoints();
    }

    void CreatePoints()
    {
        float x;
        float y;
        float z = 0f;
        float angle = 20f; // to shift the line

        // Sin for x and cos for y run clockwise from the top, shifted 20 degrees, e.g. 4 segments
        // place points at 20, 110, 200, 290 and 380 degrees.
        for (int i = 0; i < (segments + 1); i++)
        {
            x = Mathf.Sin(Mathf.Deg2Rad * angle) * xradius;
            y = Mathf.Cos(Mathf.Deg2Rad * angle) * yradius;
            line.SetPosition(i, new Vector3(x, y, z));
            angle += (360f / segments);
        }
    }
}
