/*
 * Turns button clicks into HTTP GET requests to url, each path naming an effect with a fade value.
 * The colour and wave buttons only show a picker panel. That picker's confirm later passes back
 * three ints, which are put into the query before the panel is hidden.
 */
using UnityEngine;
using UnityEngine.Networking;

public class ButtonHandler : MonoBehaviour
{
    public GameObject colourPicker;
    public GameObject wavePicker;
    public string url = "http://192.168.1.17";

    public void onClickRainbow() {
        var request = UnityWebRequest.Get(url + "/rainbow?fade=3000");
        // The request is only started; nothing waits for it or reads its result.
        request.SendWebRequest();
    }

    public void onClickColour() {
        colourPicker.SetActive(true);
    }

    public void onClickWave() {
        wavePicker.SetActive(true);
    }

    public void onClickOff() {
        var request = UnityWebRequest.Get(url + "/ledsoff?fade=500");
        request.SendWebRequest();
    }

    public void onConfirmColour(object args) {
        // args must be an object[] of boxed ints in r, g, b order, or the casts throw.
        var argsObj = (object[])args;
        int r = (int)argsObj[0];
        int g = (int)argsObj[1];
        int b = (int)argsObj[2];
        var request = UnityWebRequest.Get(url + "/setleds?r=" + r + "&g=" + g + "&b=" + b + "&fade=1000");
        request.SendWebRequest();
        colourPicker.SetActive(false);
    }

    public void onConfirmWave(object args) {
        var argsObj = (object[])args;
        int r = (int)argsObj[0];
        int g = (int)argsObj[1];
        int b = (int)argsObj[2];
        var request = UnityWebRequest.Get(url + "/wave?r=" + r + "&g=" + g + "&b=" + b + "&fade=5000");
        request.SendWebRequest();
        wavePicker.SetActive(false);
    }
}
