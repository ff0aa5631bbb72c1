/*
 * Each frame copies three sliders into a fully opaque preview colour, and Escape hides the picker.
 * Confirm hands the last-read values to the Button Handler object by message.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class ColourHandler : MonoBehaviour
{
    public GameObject colourPicker;
    public Image previewImage;
    public Slider redSlider;
    public Slider greenSlider;
    public Slider blueSlider;

    private byte r = 0;
    private byte g = 0;
    private byte b = 0;

    private void Update() {
        r = (byte)redSlider.value;
        g = (byte)greenSlider.value;
        b = (byte)blueSlider.value;

        previewImage.color = new Color32(r, g, b, 255);

        if (Input.GetKeyDown(KeyCode.Escape)) {
            colourPicker.SetActive(false);
        }
    }

    public void ConfirmButton() {
        // Boxed as int, not byte, because onConfirmColour unboxes each element with (int), which
        // would throw on a boxed byte.
        var args = new object[] { (int)r, (int)g, (int)b };
        GameObject.Find("Button Handler").GetComponent<ButtonHandler>().SendMessage("onConfirmColour", args);
    }
}
