// The start: does Unity's part for the game and no more. It builds the two scenes as Unity would load
// them, giving each public object field of a script an object named after the field, runs frames and
// takes typed commands, one a line, until the end of input or the game quits (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityStandardAssets.Vehicles.Aeroplane;

public static class Program
{
    // As many entries as the scripts' indexes use; other arrays are left empty.
    static readonly Dictionary<string, int> lengths = new Dictionary<string, int>
    {
        { "select_planes", 5 }, { "stage_button", 3 }, { "sky_box", 3 }, { "selected_planes", 5 },
        { "ice_two_land_enemys", 7 }, { "ice_island_Enemy_Base_Enemy", 7 },
    };

    // What a screen or a level turns on starts hidden, as in the scenes.
    static readonly string[] hidden =
    {
        "start_pannel", "level_pannel", "score_pannel", "loding_pannel", "exit_pannel", "plane_Obj",
        "dead_pannel", "succes_pannel", "stop_pannel", "radar", "hand_obj", "black_obj",
        "level1_hand_V_Obj_chang", "danger_red_sprite", "danger_1", "ice_obj", "ice_land_two",
        "ice_base_island", "ice_two_land_enemys", "ice_island_Enemy_Base_Enemy", "selected_planes",
        "dead_sprite",
    };

    /// <summary>The scene's script, whose public methods `click` calls.</summary>
    public static MonoBehaviour script;

