// Plays the Unity engine's part for Arm_Controller: each line of input is "KEY N" or a button's name.
using System;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

// Each input line runs one command, then the joint readout is printed once.
var arm = Engine.Build();
string line;
while ((line = Console.ReadLine()) != null)
{
    // Runs of spaces are dropped, so "d   30" still gives two words.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // TryParse also accepts negative counts; Hold then runs no held frames, but the down and up
    // frames still happen.
    if (words.Length == 2 && int.TryParse(words[1], out int frames))
    {
        Engine.Hold(arm, words[0], frames);
    }
    else if (words.Length == 1 && typeof(Arm_Controller).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null)
    {
        Engine.Click(arm, words[0]);
    }
    else
    {
        Console.WriteLine("type KEY N (say d 30) or a button (ResetSliders, ResetPosition)");
        continue;
    }
    Console.WriteLine($"base {arm.baseAngle.text}  prismatic {arm.prismaticOffset.text}  ee {arm.endefectorAngle.text}  position {arm.positionofee.text}");
}

public static class Engine
{
    // builds what the scene holds, wires it in and calls Start
    public static Arm_Controller Build()
    {
        var arm = new Arm_Controller
        {
            armSlider = new Slider(), eeSlider = new Slider(), prismaticSlider = new Slider(),
            sliderofarm = new Transform(), sliderofee = new Transform(), sliderofprismatic = new Transform(),
            baseAngle = new TMP_Text(), prismaticOffset = new TMP_Text(), endefectorAngle = new TMP_Text(), positionofee = new TMP_Text()
        };
        // no hierarchy here: the end effector rides on the prismatic joint
        arm.PPosition = arm.sliderofprismatic;
        // Start runs only after every field and PPosition are set, since the tests expect it to
        // set slider ranges and transforms.
        Call(arm, "Start");
        return arm;
    }

    // one frame: FixedUpdate then Update, with that frame's key down / up
    public static void Frame(Arm_Controller arm, string down = null, string up = null)
    {
        Input.keyDown = down;
        Input.keyUp = up;
        Call(arm, "FixedUpdate");
        Call(arm, "Update");
    }

    // the key goes down, is held for the frames, then comes up
    public static void Hold(Arm_Controller arm, string key, int frames)
    {
        // Hold steps frames + 2 frames: one with the key down, the held ones, then one with it up.
        Frame(arm, down: key);
        for (int i = 0; i < frames; i++)
        {
            Frame(arm);
        }
        Frame(arm, up: key);
    }

    // a button's click, then the frame that shows it
    public static void Click(Arm_Controller arm, string name)
    {
        Call(arm, name);
        Frame(arm);
    }

    static void Call(Arm_Controller arm, string name)
    {
        // NonPublic reaches private Unity-style messages; an unknown name gives null here and
        // Invoke then throws.
        typeof(Arm_Controller).GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(arm, null);
    }
}
