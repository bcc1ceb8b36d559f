/*
 * Draws a smoothed frame time and rate centred at the top of the screen and logs whether the rate
 * is under 5.
 */
using UnityEngine;

public class FPSDisplay : MonoBehaviour
{
    private float deltaTime = 0;

    int nextUpdate = 1;

    void Update()
    {
        if ( Time.time >= nextUpdate)
        {
            Debug.Log(Time.time + ">=" + nextUpdate);
            // Schedules the next sample at the following whole second, e.g. Time.time 3.4 gives 4.
            nextUpdate = Mathf.FloorToInt(Time.time)+1;
            // Moves the average 10% toward the latest frame's duration.
            deltaTime += (Time.deltaTime - deltaTime) * 0.1f;

        }   
    }

    void OnGUI()
    {
        int w = Screen.width, h = Screen.height;

        GUIStyle style = new GUIStyle();

        Rect rect = new Rect(0, 0, w, h * 2 / 100);
        style.alignment = TextAnchor.UpperCenter;
        // Font is 4% of screen height.
        style.fontSize = h * 4 / 100;
        style.normal.textColor = new Color(0.0f, 0.0f, 0.5f, 1.0f);
        float msec = deltaTime * 1000.0f;
        float fps = 1.0f / deltaTime;
        string text = string.Format("{0:0.0} ms {1:0.} fps)", msec, fps);
        GUI.Label(rect, text, style);

        if (fps < 5)
        {
            Debug.Log("FPS BAIXO");

           
        }
        else
        {
            Debug.Log("FPS ALTO");
           
        }
    }
}