    public static void Main()
    {
        Start();
        string line;
        // Engine.quit is checked before each read, so a command that calls Application.Quit ends
        // the loop without waiting for another line; end of input ends it too.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Do(line);
            }
            catch (Exception e)
            {
                // A bad command, such as one with a missing word, an unparsable number or an
                // unknown method, prints the line with the message, and the loop goes on to the
                // next line.
                Console.WriteLine(line + ": " + e.Message);
            }
        }
    }

    public static void Start()
    {
        // The invariant culture makes float.Parse in Do and the number formatting in Show use a
        // dot as the decimal separator, whatever the machine's settings.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.quit = false;
        Engine.BuildScene = Build;
        Engine.Load("levelSelect");
    }

    static void Build(string scene)
    {
        if (scene == "levelSelect")
        {
            // AddComponent runs Awake at once, before Wire fills the public fields, so only Start
            // and later calls see the wired objects.
            script = Wire(new GameObject("levelmanage").AddComponent<levelmanageScript>());
        }
        else if (scene == "Jet Plane (2 Axis)")
        {
            GameObject plane = new GameObject("player_plane_Obj");
            Wire(plane.AddComponent<AeroplaneUserControl2Axis>());
            plane.AddComponent<PlayerController>();
            plane.AddComponent<WeaponController>().WeaponLists = new[]
            {
                new Weapon { InfinityAmmo = true }, new Weapon { Ammo = 2 }, new Weapon { Ammo = 1 },
            };
            GameObject main = new GameObject("Main Camera");
            // The camera goes on before GameUI, so it is already on the object when GameUI's Awake
            // runs inside AddComponent.
            main.AddComponent<Camera>();
            script = Wire(main.AddComponent<GameUI>());
            // Nothing here makes an object of this name, so one of the Wire calls above must have;
            // if none did, Find gives null and AddComponent throws.
            Find("cockpit_camera").AddComponent<Camera>();
        }
        else
        {
            // Load has already cleared the objects, so an unknown name leaves the scene empty
            // while script still points at the previous scene's behaviour.
            Console.WriteLine("no scene " + scene);
        }
    }

    /// <summary>
    /// Fills each public field of an Object type, or array of them, with an object found or made by
    /// the field's name; value-type and string fields keep their defaults.
    /// </summary>
    static T Wire<T>(T behaviour) where T : MonoBehaviour
    {
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            Type type = field.FieldType;
            if (type.IsArray)
            {
                int n;
                // A name missing from lengths leaves n at 0, so the field gets an empty array
                // rather than null; select_planes gets five elements, select_planes[0] to
                // select_planes[4].
                lengths.TryGetValue(field.Name, out n);
                Array array = Array.CreateInstance(type.GetElementType(), n);
                for (int i = 0; i < n; i++)
                    array.SetValue(Make(type.GetElementType(), field.Name + "[" + i + "]", field.Name), i);
                field.SetValue(behaviour, array);
            }
            else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
            {
                field.SetValue(behaviour, Make(type, field.Name, field.Name));
            }
        }
        return behaviour;
    }

    static UnityEngine.Object Make(Type type, string name, string field)
    {
        // Assets such as AudioClip or Material are made fresh each time and named after the field,
        // so a clip field named clip2 gives a clip called clip2.
        if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
        {
            UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }
        // Reusing an object found by name lets fields of the same name, even on different scripts,
        // share one object, including objects Build made itself; SetActive below then resets its
        // state.
        GameObject go = Find(name) ?? new GameObject(name);
        go.SetActive(!hidden.Contains(field));
        if (type == typeof(GameObject))
            return go;
        return go.GetComponent(type) ?? go.AddComponent(type);
    }

    public static GameObject Find(string name)
    {
        return Engine.objects.Find(go => go.name == name);
    }

    public static void Do(string line)
    {
        // Runs of spaces count as one separator and a blank line gives no words; a missing
        // argument word throws an index error that Main reports.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.Length == 0 ? "" : w[0])
        {
            case "":
                break;
            case "click":
                Click(w[1], w.Length > 2 ? w[2] : null);
                break;
            case "key":
                // The word must name a KeyCode member, e.g. Escape; Press makes the key down in
                // the next frame only, so a frames command must follow to see it.
                Input.Press(Enum.Parse<KeyCode>(w[1]));
                break;
            case "tilt":
                Input.acceleration = new Vector3(float.Parse(w[1]), float.Parse(w[2]), float.Parse(w[3]));
                break;
            case "slide":
                Find("speedSlider").GetComponent<UISlider>().value = float.Parse(w[1]);
                break;
            case "set":
                FieldInfo field = typeof(GlovalScripts).GetField(w[1]) ?? throw new ArgumentException("no field " + w[1]);
                // A Vector3 field takes three numbers, e.g. set player_pos 0 3500 0; any other
                // type converts one word, e.g. 40 for an int or true for a bool.
                field.SetValue(null, field.FieldType == typeof(Vector3)
                    ? new Vector3(float.Parse(w[2]), float.Parse(w[3]), float.Parse(w[4]))
                    : Convert.ChangeType(w[2], field.FieldType));
                break;
            case "frames":
                for (int i = int.Parse(w[1]); i > 0; i--)
                    Engine.Frame();
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    // NGUI's OnClick comes late in a frame, after the scripts' Update, so the frame's end follows it.
    static void Click(string method, string button)
    {
        MethodInfo m = script.GetType().GetMethod(method) ?? throw new ArgumentException("no method " + method);
        object[] args = null;
        // A handler with one parameter gets the UIButton of the object named by the second word,
        // with the object and button made if missing; other handlers get no arguments.
        if (m.GetParameters().Length == 1)
        {
            GameObject go = Find(button) ?? new GameObject(button);
            args = new object[] { go.GetComponent<UIButton>() ?? go.AddComponent<UIButton>() };
        }
        // DoNotWrapExceptions lets the handler's own exception, not a TargetInvocationException,
        // reach Main, so its message is the one printed.
        m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        // A handler that calls Application.LoadLevel therefore switches scene at once, before any
        // later frames command.
        Engine.EndOfFrame();
    }

    static void Show()
    {
        Console.WriteLine("scene " + Engine.scene);
        foreach (GameObject go in Engine.objects)
        {
            string s = go.name + (go.activeSelf ? " active" : " hidden");
            UISprite sprite = go.GetComponent<UISprite>();
            if (sprite)
                s += " sprite=" + sprite.spriteName + " fill=" + sprite.fillAmount.ToString("0.###");
            UILabel label = go.GetComponent<UILabel>();
            if (label)
                s += " text=" + label.text;
            UISlider slider = go.GetComponent<UISlider>();
            if (slider)
                s += " value=" + slider.value;
            Vector3 p = go.transform.position;
            if (p.x != 0f || p.y != 0f || p.z != 0f)
                s += " position=" + p;
            AeroplaneController plane = go.GetComponent<AeroplaneController>();
            if (plane)
                s += " RollAngle=" + plane.RollAngle.ToString("0.###") + " PitchAngle=" + plane.PitchAngle.ToString("0.###")
                    + " Throttle=" + plane.Throttle.ToString("0.###");
            PlayerController player = go.GetComponent<PlayerController>();
            if (player)
                s += " Active=" + player.Active;
            if (go.camera)
                s += " fieldOfView=" + go.camera.fieldOfView.ToString("0.###");
            Console.WriteLine(s);
        }
        GameUI ui = script as GameUI;
        if (ui)
            Console.WriteLine("Mode = " + ui.Mode);
        Console.WriteLine("Time.timeScale = " + Time.timeScale);
        Console.WriteLine("AudioListener.pause = " + AudioListener.pause);
        Console.WriteLine("skybox = " + (RenderSettings.skybox ? RenderSettings.skybox.name : "none"));
        foreach (FieldInfo field in typeof(GlovalScripts).GetFields())
            Console.WriteLine(field.Name + " = " + field.GetValue(null));
    }
}
