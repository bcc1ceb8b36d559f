using UnityEngine;
using UnityEngine.UI;
public class Temporizador : MonoBehaviour
{

    public Text timerLabel;
    private float time;

    void Start()
    {

    }

    void Update()
    {
        // Scaled time, so the clock stops while timeScale is 0.
        time += Time.deltaTime;

        var minutes = Mathf.Floor(time / 60); //Divide the time by sixty to get the minutes.
        // Seconds wrap at 60, so 125.7s shows as 02 : 05.
        var seconds = Mathf.Floor(time % 60);//Use the euclidean division for the seconds.
        var fraction = (time * 100) % 100;

        //update the label value
        timerLabel.text = string.Format("{0:00} : {1:00} ", minutes, seconds);
    }
}
