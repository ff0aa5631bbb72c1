// The start: builds the scene that the scripts expect and runs a frame per typed line.
using UnityEngine;
using UnityEngine.UI;

// A first argument, when given, replaces the default base URL handed to the button handler.
var scene = new Scene(args.Length > 0 ? args[0] : "http://127.0.0.1:8080");
// Each line until end of input, empty ones included, is one frame.
for (string line; (line = Console.ReadLine()) != null;)
    Console.WriteLine(scene.Frame(line));

public class Scene
{
    readonly ButtonHandler buttons = new GameObject("Button Handler").AddComponent<ButtonHandler>();
    readonly MonoBehaviour[] pickers = { Picker<ColourHandler>("Colour Picker"), Picker<WaveHandler>("Wave Picker") };

    public Scene(string url) {
        buttons.colourPicker = pickers[0].gameObject;
        buttons.wavePicker = pickers[1].gameObject;
        buttons.url = url;
    }

    /// <summary>
    /// Fills every public field, inherited ones too: GameObject fields get the picker's own object,
    /// and each other field gets a new instance of its type, which CreateInstance must be able to
    /// build without arguments.
    /// </summary>
    static T Picker<T>(string name) where T : MonoBehaviour, new() {
        var picker = new GameObject(name).AddComponent<T>();
        foreach (var field in typeof(T).GetFields())
            field.SetValue(picker, field.FieldType == typeof(GameObject) ? picker.gameObject : Activator.CreateInstance(field.FieldType));
        picker.gameObject.SetActive(false);
        return picker;
    }

    MonoBehaviour Open() => pickers.FirstOrDefault(p => p.gameObject.activeSelf);

    static object Field(MonoBehaviour picker, string name) => picker.GetType().GetField(name).GetValue(picker);

    /// <summary>The line's action, then Update on each active picker, then what the screen shows.</summary>
    public string Frame(string line) {
        var words = line.Split(' ');
        // Taken before the action, so confirm reaches the picker that was open when the line
        // arrived.
        var open = Open();
        switch (words[0]) {
            case "rainbow" or "colour" or "wave" or "off":
                // For example, wave calls onClickWave.
                buttons.SendMessage("onClick" + char.ToUpper(words[0][0]) + words[0][1..]);
                break;
            case "confirm": open?.SendMessage("ConfirmButton"); break;
            case "escape": Input.keyDown = KeyCode.Escape; break;
            // The guard covers all three words: red 200.7 sets redSlider to 200.7, while a lone
            // red has no number to parse and does nothing.
            case "red" or "green" or "blue" when open != null && float.TryParse(words[^1], out var value):
                ((Slider)Field(open, words[0] + "Slider")).value = value;
                break;
        }
        foreach (var picker in pickers.Where(p => p.gameObject.activeSelf))
            picker.SendMessage("Update");
        // Cleared so that only this frame's Update calls see the key.
        Input.keyDown = null;
        // Taken again because the action or Update may have opened or closed a picker.
        open = Open();
        return open == null ? "buttons: rainbow colour wave off" : open.gameObject.name + ": " + ((Image)Field(open, "previewImage")).color;
    }
}
