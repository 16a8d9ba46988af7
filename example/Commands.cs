// The host's part of the stand-in engine: the player's typed lines, fed to the frame loop as input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Cinemachine;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Commands
{
    /// <summary>
    /// Printed when the program starts, and appended to every reply to a line that is not
    /// understood.
    /// </summary>
    public const string Usage = "commands: wait S | key K | point NAME | click NAME | drag NAME X Y | call NAME METHOD [VALUE] | show NAME | status | quit";
    private const string MouseButton = "<Mouse>/leftButton";

    // Runs one typed line and returns what it prints.
    public static string Run(string line)
    {
        // Words are split on single spaces and empty ones are dropped, so extra spaces between
        // words do no harm. An object name with a space in it, such as the level's camera, cannot
        // be typed.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return "";
        }
        try
        {
            // These commands need no object. A missing argument, as in a bare wait, throws
            // IndexOutOfRangeException and ends in the not-understood reply.
            switch (words[0])
            {
                // Host.Run rounds S to whole 0.02 s frames: wait 1 runs 50 frames, and wait 0.005
                // runs none.
                case "wait": Host.Run(Number(words[1])); return "";
                // The key goes down and up again within this call, with no frame run in between.
                case "key": Press("<Keyboard>/" + words[1]); return "";
                case "status": return Status();
            }
            // This finds the first object of that name among all of the host's objects, hidden
            // ones included. A line whose first word is no command, but whose second word names an
            // object, still falls through to the not-understood reply.
            GameObject target = Host.Objects.FirstOrDefault(o => o.name == words[1]);
            if (target == null)
            {
                return "no object named " + words[1];
            }
            switch (words[0])
            {
                case "show": return Show(target);
                // VALUE is optional; without it null is passed, which only a method with no
                // parameters accepts.
                case "call": return Call(target, words[2], words.Length > 3 ? words[3] : null);
                case "point": return Point(target);
                // Point runs a frame with the pointer over the object before the press, so the
                // scene sees the hover first.
                case "click": return Point(target) + Press(MouseButton);
                // X and Y are the world point where the drag ends, not screen pixels.
                case "drag": return Drag(target, new Vector2(Number(words[2]), Number(words[3])));
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
        {
        }
        // Reached by an unknown command, a missing word or a number that does not parse.
        return "not understood: " + line + " (" + Usage + ")";
    }

    /// <summary>
    /// With the invariant culture, 0.5 parses the same whatever the machine's locale.
    /// </summary>
    private static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    private static string Press(string path)
    {
        InputAction.Press(path);
        InputAction.Release(path);
        return "";
    }

    // The pointer goes over the object; a frame passes so that the scene sees it.
    private static string Point(GameObject target)
    {
        // Camera.main is looked up by the MainCamera tag on every call; the main menu scene has no
        // such object.
        if (Camera.main == null)
        {
            return "no camera in this scene";
        }
        Collider2D collider = target.GetComponent<Collider2D>();
        // The collider's bounds centre is aimed at when there is one, otherwise the object's
        // origin. With the level camera at (25, 2), orthographic size 5 and a 1920x1080 screen, a
        // unit is 108 pixels, so the campfire at (11, 0.5) lands at x -552, y 378, off the left
        // edge.
        Mouse.current.position.value = Camera.main.WorldToScreenPoint(collider != null ? collider.bounds.center : target.transform.position);
        Host.Frame();
        return "";
    }

    // Presses on the object and moves the pointer to the world point over a second, then lets go.
    private static string Drag(GameObject target, Vector2 to)
    {
        string pointed = Point(target);
        if (pointed != "")
        {
            return pointed;
        }
        // The world point under the pointer, found back from the screen position; the Vector2
        // drops the camera's z.
        Vector2 from = Camera.main.ScreenPointToRay(Mouse.current.position.value).origin;
        InputAction.Press(MouseButton);
        // 50 frames of 0.02 s make the second, and frame 50 gives a factor of exactly 1, so the
        // last position is the target. Dragging the crate from (35, 3.3) to (38, 3.3) puts the
        // pointer at x 36.5 on frame 25.
        for (int frame = 1; frame <= 50; frame++)
        {
            Vector2 world = from + (to - from) * (frame / 50f);
            Mouse.current.position.value = Camera.main.WorldToScreenPoint(world);
            Host.Frame();
        }
        // The button is let go only after the last move, and one more frame lets the scene see the
        // release.
        InputAction.Release(MouseButton);
        Host.Frame();
        return "";
    }

    // The scene's UI event: a public method of one of the object's components, with its value.
    private static string Call(GameObject target, string methodName, string value)
    {
        // A hidden object refuses the call, as would a button that is not interactable; objects
        // without a Button skip that second check.
        if (!target.activeInHierarchy)
        {
            return target.name + " is hidden";
        }
        if (target.GetComponent<Button>() is Button button && !button.interactable)
        {
            return target.name + " is not interactable";
        }
        // Components are tried in order, and the first with a public method of that name takes the
        // call; the rest are not searched.
        foreach (MonoBehaviour component in target.GetComponents<MonoBehaviour>())
        {
            MethodInfo method = component.GetType().GetMethod(methodName);
            if (method != null)
            {
                ParameterInfo[] parameters = method.GetParameters();
                // Each parameter gets VALUE converted to its type, so call X M 0.5 passes 0.5f to
                // a float parameter. A method with parameters but no VALUE throws FormatException,
                // which gives the not-understood reply.
                object[] arguments = parameters.Select(p => (object)Convert.ChangeType(value ?? throw new FormatException(), p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
                try
                {
                    method.Invoke(component, arguments);
                }
                catch (TargetInvocationException e)
                {
                    // An exception from inside the method is logged as the engine would log it,
                    // and the reply stays empty.
                    Host.Log(e.InnerException);
                }
                return "";
            }
        }
        return target.name + " has no " + methodName;
    }

    // What a person would see of the object.
    public static string Show(GameObject target)
    {
        // Activity, world position and layer name come first, then one entry for each of the
        // following components that the object has, in this order.
        var seen = new List<string> { target.activeInHierarchy ? "active" : "hidden", "at " + target.transform.position, "layer " + LayerMask.LayerToName(target.layer) };
        if (target.GetComponent<Collider2D>() is Collider2D collider)
        {
            seen.Add(collider.isTrigger ? "passes through" : "solid");
        }
        if (target.GetComponent<SpriteRenderer>() is SpriteRenderer renderer)
        {
            seen.Add("sprite " + renderer.sprite + (renderer.enabled ? " shown" : " not shown"));
        }
        if (target.GetComponent<Animator>() is Animator animator)
        {
            // The animator prints the names of its parameters that are set to true.
            seen.Add("animator [" + animator + "]");
        }
        if (target.GetComponent<AudioSource>() is AudioSource sound)
        {
            seen.Add("sound played " + sound.timesPlayed + " times");
        }
        if (target.GetComponent<TextMeshProUGUI>() is TextMeshProUGUI text)
        {
            seen.Add("text \"" + text.text + "\"");
        }
        if (target.GetComponent<Image>() is Image image)
        {
            seen.Add("image " + image.sprite);
        }
        if (target.GetComponent<Button>() is Button button)
        {
            seen.Add(button.interactable ? "interactable" : "not interactable");
        }
        if (target.GetComponent<TMP_Dropdown>() is TMP_Dropdown dropdown)
        {
            seen.Add("options [" + string.Join(", ", dropdown.options) + "] selected " + dropdown.value);
        }
        if (target.GetComponent<CinemachineFramingTransposer>() is CinemachineFramingTransposer transposer)
        {
            seen.Add("tracked object offset x " + transposer.m_TrackedObjectOffset.x);
        }
        return target.name + ": " + string.Join(", ", seen);
    }

    public static string Status()
    {
        // The mixer's values for the two names; whether GetFloat found them is not checked.
        GameScenes.Mixer.GetFloat("music", out float music);
        GameScenes.Mixer.GetFloat("sound", out float sound);
        // Time is the scaled game time in seconds with two decimals; the cursor reads none until a
        // texture has been set.
        return $"scene {SceneManager.GetActiveScene().name}, time {Time.time:0.00}, time scale {Time.timeScale}, gravity {Physics2D.gravity}, " +
            $"cursor {Cursor.current?.name ?? "none"}, screen {Screen.width}x{Screen.height}{(Screen.fullScreen ? " full screen" : " windowed")}, music {music}, sound {sound}";
    }
}
